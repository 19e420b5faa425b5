/*
 * Turns CSV text into a map from column name to index, taken from the first non-blank line, and a
 * list of cell lists for the remaining lines. Row parsers such as EquipStaticVO.Parse read these
 * cells by row and column name.
 */
using System.Collections.Generic;
using System.Text;

// A static table: first line = column names, then one row per line; a "quoted" cell may hold commas.
public class CSVReader
{
	private Dictionary<string, int> mColumns = new Dictionary<string, int>();
	private List<List<string>> mRows = new List<List<string>>();

	public CSVReader(string text)
	{
		// Removing \r lets CRLF and LF text split alike; blank lines are skipped, so they never
		// become the header or a row.
		string[] lines = text.Replace("\r", string.Empty).Split('\n');
		bool head = true;
		foreach (string line in lines)
		{
			if (line.Trim() == string.Empty)
			{
				continue;
			}
			List<string> cells = SplitLine(line);
			if (head)
			{
				for (int i = 0; i < cells.Count; i++)
				{
					mColumns[cells[i]] = i;
				}
				head = false;
			}
			else
			{
				mRows.Add(cells);
			}
		}
	}

	public int rowCount { get { return mRows.Count; } }

	// row counts data rows from 0.
	public string GetTableValue(int row, string column)
	{
		// Throws for an unknown column, or when the row is out of range or shorter than the
		// header.
		return mRows[row][mColumns[column]];
	}

	// "id,num;id,num" -> {id: num}, e.g. an evolve or compose recipe.
	public Dictionary<int, int> GetTableCounts(int row, string column)
	{
		Dictionary<int, int> dic = new Dictionary<int, int>();
		foreach (string pair in GetTableValue(row, column).Split(';'))
		{
			if (pair != string.Empty)
			{
				string[] parts = pair.Split(',');
				// e.g. "3,2;5,1;" gives {3: 2, 5: 1}; the empty trailing piece is skipped, and a
				// repeated id keeps its last count.
				dic[int.Parse(parts[0])] = int.Parse(parts[1]);
			}
		}
		return dic;
	}

	private static List<string> SplitLine(string line)
	{
		List<string> cells = new List<string>();
		StringBuilder cell = new StringBuilder();
		bool quoted = false;
		for (int i = 0; i < line.Length; i++)
		{
			char c = line[i];
			if (quoted)
			{
				if (c != '"')
				{
					cell.Append(c);
				}
				else
				{
					// Quotes only switch the mode and are dropped: a,"b,c" gives the cells a and
					// b,c, and "x""y" gives xy.
					quoted = false;
				}
			}
			else if (c == '"')
			{
				quoted = true;
			}
			else if (c == ',')
			{
				cells.Add(cell.ToString());
				cell.Length = 0;
			}
			else
			{
				cell.Append(c);
			}
		}
		cells.Add(cell.ToString());
		return cells;
	}
}
