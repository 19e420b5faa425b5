// InfoModel also casts the reply of remote_notice_SendFlowerBack to this class (reads no field there).
public class GS2CGetFlowerFromBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetFlowerFromBack(System.Collections.Generic.List<StFlowerInfo> SendFlowerList)
	{
		this.SendFlowerList = SendFlowerList;
	}

	public GS2CGetFlowerFromBack()
	{
	}

	public void InitializeStruct()
	{
		// One slot, index 0, holding an empty StFlowerInfo list that stays in place until
		// SendFlowerList is assigned.
		fieldList = new object[1];
		fieldList[0] = new System.Collections.Generic.List<StFlowerInfo>();
	}

	public object[] getFieldList {
		get {
			// The first call through this getter, including one made by a setter, builds the
			// array; later calls return that array unless InitializeStruct runs again.
			if(fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx) {
		switch(propIdx)
		{
		case 0: return new StFlowerInfo();
		}
		return null;
	}

	public System.Collections.Generic.List<StFlowerInfo> SendFlowerList {
		// Read straight from fieldList, without the lazy check.
		get{ return (System.Collections.Generic.List<StFlowerInfo>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
