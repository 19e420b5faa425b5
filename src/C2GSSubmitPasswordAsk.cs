/// <summary>
/// Message 4015 with three string slots, username, password and code, encoded in that slot order.
/// The constructor assigns each through its setter, and the first of these builds all three tags
/// via getFieldList. Any slot left unset or null is written by GBinaryWriter as an empty string.
/// </summary>
public class C2GSSubmitPasswordAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 4015;

	public C2GSSubmitPasswordAsk(string username, string password, string code)
	{
		this.username = username;
		this.password = password;
		this.code = code;
	}

	public C2GSSubmitPasswordAsk()
	{
	}

	public int msgId {
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[3];
		fieldList[0] = "string";
		fieldList[1] = "string";
		fieldList[2] = "string";
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string username {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public string password {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public string code {
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
}
