/// <summary>
/// Copies type, id and count from a magic box record; isShow is true only when type is 0, and
/// isFirst keeps its default of false.
/// </summary>
public class RewardDropVO
{
  public int type;
  public int id;
  public int num;
  public bool isShow;
  public bool isFirst;

  public static RewardDropVO Parse(StMagicBoxInfo st)
  {
    RewardDropVO rewardDropVo = new RewardDropVO();
    rewardDropVo.type = st.type;
    rewardDropVo.id = st.id;
    rewardDropVo.num = st.num;
    if (rewardDropVo.type == 0)
      rewardDropVo.isShow = true;
    else
      rewardDropVo.isShow = false;
    return rewardDropVo;
  }
}
