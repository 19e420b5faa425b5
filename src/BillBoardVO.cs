// A poster: type 0 shows prefab perfabId, type 1 the image at str_link; gotoWin 0 offers the store.
public class BillBoardVO
{
	public int type;
	public int perfabId;
	public string str_link = string.Empty;
	public int gotoWin;

	public static BillBoardVO Parse(StBillBoard st)
	{
		return new BillBoardVO { type = st.type, perfabId = st.perfabId, str_link = st.str_link, gotoWin = st.gotoWin };
	}
}
