/// <summary>
/// Declares no fields: its array is empty once initialized, and CreateListValueST returns null for
/// any index.
/// </summary>
public class GS2CPlayerSpeakBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CPlayerSpeakBack()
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
