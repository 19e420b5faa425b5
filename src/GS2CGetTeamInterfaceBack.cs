/// <summary>
/// Slot 0 holds one StTeamInterface object, not a list. InitializeStruct puts a fresh instance
/// there, so after getFieldList the teamInterface getter never sees the slot empty. Because the
/// reply has no list field, CreateListValueST always returns null.
/// </summary>
public class GS2CGetTeamInterfaceBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetTeamInterfaceBack(StTeamInterface teamInterface)
	{
		this.teamInterface = teamInterface;
	}

	public GS2CGetTeamInterfaceBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new StTeamInterface();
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

	public StTeamInterface teamInterface {
		get{ return (StTeamInterface)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
