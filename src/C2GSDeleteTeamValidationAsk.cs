/// <summary>
/// Outgoing message with id 1406 that has no payload. InitializeStruct creates an empty field
/// array, getFieldList builds it on first access, and CreateListValueST returns null for any index.
/// </summary>
public class C2GSDeleteTeamValidationAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1406;
	
	public C2GSDeleteTeamValidationAsk()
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
		fieldList = new object[0];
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
	
	
}
