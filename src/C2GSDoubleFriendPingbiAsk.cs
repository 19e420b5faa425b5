/// <summary>
/// Outgoing message with id 2605 that carries a single int, state, in slot 0 of the field array.
/// The setter creates the array through getFieldList and replaces the "int" tag. The getter unboxes
/// slot 0, which needs the value to be assigned first.
/// </summary>
public class C2GSDoubleFriendPingbiAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 2605;
	
	public C2GSDoubleFriendPingbiAsk(int state)
	{
		
		 this.state = state;
		
		
	}
	
	public C2GSDoubleFriendPingbiAsk()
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
