/// <summary>
/// Carries a nested StRole plus seven ints and one string in a nine-slot object array. The
/// constructor's nine parameters map one-to-one onto indices 0 through 8.
/// </summary>
public class GS2CRoleInfoBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CRoleInfoBack(StRole role,int appId,string bucketName,int sporeId,int Flower,int radio,int pingbiState,int voiceFlag,int isXiaohao)
	{
		this.role = role;
		this.appId = appId;
		this.bucketName = bucketName;
		this.sporeId = sporeId;
		this.Flower = Flower;
		this.radio = radio;
		this.pingbiState = pingbiState;
		this.voiceFlag = voiceFlag;
		this.isXiaohao = isXiaohao;

	}

	public GS2CRoleInfoBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[9];
		// Slot 0 is seeded with a fresh StRole, so role can be read after initialization. The
		// other eight slots hold type-name strings, and the int getters throw until set.
		fieldList[0] = new StRole();
		fieldList[1] = "int";
		// Index 2 is the only string slot; bucketName returns its placeholder "string" as text
		// until a value is set.
		fieldList[2] = "string";
		fieldList[3] = "int";
		fieldList[4] = "int";
		fieldList[5] = "int";
		fieldList[6] = "int";
		fieldList[7] = "int";
		fieldList[8] = "int";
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
		// No slot is a list, so this returns null for every index, including 0.
		return null;
	}

	public StRole role {
		get{ return (StRole)fieldList[0];}
		set{ getFieldList[0] = value;}
	}

	public int appId {
		get{ return (int)fieldList[1];}
		set{ getFieldList[1] = value;}
	}

	public string bucketName {
		get{ return (string)fieldList[2];}
		set{ getFieldList[2] = value;}
	}

	public int sporeId {
		get{ return (int)fieldList[3];}
		set{ getFieldList[3] = value;}
	}

	public int Flower {
		get{ return (int)fieldList[4];}
		set{ getFieldList[4] = value;}
	}

	public int radio {
		get{ return (int)fieldList[5];}
		set{ getFieldList[5] = value;}
	}

	public int pingbiState {
		get{ return (int)fieldList[6];}
		set{ getFieldList[6] = value;}
	}

	public int voiceFlag {
		get{ return (int)fieldList[7];}
		set{ getFieldList[7] = value;}
	}

	public int isXiaohao {
		get{ return (int)fieldList[8];}
		set{ getFieldList[8] = value;}
	}

}
