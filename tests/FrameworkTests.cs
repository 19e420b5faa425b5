using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using UnityEngine;
using Xunit;

// Every test class shares the engine loop and the facade, so none may run beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The facade's delivery rules and UIManager's windows, through windows of the game.
public class FrameworkTests : System.IDisposable
{
	class Recorder : INoticeResponder
	{
		public List<string> Got = new List<string>();
		public System.Action OnNote;
		public IList<string> NotificationList() { return new[] { "a" }; }
		public void NotifyHandler(INotification note) { Got.Add(note.Type + ":" + note.Body); if (OnNote != null) OnNote(); }
	}

	static UIManager Boot()
	{
		EngineLoop.Reset();
		Common.facade = AppFacade.Instance();
		Common.facade.RegisterModels();
		GameObject root = new GameObject("root");
		Common.ui = root.AddComponent<UIManager>();
		Common.res = root.AddComponent<AssetsManager>();
		return Common.ui;
	}

	// The models Boot registered would otherwise go on hearing the next tests' notifications.
	public void Dispose()
	{
		foreach (string m in new[] { "InfoModel", "ChatModel", "FriendModel", "StoreModel", "TeamModel", "EvolveModel", "BattleModel" }) {
			AppFacade.Instance().RemoveResponder(AppFacade.Instance().RetrieveModel(m) as INoticeResponder);
		}
		EngineLoop.Reset();
	}

	static GameObject Child(GameObject go, string name)
	{
		return go.transform.Find(name).gameObject;
	}

	[Fact]
	public void FacadeDeliversListedTypesOnceAndNothingAfterRemove()
	{
		AppFacade f = AppFacade.Instance();
		Recorder r = new Recorder(), gone = new Recorder();
		r.OnNote = () => f.RemoveResponder(gone);
		f.RegisterResponder(r);
		f.RegisterResponder(r);
		f.RegisterResponder(gone);
		f.SendNotification("b", 1);
		f.SendNotification("a", 2);
		f.RemoveResponder(r);
		f.SendNotification("a", 3);
		Assert.Equal(new[] { "a:2" }, r.Got);
		Assert.Empty(gone.Got);
	}

	[Fact]
	public void SwitchWinKeepsOneMainWindowAndWinBackReturns()
	{
		UIManager ui = Boot();
		ui.SwitchWin("UI/Main/MainUIWin");
		ui.SwitchWin("UI/Evolve/ItemListWin", null, true, false);
		GameObject main = Child(ui.winLayer, "MainUIWin"), items = Child(ui.winLayer, "ItemListWin");
		Assert.False(main.activeSelf);
		Assert.True(items.activeSelf);
		Assert.Equal("UI/Evolve/ItemListWin", items.GetComponent<GWindow>().winName);

		UICamera.Click(Child(items, "m_btn_back"));
		Assert.True(main.activeSelf);
		Assert.False(items.activeSelf);
		ui.WinBack();
		Assert.True(main.activeSelf);
	}

	[Fact]
	public void PopShowsDataAndClosesByName()
	{
		UIManager ui = Boot();
		ui.OpenPopUpWindow("UI/Info/SendNoticePop", "server closes at 5", true);
		ui.OpenPopUpWindow("UI/Friend/InvitationCodeWin");
		GameObject notice = Child(ui.popLayer, "SendNoticePop"), code = Child(ui.popLayer, "InvitationCodeWin");
		Assert.Equal("server closes at 5", Child(notice, "m_txt_desc").GetComponent<UILabel>().text);

		UICamera.Click(Child(notice, "m_btn_close"));
		Assert.False(notice.activeSelf);
		Assert.True(code.activeSelf);
		ui.ClosePopUpWinByName("UI/Friend/InvitationCodeWin");
		Assert.False(code.activeSelf);
	}

	[Fact]
	public void TipShowsItsTextForTwoSeconds()
	{
		UIManager ui = Boot();
		ui.ShowTips("UI/Common/ShowInfoTip", "saved");
		Assert.Equal("saved", ui.tipLayer.GetComponentInChildren<UILabel>().text);
		EngineLoop.RunFrames(65);
		Assert.Equal(0, ui.tipLayer.transform.childCount);
	}
}
