/// <summary>
/// Message 4021 with one long slot, teamId. The constructor's assignment goes through getFieldList,
/// which builds the "long" tag first; an instance never given a teamId is encoded with 0.
/// </summary>
public class C2GSGetTeamByIdAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 4021;

	public C2GSGetTeamByIdAsk(long teamId)
	{
		this.teamId = teamId;
	}

	public C2GSGetTeamByIdAsk()
	{
	}

	public int msgId {
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "long";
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

	public long teamId {
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
