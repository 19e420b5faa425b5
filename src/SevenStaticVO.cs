/*
 * Builds one row of a day-indexed reward table from a CSV reader: id and day are parsed as
 * integers, then the "reward" and "fristReward" cells are each turned into a list of drops. Both
 * cells use the same format, and every drop in the second list is flagged isFirst.
 */
using System;
using System.Collections.Generic;

public class SevenStaticVO
{
	public int id;
	public int day;
	public List<RewardDropVO> rewardList = new List<RewardDropVO>();
	public List<RewardDropVO> firstRewardList = new List<RewardDropVO>();

	public SevenStaticVO()
	{
	}

	public static SevenStaticVO Parse(CSVReader csv, int i)
	{
		SevenStaticVO vo = new SevenStaticVO();
		vo.id = int.Parse(csv.GetTableValue(i, "id"));
		vo.day = int.Parse(csv.GetTableValue(i, "day"));
		vo.rewardList.Clear();
		// Each ';'-separated entry is read as type,id,num; for example "1,100,5;2,3,1" gives two
		// drops, and the empty entry left by a trailing ';' is skipped.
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
		vo.firstRewardList.Clear();
		string[] firstDrops = csv.GetTableValue(i, "fristReward").Split(new char[]
		{
			';'
		});
		foreach (string drop in firstDrops)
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
					rewardDropVO.isFirst = true;
					vo.firstRewardList.Add(rewardDropVO);
				}
			}
		}
		return vo;
	}
}
