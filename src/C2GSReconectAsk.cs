/// <summary>
/// 断线重连请求
/// </summary>
public class C2GSReconectAsk : IRemoteSender, IRemoteStruct {

    private object[] fieldList;
    /// <summary>
    /// roleId (long) is stored in slot 0 and roomId (int) in slot 1; the roleId setter creates the
    /// array first.
    /// </summary>
    public C2GSReconectAsk(long roleId, int roomId) {
        this.roleId = roleId;
        this.roomId = roomId;
    }

    public C2GSReconectAsk() {

    }

    /// <summary>
    /// 1008 is fixed, and no setter exists.
    /// </summary>
    private int _msgId = 1008;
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
    /// 房间ID
    ///</summary>
    public int roomId {
        // Unboxes as int. Reading before roomId is set throws NullReferenceException on a null
        // array or InvalidCastException on the "int" string.
        get { return (int)fieldList[1]; }
        set { this.getFieldList[1] = value; }
    }

    public void InitializeStruct() {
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
