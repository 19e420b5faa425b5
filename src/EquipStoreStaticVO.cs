// A shop offer for one equipment: type -1 not sold (got at level getLV), 0 rmb, 1 coin; num = uses bought.
public class EquipStoreStaticVO
{
	public int itemId;
	public int type;
	public int costCoin;
	public int costRMB;
	public int num;
	public int getLV;

	public static EquipStoreStaticVO Parse(CSVReader csv, int i)
	{
		return new EquipStoreStaticVO
		{
			itemId = int.Parse(csv.GetTableValue(i, "itemId")),
			type = int.Parse(csv.GetTableValue(i, "type")),
			costCoin = int.Parse(csv.GetTableValue(i, "costCoin")),
			costRMB = int.Parse(csv.GetTableValue(i, "costRMB")),
			num = int.Parse(csv.GetTableValue(i, "num")),
			getLV = int.Parse(csv.GetTableValue(i, "getLV"))
		};
	}
}
