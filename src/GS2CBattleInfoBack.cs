/// <summary>
/// Wraps one list of StBattleInfo in slot 0. InitializeStruct seeds that slot with an empty list.
/// CreateListValueST returns a fresh StBattleInfo for index 0, the list slot, and null for any
/// other index.
/// </summary>
public class GS2CBattleInfoBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CBattleInfoBack(System.Collections.Generic.List<StBattleInfo> battleInfo)
	{
		this.battleInfo = battleInfo;
	}

	public GS2CBattleInfoBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new System.Collections.Generic.List<StBattleInfo>();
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
		case 0: return new StBattleInfo();
		}
		return null;
	}

	public System.Collections.Generic.List<StBattleInfo> battleInfo {
		get{ return (System.Collections.Generic.List<StBattleInfo>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
