/// <summary>
/// Outgoing message with id 201 that has no fields. InitializeStruct yields a zero-length array
/// that getFieldList creates lazily, and CreateListValueST returns null for any index.
/// </summary>
public class C2GSGetFriendAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 201;
	
	public C2GSGetFriendAsk()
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
