/// <summary>
/// One equipment row of the static CSV. Parse reads row i by column name and parses id, picId and
/// sortId as ints, so a missing column or a non-numeric cell throws.
/// </summary>
public class EquipStaticVO
{
	public int id;
	public string name = string.Empty;
	public string desc = string.Empty;
	public int picId;
	public string skillName = string.Empty;
	public string skillDesc = string.Empty;
	public int sortId;

	public static EquipStaticVO Parse(CSVReader csv, int i)
	{
		return new EquipStaticVO
		{
			id = int.Parse(csv.GetTableValue(i, "id")),
			name = csv.GetTableValue(i, "name"),
			desc = csv.GetTableValue(i, "desc"),
			picId = int.Parse(csv.GetTableValue(i, "picId")),
			skillName = csv.GetTableValue(i, "skillName"),
			skillDesc = csv.GetTableValue(i, "skillDesc"),
			sortId = int.Parse(csv.GetTableValue(i, "sortId"))
		};
	}
}
