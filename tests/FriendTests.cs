/*
 * Tests that drive the friend window and its pops through the host's commands against scenario
 * replies, then check the requests the server received, the screen text and FriendModel's state.
 * Each scenario is built from JSON property fragments (Frames2, Page, Follow), joined with commas
 * and wrapped in braces for Boot. Boot answers each request class with its listed reply. A list
 * reply must be followed by the frames reply before any row is drawn, so most tests wait with
 * OpenFriends.
 */
using System.Linq;
using Xunit;

// The friend window's paged tabs, unfollowing several, the search pop, the invitation code, the new-follower toast.
public class FriendTests : GameTest
{
	/// <summary>
	/// Host path of the friend list's row items; appending "[n]" picks the nth row.
	/// </summary>
	const string Rows = "FriendUIWin/m_looper_view/m_element_grid/FriendItem";
	const string Frames2 = """ "C2GSGetOtherRoleBaseInfoListAsk": [ { "msg": "GS2CGetOtherRoleBaseInfoListBack", "fields": { "roleBaseList": [ { "roleId": 11, "kuangId": 2 }, { "roleId": 12, "kuangId": 3 } ] } } ] """;

	/// <summary>
	/// Builds one role object for a list reply. The $$ raw string keeps single braces literal, and
	/// {{id}} and {{nick}} are interpolated.
	/// </summary>
	static string Row(long id, string nick)
	{
		return $$"""{ "roleId": {{id}}, "nickname": "{{nick}}", "lv": 3, "sex": 1, "picId": 1001, "cosDiyPicId": "" }""";
	}

	static string Page(string ask, string back, string list, int draw, int count, params string[] rows)
	{
		return $$""" "{{ask}}": [ { "msg": "{{back}}", "fields": { "draw": {{draw}}, "drawCount": {{count}}, "{{list}}": [ {{string.Join(", ", rows)}} ] } } ] """;
	}

	/// <summary>
	/// Answers the follow tab's list request with the same three roles, 11 to 13, on any page.
	/// </summary>
	static string Follow(int draw, int count)
	{
		return Page("C2GSGetNewFriendAsk", "GS2CGetNewFriendBack", "friends", draw, count, Row(11, "Ann"), Row(12, "Ben"), Row(13, "Cal"));
	}

	/// <summary>
	/// A push that names a new follower. It is used both in the connect pushes and as a list reply.
	/// </summary>
	const string Push = """{ "msg": "GS2CSendGuanzhuInfo", "fields": { "roleId": 91, "nickname": "Kira" } }""";

	/// <summary>
	/// Waits, at most 300 frames, until the third row's nickname is on screen. This needs both the
	/// list reply and the frames reply.
	/// </summary>
	void OpenFriends()
	{
		Do("open UI/Friend/FriendUIWin");
		Assert.True(Until(() => Screen().Contains("Cal")));
	}

	[Fact]
	public void FollowTabShowsAPageOfRowsWithTheirFrames()
	{
		Boot("{" + Follow(1, 2) + "," + Frames2 + "}");
		OpenFriends();
		C2GSGetNewFriendAsk ask = Sent<C2GSGetNewFriendAsk>().Single();
		// The first request asks page 1 with a page size of 8.
		Assert.Equal((1, 8), (ask.page, ask.size));
		// The frames request carries every id from the list reply, in list order.
		Assert.Equal(new long[] { 11, 12, 13 }, Sent<C2GSGetOtherRoleBaseInfoListAsk>().Single().roleIds);
		Assert.Contains("m_txt_page \"1/2\"", Screen());
		// 11 maps to 2 and 12 maps to 3; 13 has no frame entry and shows -1.
		Assert.Equal(new[] { 2, 3, -1 }, Model<FriendModel>().showFriendList.Select(f => f.kuangId));
		Do("click " + Rows + "[1]");
		Assert.Contains("SocialUIWin", Screen());
	}

	[Fact]
	public void RowsWaitForTheFramesReply()
	{
		// No frames reply is scripted, so the rows have nothing to wait for.
		Boot("{" + Follow(1, 1) + "}");
		Do("open UI/Friend/FriendUIWin");
		Assert.True(Until(() => Sent<C2GSGetOtherRoleBaseInfoListAsk>().Length == 1));
		Frames(20);
		// After 20 more frames the grid is still empty.
		Assert.DoesNotContain("FriendItem", Screen());
	}

