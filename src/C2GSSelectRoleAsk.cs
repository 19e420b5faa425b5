/// <summary>
/// 查询角色
/// </summary>
public class C2GSSelectRoleAsk : IRemoteSender, IRemoteStruct {

    private object[] fieldList;
    /// <summary>
    /// nickname goes to slot 0 and begin to slot 1; the nickname setter creates the array first.
    /// </summary>
    public C2GSSelectRoleAsk(string nickname, int begin) {
        this.nickname = nickname;
        this.begin = begin;
    }

    public C2GSSelectRoleAsk() {

    }

    private int _msgId = 500;
    public int msgId {
        get { return _msgId; }
    }

    /// <summary>
    /// 角色昵称
    ///</summary>
    public string nickname {
        get { return (string)fieldList[0]; }
        set { this.getFieldList[0] = value; }
    }
    /// <summary>
    /// 开始号
    ///</summary>
    public int begin {
        // begin is an int with no range check, so negative values are kept as given; before it is
        // set, this cast throws.
        get { return (int)fieldList[1]; }
        set { this.getFieldList[1] = value; }
    }

    public void InitializeStruct() {
        // The slot order, string then int, must match the indexes hardcoded in nickname and begin.
        fieldList = new object[] {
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
