/// <summary>
/// all = 0 and own = 1; no explicit numbers are set.
/// </summary>
public enum EStoreSubType
{
	all,
	own
}
