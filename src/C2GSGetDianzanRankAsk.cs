/// <summary>
/// Outgoing message with id 2005 that carries one int, state, in slot 0 of the field array. The
/// setter creates the array through getFieldList and replaces the "int" tag. The getter unboxes
/// slot 0 directly, so the value must be set first.
/// </summary>
public class C2GSGetDianzanRankAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 2005;
	
	public C2GSGetDianzanRankAsk(int state)
	{
		
		 this.state = state;
		
		
	}
	
	public C2GSGetDianzanRankAsk()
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
	
	
	public int state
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
