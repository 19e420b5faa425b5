/// <summary>
/// Carries one int, time, boxed in a single-slot object array.
/// </summary>
public class GS2CGetPowerTimeBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetPowerTimeBack(int time)
	{
		this.time = time;
	}

	public GS2CGetPowerTimeBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "int";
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

	public int time {
		// Until the setter stores a number, slot 0 holds the string "int" and this unbox fails.
		get{ return (int)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
