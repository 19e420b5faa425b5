// A request the client sends; msgId tells the server which one it is.
public interface IRemoteSender
{
	int msgId { get; }
}
