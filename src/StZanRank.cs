// One like-rank row (ZanRankVO).
public class StZanRank:IRemoteStruct
{
	/// <summary>
	/// Slot 0 holds the type name "long" from InitializeStruct until roleId's setter, going through
	/// getFieldList, overwrites it with the value.
	/// </summary>
	private object[] fieldList;

	public StZanRank(long roleId)
	{
		this.roleId = roleId;
	}

	public StZanRank()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "long";
	}

	public object[] getFieldList {
		get {
			if(fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}

	/// <summary>
	/// This struct has no list-valued properties, so any index gives null.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx) {
		switch(propIdx)
		{
		}
		return null;
	}

	public long roleId {
		get{ return (long)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
