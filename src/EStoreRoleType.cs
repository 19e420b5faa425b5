/// <summary>
/// Four values numbered 0 to 3: all, normal, evolve, team.
/// </summary>
public enum EStoreRoleType
{
	all,
	normal,
	evolve,
	team
}
