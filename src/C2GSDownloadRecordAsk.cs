/// <summary>
/// Outgoing message with id 1905 that carries filedId, a string in slot 0, and opt, an int in slot
/// 1. The first assignment builds the array through getFieldList with both tags in place. Each
/// setter then replaces only its own tag, so opt must be set before it is read back, or the
/// unboxing cast fails.
/// </summary>
public class C2GSDownloadRecordAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1905;
	
	public C2GSDownloadRecordAsk(string filedId, int opt)
	{
		
		 this.filedId = filedId;
		
	
		 this.opt = opt;
		
		
	}
	
	public C2GSDownloadRecordAsk()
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
		
		fieldList[0] = "string";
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
	
	
	public string filedId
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
	
	
	public int opt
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
