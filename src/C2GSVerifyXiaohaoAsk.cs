/// <summary>
/// Message 4018 with one string slot, code. The setter goes through getFieldList so the "string"
/// tag exists before the value lands; an unset or null code is encoded as an empty string.
/// </summary>
public class C2GSVerifyXiaohaoAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 4018;

	public C2GSVerifyXiaohaoAsk(string code)
	{
		this.code = code;
	}

	public C2GSVerifyXiaohaoAsk()
	{
	}

	public int msgId {
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "string";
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

	public string code {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
