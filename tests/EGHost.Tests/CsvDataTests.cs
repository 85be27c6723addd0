using System.IO;
using EGHost;
using GARRETRA.Shared.AddIns;
using Xunit;

namespace EGHost.Tests
{
	public class CsvDataTests
	{
		// Missing cells do not decide a column's type; a column with no numbers, or with one value
		// that is not a number (a quoted thousands separator), is character. Names match in any case.
		[Theory]
		[InlineData("Weight", VariableGroup.Numeric, 8, 3)]
		[InlineData("MPG", VariableGroup.Numeric, 8, 2)]
		[InlineData("Price, USD", VariableGroup.Character, 6, 3)]
		[InlineData("Make", VariableGroup.Character, 7, 3)]
		[InlineData("Empty", VariableGroup.Character, 1, 0)]
		public void TypesEachColumnFromItsValues(string name, VariableGroup group, int length, int n)
		{
			CsvData data = new CsvData("cars.csv", new StringReader(
				"Make,Weight,\"Price, USD\",Mpg,Empty\r\nAudi,3000,\"41,000\",21.5,\n\"Bmw \"\"x\"\"\",2.8e3,39000,,.\nFord,-1,20000,30,\n\n"));
			ISASTaskDataColumn column = data.Accessor.ColumnInfoByName(name);
			Assert.Equal(3, data.Accessor.RowCount);
			Assert.Equal(group, column.Group);
			Assert.Equal(length, column.Length);
			Assert.Equal(n, column.Statistic(Statistics.N));
		}
	}
}
