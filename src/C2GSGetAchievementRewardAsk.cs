/// <summary>
/// Outgoing message with id 702 that carries one int, id, in slot 0. The setter goes through
/// getFieldList, which creates the array tagged "int" on first use. The getter unboxes slot 0, so
/// it needs a value assigned first.
/// </summary>
public class C2GSGetAchievementRewardAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 702;
	
	public C2GSGetAchievementRewardAsk(int id)
	{
		
		 this.id = id;
		
		
	}
	
	public C2GSGetAchievementRewardAsk()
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
