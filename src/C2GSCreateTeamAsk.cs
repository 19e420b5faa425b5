/// <summary>
/// Builds the outgoing message with id 14 that carries teamname, notice and type in slots 0 to 2 of
/// one object array. The first setter reaches the array through getFieldList, which runs
/// InitializeStruct to fill the slots with the type tags "string", "string" and "int". Each setter
/// then overwrites its own tag with the value. Getters read the array directly, so assign each
/// field before reading it. CreateListValueST returns null for every index.
/// </summary>
public class C2GSCreateTeamAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 14;
	
	public C2GSCreateTeamAsk(string teamname, string notice, int type)
	{
		
		 this.teamname = teamname;
		
	
		 this.notice = notice;
		
	
		 this.type = type;
		
		
	}
	
	public C2GSCreateTeamAsk()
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
		fieldList = new object[3];
		
		fieldList[0] = "string";
		fieldList[1] = "string";
		fieldList[2] = "int";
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
	
	
	public string teamname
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
	
	
	public string notice
	{
		get
		{
			return (string)fieldList[1];
		}
		set
		{
			getFieldList[1] = value;
		}
	}
	
	
	public int type
	{
		get
		{
			return (int)fieldList[2];
		}
		set
		{
			getFieldList[2] = value;
		}
	}
	
}
