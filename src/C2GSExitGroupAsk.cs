/// <summary>
/// Outgoing message with id 214 that has no fields. getFieldList lazily creates an empty array
/// through InitializeStruct, and CreateListValueST returns null for every index.
/// </summary>
public class C2GSExitGroupAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 214;
	
	public C2GSExitGroupAsk()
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
