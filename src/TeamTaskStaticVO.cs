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

	/// <summary>
	/// maxNum and type fall back to 0 when blank. Rewards follow the "type,id,num;..." format, and
	/// a segment with fewer than three fields throws.
	/// </summary>
	public static TeamTaskStaticVO Parse(CSVReader csv, int i)
	{
		TeamTaskStaticVO TeamTaskStaticVO = new TeamTaskStaticVO();
		TeamTaskStaticVO.id = int.Parse(csv.GetTableValue(i, "id"));
		TeamTaskStaticVO.title = csv.GetTableValue(i, "title");
		TeamTaskStaticVO.desc = csv.GetTableValue(i, "desc");
		int.TryParse(csv.GetTableValue(i, "maxNum"), out TeamTaskStaticVO.maxNum);
		int.TryParse(csv.GetTableValue(i, "type"), out TeamTaskStaticVO.type);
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
					TeamTaskStaticVO.rewardList.Add(rewardDropVO);
				}
			}
		}
		return TeamTaskStaticVO;
	}
}
