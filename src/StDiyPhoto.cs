// One photo of a role (RoleInfoVO.photoLists).
public class StDiyPhoto:IRemoteStruct
{
	private object[] fieldList;

	public StDiyPhoto(string diyPhotoId)
	{
		this.diyPhotoId = diyPhotoId;
	}

	public StDiyPhoto()
	{
	}

	public void InitializeStruct()
	{
		// There is one slot, and until diyPhotoId is set it holds the type name "string", which
		// the getter would return as the id.
		fieldList = new object[1];
		fieldList[0] = "string";
	}

	public object[] getFieldList {
		get {
			if(fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}

	/// <summary>
	/// With no cases, every index falls through to null.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx) {
		switch(propIdx)
		{
		}
		return null;
	}

	public string diyPhotoId {
		get{ return (string)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
