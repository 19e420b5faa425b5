//自己孢子/物体的加减小

public class SporeMoveVO
{
    public int id;
    public long playerId;
    public short x;
    public short y;
    public short r;
    public bool isSelf;
    public bool isShowTail;

    /// <summary>
    /// Fills an object supplied by the caller instead of allocating one, and returns it; a change
    /// message updates only id, position and radius, leaving playerId and both flags as they were.
    /// </summary>
    public static SporeMoveVO Parse(SporeMoveVO smo, StChangeBall st)
    {
        smo.id = st.id;
        smo.x = st.x;
        smo.y = st.y;
        smo.r = st.radius;
        return smo;
    }
    /// <summary>
    /// A new-ball message also sets the owning playerId.
    /// </summary>
    public static SporeMoveVO Parse(SporeMoveVO smo, StNewBall st)
    {
        smo.id = st.id;
        smo.playerId = st.roleId;
        smo.x = st.x;
        smo.y = st.y;
        smo.r = st.radius;
        return smo;
    }
}
