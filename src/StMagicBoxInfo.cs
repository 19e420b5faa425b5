/// <summary>
/// Three int slots, type, id and num, in an object array that getFieldList builds on first access.
/// Setters go through getFieldList and so work on a fresh instance, while getters read the array
/// directly and throw NullReferenceException if no setter has yet run.
/// </summary>
public class StMagicBoxInfo : IRemoteStruct
{
	private object[] fieldList;

	public StMagicBoxInfo(int type, int id, int num)
	{
		this.type = type;
		this.id = id;
		this.num = num;
	}

	public StMagicBoxInfo()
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

	public int type {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public int id {
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public int num {
		get { return (int)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
}
