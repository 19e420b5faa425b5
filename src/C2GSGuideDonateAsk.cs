/*
 * Request with msgId 822 that carries an int type and a list of StItemInfo in a lazily built
 * two-slot object array. Setters write through getFieldList, which runs InitializeStruct on first
 * use, while getters read the array directly.
 */
using System.Collections.Generic;

/// <summary>
/// 灵犀空间奖励赠送请求
/// </summary>
public class C2GSGuideDonateAsk : IRemoteSender, IRemoteStruct {

    private object[] fieldList;
    public C2GSGuideDonateAsk(int type, List<StItemInfo> value) {
        this.type = type;
        this.value = value;
    }

    public C2GSGuideDonateAsk() {

    }

    private int _msgId = 822;
    public int msgId {
        get { return _msgId; }
    }

    /// <summary>
    /// 赠送类型1灵犀值,2强化石
    ///</summary>
    public int type {
        get { return (int)fieldList[0]; }
        set { this.getFieldList[0] = value; }
    }

    public List<StItemInfo> value {
        get { return (List<StItemInfo>)fieldList[1]; }
        set { this.getFieldList[1] = value; }
    }

    public void InitializeStruct() {
        fieldList = new object[] {
      "int",
      new List<StItemInfo>(),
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
        // Slot 1 is the StItemInfo list, so a new empty StItemInfo is returned for it; any other
        // index yields null.
        if (propIdx == 1)
            return new StItemInfo();

        return null;

    }

}
