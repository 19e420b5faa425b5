// One achievement with its progress (AchievementVO).
public class StAchievementInfo:IRemoteStruct
{
	/// <summary>
	/// Null until a setter or getFieldList runs. After InitializeStruct, slots 0 to 2 (id, num,
	/// state) hold type tag strings until values replace them.
	/// </summary>
	private object[] fieldList;

	public StAchievementInfo(int id,int num,int state)
	{
		this.id = id;
		this.num = num;
		this.state = state;
	}

	public StAchievementInfo()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[3];
		fieldList[0] = "int";
		fieldList[1] = "int";
		fieldList[2] = "int";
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
		// The switch has no cases, so every index falls through to null: no slot is a list.
		switch(propIdx)
		{
		}
		return null;
	}

	public int id {
		// Getters read fieldList directly, so on a fresh default-constructed struct they throw
		// NullReferenceException, and on a slot still holding its tag the cast throws
		// InvalidCastException.
		get{ return (int)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public int num {
		get{ return (int)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public int state {
		get{ return (int)fieldList[2];}
		set{ getFieldList[2] = value;}
	}
}
