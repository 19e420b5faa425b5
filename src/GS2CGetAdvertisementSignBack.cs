/// <summary>
/// Carries one string, sign, in slot 0. Until the setter runs, the getter sees either a missing
/// array or the placeholder text "string".
/// </summary>
public class GS2CGetAdvertisementSignBack:IRemoteStruct
{
	private object[] fieldList;

	public GS2CGetAdvertisementSignBack(string sign)
	{
		this.sign = sign;
	}

	public GS2CGetAdvertisementSignBack()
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

	public string sign {
		get{ return (string)fieldList[0];}
		set{ getFieldList[0] = value;}
	}
}
