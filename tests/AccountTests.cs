/*
 * Each test boots the game with Replies or its own reply table, opens a pop by its resource path,
 * types into its inputs and clicks its buttons through shell commands, then waits with Until for
 * the server's answers. Assertions read the requests the client sent through Sent, the window tree
 * as text through Screen, and the password saved in PlayerPrefs. The helpers below only wrap shell
 * lookups and commands.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Log in with phone and password, register, recover the password, the alt-account check.
public class AccountTests : GameTest
{
	/// <summary>
	/// Replies keyed by request name, each a list of messages given back in order; the arrow-flag
	/// answer is followed by the alt-account push that opens AuthPop, and the submit-validation
	/// answer supplies the username acc1 that the password reset later sends.
	/// </summary>
	const string Replies = @"{
		""C2GSGetNicknameAsk"": [ { ""msg"": ""GS2CGetNicknameBack"", ""fields"": { ""nickname"": ""Plum"" } } ],
		""C2GSRegisterValidationAsk"": [ { ""msg"": ""GS2CRegisterValidationBack"" } ],
		""C2GSCreateRoleAsk"": [ { ""msg"": ""GS2CCreateRoleBack"", ""fields"": { ""accountId"": ""13800000000"" } } ],
		""C2GSGetValidationAsk"": [ { ""msg"": ""GS2CGetValidationBack"" } ],
		""C2GSSubmitValidationAsk"": [ { ""msg"": ""GS2CSubmitValidationBack"", ""fields"": { ""username"": ""acc1"", ""code"": ""4321"" } } ],
		""C2GSSubmitPasswordAsk"": [ { ""msg"": ""GS2CSubmitPasswordBack"" } ],
		""C2GSArrowFlagAsk"": [ { ""msg"": ""GS2CArrowFlagBack"" }, { ""msg"": ""GS2CPopUpXiaohaoWinBack"" } ],
		""C2GSGetXiaohaoSafeCodeAsk"": [ { ""msg"": ""GS2CGetXiaohaoSafeCodeBack"" } ],
		""C2GSVerifyXiaohaoAsk"": [ { ""msg"": ""GS2CVerifyXiaohaoBack"" } ]
	}";

	/// <summary>
	/// A window counts as shown while shell.Find returns it, so a closed pop is one Find no longer
	/// finds.
	/// </summary>
	bool Shown(string window)
	{
		return shell.Find(window) != null;
	}

	/// <summary>
	/// An empty text clears the input, which the empty-password and empty-nick checks rely on.
	/// </summary>
	void Type(string input, string text)
	{
		Do("type " + input + " " + text);
	}

	// Runs frames until the server's answer has done this.
	void Wait(System.Func<bool> done)
	{
		Assert.True(Until(done));
	}

	[Fact]
	public void LogInWithPhoneAndPasswordSavesThePasswordAndCloses()
	{
		Boot(Replies);
		Do("open UI/Info/ChangeAccIdPop pop");
		Type("ChangeAccIdPop/m_input_email", "13800000000");
		Type("ChangeAccIdPop/m_input_pwd", "secret1");
		Do("click ChangeAccIdPop/m_btn_change");
		Wait(() => !Shown("ChangeAccIdPop"));
		// Last, because booting already sent a login of its own: the device-login test finds the
		// boot login at index 0 and its own at 1.
		C2GSLoginAsk login = Sent<C2GSLoginAsk>().Last();
		// Type 1 is the phone-and-password login; the device button sends type 0.
		Assert.Equal(("13800000000", "secret1", 1), (login.accountId, login.password, login.type));
		Assert.Equal("secret1", PlayerPrefs.GetString("pwd"));
	}

	[Fact]
	public void LoginNeedsAPhoneNumberAndAPassword()
	{
		Boot(Replies);
		Do("open UI/Info/ChangeAccIdPop pop");
		// Ten digits starting with 2 are refused as a phone number before any request is made.
		Type("ChangeAccIdPop/m_input_email", "2380000000");
		Type("ChangeAccIdPop/m_input_pwd", "secret1");
		Do("click ChangeAccIdPop/m_btn_change");
		Assert.Contains(Lang.Get("email_format_err_tip"), Screen());
		Type("ChangeAccIdPop/m_input_email", "13800000000");
		Type("ChangeAccIdPop/m_input_pwd", "");
		Do("click ChangeAccIdPop/m_btn_change");
		Assert.Contains(Lang.Get("pwd_none_tip"), Screen());
		// Only the boot login was sent: neither refused attempt reached the server.
		Assert.Single(Sent<C2GSLoginAsk>());
	}

	[Fact]
	public void LoginButtonsLogInByDeviceAndOpenRegisterAndRecovery()
	{
		Boot(Replies);
		Do("open UI/Info/ChangeAccIdPop pop");
		// Recovery opens GetCodePop on top and leaves the login pop open, whereas create replaces
		// it with RegisterPop.
		Do("click ChangeAccIdPop/m_btn_findpwd");
		Assert.True(Shown("GetCodePop") && Shown("ChangeAccIdPop"));
		Do("click ChangeAccIdPop/m_btn_create");
		Assert.True(Shown("RegisterPop") && !Shown("ChangeAccIdPop"));
		Do("open UI/Info/ChangeAccIdPop pop");
		// Device login closes the pop at once; its login request is then awaited as the second
		// one.
		Do("click ChangeAccIdPop/m_btn_dev");
		Assert.False(Shown("ChangeAccIdPop"));
		Wait(() => Sent<C2GSLoginAsk>().Length == 2);
		Assert.Equal(0, Sent<C2GSLoginAsk>()[1].type);
		Do("open UI/Info/ChangeAccIdPop pop");
		Do("click ChangeAccIdPop/m_btn_close");
		// After a normal boot, closing only hides the pop; quitting needs a refused login, as the
		// next test shows.
		Assert.False(Shown("ChangeAccIdPop") || Application.isQuit);
	}

	// 14001 and 105 take the same branch.
	[Fact]
	public void ARefusedLoginOpensTheLoginPopWhoseCloseQuits()
	{
		// waitLogin false keeps Boot from waiting on a login that is refused; errorCode 14001 then
		// opens the login pop by itself.
		Boot(@"{ ""C2GSLoginAsk"": [ { ""msg"": ""GS2CLoginBack"", ""errorCode"": 14001 } ] }", waitLogin: false);
		Wait(() => Shown("ChangeAccIdPop"));
		Assert.Single(Sent<C2GSLoginAsk>());
		Do("click ChangeAccIdPop/m_btn_close");
		Assert.True(Application.isQuit);
	}

	[Fact]
	public void RegisterGetsACodeCreatesTheRoleOnceAndLogsIn()
	{
		Boot(Replies);
		Do("open UI/Info/RegisterPop pop");
		// The nickname from GS2CGetNicknameBack fills the nick input once that answer arrives
		// after opening.
		Wait(() => Screen().Contains("m_input_nick [Plum]"));
		Type("RegisterPop/m_input_email", "13800000000");
		Do("click RegisterPop/m_btn_get_code");
		// The countdown starts at 0:59 once the validation answer arrives.
		Wait(() => Screen().Contains("m_txt_code_cool \"0:59\""));
		Assert.Equal("13800000000", Sent<C2GSRegisterValidationAsk>().Single().username);
		Assert.Contains(Lang.Get("m_get_code_succ_tip"), Screen());
		// A second press during the countdown sends nothing.
		Do("click RegisterPop/m_btn_get_code");
		Assert.Single(Sent<C2GSRegisterValidationAsk>());
		Type("RegisterPop/m_input_pwd", "abcdef");
		Type("RegisterPop/m_input_code", "1234");
		// With no frames run per command, both create clicks land before the server answers, so
		// the second click must be dropped while the first is pending: one create request is sent.
		shell.framesPerCommand = 0;
		Do("click RegisterPop/m_btn_create");
		Do("click RegisterPop/m_btn_create");
		// The create answer leads to a login with the new phone and password, the second login
		// after the boot one.
		Wait(() => Sent<C2GSLoginAsk>().Length == 2);
		C2GSCreateRoleAsk create = Sent<C2GSCreateRoleAsk>().Single();
		Assert.Equal(("13800000000", "abcdef", "Plum", 1, "1234"), (create.accountId, create.password, create.nickname, create.type, create.code));
		C2GSLoginAsk login = Sent<C2GSLoginAsk>()[1];
		Assert.Equal(("13800000000", "abcdef", 1), (login.accountId, login.password, login.type));
		Assert.False(Shown("RegisterPop"));
	}

	[Fact]
	public void RegisterChecksPhonePasswordNickAndCode()
	{
		Boot(Replies);
		Do("open UI/Info/RegisterPop pop");
		// Get code with an empty phone is refused with the phone-format tip.
		Do("click RegisterPop/m_btn_get_code");
		Assert.Contains(Lang.Get("email_format_err_tip"), Screen());
		Type("RegisterPop/m_input_email", "13800000000");
		Type("RegisterPop/m_input_pwd", "abcde");
		// Five letters is too short; the password length is checked before the nickname and the
		// code.
		Do("click RegisterPop/m_btn_create");
		Assert.Contains(Lang.Get("pwd_less_tip"), Screen());
		Type("RegisterPop/m_input_pwd", "abcdef");
		Type("RegisterPop/m_input_nick", "");
		Do("click RegisterPop/m_btn_create");
		Assert.Contains(Lang.Get("nick_none_tip"), Screen());
		Type("RegisterPop/m_input_nick", "Zed");
		Do("click RegisterPop/m_btn_create");
		Assert.Contains(Lang.Get("m_get_code_none_tip"), Screen());
		// None of the refused attempts sent a request.
		Assert.Empty(Sent<C2GSCreateRoleAsk>());
		Assert.Empty(Sent<C2GSRegisterValidationAsk>());
	}

	[Fact]
	public void ARefusedRegisterCanBeTriedAgain()
	{
		// Only a refusal is scripted for the create request.
		Boot(@"{ ""C2GSCreateRoleAsk"": [ { ""msg"": ""GS2CCreateRoleBack"", ""errorCode"": 1 } ] }");
		Do("open UI/Info/RegisterPop pop");
		Type("RegisterPop/m_input_email", "13800000000");
		Type("RegisterPop/m_input_pwd", "abcdef");
		Type("RegisterPop/m_input_nick", "Zed");
		Type("RegisterPop/m_input_code", "1234");
		// clicked each frame until the refusal has freed the button
		GameObject create = shell.Find("RegisterPop/m_btn_create");
		Wait(() => { UICamera.Click(create); return Sent<C2GSCreateRoleAsk>().Length >= 2; });
		// A refused create leaves the register pop open.
		Assert.True(Shown("RegisterPop"));
	}

	[Fact]
	public void RecoverThePasswordWithACode()
	{
		Boot(Replies);
		// An old saved password that the reset must replace.
		PlayerPrefs.SetString("pwd", "old");
		Do("open UI/Info/GetCodePop pop");
		Type("GetCodePop/m_input_acc", "13800000000");
		Do("click GetCodePop/m_btn_get");
		Wait(() => Screen().Contains(Lang.Get("m_get_code_succ_tip")));
		Assert.Equal("13800000000", Sent<C2GSGetValidationAsk>().Single().username);
		Type("GetCodePop/m_input_code", "4321");
		Do("click GetCodePop/m_btn_ok");
		// A code accepted by the server swaps GetCodePop for FindPwdPop.
		Wait(() => Shown("FindPwdPop") && !Shown("GetCodePop"));
		Assert.Equal(("13800000000", "4321"), (Sent<C2GSSubmitValidationAsk>().Single().username, Sent<C2GSSubmitValidationAsk>().Single().code));
		Type("FindPwdPop/m_input_pwd", "newpwd1");
		Type("FindPwdPop/m_input_r_pwd", "newpwd1");
		Do("click FindPwdPop/m_btn_ok");
		Wait(() => !Shown("FindPwdPop"));
		C2GSSubmitPasswordAsk submit = Sent<C2GSSubmitPasswordAsk>().Single();
		// The username sent is acc1 from the submit-validation answer, not the phone that was
		// typed.
		Assert.Equal(("acc1", "newpwd1", "4321"), (submit.username, submit.password, submit.code));
		Assert.Contains(Lang.Get("m_reset_pwd_succ"), Screen());
		Assert.Equal("newpwd1", PlayerPrefs.GetString("pwd"));
	}

	[Fact]
	public void GetCodeIsRefusedWithinAMinuteAndTheCodeIsNeeded()
	{
		Boot(Replies);
		Do("open UI/Info/GetCodePop pop");
		Type("GetCodePop/m_input_code", "4321");
		Do("click GetCodePop/m_btn_ok");
		Assert.Contains(Lang.Get("email_format_err_tip"), Screen());
		Type("GetCodePop/m_input_acc", "13800000000");
		Type("GetCodePop/m_input_code", "");
		Do("click GetCodePop/m_btn_ok");
		Assert.Empty(Sent<C2GSSubmitValidationAsk>());
		// the minute runs from the server's answer
		Do("click GetCodePop/m_btn_get");
		Wait(() => Screen().Contains(Lang.Get("m_get_code_succ_tip")));
		// At 30 frames a second, as the other timings in these tests imply, the minute is 1800
		// frames: 1780 plus the frames the wait above ran keep the press inside it, and 30 more
		// take it past.
		Do("frames 1780");
		Do("click GetCodePop/m_btn_get");
		Assert.Contains(Lang.Get("m_get_code_less_time_tip"), Screen());
		Do("frames 30");
		Do("click GetCodePop/m_btn_get");
		Wait(() => Sent<C2GSGetValidationAsk>().Length == 2);
	}

	[Fact]
	public void NewPasswordNeedsSixCharactersAndTheSameRepeat()
	{
		Boot(Replies);
		Do("open UI/Info/FindPwdPop pop");
		Type("FindPwdPop/m_input_pwd", "abc");
		// Three letters are fewer than the six needed; the next pair differs only in its last
		// letter.
		Type("FindPwdPop/m_input_r_pwd", "abc");
		Do("click FindPwdPop/m_btn_ok");
		Assert.Contains(Lang.Get("pwd_less_tip"), Screen());
		Type("FindPwdPop/m_input_pwd", "abcdefg");
		Type("FindPwdPop/m_input_r_pwd", "abcdefh");
		Do("click FindPwdPop/m_btn_ok");
		Assert.Contains(Lang.Get("pwd_rpwd_err_tip"), Screen());
		Assert.Empty(Sent<C2GSSubmitPasswordAsk>());
	}

	[Fact]
	public void AltAccountCheckOpensOnThePushAndVerifiesTheCode()
	{
		Boot(Replies);
		// AuthPop opens with no action from the test, on the alt-account push that follows the
		// arrow-flag answer.
		Wait(() => Shown("AuthPop"));
		Assert.Contains("m_txt_acc \"acc1\"", Screen());
		Do("click AuthPop/m_btn_auth");
		// Verifying without a code shows the no-code tip.
		Assert.Contains(Lang.Get("m_get_code_none_tip"), Screen());
		Do("click AuthPop/m_btn_get_code");
		Wait(() => Screen().Contains("m_txt_code_cool \"0:59\""));
		// A second press during the countdown sends no second code request.
		Do("click AuthPop/m_btn_get_code");
		Assert.Single(Sent<C2GSGetXiaohaoSafeCodeAsk>());
		Type("AuthPop/m_input_code", "5678");
		Do("click AuthPop/m_btn_auth");
		Wait(() => !Shown("AuthPop"));
		Assert.Equal("5678", Sent<C2GSVerifyXiaohaoAsk>().Single().code);
		Assert.Contains(Lang.Get("m_check_auth_succ_tip"), Screen());
	}
}
