// Read through RoleInfoVO.Parse(GS2CGetOtherRoleBack); the slots are the RoleInfoVO members the game reads.
public class GS2CGetOtherRoleBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetOtherRoleBack(long roleId,string nick,int picId,string diyPicId,int sex,int hf,int zannum,int zanstate,System.Collections.Generic.List<StDiyPhoto> photoLists)
	{
		// The first assignment makes getFieldList build the array, and the nine setters then
		// replace every placeholder with the arguments.
		this.roleId = roleId;
		this.nick = nick;
		this.picId = picId;
		this.diyPicId = diyPicId;
		this.sex = sex;
		this.hf = hf;
		this.zannum = zannum;
		this.zanstate = zanstate;
		this.photoLists = photoLists;
	}

	public GS2CGetOtherRoleBack()
	{
	}

	public void InitializeStruct()
	{
		// Nine slots, indexed 0 to 8 in the same order as the constructor parameters; the scalars
		// start as type-name strings and only slot 8 starts as a real list.
		fieldList = new object[9];
		fieldList[0] = "long";
		fieldList[1] = "string";
		fieldList[2] = "int";
		fieldList[3] = "string";
		fieldList[4] = "int";
		fieldList[5] = "int";
		fieldList[6] = "int";
		fieldList[7] = "int";
		fieldList[8] = new System.Collections.Generic.List<StDiyPhoto>();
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
		// The photo list sits at index 8, the last slot, so that is the only index that yields a
		// new StDiyPhoto; indices 0 to 7 give null.
		case 8: return new StDiyPhoto();
		}
		return null;
	}

	public long roleId {
		get{ return (long)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public string nick {
		// String slots return their placeholder text "string" if read before assignment, while the
		// int and long slots fail to unbox.
		get{ return (string)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public int picId {
		get{ return (int)fieldList[2];}
		set{ getFieldList[2] = value;}
	}

	public string diyPicId {
		get{ return (string)fieldList[3];}
		set{ getFieldList[3] = value;}
	}

	public int sex {
		get{ return (int)fieldList[4];}
		set{ getFieldList[4] = value;}
	}

	public int hf {
		get{ return (int)fieldList[5];}
		set{ getFieldList[5] = value;}
	}

	public int zannum {
		get{ return (int)fieldList[6];}
		set{ getFieldList[6] = value;}
	}

	public int zanstate {
		get{ return (int)fieldList[7];}
		set{ getFieldList[7] = value;}
	}

	public System.Collections.Generic.List<StDiyPhoto> photoLists {
		get{ return (System.Collections.Generic.List<StDiyPhoto>)fieldList[8];}
		set{ getFieldList[8] = value;}
	}
}