	[Fact]
	public void MarkedRowsAcrossPagesAreUnfollowedAndThePageReloads()
	{
		Boot("{" + Follow(1, 2) + "," + Frames2 + """, "C2GSDeleteGuanzhuAsk": [ { "msg": "GS2CDeleteGuanzhuBack" } ] }""");
		OpenFriends();
		Do("click FriendUIWin/m_btn_del");
		Do("click " + Rows + "[0]");
		// Page 2 returns the same ids, so row 0 is role 11 again.
		Do("click FriendUIWin/m_btn_right");
		Assert.True(Until(() => Sent<C2GSGetOtherRoleBaseInfoListAsk>().Length == 2));
		Frames(10);
		Assert.Equal(2, Sent<C2GSGetNewFriendAsk>()[1].page);
		// Role 11, marked on page 1, still shows marked on page 2, so the marks follow role ids,
		// not row positions.
		Assert.True(shell.Find(Rows + "[0]").GetComponent<FriendItem>().m_s_isselect.activeSelf);
		Do("click " + Rows + "[2]");
		// The second press sends the marked ids in marking order, 11 then 13, and the list reloads
		// at page 1.
		Do("click FriendUIWin/m_btn_del");
		Assert.True(Until(() => Sent<C2GSGetNewFriendAsk>().Length == 3));
		Assert.Equal(new long[] { 11, 13 }, Sent<C2GSDeleteGuanzhuAsk>().Single().roleList);
		Assert.Equal(1, Sent<C2GSGetNewFriendAsk>()[2].page);
		// Entering and leaving the mode with nothing marked sends no second unfollow request.
		Do("click FriendUIWin/m_btn_del");
		Do("click FriendUIWin/m_btn_del");
		Assert.Contains("m_txt_del \"Delete\"", Screen());
		Assert.Single(Sent<C2GSDeleteGuanzhuAsk>());
	}

	[Fact]
	public void DeleteModeTogglesMarksAndSendsNothingWhenNoneAreMarked()
	{
		Boot("{" + Follow(1, 1) + "," + Frames2 + "}");
		OpenFriends();
		Do("click FriendUIWin/m_btn_del");
		Assert.Contains("m_txt_del \"Confirm delete\"", Screen());
		Do("click " + Rows + "[0]");
		// A second click on the same row clears its mark.
		Do("click " + Rows + "[0]");
		Do("click FriendUIWin/m_btn_del");
		Assert.Contains("m_txt_del \"Delete\"", Screen());
		Assert.Empty(Sent<C2GSDeleteGuanzhuAsk>());
	}

