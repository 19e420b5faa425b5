// One battle record row.
public class BsxxVO
{
	public string nick = string.Empty;
	public int rank;
	public int eatedNum;
	public int roomType;
	public int tz;

	/// <summary>
	/// Copies the five fields of one StBattleInfo, one for one.
	/// </summary>
	public static BsxxVO Parse(StBattleInfo st)
	{
		return new BsxxVO { nick = st.nick, rank = st.rank, eatedNum = st.eatedNum, roomType = st.roomType, tz = st.tz };
	}
}
