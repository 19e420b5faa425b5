// Another role's team (OtherTeamVO).
public class StOtherTeamInfo:IRemoteStruct
{
	private object[] fieldList;

	public StOtherTeamInfo(long leaderId)
	{
		this.leaderId = leaderId;
	}

	public StOtherTeamInfo()
	{
	}

	public void InitializeStruct()
	{
		// There is one long slot for leaderId, and a parameterless instance needs the setter
		// before the getter, which reads the array without creating it.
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

	public long leaderId {
		get{ return (long)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
