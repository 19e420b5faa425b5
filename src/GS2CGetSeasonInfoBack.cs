/// <summary>
/// Carries a list of StSeasonInfo as the single slot of an object array, filled through
/// getFieldList and read through seasonInfo.
/// </summary>
public class GS2CGetSeasonInfoBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetSeasonInfoBack(System.Collections.Generic.List<StSeasonInfo> seasonInfo)
	{
		this.seasonInfo = seasonInfo;
	}

	public GS2CGetSeasonInfoBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new System.Collections.Generic.List<StSeasonInfo>();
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
		// Supplies a new StSeasonInfo for the list at slot 0; other indices give null.
		case 0: return new StSeasonInfo();
		}
		return null;
	}

	public System.Collections.Generic.List<StSeasonInfo> seasonInfo {
		get{ return (System.Collections.Generic.List<StSeasonInfo>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
