using Xunit;

// CSVReader's rules that the tables in src/Resources do not all use (their lookups are tested through the jobs).
public class StaticDataTests
{
	[Fact]
	public void CsvCellsMayBeQuotedAndRowsShort()
	{
		CSVReader csv = new CSVReader("id,text,more\r\n1,\"a, \"\"b\"\"\",x\r\n\r\n2,plain\n");
		Assert.Equal(2, csv.rowCount);
		Assert.Equal("a, \"b\"", csv.GetTableValue(0, "text"));
		Assert.Equal("x", csv.GetTableValue(0, "more"));
		Assert.Equal("plain", csv.GetTableValue(1, "text"));
		Assert.Equal(string.Empty, csv.GetTableValue(1, "more"));
	}
}
