/// <summary>
/// Carries a game record reply as two array slots: a list of StGameRecord and a single int named
/// sex.
/// </summary>
public class GS2CGetGameRecord:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetGameRecord(System.Collections.Generic.List<StGameRecord> gameRecord,int sex)
	{
		this.gameRecord = gameRecord;
		this.sex = sex;
	}

	public GS2CGetGameRecord()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = new System.Collections.Generic.List<StGameRecord>();
		// Type-name placeholder; the setter later boxes the int into this slot.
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
		case 0: return new StGameRecord();
		}
		return null;
	}

	public System.Collections.Generic.List<StGameRecord> gameRecord {
		get{ return (System.Collections.Generic.List<StGameRecord>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public int sex {
		// Unboxes slot 1, which holds the string "int" until a value is assigned, so reading
		// earlier fails the cast.
		get{ return (int)fieldList[1];}
		set{ getFieldList[1] = value;}
	}
}
