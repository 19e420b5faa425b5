/// <summary>
/// Carries a StNewFriend list named friends alongside the ints draw and drawCount, stored by index
/// in one object array.
/// </summary>
public class GS2CGetNewFriendBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetNewFriendBack(System.Collections.Generic.List<StNewFriend> friends,int draw,int drawCount)
	{
		this.friends = friends;
		this.draw = draw;
		this.drawCount = drawCount;
	}

	public GS2CGetNewFriendBack()
	{
	}

	public void InitializeStruct()
	{
		// Three slots, matching the three properties; changing this order means changing the
		// indices in the properties and in CreateListValueST together.
		fieldList = new object[3];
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

	public System.Collections.Generic.List<StNewFriend> friends {
		get{ return (System.Collections.Generic.List<StNewFriend>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public int draw {
		get{ return (int)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public int drawCount {
		// Unboxes slot 2, which fails while it still holds the "int" placeholder.
		get{ return (int)fieldList[2];}
		set{ getFieldList[2] = value;}
	}
}
