/// <summary>
/// Carries one string, accountId, in slot 0. After InitializeStruct and before the setter runs, the
/// getter returns the placeholder text "string".
/// </summary>
public class GS2CCreateRoleBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CCreateRoleBack(string accountId)
	{
		this.accountId = accountId;
	}

	public GS2CCreateRoleBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "string";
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
}
