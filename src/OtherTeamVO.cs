// Another player's team; leaderkuangId comes with the base role info that follows.
public class OtherTeamVO
{
	public long leaderId;
	public int leaderkuangId = -1;

	public static OtherTeamVO Parse(StOtherTeamInfo st)
	{
		return new OtherTeamVO { leaderId = st.leaderId };
	}
}
