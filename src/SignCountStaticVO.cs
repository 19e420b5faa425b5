/*
 * Reads one sign-in count row from the CSV: an integer id and day, plus a reward list parsed from
 * the "reward" cell.
 */
using System;
using System.Collections.Generic;

public class SignCountStaticVO
{
	public int id;

	public int day;

	public List<RewardDropVO> rewards = new List<RewardDropVO>();

	public SignCountStaticVO()
	{
	}

	public static SignCountStaticVO Parse(CSVReader csv, int i)
	{
		SignCountStaticVO vo = new SignCountStaticVO();
		vo.id = int.Parse(csv.GetTableValue(i, "id"));
		vo.day = int.Parse(csv.GetTableValue(i, "day"));
		vo.rewards.Clear();
		// Entries are split on ';' and each non-empty entry on ','; fields 0, 1 and 2 become type,
		// id and num, so "3,7,2" is one drop.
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
					vo.rewards.Add(rewardDropVO);
				}
			}
		}
		return vo;
	}
}
