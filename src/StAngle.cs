/// <summary>
/// Two wire slots: roleId as a long and angle as an int. The setters create the array on first use,
/// while the getters assume it already holds values and throw if read earlier.
/// </summary>
public class StAngle : IRemoteStruct
{
	private object[] fieldList;

	public StAngle(long roleId, int angle)
	{
		this.roleId = roleId;
		this.angle = angle;
	}

	public StAngle()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "long";
		fieldList[1] = "int";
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

	public int angle {
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
