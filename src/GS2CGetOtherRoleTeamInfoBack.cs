/// <summary>
/// Carries one nested StOtherTeamInfo, not a list, in a single array slot that starts as a new
/// empty instance.
/// </summary>
public class GS2CGetOtherRoleTeamInfoBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetOtherRoleTeamInfoBack(StOtherTeamInfo teamInfo)
	{
		this.teamInfo = teamInfo;
	}

	public GS2CGetOtherRoleTeamInfoBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new StOtherTeamInfo();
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
		}
		// Slot 0 is a single struct rather than a list, so no index yields an element.
		return null;
	}

	public StOtherTeamInfo teamInfo {
		get{ return (StOtherTeamInfo)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
