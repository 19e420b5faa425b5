/// <summary>
/// Four values, grxx = 0 to cjxx = 3, in declaration order.
/// </summary>
public enum infoType
{
	grxx,
	bsxx,
	zhxx,
	cjxx
}
