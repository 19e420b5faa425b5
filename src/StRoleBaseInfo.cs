// A role's head frame (RoleBaseInfoVO).
public class StRoleBaseInfo:IRemoteStruct
{
	private object[] fieldList;

	/// <summary>
	/// Runs both setters, and the first builds the array, so afterwards slot 0 holds a boxed long
	/// and slot 1 a boxed int.
	/// </summary>
	public StRoleBaseInfo(long roleId,int kuangId)
	{
		this.roleId = roleId;
		this.kuangId = kuangId;
	}

	public StRoleBaseInfo()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "long";
		fieldList[1] = "int";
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

	/// <summary>
	/// Unboxes exactly int and reads the array directly, so a parameterless instance needs the
	/// setter first.
	/// </summary>
	public int kuangId {
		get{ return (int)fieldList[1];}
		set{ getFieldList[1] = value;}
	}
}
