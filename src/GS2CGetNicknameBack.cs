/// <summary>
/// Carries one string, nickname, in a single array slot.
/// </summary>
public class GS2CGetNicknameBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetNicknameBack(string nickname)
	{
		this.nickname = nickname;
	}

	public GS2CGetNicknameBack()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "string";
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

	public string nickname {
		// Before a value is set, the cast succeeds on the placeholder and returns the text
		// "string" itself.
		get{ return (string)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
