/// <summary>
/// String keys for evolution, hecheng item and compose outcomes, each split into success and
/// failure, plus a cost compose popup key; every value is its name in lower case.
/// </summary>
public class EvolveNote
{
	public const string VV_COST_COMPOSE_POP = "vv_cost_compose_pop";

	public const string MV_EVOLUTION_SUCC = "mv_evolution_succ";
	public const string MV_EVOLUTION_FAIL = "mv_evolution_fail";

	public const string MV_GET_HECHENG_ITEM_SUCC = "mv_get_hecheng_item_succ";
	public const string MV_GET_HECHENG_ITEM_FAIL = "mv_get_hecheng_item_fail";

	public const string MV_COMPOSE_SUCC = "mv_compose_succ";
	public const string MV_COMPOSE_FAIL = "mv_compose_fail";
}
