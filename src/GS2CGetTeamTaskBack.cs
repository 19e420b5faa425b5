/// <summary>
/// fieldList slot 0 holds the teamTask list of StTeamTask, created empty the first time
/// getFieldList finds fieldList null. The setter initializes and the getter does not, so read
/// teamTask only after a set or getFieldList call. CreateListValueST makes a StTeamTask for index 0
/// only.
/// </summary>
public class GS2CGetTeamTaskBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetTeamTaskBack(System.Collections.Generic.List<StTeamTask> teamTask)
	{
		this.teamTask = teamTask;
	}

	public GS2CGetTeamTaskBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new System.Collections.Generic.List<StTeamTask>();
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
		case 0: return new StTeamTask();
		}
		return null;
	}

	public System.Collections.Generic.List<StTeamTask> teamTask {
		get{ return (System.Collections.Generic.List<StTeamTask>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
