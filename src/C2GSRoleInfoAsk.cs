/// <summary>
/// 角色基础数据查询
/// </summary>
public class C2GSRoleInfoAsk : IRemoteSender, IRemoteStruct {

    private object[] fieldList;
    public C2GSRoleInfoAsk() {

    }

    /// <summary>
    /// Fixed id 5; no fields accompany it.
    /// </summary>
    private int _msgId = 5;
    public int msgId {
        get { return _msgId; }
    }

    public void InitializeStruct() {
        fieldList = new object[] {
               };
    }

    /// <summary>
    /// Lazily initializes to an empty array on first read. The array returned is the object's own,
    /// not a copy.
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
