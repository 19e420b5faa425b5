/// <summary>
/// 玩家选择是否屏蔽
/// </summary>
public class C2GSPingbiRole : IRemoteSender, IRemoteStruct {

    private object[] fieldList;
    public C2GSPingbiRole(long roleId, int state) {
        this.roleId = roleId;
        this.state = state;
    }

    public C2GSPingbiRole() {

    }

    /// <summary>
    /// 2505 here, while C2GSPingbiListOptionAsk uses 40, even though both carry a roleId and a
    /// second value.
    /// </summary>
    private int _msgId = 2505;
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
    /// 0:取消屏蔽 1:屏蔽
    ///</summary>
    public int state {
        // state is an int with no range check, so values other than 0 and 1 are stored as given.
        get { return (int)fieldList[1]; }
        set { this.getFieldList[1] = value; }
    }

    public void InitializeStruct() {
        // Slot 0 is the long roleId and slot 1 the int state. Each property hardcodes its index,
        // so reordering here breaks them.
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
