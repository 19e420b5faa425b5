/// <summary>
/// Five values numbered 0 to 4 in order, role first, dj last.
/// </summary>
public enum EStoreType
{
	role,
	spore,
	equip,
	tail,
	dj
}
