// A four-part version number (ClientInfo.version, Common.remoteVersion); a class, as ClientInfo tests it for null.
public class GameVerStruct
{
	public int verpos1;
	public int verpos2;
	public int verpos3;
	public int verpos4;

	public GameVerStruct (int verpos1, int verpos2, int verpos3, int verpos4)
	{
		this.verpos1 = verpos1;
		this.verpos2 = verpos2;
		this.verpos3 = verpos3;
		this.verpos4 = verpos4;
	}
}
