/*
 * Drives the game's start-up against a scripted test server. Each test boots, sometimes with
 * stored prefs or with canned server replies written as JSON. It then checks which messages the
 * client sent, in what order, and what Screen reports. Tests that change static settings on Common
 * restore them in a finally block, so the next test starts from the defaults.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Start-up: boot, auto login (codes 14001/105: AccountTests), geolocate, quit, reconnect and the OK dialog.
public class StartTests : GameTest
{
	/// <summary>
	/// Turns every single quote into a double quote, so JSON can be written inline without
	/// escaping. Script values therefore must not contain apostrophes.
	/// </summary>
	static string J(string s)
	{
		return s.Replace('\'', '"');
	}

	void StorePrefs(string json)
	{
		// File.WriteAllText does not create missing folders, so the directory is made first; the
		// prefs must be on disk before Boot reads them.
		Directory.CreateDirectory(dataDir);
		File.WriteAllText(Path.Combine(dataDir, "prefs.txt"), J(json));
	}

	[Fact]
	public void BootSendsGameInitVersionLoginAndShowsTheMainWindow()
	{
		Boot();
		// The arrow-flag ask is the last of the four start-up messages, so waiting for it ensures
		// the ordered check below sees all four.
		Assert.True(Until(() => Sent<C2GSArrowFlagAsk>().Length == 1));
		Assert.Equal(new[] { "C2GSGameInitAsk", "C2GSVersionAsk", "C2GSLoginAsk", "C2GSArrowFlagAsk" }, server.Received.Take(4).Select(r => r.GetType().Name));
		// With no prefs stored, the login goes out with type 0; in the stored-settings test it
		// carries 1.
		Assert.Equal(0, Sent<C2GSLoginAsk>()[0].type);
		Assert.StartsWith("MainUIWin", Screen());
	}

	[Fact]
	public void AnEmptyAccountIdShowsTheLoginWindow()
	{
		// An empty accountId in the login reply ends the automatic login at the login window.
		Boot(J("{'C2GSLoginAsk': [{'msg': 'GS2CLoginBack', 'fields': {'accountId': '', 'ip': '127.0.0.1'}}]}"));
		Assert.StartsWith("LoginWin", Screen());
	}

	[Fact]
	public void StoredAccountAndSettingsAreUsedAtBoot()
	{
		StorePrefs("{'accId': '13800000000', 'pwd': 'secret', 'battleCircle': 1}");
		// isShowBattleCircle is static and is set from the stored battleCircle, so it is reset
		// even if an assertion fails.
		try {
			Boot();
			C2GSLoginAsk login = Sent<C2GSLoginAsk>()[0];
			Assert.Equal(new object[] { "13800000000", "secret", 1 }, new object[] { login.accountId, login.password, login.type });
			Assert.Equal(1, Common.isShowBattleCircle);
		} finally {
			Common.isShowBattleCircle = 0;
		}
	}

	[Fact]
	public void AnotherLoginErrorDropsTheStoredAccountAndTriesTheDevice()
	{
		StorePrefs("{'accId': '13800000000', 'pwd': 'secret'}");
		// The first login is answered with an error, so the boot must not wait for a successful
		// login. The client is expected to send a second login of type 0 and to delete the stored
		// pwd key.
		Boot(J("{'C2GSLoginAsk': [{'msg': 'GS2CLoginBack', 'errorCode': 1}]}"), waitLogin: false);
		Assert.True(Until(() => Sent<C2GSLoginAsk>().Length == 2));
		Assert.Equal(0, Sent<C2GSLoginAsk>()[1].type);
		Assert.False(PlayerPrefs.HasKey("pwd"));
	}

	[Fact]
	public void TheUnreachableIpLookupFallsBackToLbsAndSendsTheShortenedCity()
	{
		// The eight-letter "Hangzhou" arrives in the address ask as "Hangz...": its first five
		// letters followed by three dots.
		Common.city = "Hangzhou";
		try {
			Boot();
			Assert.True(Until(() => Sent<C2GSSetAddrAsk>().Length == 1));
			Assert.Equal("Hangz...", Sent<C2GSSetAddrAsk>()[0].city);
		} finally {
			Common.city = string.Empty;
		}
	}

	[Fact]
	public void EscapeShowsTheTipAndASecondWithinASecondQuits()
	{
		Boot();
		Do("key escape");
		// The 70 frames let the first press's tip pass, so the next press shows the tip again
		// without quitting, and only the press after it quits.
		Do("frames 70");
		Assert.DoesNotContain("ShowInfoTip", Screen());
		Do("key escape");
		Assert.False(Application.isQuit);
		Assert.Contains("ShowInfoTip \"Press Back again to quit\"", Screen());
		Do("key escape");
		Assert.True(Application.isQuit);
	}

	[Fact]
	public void AClosedConnectionLogsInAgainSilently()
	{
		Boot(J("{'C2GSSetAddrAsk': [{'close': true}]}"));
		Assert.True(Until(() => Sent<C2GSLoginAsk>().Length == 2 && Sent<C2GSArrowFlagAsk>().Length == 2));
		// Extra frames give any second GameInit or dialog time to appear before the test asserts
		// that none did.
		Frames(10);
		Assert.Single(Sent<C2GSGameInitAsk>());
		Assert.Equal("MainUIWin", Screen().Trim());
	}

	// Nothing in these files sets IsAutoReconnect (GameInit clears it), so the test sets it.
	[Fact]
	public void RepeatedFailuresShowTheConfirmWhoseOkReconnects()
	{
		Boot();
		Common.IsAutoReconnect = true;
		server.Stop();
		Assert.True(Until(() => Screen().Contains("Confirm")));
		Assert.Contains("m_txt_content \"The connection was lost\"", Screen());
		Assert.Contains("m_btn_ok \"Reconnect\"", Screen());
		// While the server is down, only the first login has been sent; the reconnect login comes
		// only after OK is clicked against the restarted server.
		Assert.Single(Sent<C2GSLoginAsk>());
		server.Start(J("{'replies': {'C2GSLoginAsk': [{'msg': 'GS2CLoginBack', 'fields': {'accountId': 'acc1'}}]}}"), Common.port);
		Do("click Confirm/m_btn_ok");
		Assert.True(Until(() => Sent<C2GSLoginAsk>().Length == 2));
		Assert.DoesNotContain("Confirm", Screen());
		Assert.False(Common.IsAutoReconnect);
	}

	[Fact]
	public void AnExpiredSessionShowsTheConfirmWhoseOkLogsInAgain()
	{
		Boot(J("{'C2GSSetAddrAsk': [{'msg': 'GS2CSessionExpire'}]}"));
		Assert.True(Until(() => Screen().Contains("Confirm")));
		Do("click Confirm/m_btn_ok");
		Assert.True(Until(() => Sent<C2GSLoginAsk>().Length == 2));
	}
}
