/// <summary>
/// Message 4022 with one string slot, teamName. Setting it goes through getFieldList, which creates
/// the "string" tag slot first; if never set, or set to null, GBinaryWriter sends an empty string.
/// </summary>
public class C2GSGetTeamByNameAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 4022;

	public C2GSGetTeamByNameAsk(string teamName)
	{
		this.teamName = teamName;
	}

	public C2GSGetTeamByNameAsk()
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

	public string teamName {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
