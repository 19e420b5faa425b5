/// <summary>
/// Outgoing message with id 1703 that carries one long, id, in slot 0 of the field array. The
/// setter creates the array through getFieldList and replaces the "long" tag. The getter unboxes
/// slot 0 directly, so assign the value first.
/// </summary>
public class C2GSGetAttachmentAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1703;
	
	public C2GSGetAttachmentAsk(long id)
	{
		
		 this.id = id;
		
		
	}
	
	public C2GSGetAttachmentAsk()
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
	
	
	public long id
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
