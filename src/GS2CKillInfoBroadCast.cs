/// <summary>
/// Wraps one list of StKillInfo in a single-slot object array, created on the first setter or
/// getFieldList access.
/// </summary>
public class GS2CKillInfoBroadCast:IRemoteStruct
{
	private object[] fieldList;

	public GS2CKillInfoBroadCast(System.Collections.Generic.List<StKillInfo> killInfos)
	{
		this.killInfos = killInfos;

	}

	public GS2CKillInfoBroadCast()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new System.Collections.Generic.List<StKillInfo>();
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
		// Slot 0 is the only list of structs, so it alone yields a fresh StKillInfo element; any
		// other index gets null.
		case 0: return new StKillInfo();
		}
		return null;
	}

	public System.Collections.Generic.List<StKillInfo> killInfos {
		get{ return (System.Collections.Generic.List<StKillInfo>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

}
