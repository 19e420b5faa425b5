/*
 * Holds one player's row for the friend, fan, enemy and block lists, and each Parse overload maps
 * one server record type into it. Overloads that take a separate sex and picture string serve
 * replies that send those values in parallel arrays. The other overloads read them from the record
 * itself.
 */
using System;

public class FriendVO
{
    public long roleId;
	public int picId;
    public string diyPicId = String.Empty;
	public string nick = String.Empty;
	public int roomType;
	public int state;
	public int lv;
    /// <summary>
    /// hf stays -1 except in the StNewFriend overload, which copies friendState into it.
    /// </summary>
    public int hf = -1;
    public int eatedCount;
	public bool isCHouRen;
	public bool isPingbi;
	public int sex;
    /// <summary>
    /// Stays -1 until FriendModel fills it from a role-info reply with a matching roleId.
    /// </summary>
    public int kuangId = -1;
    public bool isDelSelect;
    public bool isShowDel; 

	public FriendVO()
	{
	}

	public static FriendVO Parse(StFriend st,int sex,string stcospic)
	{
		FriendVO vo = new FriendVO();
		vo.roleId = st.roleId;
		vo.nick = st.nickname;
		vo.roomType = st.roomType;
		vo.state = st.state;
		vo.lv = st.lv;
        vo.sex = sex;
        // A picId of -1 is kept as is. Any other value is used as a key into the static ball table
        // and replaced by that entry's picId, so a record picId of 5 becomes
        // getBallSaticVO(5).picId.
        if (st.picId == -1)
        {
            vo.picId = st.picId;
        }
        else {
			vo.picId = StaticDataModel.getBallSaticVO(st.picId).picId;
        }
		vo.diyPicId = stcospic;
		vo.isCHouRen = false;
		vo.isPingbi = false;
        vo.isDelSelect = false;
        vo.isShowDel = false;
        vo.hf = -1;

		return vo;
	}

	public static FriendVO Parse(StChouren st,int sex, string stcospic)
	{
		FriendVO vo = new FriendVO();
		vo.roleId = st.roleId;
		vo.nick = st.nickname;
		vo.roomType = st.roomType;
		vo.state = st.state;
		vo.lv = st.lv;
        vo.sex = sex;
		// Enemy records carry a count, which is copied to eatedCount; only the two enemy overloads
		// set it.
		vo.eatedCount = st.count;
		// isCHouRen marks enemy rows, and isPingbi is set true only by the StPingbi overload.
		vo.isCHouRen = true;
        if (st.picId == -1)
        {
            vo.picId = st.picId;
        }
        else
        {
			vo.picId = StaticDataModel.getBallSaticVO(st.picId).picId;
        }
		vo.diyPicId = stcospic;
		vo.isPingbi = false;
        vo.hf = -1;
        vo.isDelSelect = false;
        vo.isShowDel = false;  
        return vo;
	}

	public static FriendVO Parse(StPingbi st)
	{
		FriendVO vo = new FriendVO();
		vo.roleId = st.roleId;
		vo.nick = st.nickname;
        // Block records store picId directly, with no static-table lookup.
        vo.picId = st.picId;
        vo.lv = st.lv;
        vo.sex = st.sex;
        vo.diyPicId = st.cosDiyPicId;
        vo.isCHouRen = false;
		vo.isPingbi = true;
        vo.hf = -1;
        vo.isDelSelect = false;
        vo.isShowDel = false;
        return vo;
	}

	public static FriendVO Parse(StNewChouren st)
	{
		FriendVO vo = new FriendVO();
		vo.roleId = st.roleId;
		vo.nick = st.nickname;
		vo.roomType = st.roomType;
		vo.state = st.state;
		vo.lv = st.lv;
		vo.sex = st.sex;
		vo.eatedCount = st.count;
		vo.isCHouRen = true;
        if (st.picId == -1)
        {
            vo.picId = st.picId;
        }
        else
        {
			vo.picId = StaticDataModel.getBallSaticVO(st.picId).picId;
        }
		vo.diyPicId = st.cosDiyPicId;
		vo.isPingbi = false;
        vo.hf = -1;
        vo.isDelSelect = false;
        vo.isShowDel = false;
        return vo;
	}
    public static FriendVO Parse(StNewFriend st)
	{
		FriendVO vo = new FriendVO();
		vo.roleId = st.roleId;
		vo.nick = st.nickname;
		vo.roomType = st.roomType;
		vo.state = st.state;
		vo.lv = st.lv;
        vo.sex = st.sex;
        if (st.picId == -1)
        {
            vo.picId = st.picId;
        }
        else {
			vo.picId = StaticDataModel.getBallSaticVO(st.picId).picId;
        }
		vo.diyPicId = st.cosDiyPicId;
		vo.isCHouRen = false;
		vo.isPingbi = false;
		vo.hf = st.friendState;
        vo.isDelSelect = false;
        vo.isShowDel = false;
        return vo;
	}
}
