/// <summary>
/// Carries an int appId and two strings, sign and diyPicId, in a three-slot array indexed in that
/// order.
/// </summary>
public class GS2CGetTSTCode:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetTSTCode(int appId,string sign,string diyPicId)
	{
		this.appId = appId;
		this.sign = sign;
		this.diyPicId = diyPicId;
	}

	public GS2CGetTSTCode()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[3];
		fieldList[0] = "int";
		fieldList[1] = "string";
		fieldList[2] = "string";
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

	public int appId {
		// Unboxes slot 0, which fails while it holds the "int" placeholder.
		get{ return (int)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public string sign {
		// Returns the text "string" if read before assignment.
		get{ return (string)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public string diyPicId {
		get{ return (string)fieldList[2];}
		set{ getFieldList[2] = value;}
	}
}
