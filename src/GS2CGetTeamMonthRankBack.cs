/// <summary>
/// Holds two StTeam lists: monthRank in slot 0 and mineMonthRank in slot 1. In the two-argument
/// constructor, setting monthRank first runs InitializeStruct, which gives both slots empty lists.
/// Setting mineMonthRank then replaces slot 1. CreateListValueST returns a new StTeam for index 0
/// or 1 and null for anything else. Both getters read fieldList directly, so they need an earlier
/// set or getFieldList call.
/// </summary>
public class GS2CGetTeamMonthRankBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetTeamMonthRankBack(System.Collections.Generic.List<StTeam> monthRank,System.Collections.Generic.List<StTeam> mineMonthRank)
	{
		this.monthRank = monthRank;
		this.mineMonthRank = mineMonthRank;
	}

	public GS2CGetTeamMonthRankBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = new System.Collections.Generic.List<StTeam>();
		fieldList[1] = new System.Collections.Generic.List<StTeam>();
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
		case 0: return new StTeam();
		case 1: return new StTeam();
		}
		return null;
	}

	public System.Collections.Generic.List<StTeam> monthRank {
		get{ return (System.Collections.Generic.List<StTeam>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public System.Collections.Generic.List<StTeam> mineMonthRank {
		get{ return (System.Collections.Generic.List<StTeam>)fieldList[1];}
		set{ getFieldList[1] = value;}
	}
}
