//点击的方向
public class TeamDireVO
{
    public long roleId;
    public int angle;
    public static TeamDireVO Parse(StAngle st)
    {
        TeamDireVO vo = new TeamDireVO();
        vo.roleId = st.roleId;
        vo.angle = st.angle;
        // Angles above 360 are clamped to 360, so 400 becomes 360; negative values pass through
        // unchanged.
        vo.angle = vo.angle > 360 ? 360 : vo.angle;
        return vo;
    }
}
