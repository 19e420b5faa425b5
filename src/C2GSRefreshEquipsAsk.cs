/// <summary>
/// 刷新装备信息
/// </summary>
public class C2GSRefreshEquipsAsk : IRemoteSender, IRemoteStruct {

    private object[] fieldList;
    public C2GSRefreshEquipsAsk() {

    }

    /// <summary>
    /// 30 here and 31 in C2GSRefreshCharacterAsk; both messages have no fields.
    /// </summary>
    private int _msgId = 30;
    public int msgId {
        get { return _msgId; }
    }

    public void InitializeStruct() {
        fieldList = new object[] {
               };
    }

    /// <summary>
    /// The first read runs InitializeStruct and produces an empty array; later reads return the
    /// same array.
    /// </summary>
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
