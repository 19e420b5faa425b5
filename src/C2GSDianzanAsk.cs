/// <summary>
/// Outgoing message with id 1802 that carries roleId, a long in slot 0, and state, an int in slot
/// 1. The first setter creates the array with both type tags in place. The other slot keeps its tag
/// until it is assigned, so reading that field earlier fails its cast. The two-argument constructor
/// sets both fields.
/// </summary>
public class C2GSDianzanAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1802;
	
	public C2GSDianzanAsk(long roleId, int state)
	{
		
		 this.roleId = roleId;
		
	
		 this.state = state;
		
		
	}
	
	public C2GSDianzanAsk()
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
		fieldList = new object[2];
		
		fieldList[0] = "long";
		fieldList[1] = "int";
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
	
	
	public int state
	{
		get
		{
			return (int)fieldList[1];
		}
		set
		{
			getFieldList[1] = value;
		}
	}
	
}
