/// <summary>
/// Carries a friend list reply in three array slots: a list of StFriend, then an int list named sex
/// and a string list named cosDiyPicList.
/// </summary>
public class GS2CGetDoubleFriendABack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetDoubleFriendABack(System.Collections.Generic.List<StFriend> doubleFriends,System.Collections.Generic.List<int> sex,System.Collections.Generic.List<string> cosDiyPicList)
	{
		this.doubleFriends = doubleFriends;
		this.sex = sex;
		this.cosDiyPicList = cosDiyPicList;
	}

	public GS2CGetDoubleFriendABack()
	{
	}

	public void InitializeStruct()
	{
		// Slot order 0, 1, 2 matches the property indices below; the struct list starts as an
		// empty list, while the primitive lists start as the type-name strings "Array.int" and
		// "Array.string".
		fieldList = new object[3];
		fieldList[0] = new System.Collections.Generic.List<StFriend>();
		fieldList[1] = "Array.int";
		fieldList[2] = "Array.string";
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
		case 0: return new StFriend();
		}
		return null;
	}

	public System.Collections.Generic.List<StFriend> doubleFriends {
		get{ return (System.Collections.Generic.List<StFriend>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public System.Collections.Generic.List<int> sex {
		// Until a List<int> is stored here, the slot holds the string "Array.int" and this cast
		// fails.
		get{ return (System.Collections.Generic.List<int>)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public System.Collections.Generic.List<string> cosDiyPicList {
		get{ return (System.Collections.Generic.List<string>)fieldList[2];}
		set{ getFieldList[2] = value;}
	}
}
