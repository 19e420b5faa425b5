/// <summary>
/// Message 4034 with one string slot, fileId. The setter makes the "string" tag slot through
/// getFieldList before replacing it; a fileId left unset or null is sent as an empty string.
/// </summary>
public class C2GSTeamPicUploadSuccess : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 4034;

	public C2GSTeamPicUploadSuccess(string fileId)
	{
		this.fileId = fileId;
	}

	public C2GSTeamPicUploadSuccess()
	{
	}

	public int msgId {
		get { return _msgId; }
	}

	public void InitializeStruct()
	{
		fieldList = new object[1];
		fieldList[0] = "string";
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

	public string fileId {
		get { return (string)fieldList[0]; }
		set { getFieldList[0] = value; }
	}
}
