/// <summary>
/// Eight wire slots for one applicant: roleId as a long, nickname and cosDiyPicId as strings, and
/// the rest as ints. Values are kept boxed in fieldList by index. The first setter call, from the
/// full constructor or a reader, runs InitializeStruct, and each getter casts its slot back.
/// </summary>
public class StApplyInfo : IRemoteStruct
{
	private object[] fieldList;

	public StApplyInfo(long roleId, string nickname, int diyPicId, string cosDiyPicId, int score, int title, int sex, int lv)
	{
		this.roleId = roleId;
		this.nickname = nickname;
		this.diyPicId = diyPicId;
		this.cosDiyPicId = cosDiyPicId;
		this.score = score;
		this.title = title;
		this.sex = sex;
		this.lv = lv;
	}

	public StApplyInfo()
	{
	}

	public void InitializeStruct()
	{
		// Calling this again puts the type tags back and drops any values set so far.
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
		set { getFieldList[0] = value; }
	}

	public string nickname {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public int diyPicId {
		// diyPicId is an int slot while cosDiyPicId is a string slot. A string stored at index 2
		// would make this getter throw.
		get { return (int)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public string cosDiyPicId {
		get { return (string)fieldList[3]; }
		set { getFieldList[3] = value; }
	}

	public int score {
		get { return (int)fieldList[4]; }
		set { getFieldList[4] = value; }
	}

	public int title {
		get { return (int)fieldList[5]; }
		set { getFieldList[5] = value; }
	}

	public int sex {
		get { return (int)fieldList[6]; }
		set { getFieldList[6] = value; }
	}

	public int lv {
		get { return (int)fieldList[7]; }
		set { getFieldList[7] = value; }
	}
}
