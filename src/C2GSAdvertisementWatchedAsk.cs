/// <summary>
/// Request with id 4002 carrying two strings, sign in slot 0 and time in slot 1. The order of the
/// slots is the order of the fields.
/// </summary>
public class C2GSAdvertisementWatchedAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 4002;

	public C2GSAdvertisementWatchedAsk(string sign, string time)
	{
		this.sign = sign;
		this.time = time;
	}

	public C2GSAdvertisementWatchedAsk()
	{
	}

	public int msgId {
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		// Each slot starts out holding its type name, and stays that way until a setter replaces
		// it with a value.
		fieldList = new object[2];
		fieldList[0] = "string";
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

	public string sign {
		get { return (string)fieldList[0]; }
		// The setter goes through getFieldList, so the first set creates the array; this is what
		// lets the two-argument constructor work.
		set { getFieldList[0] = value; }
	}

	public string time {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
