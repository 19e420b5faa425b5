/// <summary>
/// Paged request with id 4038: slot 0 holds page and slot 1 holds size, both ints. The reply is not
/// read here.
/// </summary>
public class C2GSGetNewFansAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 4038;

	public C2GSGetNewFansAsk(int page, int size)
	{
		this.page = page;
		this.size = size;
	}

	public C2GSGetNewFansAsk()
	{
	}

	public int msgId {
		get { return _msgId; }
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

	public int page {
		get { return (int)fieldList[0]; }
		// Setting goes through getFieldList, so the array is created on the first set, for example
		// by the constructor.
		set { getFieldList[0] = value; }
	}

	public int size {
		get { return (int)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
