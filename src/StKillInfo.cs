/// <summary>
/// One int and two long slots in an object array built on first use, with infoId, huntId and deadId
/// mapped to slots 0, 1 and 2.
/// </summary>
public class StKillInfo : IRemoteStruct
{
	private object[] fieldList;

	public StKillInfo(int infoId, long huntId, long deadId)
	{
		this.infoId = infoId;
		this.huntId = huntId;
		this.deadId = deadId;
	}

	public StKillInfo()
	{
	}

	public void InitializeStruct()
	{
		fieldList = new object[3];
		fieldList[0] = "int";
		fieldList[1] = "long";
		fieldList[2] = "long";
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

	public int infoId {
		get { return (int)fieldList[0]; }
		set { getFieldList[0] = value; }
	}

	public long huntId {
		get { return (long)fieldList[1]; }
		set { getFieldList[1] = value; }
	}

	/// <summary>
	/// Unboxes exactly long: the constructor's long parameter keeps this valid, but an int stored
	/// into slot 2 through getFieldList would make the cast throw.
	/// </summary>
	public long deadId {
		get { return (long)fieldList[2]; }
		set { getFieldList[2] = value; }
	}
}
