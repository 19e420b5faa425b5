/// <summary>
/// Has no fields: getFieldList yields an empty array and CreateListValueST returns null for every
/// index.
/// </summary>
public class GS2CPingbiRole:IRemoteStruct
{
	private object[] fieldList;

	public GS2CPingbiRole()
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
