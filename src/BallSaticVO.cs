/*
 * Builds one ball/avatar form from a CSV row. Every numeric column goes through int.Parse, so an
 * empty or non-numeric cell throws instead of defaulting. The require column is handed to
 * CSVReader.GetTableCounts, and battlePicIds is read as a comma list of ints. The form's place in
 * its chain is carried by preId, nextId and the three base ids, which are stored as given and not
 * checked against each other.
 */
using System.Collections.Generic;

// One ball/avatar form. A chain: baseIdMinId = its star-0 form (compose recipe), baseId = first owned form, baseIdMaxId = top form.
public class BallSaticVO
{
	public int id;
	public string name = string.Empty;
	public string desc = string.Empty;
	public int picId;
	public int star;
	public int maxStar;
	public int preId;
	public int nextId;
	public int baseId;
	public int baseIdMinId;
	public int baseIdMaxId;
	// -1 free, 0 bought, 1 evolved/composed, 2 got elsewhere (desc says how)
	public int getType;
	// 0 normal, 1 evolve, 2 team
	public int showType;
	// 0 rmb, 1 coin, 2 team gxb
	public int costType;
	public int cost;
	public int coin;
	public int time;
	public int sortId;
	public Dictionary<int, int> requireDic = new Dictionary<int, int>();
	public List<int> battleCanShowPicIds = new List<int>();

	public static BallSaticVO Parse(CSVReader csv, int i)
	{
		BallSaticVO vo = new BallSaticVO();
		vo.id = int.Parse(csv.GetTableValue(i, "id"));
		vo.name = csv.GetTableValue(i, "name");
		vo.desc = csv.GetTableValue(i, "desc");
		vo.picId = int.Parse(csv.GetTableValue(i, "picId"));
		vo.star = int.Parse(csv.GetTableValue(i, "star"));
		vo.maxStar = int.Parse(csv.GetTableValue(i, "maxStar"));
		vo.preId = int.Parse(csv.GetTableValue(i, "preId"));
		vo.nextId = int.Parse(csv.GetTableValue(i, "nextId"));
		vo.baseId = int.Parse(csv.GetTableValue(i, "baseId"));
		vo.baseIdMinId = int.Parse(csv.GetTableValue(i, "baseIdMinId"));
		vo.baseIdMaxId = int.Parse(csv.GetTableValue(i, "baseIdMaxId"));
		vo.getType = int.Parse(csv.GetTableValue(i, "getType"));
		vo.showType = int.Parse(csv.GetTableValue(i, "showType"));
		vo.costType = int.Parse(csv.GetTableValue(i, "costType"));
		vo.cost = int.Parse(csv.GetTableValue(i, "cost"));
		vo.coin = int.Parse(csv.GetTableValue(i, "coin"));
		vo.time = int.Parse(csv.GetTableValue(i, "time"));
		vo.sortId = int.Parse(csv.GetTableValue(i, "sortId"));
		vo.requireDic = csv.GetTableCounts(i, "require");
		// "3,5" gives [3, 5]; an empty cell or a trailing comma leaves empty entries, and these
		// are skipped.
		foreach (string pic in csv.GetTableValue(i, "battlePicIds").Split(','))
		{
			if (pic != string.Empty)
			{
				vo.battleCanShowPicIds.Add(int.Parse(pic));
			}
		}
		return vo;
	}
}
