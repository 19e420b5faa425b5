/// <summary>
/// Outgoing message with id 220 that carries roleList, a List&lt;long&gt; tagged "Array.long", in
/// slot 0 of the field array. The setter stores the list reference itself, so later changes to that
/// list are visible through the message, and a null list is stored as null. The getter casts slot 0
/// straight back to List&lt;long&gt;.
/// </summary>
public class C2GSDeleteGuanzhuAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 220;
	
	public C2GSDeleteGuanzhuAsk(System.Collections.Generic.List<long> roleList)
	{
		
		 this.roleList = roleList;
		
		
	}
	
	public C2GSDeleteGuanzhuAsk()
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
	
	
	public System.Collections.Generic.List<long> roleList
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
