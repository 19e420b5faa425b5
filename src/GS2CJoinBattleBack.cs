/// <summary>
/// Carries roleId, roomId, ip and port in one positional object array. Setters fill it lazily
/// through getFieldList, which calls InitializeStruct on first use to seed each slot with a
/// type-name string.
/// </summary>
public class GS2CJoinBattleBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CJoinBattleBack(long roleId,int roomId,string ip,int port)
	{
		this.roleId = roleId;
		this.roomId = roomId;
		this.ip = ip;
		this.port = port;

	}

	public GS2CJoinBattleBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[4];
		fieldList[0] = "long";
		fieldList[1] = "int";
		fieldList[2] = "string";
		fieldList[3] = "int";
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

	public long roleId {
		// Reads the array directly, so a setter or getFieldList must run first. Until roleId is
		// set, the slot still holds the string "long" and the cast throws.
		get{ return (long)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public int roomId {
		get{ return (int)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public string ip {
		get{ return (string)fieldList[2];}
		set{ getFieldList[2] = value;}
	}

	public int port {
		get{ return (int)fieldList[3];}
		set{ getFieldList[3] = value;}
	}

}
