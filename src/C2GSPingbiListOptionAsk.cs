/// <summary>
/// 屏蔽玩家响应
/// </summary>
public class C2GSPingbiListOptionAsk : IRemoteSender, IRemoteStruct {

    private object[] fieldList;
    /// <summary>
    /// Both arguments are long: roleId goes to slot 0 and opt to slot 1, unlike C2GSPingbiRole,
    /// whose second slot is int.
    /// </summary>
    public C2GSPingbiListOptionAsk(long roleId, long opt) {
        this.roleId = roleId;
        this.opt = opt;
    }

    public C2GSPingbiListOptionAsk() {

    }

    private int _msgId = 40;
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
    /// opt 为屏蔽的选项：操作的	SYS_PingBi.xml
    ///</summary>
    public long opt {
        // Unboxes as long, so the value must be stored through this setter or as a boxed long. A
        // boxed int written via getFieldList would make this cast throw.
        get { return (long)fieldList[1]; }
        set { this.getFieldList[1] = value; }
    }

    public void InitializeStruct() {
        fieldList = new object[] {
      "long",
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
