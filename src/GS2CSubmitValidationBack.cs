/// <summary>
/// Two string slots, username and code. InitializeStruct writes the text "string" into both, so
/// each getter returns "string" until a value is set. The two-argument constructor sets both,
/// initializing the array on the first set. CreateListValueST always returns null.
/// </summary>
public class GS2CSubmitValidationBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CSubmitValidationBack(string username,string code)
	{
		this.username = username;
		this.code = code;
	}

	public GS2CSubmitValidationBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "string";
		fieldList[1] = "string";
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

	public string username {
		get{ return (string)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public string code {
		get{ return (string)fieldList[1];}
		set{ getFieldList[1] = value;}
	}
}
