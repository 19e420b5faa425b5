// Chat channel numbers (StChat.tunnel) that ChatItem compares with an int, so int constants, not an enum.
public static class ChatTunnel
{
	public const int c_call = (int)EChatTab.sys_once;
	public const int a_horn = (int)EChatTab.horn;
	public const int c_c_g_diy_msg = 6;
}
