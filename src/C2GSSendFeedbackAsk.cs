/// <summary>
/// 发送反馈
/// </summary>
public class C2GSSendFeedbackAsk : IRemoteSender, IRemoteStruct {

    private object[] fieldList;
    public C2GSSendFeedbackAsk(string content) {
        // The content setter creates the one-slot array through getFieldList and stores the string
        // reference.
        this.content = content;
    }

    public C2GSSendFeedbackAsk() {

    }

    /// <summary>
    /// 2601, next to C2GSGetVoteInterfaceAsk's 2602.
    /// </summary>
    private int _msgId = 2601;
    public int msgId {
        get { return _msgId; }
    }

    /// <summary>
    /// 反馈内容
    ///</summary>
    public string content {
        // No length or null check: whatever string was set is returned. Before any set, this
        // throws NullReferenceException or returns the text "string".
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
