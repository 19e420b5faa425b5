/// <summary>
/// Wraps one list of StVHGameRankInfo, exposed as killInfos, in a single-slot object array that
/// InitializeStruct seeds with an empty list.
/// </summary>
public class GS2CKillNumBroadCast:IRemoteStruct
{
	private object[] fieldList;

	public GS2CKillNumBroadCast(System.Collections.Generic.List<StVHGameRankInfo> killInfos)
	{
		this.killInfos = killInfos;

	}

	public GS2CKillNumBroadCast()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new System.Collections.Generic.List<StVHGameRankInfo>();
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
		// Returns a new element for list slot 0 so a caller can build each StVHGameRankInfo entry;
		// other indices give null.
		case 0: return new StVHGameRankInfo();
		}
		return null;
	}

	public System.Collections.Generic.List<StVHGameRankInfo> killInfos {
		get{ return (System.Collections.Generic.List<StVHGameRankInfo>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

}
