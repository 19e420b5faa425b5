/// <summary>
/// Message 4016 with two string slots, username in slot 0 and code in slot 1, encoded in that
/// order. Setters build the tag slots through getFieldList before storing, and an unset or null
/// value is written as an empty string.
/// </summary>
public class C2GSSubmitValidationAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 4016;

	public C2GSSubmitValidationAsk(string username, string code)
	{
		this.username = username;
		this.code = code;
	}

	public C2GSSubmitValidationAsk()
	{
	}

	public int msgId {
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "string";
		fieldList[1] = "string";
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

	public string code {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
