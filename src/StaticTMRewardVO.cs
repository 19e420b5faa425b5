using System;
using System.Collections.Generic;

public class StaticTMRewardVO
{
	public int monthId;

	public List<RewardDropVO> rewardList = new List<RewardDropVO>();

	public StaticTMRewardVO()
	{
	}

	/// <summary>
	/// The table's "id" column is stored as monthId. Rewards use the ';'-separated "type,id,num"
	/// format, where blank segments are skipped and short segments throw.
	/// </summary>
	public static StaticTMRewardVO Parse(CSVReader csv, int i)
	{
		StaticTMRewardVO StaticTMRewardVO = new StaticTMRewardVO();
		StaticTMRewardVO.monthId = int.Parse(csv.GetTableValue(i, "id"));
		StaticTMRewardVO.rewardList.Clear();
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
					StaticTMRewardVO.rewardList.Add(rewardDropVO);
				}
			}
		}
		return StaticTMRewardVO;
	}
}
