/// <summary>
/// Carries six values, five ints and the string killname, in a six-slot object array whose indices
/// follow the constructor's parameter order.
/// </summary>
public class GS2CPlayerDead:IRemoteStruct
{
	private object[] fieldList;

	public GS2CPlayerDead(int eatPlayerNum,int maxWeight,int exp,int coin,string killname,int rebornCount)
	{
		// The first assignment goes through getFieldList, which creates the array; the later
		// assignments then overwrite placeholders in place.
		this.eatPlayerNum = eatPlayerNum;
		this.maxWeight = maxWeight;
		this.exp = exp;
		this.coin = coin;
		this.killname = killname;
		this.rebornCount = rebornCount;

	}

	public GS2CPlayerDead()
	{
	}

	public void InitializeStruct()
	{
		// These indices must match each property's index; swapping two lines would make the
		// getters cast the wrong placeholder or value.
		fieldList = new object[6];
		fieldList[0] = "int";
		fieldList[1] = "int";
		fieldList[2] = "int";
		fieldList[3] = "int";
		fieldList[4] = "string";
		fieldList[5] = "int";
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

	public int eatPlayerNum {
		get{ return (int)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public int maxWeight {
		get{ return (int)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public int exp {
		get{ return (int)fieldList[2];}
		set{ getFieldList[2] = value;}
	}

	public int coin {
		get{ return (int)fieldList[3];}
		set{ getFieldList[3] = value;}
	}

	public string killname {
		get{ return (string)fieldList[4];}
		set{ getFieldList[4] = value;}
	}

	public int rebornCount {
		get{ return (int)fieldList[5];}
		set{ getFieldList[5] = value;}
	}

}
