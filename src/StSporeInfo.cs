/// <summary>
/// An int id and a string time in a two-slot object array built on first use; before time is set,
/// slot 1 holds the text "string", which the getter returns.
/// </summary>
public class StSporeInfo : IRemoteStruct
{
	private object[] fieldList;

	public StSporeInfo(int id, string time)
	{
		this.id = id;
		this.time = time;
	}

	public StSporeInfo()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "int";
		fieldList[1] = "string";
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

	public string time {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
