/// <summary>
/// Message 4011 without fields: the lazily built slot array has length zero, so GBinaryWriter and
/// GBinaryReader both pass straight over it.
/// </summary>
public class C2GSGetShareCoinAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 4011;

	public C2GSGetShareCoinAsk()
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
