/// <summary>
/// Outgoing message with id 1701 that has no fields. getFieldList creates a zero-length array
/// through InitializeStruct on first use, and CreateListValueST returns null for any index.
/// </summary>
public class C2GSGetMailListAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1701;
	
	public C2GSGetMailListAsk()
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
