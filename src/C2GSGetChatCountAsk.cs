/// <summary>
/// Outgoing message with id 602 that carries one int, type, in slot 0. The setter builds the array
/// through getFieldList and overwrites the "int" tag. The getter reads the array without building
/// it, so assign type first.
/// </summary>
public class C2GSGetChatCountAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 602;
	
	public C2GSGetChatCountAsk(int type)
	{
		
		 this.type = type;
		
		
	}
	
	public C2GSGetChatCountAsk()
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
		
		fieldList[0] = "int";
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
	
	
	public int type
	{
		get
		{
			return (int)fieldList[0];
		}
		set
		{
			getFieldList[0] = value;
		}
	}
	
}
