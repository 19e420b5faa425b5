/// <summary>
/// Carries two StTeam lists, sumRank in slot 0 and minesumRank in slot 1, both empty after
/// InitializeStruct. In the constructor, the first setter initializes the array and each assignment
/// then replaces its own slot. CreateListValueST returns a fresh StTeam for either index 0 or 1 and
/// null for other indices. The getters skip initialization, so they must follow a set or
/// getFieldList call.
/// </summary>
public class GS2CGetTeamSumRankBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetTeamSumRankBack(System.Collections.Generic.List<StTeam> sumRank,System.Collections.Generic.List<StTeam> minesumRank)
	{
		this.sumRank = sumRank;
		this.minesumRank = minesumRank;
	}

	public GS2CGetTeamSumRankBack()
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

	public System.Collections.Generic.List<StTeam> sumRank {
		get{ return (System.Collections.Generic.List<StTeam>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public System.Collections.Generic.List<StTeam> minesumRank {
		get{ return (System.Collections.Generic.List<StTeam>)fieldList[1];}
		set{ getFieldList[1] = value;}
	}
}
