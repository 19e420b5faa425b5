/// <summary>
/// Carries a friend list reply in three array slots, a StFriend list, an int list and a string
/// list, each reached by a fixed index through its property.
/// </summary>
public class GS2CGetFriendBack:IRemoteStruct
{
	private object[] fieldList;

	/// <summary>
	/// The first assignment goes through a setter whose getFieldList call builds the array before
	/// slot 0 is written, so the three slots end up holding the arguments.
	/// </summary>
	public GS2CGetFriendBack(System.Collections.Generic.List<StFriend> friends,System.Collections.Generic.List<int> sex,System.Collections.Generic.List<string> cosDiyPicList)
	{
		this.friends = friends;
		this.sex = sex;
		this.cosDiyPicList = cosDiyPicList;
	}

	public GS2CGetFriendBack()
	{
	}

	public void InitializeStruct()
	{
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

	public System.Collections.Generic.List<StFriend> friends {
		get{ return (System.Collections.Generic.List<StFriend>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public System.Collections.Generic.List<int> sex {
		get{ return (System.Collections.Generic.List<int>)fieldList[1];}
		// Stores the list reference itself in slot 1, replacing the "Array.int" placeholder.
		set{ getFieldList[1] = value;}
	}

	public System.Collections.Generic.List<string> cosDiyPicList {
		get{ return (System.Collections.Generic.List<string>)fieldList[2];}
		set{ getFieldList[2] = value;}
	}
}
