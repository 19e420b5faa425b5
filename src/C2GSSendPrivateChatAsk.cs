/// <summary>
/// 发送私聊信息
/// </summary>
public class C2GSSendPrivateChatAsk : IRemoteSender, IRemoteStruct {

    private object[] fieldList;
    /// <summary>
    /// roleId fills slot 0 and content slot 1. Because roleId is set first, its setter is the one
    /// that creates the array.
    /// </summary>
    public C2GSSendPrivateChatAsk(long roleId, string content) {
        this.roleId = roleId;
        this.content = content;
    }

    public C2GSSendPrivateChatAsk() {

    }

    private int _msgId = 603;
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
    /// 聊天内容
    ///</summary>
    public string content {
        // Returns the stored string as is, including null; after InitializeStruct alone it returns
        // the text "string".
        get { return (string)fieldList[1]; }
        set { this.getFieldList[1] = value; }
    }

    public void InitializeStruct() {
        // Slot 0 must stay long and slot 1 string to match the casts in the two properties.
        fieldList = new object[] {
      "long",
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
