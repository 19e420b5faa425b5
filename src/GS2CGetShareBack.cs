/// <summary>
/// Carries two strings, invitation and myUri, followed by two ints, sumShare and dailyShare, in a
/// four-slot array indexed 0 to 3.
/// </summary>
public class GS2CGetShareBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetShareBack(string invitation,string myUri,int sumShare,int dailyShare)
	{
		this.invitation = invitation;
		this.myUri = myUri;
		this.sumShare = sumShare;
		this.dailyShare = dailyShare;
	}

	public GS2CGetShareBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[4];
		// String slots start as the text "string", which reads back as that text before
		// assignment; int slots start as "int", which fails to unbox.
		fieldList[0] = "string";
		fieldList[1] = "string";
		fieldList[2] = "int";
		fieldList[3] = "int";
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
		// No list slots here, so every index gives null.
		switch(propIdx)
		{
		}
		return null;
	}

	public string invitation {
		get{ return (string)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public string myUri {
		get{ return (string)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public int sumShare {
		get{ return (int)fieldList[2];}
		set{ getFieldList[2] = value;}
	}

	public int dailyShare {
		get{ return (int)fieldList[3];}
		set{ getFieldList[3] = value;}
	}
}
