/// <summary>
/// Has no values: InitializeStruct makes a zero-length array, and CreateListValueST returns null
/// for any index.
/// </summary>
public class StProduction : IRemoteStruct
{
	private object[] fieldList;

	public StProduction()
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
