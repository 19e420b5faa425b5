/// <summary>
/// Message 4032 with one int slot, state. Setting state first builds the "int" tag slot through
/// getFieldList; a fresh instance that never sets it is encoded with state 0.
/// </summary>
public class C2GSSetGuideApplyStateAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 4032;

	public C2GSSetGuideApplyStateAsk(int state)
	{
		this.state = state;
	}

	public C2GSSetGuideApplyStateAsk()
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

	public int state {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
