using System.Collections.Generic;
using Game.FrameWork.Interfaces;

// Hears, through AppFacade, the notification types its NotificationList holds. Global, not in
// Game.FrameWork.Interfaces: FriendSearchPop, FriendUIWinMediator and TailGetWayPop name it without
// that using (and INotification with it).
public interface INoticeResponder {
	IList<string> NotificationList();
	void NotifyHandler(INotification note);
}
