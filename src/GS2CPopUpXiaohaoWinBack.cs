/// <summary>
/// Carries no data. getFieldList creates a zero-length array on its first call and returns it
/// thereafter, and CreateListValueST always returns null.
/// </summary>
public class GS2CPopUpXiaohaoWinBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CPopUpXiaohaoWinBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[0];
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

}
