/// <summary>
/// Eight wire slots for one result row: rank, eat and picId as ints; roleId, weightMax, exp and
/// coin as longs; and nickname as a string. The full constructor sets the slots in order through
/// the setters. The first assignment builds the tag array, and each later one replaces a tag with a
/// value.
/// </summary>
public class StBattleEndInfo : IRemoteStruct
{
	private object[] fieldList;

	public StBattleEndInfo(int rank, long roleId, string nickname, long weightMax, int eat, long exp, long coin, int picId)
	{
		this.rank = rank;
		this.roleId = roleId;
		this.nickname = nickname;
		this.weightMax = weightMax;
		this.eat = eat;
		this.exp = exp;
		this.coin = coin;
		this.picId = picId;
	}

	public StBattleEndInfo()
	{
	}

	public void InitializeStruct()
	{
		// Tags and property indexes must stay paired; for example, slot 3 is tagged long and
		// weightMax reads it as a long.
		fieldList = new object[8];
		fieldList[0] = "int";
		fieldList[1] = "long";
		fieldList[2] = "string";
		fieldList[3] = "long";
		fieldList[4] = "int";
		fieldList[5] = "long";
		fieldList[6] = "long";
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
		// No slot holds a list, so this returns null for any index.
		return null;
	}

	public int rank {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public long roleId {
		get { return (long)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public string nickname {
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public long weightMax {
		get { return (long)fieldList[3]; }
		set { getFieldList[3] = value; }
	}

	public int eat {
		get { return (int)fieldList[4]; }
		set { getFieldList[4] = value; }
	}

	public long exp {
		get { return (long)fieldList[5]; }
		set { getFieldList[5] = value; }
	}

	public long coin {
		get { return (long)fieldList[6]; }
		set { getFieldList[6] = value; }
	}

	public int picId {
		get { return (int)fieldList[7]; }
		set { getFieldList[7] = value; }
	}
}
