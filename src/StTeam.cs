/// <summary>
/// Carries no values: its array is empty, and CreateListValueST returns null for any index.
/// </summary>
public class StTeam : IRemoteStruct
{
	private object[] fieldList;

	public StTeam()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[0];
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}
}
