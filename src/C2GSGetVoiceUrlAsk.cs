/// <summary>
/// 客户端获取语音接口
/// VoiceID:C2GSGetVoiceUrlAsk|2409
/// </summary>
public class C2GSGetVoiceUrlAsk : IRemoteSender, IRemoteStruct {

    /// <summary>
    /// Created lazily: InitializeStruct fills it the first time getFieldList is read, so the
    /// constructor does no work.
    /// </summary>
    private object[] fieldList;
    public C2GSGetVoiceUrlAsk() {

    }

    private int _msgId = 2409;
    public int msgId {
        get { return _msgId; }
    }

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


    /// <summary>
    /// There is no list-valued field here, so this returns null for any propIdx.
    /// </summary>
    public IRemoteStruct CreateListValueST(int propIdx) {
        return null;

    }

}
