/// <summary>
/// 
///        VoiceID:C2GSPlayerSpeakAsk|2402
/// </summary>
public class C2GSPlayerSpeakAsk : IRemoteSender, IRemoteStruct {

    private object[] fieldList;
    /// <summary>
    /// The fileId setter initializes the one-slot array before storing the string reference.
    /// </summary>
    public C2GSPlayerSpeakAsk(string fileId) {
        this.fileId = fileId;
    }

    public C2GSPlayerSpeakAsk() {

    }

    private int _msgId = 2402;
    public int msgId {
        get { return _msgId; }
    }

    /// <summary>
    /// 语音文件ID
    ///</summary>
    public string fileId {
        // A null fileId is stored and returned as null. If unset after InitializeStruct, this
        // returns the text "string"; if fieldList is still null, it throws NullReferenceException.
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
