/// <summary>
/// Holds eight chat values in one object array whose slots start as type-name strings and are
/// replaced by boxed values as each property is set. The array is created lazily by getFieldList.
/// Setters go through it, so they work on a fresh instance, but getters read the field directly and
/// need a setter or getFieldList to run first.
/// </summary>
public class StChat : IRemoteStruct
{
	private object[] fieldList;

	/// <summary>
	/// Assigns in slot order 0 to 7, and the first assignment, content, is what creates the array.
	/// </summary>
	public StChat(string content, string speaker, int tunnel, string time, long roleId, int picId, int sex, int isMine)
	{
		this.content = content;
		this.speaker = speaker;
		this.tunnel = tunnel;
		this.time = time;
		this.roleId = roleId;
		this.picId = picId;
		this.sex = sex;
		this.isMine = isMine;
	}

	public StChat()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[8];
		fieldList[0] = "string";
		fieldList[1] = "string";
		fieldList[2] = "int";
		fieldList[3] = "string";
		fieldList[4] = "long";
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

	public string content {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public string speaker {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public int tunnel {
		get { return (int)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public string time {
		get { return (string)fieldList[3]; }
		set { getFieldList[3] = value; }
	}

	public long roleId {
		get { return (long)fieldList[4]; }
		set { getFieldList[4] = value; }
	}

	public int picId {
		get { return (int)fieldList[5]; }
		set { getFieldList[5] = value; }
	}

	public int sex {
		get { return (int)fieldList[6]; }
		set { getFieldList[6] = value; }
	}

	public int isMine {
		get { return (int)fieldList[7]; }
		set { getFieldList[7] = value; }
	}
}
