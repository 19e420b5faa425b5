/*
 * Reads one CSV row into an id and a list of team names.
 */
using System;
using System.Collections.Generic;

public class TeamStaticVO
{
	public int id;

	public List<string> teamname = new List<string>();

	public TeamStaticVO()
	{
	}

	public static TeamStaticVO Parse(CSVReader csv, int i)
	{
		TeamStaticVO vo = new TeamStaticVO();
		vo.id = int.Parse(csv.GetTableValue(i, "id"));
		// Names are split on ',' without dropping blanks, so an empty cell yields one empty name.
		string[] names = csv.GetTableValue(i, "teamnames").Split(new char[]
		{
			','
		});
		vo.teamname.Clear();
		for (int j = 0; j < names.Length; j++)
		{
			vo.teamname.Add(names[j]);
		}
		return vo;
	}
}
