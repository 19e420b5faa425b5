using System;
using System.Collections.Generic;

public class TeamStaticVO
{
	public int id;

	public List<string> teamname = new List<string>();

	public TeamStaticVO()
	{
	}

	/// <summary>
	/// Splits "teamnames" on ',' with no filtering. An empty cell yields a single empty name, and a
	/// trailing comma adds an empty entry.
	/// </summary>
	public static TeamStaticVO Parse(CSVReader csv, int i)
	{
		TeamStaticVO TeamStaticVO = new TeamStaticVO();
		TeamStaticVO.id = int.Parse(csv.GetTableValue(i, "id"));
		string tableValue = csv.GetTableValue(i, "teamnames");
		string[] array = tableValue.Split(new char[]
		{
			','
		});
		TeamStaticVO.teamname.Clear();
		for (int j = 0; j < array.Length; j++)
		{
			TeamStaticVO.teamname.Add(array[j]);
		}
		return TeamStaticVO;
	}
}
