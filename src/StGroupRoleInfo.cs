/// <summary>
/// Six-slot record backed by an object array that getFieldList creates on first use, with slots
/// long, int, string, int, int and long. Both long slots (roleId, teamId) must hold boxed longs,
/// because their getters unbox exactly long. Setters store through getFieldList, and getters read
/// the array directly.
/// </summary>
public class StGroupRoleInfo : IRemoteStruct
{
	private object[] fieldList;

	/// <summary>
	/// Assigns in index order 0 to 5, and roleId's setter creates the array.
	/// </summary>
	public StGroupRoleInfo(long roleId, int picId, string nickname, int lv, int leaderState, long teamId)
	{
		this.roleId = roleId;
		this.picId = picId;
		this.nickname = nickname;
		this.lv = lv;
		this.leaderState = leaderState;
		this.teamId = teamId;
	}

	public StGroupRoleInfo()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[6];
		fieldList[0] = "long";
		fieldList[1] = "int";
		fieldList[2] = "string";
		fieldList[3] = "int";
		fieldList[4] = "int";
		fieldList[5] = "long";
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

	public int picId {
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public string nickname {
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public int lv {
		get { return (int)fieldList[3]; }
		set { getFieldList[3] = value; }
	}

	public int leaderState {
		get { return (int)fieldList[4]; }
		set { getFieldList[4] = value; }
	}

	public long teamId {
		get { return (long)fieldList[5]; }
		set { getFieldList[5] = value; }
	}
}
