//虫洞排行榜数据
public class VHGameRankInfoVO {
    public long id;
    public int killNum;
    public static VHGameRankInfoVO Parse(StVHGameRankInfo st) {
        VHGameRankInfoVO vo = new VHGameRankInfoVO();
        vo.id = st.id;
        // The message's size field is stored as the kill count for this ranking entry.
        vo.killNum = st.size;
        return vo;
    }
}
