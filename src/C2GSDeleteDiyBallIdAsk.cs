/// <summary>
/// Outgoing message with id 2203 that carries one string, diyBallId, in slot 0. Setting it goes
/// through getFieldList, which runs InitializeStruct when the array is still null. Until a value is
/// assigned, that slot holds only the "string" tag. CreateListValueST returns null for any index.
/// </summary>
public class C2GSDeleteDiyBallIdAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 2203;
	
	public C2GSDeleteDiyBallIdAsk(string diyBallId)
	{
		
		 this.diyBallId = diyBallId;
		
		
	}
	
	public C2GSDeleteDiyBallIdAsk()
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
	
	
	public string diyBallId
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
