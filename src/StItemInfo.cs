/// <summary>
/// Holds id and num as two int slots in a lazily built object array; before num is set, slot 1
/// still holds the text "int", so reading num throws InvalidCastException.
/// </summary>
public class StItemInfo : IRemoteStruct
{
	private object[] fieldList;

	public StItemInfo(int id, int num)
	{
		this.id = id;
		this.num = num;
	}

	public StItemInfo()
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

	public int num {
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
