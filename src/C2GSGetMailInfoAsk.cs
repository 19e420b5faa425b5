/// <summary>
/// Outgoing message with id 1702 that carries one long, id, in slot 0 of the field array. The
/// setter creates the array through getFieldList and overwrites the "long" tag. The getter unboxes
/// slot 0 directly, so set id first.
/// </summary>
public class C2GSGetMailInfoAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1702;
	
	public C2GSGetMailInfoAsk(long id)
	{
		
		 this.id = id;
		
		
	}
	
	public C2GSGetMailInfoAsk()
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
