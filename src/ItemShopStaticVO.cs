// A shop item: type 12 flower, 13 horn, 5 energy (StoreItemWin shows the held count of these); costType 0 rmb, 1 coin.
public class ItemShopStaticVO
{
	public int id;
	public string name = string.Empty;
	public string desc = string.Empty;
	public int type;
	public int costType;
	public int price;

	public static ItemShopStaticVO Parse(CSVReader csv, int i)
	{
		return new ItemShopStaticVO
		{
			id = int.Parse(csv.GetTableValue(i, "id")),
			name = csv.GetTableValue(i, "name"),
			desc = csv.GetTableValue(i, "desc"),
			type = int.Parse(csv.GetTableValue(i, "type")),
			costType = int.Parse(csv.GetTableValue(i, "costType")),
			price = int.Parse(csv.GetTableValue(i, "price"))
		};
	}
}
