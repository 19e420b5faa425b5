/// <summary>
/// Carries a list of StRoleBaseInfo as the only slot of an object array, created on first use
/// through getFieldList and read through roleBaseList.
/// </summary>
public class GS2CGetOtherRoleBaseInfoListBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetOtherRoleBaseInfoListBack(System.Collections.Generic.List<StRoleBaseInfo> roleBaseList)
	{
		this.roleBaseList = roleBaseList;
	}

	public GS2CGetOtherRoleBaseInfoListBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new System.Collections.Generic.List<StRoleBaseInfo>();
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
		// Slot 0 is a struct list, so it gets a fresh StRoleBaseInfo; any other index gives null.
		case 0: return new StRoleBaseInfo();
		}
		return null;
	}

	public System.Collections.Generic.List<StRoleBaseInfo> roleBaseList {
		get{ return (System.Collections.Generic.List<StRoleBaseInfo>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
