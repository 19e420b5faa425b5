/// <summary>
/// Carries no data: its array is empty once initialized and no index maps to a list element type.
/// </summary>
public class GS2CRemoveTeamBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CRemoveTeamBack()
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
