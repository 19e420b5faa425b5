/// <summary>
/// 获取问卷数据
/// VoiceID:C2GSGetVoteInterfaceAsk|2602
/// </summary>
public class C2GSGetVoteInterfaceAsk : IRemoteSender, IRemoteStruct {

    /// <summary>
    /// Left null by the constructor; getFieldList builds it on first access and returns the same
    /// array afterwards.
    /// </summary>
    private object[] fieldList;
    public C2GSGetVoteInterfaceAsk() {

    }

    private int _msgId = 2602;
    public int msgId {
        get { return _msgId; }
    }

    /// <summary>
    /// Calling this again replaces the array with a new empty one; with no fields, nothing stored
    /// is lost.
    /// </summary>
    public void InitializeStruct() {
        fieldList = new object[] {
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
