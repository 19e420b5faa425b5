/*
 * Tests the ball avatars, the role pop, the evolve and compose window, the equipment tab, the bag
 * and the sell pop against a scripted server. Replies builds the reply map with knobs for coins,
 * the picId the change reply echoes, the bag later asks return and the evolve errorCode. BootRole
 * boots with it and waits for the login bag, the last login push, before any test acts. Small
 * helpers wrap lookups and click-then-wait, and Dispose clears the three static update flags tests
 * raise so they cannot leak into the next test.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Set the ball avatar, view a role, evolve or compose, equip skill equipment, the bag, selling items.
public class RoleTests : GameTest
{
	const string Roles = "RoleAndSkillWin/m_grid_role/";
	const string Equips = "RoleAndSkillWin/m_grid_skill/EquipItem";
	/// <summary>
	/// Item ids 1, 2 and 3 held 12, 3 and 1 times.
	/// </summary>
	const string Bag = "{ \"itemList\": [ { \"id\": 1, \"num\": 12 }, { \"id\": 2, \"num\": 3 }, { \"id\": 3, \"num\": 1 } ] }";

	// After login the server pushes the role (coin given, ball Slime, Boots worn), its heads (Slime, Kitty,
	// Puppy for 3 days), equipment (Boots, Magnet) and bag (12 cores, 3 crystals, 1 shard).
	static string Replies(int coin = 400, int picBack = 1101, string bag = Bag, int evolveCode = 0)
	{
		// The login bag push always uses Bag; only a later C2GSGetItemPackageAsk returns the bag
		// argument, so a custom bag shows up only after the game asks for it.
		return @"{
		""C2GSSetAddrAsk"": [
			{ ""msg"": ""GS2CRoleInfoBack"", ""fields"": { ""role"": { ""roleid"": 5001, ""lv"": 6, ""coin"": " + coin + @", ""picId"": 1201, ""diyHeadId"": """", ""equipId"": 2, ""teamId"": -1 } } },
			{ ""msg"": ""GS2CRefreshCharacterBack"", ""fields"": { ""headIds"": [ { ""id"": 1201, ""day"": -1 }, { ""id"": 1101, ""day"": -1 }, { ""id"": 1102, ""day"": 3 } ] } },
			{ ""msg"": ""GS2CRefreshEquipsBack"", ""fields"": { ""equips"": [ { ""id"": 2, ""day"": -1 }, { ""id"": 3, ""day"": 4 } ] } },
			{ ""msg"": ""GS2CGetItemPackageBack"", ""fields"": " + Bag + @" } ],
		""C2GSGetItemPackageAsk"": [ { ""msg"": ""GS2CGetItemPackageBack"", ""fields"": " + bag + @" } ],
		""C2GSChangePicAsk"": [ { ""msg"": ""GS2CChangePicBack"", ""fields"": { ""picId"": " + picBack + @" } } ],
		""C2GSChangeEquipAsk"": [ { ""msg"": ""GS2CChangeEquipBack"", ""fields"": { ""equipId"": 3 } } ],
		""C2GSRefreshCharacterAsk"": [ { ""msg"": ""GS2CRefreshCharacterBack"", ""fields"": { ""headIds"": [ { ""id"": 1202, ""day"": -1 }, { ""id"": 1101, ""day"": -1 } ] } } ],
		""C2GSRefreshEquipsAsk"": [ { ""msg"": ""GS2CRefreshEquipsBack"", ""fields"": { ""equips"": [ { ""id"": 1, ""day"": -1 } ] } } ],
		""C2GSEvoLutionAsk"": [ { ""msg"": ""GS2CEvoLutionBack"", ""errorCode"": " + evolveCode + @" } ],
		""C2GSComposeSkin"": [ { ""msg"": ""GS2CComposeSkin"" } ],
		""C2GSSellItemAsk"": [ { ""msg"": ""GS2CSellItemBack"" } ]
	}";
	}

	InfoModel Info { get { return Model<InfoModel>(); } }

	void BootRole(string replies = null)
	{
		Boot(replies ?? Replies());
		// Three items means GS2CGetItemPackageBack, the last login push, is in the model.
		Until(() => Info.itemDic.Count == 3);
	}

	T Find<T>(string path) where T : Component
	{
		// Throws on a missing path instead of returning null.
		return shell.Find(path).GetComponent<T>();
	}

	// What the store's role picture does: the role's pop with its AvatarVO.
	void OpenGetWay(AvatarVO vo)
	{
		// Frames(3) gives the pop time to build before the test reads it.
		Common.ui.OpenPopUpWindow("UI/Evolve/RoleGetWayPop", vo, true);
		Frames(3);
	}

	AvatarVO Head(int id)
	{
		// First throws for an unknown id. The list also holds heads the server never pushed, since
		// tests look up 1103 and 1203.
		return Info.selfRoleVO.headAvatarList.First(v => v.id == id);
	}

	string Label(string path)
	{
		GameObject go = shell.Find(path);
		// null when the object is not there, so waits can compare before the window is built.
		return go != null ? go.GetComponent<UILabel>().text : null;
	}

	// Clicks, then runs frames until the reply has done what the test waits for.
	void Click(string path, System.Func<bool> done)
	{
		Do("click " + path);
		// Until returns whether the wait succeeded, so a reply that never comes fails here instead
		// of in a later assert.
		Assert.True(Until(done));
	}

	bool Shown(string path)
	{
		GameObject go = shell.Find(path);
		// activeInHierarchy also reports false when a parent is hidden.
		return go != null && go.activeInHierarchy;
	}

	public override void Dispose()
	{
		// Runs after each test, even one that failed with a flag still raised.
		ClientSocketState.gm_player_head_update = 0;
		ClientSocketState.gm_player_equip_update = 0;
		ClientSocketState.gm_player_item_update = 0;
		base.Dispose();
	}

	[Fact]
	public void ChoosingAnOwnedBallSendsItAndMovesTheHighlight()
	{
		BootRole();
		Do("open UI/Info/RoleAndSkillWin");
		// Rows come in name order; Slime is row 2 and marked because picId is 1201.
		Assert.Equal(new[] { "Kitty", "Puppy", "Slime" }, new[] { 0, 1, 2 }.Select(i => Label(Roles + "AvatarItem[" + i + "]/m_txt_name")));
		// Puppy (1102) was pushed with day 3.
		Assert.Equal("3 days left", Label(Roles + "AvatarItem[1]/m_txt_day"));
		Assert.True(Find<AvatarItem>(Roles + "AvatarItem[2]").isSelect);
		Click(Roles + "AvatarItem[0]", () => Find<AvatarItem>(Roles + "AvatarItem[0]").isSelect);
		Assert.Equal(1101, Sent<C2GSChangePicAsk>().Single().picId);
		Assert.False(Find<AvatarItem>(Roles + "AvatarItem[2]").isSelect);
		// the choice holds when the tab is built again
		Do("click RoleAndSkillWin/m_grid_roletab/RoleTabItem[1]");
		Do("click RoleAndSkillWin/m_grid_roletab/RoleTabItem[0]");
		Assert.True(Find<AvatarItem>(Roles + "AvatarItem[0]").isSelect);
		// Clicking the ball already chosen sends nothing, so one ask stays.
		Do("click " + Roles + "AvatarItem[0]");
		Assert.Single(Sent<C2GSChangePicAsk>());
	}

	[Fact]
	public void TheRandomBallAndTheRolePopsUseButtonAlsoSetTheBall()
	{
		// picBack -1 makes the change reply confirm the random ball.
		BootRole(Replies(picBack: -1));
		Do("open UI/Info/RoleAndSkillWin");
		Click(Roles + "AvatarRandomItem", () => Find<AvatarRandomItem>(Roles + "AvatarRandomItem").isSelect);
		Assert.Equal(-1, Sent<C2GSChangePicAsk>().Single().picId);
		Assert.False(Find<AvatarItem>(Roles + "AvatarItem[2]").isSelect);
		OpenGetWay(Head(1101));
		Click("RoleGetWayPop/m_btn_use", () => !Shown("RoleGetWayPop"));
		// Last, because the random-ball ask came first.
		Assert.Equal(1101, Sent<C2GSChangePicAsk>().Last().picId);
		Assert.Contains(Lang.Get("m_chang_pic_succ"), Screen());
	}

	[Fact]
	public void TheRolePopShowsTheRoleAndItsFormsWithoutRequests()
	{
		BootRole();
		OpenGetWay(Head(1201));
		Assert.Equal(("Slime", "Permanent", "Permanent"), (Label("RoleGetWayPop/m_txt_name"), Label("RoleGetWayPop/m_txt_day"), Label("RoleGetWayPop/m_txt_last_day")));
		// Only the active stars are read: the form's first star lit, the other two not.
		Assert.Equal(new[] { "star_1", "star_0", "star_0" }, Find<RoleGetWayPop>("RoleGetWayPop").m_star_list.Where(s => s.gameObject.activeSelf).Select(s => s.spriteName));
		Assert.True(Shown("RoleGetWayPop/m_btn_evolve") && Shown("RoleGetWayPop/m_btn_view") && Shown("RoleGetWayPop/m_btn_use"));
		Assert.False(Shown("RoleGetWayPop/m_btn_buy"));
		// Browsing forms in the view pop must send nothing; the count is compared after.
		int sent = server.Received.Count;
		Do("click RoleGetWayPop/m_btn_view");
		// Next and pre stop at the ends: three next from Slime reach the Emperor and stay; three
		// pre come back to Slime and stay.
		string[] names = new[] { "next", "next", "next", "pre", "pre", "pre" }.Select(b => {
			Do("click RoleViewPop/m_btn_" + b);
			return Label("RoleViewPop/m_txt_name");
		}).ToArray();
		Assert.Equal(new[] { "Slime King", "Slime Emperor", "Slime Emperor", "Slime King", "Slime", "Slime" }, names);
		Assert.Equal(sent, server.Received.Count);
		// shown again for the same role, it draws the head again
		Do("click RoleViewPop/m_btn_close");
		Do("click RoleGetWayPop/m_btn_view");
		// One head child, not a second one added to the first.
		Assert.Equal(1, shell.Find("RoleViewPop/m_go_head").transform.childCount);
	}

	[Fact]
	public void TheRolePopsButtonsFollowHowTheRoleIsGot()
	{
		BootRole();
		OpenGetWay(Head(1102));
		// 1102 is a timed role: 60 diamonds for 7 days, with 3 days left.
		Assert.Equal(("60", "zuans", "7 days", "3 days left"), (Label("RoleGetWayPop/m_txt_cost"), Find<UISprite>("RoleGetWayPop/m_s_cost_type").spriteName,
			Label("RoleGetWayPop/m_txt_day"), Label("RoleGetWayPop/m_txt_last_day")));
		Assert.True(Shown("RoleGetWayPop/m_btn_buy") && Shown("RoleGetWayPop/m_btn_use"));
		Assert.False(Shown("RoleGetWayPop/m_btn_evolve") || Shown("RoleGetWayPop/m_btn_view"));
		Do("click RoleGetWayPop/m_btn_close");
		OpenGetWay(Head(1103));
		// 1103 is not owned and can only be won, so none of use, buy or days left is shown.
		Assert.Equal("Won in events", Label("RoleGetWayPop/m_txt_desc"));
		Assert.False(Shown("RoleGetWayPop/m_btn_use") || Shown("RoleGetWayPop/m_btn_buy") || Shown("RoleGetWayPop/m_txt_last_day"));
		AvatarVO top = Head(1203);
		// Set on the model's own VO, making the top form owned for this test.
		top.isGet = true;
		Do("click RoleGetWayPop/m_btn_close");
		OpenGetWay(top);
		Assert.True(Shown("RoleGetWayPop/m_btn_use") && Shown("RoleGetWayPop/m_btn_view"));
		// The top form has no next form, so evolve is hidden.
		Assert.False(Shown("RoleGetWayPop/m_btn_evolve"));
		Common.facade.SendNotification("mv_buy_role_succ", 1101);
		// The buy-success notification closes the pop.
		Assert.False(Shown("RoleGetWayPop"));
	}

	[Fact]
	public void EvolvingSpendsTheCostsAndShowsTheNextForm()
	{
		// picBack 1202 makes the change reply confirm the evolved form.
		BootRole(Replies(picBack: 1202));
		OpenGetWay(Head(1201));
		Do("click RoleGetWayPop/m_btn_evolve");
		Assert.False(Shown("RoleGetWayPop"));
		Assert.Equal(("Slime", "Slime King", "200"), (Label("EvolveRoleUIWin/m_txt_curname"), Label("EvolveRoleUIWin/m_txt_aftername"), Label("EvolveRoleUIWin/m_txt_cost")));
		// Held/needed per cost item: 12 of 5 cores, 3 of 2 crystals.
		Assert.Equal(new[] { "12/5", "3/2" }, new[] { 0, 1 }.Select(i => Label("EvolveRoleUIWin/m_list_cost/CostListItem[" + i + "]/m_txt_num")));
		Do("click EvolveRoleUIWin/m_list_cost/CostListItem[0]");
		Assert.True(Shown("CostInfoPop"));
		Click("EvolveRoleUIWin/m_btn_evolve", () => Label("EvolveRoleUIWin/m_txt_curname") == "Slime King");
		Assert.Contains(Lang.Get("m_evolve_succ_tip"), Screen());
		// After a successful evolve the game asks to switch the ball to the new form.
		Assert.True(Until(() => Sent<C2GSChangePicAsk>().Length > 0));
		Assert.Equal(1201, Sent<C2GSEvoLutionAsk>().Single().id);
		Assert.Single(Sent<C2GSRefreshCharacterAsk>());
		Assert.Equal(1202, Sent<C2GSChangePicAsk>().Single().picId);
		Assert.Equal("Slime Emperor", Label("EvolveRoleUIWin/m_txt_aftername"));
		// The next form's costs are read against the bag: 3 of 5 and 1 of 1.
		Assert.Equal(new[] { "3/5", "1/1" }, new[] { 0, 1 }.Select(i => Label("EvolveRoleUIWin/m_list_cost/CostListItem[" + i + "]/m_txt_num")));
		// Disabled because 3 of 5 falls short.
		Assert.False(Find<UIButton>("EvolveRoleUIWin/m_btn_evolve").isEnabled);
		Do("click EvolveRoleUIWin/m_btn_view");
		Assert.Equal("Slime King", Label("RoleViewPop/m_txt_name"));
	}

	[Fact]
	public void EvolveNeedsCoinsAndIsSentOnceUntilTheReply()
	{
		// 150 coins is below the 200 cost, and errorCode 1 makes every evolve reply a refusal.
		BootRole(Replies(coin: 150, evolveCode: 1));
		OpenGetWay(Head(1201));
		Do("click RoleGetWayPop/m_btn_evolve");
		Do("click EvolveRoleUIWin/m_btn_evolve");
		Assert.Contains(Lang.Get("coin_less_tip"), Screen());
		Assert.Empty(Sent<C2GSEvoLutionAsk>());
		Info.selfRoleVO.coin = 400;
		GameObject evolve = shell.Find("EvolveRoleUIWin/m_btn_evolve");
		UICamera.Click(evolve);
		// The second click lands before the reply, so only one ask goes out even after five more
		// frames.
		UICamera.Click(evolve);
		Until(() => Sent<C2GSEvoLutionAsk>().Length > 0);
		Frames(5);
		Assert.Single(Sent<C2GSEvoLutionAsk>());
		// a refused evolve frees the button and leaves the form
		Assert.True(Until(() => { UICamera.Click(evolve); return Sent<C2GSEvoLutionAsk>().Length > 1; }));
		Assert.Equal("Slime", Label("EvolveRoleUIWin/m_txt_curname"));
		Do("click EvolveRoleUIWin/m_btn_back");
		Assert.False(Shown("EvolveRoleUIWin"));
	}

	[Fact]
	public void ComposingTheEggShowsTheFirstFormAndTheTopFormEndsTheChain()
	{
		// The bag with 5 crystals comes only from the ask made when the window shows; the login
		// bag keeps 3.
		BootRole(Replies(coin: 1000, bag: "{ \"itemList\": [ { \"id\": 1, \"num\": 12 }, { \"id\": 2, \"num\": 5 }, { \"id\": 3, \"num\": 1 } ] }"));
		AvatarVO egg = AvatarVO.Parse(1203);
		// A fresh VO with isHeCheng set makes the window compose instead of evolve.
		egg.isHeCheng = true;
		OpenGetWay(egg);
		Do("click RoleGetWayPop/m_btn_evolve");
		Assert.Equal(("Not owned yet", "Slime", "100"), (Label("EvolveRoleUIWin/m_txt_not_get"), Label("EvolveRoleUIWin/m_txt_aftername"), Label("EvolveRoleUIWin/m_txt_cost")));
		Assert.False(Shown("EvolveRoleUIWin/m_curinfo"));
		// enabled once the bag asked on show has come (5 crystals)
		Assert.True(Until(() => Find<UIButton>("EvolveRoleUIWin/m_btn_evolve").isEnabled));
		Click("EvolveRoleUIWin/m_btn_evolve", () => Label("EvolveRoleUIWin/m_txt_curname") == "Slime");
		Assert.Contains(Lang.Get("m_hecheng_succ_tip"), Screen());
		Assert.True(Until(() => Sent<C2GSChangePicAsk>().Length > 0));
		// The compose ask carries 1200, not the 1203 the VO was parsed from.
		Assert.Equal(1200, Sent<C2GSComposeSkin>().Single().id);
		Assert.Equal(1201, Sent<C2GSChangePicAsk>().Single().picId);
		Assert.Equal("Slime King", Label("EvolveRoleUIWin/m_txt_aftername"));
		Click("EvolveRoleUIWin/m_btn_evolve", () => Label("EvolveRoleUIWin/m_txt_curname") == "Slime King");
		Click("EvolveRoleUIWin/m_btn_evolve", () => Label("EvolveRoleUIWin/m_txt_curname") == "Slime Emperor");
		// The two evolves after compose send 1201 then 1202.
		Assert.Equal(new[] { 1201, 1202 }, Sent<C2GSEvoLutionAsk>().Select(e => e.id));
		Assert.Contains(Lang.Get("m_evolve_top_tip"), Screen());
		Assert.Equal("Top form reached", Label("EvolveRoleUIWin/m_txt_tip_after"));
		Assert.False(Shown("EvolveRoleUIWin/m_afterinfo") || Shown("EvolveRoleUIWin/m_btn_view") || Find<UIButton>("EvolveRoleUIWin/m_btn_evolve").isEnabled);
	}

	[Fact]
	public void EquippingSendsTheEquipmentAndMovesTheMark()
	{
		BootRole();
		Do("open UI/Info/RoleAndSkillWin");
		Do("click RoleAndSkillWin/m_grid_roletab/RoleTabItem[1]");
		// Row 0 is locked by level, row 1 is equipment 2 (day -1), row 2 is equipment 3 with 4
		// left.
		Assert.Equal(("Unlocked at level 5", "Permanent", "4 uses left"), (Label(Equips + "[0]/txt_condition"), Label(Equips + "[1]/txt_day_forever"), Label(Equips + "[2]/m_txt_day")));
		Assert.True(Find<EquipItem>(Equips + "[1]").isSelect);
		Do("click " + Equips + "[0]");
		// A locked row sends nothing.
		Assert.Empty(Sent<C2GSChangeEquipAsk>());
		Click(Equips + "[2]", () => Find<EquipItem>(Equips + "[2]").isSelect);
		Assert.Equal(3, Sent<C2GSChangeEquipAsk>().Single().equipId);
		Assert.False(Find<EquipItem>(Equips + "[1]").isSelect);
		Click(Equips + "[2]", () => Sent<C2GSChangeEquipAsk>().Length == 2);
		// Clicking the worn equipment sends -1 to take it off.
		Assert.Equal(-1, Sent<C2GSChangeEquipAsk>().Last().equipId);
		// the answer comes after the role tab is shown: nothing of the equipment tab is there to mark
		StringWriter log = new StringWriter();
		TextWriter console = Console.Out;
		// Console output is captured so an exception logged while the late reply is handled fails
		// the test; finally restores the console.
		Console.SetOut(log);
		try {
			UICamera.Click(shell.Find(Equips + "[1]"));
			UICamera.Click(shell.Find("RoleAndSkillWin/m_grid_roletab/RoleTabItem[0]"));
			Assert.True(Until(() => Sent<C2GSChangeEquipAsk>().Length == 3));
			Frames(10);
		} finally {
			Console.SetOut(console);
		}
		Assert.DoesNotContain("Exception", log.ToString());
		Do("click RoleAndSkillWin/m_grid_roletab/RoleTabItem[1]");
		// The scripted reply always says equipId 3, so row 2 ends marked.
		Assert.True(Find<EquipItem>(Equips + "[2]").isSelect);
		Do("click " + Equips + "[2]/m_t_pic");
		Assert.Equal(("Attract", "Pull nearby food for 5 s"), (Label("EquipInfoPop/m_txt_skill_name"), Label("EquipInfoPop/m_txt_skill_info")));
		Do("click EquipInfoPop/m_btn_close");
		Do("click " + Equips + "[0]/m_btn_buy");
		// The buy button on a locked row opens the store's equipment page.
		Assert.True(Shown("StoreUIWin/m_win_panel/StoreEquipWin"));
	}

	[Fact]
	public void UpdateFlagsRefreshEachTabFromTheServer()
	{
		// Each flag is raised for one showing of the tab (a tab built while it stands asks again).
		BootRole();
		// Cleared right after the build, so only this one showing asks again.
		ClientSocketState.gm_player_head_update = 1;
		Common.ui.SwitchWin("UI/Info/RoleAndSkillWin", null, true);
		ClientSocketState.gm_player_head_update = 0;
		// The refresh reply owns 1202, so the Slime row reads Slime King.
		Assert.True(Until(() => Label(Roles + "AvatarItem[2]/m_txt_name") == "Slime King"));
		Assert.Single(Sent<C2GSRefreshCharacterAsk>());
		ClientSocketState.gm_player_equip_update = 1;
		UICamera.Click(shell.Find("RoleAndSkillWin/m_grid_roletab/RoleTabItem[1]"));
		ClientSocketState.gm_player_equip_update = 0;
		Assert.True(Until(() => Label(Equips + "[0]/txt_day_forever") == "Permanent"));
		Assert.Single(Sent<C2GSRefreshEquipsAsk>());
		// The refresh leaves only equipment 1 owned, so row 2 now offers buy.
		Assert.True(Shown(Equips + "[2]/m_btn_buy"));
	}

	[Fact]
	public void TheBagListsItemsByQualityWithTheFirstInThePanel()
	{
		BootRole();
		// The flag makes opening the bag ask the server.
		ClientSocketState.gm_player_item_update = 1;
		Do("open UI/Evolve/ItemListWin");
		Assert.True(Until(() => Label("ItemListWin/m_txt_name") == "Crown Shard"));
		Assert.Single(Sent<C2GSGetItemPackageAsk>());
		// Highest quality first: k_3, k_2, k_1.
		Assert.Equal(new[] { "k_3", "k_2", "k_1" }, new[] { 0, 1, 2 }.Select(i => Find<UISprite>("ItemListWin/m_list_grid/ItemListItem[" + i + "]/m_s_kuang").spriteName));
		Assert.Equal(("Crown Shard", "Owned: 1"), (Label("ItemListWin/m_txt_name"), Label("ItemListWin/m_txt_num")));
		Do("click ItemListWin/m_list_grid/ItemListItem[2]");
		Assert.Equal(("Slime Core", "Owned: 12", "Composes and evolves slimes"), (Label("ItemListWin/m_txt_name"), Label("ItemListWin/m_txt_num"), Label("ItemListWin/m_txt_info")));
	}

	[Fact]
	public void SellingChoosesACountBetweenOneAndTheHeldNumber()
	{
		BootRole();
		Do("open UI/Evolve/ItemListWin");
		Do("click ItemListWin/m_list_grid/ItemListItem[2]");
		Do("click ItemListWin/m_btn_sale");
		string[] shown = new[] { "minus", "add", "add", "max", "add", "minus" }.Select(b => {
			Do("click ItemSalePop/m_btn_" + b);
			return Label("ItemSalePop/m_txt_sale_choose") + " " + Label("ItemSalePop/m_txt_get_num");
		}).ToArray();
		// Each unit pays 10. Minus at 1 stays 1, add moves by one, max jumps to all 12, add at 12
		// stays, minus gives 11.
		Assert.Equal(new[] { "1/12 10", "2/12 20", "3/12 30", "12/12 120", "12/12 120", "11/12 110" }, shown);
		Click("ItemSalePop/m_btn_sale", () => !Shown("ItemSalePop"));
		C2GSSellItemAsk sell = Sent<C2GSSellItemAsk>().Single();
		Assert.Equal((1, 11), (sell.itemId, sell.count));
		Assert.Contains(Lang.Get("m_item_succ_tip"), Screen());
		// 12 held minus 11 sold leaves 1.
		Assert.Equal(("Owned: 1", "x1"), (Label("ItemListWin/m_txt_num"), Label("ItemListWin/m_list_grid/ItemListItem[2]/m_txt_num")));
	}

	[Fact]
	public void SellingTheLastOneTakesItOffTheList()
	{
		BootRole();
		Do("open UI/Evolve/ItemListWin");
		// Without a row clicked, the sale uses the first item, the shard (id 3, one held), so the
		// count is 1.
		Do("click ItemListWin/m_btn_sale");
		Click("ItemSalePop/m_btn_sale", () => !Shown("ItemSalePop"));
		Assert.Equal((3, 1), (Sent<C2GSSellItemAsk>().Single().itemId, Sent<C2GSSellItemAsk>().Single().count));
		// Two rows are left once item 3 is gone.
		Assert.Equal(2, shell.Find("ItemListWin/m_list_grid").transform.childCount);
		Assert.False(Info.itemDic.ContainsKey(3));
		Assert.Contains(Lang.Get("m_item_succ_tip"), Screen());
		Assert.Contains(Lang.Get("m_item_succ_none", "Crown Shard"), Screen());
		Frames(60);
		// The tips are gone after 60 frames.
		Assert.DoesNotContain("ShowInfoTip", Screen());
	}
}
