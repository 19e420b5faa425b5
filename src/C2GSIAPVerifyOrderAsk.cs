/// <summary>
/// IAP验证收据
///    VoteID:C2GSIAPVerifyOrder|998
/// </summary>
public class C2GSIAPVerifyOrderAsk : IRemoteSender, IRemoteStruct {

    private object[] fieldList;
    /// <summary>
    /// All three arguments are strings stored by reference in slots 0 to 2. The first setter call
    /// creates the array and the next two reuse it.
    /// </summary>
    public C2GSIAPVerifyOrderAsk(string recipt, string tranId, string type) {
        this.recipt = recipt;
        this.tranId = tranId;
        this.type = type;
    }

    public C2GSIAPVerifyOrderAsk() {

    }

    private int _msgId = 998;
    public int msgId {
        get { return _msgId; }
    }

    /// <summary>
    /// 收据
    ///</summary>
    public string recipt {
        // If the array was built by InitializeStruct but recipt was never set, this returns the
        // type-name text "string" rather than null. On a fresh parameterless instance it throws
        // NullReferenceException.
        get { return (string)fieldList[0]; }
        set { this.getFieldList[0] = value; }
    }
    /// <summary>
    /// 商家订单号
    ///</summary>
    public string tranId {
        get { return (string)fieldList[1]; }
        set { this.getFieldList[1] = value; }
    }
    /// <summary>
    /// 收据类型, sandbox, product
    ///</summary>
    public string type {
        get { return (string)fieldList[2]; }
        set { this.getFieldList[2] = value; }
    }

    public void InitializeStruct() {
        // Slot order is recipt, tranId, type, and each property's hardcoded index depends on it.
        fieldList = new object[] {
      "string",
      "string",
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
