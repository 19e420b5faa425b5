/// <summary>
/// Outgoing message with id 203 that has no payload. The field array is zero-length and is created
/// lazily through getFieldList, and CreateListValueST returns null for every index.
/// </summary>
public class C2GSGetChourenAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 203;
	
	public C2GSGetChourenAsk()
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
