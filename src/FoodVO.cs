//豆子
public class FoodVO
{
    public int id;
    public short x;
    public short y;

    /// <summary>
    /// Copies the id and short map coordinates of one food entry into a new object.
    /// </summary>
    public static FoodVO Parse(StFood st)
    {
        FoodVO vo = new FoodVO();
        vo.id = st.id;
        vo.x = st.x;
        vo.y = st.y;
        return vo;
    }

    public FoodVO()
    {

    }
}
