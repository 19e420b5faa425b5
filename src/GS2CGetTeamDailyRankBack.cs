/// <summary>
/// Keeps a single StTeamRoleRank list as teamExpRank in fieldList slot 0, created empty when
/// getFieldList first finds fieldList null. The setter initializes through getFieldList and the
/// getter does not, so a read must follow a set or getFieldList. CreateListValueST builds a
/// StTeamRoleRank for index 0 and returns null otherwise.
/// </summary>
public class GS2CGetTeamDailyRankBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetTeamDailyRankBack(System.Collections.Generic.List<StTeamRoleRank> teamExpRank)
	{
		this.teamExpRank = teamExpRank;
	}

	public GS2CGetTeamDailyRankBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new System.Collections.Generic.List<StTeamRoleRank>();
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
		case 0: return new StTeamRoleRank();
		}
		return null;
	}

	public System.Collections.Generic.List<StTeamRoleRank> teamExpRank {
		get{ return (System.Collections.Generic.List<StTeamRoleRank>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
