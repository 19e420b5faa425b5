/// <summary>
/// Holds five ints in slots 0 to 4, in the order the constructor assigns them: lvState, rankState,
/// type, lv and duanwei. Setters build the array through getFieldList. Getters cast directly, so
/// each value must be set before it is read.
/// </summary>
public class GS2CGetCreatTeamInfoBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetCreatTeamInfoBack(int lvState,int rankState,int type,int lv,int duanwei)
	{
		this.lvState = lvState;
		this.rankState = rankState;
		this.type = type;
		this.lv = lv;
		this.duanwei = duanwei;
	}

	public GS2CGetCreatTeamInfoBack()
	{
	}

	/// <summary>
	/// Calling this again resets all five slots to the text "int" and drops any values set earlier.
	/// </summary>
	public void InitializeStruct()
	{
		fieldList = new object[5];
		fieldList[0] = "int";
		fieldList[1] = "int";
		fieldList[2] = "int";
		fieldList[3] = "int";
		fieldList[4] = "int";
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

	public int lvState {
		get{ return (int)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public int rankState {
		get{ return (int)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public int type {
		get{ return (int)fieldList[2];}
		set{ getFieldList[2] = value;}
	}

	public int lv {
		get{ return (int)fieldList[3];}
		set{ getFieldList[3] = value;}
	}

	public int duanwei {
		get{ return (int)fieldList[4];}
		set{ getFieldList[4] = value;}
	}
}
