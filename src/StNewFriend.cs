/// <summary>
/// Nine slots in an object array created on first use through getFieldList: slot 0 is a long, slot
/// 1 a string, slots 2 to 6 ints, slot 7 a string and slot 8 an int. Setters store boxed values
/// through getFieldList, while getters unbox straight from the array, so each needs its slot set
/// first.
/// </summary>
public class StNewFriend : IRemoteStruct
{
	private object[] fieldList;

	/// <summary>
	/// Assigns in slot order: roleId's setter builds the array, and friendState, set last, replaces
	/// slot 8's type name.
	/// </summary>
	public StNewFriend(long roleId, string nickname, int roomType, int state, int lv, int sex, int picId, string cosDiyPicId, int friendState)
	{
		this.roleId = roleId;
		this.nickname = nickname;
		this.roomType = roomType;
		this.state = state;
		this.lv = lv;
		this.sex = sex;
		this.picId = picId;
		this.cosDiyPicId = cosDiyPicId;
		this.friendState = friendState;
	}

	public StNewFriend()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[9];
		fieldList[0] = "long";
		fieldList[1] = "string";
		fieldList[2] = "int";
		fieldList[3] = "int";
		fieldList[4] = "int";
		fieldList[5] = "int";
		fieldList[6] = "int";
		fieldList[7] = "string";
		fieldList[8] = "int";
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

	public string nickname {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public int roomType {
		get { return (int)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public int state {
		get { return (int)fieldList[3]; }
		set { getFieldList[3] = value; }
	}

	public int lv {
		get { return (int)fieldList[4]; }
		set { getFieldList[4] = value; }
	}

	public int sex {
		get { return (int)fieldList[5]; }
		set { getFieldList[5] = value; }
	}

	public int picId {
		get { return (int)fieldList[6]; }
		set { getFieldList[6] = value; }
	}

	/// <summary>
	/// Slot 7 is the only string slot after index 1, and until it is set this returns the text
	/// "string".
	/// </summary>
	public string cosDiyPicId {
		get { return (string)fieldList[7]; }
		set { getFieldList[7] = value; }
	}

	public int friendState {
		get { return (int)fieldList[8]; }
		set { getFieldList[8] = value; }
	}
}
