/// <summary>
/// Outgoing message with id 19 that carries one string, code, at index 0 of the field array. The
/// setter builds the array on first use through getFieldList and replaces the "string" tag. The
/// getter reads the array without building it.
/// </summary>
public class C2GSExitTeamAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 19;
	
	public C2GSExitTeamAsk(string code)
	{
		
		 this.code = code;
		
		
	}
	
	public C2GSExitTeamAsk()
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
		
		fieldList[0] = "string";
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
	
	
	public string code
	{
		get
		{
			return (string)fieldList[0];
		}
		set
		{
			getFieldList[0] = value;
		}
	}
	
}
