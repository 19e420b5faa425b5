/// <summary>
/// Has no payload. InitializeStruct allocates a zero-length array, and CreateListValueST returns
/// null for every property index.
/// </summary>
public class GS2CChangeCosDiyPicIdBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CChangeCosDiyPicIdBack()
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
