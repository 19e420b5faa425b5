/// <summary>
/// Seventeen-slot record in a lazily created object array: slot 0 is a long, slots 1 to 6 ints,
/// slot 7 a string, slots 8 to 10 ints, slot 11 a long and slots 12 to 16 ints. Its properties map
/// one-to-one onto those slots and unbox their exact types. The only value-taking constructor sets
/// roleid alone, leaving slots 1 to 16 holding their type names.
/// </summary>
public class StRole : IRemoteStruct
{
	private object[] fieldList;

	/// <summary>
	/// After this, reading lv or another int property throws InvalidCastException on the type-name
	/// string, while diyHeadId returns the text "string", so set those properties first.
	/// </summary>
	public StRole(long roleid)
	{
		this.roleid = roleid;
	}

	public StRole()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[17];
		fieldList[0] = "long";
		fieldList[1] = "int";
		fieldList[2] = "int";
		fieldList[3] = "int";
		fieldList[4] = "int";
		fieldList[5] = "int";
		fieldList[6] = "int";
		fieldList[7] = "string";
		fieldList[8] = "int";
		fieldList[9] = "int";
		fieldList[10] = "int";
		fieldList[11] = "long";
		fieldList[12] = "int";
		fieldList[13] = "int";
		fieldList[14] = "int";
		fieldList[15] = "int";
		fieldList[16] = "int";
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

	public long roleid {
		get { return (long)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public int lv {
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public int coin {
		get { return (int)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public int rmb {
		get { return (int)fieldList[3]; }
		set { getFieldList[3] = value; }
	}

	public int energy {
		get { return (int)fieldList[4]; }
		set { getFieldList[4] = value; }
	}

	public int picId {
		get { return (int)fieldList[5]; }
		set { getFieldList[5] = value; }
	}

	public int headId {
		get { return (int)fieldList[6]; }
		set { getFieldList[6] = value; }
	}

	public string diyHeadId {
		get { return (string)fieldList[7]; }
		set { getFieldList[7] = value; }
	}

	public int kuangId {
		get { return (int)fieldList[8]; }
		set { getFieldList[8] = value; }
	}

	public int equipId {
		get { return (int)fieldList[9]; }
		set { getFieldList[9] = value; }
	}

	public int tailId {
		get { return (int)fieldList[10]; }
		set { getFieldList[10] = value; }
	}

	/// <summary>
	/// Slot 11 is a long, unlike the int slots around it, so a value written there through
	/// getFieldList must be a boxed long for this cast to succeed.
	/// </summary>
	public long teamId {
		get { return (long)fieldList[11]; }
		set { getFieldList[11] = value; }
	}

	public int teamState {
		get { return (int)fieldList[12]; }
		set { getFieldList[12] = value; }
	}

	public int teamCoin {
		get { return (int)fieldList[13]; }
		set { getFieldList[13] = value; }
	}

	public int teamExp {
		get { return (int)fieldList[14]; }
		set { getFieldList[14] = value; }
	}

	public int jifen {
		get { return (int)fieldList[15]; }
		set { getFieldList[15] = value; }
	}

	public int duanwei {
		get { return (int)fieldList[16]; }
		set { getFieldList[16] = value; }
	}
}
