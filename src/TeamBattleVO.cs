/*
 * Converts a team member entry into display data, resolving the picture id through the static ball
 * table unless it is -1 and taking the custom picture from the caller. isTeam always starts false,
 * kuangId stays -1, and m_t_avatar, a Unity UI texture, is left unset.
 */
using UnityEngine;
//玩家自己队伍信息
public class TeamBattleVO
{
    public long roleId;
    public int picId;
    public string diyPicId=string.Empty;
    public string name = string.Empty;
    public int lv;
    public int groupstate;
    public UITexture m_t_avatar;
    public bool isTeam;
    public long teamId;
    public int kuangId = -1;



    public static TeamBattleVO Parse(StGroupRoleInfo st,string stcospic)
    {
        TeamBattleVO tBV = new TeamBattleVO();
        tBV.roleId = st.roleId;
        if (st.picId == -1)
        {
            tBV.picId = st.picId;
        }
        else
        {
            tBV.picId = StaticDataModel.getBallSaticVO(st.picId).picId;
        }
        tBV.diyPicId = stcospic;
        tBV.name = st.nickname;
        tBV.lv = st.lv;
        // The message's leaderState is stored as groupstate.
        tBV.groupstate = st.leaderState;
        tBV.isTeam = false;
        tBV.teamId = st.teamId;
        return tBV;
    }
}
