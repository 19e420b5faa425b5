/// <summary>
/// Eight wire slots for one player entry: roleId as a long, nickname and cosDiyPic as strings, and
/// the other five as ints. The full constructor fills every slot through the setters, the first of
/// which creates the array. The parameterless constructor leaves the array null for a reader to
/// fill. Each property is tied to one index from 0 to 7, so reordering the tags without moving the
/// matching index would mix fields. An unset string slot still holds its tag, and its getter
/// returns that tag without error.
/// </summary>
public class StAllow : IRemoteStruct
{
	private object[] fieldList;

	public StAllow(long roleId, string nickname, int picId, string cosDiyPic, int lv, int social, int state, int friendState)
	{
		this.roleId = roleId;
		this.nickname = nickname;
		this.picId = picId;
		this.cosDiyPic = cosDiyPic;
		this.lv = lv;
		this.social = social;
		this.state = state;
		this.friendState = friendState;
	}

	public StAllow()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[8];
		fieldList[0] = "long";
		fieldList[1] = "string";
		fieldList[2] = "int";
		fieldList[3] = "string";
		fieldList[4] = "int";
		fieldList[5] = "int";
		fieldList[6] = "int";
		fieldList[7] = "int";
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
		// Unboxing needs the exact type, so a value written straight into getFieldList[0] must be
		// a boxed long, not an int.
		set { getFieldList[0] = value; }
	}

	public string nickname {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public int picId {
		get { return (int)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public string cosDiyPic {
		get { return (string)fieldList[3]; }
		set { getFieldList[3] = value; }
	}

	public int lv {
		get { return (int)fieldList[4]; }
		set { getFieldList[4] = value; }
	}

	public int social {
		get { return (int)fieldList[5]; }
		set { getFieldList[5] = value; }
	}

	public int state {
		get { return (int)fieldList[6]; }
		set { getFieldList[6] = value; }
	}

	public int friendState {
		get { return (int)fieldList[7]; }
		set { getFieldList[7] = value; }
	}
}
