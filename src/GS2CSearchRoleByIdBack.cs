/// <summary>
/// Holds a nested StFriend, the string cosDiyPic and the int sex in a three-slot object array.
/// </summary>
public class GS2CSearchRoleByIdBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CSearchRoleByIdBack(StFriend player,string cosDiyPic,int sex)
	{
		this.player = player;
		this.cosDiyPic = cosDiyPic;
		this.sex = sex;

	}

	public GS2CSearchRoleByIdBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[3];
		// Slot 0 starts as a new StFriend, not a marker string, so player is readable once the
		// array exists.
		fieldList[0] = new StFriend();
		fieldList[1] = "string";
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

		}
		// The nested StFriend is a single value, not a list, so no index is handled.
		return null;
	}

	public StFriend player {
		get{ return (StFriend)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public string cosDiyPic {
		get{ return (string)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public int sex {
		get{ return (int)fieldList[2];}
		set{ getFieldList[2] = value;}
	}

}
