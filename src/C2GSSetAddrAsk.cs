/// <summary>
/// Message 4014 with two string slots, country then city; slot order is wire order, so
/// GBinaryWriter sends country first. Each setter builds the tags through getFieldList, and an
/// unset or null value is encoded as an empty string.
/// </summary>
public class C2GSSetAddrAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 4014;

	public C2GSSetAddrAsk(string country, string city)
	{
		this.country = country;
		this.city = city;
	}

	public C2GSSetAddrAsk()
	{
	}

	public int msgId {
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[2];
		fieldList[0] = "string";
		fieldList[1] = "string";
	}

	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}

	public IRemoteStruct CreateListValueST(int propIdx)
	{
		return null;
	}

	public string country {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public string city {
		get { return (string)fieldList[1]; }
		set { getFieldList[1] = value; }
	}
}
