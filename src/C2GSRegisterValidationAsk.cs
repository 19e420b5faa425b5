/// <summary>
/// 登录游戏验证是否重用用户名
/// VoiceID:C2GSRegisterValidationAsk|1405
/// </summary>
public class C2GSRegisterValidationAsk : IRemoteSender, IRemoteStruct {

    private object[] fieldList;
    /// <summary>
    /// The username setter goes through getFieldList, so the one-slot array is created here.
    /// </summary>
    public C2GSRegisterValidationAsk(string username) {
        this.username = username;
    }

    public C2GSRegisterValidationAsk() {

    }

    /// <summary>
    /// Fixed at 1405 for every instance.
    /// </summary>
    private int _msgId = 1405;
    public int msgId {
        get { return _msgId; }
    }

    /// <summary>
    /// 账号
    ///</summary>
    public string username {
        // Returns the stored reference, which may be null or empty. Unset after InitializeStruct,
        // it yields the text "string"; before any initialization, it throws
        // NullReferenceException.
        get { return (string)fieldList[0]; }
        set { this.getFieldList[0] = value; }
    }

    public void InitializeStruct() {
        fieldList = new object[] {
      "string",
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
