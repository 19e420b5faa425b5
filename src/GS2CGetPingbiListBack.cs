/// <summary>
/// Carries a StPingbi list named pingbis in a one-slot array built lazily by getFieldList.
/// </summary>
public class GS2CGetPingbiListBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetPingbiListBack(System.Collections.Generic.List<StPingbi> pingbis)
	{
		this.pingbis = pingbis;
	}

	public GS2CGetPingbiListBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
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
		// Only slot 0 holds struct elements; other indices get null.
		case 0: return new StPingbi();
		}
		return null;
	}

	public System.Collections.Generic.List<StPingbi> pingbis {
		// A null list stored through the setter comes back as null here.
		get{ return (System.Collections.Generic.List<StPingbi>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
