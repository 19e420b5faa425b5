/// <summary>
/// Wraps one list of StTeam, exposed as teamInfo, in a single-slot object array seeded with an
/// empty list.
/// </summary>
public class GS2CRandomTeamBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CRandomTeamBack(System.Collections.Generic.List<StTeam> teamInfo)
	{
		this.teamInfo = teamInfo;

	}

	public GS2CRandomTeamBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new System.Collections.Generic.List<StTeam>();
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
		// Supplies a new StTeam for each element of the slot-0 list; every other index yields
		// null.
		case 0: return new StTeam();
		}
		return null;
	}

	public System.Collections.Generic.List<StTeam> teamInfo {
		get{ return (System.Collections.Generic.List<StTeam>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

}
