/// <summary>
/// Carries a list of StItem, tails, in a single-slot object array created lazily by getFieldList.
/// </summary>
public class GS2CGetTailShopBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetTailShopBack(System.Collections.Generic.List<StItem> tails)
	{
		this.tails = tails;
	}

	public GS2CGetTailShopBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new System.Collections.Generic.List<StItem>();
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
		// Slot 0 is a struct list, so it gets a new StItem; other indices get null.
		case 0: return new StItem();
		}
		return null;
	}

	public System.Collections.Generic.List<StItem> tails {
		get{ return (System.Collections.Generic.List<StItem>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
