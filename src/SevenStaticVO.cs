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

	/// <summary>
	/// Reads one table row. The reward column is a ';'-separated list of "type,id,num" triples, for
	/// example "1,100,5;2,7,1" gives two drops. Empty segments such as a trailing ';' are skipped.
	/// A segment with fewer than three fields throws, because the Length &gt; 0 check does not
	/// guard index 1 or 2.
	/// </summary>
	public static SevenStaticVO Parse(CSVReader csv, int i)
	{
		SevenStaticVO SevenStaticVO = new SevenStaticVO();
		SevenStaticVO.id = int.Parse(csv.GetTableValue(i, "id"));
		SevenStaticVO.day = int.Parse(csv.GetTableValue(i, "day"));
		SevenStaticVO.rewardList.Clear();
		string tableValue = csv.GetTableValue(i, "reward");
		string[] array = tableValue.Split(new char[]
		{
			';'
		});
		foreach (string value in array)
		{
			if (!(value == string.Empty))
			{
				string[] array2 = value.Split(new char[]
				{
					','
				});
				if (array2.Length > 0)
				{
					RewardDropVO rewardDropVO = new RewardDropVO();
					rewardDropVO.type = int.Parse(array2[0]);
					rewardDropVO.id = int.Parse(array2[1]);
					rewardDropVO.num = int.Parse(array2[2]);
					SevenStaticVO.rewardList.Add(rewardDropVO);
				}
			}
		}
		SevenStaticVO.firstRewardList.Clear();
		// The column name is spelled "fristReward" in the table, so the string must match that
		// spelling. Every drop parsed here is flagged isFirst.
		string tableValue2 = csv.GetTableValue(i, "fristReward");
		string[] array3 = tableValue2.Split(new char[]
		{
			';'
		});
		foreach (string value2 in array3)
		{
			if (!(value2 == string.Empty))
			{
				string[] array4 = value2.Split(new char[]
				{
					','
				});
				if (array4.Length > 0)
				{
					RewardDropVO rewardDropVO2 = new RewardDropVO();
					rewardDropVO2.type = int.Parse(array4[0]);
					rewardDropVO2.id = int.Parse(array4[1]);
					rewardDropVO2.num = int.Parse(array4[2]);
					rewardDropVO2.isFirst = true;
					SevenStaticVO.firstRewardList.Add(rewardDropVO2);
				}
			}
		}
		return SevenStaticVO;
	}
}
