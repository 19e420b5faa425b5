/// <summary>
/// Holds one CSV row with id, picture id, sort order, name and description; every numeric column
/// goes through int.Parse, so a blank or non-numeric cell throws.
/// </summary>
public class StaticKuangVO
{
	public int id;

	public int picId;

	public int sortId;

	public string name = string.Empty;

	public string desc = string.Empty;

	public StaticKuangVO()
	{
	}

	public static StaticKuangVO Parse(CSVReader csv, int i)
	{
		return new StaticKuangVO
		{
			id = int.Parse(csv.GetTableValue(i, "id")),
			name = csv.GetTableValue(i, "name"),
			picId = int.Parse(csv.GetTableValue(i, "picId")),
			sortId = int.Parse(csv.GetTableValue(i, "sortId")),
			desc = csv.GetTableValue(i, "desc")
		};
	}
}
