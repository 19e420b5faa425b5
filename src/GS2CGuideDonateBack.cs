/// <summary>
/// Holds three ints in order: state, teamCoin and teamExp. InitializeStruct fills each slot with
/// the text "int", so each getter casts correctly only once its value has been set. The
/// three-argument constructor sets all three, initializing the array on the first set. Since there
/// is no list field, CreateListValueST always returns null.
/// </summary>
public class GS2CGuideDonateBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGuideDonateBack(int state,int teamCoin,int teamExp)
	{
		this.state = state;
		this.teamCoin = teamCoin;
		this.teamExp = teamExp;
	}

	public GS2CGuideDonateBack()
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
		switch(propIdx)
		{
		}
		return null;
	}

	public int state {
		get{ return (int)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public int teamCoin {
		get{ return (int)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public int teamExp {
		get{ return (int)fieldList[2];}
		set{ getFieldList[2] = value;}
	}
}
