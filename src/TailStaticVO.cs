/// <summary>
/// Holds one tail CSV row: id, effect id, cost, time, sort order and cost type are parsed with
/// int.Parse, while name and desc are copied as text. A blank or non-numeric cell in any numeric
/// column makes Parse throw.
/// </summary>
public class TailStaticVO
{
	public int id;

	public int effectId;

	public string desc = string.Empty;

	public string name = string.Empty;

	public int cost;

	public int time;

	public int sortId;

	public int costType;

	public TailStaticVO()
	{
	}

	public static TailStaticVO Parse(CSVReader csv, int i)
	{
		return new TailStaticVO
		{
			id = int.Parse(csv.GetTableValue(i, "id")),
			effectId = int.Parse(csv.GetTableValue(i, "effectId")),
			desc = csv.GetTableValue(i, "desc"),
			name = csv.GetTableValue(i, "name"),
			cost = int.Parse(csv.GetTableValue(i, "cost")),
			time = int.Parse(csv.GetTableValue(i, "time")),
			sortId = int.Parse(csv.GetTableValue(i, "sortId")),
			costType = int.Parse(csv.GetTableValue(i, "costType"))
		};
	}
}
