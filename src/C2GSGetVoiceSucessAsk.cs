/// <summary>
/// 客户端返回语音接口
/// VoiceID:C2GSGetVoiceSucessAsk|2410
/// </summary>
public class C2GSGetVoiceSucessAsk : IRemoteSender, IRemoteStruct {

    private object[] fieldList;
    /// <summary>
    /// Assigning fileId goes through getFieldList, which creates the one-slot array before the
    /// value is stored.
    /// </summary>
    public C2GSGetVoiceSucessAsk(string fileId) {
        this.fileId = fileId;
    }

    public C2GSGetVoiceSucessAsk() {

    }

    private int _msgId = 2410;
    public int msgId {
        get { return _msgId; }
    }

    public string fileId {
        // Reads fieldList without initializing it. On an object from the parameterless constructor
        // it throws NullReferenceException until a setter or getFieldList has run. After
        // InitializeStruct alone, it returns the text "string".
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
