/// <summary>
/// Holds one string key, for a successful rank fetch.
/// </summary>
public class RankNote
{
    public const string MV_GET_RANK_SUCC = "mv_get_rank_succ";
}
