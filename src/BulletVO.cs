//子弹

public class BulletVO
{
    public int id;
    public short x;
    public short y;
    public short icon = -1;

    /// <summary>
    /// The older bullet message carries no icon, so the result always gets -1, the same value the
    /// field defaults to.
    /// </summary>
    public static BulletVO Parse(StBullet st)
    {
        BulletVO vo = new BulletVO();
        vo.id = st.id;
        vo.x = st.x;
        vo.y = st.y;
        vo.icon = -1;
        return vo;
    }
    /// <summary>
    /// The newer message also carries an icon, which is copied as sent.
    /// </summary>
    public static BulletVO Parse(StBulletNew st)
    {
        BulletVO vo = new BulletVO();
        vo.id = st.id;
        vo.x = st.x;
        vo.y = st.y;
        vo.icon = st.icon;
        return vo;
    }
    public BulletVO()
    {

    }
}
