/// <summary>
/// Keeps one StTeam list in slot 0 of fieldList, which getFieldList creates empty on first use.
/// Setting teamInfo initializes the array first, but reading it does not, so read it only after a
/// set or a getFieldList call. CreateListValueST returns a new StTeam for index 0 and null for any
/// other index.
/// </summary>
public class GS2CGetTeamByIdBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetTeamByIdBack(System.Collections.Generic.List<StTeam> teamInfo)
	{
		this.teamInfo = teamInfo;
	}

	public GS2CGetTeamByIdBack()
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
		case 0: return new StTeam();
		}
		return null;
	}

	public System.Collections.Generic.List<StTeam> teamInfo {
		get{ return (System.Collections.Generic.List<StTeam>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
