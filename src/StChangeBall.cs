/// <summary>
/// Four wire slots: id as an int, and x, y and radius as shorts. The full constructor writes them
/// in order through the setters, and the first one creates the tag array. The parameterless
/// constructor leaves the array null until getFieldList or a setter is used, and getters called
/// before then throw.
/// </summary>
public class StChangeBall : IRemoteStruct
{
	private object[] fieldList;

	public StChangeBall(int id, short x, short y, short radius)
	{
		this.id = id;
		this.x = x;
		this.y = y;
		this.radius = radius;
	}

	public StChangeBall()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[4];
		fieldList[0] = "int";
		fieldList[1] = "short";
		fieldList[2] = "short";
		fieldList[3] = "short";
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

	public int id {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public short x {
		get { return (short)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	public short y {
		get { return (short)fieldList[2]; }
		set { getFieldList[2] = value; }
	}

	public short radius {
		get { return (short)fieldList[3]; }
		set { getFieldList[3] = value; }
	}
}
