/// <summary>
/// Carries a StNewFriend list named fans and two ints, draw and drawCount, in a three-slot array
/// that getFieldList creates on first access.
/// </summary>
public class GS2CGetNewFansBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetNewFansBack(System.Collections.Generic.List<StNewFriend> fans,int draw,int drawCount)
	{
		this.fans = fans;
		this.draw = draw;
		this.drawCount = drawCount;
	}

	public GS2CGetNewFansBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[3];
		// Empty list for the struct slot, type-name strings for the int slots.
		fieldList[0] = new System.Collections.Generic.List<StNewFriend>();
		fieldList[1] = "int";
		fieldList[2] = "int";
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
		case 0: return new StNewFriend();
		}
		return null;
	}

	public System.Collections.Generic.List<StNewFriend> fans {
		// Reads fieldList without the lazy check, so call getFieldList or a setter first.
		get{ return (System.Collections.Generic.List<StNewFriend>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public int draw {
		get{ return (int)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public int drawCount {
		get{ return (int)fieldList[2];}
		set{ getFieldList[2] = value;}
	}
}
