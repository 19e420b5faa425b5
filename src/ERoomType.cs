// Room type of the last battle (BattleModel.lastRoomType); other values fall to the generic title.
public enum ERoomType
{
	normal = 1,
	tz = 2
}
