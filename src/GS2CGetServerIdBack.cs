/// <summary>
/// Carries one int, serverId, boxed in a single-slot object array.
/// </summary>
public class GS2CGetServerIdBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetServerIdBack(int serverId)
	{
		this.serverId = serverId;
	}

	public GS2CGetServerIdBack()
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

	public int serverId {
		// Unboxing the initial "int" placeholder fails, so read only after a value is set.
		get{ return (int)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
