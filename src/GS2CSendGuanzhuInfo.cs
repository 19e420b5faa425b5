/// <summary>
/// Slot 0 holds roleId, a long; slot 1 holds nickname, a string. After InitializeStruct they
/// contain the texts "long" and "string". Reading roleId before it is set fails the cast, and
/// nickname returns "string" until set. CreateListValueST always returns null.
/// </summary>
public class GS2CSendGuanzhuInfo:IRemoteStruct
{
	private object[] fieldList;

	public GS2CSendGuanzhuInfo(long roleId,string nickname)
	{
		this.roleId = roleId;
		this.nickname = nickname;
	}

	public GS2CSendGuanzhuInfo()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "long";
		fieldList[1] = "string";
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
		get{ return (long)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public string nickname {
		get{ return (string)fieldList[1];}
		set{ getFieldList[1] = value;}
	}
}
