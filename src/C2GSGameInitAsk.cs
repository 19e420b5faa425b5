/// <summary>
/// Outgoing message with id 3000 that carries a single string field, platfrom, in slot 0. Its
/// setter runs InitializeStruct through getFieldList when the array is null and then overwrites the
/// "string" tag. The getter reads that slot directly.
/// </summary>
public class C2GSGameInitAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 3000;
	
	public C2GSGameInitAsk(string platfrom)
	{
		
		 this.platfrom = platfrom;
		
		
	}
	
	public C2GSGameInitAsk()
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
	
	
	public string platfrom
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
