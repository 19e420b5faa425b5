// end: the value a *NewState flag of ClientSocketState takes once the player has opened that list (as the other sites write 1).
public static class Open_State
{
	public const int end = 1;
}
