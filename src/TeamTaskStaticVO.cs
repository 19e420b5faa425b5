/*
 * Reads one team task CSV row: id must be an integer, title and desc are copied, maxNum and type
 * default to 0 when they can't be parsed, and the "reward" cell becomes a drop list.
 */
using System;
using System.Collections.Generic;

public class TeamTaskStaticVO
{
	public int id;

	public string title = string.Empty;

	public string desc = string.Empty;

	public int maxNum;

	public List<RewardDropVO> rewardList = new List<RewardDropVO>();

	public int type;

	public TeamTaskStaticVO()
	{
	}

	public static TeamTaskStaticVO Parse(CSVReader csv, int i)
	{
		TeamTaskStaticVO vo = new TeamTaskStaticVO();
		vo.id = int.Parse(csv.GetTableValue(i, "id"));
		vo.title = csv.GetTableValue(i, "title");
		vo.desc = csv.GetTableValue(i, "desc");
		int.TryParse(csv.GetTableValue(i, "maxNum"), out vo.maxNum);
		int.TryParse(csv.GetTableValue(i, "type"), out vo.type);
		// Entries are split on ';' with blank ones skipped, and each remaining entry is split on
		// ',' into type, id and num; "2,5,10" yields one drop with num 10.
		string[] drops = csv.GetTableValue(i, "reward").Split(new char[]
		{
			';'
		});
		foreach (string drop in drops)
		{
			if (!(drop == string.Empty))
			{
				string[] parts = drop.Split(new char[]
				{
					','
				});
				if (parts.Length > 0)
				{
					RewardDropVO rewardDropVO = new RewardDropVO();
					rewardDropVO.type = int.Parse(parts[0]);
					rewardDropVO.id = int.Parse(parts[1]);
					rewardDropVO.num = int.Parse(parts[2]);
					vo.rewardList.Add(rewardDropVO);
				}
			}
		}
		return vo;
	}
}
