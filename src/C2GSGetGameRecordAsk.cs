/// <summary>
/// Outgoing message with id 1801 that carries one long, roleId, at index 0 of the field array. Its
/// setter builds the array through getFieldList and overwrites the "long" tag. Its getter reads the
/// array directly, so set roleId first.
/// </summary>
public class C2GSGetGameRecordAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1801;
	
	public C2GSGetGameRecordAsk(long roleId)
	{
		
		 this.roleId = roleId;
		
		
	}
	
	public C2GSGetGameRecordAsk()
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
	
	
	public long roleId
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
