// One of the player's own photos that can be worn as head.
public class DiyChangeHeadVO
{
	public string fileId = string.Empty;
	public bool isSelect;

	public static DiyChangeHeadVO Parse(string fileId)
	{
		return new DiyChangeHeadVO { fileId = fileId };
	}
}
