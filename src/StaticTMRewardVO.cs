/*
 * Reads one CSV row into a month id, taken from the "id" column, and a list of reward drops.
 */
using System;
using System.Collections.Generic;

public class StaticTMRewardVO
{
	public int monthId;

	public List<RewardDropVO> rewardList = new List<RewardDropVO>();

	public StaticTMRewardVO()
	{
	}

	public static StaticTMRewardVO Parse(CSVReader csv, int i)
	{
		StaticTMRewardVO vo = new StaticTMRewardVO();
		vo.monthId = int.Parse(csv.GetTableValue(i, "id"));
		vo.rewardList.Clear();
		// The "reward" cell holds ';'-separated type,id,num entries; blank entries are skipped, so
		// an empty cell yields an empty list.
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
