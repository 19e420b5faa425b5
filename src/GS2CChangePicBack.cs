/// <summary>
/// Carries one int, picId, in slot 0. The setter builds the array via getFieldList, and the getter
/// needs a value already set.
/// </summary>
public class GS2CChangePicBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CChangePicBack(int picId)
	{
		this.picId = picId;
	}

	public GS2CChangePicBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "int";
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

	public int picId {
		get{ return (int)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