	[Fact]
	public void EachTabAsksItsListArrowsStopAtTheEndsAndAnEmptyListHidesThem()
	{
		Boot("{" + Follow(1, 1) + "," + Frames2 + ","
			+ Page("C2GSGetNewPingbiListAsk", "GS2CGetNewPingbiListBack", "pingbis", 0, 0) + "}");
		OpenFriends();
		// With page 1 of 1, neither arrow asks again.
		Do("click FriendUIWin/m_btn_right");
		Do("click FriendUIWin/m_btn_left");
		Assert.Single(Sent<C2GSGetNewFriendAsk>());
		Do("click FriendUIWin/m_tab_grid/FriendTabItem[0]");
		Do("click FriendUIWin/m_tab_grid/FriendTabItem[2]");
		Do("click FriendUIWin/m_tab_grid/FriendTabItem[3]");
		// The delete button is gone on tab [3].
		Assert.DoesNotContain("m_btn_del", Screen());
		Do("click FriendUIWin/m_tab_grid/FriendTabItem[4]");
		// The empty list reply hides both arrows and blanks the page label.
		Assert.True(Until(() => !Screen().Contains("m_btn_left")));
		Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { Sent<C2GSGetNewDoubleFriendAsk>().Length, Sent<C2GSGetNewFansAsk>().Length, Sent<C2GSGetNewChourenAsk>().Length, Sent<C2GSGetNewPingbiListAsk>().Length });
		Assert.Contains("m_txt_page \"\"", Screen());
		Assert.DoesNotContain("m_btn_right", Screen());
	}

	[Fact]
	public void SearchByNameAndByIdListsTheResults()
	{
		// sex and cosDiyPicList are parallel arrays, matched to roleList by index.
		Boot("""{ "C2GSSelectRoleAsk": [ { "msg": "GS2CSelectRoleBack", "fields": { "roleList": [ { "roleId": 11, "nickname": "Ivan", "picId": 1001 }, { "roleId": 12, "nickname": "Ivy", "picId": 1002 } ], "sex": [ 1, 2 ], "cosDiyPicList": [ "", "" ] } } ], """
			+ """ "C2GSSearchRoleByIdAsk": [ { "msg": "GS2CSearchRoleByIdBack", "fields": { "player": { "roleId": 77, "nickname": "Jade", "picId": 1101 }, "sex": 2, "cosDiyPic": "" } } ], """ + Frames2 + "}");
		Do("open UI/Friend/FriendUIWin");
		Do("click FriendUIWin/m_btn_add");
		Do("type FriendSearchPop/m_name_input Iv");
		Do("click FriendSearchPop/m_btn_search");
		Assert.True(Until(() => Screen().Contains("Ivy")));
		// The name search sends the typed text with begin 0.
		Assert.Equal(("Iv", 0), (Sent<C2GSSelectRoleAsk>().Single().nickname, Sent<C2GSSelectRoleAsk>().Single().begin));
		Do("type FriendSearchPop/m_id_input 77");
		Do("click FriendSearchPop/m_btn_searchid");
		Assert.True(Until(() => Screen().Contains("Jade")));
		Assert.Equal(77, Sent<C2GSSearchRoleByIdAsk>().Single().roleId);
		Do("click FriendSearchPop/m_looper_view/m_element_grid/FriendItem/m_s_room");
		Assert.Contains("SocialUIWin", Screen());
	}

	[Fact]
	public void SearchIgnoresEmptyInputSearchesIdZeroForTextAndTipsWhenNoneFound()
	{
		Boot("""{ "C2GSSelectRoleAsk": [ { "msg": "GS2CSelectRoleBack", "fields": { "roleList": [], "sex": [], "cosDiyPicList": [] } } ], """ + Frames2 + "}");
		// The pop is opened directly, with no window beneath it.
		Do("open UI/Friend/FriendSearchPop pop");
		// With both inputs empty, neither button sends a request.
		Do("click FriendSearchPop/m_btn_search");
		Do("click FriendSearchPop/m_btn_searchid");
		Assert.Empty(Sent<C2GSSelectRoleAsk>());
		Assert.Empty(Sent<C2GSSearchRoleByIdAsk>());
		// Text that is not a number still searches, with roleId 0.
		Do("type FriendSearchPop/m_id_input abc");
		Do("click FriendSearchPop/m_btn_searchid");
		Assert.True(Until(() => Sent<C2GSSearchRoleByIdAsk>().Length == 1));
		Assert.Equal(0, Sent<C2GSSearchRoleByIdAsk>()[0].roleId);
		Do("type FriendSearchPop/m_name_input nobody");
		Do("click FriendSearchPop/m_btn_search");
		// An empty roleList shows this tip.
		Assert.True(Until(() => Screen().Contains("ShowInfoTip \"No player found\"")));
	}

	[Fact]
	public void InvitationCodeOkSendsNothing()
	{
		Boot();
		Do("open UI/Friend/FriendUIWin");
		Do("click FriendUIWin/m_btn_code");
		Do("type InvitationCodeWin/m_input_code AB12");
		// The window's own list request is sent before the request count is taken, so only the OK
		// click could add to it.
		Assert.True(Until(() => Sent<C2GSGetNewFriendAsk>().Length == 1));
		int sent = server.Received.Count;
		Do("click InvitationCodeWin/m_btn_ok");
		Frames(20);
		Assert.Equal(sent, server.Received.Count);
		Assert.Contains("InvitationCodeWin", Screen());
	}

	[Fact]
	public void NewFollowerToastShowsEachNameThenSlidesAway()
	{
		// Login is not awaited, so the two pushes arrive during start-up. The toast shows one
		// name, then the next, then leaves.
		Boot(onConnect: "[" + Push + "," + Push.Replace("Kira", "Leo") + "]", waitLogin: false);
		Assert.True(Until(() => Screen().Contains("m_txt_name \"Kira\"")));
		Assert.True(Until(() => Screen().Contains("m_txt_name \"Leo\"")));
		Assert.True(Until(() => !Screen().Contains("FollowPop")));
	}

	[Fact]
	public void ToastIsDroppedInBattleAndItsClickOpensTheFollower()
	{
		// The flag is static and set before boot, so the connect push arrives in battle and is
		// dropped without being queued.
		Common.isInBattleWin = true;
		// The same push also answers the follow list request, so it comes back once the window
		// opens outside battle.
		Boot("""{ "C2GSGetNewFriendAsk": [ """ + Push + "] }", "[" + Push + "]");
		Assert.DoesNotContain("FollowPop", Screen());
		Assert.Empty(Model<FriendModel>().followTipList);
		Common.isInBattleWin = false;
		Do("open UI/Friend/FriendUIWin");
		Assert.True(Until(() => Screen().Contains("FollowPop")));
		// Closing the toast opens SocialUIWin and removes the toast.
		Do("click FollowPop/m_btn_close");
		Assert.Contains("SocialUIWin", Screen());
		Assert.DoesNotContain("FollowPop", Screen());
	}

	public override void Dispose()
	{
		// Reset so that the static flag does not carry into the next test, which runs afterwards
		// on the same engine.
		Common.isInBattleWin = false;
		base.Dispose();
	}
}
