/// <summary>
/// Carries a single StSeasonRank, mySeasonInfo, in slot 0 and a StSeasonRank list, seasonInfo, in
/// slot 1 of a two-slot array.
/// </summary>
public class GS2CGetSeasonRankBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetSeasonRankBack(StSeasonRank mySeasonInfo,System.Collections.Generic.List<StSeasonRank> seasonInfo)
	{
		this.mySeasonInfo = mySeasonInfo;
		this.seasonInfo = seasonInfo;
	}

	public GS2CGetSeasonRankBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		// Slot 0 starts as a new instance and slot 1 as an empty list, so both getters return
		// objects once the array exists.
		fieldList[0] = new StSeasonRank();
		fieldList[1] = new System.Collections.Generic.List<StSeasonRank>();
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
		// Only index 1 is a list; slot 0 is a single struct and gets null here.
		case 1: return new StSeasonRank();
		}
		return null;
	}

	public StSeasonRank mySeasonInfo {
		get{ return (StSeasonRank)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public System.Collections.Generic.List<StSeasonRank> seasonInfo {
		get{ return (System.Collections.Generic.List<StSeasonRank>)fieldList[1];}
		set{ getFieldList[1] = value;}
	}
}
