/// <summary>
/// 邀请某人加入队伍
/// </summary>
public class C2GSInviteTeamAsk : IRemoteSender, IRemoteStruct {

    private object[] fieldList;
    /// <summary>
    /// Setting roleId triggers getFieldList, so the single-slot array exists before the value is
    /// boxed into slot 0.
    /// </summary>
    public C2GSInviteTeamAsk(long roleId) {
        this.roleId = roleId;
    }

    public C2GSInviteTeamAsk() {

    }

    /// <summary>
    /// Constant 23 for every instance.
    /// </summary>
    private int _msgId = 23;
    public int msgId {
        get { return _msgId; }
    }

    /// <summary>
    /// 角色编号
    ///</summary>
    public long roleId {
        // Throws NullReferenceException on an instance from the parameterless constructor until
        // roleId is set or getFieldList is read.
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
