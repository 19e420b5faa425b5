//角色数据
public class PlayerVO
{
    public long playerId;
    public string nick = string.Empty;
    public string teamId = string.Empty;
    public int equipId;
    public int avatarId;     //0，1，2 男性形象，3，4，5女性形象，6怪物形象
    public int tailId;
    public string teamName = string.Empty;           //战队名称
    public string city = string.Empty;               //城市
    public string country_id = string.Empty;          //国家
    public float nextX;
    public float nextY;
    public float lastSortTick;

    /// <summary>
    /// tId comes from the caller rather than from st and is stored as tailId; nextX and nextY are
    /// left at 0.
    /// </summary>
    public static PlayerVO Parse(StPlayer st,int tId)
    {
        PlayerVO vo = new PlayerVO();
        vo.playerId = st.roleId;
        // Only the nickname goes through MyTools.initMsg before it is stored; teamName, city and
        // country are copied from the message as they are.
        vo.nick = MyTools.initMsg(st.nickname);
        vo.teamId = st.teamId;
        vo.equipId = st.equipId;
        // The message's picId is what fills avatarId.
        vo.avatarId = st.picId;
        vo.teamName = st.teamName;
        vo.city = st.addr;
        vo.country_id = st.country;
        vo.tailId = tId;
        vo.lastSortTick = 0;
        return vo;
    }
}
