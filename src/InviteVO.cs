//通过推送要加入的队伍数据
public class InviteVO
{
    /// <summary>
    /// Both strings start empty rather than null, so they can be read before anything sets them.
    /// </summary>
    public string teamId = string.Empty;
    public string nick = string.Empty;

    public InviteVO()
    {
    }
}
