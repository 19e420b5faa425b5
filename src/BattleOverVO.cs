//战斗结束VO
public class BattleOverVO
{
    public int rank;//排名
    public long roleId;
    public string nick = string.Empty;
    public string diyPicId = string.Empty;
    public string teamName = string.Empty;
    public long score;//得分
    public int killnum;//杀死数
    public long exp;//获得经验
    public long coin;//获得金币
    public int picId;//头像
    public int sex;//头像性别
    public int bgId = 1;   //背景
    /// <summary>
    /// Parse never assigns this, so it stays -1, and bgId likewise keeps its default of 1.
    /// </summary>
    public int kuangId = -1;//头像的相框id

    /// <summary>
    /// Builds one result row from a server entry; when st.rank is -1 the returned object keeps
    /// every field default (rank 0, empty strings, kuangId -1) and the other arguments are ignored.
    /// </summary>
    public static BattleOverVO Parse(StBattleEndInfo st,int sex, string teamname, string stcospic)
    {
        BattleOverVO vo = new BattleOverVO();
        if (st.rank != -1)
        {
            vo.rank = st.rank;
            vo.roleId = st.roleId;
            vo.nick = st.nickname;
            // An empty team name is stored unchanged; any other is wrapped in brackets, so "Red"
            // becomes "[Red]" and a null name becomes "[]".
            if (teamname == string.Empty)
            {
                vo.teamName = teamname;
            }
            else
            {
                vo.teamName = "[" + teamname + "]";
            }
            vo.score = st.weightMax;
            vo.killnum = st.eat;
            vo.exp = st.exp;
            vo.coin = st.coin;
            vo.sex = sex;
            // A picId of -1 is copied straight through; any other id is looked up in the static
            // ball table and replaced by that entry's picId.
            if (st.picId == -1)
            {
                vo.picId = st.picId;
            }
            else
            {
                vo.picId = StaticDataModel.getBallSaticVO(st.picId).picId;
            }
            vo.diyPicId = stcospic;
        }
        return vo;
    }


    public BattleOverVO()
    {

    }
}
