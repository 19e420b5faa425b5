/// <summary>
/// Two values, hy = 0 and dy = 1, in declaration order.
/// </summary>
public enum chooseType
{
	hy,
	dy
}
