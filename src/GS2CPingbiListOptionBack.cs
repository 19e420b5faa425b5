/// <summary>
/// Wraps one list of StPingbi, exposed as pingbis, in a single-slot object array.
/// </summary>
public class GS2CPingbiListOptionBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CPingbiListOptionBack(System.Collections.Generic.List<StPingbi> pingbis)
	{
		this.pingbis = pingbis;

	}

	public GS2CPingbiListOptionBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		// An empty list, not a type-name string, seeds this slot, so once the array exists the
		// getter returns an empty list rather than throwing.
		fieldList[0] = new System.Collections.Generic.List<StPingbi>();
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
		case 0: return new StPingbi();
		}
		return null;
	}

	public System.Collections.Generic.List<StPingbi> pingbis {
		get{ return (System.Collections.Generic.List<StPingbi>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

}
