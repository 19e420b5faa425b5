/// <summary>
/// Five values numbered 0 to 4 in declared order, hufen first.
/// </summary>
public enum EFriendType
{
	hufen,
	follow,
	fans,
	enemy,
	pingbi
}
