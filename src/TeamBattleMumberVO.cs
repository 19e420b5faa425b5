//玩家自己的战队队员信息

public class TeamBattleMumberVO
{
    public long roleId;
    public string nick = string.Empty;
    public int picId;
    public string diyPicId = string.Empty;
    public int lv;
    public int type;
    public int state;
    public bool isSelect;
    public int hf;//好友关系
    /// <summary>
    /// Parse does not assign this, so it stays -1.
    /// </summary>
    public int kuangId = -1;

    /// <summary>
    /// Maps one member entry: social becomes type and friendState becomes hf, while isSelect stays
    /// false.
    /// </summary>
    public static TeamBattleMumberVO Parse(StAllow st)
    {
        TeamBattleMumberVO tBV = new TeamBattleMumberVO();
        tBV.roleId = st.roleId;
        tBV.nick = st.nickname;
        // A picId of -1 is kept as it is; any other id is resolved through the static ball table
        // to that entry's picId.
        if (st.picId == -1)
        {
            tBV.picId = st.picId;
        }
        else
        {
            tBV.picId = StaticDataModel.getBallSaticVO(st.picId).picId;
        }
        tBV.diyPicId = st.cosDiyPic;
        tBV.lv = st.lv;
        tBV.type = st.social;
        tBV.state = st.state;
        tBV.hf = st.friendState;
        return tBV;
    }
}
