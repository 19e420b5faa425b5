// A team task: its id (for DoGetTeamTaskRewardAsk), progress and state.
public class TeamTaskVO
{
	public int id;
	public int progress;
	public int state;

	public static TeamTaskVO Parse(StTeamTask st)
	{
		return new TeamTaskVO { id = st.id, progress = st.progress, state = st.state };
	}
}
