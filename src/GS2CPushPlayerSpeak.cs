/// <summary>
/// Holds playerId, fileId and pingbiState, a long, a string and an int, in a three-slot object
/// array.
/// </summary>
public class GS2CPushPlayerSpeak:IRemoteStruct
{
	private object[] fieldList;

	public GS2CPushPlayerSpeak(long playerId,string fileId,int pingbiState)
	{
		// This first assignment triggers InitializeStruct through getFieldList, so all three slots
		// exist before the next two assignments run.
		this.playerId = playerId;
		this.fileId = fileId;
		this.pingbiState = pingbiState;

	}

	public GS2CPushPlayerSpeak()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[3];
		fieldList[0] = "long";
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
		return null;
	}

	public long playerId {
		// Reading before the array exists throws, because this getter skips getFieldList.
		get{ return (long)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public string fileId {
		get{ return (string)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public int pingbiState {
		get{ return (int)fieldList[2];}
		set{ getFieldList[2] = value;}
	}

}
