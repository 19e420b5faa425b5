/// <summary>
/// Message 4019 with one int slot, version. Setting it builds the "int" tag slot through
/// getFieldList first; an instance whose version is never set is encoded as 0.
/// </summary>
public class C2GSVersionAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 4019;

	public C2GSVersionAsk(int version)
	{
		this.version = version;
	}

	public C2GSVersionAsk()
	{
	}

	public int msgId {
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "int";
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

	public int version {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
