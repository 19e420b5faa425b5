// A row of a player's game record; sex is set from the reply, kuangId from the base role info that follows.
public class GameRecordVO
{
	public long roleId;
	public string nickname = string.Empty;
	public int picId;
	public string diyPicId = string.Empty;
	public int rank;
	public int sex;
	public int kuangId = -1;

	public static GameRecordVO Parse(StGameRecord st)
	{
		GameRecordVO vo = new GameRecordVO { roleId = st.roleId, nickname = st.nickname, diyPicId = st.diyPicId, rank = st.rank };
		// the server sends a ball id (-1 = random ball); the row shows that ball's picture
		vo.picId = st.picId == -1 ? -1 : StaticDataModel.getBallSaticVO(st.picId).picId;
		return vo;
	}
}
