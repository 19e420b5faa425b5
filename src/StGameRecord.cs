// One game-record row (GameRecordVO).
public class StGameRecord:IRemoteStruct
{
	private object[] fieldList;

	/// <summary>
	/// Runs the setters in slot order, and the first, roleId, creates the array through
	/// getFieldList, so all five slots hold real values afterwards.
	/// </summary>
	public StGameRecord(long roleId,string nickname,int picId,string diyPicId,int rank)
	{
		this.roleId = roleId;
		this.nickname = nickname;
		this.picId = picId;
		this.diyPicId = diyPicId;
		this.rank = rank;
	}

	public StGameRecord()
	{
	}

	public void InitializeStruct()
	{
		// Five slots in property order: roleId long, nickname string, picId int, diyPicId string
		// and rank int. A string slot not yet set still holds its type name, which its getter
		// returns as text rather than failing.
		fieldList = new object[5];
		fieldList[0] = "long";
		fieldList[1] = "string";
		fieldList[2] = "int";
		fieldList[3] = "string";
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

	public long roleId {
		get{ return (long)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public string nickname {
		get{ return (string)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public int picId {
		get{ return (int)fieldList[2];}
		set{ getFieldList[2] = value;}
	}

	public string diyPicId {
		get{ return (string)fieldList[3];}
		set{ getFieldList[3] = value;}
	}

	public int rank {
		get{ return (int)fieldList[4];}
		set{ getFieldList[4] = value;}
	}
}
