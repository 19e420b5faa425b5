// One battle record (BsxxVO).
public class StBattleInfo:IRemoteStruct
{
	/// <summary>
	/// Five slots: nick as a string at 0, then rank, eatedNum, roomType and tz as ints. The array
	/// stays null until a setter or getFieldList is used.
	/// </summary>
	private object[] fieldList;

	public StBattleInfo(string nick,int rank,int eatedNum,int roomType,int tz)
	{
		this.nick = nick;
		this.rank = rank;
		this.eatedNum = eatedNum;
		this.roomType = roomType;
		this.tz = tz;
	}

	public StBattleInfo()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[5];
		fieldList[0] = "string";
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
		// With no cases, every propIdx falls through to null, because this struct has no list
		// slots.
		switch(propIdx)
		{
		}
		return null;
	}

	public string nick {
		// Reading before any setter throws NullReferenceException, since the getter skips
		// getFieldList's lazy creation.
		get{ return (string)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public int rank {
		get{ return (int)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public int eatedNum {
		get{ return (int)fieldList[2];}
		set{ getFieldList[2] = value;}
	}

	public int roomType {
		get{ return (int)fieldList[3];}
		set{ getFieldList[3] = value;}
	}

	public int tz {
		get{ return (int)fieldList[4];}
		set{ getFieldList[4] = value;}
	}
}
