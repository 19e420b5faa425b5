/// <summary>
/// 走路请求
/// </summary>
public class C2GSMoveAsk : IRemoteSender, IRemoteStruct {

    private object[] fieldList;
    /// <summary>
    /// targetX goes to slot 0 and targetY to slot 1; the first setter creates the array.
    /// </summary>
    public C2GSMoveAsk(int targetX, int targetY) {
        this.targetX = targetX;
        this.targetY = targetY;
    }

    public C2GSMoveAsk() {

    }

    private int _msgId = 101;
    public int msgId {
        get { return _msgId; }
    }

    public int targetX {
        // No range check: any int, including negatives, is accepted and returned as stored.
        get { return (int)fieldList[0]; }
        set { this.getFieldList[0] = value; }
    }
    public int targetY {
        get { return (int)fieldList[1]; }
        set { this.getFieldList[1] = value; }
    }

    public void InitializeStruct() {
        // Resets both coordinates to the string "int", after which either getter throws
        // InvalidCastException.
        fieldList = new object[] {
      "int",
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
