/// <summary>
/// Holds three slots: appId, sign and teamId. InitializeStruct fills them with the type names
/// "int", "string" and "long". The appId and teamId getters therefore cast only after a set, and
/// sign returns the text "string" until it is set. For example, new GS2CGetTeamCode(5, "s", 7)
/// initializes the array on the first setter, then overwrites slots 0 to 2 with 5, "s" and 7L.
/// There is no list field, so CreateListValueST always returns null.
/// </summary>
public class GS2CGetTeamCode:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetTeamCode(int appId,string sign,long teamId)
	{
		this.appId = appId;
		this.sign = sign;
		this.teamId = teamId;
	}

	public GS2CGetTeamCode()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[3];
		fieldList[0] = "int";
		fieldList[1] = "string";
		fieldList[2] = "long";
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
		get{ return (int)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public string sign {
		get{ return (string)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public long teamId {
		get{ return (long)fieldList[2];}
		set{ getFieldList[2] = value;}
	}
}
