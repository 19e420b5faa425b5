/*
 * Type and body are fixed by the constructor; the private setters keep other code from changing
 * them.
 */
using Game.FrameWork.Interfaces;

public class Notification : INotification {

	public string Type { get; private set; }
	public object Body { get; private set; }

	public Notification(string type, object body) {
		Type = type;
		Body = body;
	}
}
