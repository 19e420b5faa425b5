/// <summary>
/// Holds two long values, clientTime and serverTime, in a two-slot object array seeded lazily by
/// getFieldList.
/// </summary>
public class GS2CPingBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CPingBack(long clientTime,long serverTime)
	{
		this.clientTime = clientTime;
		this.serverTime = serverTime;

	}

	public GS2CPingBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "long";
		fieldList[1] = "long";
	}

	public object[] getFieldList {
		get {
			if(fieldList == null) {
				InitializeStruct();
			}
			return fieldList; 
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx) {
		switch(propIdx)
		{

		}
		return null;
	}

	public long clientTime {
		// Unboxes the slot as long. After the two-argument constructor both slots hold longs, but
		// on a bare instance fieldList is null and this throws.
		get{ return (long)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public long serverTime {
		get{ return (long)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

}
