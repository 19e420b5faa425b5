/// <summary>
/// Maps one spore CSV row: id must parse as an integer, name and desc are copied as text, and the
/// other numbers are read leniently.
/// </summary>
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

	public static SporeStaticVO Parse(CSVReader csv, int i)
	{
		SporeStaticVO vo = new SporeStaticVO();
		vo.id = int.Parse(csv.GetTableValue(i, "id"));
		vo.name = csv.GetTableValue(i, "name");
		vo.desc = csv.GetTableValue(i, "desc");
		// TryParse stores 0 when the cell is empty or not numeric, so these columns never throw.
		int.TryParse(csv.GetTableValue(i, "price"), out vo.price);
		int.TryParse(csv.GetTableValue(i, "icon"), out vo.icon);
		int.TryParse(csv.GetTableValue(i, "time"), out vo.time);
		int.TryParse(csv.GetTableValue(i, "coinType"), out vo.coinType);
		int.TryParse(csv.GetTableValue(i, "sortId"), out vo.sortId);
		return vo;
	}
}
