/// <summary>
/// Outgoing message with id 215 whose only field, messageId, is a long kept in slot 0 of the field
/// array. The setter goes through getFieldList, which creates the array on first use and then
/// replaces the "long" tag. The getter reads the array directly, so set the field before reading
/// it.
/// </summary>
public class C2GSDeletMessageAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 215;
	
	public C2GSDeletMessageAsk(long messageId)
	{
		
		 this.messageId = messageId;
		
		
	}
	
	public C2GSDeletMessageAsk()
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
		fieldList = new object[1];
		
		fieldList[0] = "long";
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
	
	
	public long messageId
	{
		get
		{
			return (long)fieldList[0];
		}
		set
		{
			getFieldList[0] = value;
		}
	}
	
}
