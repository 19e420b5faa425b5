/// <summary>
/// Holds one CSV row pairing an integer id with a description string, read by Parse.
/// </summary>
public class ShareDescStaticVO
{
	public int id;

	public string desc = string.Empty;

	public ShareDescStaticVO()
	{
	}

	public static ShareDescStaticVO Parse(CSVReader csv, int i)
	{
		return new ShareDescStaticVO
		{
			id = int.Parse(csv.GetTableValue(i, "id")),
			desc = csv.GetTableValue(i, "desc")
		};
	}
}
