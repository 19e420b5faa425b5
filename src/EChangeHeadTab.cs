/// <summary>
/// Values start at 0 in declared order: sys = 0, diy = 1.
/// </summary>
public enum EChangeHeadTab
{
	sys,
	diy
}
