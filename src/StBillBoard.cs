// One poster (BillBoardVO): type 0 prefab perfabId, type 1 image at str_link.
public class StBillBoard:IRemoteStruct
{
	/// <summary>
	/// Four slots: type, perfabId and gotoWin as ints, and str_link as a string at index 2.
	/// </summary>
	private object[] fieldList;

	public StBillBoard(int type,int perfabId,string str_link,int gotoWin)
	{
		this.type = type;
		this.perfabId = perfabId;
		this.str_link = str_link;
		this.gotoWin = gotoWin;
	}

	public StBillBoard()
	{
	}

	/// <summary>
	/// Each call builds a new array of tags, so it also wipes any values stored earlier.
	/// </summary>
	public void InitializeStruct()
	{
		fieldList = new object[4];
		fieldList[0] = "int";
		fieldList[1] = "int";
		fieldList[2] = "string";
		fieldList[3] = "int";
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

	public int type {
		get{ return (int)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public int perfabId {
		get{ return (int)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public string str_link {
		// If str_link was never set, the cast succeeds on the tag itself, so "string" comes back
		// as though it were the link.
		get{ return (string)fieldList[2];}
		set{ getFieldList[2] = value;}
	}

	public int gotoWin {
		get{ return (int)fieldList[3];}
		set{ getFieldList[3] = value;}
	}
}
