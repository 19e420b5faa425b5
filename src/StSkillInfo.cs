/// <summary>
/// Three int slots, ballId, skillId and type, in a lazily created object array. For example, new
/// StSkillInfo(4, 12, 1) builds the array on the first setter and stores 4, 12 and 1 in slots 0 to
/// 2.
/// </summary>
public class StSkillInfo : IRemoteStruct
{
	private object[] fieldList;

	public StSkillInfo(int ballId, int skillId, int type)
	{
		this.ballId = ballId;
		this.skillId = skillId;
		this.type = type;
	}

	public StSkillInfo()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[3];
		fieldList[0] = "int";
		fieldList[1] = "int";
		fieldList[2] = "int";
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

	public int ballId {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public int skillId {
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public int type {
		get { return (int)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
}
