/// <summary>
/// Carries a daily ranking reply as a one-slot object array holding a list of StSeasonRank, built
/// lazily by getFieldList and read back through dailyScore.
/// </summary>
public class GS2CGetDailyRankBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetDailyRankBack(System.Collections.Generic.List<StSeasonRank> dailyScore)
	{
		this.dailyScore = dailyScore;
	}

	public GS2CGetDailyRankBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new System.Collections.Generic.List<StSeasonRank>();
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
		case 0: return new StSeasonRank();
		}
		return null;
	}

	public System.Collections.Generic.List<StSeasonRank> dailyScore {
		// Reads the array directly, so getFieldList or the setter must run first, or this indexes
		// a null array.
		get{ return (System.Collections.Generic.List<StSeasonRank>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
