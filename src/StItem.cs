/// <summary>
/// Two int slots, id and day, in an object array created lazily by getFieldList; the constructor
/// fills both, while the parameterless one leaves the array null.
/// </summary>
public class StItem : IRemoteStruct
{
	private object[] fieldList;

	public StItem(int id, int day)
	{
		this.id = id;
		this.day = day;
	}

	public StItem()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "int";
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

	public int id {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public int day {
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
