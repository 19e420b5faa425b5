/// <summary>
/// Outgoing message with id 1804 that carries one long, roleId, in slot 0. The setter runs
/// InitializeStruct through getFieldList when the array is null and then replaces the "long" tag.
/// The getter unboxes that slot, so assign it before reading.
/// </summary>
public class C2GSGetFlowerFromAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1804;
	
	public C2GSGetFlowerFromAsk(long roleId)
	{
		
		 this.roleId = roleId;
		
		
	}
	
	public C2GSGetFlowerFromAsk()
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
