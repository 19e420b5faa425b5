/// <summary>
/// Slot 0 is radioInfo, a StChat list that InitializeStruct creates empty. Slot 1 is cosDiyPicList,
/// which holds the text "Array.string" until a List&lt;string&gt; is assigned, and its getter cast
/// needs that assignment. CreateListValueST returns a new StChat only for index 0; string items
/// never come from it. The constructor assigns both lists.
/// </summary>
public class GS2CSendSystemRadioInfo:IRemoteStruct
{
	private object[] fieldList;

	public GS2CSendSystemRadioInfo(System.Collections.Generic.List<StChat> radioInfo,System.Collections.Generic.List<string> cosDiyPicList)
	{
		this.radioInfo = radioInfo;
		this.cosDiyPicList = cosDiyPicList;
	}

	public GS2CSendSystemRadioInfo()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = new System.Collections.Generic.List<StChat>();
		fieldList[1] = "Array.string";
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

	public System.Collections.Generic.List<StChat> radioInfo {
		get{ return (System.Collections.Generic.List<StChat>)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public System.Collections.Generic.List<string> cosDiyPicList {
		get{ return (System.Collections.Generic.List<string>)fieldList[1];}
		set{ getFieldList[1] = value;}
	}
}
