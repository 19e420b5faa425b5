/// <summary>
/// A message with no payload: its field array is empty, and CreateListValueST returns null for any
/// index.
/// </summary>
public class GS2CApplyTeamBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CApplyTeamBack()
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
