/// <summary>
/// Carries one int list, touhuanList, in a single array slot that starts as the type name
/// "Array.int".
/// </summary>
public class GS2CGetMyTouhuanListBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetMyTouhuanListBack(System.Collections.Generic.List<int> touhuanList)
	{
		this.touhuanList = touhuanList;
	}

	public GS2CGetMyTouhuanListBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "Array.int";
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
		// With no struct lists, every index returns null.
		return null;
	}

	public System.Collections.Generic.List<int> touhuanList {
		// Fails the cast while the slot still holds the placeholder string.
		get{ return (System.Collections.Generic.List<int>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
