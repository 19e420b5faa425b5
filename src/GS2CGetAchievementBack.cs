/// <summary>
/// Wraps one list of StAchievementInfo in slot 0. InitializeStruct seeds the slot with an empty
/// list. CreateListValueST returns a new StAchievementInfo for index 0, the list slot, and null for
/// any other index.
/// </summary>
public class GS2CGetAchievementBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetAchievementBack(System.Collections.Generic.List<StAchievementInfo> achievementInfo)
	{
		this.achievementInfo = achievementInfo;
	}

	public GS2CGetAchievementBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new System.Collections.Generic.List<StAchievementInfo>();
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
		case 0: return new StAchievementInfo();
		}
		return null;
	}

	public System.Collections.Generic.List<StAchievementInfo> achievementInfo {
		get{ return (System.Collections.Generic.List<StAchievementInfo>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
