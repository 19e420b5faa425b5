/// <summary>
/// 获取 具体的这个问题
/// VoiceID:C2GSGetVoteInfoAsk|2604
/// </summary>
public class C2GSGetVoteInfoAsk : IRemoteSender, IRemoteStruct {

    private object[] fieldList;
    /// <summary>
    /// The id setter calls getFieldList, so the array exists before slot 0 is written.
    /// </summary>
    public C2GSGetVoteInfoAsk(long id) {
        this.id = id;
    }

    public C2GSGetVoteInfoAsk() {

    }

    private int _msgId = 2604;
    public int msgId {
        get { return _msgId; }
    }

    /// <summary>
    /// 问卷ID
    ///</summary>
    public long id {
        // Unboxes slot 0 directly. Before id is set, the array is still null or slot 0 holds the
        // string "long", so this cast throws NullReferenceException or InvalidCastException.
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
