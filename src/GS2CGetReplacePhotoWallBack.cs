/// <summary>
/// Carries a string list, cosPicList, in one array slot that starts as the type-name string
/// "Array.string" rather than an empty list.
/// </summary>
public class GS2CGetReplacePhotoWallBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetReplacePhotoWallBack(System.Collections.Generic.List<string> cosPicList)
	{
		this.cosPicList = cosPicList;
	}

	public GS2CGetReplacePhotoWallBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "Array.string";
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
		return null;
	}

	public System.Collections.Generic.List<string> cosPicList {
		// Read only after assignment, since casting the placeholder to List<string> fails.
		get{ return (System.Collections.Generic.List<string>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
