/// <summary>
/// 售卖物品
/// </summary>
public class C2GSSellItemAsk : IRemoteSender, IRemoteStruct {

    private object[] fieldList;
    /// <summary>
    /// itemId is stored in slot 0 and count in slot 1. Both are int, and the first setter creates
    /// the array.
    /// </summary>
    public C2GSSellItemAsk(int itemId, int count) {
        this.itemId = itemId;
        this.count = count;
    }

    public C2GSSellItemAsk() {

    }

    private int _msgId = 302;
    public int msgId {
        get { return _msgId; }
    }

    /// <summary>
    /// 物品ID
    ///</summary>
    public int itemId {
        get { return (int)fieldList[0]; }
        set { this.getFieldList[0] = value; }
    }
    /// <summary>
    /// 数量
    ///</summary>
    public int count {
        // count is taken as given: zero or negative values are not rejected here.
        get { return (int)fieldList[1]; }
        set { this.getFieldList[1] = value; }
    }

    public void InitializeStruct() {
        // Rerunning this discards both values and restores the "int" strings, after which both
        // getters throw InvalidCastException.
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
