/// <summary>
/// The roleRank list of StTeamRoleRank sits in fieldList slot 0, and InitializeStruct makes it
/// empty on first use through getFieldList. Reading roleRank before any set or getFieldList call
/// finds fieldList unset. CreateListValueST returns a new StTeamRoleRank only for index 0.
/// </summary>
public class GS2CGetTeamRoleRankBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetTeamRoleRankBack(System.Collections.Generic.List<StTeamRoleRank> roleRank)
	{
		this.roleRank = roleRank;
	}

	public GS2CGetTeamRoleRankBack()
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

	public System.Collections.Generic.List<StTeamRoleRank> roleRank {
		get{ return (System.Collections.Generic.List<StTeamRoleRank>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
