/// <summary>
/// Two int slots in a lazily created object array. The getters unbox exactly int, so a value
/// written through getFieldList as any other boxed type makes them throw InvalidCastException.
/// </summary>
public class StGameRankInfo : IRemoteStruct
{
	private object[] fieldList;

	public StGameRankInfo(int id, int size)
	{
		this.id = id;
		this.size = size;
	}

	public StGameRankInfo()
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

	public int size {
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
