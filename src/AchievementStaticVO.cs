/*
 * Builds one achievement from a CSV row; the reward column is split into drops of three ints each.
 */
using System.Collections.Generic;

// An achievement: reach count to claim rewardList ("type,id,num;..."); sharedesc is offered for sharing once claimed ("" = none).
public class AchievementStaticVO
{
	public int id;
	public string name = string.Empty;
	public int count;
	public List<RewardDropVO> rewardList = new List<RewardDropVO>();
	public string sharedesc = string.Empty;

	public static AchievementStaticVO Parse(CSVReader csv, int i)
	{
		AchievementStaticVO vo = new AchievementStaticVO();
		vo.id = int.Parse(csv.GetTableValue(i, "id"));
		vo.name = csv.GetTableValue(i, "name");
		vo.count = int.Parse(csv.GetTableValue(i, "count"));
		vo.sharedesc = csv.GetTableValue(i, "sharedesc");
		// "1,2,3;4,5,6" gives two drops; empty pieces from a trailing ';' or an empty column are
		// skipped. A piece with fewer than three numbers, or one that is not a number, throws.
		foreach (string drop in csv.GetTableValue(i, "reward").Split(';'))
		{
			if (drop != string.Empty)
			{
				string[] parts = drop.Split(',');
				vo.rewardList.Add(new RewardDropVO { type = int.Parse(parts[0]), id = int.Parse(parts[1]), num = int.Parse(parts[2]) });
			}
		}
		return vo;
	}
}
