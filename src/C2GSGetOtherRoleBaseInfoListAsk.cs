/// <summary>
/// Message 4045 with one slot, a list of longs tagged "Array.long". The constructor stores roleIds
/// through the setter, whose getFieldList call builds the tags first. An unset slot goes out from
/// GBinaryWriter as an empty list.
/// </summary>
public class C2GSGetOtherRoleBaseInfoListAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 4045;

	public C2GSGetOtherRoleBaseInfoListAsk(System.Collections.Generic.List<long> roleIds)
	{
		this.roleIds = roleIds;
	}

	public C2GSGetOtherRoleBaseInfoListAsk()
	{
	}

	public int msgId {
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "Array.long";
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

	public System.Collections.Generic.List<long> roleIds {
		get { return (System.Collections.Generic.List<long>)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
