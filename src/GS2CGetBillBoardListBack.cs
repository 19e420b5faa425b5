/// <summary>
/// Wraps one list of StBillBoard in slot 0. InitializeStruct gives it an empty list.
/// CreateListValueST builds a new StBillBoard only for index 0, the list's slot, and returns null
/// elsewhere.
/// </summary>
public class GS2CGetBillBoardListBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetBillBoardListBack(System.Collections.Generic.List<StBillBoard> billBoardList)
	{
		this.billBoardList = billBoardList;
	}

	public GS2CGetBillBoardListBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new System.Collections.Generic.List<StBillBoard>();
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
		case 0: return new StBillBoard();
		}
		return null;
	}

	public System.Collections.Generic.List<StBillBoard> billBoardList {
		get{ return (System.Collections.Generic.List<StBillBoard>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
