/// <summary>
/// Carries a list of StChat in slot 0, plus two plain lists: cosDiyPicList of strings and
/// friendState of ints. Only slot 0 starts as a real empty list. Slots 1 and 2 start as the type
/// names "Array.string" and "Array.int", so their getters throw an invalid cast until a list is
/// assigned. CreateListValueST supplies new elements only for index 0.
/// </summary>
public class GS2CChatListBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CChatListBack(System.Collections.Generic.List<StChat> chatList,System.Collections.Generic.List<string> cosDiyPicList,System.Collections.Generic.List<int> friendState)
	{
		this.chatList = chatList;
		this.cosDiyPicList = cosDiyPicList;
		this.friendState = friendState;
	}

	public GS2CChatListBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[3];
		fieldList[0] = new System.Collections.Generic.List<StChat>();
		fieldList[1] = "Array.string";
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
		case 0: return new StChat();
		}
		return null;
	}

	public System.Collections.Generic.List<StChat> chatList {
		get{ return (System.Collections.Generic.List<StChat>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public System.Collections.Generic.List<string> cosDiyPicList {
		get{ return (System.Collections.Generic.List<string>)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public System.Collections.Generic.List<int> friendState {
		get{ return (System.Collections.Generic.List<int>)fieldList[2];}
		set{ getFieldList[2] = value;}
	}
}
