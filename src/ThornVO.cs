//地刺
public class ThornVO
{
    public int id;
    public short x;
    public short y;
    public short r;
    /// <summary>
    /// Copies the id, position and radius of a map trap; the message's radius field becomes r.
    /// </summary>
    public static ThornVO Parse(StTrap st)
    {
        ThornVO vo = new ThornVO();
        vo.id = st.id;
        vo.x = st.x;
        vo.y = st.y;
        vo.r = st.radius;
        return vo;
    }
}
