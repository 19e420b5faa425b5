/// <summary>
/// Outgoing message with id 1103 that carries a single int, id, in slot 0. The setter creates the
/// array through getFieldList and replaces the "int" tag. The getter unboxes slot 0, so a value
/// must be assigned first.
/// </summary>
public class C2GSGetHechengItemAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1103;
	
	public C2GSGetHechengItemAsk(int id)
	{
		
		 this.id = id;
		
		
	}
	
	public C2GSGetHechengItemAsk()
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
	
	
	public int id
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
