/// <summary>
/// Outgoing message with id 808 that carries one string field, teamPicId, at index 0. Its setter
/// creates the field array through getFieldList and replaces the "string" tag with the value. The
/// getter reads the array as it stands. CreateListValueST returns null for any index.
/// </summary>
public class C2GSDeleteTeamPicAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 808;
	
	public C2GSDeleteTeamPicAsk(string teamPicId)
	{
		
		 this.teamPicId = teamPicId;
		
		
	}
	
	public C2GSDeleteTeamPicAsk()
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
	
	
	public string teamPicId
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
