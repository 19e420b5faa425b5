/// <summary>
/// Wraps one list of StItem, exposed as headIds, in a single-slot object array.
/// </summary>
public class GS2CRefreshCharacterBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CRefreshCharacterBack(System.Collections.Generic.List<StItem> headIds)
	{
		this.headIds = headIds;

	}

	public GS2CRefreshCharacterBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// Seeded with an empty list, so the getter returns it rather than throwing once the array
		// exists.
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
		// The headIds list holds StItem structs, so each element is built as a new StItem.
		case 0: return new StItem();
		}
		return null;
	}

	public System.Collections.Generic.List<StItem> headIds {
		get{ return (System.Collections.Generic.List<StItem>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

}
