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

	/// <summary>
	/// Parses a sign-in count row with the same "type,id,num;..." reward format. Blank segments are
	/// skipped, and any segment with fewer than three comma fields throws.
	/// </summary>
	public static SignCountStaticVO Parse(CSVReader csv, int i)
	{
		SignCountStaticVO SignCountStaticVO = new SignCountStaticVO();
		SignCountStaticVO.id = int.Parse(csv.GetTableValue(i, "id"));
		SignCountStaticVO.day = int.Parse(csv.GetTableValue(i, "day"));
		SignCountStaticVO.rewards.Clear();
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
					SignCountStaticVO.rewards.Add(rewardDropVO);
				}
			}
		}
		return SignCountStaticVO;
	}
}
