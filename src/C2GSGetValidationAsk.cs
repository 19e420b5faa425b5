/// <summary>
/// Message 4013 with one string slot, username. The setter builds the "string" tag slot through
/// getFieldList before storing; an unset or null username goes out from GBinaryWriter as an empty
/// string.
/// </summary>
public class C2GSGetValidationAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 4013;

	public C2GSGetValidationAsk(string username)
	{
		this.username = username;
	}

	public C2GSGetValidationAsk()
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

	public string username {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
