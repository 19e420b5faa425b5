/// <summary>
/// Outgoing message with id 1704 that holds idList, a List&lt;long&gt; tagged "Array.long", in slot
/// 0 of the field array. Assigning the list stores the caller's reference, and getFieldList creates
/// the array on first use. Reading idList before it is assigned finds either a null array or the
/// tag string.
/// </summary>
public class C2GSDeleteMailAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1704;
	
	public C2GSDeleteMailAsk(System.Collections.Generic.List<long> idList)
	{
		
		 this.idList = idList;
		
		
	}
	
	public C2GSDeleteMailAsk()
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
		
		fieldList[0] = "Array.long";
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
	
	
	public System.Collections.Generic.List<long> idList
	{
		get
		{
			return (System.Collections.Generic.List<long>)fieldList[0];
		}
		set
		{
			getFieldList[0] = value;
		}
	}
	
}
