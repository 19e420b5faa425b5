/// <summary>
/// Eight slots in a lazily created object array: slot 0 is a long roleId, and the rest are strings
/// except equipId and picId at slots 3 and 4, which are ints. teamId here is a string slot, so it
/// takes text, not a number. Setters write through getFieldList, and getters read the array
/// directly.
/// </summary>
public class StPlayer : IRemoteStruct
{
	private object[] fieldList;

	/// <summary>
	/// Assigns in slot order 0 to 7; the first assignment creates the array, and the rest replace
	/// each type-name string with the passed value.
	/// </summary>
	public StPlayer(long roleId, string nickname, string teamId, int equipId, int picId, string teamName, string addr, string country)
	{
		this.roleId = roleId;
		this.nickname = nickname;
		this.teamId = teamId;
		this.equipId = equipId;
		this.picId = picId;
		this.teamName = teamName;
		this.addr = addr;
		this.country = country;
	}

	public StPlayer()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[8];
		fieldList[0] = "long";
		fieldList[1] = "string";
		fieldList[2] = "string";
		fieldList[3] = "int";
		fieldList[4] = "int";
		fieldList[5] = "string";
		fieldList[6] = "string";
		fieldList[7] = "string";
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

	public string teamId {
		get { return (string)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public int equipId {
		get { return (int)fieldList[3]; }
		set { getFieldList[3] = value; }
	}

	public int picId {
		get { return (int)fieldList[4]; }
		set { getFieldList[4] = value; }
	}

	public string teamName {
		get { return (string)fieldList[5]; }
		set { getFieldList[5] = value; }
	}

	public string addr {
		get { return (string)fieldList[6]; }
		set { getFieldList[6] = value; }
	}

	public string country {
		get { return (string)fieldList[7]; }
		set { getFieldList[7] = value; }
	}
}
