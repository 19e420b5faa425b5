public class SporeStaticVO
{
	public int id;

	public int price;

	public int icon;

	public int time;

	public int coinType;

	public string name = string.Empty;

	public string desc = string.Empty;

	public int sortId;

	public SporeStaticVO()
	{
	}

	/// <summary>
	/// Only id must be a valid integer. The numeric columns use TryParse, so a blank or malformed
	/// price, icon, time, coinType or sortId leaves the field at 0 instead of throwing.
	/// </summary>
	public static SporeStaticVO Parse(CSVReader csv, int i)
	{
		SporeStaticVO SporeStaticVO = new SporeStaticVO();
		SporeStaticVO.id = int.Parse(csv.GetTableValue(i, "id"));
		SporeStaticVO.name = csv.GetTableValue(i, "name");
		SporeStaticVO.desc = csv.GetTableValue(i, "desc");
		int.TryParse(csv.GetTableValue(i, "price"), out SporeStaticVO.price);
		int.TryParse(csv.GetTableValue(i, "icon"), out SporeStaticVO.icon);
		int.TryParse(csv.GetTableValue(i, "time"), out SporeStaticVO.time);
		int.TryParse(csv.GetTableValue(i, "coinType"), out SporeStaticVO.coinType);
		int.TryParse(csv.GetTableValue(i, "sortId"), out SporeStaticVO.sortId);
		return SporeStaticVO;
	}
}
