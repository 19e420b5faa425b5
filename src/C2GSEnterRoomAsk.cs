/// <summary>
/// Outgoing message with id 1001 that wraps one StEnterRoom, info, in slot 0. Unlike the tag-based
/// messages, InitializeStruct places a fresh StEnterRoom instance in that slot. If getFieldList
/// runs before info is assigned, reading info returns that default instance.
/// </summary>
public class C2GSEnterRoomAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1001;
	
	public C2GSEnterRoomAsk(StEnterRoom info)
	{
		
		 this.info = info;
		
		
	}
	
	public C2GSEnterRoomAsk()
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
		
		fieldList[0] = new StEnterRoom();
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
	
	
	public StEnterRoom info
	{
		get
		{
			return (StEnterRoom)fieldList[0];
		}
		set
		{
			getFieldList[0] = value;
		}
	}
	
}
