/// <summary>
/// 送花给某人
/// </summary>
public class C2GSSendFlowerAsk : IRemoteSender, IRemoteStruct {

    private object[] fieldList;
    /// <summary>
    /// roleId (long) goes to slot 0 and count (int) to slot 1; the roleId setter creates the array
    /// first.
    /// </summary>
    public C2GSSendFlowerAsk(long roleId, int count) {
        this.roleId = roleId;
        this.count = count;
    }

    public C2GSSendFlowerAsk() {

    }

    /// <summary>
    /// Fixed 1803 for every instance.
    /// </summary>
    private int _msgId = 1803;
    public int msgId {
        get { return _msgId; }
    }

    /// <summary>
    /// 角色编号
    ///</summary>
    public long roleId {
        get { return (long)fieldList[0]; }
        set { this.getFieldList[0] = value; }
    }
    /// <summary>
    /// 赠送数量
    ///</summary>
    public int count {
        // count is an int with no bound check, so zero or negative amounts are stored as given; if
        // unset, the cast throws.
        get { return (int)fieldList[1]; }
        set { this.getFieldList[1] = value; }
    }

    public void InitializeStruct() {
        // Slot types are long then int, matching the casts in roleId and count.
        fieldList = new object[] {
      "long",
      "int",
        };
    }

    public object[] getFieldList {
        get {
            if (this.fieldList == null) {
                InitializeStruct();
            }
            return this.fieldList;
        }

    }


    public IRemoteStruct CreateListValueST(int propIdx) {
        return null;

    }

}
