/// <summary>
/// 处理邀请结果
/// </summary>
public class C2GSInviteResultAsk : IRemoteSender, IRemoteStruct {

    private object[] fieldList;
    /// <summary>
    /// Slot order is state then roleId, the reverse of the roleId-then-state layout in
    /// C2GSGuanzhuAsk and C2GSPingbiRole.
    /// </summary>
    public C2GSInviteResultAsk(int state, long roleId) {
        this.state = state;
        this.roleId = roleId;
    }

    public C2GSInviteResultAsk() {

    }

    private int _msgId = 24;
    public int msgId {
        get { return _msgId; }
    }

    /// <summary>
    /// 1同意 0拒绝
    ///</summary>
    public int state {
        // Unboxes slot 0 as int; before state is set, the slot holds the string "int" and the cast
        // throws InvalidCastException.
        get { return (int)fieldList[0]; }
        set { this.getFieldList[0] = value; }
    }
    /// <summary>
    /// 邀请者编号
    ///</summary>
    public long roleId {
        get { return (long)fieldList[1]; }
        set { this.getFieldList[1] = value; }
    }

    public void InitializeStruct() {
        // Calling this after the constructor discards both stored values and restores the
        // type-name strings.
        fieldList = new object[] {
      "int",
      "long",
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
