/// <summary>
/// 关注某人
/// VoiceID:C2GSGuanzhuAsk|204
/// </summary>
public class C2GSGuanzhuAsk : IRemoteSender, IRemoteStruct {

    private object[] fieldList;
    /// <summary>
    /// roleId is assigned first, and its setter creates the two-slot array; the state setter then
    /// writes slot 1 of that same array.
    /// </summary>
    public C2GSGuanzhuAsk(long roleId, int state) {
        this.roleId = roleId;
        this.state = state;
    }

    public C2GSGuanzhuAsk() {

    }

    private int _msgId = 204;
    public int msgId {
        get { return _msgId; }
    }

    /// <summary>
    /// 角色编号
    ///</summary>
    public long roleId {
        // Before a setter or getFieldList runs, the array is null and this throws. After
        // InitializeStruct alone, slot 0 holds the string "long" and the unboxing cast fails.
        get { return (long)fieldList[0]; }
        set { this.getFieldList[0] = value; }
    }
    /// <summary>
    /// 0：取消关注 1：关注
    ///</summary>
    public int state {
        get { return (int)fieldList[1]; }
        set { this.getFieldList[1] = value; }
    }

    public void InitializeStruct() {
        fieldList = new object[] {
      "long",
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
