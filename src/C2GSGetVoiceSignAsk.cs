/// <summary>
/// 客户端获取语音签名
/// VoiceID:C2GSGetVoiceSignAsk|2408
/// </summary>
public class C2GSGetVoiceSignAsk : IRemoteSender, IRemoteStruct {

    /// <summary>
    /// Null until InitializeStruct runs, either called directly or on the first read of
    /// getFieldList.
    /// </summary>
    private object[] fieldList;
    public C2GSGetVoiceSignAsk() {

    }

    private int _msgId = 2408;
    public int msgId {
        get { return _msgId; }
    }

    public void InitializeStruct() {
        // The message carries no fields, so this array is empty and getFieldList returns a
        // zero-length array.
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
