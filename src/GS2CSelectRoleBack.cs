/// <summary>
/// Carries a list of StFriend, an int count, a list of int sex values and a list of string
/// cosDiyPicList in a four-slot object array.
/// </summary>
public class GS2CSelectRoleBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CSelectRoleBack(System.Collections.Generic.List<StFriend> roleList,int count,System.Collections.Generic.List<int> sex,System.Collections.Generic.List<string> cosDiyPicList)
	{
		this.roleList = roleList;
		this.count = count;
		this.sex = sex;
		this.cosDiyPicList = cosDiyPicList;

	}

	public GS2CSelectRoleBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[4];
		// Only slot 0 gets a real empty list. Slots 2 and 3 get marker strings, so sex and
		// cosDiyPicList throw on their casts until real lists are set.
		fieldList[0] = new System.Collections.Generic.List<StFriend>();
		fieldList[1] = "int";
		fieldList[2] = "Array.int";
		fieldList[3] = "Array.string";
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
		// This element factory serves slot 0 only; the primitive lists at 2 and 3 return null.
		case 0: return new StFriend();
		}
		return null;
	}

	public System.Collections.Generic.List<StFriend> roleList {
		get{ return (System.Collections.Generic.List<StFriend>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public int count {
		get{ return (int)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public System.Collections.Generic.List<int> sex {
		get{ return (System.Collections.Generic.List<int>)fieldList[2];}
		set{ getFieldList[2] = value;}
	}

	public System.Collections.Generic.List<string> cosDiyPicList {
		get{ return (System.Collections.Generic.List<string>)fieldList[3];}
		set{ getFieldList[3] = value;}
	}

}
