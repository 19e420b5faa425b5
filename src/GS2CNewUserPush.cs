/// <summary>
/// Carries three lists in a three-slot object array: StPlayer entries plus two int lists. Struct
/// lists and primitive lists are seeded differently.
/// </summary>
public class GS2CNewUserPush:IRemoteStruct
{
	private object[] fieldList;

	public GS2CNewUserPush(System.Collections.Generic.List<StPlayer> players,System.Collections.Generic.List<int> bullteIds,System.Collections.Generic.List<int> tailIds)
	{
		this.players = players;
		this.bullteIds = bullteIds;
		this.tailIds = tailIds;

	}

	public GS2CNewUserPush()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[3];
		fieldList[0] = new System.Collections.Generic.List<StPlayer>();
		// The int lists get the marker "Array.int" rather than a list, so the bullteIds and
		// tailIds getters throw on their casts until real lists are set.
		fieldList[1] = "Array.int";
		fieldList[2] = "Array.int";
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
		// Only slot 0 holds structs; slots 1 and 2 return null here.
		case 0: return new StPlayer();
		}
		return null;
	}

	public System.Collections.Generic.List<StPlayer> players {
		get{ return (System.Collections.Generic.List<StPlayer>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public System.Collections.Generic.List<int> bullteIds {
		get{ return (System.Collections.Generic.List<int>)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public System.Collections.Generic.List<int> tailIds {
		get{ return (System.Collections.Generic.List<int>)fieldList[2];}
		set{ getFieldList[2] = value;}
	}

}
