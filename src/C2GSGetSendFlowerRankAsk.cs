/// <summary>
/// Message 4010 carrying one int, rankType. The setter initialises the slots via getFieldList
/// before storing; a fresh instance keeps the "int" tag there, which GBinaryWriter writes as 0.
/// </summary>
public class C2GSGetSendFlowerRankAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 4010;

	public C2GSGetSendFlowerRankAsk(int rankType)
	{
		this.rankType = rankType;
	}

	public C2GSGetSendFlowerRankAsk()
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

	public int rankType {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
