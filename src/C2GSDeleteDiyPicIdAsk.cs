/// <summary>
/// Outgoing message with id 1903 that carries one string, diyPicId, in slot 0 of its field array.
/// The setter creates the array on first use through getFieldList and overwrites the "string" tag.
/// The getter does not create the array, so assign before reading.
/// </summary>
public class C2GSDeleteDiyPicIdAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1903;
	
	public C2GSDeleteDiyPicIdAsk(string diyPicId)
	{
		
		 this.diyPicId = diyPicId;
		
		
	}
	
	public C2GSDeleteDiyPicIdAsk()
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
	
	
	public string diyPicId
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
