/// <summary>
/// 运行状态
/// </summary>
public class C2GSPingAsk : IRemoteSender, IRemoteStruct {

    private object[] fieldList;
    /// <summary>
    /// The clientTime setter creates the array and boxes the long into slot 0.
    /// </summary>
    public C2GSPingAsk(long clientTime) {
        this.clientTime = clientTime;
    }

    public C2GSPingAsk() {

    }

    /// <summary>
    /// Constant 4046 for every instance; there is no setter.
    /// </summary>
    private int _msgId = 4046;
    public int msgId {
        get { return _msgId; }
    }

    public long clientTime {
        // Reads slot 0 without initializing, so on a parameterless instance it throws
        // NullReferenceException until clientTime is set.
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
