// Values are the chat channel numbers of the protocol (DoChatListAsk/DoChatAsk/StChat.tunnel); team is the guild channel.
public enum EChatTab
{
	world = 1,
	guild = 2,
	team = 2,
	sys_once = 3,
	sys = 3,
	horn = 4,
	pm = 5
}
