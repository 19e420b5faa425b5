// One achievement of the player: num of localvo.count done; state -1 not done, 0 reward to claim, 1 claimed.
public class AchievementVO
{
	public int id;
	public int num;
	public int state;
	public AchievementStaticVO localvo;

	public static AchievementVO Parse(StAchievementInfo st)
	{
		return new AchievementVO { id = st.id, num = st.num, state = st.state, localvo = StaticDataModel.mStaticAchievementDic[st.id] };
	}
}
