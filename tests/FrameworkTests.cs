using System.Collections.Generic;
using Game.FrameWork.Interfaces;
using Xunit;

// Every test class shares the engine loop and the facade, so none may run beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The facade's delivery rules (UIManager's windows are tested through the game's windows).
public class FrameworkTests
{
	class Recorder : INoticeResponder
	{
		public List<string> Got = new List<string>();
		public System.Action OnNote;
		public IList<string> NotificationList() { return new[] { "a" }; }
		public void NotifyHandler(INotification note) { Got.Add(note.Type + ":" + note.Body); if (OnNote != null) OnNote(); }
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
}
