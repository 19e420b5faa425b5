/// <summary>
/// Wraps one list of StItem, exposed as equips, in a single-slot object array built on first
/// access.
/// </summary>
public class GS2CRefreshEquipsBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CRefreshEquipsBack(System.Collections.Generic.List<StItem> equips)
	{
		this.equips = equips;

	}

	public GS2CRefreshEquipsBack()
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
		// Returns a fresh StItem for slot-0 list elements and null for any other index.
		case 0: return new StItem();
		}
		return null;
	}

	public System.Collections.Generic.List<StItem> equips {
		get{ return (System.Collections.Generic.List<StItem>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

}
