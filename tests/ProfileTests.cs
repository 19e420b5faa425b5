/*
 * Drives the profile windows against a scripted server. Replies maps each request class to the
 * messages sent back, and Refresh builds a role-refresh push that differs from the login role only
 * in the fields given. BootRole lays a test's overrides over that map, boots, and waits until both
 * login pushes have landed. Tests then act through Do or UICamera, poll with Until for replies,
 * and check label texts, rows, sent requests and facade notifications caught by Notes. A test that
 * sets a static ClientSocketState flag clears it in finally, so later tests start from the
 * default.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Game.FrameWork.Interfaces;
using UnityEngine;
using Xunit;

// Profile, battle records, achievements, nickname, role pushes; head and frame; posters, level-up, help, share.
public class ProfileTests : GameTest
{
	// After login the server pushes the role (5001, lv 6, 120 diamonds, head picture 11001) and its heads.
	static readonly string Replies = @"{
		'C2GSSetAddrAsk': [
			{ 'msg': 'GS2CRoleInfoBack', 'fields': { 'role': { 'roleid': 5001, 'picId': 1201, 'lv': 6, 'rmb': 120, 'headId': 11001, 'diyHeadId': '', 'kuangId': -1, 'tailId': 1 }, 'sporeId': 1, 'Flower': 4 } },
			{ 'msg': 'GS2CRefreshCharacterBack', 'fields': { 'headIds': [ { 'id': 1101, 'day': -1 }, { 'id': 1202, 'day': -1 } ] } } ],
		'C2GSBattleInfoAsk': [ { 'msg': 'GS2CBattleInfoBack', 'fields': { 'battleInfo': [
			{ 'nick': 'Alice', 'rank': 1, 'eatedNum': 12, 'roomType': 1, 'tz': 3400 }, { 'nick': 'Bob', 'rank': 5, 'eatedNum': 3, 'roomType': 2, 'tz': 900 } ] } } ],
		'C2GSGetAchievementAsk': [ { 'msg': 'GS2CGetAchievementBack', 'fields': { 'achievementInfo': [
			{ 'id': 1, 'num': 1, 'state': 0 }, { 'id': 2, 'num': 100, 'state': 0 }, { 'id': 3, 'num': 40, 'state': -1 } ] } } ],
		'C2GSGetAchievementRewardAsk': [ { 'msg': 'GS2CGetAchievementRewardBack' } ],
		'C2GSGetNicknameAsk': [ { 'msg': 'GS2CGetNicknameBack', 'fields': { 'nickname': 'Otter' } } ],
		'C2GSChangeNickNameAsk': [ { 'msg': 'GS2CChangeNickNameBack' }, " + Refresh(rmb: 40) + @" ],
		'C2GSRoleInfoAsk': [ " + Refresh(lv: 7, spore: 2, tail: 3) + ", " + Refresh(lv: 7, spore: 2, tail: 3) + @" ],
		'C2GSGetReplacePhotoWallAsk': [ { 'msg': 'GS2CGetReplacePhotoWallBack', 'fields': { 'cosPicList': [ 'photo_a', 'photo_b' ] } } ],
		'C2GSChangeDiyPicIdAsk': [ " + Refresh(head: 12002) + @", { 'msg': 'GS2CChangeDiyPicIdBack' } ],
		'C2GSChangeCosDiyPicIdAsk': [ " + Refresh(diy: "photo_b") + @", { 'msg': 'GS2CChangeCosDiyPicIdBack' } ],
		'C2GSGetMyTouhuanListAsk': [ { 'msg': 'GS2CGetMyTouhuanListBack', 'fields': { 'touhuanList': [ 1, 3 ] } } ],
		'C2GSChangeTouhuanAsk': [ " + Refresh(kuang: 3) + @", { 'msg': 'GS2CChangeTouhuanBack' } ],
		'C2GSGetBillBoardListAsk': [ { 'msg': 'GS2CGetBillBoardListBack', 'fields': { 'billBoardList': [
			{ 'type': 0, 'perfabId': 1, 'str_link': '', 'gotoWin': 1 }, { 'type': 1, 'perfabId': 0, 'str_link': 'http://posters.example.com/a.png', 'gotoWin': 0 } ] } } ]
	}";

	/// <summary>
	/// Every default equals the login role, so a call states only what changed; e.g. Refresh(rmb:
	/// 40) is the role after an 80-diamond nickname change taken from 120.
	/// </summary>
	static string Refresh(int lv = 6, int rmb = 120, int head = 11001, string diy = "", int kuang = -1, int spore = 1, int tail = 1)
	{
		// Written with single quotes like Replies, because BootRole swaps every single quote for a
		// double quote before parsing.
		return "{ 'msg': 'GS2CRefreshRoleInfoBack', 'fields': { 'roleInfo': { 'roleid': 5001, 'picId': 1201, 'lv': " + lv + ", 'rmb': " + rmb + ", 'headId': " + head
			+ ", 'diyHeadId': '" + diy + "', 'kuangId': " + kuang + ", 'sporeId': " + spore + ", 'tailId': " + tail + " } } }";
	}

	/// <summary>
	/// Looked up on each use, so it always reads the model of the game the current test booted.
	/// </summary>
	InfoModel Info { get { return Model<InfoModel>(); } }

	// extra: request class -> replies laid over Replies.
	void BootRole(string extra = "{}")
	{
		// The quote swap applies to all text, so a reply value cannot itself hold an apostrophe.
		JsonObject all = JsonNode.Parse(Replies.Replace('\'', '"')).AsObject();
		// Each key in extra replaces the whole reply list for that request class. ToList takes the
		// pairs first, and DeepClone is needed because a JsonNode can have only one parent; adding
		// the node still owned by extra would throw.
		foreach (var kv in JsonNode.Parse(extra.Replace('\'', '"')).AsObject().ToList()) {
			all[kv.Key] = kv.Value.DeepClone();
		}
		Boot(all.ToJsonString());
		// Role id 5001 comes from GS2CRoleInfoBack and an owned head from
		// GS2CRefreshCharacterBack, so both login pushes have been handled.
		Until(() => Info.selfRoleVO.roleId == 5001 && Info.selfRoleVO.headAvatarList.Any(h => h.isGet));
	}

	string[] Texts(string path)
	{
		// No null check here, unlike Rows: a missing path fails with an exception instead of
		// giving an empty array.
		return shell.Find(path).GetComponentsInChildren<UILabel>().Select(l => l.text).ToArray();
	}

	T[] Rows<T>(string grid) where T : Component
	{
		GameObject go = shell.Find(grid);
		// An empty array when the grid is not built yet lets Until predicates poll before the
		// window exists.
		return go == null ? new T[0] : go.GetComponentsInChildren<T>();
	}

	/// <summary>
	/// Records each notification of the listed types as "type body"; a Hashtable body is written as
	/// oldsporeId&gt;newsporeId, e.g. "vv_refresh_role_spore 1&gt;2".
	/// </summary>
	class Notes : INoticeResponder
	{
		public List<string> got = new List<string>();
		string[] types;
		public Notes(params string[] t) { types = t; }
		public IList<string> NotificationList() { return types; }
		public void NotifyHandler(INotification note) { got.Add(note.Type + " " + (note.Body is System.Collections.Hashtable h ? h["oldsporeId"] + ">" + h["newsporeId"] : note.Body)); }
	}

	[Fact]
	public void TheProfileShowsTheOverviewTabAndBackGoesToTheMainWindow()
	{
		Boot();
		Do("open UI/Info/InfoUIWin");
		// The tab grid shows only the overview tab label.
		Assert.Equal(new[] { Lang.Get("zhxx_tip") }, Texts("InfoUIWin/m_tab_grid"));
		Assert.NotNull(shell.Find("InfoUIWin/m_win_panel/ZhxxUIWin"));
		Do("click InfoUIWin/m_btn_back");
		Assert.Equal("MainUIWin", Screen().Trim());
	}

	[Fact]
	public void BattleRecordsListTheRows()
	{
		BootRole();
		Do("open UI/Info/BsxxUIWin");
		Until(() => Rows<BsxxItem>("BsxxUIWin/m_grid_list").Length == 2);
		// Label order follows the row's hierarchy: nick, the room-type text for roomType 1, rank
		// 1, tz 3400, eatedNum 12.
		Assert.Equal(new[] { "Alice", Lang.Get("room_tip_type1"), "1", "3400", "12" }, Texts("BsxxUIWin/m_grid_list/BsxxItem[0]"));
		Assert.Equal("Bob", Texts("BsxxUIWin/m_grid_list/BsxxItem[1]")[0]);
	}

	[Fact]
	public void ClaimingAnAchievementTipsAsksAgainAndOffersItsShareText()
	{
		BootRole();
		Do("open UI/Info/AchievementUIWin");
		string row = "AchievementUIWin/m_looper_list/m_element_grid/AchievementItem";
		// Row 2 existing means all three achievements are built.
		Until(() => shell.Find(row + "[2]") != null);
		// achievement 2's rewards "1,2,1;0,1201,1": two items
		Assert.Equal(2, shell.Find(row + "[1]/m_grid_list").transform.childCount);
		Do("click " + row + "[0]/m_btn_get");
		// The first ask came from opening the window; the second follows the claim reply, together
		// with the share pop.
		Until(() => shell.Find("SharePop") != null && Sent<C2GSGetAchievementAsk>().Length == 2);
		Assert.Equal(1, Sent<C2GSGetAchievementRewardAsk>().Single().id);
		Assert.Contains(Lang.Get("m_get_succ_tip"), Screen());
		string desc = StaticDataModel.mStaticAchievementDic[1].sharedesc;
		Assert.Equal(desc, Texts("SharePop/m_txt_desc")[0]);
		Do("click SharePop/m_btn_ok");
		Assert.Equal(desc, Common.shareTools.lastShareText);
		Do("click SharePop/m_btn_cancel");
		Assert.Null(shell.Find("SharePop"));
		// Achievement 2 has no share text.
		Do("click " + row + "[1]/m_btn_get");
		// A third ask shows that achievement 2's claim was answered, yet no share pop opens.
		Until(() => Sent<C2GSGetAchievementAsk>().Length == 3);
		Assert.Null(shell.Find("SharePop"));
	}

	[Fact]
	public void ClaimsGoOneAtATimeOnlyOnDoneRowsAndAFailureFreesTheButton()
	{
		// errorCode 1 on the reward reply makes every claim in this test fail.
		BootRole("{ 'C2GSGetAchievementRewardAsk': [ { 'msg': 'GS2CGetAchievementRewardBack', 'errorCode': 1 } ] }");
		Do("open UI/Info/AchievementUIWin");
		string row = "AchievementUIWin/m_looper_list/m_element_grid/AchievementItem";
		Until(() => shell.Find(row + "[2]") != null);
		// Row 2 is achievement 3 with state -1, so its button is disabled and clicking it sends
		// nothing.
		Assert.False(shell.Find(row + "[2]/m_btn_get").GetComponent<UIButton>().isEnabled);
		UICamera.Click(shell.Find(row + "[2]/m_btn_get"));
		UICamera.Click(shell.Find(row + "[0]/m_btn_get"));
		Notes fail = new Notes("mv_get_achievement_reward_fail");
		AppFacade.Instance().RegisterResponder(fail);
		// Clicked while the claim for achievement 1 is still unanswered, so it is dropped: only
		// one claim is sent.
		UICamera.Click(shell.Find(row + "[1]/m_btn_get"));
		Until(() => fail.got.Count > 0);
		AppFacade.Instance().RemoveResponder(fail);
		Assert.Single(Sent<C2GSGetAchievementRewardAsk>());
		// After the failure reply the button works again and this claim goes out as id 2.
		Do("click " + row + "[1]/m_btn_get");
		Until(() => Sent<C2GSGetAchievementRewardAsk>().Length > 1);
		Assert.Equal(new[] { 1, 2 }, Sent<C2GSGetAchievementRewardAsk>().Select(a => a.id));
		Assert.DoesNotContain(Lang.Get("m_get_succ_tip"), Screen());
	}

	// Opens the pop once it has fetched a name.
	void OpenNick()
	{
		Do("open UI/Info/ChangeNickPop pop");
		// The name in the input is the one from the GS2CGetNicknameBack reply.
		Until(() => shell.Find("ChangeNickPop/m_input_nick").GetComponent<UIInput>().value == "Otter");
	}

	[Fact]
	public void APaidNicknameChangeAsksFirstThenTipsAndCloses()
	{
		BootRole();
		OpenNick();
		Do("type ChangeNickPop/m_input_nick Swift");
		Do("click ChangeNickPop/m_btn_ok");
		Assert.Equal(Lang.Get("m_change_nick_cost_tip", 80), Texts("Alert/m_txt_content")[0]);
		// Confirming sends the change; its reply includes Refresh(rmb: 40), which the later test
		// relies on.
		Do("click Alert/m_btn_ok");
		Until(() => shell.Find("ChangeNickPop") == null);
		Assert.Equal("Swift", Sent<C2GSChangeNickNameAsk>().Single().nickname);
		Assert.Contains(Lang.Get("m_nick_change_tip"), Screen());
	}

	[Fact]
	public void NicknameNeedsANameAndDiamondsUnlessFreeAndRefreshFetchesAnother()
	{
		BootRole();
		OpenNick();
		Do("type ChangeNickPop/m_input_nick");
		Do("click ChangeNickPop/m_btn_ok");
		Assert.Contains(Lang.Get("nick_none_tip"), Screen());
		Do("click ChangeNickPop/m_btn_ref");
		Until(() => shell.Find("ChangeNickPop/m_input_nick").GetComponent<UIInput>().value == "Otter");
		// One ask from opening the pop and one from the refresh button.
		Assert.Equal(2, Sent<C2GSGetNicknameAsk>().Length);
		Do("click ChangeNickPop/m_btn_close");
		try {
			// With this flag set the change is free: the ok button is hidden and the free button
			// sends without an Alert. finally clears it so no other test sees a free change.
			ClientSocketState.gm_player_change_nick_update = 1;
			OpenNick();
			Assert.False(shell.Find("ChangeNickPop/m_btn_ok").activeSelf);
			Do("click ChangeNickPop/m_btn_free");
			Until(() => shell.Find("ChangeNickPop") == null);
			Assert.Null(shell.Find("Alert"));
		} finally {
			ClientSocketState.gm_player_change_nick_update = 0;
		}
		// The change left 40 diamonds.
		OpenNick();
		// 40 diamonds is below the 80 cost, so the tip shows and no second change is sent.
		Do("click ChangeNickPop/m_btn_ok");
		Assert.Contains(Lang.Get("rmb_less_tip"), Screen());
		Assert.Single(Sent<C2GSChangeNickNameAsk>());
	}

	[Fact]
	public void RolePushesFillTheRoleAndRaiseItsChanges()
	{
		BootRole();
		RoleVO role = Info.selfRoleVO;
		// Flower sits beside the role object in GS2CRoleInfoBack, not inside it, yet still fills
		// flowernum.
		Assert.Equal((6, 120, 1, 4), (role.lv, role.rmb, role.sporeId, role.flowernum));
		Notes notes = new Notes("vv_refresh_role_spore", "vv_refresh_role_tail", "mv_refresh_role_info_succ");
		AppFacade.Instance().RegisterResponder(notes);
		Info.DoRoleInfoAsk();
		Until(() => notes.got.Count == 4);
		AppFacade.Instance().RemoveResponder(notes);
		// Both pushes carry lv 7, spore 2 and tail 3. The first raises the spore change 1>2, the
		// tail 3 and the info notification; the second, identical push changes no spore or tail,
		// so only the info notification follows.
		Assert.Equal(new[] { "vv_refresh_role_spore 1>2", "vv_refresh_role_tail 3", "mv_refresh_role_info_succ 7", "mv_refresh_role_info_succ 0" }, notes.got);
		Assert.Equal(7, Info.selfRoleVO.lv);
	}

	string HeadGrid = "ChooseHeadPop/m_looper_view/m_element_grid";

	string[] Heads()
	{
		return Rows<ChooseHeadItem>(HeadGrid).Select(h => h.m_t_avatar.mainTexture.name).ToArray();
	}

	int Chosen<T>(string grid) where T : Component
	{
		// Index of the first row whose m_is_select sprite is fully visible, or -1 when no row is
		// marked.
		return System.Array.FindIndex(Rows<T>(grid), r => r.GetComponentsInChildren<UISprite>().Any(s => s.name == "m_is_select" && s.alpha == 1f));
	}

	[Fact]
	public void ChoosingASystemHeadSendsItsPictureAndMarksIt()
	{
		BootRole();
		Do("open UI/Info/ChooseHeadPop pop");
		Until(() => Heads().Length == 3);
		// 1101 owned; the 1201 chain up to its owned star 2 (1202), not the star-0 egg nor star 3.
		Assert.Equal(new[] { "11001", "12001", "12002" }, Heads());
		// Row 0 is head 11001, the login headId.
		Assert.Equal(0, Chosen<ChooseHeadItem>(HeadGrid));
		// Clicking the head already chosen sends nothing, which is why a single change ask is
		// expected.
		Do("click " + HeadGrid + "/ChooseHeadItem[0]");
		Do("click " + HeadGrid + "/ChooseHeadItem[2]");
		Until(() => Chosen<ChooseHeadItem>(HeadGrid) == 2);
		Assert.Equal(12002, Sent<C2GSChangeDiyPicIdAsk>().Single().diyPicId);
	}

	[Fact]
	public void ChoosingAPhotoSendsItAndLeavesNoSystemHeadMarked()
	{
		BootRole();
		Do("open UI/Info/ChooseHeadPop pop");
		Until(() => Heads().Length == 3);
		Do("click ChooseHeadPop/m_grid_tab/ChangeHeadTabItem[1]");
		// The two rows are the photo wall's photo_a and photo_b.
		Until(() => Rows<ChooseDiyHeadItem>(HeadGrid).Length == 2);
		// diyHeadId is empty at login, so no photo is marked.
		Assert.Equal(-1, Chosen<ChooseDiyHeadItem>(HeadGrid));
		// Kept to detect the rebuild: a destroyed Unity object compares equal to null.
		ChooseDiyHeadItem photo = Rows<ChooseDiyHeadItem>(HeadGrid)[0];
		Do("click " + HeadGrid + "/ChooseDiyHeadItem[1]");
		// the answer rebuilds the photos, the tab that is showing
		Assert.True(Until(() => photo == null));
		Assert.Equal("photo_b", Sent<C2GSChangeCosDiyPicIdAsk>().Single().diyPicId);
		Assert.Empty(Rows<ChooseHeadItem>(HeadGrid));
		// The reply's Refresh(diy: "photo_b") marks row 1.
		Assert.Equal(1, Chosen<ChooseDiyHeadItem>(HeadGrid));
		Do("click ChooseHeadPop/m_grid_tab/ChangeHeadTabItem[0]");
		Until(() => Heads().Length == 3);
		// While a photo is the head, no system head is marked.
		Assert.Equal(-1, Chosen<ChooseHeadItem>(HeadGrid));
	}

	[Fact]
	public void FramesListEveryFrameAndOnlyOwnedOnesAreChosen()
	{
		BootRole();
		string grid = "ChooseKuangPop/m_looper_kuang_view/m_element_grid";
		Do("open UI/Info/ChooseKuangPop pop");
		Until(() => Rows<ChooseHeadKuangItem>(grid).Length == 4);
		ChooseHeadKuangItem[] rows = Rows<ChooseHeadKuangItem>(grid);
		Assert.Equal(new[] { "Team", "Gold", "Silver", "No Frame" }, rows.Select(r => r.m_txt_name.text));
		// The owned marks follow the touhuanList reply; the "No Frame" row shows as owned too.
		Assert.Equal(new[] { true, false, true, true }, rows.Select(r => r.m_go_has.activeSelf));
		// kuangId -1 at login marks the "No Frame" row.
		Assert.Equal(3, Chosen<ChooseHeadKuangItem>(grid));
		// Row 1 is not owned, so this click sends nothing; row 0's click sends 3, and
		// Refresh(kuang: 3) marks it.
		Do("click " + grid + "/ChooseHeadKuangItem[1]");
		Do("click " + grid + "/ChooseHeadKuangItem[0]");
		Until(() => Chosen<ChooseHeadKuangItem>(grid) == 0);
		// Clicking the frame already worn sends nothing, so one ask stays.
		Do("click " + grid + "/ChooseHeadKuangItem[0]");
		Assert.Equal(3, Sent<C2GSChangeTouhuanAsk>().Single().touhuanId);
	}

	[Fact]
	public void PostersShowInTurnAndTheStoreOneOpensTheStore()
	{
		BootRole();
		Info.DoGetBillBoardListAsk();
		// Both board entries are queued before the pop opens.
		Until(() => Info.billBoardQueue.Count == 2);
		Do("open UI/Info/PosterPop pop");
		// The first entry is type 0 with perfabId 1, shown as a prefab under posterlayer/1.
		Assert.NotNull(shell.Find("PosterPop/posterlayer/1/tail2"));
		Do("click PosterPop/m_btn_gotowin");
		Do("click PosterPop/m_btn_close");
		PosterPop pop = shell.Find("PosterPop").GetComponent<PosterPop>();
		// After closing the first poster, the second, an image one, shows: image on, no texture
		// loaded yet, prefab layer empty.
		Assert.True(pop.m_t_img.gameObject.activeSelf && pop.m_t_img.mainTexture == null && pop.posterlayer.transform.childCount == 0);
		Do("click PosterPop/m_btn_gotowin");
		// The store opens and the pop closes itself.
		Assert.StartsWith("StoreUIWin", Screen());
		Assert.Null(shell.Find("PosterPop"));
		Do("open UI/Info/PosterPop pop");
		// With the queue used up, opening the pop again shows nothing.
		Assert.Null(shell.Find("PosterPop"));
	}

	[Fact]
	public void LevelUpShowsTheLevelAndGoesAfterTwoSeconds()
	{
		Boot();
		Do("open UI/Main/LVUpPop tip 12");
		Assert.Equal(Lang.Get("txt_lv_tip") + 12, Texts("LVUpPop/m_txt_lv")[0]);
		// Still shown after 45 frames and gone by 55.
		Frames(45);
		Assert.NotNull(shell.Find("LVUpPop"));
		Frames(10);
		Assert.Null(shell.Find("LVUpPop"));
	}

	[Fact]
	public void HelpLoadsTheHelpPageAndAnyTapCloses()
	{
		Boot();
		Do("open UI/Info/HelpPop pop");
		WebViewObject web = shell.Find("HelpPop/web_layer/WebViewObject").GetComponent<WebViewObject>();
		// The URL is the help page under resTxtHost, followed by a query string.
		Assert.StartsWith(Common.resTxtHost + "help.html?", web.url);
		Do("click HelpPop/m_btn_close");
		// The web view object is destroyed along with the pop.
		Assert.True(shell.Find("HelpPop") == null && web == null);
		Do("open UI/Info/HelpPop pop");
		// A tap on the pop itself, not only its close button, closes it.
		Do("click HelpPop");
		Assert.Null(shell.Find("HelpPop"));
	}
}
