/*
 * Tests the store window end to end through a scripted server. BootStore logs in with replies
 * built by Replies, which push the role, heads and equipment and answer each buy, change and
 * refresh ask. Each test then opens StoreUIWin, clicks controls by hierarchy path, and reads
 * labels, components and the messages the client sent. The balances passed to OpenStore decide
 * which branch each buy takes: a confirm alert, a "not enough" tip or an offer to pay. Wait
 * asserts that Until succeeded, so a reply that never takes effect fails the test instead of
 * letting it run on.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The store window, role skins, spores and their pop, tails and their pop, equipment, shop items.
public class StoreTests : GameTest
{
	/// <summary>
	/// The child-window and list-item paths below are built on this prefix; tests pick one list
	/// item by appending an index such as [2].
	/// </summary>
	const string Store = "StoreUIWin/m_win_panel/";
	const string Spores = Store + "StoreSporeWin/m_list_grid_spore/StoreSporeItem";
	const string Tails = Store + "StoreTailWin/m_list_grid_tail/StoreTailItem";
	const string Roles = Store + "StoreRoleWin/m_grid_normal/StoreRoleItem";
	const string Items = Store + "StoreItemWin/";

	// After login the server pushes the role, its heads (Slime, Puppy for 3 days) and equipment (Magnet),
	// and answers the store's requests: spores Star Dust (for ever) and Bubble (3 days), tails Rainbow
	// (for ever) and Sparks (3 days); equipping a spore pushes the refreshed role (coin 200, spore 1).
	static string Replies(int coin, int rmb, int teamCoin)
	{
		string role = "{ \"roleid\": 5001, \"lv\": 6, \"coin\": " + coin + ", \"rmb\": " + rmb + ", \"teamCoin\": " + teamCoin
			+ ", \"energy\": 10, \"picId\": 1201, \"diyHeadId\": \"\", \"kuangId\": -1, \"equipId\": -1, \"tailId\": -1, \"teamId\": -1 }";
		// Role pushed after a spore change. Its coin is fixed at 200 and its sporeId at 1 whatever
		// the test passed, which is why the spore-buy test waits for the coin label to read 200.
		string info = "{ \"roleid\": 5001, \"lv\": 6, \"coin\": 200, \"rmb\": " + rmb + ", \"teamCoin\": " + teamCoin
			+ ", \"energy\": 10, \"picId\": 1201, \"diyHeadId\": \"\", \"kuangId\": -1, \"sporeId\": 1, \"tailId\": -1, \"teamId\": -1 }";
		// In this verbatim string, "" stands for a quote. Each key is a client ask, and its array
		// lists the replies sent for it in that order; the spore change gets two. Spore times are
		// strings here, while tail and equipment days are numbers.
		return @"{
		""C2GSSetAddrAsk"": [
			{ ""msg"": ""GS2CRoleInfoBack"", ""fields"": { ""role"": " + role + @", ""bucketName"": """", ""sporeId"": -1, ""radio"": 2 } },
			{ ""msg"": ""GS2CRefreshCharacterBack"", ""fields"": { ""headIds"": [ { ""id"": 1201, ""day"": -1 }, { ""id"": 1102, ""day"": 3 } ] } },
			{ ""msg"": ""GS2CRefreshEquipsBack"", ""fields"": { ""equips"": [ { ""id"": 3, ""day"": 4 } ] } } ],
		""C2GSBuyPicAsk"": [ { ""msg"": ""GS2CBuyPicBack"", ""fields"": { ""picId"": 1101 } } ],
		""C2GSChangePicAsk"": [ { ""msg"": ""GS2CChangePicBack"", ""fields"": { ""picId"": 1101 } } ],
		""C2GSRefreshCharacterAsk"": [ { ""msg"": ""GS2CRefreshCharacterBack"", ""fields"": { ""headIds"": [ { ""id"": 1201, ""day"": -1 }, { ""id"": 1101, ""day"": -1 } ] } } ],
		""C2GSGetSporePackageAsk"": [ { ""msg"": ""GS2CGetSporePackageBack"", ""fields"": { ""spores"": [ { ""id"": 2, ""time"": ""-1"" }, { ""id"": 1, ""time"": ""3"" } ] } } ],
		""C2GSBuySporeAsk"": [ { ""msg"": ""GS2CBuySporeBack"", ""fields"": { ""spore"": { ""id"": 1, ""time"": ""10"" } } } ],
		""C2GSChangeSporeAsk"": [ { ""msg"": ""GS2CChangeSporeBack"" }, { ""msg"": ""GS2CRefreshRoleInfoBack"", ""fields"": { ""roleInfo"": " + info + @" } } ],
		""C2GSGetTailShopAsk"": [ { ""msg"": ""GS2CGetTailShopBack"", ""fields"": { ""tails"": [ { ""id"": 2, ""day"": -1 }, { ""id"": 1, ""day"": 3 } ] } } ],
		""C2GSBuyTailAsk"": [ { ""msg"": ""GS2CBuyTailBack"", ""fields"": { ""tail"": { ""id"": 1, ""day"": 10 } } } ],
		""C2GSChangeTailAsk"": [ { ""msg"": ""GS2CChangeTailBack"", ""fields"": { ""tailId"": 1 } } ],
		""C2GSBuyEquipAsk"": [ { ""msg"": ""GS2CBuyEquipBack"", ""fields"": { ""equipId"": 2 } } ],
		""C2GSRefreshEquipsAsk"": [ { ""msg"": ""GS2CRefreshEquipsBack"", ""fields"": { ""equips"": [ { ""id"": 2, ""day"": 5 }, { ""id"": 3, ""day"": 4 } ] } } ],
		""C2GSBuyItemShopAsk"": [ { ""msg"": ""GS2CBuyItemShopBack"" } ]
	}";
	}

	/// <summary>
	/// Fetched through Model on each read, so it reflects whatever the replies have applied so far.
	/// </summary>
	InfoModel Info { get { return Model<InfoModel>(); } }

	// Logs in with these balances and opens the store (with the host's open arguments).
	void OpenStore(int coin, int rmb, int teamCoin, string args = "")
	{
		BootStore(coin, rmb, teamCoin);
		// Any open arguments follow the window path after a space; with none, a trailing space is
		// sent.
		Do("open UI/Store/StoreUIWin " + args);
		Frames(5);
	}

	void BootStore(int coin, int rmb, int teamCoin)
	{
		Boot(Replies(coin, rmb, teamCoin));
		// Once an equipment entry is marked isGet, the pushed role data has been applied, so the
		// store opens on it.
		Until(() => Info.selfRoleVO.equipList.Any(e => e.isGet));
	}

	bool Shown(string path)
	{
		GameObject go = shell.Find(path);
		// activeInHierarchy is false when the object or any parent is inactive, so a window inside
		// a closed parent counts as not shown.
		return go != null && go.activeInHierarchy;
	}

	T At<T>(string path) where T : Component
	{
		return shell.Find(path).GetComponent<T>();
	}

	string Text(string path)
	{
		return At<UILabel>(path).text;
	}

	string[] Tabs()
	{
		// GetComponentsInChildren without includeInactive skips inactive objects, so tabs the
		// store hides are left out. Titles come back in hierarchy order.
		return At<UIGrid>("StoreUIWin/m_tab_grid").GetComponentsInChildren<StoreTabItem>().Select(t => t.m_txt_title.text).ToArray();
	}

	void Click(string path)
	{
		Do("click " + path);
	}

	// Runs frames until the replies have done this.
	void Wait(System.Func<bool> done)
	{
		Assert.True(Until(done));
	}

	[Fact]
	public void StoreShowsTabsBalancesAndItsButtonsOpenTheirWindows()
	{
		// Team coin 7 is shown in m_txt_gxb, coins 400 in m_txt_coin and diamonds 50 in m_txt_rmb.
		OpenStore(400, 50, 7);
		Assert.Equal(new[] { "Roles", "Spores", "Equipment", "Tails", "Items" }, Tabs());
		Assert.Equal(("7", "400", "50"), (Text("StoreUIWin/m_txt_gxb"), Text("StoreUIWin/m_txt_coin"), Text("StoreUIWin/m_txt_rmb")));
		Assert.True(Shown(Store + "StoreRoleWin"));
		Click("StoreUIWin/m_btn_add_coin");
		Click("StoreUIWin/m_btn_pay");
		Assert.True(Shown("BuyCoinPopWin") && Shown("PayPopWin"));
		// Back returns to the main window and also closes the pay pop that the store opened.
		Click("StoreUIWin/m_btn_back");
		Assert.StartsWith("MainUIWin", Screen());
		Assert.False(Shown("PayPopWin"));
		// Each pair is a store button and the window it should open. Following the button closes
		// the store, so the store is reopened for every pair.
		foreach (string[] b in new[] { new[] { "m_btn_itempkg", "ItemListWin" }, new[] { "m_btn_chest", "ChestUIWin" }, new[] { "m_btn_yaoqing", "FreeZuanPopWin" } }) {
			Do("open UI/Store/StoreUIWin");
			Click("StoreUIWin/" + b[0]);
			Assert.True(Shown(b[1]) && !Shown("StoreUIWin"), b[1]);
		}
	}

	[Fact]
	public void TeamStoreHasRoleAndTailTabsAndGoesBack_RolesClosedDropTheRoleTab()
	{
		BootStore(400, 50, 0);
		// Opening the item list first gives back a window to return to from the team store.
		Do("open UI/Evolve/ItemListWin");
		// select_tab=3 lands on Tails even though the team store shows only two tabs. It picks
		// Tails in the normal store too.
		Do("open UI/Store/StoreUIWin is_zd_store=1 select_tab=3");
		Assert.Equal(new[] { "Roles", "Tails" }, Tabs());
		Assert.True(Shown(Store + "StoreTailWin"));
		Click("StoreUIWin/m_tab_grid/StoreTabItem[0]");
		// The team store's role window lacks the role-type button.
		Assert.True(Shown(Store + "StoreRoleWin") && !Shown(Store + "StoreRoleWin/m_btn_roletype"));
		Click("StoreUIWin/m_btn_back");
		Assert.StartsWith("ItemListWin", Screen());
		// With isOpenRole at 0, the Roles tab is dropped: the normal store opens on Spores, and
		// the team store is left with Tails alone. The finally block puts the flag back to 1 for
		// later tests.
		Common.isOpenRole = 0;
		try {
			Do("open UI/Store/StoreUIWin");
			Assert.Equal(new[] { "Spores", "Equipment", "Tails", "Items" }, Tabs());
			Assert.True(Shown(Store + "StoreSporeWin"));
			Click("StoreUIWin/m_btn_back");
			Do("open UI/Store/StoreUIWin is_zd_store=1");
			Assert.Equal(new[] { "Tails" }, Tabs());
			Assert.True(Shown(Store + "StoreTailWin"));
		} finally {
			Common.isOpenRole = 1;
		}
	}

	[Fact]
	public void BuyingARoleWithCoinsSendsTheBuyAndWearsIt()
	{
		// These balances cover every role price used: 500 coins, 60 diamonds and 100 team coins.
		OpenStore(1000, 100, 150);
		Assert.Equal("Kitty", Text(Roles + "[3]/m_txt_name"));
		Click(Roles + "[3]/m_go_role/m_btn_buy");
		Assert.Equal("Buy this role for 500 coins?", Text("Alert/m_txt_content"));
		Click("Alert/m_btn_ok");
		// The buy reply, the change ask and the refresh must all land. The refresh reply lists
		// 1101 as owned for ever, which hides its buy button.
		Wait(() => Info.selfRoleVO.headAvatarList.Any(h => h.id == 1101 && h.isGet) && At<StoreRoleItem>(Roles + "[3]").isSelect);
		Assert.Equal(1101, Sent<C2GSBuyPicAsk>().Single().picId);
		Assert.Equal(1101, Sent<C2GSChangePicAsk>().Single().picId);
		Assert.Single(Sent<C2GSRefreshCharacterAsk>());
		Assert.False(Shown(Roles + "[3]/m_go_role/m_btn_buy"));
	}

	[Fact]
	public void DiamondAndTeamCoinRolesAskFirst()
	{
		OpenStore(1000, 100, 150);
		Click(Roles + "[2]/m_go_role/m_btn_buy");
		Assert.Equal("Buy this role for 60 diamonds?", Text("Alert/m_txt_content"));
		// Cancelling the diamond alert sends nothing, so the single buy checked below is the
		// team-coin role's 1104.
		Click("Alert/m_btn_cancel");
		Click(Store + "StoreRoleWin/m_grid_zd/StoreRoleItem/m_go_role/m_btn_buy");
		Assert.Equal("Buy this role for 100 team coins?", Text("Alert/m_txt_content"));
		Click("Alert/m_btn_ok");
		Wait(() => Sent<C2GSBuyPicAsk>().Length > 0);
		Assert.Equal(1104, Sent<C2GSBuyPicAsk>().Single().picId);
	}

	[Fact]
	public void ShortBalancesTipOrOfferToPay()
	{
		// With 400 coins, 50 diamonds and 0 team coins, each currency falls short. The 500-coin
		// role and the 100-team-coin role only tip. The 60-diamond role offers a top-up, whose OK
		// opens PayPopWin without sending a buy.
		OpenStore(400, 50, 0);
		Click(Roles + "[3]/m_go_role/m_btn_buy");
		Assert.Contains("ShowInfoTip \"Not enough coins\"", Screen());
		Click(Store + "StoreRoleWin/m_grid_zd/StoreRoleItem/m_go_role/m_btn_buy");
		Assert.Contains("ShowInfoTip \"Not enough team contribution\"", Screen());
		Click(Roles + "[2]/m_go_role/m_btn_buy");
		Assert.Equal("Not enough diamonds, top up now?", Text("Alert/m_txt_content"));
		Click("Alert/m_btn_ok");
		Assert.True(Shown("PayPopWin"));
		Assert.Empty(Sent<C2GSBuyPicAsk>());
	}

	[Fact]
	public void OwnedFilterAndRoleTypeNarrowTheList()
	{
		OpenStore(400, 50, 0);
		// The owned filter keeps only the pushed heads, 1201 and 1102. Puppy is second, and no
		// third normal role or team role shows.
		Click(Store + "StoreRoleWin/m_sub_tab_grid/StoreSubTabItem[1]");
		Assert.Equal("Puppy", Text(Roles + "[1]/m_txt_name"));
		Assert.False(Shown(Roles + "[2]"));
		Assert.False(Shown(Store + "StoreRoleWin/m_grid_zd/StoreRoleItem"));
		Click(Store + "StoreRoleWin/m_sub_tab_grid/StoreSubTabItem[0]");
		Click(Store + "StoreRoleWin/m_btn_roletype");
		// Switching to team roles relabels the selector and hides both the normal grid and its
		// title.
		Click(Store + "StoreRoleWin/m_btn_zd_type");
		Assert.Equal("Team roles", Text(Store + "StoreRoleWin/m_txt_selecttype"));
		Assert.Equal("Captain", Text(Store + "StoreRoleWin/m_grid_zd/StoreRoleItem/m_txt_name"));
		Assert.False(Shown(Roles) || Shown(Store + "StoreRoleWin/m_go_title_normal"));
	}

	[Fact]
	public void BuyingASporeEquipsItAndTheBalanceRefreshes()
	{
		OpenStore(400, 50, 0, "select_tab=1");
		Wait(() => Shown(Spores));
		// Opening the spore tab asks for the spore package exactly once.
		Assert.Single(Sent<C2GSGetSporePackageAsk>());
		// Heart is not in the package, so it is unowned. Star Dust (id 2) is owned for ever and
		// Bubble (id 1) for 3 days.
		Assert.Equal(new[] { "Heart", "Star Dust", "Bubble" }, new[] { 0, 1, 2 }.Select(i => Text(Spores + "[" + i + "]/m_txt_name")));
		Click(Spores + "[2]/m_btn_buy");
		Assert.Equal("Buy this spore for 200 coins?", Text("Alert/m_txt_content"));
		Click("Alert/m_btn_ok");
		Wait(() => Text("StoreUIWin/m_txt_coin") == "200");
		Assert.Equal(1, Sent<C2GSBuySporeAsk>().Single().sporeId);
		Assert.Equal(1, Sent<C2GSChangeSporeAsk>().Single().sporeId);
		Assert.Contains("ShowInfoTip \"Purchase successful\"", Screen());
		// The buy reply's time "10" becomes "10 days left", and the bought spore is marked
		// selected after the change.
		Assert.Equal(("10 days left", true), (Text(Spores + "[2]/m_txt_last_day"), At<StoreSporeItem>(Spores + "[2]").vo.isSelect));
	}

	[Fact]
	public void ShortCoinsTip_PermanentSporeHasNoBuy_OwnedFilter()
	{
		OpenStore(400, 50, 0, "select_tab=1");
		Wait(() => Shown(Spores));
		// Heart costs more than the 400 coins, so it only tips. Star Dust, owned for ever, has no
		// buy button.
		Click(Spores + "[0]/m_btn_buy");
		Assert.Contains("ShowInfoTip \"Not enough coins\"", Screen());
		Assert.False(Shown(Spores + "[1]/m_btn_buy"));
		Click(Store + "StoreSporeWin/m_sub_tab_grid/StoreSubTabItem[1]");
		// Under the owned filter, Star Dust comes first, and only two spores remain.
		Assert.Equal("Star Dust", Text(Spores + "[0]/m_txt_name"));
		Assert.False(Shown(Spores + "[2]"));
	}

	[Fact]
	public void SporePopEquipsAnOwnedSporeThenTakesItOff()
	{
		OpenStore(400, 50, 0, "select_tab=1");
		Wait(() => Shown(Spores));
		// Clicking a picture opens SporeGetWayPop. For an owned spore that is not worn, the button
		// reads Use and sends a change with that spore's id.
		Click(Spores + "[2]/m_t_pic");
		Assert.Equal(("Bubble", "Use"), (Text("SporeGetWayPop/m_txt_name"), Text("SporeGetWayPop/m_txt_use")));
		Click("SporeGetWayPop/m_btn_use");
		Wait(() => !Shown("SporeGetWayPop"));
		Assert.Equal(1, Sent<C2GSChangeSporeAsk>().Single().sporeId);
		Assert.True(At<StoreSporeItem>(Spores + "[2]").vo.isSelect);
		Click(Spores + "[2]/m_t_pic");
		Assert.Equal("Take off", Text("SporeGetWayPop/m_txt_use"));
		Click("SporeGetWayPop/m_btn_use");
		Wait(() => Sent<C2GSChangeSporeAsk>().Length == 2);
		// Taking the spore off sends -1 as the spore id.
		Assert.Equal(-1, Sent<C2GSChangeSporeAsk>().Last().sporeId);
		Click("SporeGetWayPop/m_btn_close");
		Click(Spores + "[0]/m_t_pic");
		// Heart is unowned, so its pop has no use button.
		Assert.False(Shown("SporeGetWayPop/m_btn_use"));
	}

	[Fact]
	public void BuyingATailEquipsIt_ShortTeamCoinsTip_PermanentHasNoBuy()
	{
		OpenStore(400, 50, 0, "select_tab=3");
		Wait(() => Shown(Tails));
		Assert.Single(Sent<C2GSGetTailShopAsk>());
		Assert.Equal(new[] { "Banner", "Rainbow", "Sparks" }, new[] { 0, 1, 2 }.Select(i => Text(Tails + "[" + i + "]/m_txt_name")));
		// Rainbow is owned for ever and has no buy button. Banner is priced in team coins, so with
		// 0 it only tips.
		Assert.False(Shown(Tails + "[1]/m_go_tail/m_btn_buy"));
		Click(Tails + "[0]/m_go_tail/m_btn_buy");
		Assert.Contains("ShowInfoTip \"Not enough team contribution\"", Screen());
		Click(Tails + "[2]/m_go_tail/m_btn_buy");
		Assert.Equal("Buy this tail for 300 coins?", Text("Alert/m_txt_content"));
		Click("Alert/m_btn_ok");
		Wait(() => At<StoreTailItem>(Tails + "[2]").isSelect);
		Assert.Equal(1, Sent<C2GSBuyTailAsk>().Single().tailId);
		Assert.Equal(1, Sent<C2GSChangeTailAsk>().Single().tailId);
		Assert.Contains("ShowInfoTip \"Purchase successful\"", Screen());
		// The buy reply's day 10 becomes "10 days left", after the buy ask and the change ask both
		// carried tail id 1.
		Assert.Equal("10 days left", Text(Tails + "[2]/m_txt_last_day"));
	}

	[Fact]
	public void TailPopEquipsAnOwnedTailThenTakesItOff_UnownedCannotBeUsed()
	{
		OpenStore(400, 50, 0, "select_tab=3");
		Wait(() => Shown(Tails));
		Click(Tails + "[0]/m_go_tail/m_t_pic");
		// An unowned tail's pop has no use button.
		Assert.False(Shown("TailGetWayPop/m_btn_use"));
		Click("TailGetWayPop/m_btn_close");
		Click(Tails + "[2]/m_go_tail/m_t_pic");
		Assert.Equal(("Sparks", "Use"), (Text("TailGetWayPop/m_txt_name"), Text("TailGetWayPop/m_txt_use")));
		Click("TailGetWayPop/m_btn_use");
		Wait(() => !Shown("TailGetWayPop"));
		Assert.Equal(1, Sent<C2GSChangeTailAsk>().Single().tailId);
		Assert.True(At<StoreTailItem>(Tails + "[2]").isSelect);
		Click(Tails + "[2]/m_go_tail/m_t_pic");
		Assert.Equal("Take off", Text("TailGetWayPop/m_txt_use"));
		// The pop's tail preview holds exactly one child.
		Assert.Equal(1, shell.Find("TailGetWayPop/m_go_tail").transform.childCount);
		Click("TailGetWayPop/m_btn_use");
		Wait(() => Sent<C2GSChangeTailAsk>().Length == 2);
		Assert.Equal(-1, Sent<C2GSChangeTailAsk>().Last().tailId);
		Wait(() => !Shown("TailGetWayPop"));
		// with the random ball worn (as its change answer leaves it) the tail shows without a head
		Info.selfRoleVO.picId = -1;
		Click(Tails + "[0]/m_go_tail/m_t_pic");
		Assert.Equal("Banner", Text("TailGetWayPop/m_txt_name"));
		Assert.Equal((0, 1), (shell.Find("TailGetWayPop/m_go_head").transform.childCount, shell.Find("TailGetWayPop/m_go_tail").transform.childCount));
	}

	[Fact]
	public void BuyingEquipmentAddsItsUsesAndRefreshesTheEquipment_PictureShowsItsSkill()
	{
		const string Equips = Store + "StoreEquipWin/m_list_grid_equip/StoreEquipItem";
		OpenStore(400, 50, 0, "select_tab=2");
		// Only two equipment entries are listed: Boots and Magnet.
		Assert.Equal(("Boots", "Magnet"), (Text(Equips + "[0]/m_txt_name"), Text(Equips + "[1]/m_txt_name")));
		Assert.False(Shown(Equips + "[2]"));
		Click(Equips + "[1]/m_btn_buy");
		Assert.Equal("Buy this equipment for 20 diamonds?", Text("Alert/m_txt_content"));
		// Cancelling the 20-diamond Magnet alert sends nothing, so the single buy below is Boots,
		// id 2.
		Click("Alert/m_btn_cancel");
		Click(Equips + "[0]/m_btn_buy");
		Assert.Equal("Buy this equipment for 300 coins?", Text("Alert/m_txt_content"));
		Click("Alert/m_btn_ok");
		Wait(() => Sent<C2GSRefreshEquipsAsk>().Length > 0);
		Assert.Equal(2, Sent<C2GSBuyEquipAsk>().Single().equipId);
		Assert.Single(Sent<C2GSRefreshEquipsAsk>());
		Assert.Contains("ShowInfoTip \"Purchase successful\"", Screen());
		// After the buy, the client asks to refresh equipment. The refresh reply gives id 2 a day
		// of 5, shown as "5 uses left".
		Assert.Equal("5 uses left", Text(Equips + "[0]/m_txt_last_day"));
		Click(Equips + "[1]/m_t_pic");
		// Magnet's picture opens EquipInfoPop, which shows its skill.
		Assert.Equal("Attract", Text("EquipInfoPop/m_txt_skill_name"));
	}

	[Fact]
	public void QuantityStaysAtLeastOne_CostTurnsRedAboveTheBalanceOfItsCurrency_BuySendsIdAndCount()
	{
		OpenStore(400, 50, 0, "select_tab=4");
		// Costs carry NGUI colour tags: [0000ff] is blue and [ff0000] is red. Flower costs 2 per
		// unit, so one unit shows x2.
		Assert.Equal(("Flower", "1", "[0000ff]x2"), (Text(Items + "m_txt_dj_name"), Text(Items + "m_txt_dj_choose_num"), Text(Items + "m_txt_dj_cost")));
		// Minus at quantity 1 leaves 1. Two pluses then give 3, and 3 × 2 = 6.
		Click(Items + "m_btn_buy_dj_jian");
		Click(Items + "m_btn_buy_dj_jia");
		Click(Items + "m_btn_buy_dj_jia");
		Assert.Equal(("3", "[0000ff]x6"), (Text(Items + "m_txt_dj_choose_num"), Text(Items + "m_txt_dj_cost")));
		Click(Items + "m_list_grid_dj/StoreDJItem[1]");
		// Choosing another item resets the chosen quantity to 1; Horn shows 2 in stock.
		Assert.Equal(("Horn", "2", "1"), (Text(Items + "m_txt_dj_name"), Text(Items + "m_txt_dj_num"), Text(Items + "m_txt_dj_choose_num")));
		Click(Items + "m_list_grid_dj/StoreDJItem[2]");
		// energy costs coins: 100 of 400 is blue though above the 50 diamonds, 500 is red
		Assert.Equal("[0000ff]x100", Text(Items + "m_txt_dj_cost"));
		for (int i = 0; i < 4; i++) {
			Click(Items + "m_btn_buy_dj_jia");
		}
		Assert.Equal("[ff0000]x500", Text(Items + "m_txt_dj_cost"));
		// The red cost does not stop the buy. It is sent with item id 3 and count 5.
		Click(Items + "m_btn_buy_dj");
		Wait(() => Screen().Contains("ShowInfoTip \"Purchase successful\""));
		C2GSBuyItemShopAsk buy = Sent<C2GSBuyItemShopAsk>().Single();
		Assert.Equal((3, 5), (buy.id, buy.num));
	}
}
