/// <summary>
/// Outgoing message with id 2503 that carries no fields. InitializeStruct makes a zero-length field
/// array, which getFieldList builds lazily, and CreateListValueST returns null for every index.
/// </summary>
public class C2GSGetAdvertisementSignAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 2503;
	
	public C2GSGetAdvertisementSignAsk()
	{

	}

	public int msgId
	{
		get
		{
			return _msgId;
		}
	}
	
	public void InitializeStruct()
	{
		fieldList = new object[0];
	}
	
	public object[] getFieldList
	{
		get
		{
			if(fieldList == null)
			{
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
			switch(propIdx)
			{
			}
			return null;
	}
	
	
}
