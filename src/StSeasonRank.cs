// One season/daily/weekly rank row (SeasonRankVO).
public class StSeasonRank:IRemoteStruct
{
	private object[] fieldList;

	public StSeasonRank(long roleId)
	{
		this.roleId = roleId;
	}

	public StSeasonRank()
	{
	}

	public void InitializeStruct()
	{
		// There is one long slot, and a parameterless instance must have roleId set, which builds
		// the array through getFieldList, before roleId is read.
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
	/// With no cases, any index yields null.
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
