/// <summary>
/// Carries a list of StFlowerRank, SendFlowerRank, as the single slot of an object array created
/// lazily by getFieldList.
/// </summary>
public class GS2CGetSendFlowerRankBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetSendFlowerRankBack(System.Collections.Generic.List<StFlowerRank> SendFlowerRank)
	{
		this.SendFlowerRank = SendFlowerRank;
	}

	public GS2CGetSendFlowerRankBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = new System.Collections.Generic.List<StFlowerRank>();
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
		// Index 0 yields a fresh StFlowerRank; every other index yields null.
		case 0: return new StFlowerRank();
		}
		return null;
	}

	public System.Collections.Generic.List<StFlowerRank> SendFlowerRank {
		// Requires the array to exist already, since this getter does not create it.
		get{ return (System.Collections.Generic.List<StFlowerRank>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
