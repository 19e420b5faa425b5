// Battle-end push: the room type and the result rows; sex, teamName and cosDiyPicList line up with battleEndInfo by index.
public class GS2CGameEnd:IRemoteStruct
{
	private object[] fieldList;

	/// <summary>
	/// Each assignment goes through a setter, so the first one builds the array and the rest
	/// overwrite the placeholder slots in order 0 to 4.
	/// </summary>
	public GS2CGameEnd(int roomType,System.Collections.Generic.List<StBattleEndInfo> battleEndInfo,System.Collections.Generic.List<int> sex,System.Collections.Generic.List<string> teamName,System.Collections.Generic.List<string> cosDiyPicList)
	{
		this.roomType = roomType;
		this.battleEndInfo = battleEndInfo;
		this.sex = sex;
		this.teamName = teamName;
		this.cosDiyPicList = cosDiyPicList;
	}

	public GS2CGameEnd()
	{
	}

	/// <summary>
	/// Only slot 1 starts as a real empty list. Slots 0, 2, 3 and 4 start as type-name strings, so
	/// roomType, sex, teamName and cosDiyPicList must be assigned before they are read, or the
	/// casts in their getters throw.
	/// </summary>
	public void InitializeStruct()
	{
		fieldList = new object[5];
		fieldList[0] = "int";
		fieldList[1] = new System.Collections.Generic.List<StBattleEndInfo>();
		fieldList[2] = "Array.int";
		fieldList[3] = "Array.string";
		fieldList[4] = "Array.string";
	}

	public object[] getFieldList {
		get {
			if(fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}

	/// <summary>
	/// Index 1 is the battleEndInfo slot, so only it gets a new StBattleEndInfo. Index 0, the int
	/// roomType, and the three plain lists at 2 to 4 get null.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx) {
		switch(propIdx)
		{
		case 1: return new StBattleEndInfo();
		}
		return null;
	}

	public int roomType {
		get{ return (int)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public System.Collections.Generic.List<StBattleEndInfo> battleEndInfo {
		get{ return (System.Collections.Generic.List<StBattleEndInfo>)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public System.Collections.Generic.List<int> sex {
		get{ return (System.Collections.Generic.List<int>)fieldList[2];}
		set{ getFieldList[2] = value;}
	}

	public System.Collections.Generic.List<string> teamName {
		get{ return (System.Collections.Generic.List<string>)fieldList[3];}
		set{ getFieldList[3] = value;}
	}

	public System.Collections.Generic.List<string> cosDiyPicList {
		get{ return (System.Collections.Generic.List<string>)fieldList[4];}
		set{ getFieldList[4] = value;}
	}
}
