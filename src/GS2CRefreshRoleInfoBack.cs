/// <summary>
/// Holds a single nested StRoleInfo in a one-slot object array.
/// </summary>
public class GS2CRefreshRoleInfoBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CRefreshRoleInfoBack(StRoleInfo roleInfo)
	{
		this.roleInfo = roleInfo;

	}

	public GS2CRefreshRoleInfoBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// A new StRoleInfo seeds the slot, and CreateListValueST has no case for it since this
		// slot is not a list.
		fieldList[0] = new StRoleInfo();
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

	public StRoleInfo roleInfo {
		get{ return (StRoleInfo)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

}
