/// <summary>
/// Message 4035 with roleId as a long in slot 0 and code as a string in slot 1, encoded in that
/// order. Setters build the tags via getFieldList first; when unset, roleId goes out as 0 and code
/// as an empty string.
/// </summary>
public class C2GSTransferTeamLeaderAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 4035;

	public C2GSTransferTeamLeaderAsk(long roleId, string code)
	{
		this.roleId = roleId;
		this.code = code;
	}

	public C2GSTransferTeamLeaderAsk()
	{
	}

	public int msgId {
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "long";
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

	public long roleId {
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public string code {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
