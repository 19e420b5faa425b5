/// <summary>
/// Carries one int, equipId, in slot 0. The setter creates the array on demand. Read only after
/// setting, because the unset slot is null or the text "int".
/// </summary>
public class GS2CChangeEquipBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CChangeEquipBack(int equipId)
	{
		this.equipId = equipId;
	}

	public GS2CChangeEquipBack()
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

	public int equipId {
		get{ return (int)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
