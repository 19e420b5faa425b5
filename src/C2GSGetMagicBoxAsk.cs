/// <summary>
/// Outgoing message with id 1302 that has an empty payload. Its zero-length field array is built on
/// first access through getFieldList, and CreateListValueST returns null for every index.
/// </summary>
public class C2GSGetMagicBoxAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1302;
	
	public C2GSGetMagicBoxAsk()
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
