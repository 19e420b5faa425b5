/// <summary>
/// 登录游戏
/// </summary>
public class C2GSLoginAsk : IRemoteSender, IRemoteStruct {

    private object[] fieldList;
    /// <summary>
    /// Stores accountId, password and type in slots 0, 1 and 2. The accountId setter creates the
    /// array, and the later setters reuse it.
    /// </summary>
    public C2GSLoginAsk(string accountId, string password, int type) {
        this.accountId = accountId;
        this.password = password;
        this.type = type;
    }

    public C2GSLoginAsk() {

    }

    private int _msgId = 1;
    public int msgId {
        get { return _msgId; }
    }

    /// <summary>
    /// 账号
    ///</summary>
    public string accountId {
        get { return (string)fieldList[0]; }
        set { this.getFieldList[0] = value; }
    }
    /// <summary>
    /// 密码
    ///</summary>
    public string password {
        // Returns whatever string object was stored, unaltered. If it was never set after
        // InitializeStruct, it returns the text "string".
        get { return (string)fieldList[1]; }
        set { this.getFieldList[1] = value; }
    }
    /// <summary>
    /// 账号类型
    ///</summary>
    public int type {
        // The only value-type slot here, so reading it before assignment throws
        // InvalidCastException on the "int" string rather than returning 0.
        get { return (int)fieldList[2]; }
        set { this.getFieldList[2] = value; }
    }

    public void InitializeStruct() {
        fieldList = new object[] {
      "string",
      "string",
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
