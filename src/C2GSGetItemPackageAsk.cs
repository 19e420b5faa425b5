/// <summary>
/// Outgoing message with id 1101 that carries no fields. getFieldList lazily creates an empty array
/// through InitializeStruct, and CreateListValueST returns null for any index.
/// </summary>
public class C2GSGetItemPackageAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1101;
	
	public C2GSGetItemPackageAsk()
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
