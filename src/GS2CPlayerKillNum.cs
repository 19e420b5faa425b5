/// <summary>
/// Holds a single short, killNum, in a one-slot object array.
/// </summary>
public class GS2CPlayerKillNum:IRemoteStruct
{
	private object[] fieldList;

	public GS2CPlayerKillNum(short killNum)
	{
		this.killNum = killNum;

	}

	public GS2CPlayerKillNum()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "short";
	}

	public object[] getFieldList {
		get {
			if(fieldList == null) {
				InitializeStruct();
			}
			return fieldList; 
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx) {
		switch(propIdx)
		{

		}
		return null;
	}

	public short killNum {
		// The slot must contain a boxed short; a boxed int written through getFieldList would fail
		// this unboxing cast.
		get{ return (short)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

}
