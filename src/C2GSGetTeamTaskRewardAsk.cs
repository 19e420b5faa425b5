/// <summary>
/// Message 4030 with one int slot, id. The setter routes through getFieldList so the "int" tag
/// exists before the value replaces it; an id never set is encoded as 0.
/// </summary>
public class C2GSGetTeamTaskRewardAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 4030;

	public C2GSGetTeamTaskRewardAsk(int id)
	{
		this.id = id;
	}

	public C2GSGetTeamTaskRewardAsk()
	{
	}

	public int msgId {
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "int";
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

	public int id {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
