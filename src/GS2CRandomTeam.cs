/// <summary>
/// Holds one long, roleId, in a single-slot object array.
/// </summary>
public class GS2CRandomTeam:IRemoteStruct
{
	private object[] fieldList;

	public GS2CRandomTeam(long roleId)
	{
		// Assigning through the setter creates the array first, so the property getter works
		// afterward.
		this.roleId = roleId;

	}

	public GS2CRandomTeam()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "long";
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

	public long roleId {
		get{ return (long)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

}
