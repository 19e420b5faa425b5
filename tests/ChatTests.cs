/*
 * Checks the chat window against scripted replies: BootChat logs in as role 5001 with chat rows
 * already pushed and registers counts, so Counted can wait for the free-count answer that each
 * open, tab switch or send brings. Rows are built as JSON by Row and wrapped by List or Chats,
 * where tunnel picks the channel (1 world, 2 team, 3 system, 4 horn, 5 private) and t orders the
 * times. Assertions read the row grids, the tip label, the screen text, the models, the sent
 * requests and the private-chat file 5001_pm.xml in dataDir. Dispose resets the static update flag
 * and unregisters counts so neither carries into the next test.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Game.FrameWork.Interfaces;
using UnityEngine;
using Xunit;

// The chat window's tabs, sending to world/team and horn, emoji, private chat and its contacts file,
// deleting contacts, the system notice.
public class ChatTests : GameTest
{
	const string W = "ChatUIWin/";

	// Counts the free-count answers: a world, team or horn send is refused until one is in.
	class Counts : INoticeResponder
	{
		public int n;
		public IList<string> NotificationList() { return new[] { "mv_get_chat_count_succ" }; }
		public void NotifyHandler(INotification note) { n++; }
	}

	Counts counts = new Counts();

	static string Row(string content, int tunnel, long roleId, string nick, int t, int mine = 0)
	{
		// Times are milliseconds from a fixed base plus t seconds, so t orders rows and an equal t
		// means the same time, which the duplicate check relies on; mine 1 marks the player's own
		// row.
		return $$"""{ "content": "{{content}}", "speaker": "{{nick}}", "tunnel": {{tunnel}}, "time": "{{1700000000000L + t * 1000L}}", "roleId": {{roleId}}, "picId": 1001, "sex": 1, "isMine": {{mine}} }""";
	}

	static string List(string msg, string listField, params string[] rows)
	{
		// Each row adds an empty cosDiyPicList entry, and a chatList field alone also gets a
		// friendState 0 per row: two rows give ["", ""] and [0, 0].
		string blanks = string.Join(", ", rows.Select(r => "\"\""));
		string state = listField == "chatList" ? $$""", "friendState": [ {{string.Join(", ", rows.Select(r => "0"))}} ]""" : "";
		return $$"""{ "msg": "{{msg}}", "fields": { "{{listField}}": [ {{string.Join(", ", rows)}} ], "cosDiyPicList": [ {{blanks}} ]{{state}} } }""";
	}

	static string Chats(params string[] rows)
	{
		return List("GS2CChatListBack", "chatList", rows);
	}

	// Logs in as role 5001 (50 diamonds); rows come before the role info, as at a real login.
	void BootChat(string rows = null, string extra = "", bool team = true, int count = 3)
	{
		// team true puts the player in team 7 with state 1; false gives -1 for both, which drops
		// the team tab.
		string role = $$"""{ "msg": "GS2CRoleInfoBack", "fields": { "role": { "roleid": 5001, "rmb": 50, "picId": 1001, "diyHeadId": "", "kuangId": -1, "tailId": -1, "teamId": {{(team ? 7 : -1)}}, "teamState": {{(team ? 1 : -1)}} }, "bucketName": "", "sporeId": -1 } }""";
		// Rows null gives an empty chat list.
		Boot($$"""
			{
			"C2GSLoginAsk": [ { "msg": "GS2CLoginBack", "fields": { "accountId": "acc1", "ip": "127.0.0.1" } }, {{rows ?? Chats()}}, {{role}} ],
			"C2GSGetChatCountAsk": [ { "msg": "GS2CGetChatCountBack", "fields": { "count": {{count}} } } ],
			"C2GSGetOtherRoleBaseInfoListAsk": [ { "msg": "GS2CGetOtherRoleBaseInfoListBack", "fields": { "roleBaseList": [ { "roleId": 201, "kuangId": 2 }, { "roleId": 203, "kuangId": 3 } ] } } ]
			{{extra}} }
			""");
		// Registered after booting; each count answer bumps counts.n.
		AppFacade.Instance().RegisterResponder(counts);
		// Booting is done once the role id is set and one address request has gone out.
		Assert.True(Until(() => Common.pm_serialize_roleId == 5001 && Sent<C2GSSetAddrAsk>().Length == 1));
	}

	// Does act, then runs frames until the free count it makes the window ask for has come back.
	void Counted(System.Action act)
	{
		int n = counts.n;
		act();
		Assert.True(Until(() => counts.n > n));
	}

	void Open(int tab)
	{
		Counted(() => Do("open UI/Chat/ChatUIWin pop " + tab));
	}

	void Tab(string item)
	{
		Counted(() => Do("click " + W + "m_grid_tab/" + item));
	}

	string[] Rows(string grid = "m_chat_grid")
	{
		Transform t = shell.Find(W + grid).transform;
		// Each row reads as its object name and label, as "ChatSelfItem Hi all", so the name tells
		// own, others' and system rows apart.
		return Enumerable.Range(0, t.childCount).Select(i => t.GetChild(i).GetComponent<ChatItem>()).Select(c => c.name + " " + c.m_txt_info.text).ToArray();
	}

	bool Shown(string path)
	{
		return shell.Find(W + path).activeSelf;
	}

	string Tip()
	{
		GameObject tip = shell.Find("ShowInfoTip");
		// null when no tip is on screen, else the tip's label text.
		return tip == null ? null : tip.GetComponent<UILabel>().text;
	}

	void Send(string text)
	{
		Do("type " + W + "m_input_msg " + text);
		Do("click " + W + "m_btn_send");
	}

	public override void Dispose()
	{
		// One test sets this static flag, which would otherwise make later opens ask for the list.
		ClientSocketState.gm_player_world_talk_update = 0;
		AppFacade.Instance().RemoveResponder(counts);
		base.Dispose();
	}

	[Fact]
	public void TabsShowTheirRowsFramesAndUnreadDots()
	{
		BootChat(Chats(Row("Hello world", 1, 201, "Alice", 1), Row("Hi all", 1, 5001, "Me", 2, 1), Row("Restart at 2am", 3, -1, "", 3),
			Row("Practice tonight", 2, 202, "Bob", 4), Row("Team up?", 5, 201, "Alice", 5)));
		Open(1);
		// Opening the world tab asks its free count with type 1 but no list, since the update flag
		// is not set.
		Assert.Equal(1, Sent<C2GSGetChatCountAsk>().Single().type);
		Assert.Empty(Sent<C2GSChatListAsk>());
		Assert.Contains(201L, Sent<C2GSGetOtherRoleBaseInfoListAsk>()[0].roleIds);
		string[] rows = Rows();
		Assert.Equal(new[] { "ChatItem Hello world", "ChatSelfItem Hi all" }, rows.Take(2));
		// The system row's text is followed by two spaces and a bracketed time.
		Assert.StartsWith("ChatSysItem Restart at 2am  [", rows[2]);
		ChatItem alice = shell.Find(W + "m_chat_grid/ChatItem").GetComponent<ChatItem>();
		// Alice's frame comes from kuangId 2 in the base-info answer, after it arrives.
		Assert.True(Until(() => alice.m_t_avatar_kuang.mainTexture != null && alice.m_t_avatar_kuang.mainTexture.name == "2"));
		// The open world tab has no unread dot; team and private, which got rows, do.
		Assert.Equal((false, true, true), (Shown("m_s_world"), Shown("m_s_guild"), Shown("m_s_pm")));
		Assert.Contains("m_txt_qq \"[u]" + Common.qq + "[/u]\"", Screen());

		Tab("ChatTabTeamItem");
		Assert.Equal(new[] { "ChatItem Practice tonight" }, Rows());
		// Switching to team asks count type 2 and clears the team dot.
		Assert.Equal((2, false), (Sent<C2GSGetChatCountAsk>().Last().type, Shown("m_s_guild")));
		// The system tab asks no count, so plain Do; it shows one row and hides the input, send
		// and emoji buttons.
		Do("click " + W + "m_grid_tab/ChatTabItem[2]");
		Assert.Single(Rows());
		Assert.False(Shown("m_input_msg") || Shown("m_btn_send") || Shown("m_btn_chatimg"));
		Tab("ChatTabItem[1]");
		// The horn tab shows the free count 3 as x3.
		Assert.Contains("m_txt_lb \"x3\"", Screen());
	}

	[Fact]
	public void RowsOpenProfilesExceptSystemAndOwnOffWorldAndTheQQIsCopied()
	{
		BootChat(Chats(Row("Hi", 2, 202, "Bob", 1), Row("Mine", 2, 5001, "Me", 2, 1), Row("Notice", 3, -1, "", 3)));
		Do("open UI/Chat/ChatUIWin pop 2");
		// Clicking the own row opens nothing, and the QQ label copies Common.qq with a tip.
		Do("click " + W + "m_chat_grid/ChatSelfItem");
		Do("click " + W + "m_txt_qq");
		Assert.Equal((Common.qq, "QQ number copied"), (MyTools.clipboard, Tip()));
		Do("click " + W + "m_grid_tab/ChatTabItem[2]");
		// The system row opens no profile either; another player's team row does.
		Do("click " + W + "m_chat_grid/ChatSysItem");
		Assert.DoesNotContain("SocialUIWin", Screen());
		Do("click " + W + "m_grid_tab/ChatTabTeamItem");
		Do("click " + W + "m_chat_grid/ChatItem");
		Assert.Contains("SocialUIWin", Screen());
	}

	[Fact]
	public void LeavingTheTeamMovesToWorldAndWithoutATeamThereIsNoTeamTab()
	{
		BootChat();
		Do("open UI/Chat/ChatUIWin pop 2");
		// A team-change notice with 0 while on the team tab switches the selection to world.
		AppFacade.Instance().SendNotification("mv_team_info_change", 0);
		Assert.Equal(EChatTab.world, Model<ChatModel>().selectTabDef);
		Model<InfoModel>().selfRoleVO.teamId = -1;
		Model<InfoModel>().selfRoleVO.teamState = -1;
		Do("click " + W + "m_btn_back");
		Do("open UI/Chat/ChatUIWin pop 2");
		Assert.Null(shell.Find(W + "m_grid_tab/ChatTabTeamItem"));
		Assert.True(Until(() => Sent<C2GSGetChatCountAsk>().Length == 3));
		// Counts asked: team on the first open, then world twice.
		Assert.Equal(new[] { 2, 1, 1 }, Sent<C2GSGetChatCountAsk>().Select(a => a.type));
	}

	[Fact]
	public void TheListIsAskedOnlyWhenTheTabsUpdateFlagIsSet()
	{
		BootChat(extra: ", \"C2GSChatListAsk\": [ " + Chats(Row("Anyone?", 1, 201, "Alice", 1), Row("Me!", 1, 202, "Bob", 2)) + " ]");
		// Set to 1, the flag makes opening the world tab ask the list; Dispose resets it.
		ClientSocketState.gm_player_world_talk_update = 1;
		Do("open UI/Chat/ChatUIWin pop 1");
		Assert.True(Until(() => Rows().Length == 2));
		Assert.Equal(1, Sent<C2GSChatListAsk>().Single().type);
		Assert.Equal(new[] { "ChatItem Anyone?", "ChatItem Me!" }, Rows());
	}

	[Fact]
	public void ChannelsKeepThirtyMessagesAndTheWorldViewNinetyRows()
	{
		string[] many = Enumerable.Range(1, 35).Select(i => Row("m" + i, 1, 201, "Alice", i)).ToArray();
		BootChat(Chats(many), ", \"C2GSChatAsk\": [ { \"msg\": \"GS2CChatBack\" }, " + Chats(many) + " ]");
		// 35 rows arrive and the channel keeps the last 30, so the first is m6 (35 - 30 + 1).
		Assert.Equal("m6", Model<ChatModel>().worldChatList[0].content);
		Open(1);
		Assert.Equal(30, Rows().Length);
		// each send's answer brings the 35 rows again, then the window asks the count again
		for (int n = 1; n <= 3; n++) {
			Counted(() => Send("more"));
			// The view grows by the 30 kept rows per answer, capped at 90: 60, then 90, then 90.
			Assert.Equal(System.Math.Min(30 + n * 30, 90), Rows().Length);
		}
	}

	[Fact]
	public void SendingOnWorldClearsTheInputAndShowsTheReply()
	{
		BootChat(extra: ", \"C2GSChatAsk\": [ { \"msg\": \"GS2CChatBack\" }, " + Chats(Row("Nice to meet you", 1, 5001, "Me", 9, 1)) + " ]");
		Open(1);
		Send("Nice to meet you");
		Assert.True(Until(() => Rows().Length == 1));
		C2GSChatAsk ask = Sent<C2GSChatAsk>().Single();
		Assert.Equal(("Nice to meet you", 1), (ask.content, ask.tunnel));
		Assert.Equal(new[] { "ChatSelfItem Nice to meet you" }, Rows());
		Assert.Equal("", shell.Find(W + "m_input_msg").GetComponent<UIInput>().value);
	}

	[Fact]
	public void EmptyLongAndSystemTabMessagesAreNotSent()
	{
		BootChat();
		Open(1);
		// An empty message is dropped.
		Send("");
		// 41 letters is over the limit of 40.
		Send(new string('a', 41));
		Assert.Equal("The message is too long", Tip());
		// The markup does not count: what is sent is the 40 letters alone.
		Send("[b]" + new string('a', 40) + "[/b]");
		Do("click " + W + "m_btn_chatimg");
		// The emoji panel is still open on the system tab, where picking one is refused.
		Do("click " + W + "m_grid_tab/ChatTabItem[2]");
		Do("click " + W + "m_grid_chatimg/ChatImgItem[0]");
		Assert.Equal("You cannot send messages in the System channel", Tip());
		Assert.True(Until(() => Sent<C2GSChatAsk>().Length > 0));
		// Only the 40-letter message was sent.
		Assert.Equal(new string('a', 40), Sent<C2GSChatAsk>().Single().content);
	}

	[Fact]
	public void AfterTenWorldSendsTheNextWaitsTenSeconds()
	{
		BootChat();
		Open(1);
		for (int i = 1; i <= 11; i++) {
			Send("msg" + i);
		}
		// The eleventh send is held back with this tip; the first ten go out.
		Assert.Equal("You are sending messages too fast", Tip());
		Assert.True(Until(() => Sent<C2GSChatAsk>().Length == 10));
		// 300 frames, 10 s, send nothing by themselves; the held text stays in the input, so a new
		// press sends msg11.
		Frames(300);
		Assert.Equal(10, Sent<C2GSChatAsk>().Length);
		Do("click " + W + "m_btn_send");
		Assert.True(Until(() => Sent<C2GSChatAsk>().Length == 11));
		Assert.Equal("msg11", Sent<C2GSChatAsk>()[10].content);
	}

	[Fact]
	public void AHornUsesAFreeCountAndTheRadioPushAddsRows()
	{
		BootChat(extra: ", \"C2GSBuyRadioAsk\": [ { \"msg\": \"GS2CBuyRadioBack\" }, "
			+ List("GS2CSendSmallRadioInfo", "radioInfo", Row("Join my room!", 4, 5001, "Me", 8, 1), Row("Selling", 4, 203, "Cleo", 9)) + " ]");
		// On the horn tab a send with a free count buys a radio with the text, and the push that
		// follows adds both rows.
		Open(4);
		Send("Join my room!");
		Assert.True(Until(() => Rows().Length == 2));
		Assert.Equal("Join my room!", Sent<C2GSBuyRadioAsk>().Single().content);
		Assert.Equal(new[] { "ChatSelfItem Join my room!", "ChatItem Selling" }, Rows());
		// Another player's horn row shows the horn marker.
		Assert.True(shell.Find(W + "m_chat_grid/ChatItem").GetComponent<ChatItem>().m_s_lb.activeSelf);
		Assert.Equal("", shell.Find(W + "m_input_msg").GetComponent<UIInput>().value);
		// The horn send asks the count again with type 4.
		Assert.Equal(4, Sent<C2GSGetChatCountAsk>().Last().type);
	}

	[Fact]
	public void WithoutAFreeCountWorldIsSilentAndAHornCostsTenDiamonds()
	{
		// count 0 leaves no free sends.
		BootChat(count: 0);
		Open(1);
		// World without a free count sends nothing.
		Send("hello");
		Tab("ChatTabItem[1]");
		Send("horn");
		// The horn send instead asks to pay 10 diamonds.
		Assert.Equal("A horn message costs 10 diamonds. Send it?", shell.Find("Alert/m_txt_content").GetComponent<UILabel>().text);
		Do("click Alert/m_btn_cancel");
		// The text stays after cancel, so pressing send again and OK sends the paid horn.
		Do("click " + W + "m_btn_send");
		Do("click Alert/m_btn_ok");
		// Nine diamonds is below the price: a tip and no alert.
		Model<InfoModel>().selfRoleVO.rmb = 9;
		Send("poor");
		Assert.Equal(("Not enough diamonds", false), (Tip(), Screen().Contains("Alert")));
		Assert.True(Until(() => Sent<C2GSBuyRadioAsk>().Length == 1));
		Assert.Empty(Sent<C2GSChatAsk>());
		Assert.Equal("horn", Sent<C2GSBuyRadioAsk>().Single().content);
	}

	[Fact]
	public void AnEmojiIsSentAsItsSpriteAtMostOnceInThreeSeconds()
	{
		BootChat();
		Open(1);
		Do("type " + W + "m_input_msg draft");
		Do("click " + W + "m_btn_chatimg");
		// The emoji panel holds 15 emojis.
		Assert.Equal(15, shell.Find(W + "m_grid_chatimg").transform.childCount);
		// Picking one sends it and closes the panel; ChatImgItem[4] goes as //05 and [6] as //07,
		// the index plus one in two digits.
		Do("click " + W + "m_grid_chatimg/ChatImgItem[4]");
		Assert.False(Shown("m_go_chatimg"));
		Do("click " + W + "m_grid_chatimg/ChatImgItem[6]");
		// A second emoji within 3 s is refused.
		Assert.Equal("You are sending emojis too fast", Tip());
		// 90 frames make the 3 s.
		Frames(90);
		Do("click " + W + "m_grid_chatimg/ChatImgItem[6]");
		Assert.True(Until(() => Sent<C2GSChatAsk>().Length == 2));
		Assert.Equal(new[] { "//05", "//07" }, Sent<C2GSChatAsk>().Select(a => a.content));
		// Emojis leave the typed draft in the input.
		Assert.Equal("draft", shell.Find(W + "m_input_msg").GetComponent<UIInput>().value);
	}

	[Fact]
	public void PrivateChatGoesToTheChosenContactAndIsKeptInTheFile()
	{
		BootChat(Chats(Row("Team up?", 5, 201, "Alice", 1), Row("gg", 5, 203, "Cleo", 2)),
			", \"C2GSSendPrivateChatAsk\": [ { \"msg\": \"GS2CSendPrivateChatBack\" }, " + Chats(Row("Team up?", 5, 201, "Alice", 1), Row("Sure", 5, 201, "Alice", 3, 1)) + " ]");
		// Cleo's latest message is shown first; item 0 then picks Alice, role 201.
		Do("open UI/Chat/ChatUIWin pop 5");
		Assert.Equal(new[] { "ChatPmItem gg" }, Rows("m_chat_grid_pm"));
		Do("click " + W + "m_grid_role/ChatPmRoleItem[0]");
		Send("Sure");
		Assert.True(Until(() => Rows("m_chat_grid_pm").Length == 2));
		C2GSSendPrivateChatAsk ask = Sent<C2GSSendPrivateChatAsk>().Single();
		Assert.Equal((201L, "Sure"), (ask.roleId, ask.content));
		// the message sent again with the answer is shown once
		Assert.Equal(new[] { "ChatPmItem Team up?", "ChatPmSelfItem Sure" }, Rows("m_chat_grid_pm"));
		// The file keeps Alice's two messages under her role id.
		Assert.Equal(new[] { "Team up?", "Sure" }, ReadFile()[201].listChat.Select(c => c.content));
	}

	SerializableDictionary<long, ChatPmRoleVO> ReadFile()
	{
		// The file is named by the own role id.
		using (FileStream fs = File.OpenRead(Path.Combine(dataDir, "5001_pm.xml"))) {
			return (SerializableDictionary<long, ChatPmRoleVO>)new XmlSerializer(typeof(SerializableDictionary<long, ChatPmRoleVO>)).Deserialize(fs);
		}
	}

	[Fact]
	public void ContactsAreReadBackFromTheFileAtLogin()
	{
		var saved = new SerializableDictionary<long, ChatPmRoleVO>();
		// Written before booting, so login must read it.
		saved[203] = ChatPmRoleVO.Parse(new ChatVO { content = "see you", speaker = "Cleo", roleId = 203, tunnel = 5, time = 1700000001000L, picId = -1 });
		Directory.CreateDirectory(dataDir);
		using (FileStream fs = File.Create(Path.Combine(dataDir, "5001_pm.xml"))) {
			new XmlSerializer(saved.GetType()).Serialize(fs, saved);
		}
		BootChat();
		Assert.True(Until(() => Sent<C2GSGetOtherRoleBaseInfoListAsk>().Length == 1));
		// Login asks base info for the contacts in the file: here only 203.
		Assert.Equal(new long[] { 203 }, Sent<C2GSGetOtherRoleBaseInfoListAsk>().Single().roleIds);
		Do("open UI/Chat/ChatUIWin pop 5");
		Assert.Equal("Cleo", shell.Find(W + "m_grid_role/ChatPmRoleItem").GetComponent<ChatPmRoleItem>().m_txt_name.text);
		Assert.Equal(new[] { "ChatPmItem see you" }, Rows("m_chat_grid_pm"));
	}

	[Fact]
	public void AContactKeepsThirtyMessagesAndTwentyContactsAreKept()
	{
		// a message already kept (same time) is not added again and pushes none out
		string[] alice = Enumerable.Range(1, 31).Select(i => Row("a" + i, 5, 201, "Alice", i)).Append(Row("a31", 5, 201, "Alice", 31)).ToArray();
		// the twentieth new contact pushes out the oldest; a kept contact's next message pushes out none
		string[] others = Enumerable.Range(1, 20).Select(i => Row("o" + i, 5, 300 + i, "P" + i, 100 + i)).Append(Row("o1 again", 5, 301, "P1", 130)).ToArray();
		BootChat(Chats(alice), ", \"C2GSChatAsk\": [ " + Chats(others) + " ]");
		ChatModel chat = Model<ChatModel>();
		// 31 distinct messages plus a repeat of a31 leave 30 kept, starting from a2.
		Assert.Equal((30, "a2"), (chat.pmRoleChatDic[201].listChat.Count, chat.pmRoleChatDic[201].listChat[0].content));
		Open(1);
		Send("hi");
		// Sending hi brings the others list; 320 is its last new contact.
		Assert.True(Until(() => chat.pmRoleChatDic.ContainsKey(320)));
		// 20 contacts kept, and Alice, with the oldest messages, pushed out.
		Assert.Equal((20, false), (chat.pmRoleChatDic.Count, chat.pmRoleChatDic.ContainsKey(201)));
		Assert.Equal(new[] { "o1", "o1 again" }, chat.pmRoleChatDic[301].listChat.Select(c => c.content));
		// The file holds the same 20.
		Assert.Equal(20, ReadFile().Count);
	}

	[Fact]
	public void MarkedContactsAreRemovedOnTheSecondPressAndNoneLeftMeansNoTarget()
	{
		BootChat(Chats(Row("Team up?", 5, 201, "Alice", 1), Row("gg", 5, 203, "Cleo", 2)));
		Do("open UI/Chat/ChatUIWin pop 5");
		Assert.Contains("m_txt_del \"Delete\"", Screen());
		// The first press starts marking; the second, with nothing marked, removes nothing.
		Do("click " + W + "m_btn_del");
		Do("click " + W + "m_btn_del");
		Assert.Equal(2, shell.Find(W + "m_grid_role").transform.childCount);
		Do("click " + W + "m_btn_del");
		// Marking again relabels the button Confirm delete.
		Assert.Contains("m_txt_del \"Confirm delete\"", Screen());
		Do("click " + W + "m_grid_role/ChatPmRoleItem[1]");
		Assert.True(shell.Find(W + "m_grid_role/ChatPmRoleItem[1]").GetComponent<ChatPmRoleItem>().m_s_isselect.activeSelf);
		Assert.True(Until(() => Sent<C2GSGetOtherRoleBaseInfoListAsk>().Length > 0));
		// Requests received so far, to show that the removal asks the server nothing.
		int asked = server.Received.Count;
		Do("click " + W + "m_btn_del");
		Assert.Equal(asked, server.Received.Count);
		// Cleo, the marked contact, is gone; Alice stays chosen in the view, the file and the
		// model.
		Assert.Equal(new[] { "ChatPmItem Team up?" }, Rows("m_chat_grid_pm"));
		Assert.Equal(201L, ReadFile().Keys.Single());
		Assert.Equal(201L, Model<ChatModel>().pmRoleId);
		Do("click " + W + "m_btn_del");
		Do("click " + W + "m_grid_role/ChatPmRoleItem");
		Do("click " + W + "m_btn_del");
		// Removing the last contact deletes the file.
		Assert.False(File.Exists(Path.Combine(dataDir, "5001_pm.xml")));
		Send("hello?");
		// With no contact left, a private send is refused with this tip.
		Assert.Equal("Choose a player to talk to first", Tip());
		Assert.Empty(Sent<C2GSSendPrivateChatAsk>());
	}

	[Fact]
	public void TheSystemNoticeReplyOpensItsPop()
	{
		BootChat(extra: ", \"C2GSSendSystemNoticeInfoAsk\": [ { \"msg\": \"GS2CSendSystemNoticeInfoBack\", \"fields\": { \"systemNotice\": \"Maintenance on Monday\" } } ]");
		// Asked through the model directly rather than from a window.
		Model<ChatModel>().DoSendSystemNoticeInfoAsk();
		Assert.True(Until(() => shell.Find("SendNoticePop") != null));
		Assert.Single(Sent<C2GSSendSystemNoticeInfoAsk>());
		// The pop shows the notice text and the new-notice state is set to 1.
		Assert.Equal(("Maintenance on Monday", 1), (shell.Find("SendNoticePop/m_txt_desc").GetComponent<UILabel>().text, ClientSocketState.sysNoticeNewState));
		Do("click SendNoticePop/m_btn_close");
		// Closing removes the pop.
		Assert.Null(shell.Find("SendNoticePop"));
	}
}
