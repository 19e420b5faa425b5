/// <summary>
/// Request with id 4001 and an empty field list, so it carries only its id; CreateListValueST
/// returns null because there are no list fields.
/// </summary>
public class C2GSAdvertisementAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 4001;

	public C2GSAdvertisementAsk()
	{
	}

	public int msgId {
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[0];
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
}
