// Own team home data (TeamInfoVO).
public class StTeamInterface:IRemoteStruct
{
	/// <summary>
	/// Slot 0 first holds the type name "int" from InitializeStruct, and the setter, which
	/// initializes through getFieldList, then overwrites it with the value.
	/// </summary>
	private object[] fieldList;

	public StTeamInterface(int teamApplyState)
	{
		this.teamApplyState = teamApplyState;
	}

	public StTeamInterface()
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

	/// <summary>
	/// This struct has no list-valued properties, so every index gives null.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx) {
		switch(propIdx)
		{
		}
		return null;
	}

	public int teamApplyState {
		get{ return (int)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
