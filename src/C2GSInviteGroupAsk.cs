/*
 * Invitation request with msgId 205 whose single slot holds a List<long> of role ids. The setter
 * stores the caller's list reference through getFieldList, which builds the array on first use.
 * CreateListValueST returns null for every index.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 邀请加入大组
/// </summary>
public class C2GSInviteGroupAsk : IRemoteSender, IRemoteStruct {

    private object[] fieldList;
    public C2GSInviteGroupAsk(List<long> roleIdList) {
        this.roleIdList = roleIdList;
    }

    public C2GSInviteGroupAsk() {

    }

    private int _msgId = 205;
    public int msgId {
        get { return _msgId; }
    }

    /// <summary>
    /// 被邀请人编号
    ///</summary>
    public List<long> roleIdList {
        // Before the setter runs, slot 0 holds the string "Array.long", so this cast throws
        // InvalidCastException.
        get { return (List<long>)fieldList[0]; }
        set { this.getFieldList[0] = value; }
    }

    public void InitializeStruct() {
        fieldList = new object[] {
      "Array.long",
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
