/// <summary>
/// Holds two strings, accountId in slot 0 and password in slot 1, of a lazily built object array.
/// After InitializeStruct but before a setter runs, a getter returns the placeholder text "string"
/// rather than a real value.
/// </summary>
public class GS2CBindRoleBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CBindRoleBack(string accountId,string password)
	{
		this.accountId = accountId;
		this.password = password;
	}

	public GS2CBindRoleBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "string";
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

	public string accountId {
		get{ return (string)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public string password {
		get{ return (string)fieldList[1];}
		set{ getFieldList[1] = value;}
	}
}
