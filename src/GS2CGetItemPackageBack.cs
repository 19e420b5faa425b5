/// <summary>
/// Carries an item package reply as a one-slot array holding a list of StItemInfo, for which
/// CreateListValueST supplies new elements at index 0.
/// </summary>
public class GS2CGetItemPackageBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetItemPackageBack(System.Collections.Generic.List<StItemInfo> itemList)
	{
		// The setter builds the array through getFieldList first, so slot 0 ends up holding the
		// given list.
		this.itemList = itemList;
	}

	public GS2CGetItemPackageBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new System.Collections.Generic.List<StItemInfo>();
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
		case 0: return new StItemInfo();
		}
		return null;
	}

	public System.Collections.Generic.List<StItemInfo> itemList {
		get{ return (System.Collections.Generic.List<StItemInfo>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
