namespace Game.FrameWork.Interfaces {

	// A notification: its type names the event, its body carries the data (or null).
	public interface INotification {
		string Type { get; }
		object Body { get; }
	}
}
