/// <summary>
/// 处理组队邀请
/// </summary>
public class C2GSJoinBattleAsk : IRemoteSender, IRemoteStruct {

    private object[] fieldList;
    /// <summary>
    /// The setter path initializes fieldList, so after this constructor the object is ready to
    /// read.
    /// </summary>
    public C2GSJoinBattleAsk(long roleId) {
        this.roleId = roleId;
    }

    public C2GSJoinBattleAsk() {

    }

    private int _msgId = 13;
    public int msgId {
        get { return _msgId; }
    }

    /// <summary>
    /// 邀请者编号
    ///</summary>
    public long roleId {
        // Reads slot 0 directly, without the null check that getFieldList performs. With no value
        // set, it throws NullReferenceException, or InvalidCastException on the "long" string.
        get { return (long)fieldList[0]; }
        set { this.getFieldList[0] = value; }
    }

    public void InitializeStruct() {
        fieldList = new object[] {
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
