/// <summary>
/// Message 4005 carrying a single long, roleId. Setting it goes through getFieldList, which lazily
/// builds the "long" tag slot, and GBinaryWriter sends a never-set slot as 0.
/// </summary>
public class C2GSGetOtherRoleTeamInfoAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 4005;

	public C2GSGetOtherRoleTeamInfoAsk(long roleId)
	{
		this.roleId = roleId;
	}

	public C2GSGetOtherRoleTeamInfoAsk()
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

	public long roleId {
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
