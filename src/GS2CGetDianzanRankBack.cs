/// <summary>
/// Carries a ranking reply as a one-slot object array holding a list of StZanRank, created lazily
/// by getFieldList and exposed through dailyScore.
/// </summary>
public class GS2CGetDianzanRankBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetDianzanRankBack(System.Collections.Generic.List<StZanRank> dailyScore)
	{
		this.dailyScore = dailyScore;
	}

	public GS2CGetDianzanRankBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new System.Collections.Generic.List<StZanRank>();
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
		// Slot 0 is the only list of structs, so only that index yields a new StZanRank element;
		// any other index gives null.
		case 0: return new StZanRank();
		}
		return null;
	}

	public System.Collections.Generic.List<StZanRank> dailyScore {
		get{ return (System.Collections.Generic.List<StZanRank>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
