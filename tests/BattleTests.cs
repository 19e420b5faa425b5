/*
 * Checks the battle-over window and game-over pop against a scripted end of battle, then the ball,
 * pellet and food objects built from prefabs. The window tests boot with Replies, wait in
 * BootBattle until the end rows and the player's role are in the models, open a window by shell
 * command, and compare the screen text, models, sent requests and share text. The object tests
 * instantiate a prefab, set its value object, run frames and read transforms, sprites and active
 * flags, so the expected numbers follow the objects' per-frame easing.
 */
using System.Collections.Generic;
using System.Linq;
using Game.FrameWork.Interfaces;
using UnityEngine;
using Xunit;

// The battle-over windows against the test's scenario; the battle objects on objects the engine stand-in makes.
public class BattleTests : GameTest
{
	/// <summary>
	/// Opens the game-over pop as eaten by Alice; leftfuhuo is left open so each test appends the
	/// revives left, as 0, 1 or 2.
	/// </summary>
	const string Pop = "open UI/Battle/GameOverPop pop eatPlayerNum=3 maxWeight=8200 exp=80 coin=40 killname=Alice leftfuhuo=";

	// The player (5001, rmb) arrives after login, then the end of a battle of roomType with the player second.
	static string Replies(int roomType, int rmb = 50, string more = "")
	{
		// All replies hang on C2GSSetAddrAsk, so the role info arrives just before the game end;
		// rmb sets the diamonds for the revive price checks, and more appends further reply
		// entries, each starting with a comma.
		return @"{ ""C2GSSetAddrAsk"": [
			{ ""msg"": ""GS2CRoleInfoBack"", ""fields"": { ""role"": { ""roleid"": 5001, ""rmb"": " + rmb + @", ""kuangId"": 2, ""diyHeadId"": """" } } },
			{ ""msg"": ""GS2CGameEnd"", ""fields"": { ""roomType"": " + roomType + @", ""battleEndInfo"": [
				{ ""rank"": 1, ""roleId"": 201, ""nickname"": ""Alice"", ""weightMax"": 15300, ""eat"": 9, ""exp"": 120, ""coin"": 60, ""picId"": -1 },
				{ ""rank"": 2, ""roleId"": 5001, ""nickname"": ""Me"", ""weightMax"": 8200, ""eat"": 4, ""exp"": 80, ""coin"": 40, ""picId"": 1101 },
				{ ""rank"": 4, ""roleId"": 401, ""nickname"": ""Finn"", ""weightMax"": 900, ""eat"": 0, ""exp"": 10, ""coin"": 5, ""picId"": -1 } ],
				""sex"": [2, 1, 1], ""teamName"": [""Reds"", """", """"], ""cosDiyPicList"": ["""", """", """"] } } ],
			""C2GSGetOtherRoleBaseInfoListAsk"": [ { ""msg"": ""GS2CGetOtherRoleBaseInfoListBack"", ""fields"": { ""roleBaseList"": [ { ""roleId"": 201, ""kuangId"": 1 } ] } } ]"
			+ more + " }";
	}

	void BootBattle(int roomType, int rmb = 50, string more = "")
	{
		Boot(Replies(roomType, rmb, more));
		// The end rows and the role id both arrive as answers, so a window opened before them
		// would have nothing to show.
		Assert.True(Until(() => Model<BattleModel>().battleOvreList.Count == 3 && Model<InfoModel>().selfRoleVO.roleId == 5001));
	}

	[Fact]
	public void ResultsShowTheTitleTheOwnRowAndARowPerPlayer()
	{
		BootBattle(2);
		Do("open UI/Battle/BattleOverWin");
		Assert.True(Until(() => Screen().Contains("Finn")));
		// The window asks base info for every row's role id in rank order, the own id included.
		Assert.Equal(new long[] { 201, 5001, 401 }, Sent<C2GSGetOtherRoleBaseInfoListAsk>().Single().roleIds);
		string screen = Screen();
		Assert.Contains("m_txt_title \"Challenge over\"", screen);
		Assert.Contains("m_self_rank \"2\"", screen);
		// The first row brackets the team name and shows weight 15300 as 15.3K.
		Assert.Contains("m_txt_nick \"Alice\"\n      m_txt_team \"[Reds]\"\n      m_txt_score \"15.3K\"", screen);
		// The own row has an empty rank label; m_self_rank holds the 2 instead.
		Assert.Contains("  selfItem\n    m_txt_rank \"\"\n    m_txt_nick \"Me\"", screen);
		// frames from the server's list; ball 1101 shown as its picture, -1 (random) kept
		Assert.Equal(new[] { "1 -1", "2 11001", "-1 -1" }, Model<BattleModel>().battleOvreList.Select(v => v.kuangId + " " + v.picId));

		// Clicking the first row opens SocialUIWin.
		Do("click BattleOverWin/m_grid_list/BattleOverItem[0]");
		Assert.Contains("SocialUIWin", Screen());
		// Back closes the window and leaves the main window first in the screen text.
		Do("click BattleOverWin/m_btn_back");
		Assert.StartsWith("MainUIWin", Screen());
		Assert.DoesNotContain("BattleOverWin", Screen());
	}

	// outside a challenge the title names the room and the share text gives the weight too
	[Theory]
	[InlineData(1, "Normal battle over")]
	[InlineData(7, "Battle over")]
	public void TheTitleAndShareFollowTheRoomType(int roomType, string title)
	{
		BootBattle(roomType);
		Do("open UI/Battle/BattleOverWin");
		Assert.True(Until(() => Screen().Contains("m_txt_title \"" + title + "\"")));
		Do("click BattleOverWin/m_btn_share");
		// Room types 1 and 7 give the same share text, weight and rank included.
		Assert.Equal("Weight 8200, rank 2: my last Ball Battle!", Common.shareTools.lastShareText);
	}

	[Fact]
	public void SharingTheResultAndTheShareCoinBadge()
	{
		// The share-coin answer carries count 3 and comes only when the test calls
		// DoGetShareCoinAsk.
		BootBattle(2, 50, @", ""C2GSGetShareCoinAsk"": [ { ""msg"": ""GS2CGetShareCoinBack"", ""fields"": { ""count"": 3 } } ]");
		Do("open UI/Battle/BattleOverWin");
		Assert.True(Until(() => Screen().Contains("Finn")));
		Do("click BattleOverWin/m_btn_share");
		// In a challenge, room type 2, the share text names only the rank.
		Assert.Equal("Rank 2 in the Ball Battle challenge!", Common.shareTools.lastShareText);
		// No badge until the share-coin count has arrived.
		Assert.DoesNotContain("m_share_coin_go", Screen());

		Model<InfoModel>().DoGetShareCoinAsk();
		Assert.True(Until(() => Screen().Contains("m_share_coin_go")));
		Assert.Contains("m_share_coin_txt \"3\"", Screen());

		Do(Pop + "1");
		string screen = Screen();
		// Only the text from GameOverPop on is searched, so the badge found is the pop's, not the
		// window's.
		Assert.Contains("m_share_coin_txt \"3\"", screen.Substring(screen.IndexOf("GameOverPop")));
		Do("click GameOverPop/m_btn_share");
		// The pop's own share text uses maxWeight from the open command.
		Assert.Equal("I grew to 8200 in Ball Battle, can you beat me?", Common.shareTools.lastShareText);
	}

	[Fact]
	public void ReviveAsksBeforeSendingTheRequest()
	{
		BootBattle(1);
		Do(Pop + "2");
		// The 2 appended to the command shows as the revives left, and killname fills the title.
		Assert.Contains("m_txt_left \"Revives left: 2\"", Screen());
		Assert.Contains("m_txt_title \"You were eaten by Alice\"", Screen());
		Do("click GameOverPop/m_btn_fuhuo");
		Assert.Contains("Alert\n  m_txt_content \"Revive for 10 diamonds?\"", Screen());
		// Cancelling the confirm sends no revive request.
		Do("click Alert/m_btn_cancel");
		Assert.Empty(Sent<C2GSRebornAsk>());
		Do("click GameOverPop/m_btn_fuhuo");
		Do("click Alert/m_btn_ok");
		Assert.True(Until(() => Sent<C2GSRebornAsk>().Length == 1));
	}

	[Fact]
	public void NoReviveLeftOrTooFewDiamonds()
	{
		// Nine diamonds is one short of the 10 a revive costs; the quit answer lets back close the
		// pop.
		BootBattle(1, 9, @", ""C2GSQuitGameAsk"": [ { ""msg"": ""GS2CQuitGameBack"" } ]");
		Do(Pop + "0");
		// with none left the button is disabled: the click does nothing
		Assert.False(Find("GameOverPop/m_btn_fuhuo").GetComponent<UIButton>().isEnabled);
		Do("click GameOverPop/m_btn_fuhuo");
		Assert.DoesNotContain("Alert", Screen());
		Assert.DoesNotContain("ShowInfoTip", Screen());
		Do("click GameOverPop/m_btn_back");
		// The pop closes only on the quit answer.
		Assert.True(Until(() => !Screen().Contains("GameOverPop")));
		Do(Pop + "1");
		Do("click GameOverPop/m_btn_fuhuo");
		// With a revive left but only nine diamonds, a tip replaces the confirm alert.
		Assert.Contains("ShowInfoTip \"Not enough diamonds\"", Screen());
		Assert.DoesNotContain("Alert", Screen());
	}

	[Fact]
	public void ReplayOrLeaveClosesThePopOnTheAnswer()
	{
		// The enter-room answer is a room push pointing at loopback.
		BootBattle(1, 50, @",
			""C2GSEnterRoomAsk"": [ { ""msg"": ""GS2CPushRoomInfo"", ""fields"": { ""ip"": ""127.0.0.1"", ""port"": 20300, ""roomId"": 8, ""roleId"": 5001 } } ],
			""C2GSQuitGameAsk"": [ { ""msg"": ""GS2CQuitGameBack"" } ]");
		Do(Pop + "1");
		// Start sends one enter-room request and the pop closes on the push; back does the same
		// with the quit answer.
		Do("click GameOverPop/m_btn_start");
		Assert.True(Until(() => !Screen().Contains("GameOverPop")));
		Assert.Single(Sent<C2GSEnterRoomAsk>());

		Do(Pop + "1");
		Do("click GameOverPop/m_btn_back");
		Assert.True(Until(() => !Screen().Contains("GameOverPop")));
		Assert.Single(Sent<C2GSQuitGameAsk>());
	}

	static T Make<T>(string path) where T : Component
	{
		// Loads the prefab, instantiates a copy and returns its T component.
		return Object.Instantiate(Resources.Load<GameObject>(path)).GetComponent<T>();
	}

	SporeItem Ball(short r, bool self, int avatarId = 1001, int tailId = 0)
	{
		// Builds a ball of player 5001 with radius r, then runs one frame so the per-frame update
		// applies the radius and info before any assert.
		SporeItem ball = Make<SporeItem>("Prefab/Battle/SporeItem");
		ball.vo = new SporeMoveVO { id = 1, playerId = 5001, r = r, isSelf = self };
		ball.setInfo(new PlayerVO { nick = "Me", teamName = "Reds", city = "Paris", country_id = "fr", equipId = 2, avatarId = avatarId, tailId = tailId });
		Frames(1);
		return ball;
	}

	static string Head(SporeItem ball)
	{
		// The last child under s_head is the head most recently put there, and its name identifies
		// the head sprite.
		return ball.s_head.transform.GetChild(ball.s_head.transform.childCount - 1).name;
	}

	[Fact]
	public void ABallShowsItsPlayer()
	{
		Boot();
		SporeItem ball = Ball(20, true, 1001, 3);
		Assert.Equal(new[] { "[Reds]", "Me", "Paris" }, new[] { ball.m_txtMesh_team.Text, ball.m_txtMesh_nick.Text, ball.m_txtMesh_ip.Text });
		Assert.Equal("fr", ball.s_ip.sprite.name);
		Assert.True(ball.s_ip.gameObject.activeSelf);
		Assert.Equal("2", ball.s_equip.sprite.name);
		// labels: r 20 is held at 50, times 2.8; the ball eases 10 % a frame from 1 toward r x 2.8 = 56
		Assert.Equal(140f, ball.m_txtMesh_nick.transform.localScale.x, 3);
		Assert.Equal(6.5f, ball.m_scale_layer.transform.localScale.x, 3);
		// The place label is hidden at r 20 and shown at r 200 below.
		Assert.False(ball.m_go_ip.activeSelf);
		// Avatar 1001 is shown as head 10001.
		Assert.Equal("10001", Head(ball));
		SpriteRenderer ring = ball.s_head.GetComponentsInChildren<SpriteRenderer>(true).Single(c => c.name == "s_circle");
		// The own ball's ring is green.
		Assert.Equal(new Color(0, 1, 0, 1), ring.color);
		// the tail comes after 0.5 s and shows only past r 100
		Frames(20);
		// After 20 more frames the tail for tailId 3 is built, but stays hidden while r is 20.
		Assert.Equal("3", ball.m_go_taildxdy.transform.GetChild(0).name);
		Assert.False(ball.m_go_taildxdy.activeSelf);
		ball.vo = new SporeMoveVO { r = 200, isSelf = true };
		Frames(1);
		Assert.True(ball.m_go_taildxdy.activeSelf);
		Assert.True(ball.m_go_ip.activeSelf);
		// 420 is 150 × 2.8, so the label radius is held at 150 at most, as it is held at 50 at
		// least.
		Assert.Equal(420f, ball.m_txtMesh_nick.transform.localScale.x, 3);

		// setInfoErr clears the three labels and hides the equipment but keeps the head.
		ball.setInfoErr();
		Frames(1);
		Assert.Equal(new[] { "", "", "" }, new[] { ball.m_txtMesh_team.Text, ball.m_txtMesh_nick.Text, ball.m_txtMesh_ip.Text });
		Assert.Equal("10001", Head(ball));
		Assert.False(ball.s_equip.gameObject.activeSelf);
	}

	[Theory]
	[InlineData(20, "12001")]
	[InlineData(60, "12002")]
	[InlineData(100, "12062")]
	[InlineData(130, "12062")]
	public void TheHeadFollowsTheRadiusBand(short r, string head)
	{
		Boot();
		SporeItem ball = Ball(r, false, 1203);
		// One avatar, 1203, gives a different head by radius band; 100 and 130 fall in the same
		// band.
		Assert.Equal(head, Head(ball));
	}

	[Fact]
	public void ABallEasesTowardItsNextPlaceAndTweens()
	{
		Boot();
		SporeItem ball = Ball(20, true);
		ball.setNextVector(new Vector3(90, 0, 0));
		// No direction marker yet for the own ball whose player has no next point.
		Assert.False(ball.m_go_dxdy.activeSelf);
		Frames(1);
		// One frame moves the ball from 0 to 21 toward x 90.
		Assert.Equal(21f, ball.transform.localPosition.x, 3);

		SporeItem other = Ball(20, false);
		other.setNextVector(new Vector3(50, 50, 0));
		// Another player's ball shows no marker.
		Assert.False(other.m_go_dxdy.activeSelf);
		SporeItem self = Ball(20, true);
		// the own ball turns toward the player's next point, a fifth of a wide turn a frame
		PlayerVO p = (PlayerVO)typeof(SporeItem).GetField("mPlayerVO", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(self);
		p.nextY = 10;
		self.setNextVector(Vector3.zero);
		// With nextY set, the own ball shows the marker at once.
		Assert.True(self.m_go_dxdy.activeSelf);
		Frames(1);
		Quaternion q = Quaternion.Euler(0, 0, -18);
		// After one frame the marker is turned -18 degrees about z; only the z part of the
		// rotation is compared.
		Assert.Equal(q.z, self.m_go_dxdy.transform.localRotation.z, 4);

		GameObject done = null;
		ball.tweenToTarget(new Vector2(0, 100), go => done = go);
		Frames(2);
		Assert.Null(done);
		// After two frames y is 19: 100 - 81, where 81 = 100 × 0.9 × 0.9 is still to go.
		Assert.Equal(100 - 81f, ball.transform.localPosition.y, 2);
		Frames(2);
		// By the fourth frame the callback has been given the ball's own GameObject.
		Assert.Same(ball.gameObject, done);

		// disposeItem clears vo, the nick label and the head's children after a frame.
		ball.disposeItem();
		Frames(1);
		Assert.Null(ball.vo);
		Assert.Equal("", ball.m_txtMesh_nick.Text);
		Assert.Equal(0, ball.s_head.transform.childCount);
	}

	/// <summary>
	/// Counts the skill-button notices it receives while registered.
	/// </summary>
	class Notes : INoticeResponder
	{
		public int count;

		public IList<string> NotificationList()
		{
			return new[] { BattleNote.MV_UPDATE_SKILL_BTN_STATE };
		}

		public void NotifyHandler(INotification note)
		{
			count++;
		}
	}

	[Fact]
	public void SkillsSwapTheEquipmentAndTheCrownBlinks()
	{
		Boot();
		Notes notes = new Notes();
		AppFacade.Instance().RegisterResponder(notes);
		SporeItem other = Ball(20, false);
		// Another player's ball hides its equipment on skill -1 but raises no skill-button notice.
		other.setSkill(new SkillInfoVO { skillId = -1 });
		Assert.False(other.s_equip.gameObject.activeSelf);
		Assert.Equal(0, notes.count);
		SporeItem ball = Ball(20, true);
		ball.setSkill(new SkillInfoVO { skillId = -1 });
		Assert.False(ball.s_equip.gameObject.activeSelf);
		// The own ball raises one.
		Assert.Equal(1, notes.count);
		// Removed so the responder does not stay registered on the shared facade.
		AppFacade.Instance().RemoveResponder(notes);

		ball.setSkill(new SkillInfoVO { skillId = 7, type = 0 });
		// Type 0 takes the sprite from Sprite/Skill and type 1 from Sprite/Equip, by skill id.
		Assert.Same(Resources.Load<Sprite>("Sprite/Skill/7"), ball.s_equip.sprite);
		ball.setSkill(new SkillInfoVO { skillId = 5, type = 1 });
		Assert.Same(Resources.Load<Sprite>("Sprite/Equip/5"), ball.s_equip.sprite);
		Assert.True(ball.s_equip.gameObject.activeSelf);

		// the crown (-2) as a skill blinks the head and equipment every 0.2 s; as equipment it stops that
		ball.setSkill(new SkillInfoVO { skillId = -2, type = 0 });
		// Seven frames pass the first 0.2 s, 6 frames at 30 a second, so head and equipment are
		// off; each 6 frames after toggle them.
		Frames(7);
		Assert.False(ball.s_head.activeSelf);
		Assert.False(ball.s_equip.gameObject.activeSelf);
		Frames(6);
		Assert.True(ball.s_head.activeSelf);
		Frames(6);
		Assert.False(ball.s_head.activeSelf);
		// The crown as equipment shows the head at once, and no blink follows over the next 14
		// frames.
		ball.setSkill(new SkillInfoVO { skillId = -2, type = 1 });
		Assert.True(ball.s_head.activeSelf);
		for (int i = 0; i < 14; i++) {
			Frames(1);
			Assert.True(ball.s_head.activeSelf && ball.s_equip.gameObject.activeSelf);
		}
	}

	[Fact]
	public void APelletShowsItsIconGrowsAndMoves()
	{
		Boot();
		BulletItem pellet = Make<BulletItem>("Prefab/Battle/BulletItem");
		// The avatar sprite is named by the icon; two pellets with the same icon share one sprite
		// object.
		pellet.vo = new BulletVO { id = 1, icon = 3 };
		Assert.Equal("3", pellet.s_avatar.sprite.name);
		BulletItem second = Make<BulletItem>("Prefab/Battle/BulletItem");
		second.vo = new BulletVO { id = 2, icon = 3 };
		Assert.Same(pellet.s_avatar.sprite, second.s_avatar.sprite);

		pellet.setNextVector(new Vector3(90, 0, 0));
		Frames(1);
		// The scale moves a tenth of the way from 1 toward 78.4 each frame: 1 + 77.4 × 0.1 = 8.74.
		Assert.Equal(1 + (78.4f - 1) * 0.1f, pellet.m_scale_layer.transform.localScale.x, 3);
		// As with a ball, one frame moves it to x 21 toward 90.
		Assert.Equal(21f, pellet.transform.localPosition.x, 3);

		GameObject done = null;
		pellet.tweenToTarget(new Vector2(21, 100), go => done = go);
		Frames(2);
		// From y 0 toward 100, two frames leave 81 to go, so y is 19.
		Assert.Equal(19f, pellet.transform.localPosition.y, 2);
		Frames(2);
		Assert.Same(pellet.gameObject, done);

		pellet.disposeItem();
		Vector3 at = pellet.transform.localPosition;
		// After disposeItem the sprite is cleared and further frames do not move it.
		Frames(2);
		Assert.Null(pellet.s_avatar.sprite);
		Assert.Equal(at, pellet.transform.localPosition);
	}

	[Fact]
	public void FoodSitsAtItsPlaceWithARandomSprite()
	{
		Boot();
		FoodItem food = Make<FoodItem>("Prefab/Battle/FoodItem");
		food.vo = new FoodVO { id = 1, x = 10, y = 20 };
		// Setting vo places the food at its x and y with z -200 and scale 20, with no frame run.
		Assert.Equal(new Vector3(10, 20, -200), food.transform.localPosition);
		Assert.Equal(new Vector3(20, 20, 20), food.transform.localScale);
		food.setFoodHead();
		// setFoodHead picks one of the sprites 1 to 3 and shows it.
		Assert.Contains(food.m_s_food.sprite.name, new[] { "1", "2", "3" });
		Assert.True(food.m_s_food.gameObject.activeSelf);

		GameObject done = null;
		food.tweenToTarget(new Vector2(0, 0), go => done = go);
		Frames(2);
		// From x 10 toward 0, two frames leave 8.1 = 10 × 0.9 × 0.9.
		Assert.Equal(8.1f, food.transform.localPosition.x, 2);
		Frames(2);
		Assert.Same(food.gameObject, done);
		food.disposeItem();
		// disposeItem clears the sprite and vo at once, without a frame.
		Assert.Null(food.m_s_food.sprite);
		Assert.Null(food.vo);
		// a food put back during its glide does not call back
		done = null;
		food.tweenToTarget(new Vector2(0, 0), go => done = go);
		food.disposeItem();
		Frames(4);
		Assert.Null(done);
	}

	GameObject Find(string path)
	{
		// Shell lookup by path, null when nothing is there.
		return shell.Find(path);
	}
}
