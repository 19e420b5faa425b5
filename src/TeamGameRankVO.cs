//战队排行榜数据
public class TeamGameRankVO
{
    public int id;
    public string nick = string.Empty;
    public int size;
    public static TeamGameRankVO Parse(StGameRankInfo st)
    {
        TeamGameRankVO vo = new TeamGameRankVO();
        vo.id = st.id;
        vo.size = st.size;
        // The name is taken from entry 1 of the static team table by indexing its teamname list
        // with st.id, so the id must be within that list.
        vo.nick = StaticDataModel.mStaticTeamDic[1].teamname[st.id];
        return vo;
    }
}
