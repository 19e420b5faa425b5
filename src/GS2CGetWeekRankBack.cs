/// <summary>
/// Holds the weekScore list of StSeasonRank in fieldList slot 0, empty after InitializeStruct. Its
/// setter initializes the array through getFieldList, while its getter needs that to have happened
/// already. CreateListValueST returns a new StSeasonRank for index 0 and null for other indices.
/// </summary>
public class GS2CGetWeekRankBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetWeekRankBack(System.Collections.Generic.List<StSeasonRank> weekScore)
	{
		this.weekScore = weekScore;
	}

	public GS2CGetWeekRankBack()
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

	public System.Collections.Generic.List<StSeasonRank> weekScore {
		get{ return (System.Collections.Generic.List<StSeasonRank>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
