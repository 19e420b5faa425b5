/*
 * One row of the item table, built by Parse from one CSVReader row. Numeric columns go through
 * int.Parse, text columns are taken as they stand, and heChengDic takes the int-to-int dictionary
 * that GetTableCounts returns for the hecheng column.
 */
using System.Collections.Generic;

public class ItemStaticVO
{
	public int id;
	public string name = string.Empty;
	public string desc = string.Empty;
	public int icon;
	public int quality;
	public int salecoin;
	public Dictionary<int, int> heChengDic = new Dictionary<int, int>();

	/// <summary>
	/// int.Parse throws on an empty or non-numeric cell, so a bad row stops the parse instead of
	/// giving 0.
	/// </summary>
	public static ItemStaticVO Parse(CSVReader csv, int i)
	{
		return new ItemStaticVO
		{
			id = int.Parse(csv.GetTableValue(i, "id")),
			name = csv.GetTableValue(i, "name"),
			desc = csv.GetTableValue(i, "desc"),
			icon = int.Parse(csv.GetTableValue(i, "icon")),
			quality = int.Parse(csv.GetTableValue(i, "quality")),
			salecoin = int.Parse(csv.GetTableValue(i, "salecoin")),
			heChengDic = csv.GetTableCounts(i, "hecheng")
		};
	}
}
