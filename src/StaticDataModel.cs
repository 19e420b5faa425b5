/*
 * Static lookup tables are loaded from CSV text assets into int-keyed dictionaries. LoadAll calls
 * the generic Load once per table, giving the asset name, the target dictionary, a row parser and
 * the key column. Load clears the dictionary, then stores each row's parsed value under the
 * integer in that column. ShareDesc, KillInfo and ErrorCode keep a single string per row instead
 * of a VO. The get accessors read the dictionaries directly, so they only find entries after
 * LoadAll has filled them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// The game's static tables, read once from Resources/<Table>.csv by LoadAll (AssetsManager.StartPreLoad calls it).
public static class StaticDataModel
{
	public static Dictionary<int, BallSaticVO> mStaticBallDic = new Dictionary<int, BallSaticVO>();
	public static Dictionary<int, EquipStaticVO> mStaticEquipDic = new Dictionary<int, EquipStaticVO>();
	// keyed by the equipment id (itemId)
	public static Dictionary<int, EquipStoreStaticVO> mStaticEStoreDic = new Dictionary<int, EquipStoreStaticVO>();
	public static Dictionary<int, ItemStaticVO> mStaticItemDic = new Dictionary<int, ItemStaticVO>();
	public static Dictionary<int, ItemShopStaticVO> mStaticItemShopDic = new Dictionary<int, ItemShopStaticVO>();
	public static Dictionary<int, SporeStaticVO> mStaticSporeDic = new Dictionary<int, SporeStaticVO>();
	public static Dictionary<int, TailStaticVO> mStaticTailDic = new Dictionary<int, TailStaticVO>();
	public static Dictionary<int, StaticKuangVO> mStaticKuangDic = new Dictionary<int, StaticKuangVO>();
	public static Dictionary<int, AchievementStaticVO> mStaticAchievementDic = new Dictionary<int, AchievementStaticVO>();
	public static Dictionary<int, string> mStaticShareDescDic = new Dictionary<int, string>();
	public static Dictionary<int, string> mStaticKillInfoDic = new Dictionary<int, string>();
	public static Dictionary<int, TeamStaticVO> mStaticTeamDic = new Dictionary<int, TeamStaticVO>();
	// code -> Lang key "error_code_<code>"
	public static Dictionary<int, string> errorCodeVODic = new Dictionary<int, string>();

	/// <summary>
	/// The dictionary indexer throws KeyNotFoundException for an id with no row, and for every id
	/// before LoadAll has run.
	/// </summary>
	public static BallSaticVO getBallSaticVO(int id) { return mStaticBallDic[id]; }

	public static SporeStaticVO getSporeStaticVO(int id) { return mStaticSporeDic[id]; }

	public static TailStaticVO getTailStaticVO(int id) { return mStaticTailDic[id]; }

	public static StaticKuangVO getStaticKuangVO(int id) { return mStaticKuangDic[id]; }

	public static void LoadAll()
	{
		Load("Ball", mStaticBallDic, BallSaticVO.Parse, "id");
		Load("Equip", mStaticEquipDic, EquipStaticVO.Parse, "id");
		Load("EquipStore", mStaticEStoreDic, EquipStoreStaticVO.Parse, "itemId");
		Load("Item", mStaticItemDic, ItemStaticVO.Parse, "id");
		Load("ItemShop", mStaticItemShopDic, ItemShopStaticVO.Parse, "id");
		Load("Spore", mStaticSporeDic, SporeStaticVO.Parse, "id");
		Load("Tail", mStaticTailDic, TailStaticVO.Parse, "id");
		Load("Kuang", mStaticKuangDic, StaticKuangVO.Parse, "id");
		Load("Achievement", mStaticAchievementDic, AchievementStaticVO.Parse, "id");
		Load("ShareDesc", mStaticShareDescDic, (csv, i) => ShareDescStaticVO.Parse(csv, i).desc, "id");
		Load("Team", mStaticTeamDic, TeamStaticVO.Parse, "id");
		Load("KillInfo", mStaticKillInfoDic, (csv, i) => csv.GetTableValue(i, "content"), "id");
		// Only the id cell is used, so a row with id 1001 stores the string "error_code_1001".
		Load("ErrorCode", errorCodeVODic, (csv, i) => "error_code_" + csv.GetTableValue(i, "id"), "id");
	}

	// Refills dic (LoadAll may run again) from Resources/<table>, one entry per row keyed by the keyColumn cell.
	private static void Load<T>(string table, Dictionary<int, T> dic, Func<CSVReader, int, T> parse, string keyColumn)
	{
		dic.Clear();
		CSVReader csv = new CSVReader(Resources.Load<TextAsset>(table).text);
		for (int i = 0; i < csv.rowCount; i++)
		{
			// This assigns through the indexer rather than calling Add, so a key seen twice keeps
			// the later row; a key cell that is not an integer makes int.Parse throw
			// FormatException and leaves the dictionary part-filled.
			dic[int.Parse(csv.GetTableValue(i, keyColumn))] = parse(csv, i);
		}
	}
}
