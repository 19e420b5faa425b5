/// <summary>
/// Carries one int, tailId, in slot 0. The setter allocates the array on first use. Reading first
/// throws, since the slot is null or holds "int".
/// </summary>
public class GS2CChangeTailBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CChangeTailBack(int tailId)
	{
		this.tailId = tailId;
	}

	public GS2CChangeTailBack()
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

	public int tailId {
		get{ return (int)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
