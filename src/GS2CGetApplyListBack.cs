/// <summary>
/// Wraps one list of StApplyInfo in slot 0. The slot starts as an empty list. CreateListValueST
/// hands back a fresh StApplyInfo for index 0 and null for any other index.
/// </summary>
public class GS2CGetApplyListBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetApplyListBack(System.Collections.Generic.List<StApplyInfo> applyList)
	{
		this.applyList = applyList;
	}

	public GS2CGetApplyListBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new System.Collections.Generic.List<StApplyInfo>();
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
		case 0: return new StApplyInfo();
		}
		return null;
	}

	public System.Collections.Generic.List<StApplyInfo> applyList {
		get{ return (System.Collections.Generic.List<StApplyInfo>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
