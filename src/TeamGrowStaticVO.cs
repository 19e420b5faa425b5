/// <summary>
/// Holds one team growth row of id, lv and exp; lv is read from the "level" column.
/// </summary>
public class TeamGrowStaticVO
{
	public int id;

	public int lv;

	public int exp;

	public TeamGrowStaticVO()
	{
	}

	public static TeamGrowStaticVO Parse(CSVReader csv, int i)
	{
		return new TeamGrowStaticVO
		{
			id = int.Parse(csv.GetTableValue(i, "id")),
			lv = int.Parse(csv.GetTableValue(i, "level")),
			exp = int.Parse(csv.GetTableValue(i, "exp"))
		};
	}
}
