using System.IO;
using EGHost;
using GARRETRA.EG.Tasks.BaseGraph;
using GARRETRA.EG.Tasks.BoxPlotGraph;
using GARRETRA.EG.Tasks.TaskSDK;
using Xunit;

namespace GARRETRA.EG.Tasks.BoxPlotGraph.Tests
{
	public class BoxPlotGraphTests
	{
		const string Csv = "Month,Price,Volume,Region\nJan,10.5,200,East\nJan,12,180,West\nFeb,11,210,East\nFeb,13.5,190,West\n";

		/// <summary>Runs a new box plot task on the table with the state, as EGHost does, and returns what it prints.</summary>
		static string Run(string roles, string properties)
		{
			CsvConsumer consumer = new CsvConsumer(new CsvData("stocks.csv", new StringReader(Csv)));
			return TaskHost.Run(new BoxPlotGraphModel(), consumer,
				"<TaskState Version=\"3.0\"><Roles>" + roles + "</Roles><Properties>" + properties + "</Properties></TaskState>");
		}

		const string ThreeAxes = "<Role Name=\"RoleHORIZONTAL\"><Variable Name=\"Month\"/></Role>"
			+ "<Role Name=\"RoleVERTICAL\"><Variable Name=\"Price\"/></Role>"
			+ "<Role Name=\"RoleRIGHT\"><Variable Name=\"Volume\"/></Role>";

		static string Prop(string name, string value)
		{
			return "<Property Name=\"" + name + "\" Value=\"" + value + "\"/>";
		}

		static string Group(string name, string members)
		{
			return "<Property Name=\"" + name + "\">" + members + "</Property>";
		}

		[Fact]
		public void PrintsTheHighLowPlotOnTwoVerticalAxesByRegion()
		{
			string code = Run(ThreeAxes + "<Role Name=\"RoleBY\"><Variable Name=\"Region\"/></Role>", Prop("PropBoxPlotType", "HILO"));

			Assert.Contains("PROC SORT\r\n\tDATA=WORK.stocks\r\n\tOUT=WORK.SORTTempTableSorted\r\n\t;\r\n\tBY Region;\r\nRUN;", code);
			Assert.Contains("SYMBOL1 INTERPOL=HILO", code);
			Assert.Contains("Axis1\r\n", code);
			Assert.Contains("Axis3\r\n", code);
			Assert.Contains("PROC GPLOT DATA=WORK.SORTTempTableSorted\r\n NOCACHE ;\r\n\tPLOT Price * Month/\r\n\tVAXIS=AXIS1\r\n", code);
			Assert.Contains("\tHAXIS=AXIS2\r\n", code);
			Assert.Contains("PLOT2 Volume * Month /\r\n \tVAXIS=AXIS3\r\n", code);
			Assert.Contains("\tBY Region;", code);
			Assert.True(code.IndexOf("SYMBOL1") < code.IndexOf("PROC GPLOT") && code.IndexOf("PLOT2") < code.LastIndexOf("\tBY Region;"));
		}

		// The shared graph options write their code where the box plot puts them, and only
		// while their switches are on.
		[Theory]
		[InlineData("", "\tBY ", false)]
		[InlineData("", "NOCACHE", false)]
		[InlineData("<PT>", "INTERPOL=BOX", true)]
		[InlineData("<NOAXIS>", "NOAXIS", true)]
		[InlineData("<NOAXIS>", "VAXIS=AXIS1", false)]
		[InlineData("<NOAXIS>", "WIDTH=1", false)]
		[InlineData("<NOMINOR>", "Axis1\r\n\tWIDTH=1\r\n\tMINOR=NONE\r\n", true)]
		[InlineData("<NOMINOR>", "Axis1\r\n\tWIDTH=1\r\n\tMINOR=(NUMBER=", false)]
		[InlineData("<MINOR3>", "\tMINOR=(NUMBER=3)\r\n", true)]
		[InlineData("<REF>", "\tHREF=5 7\r\n", true)]
		[InlineData("<REF>", "AUTOHREF", false)]
		[InlineData("<AUTOREF>", "\tAUTOHREF\r\n", true)]
		[InlineData("<AUTOREF>", "HREF=", false)]
		[InlineData("<SIZE>", "GOPTIONS\r\n\tXPIXELS=800\r\n\tYPIXELS=480;\r\n", true)]
		[InlineData("", "XPIXELS", false)]
		[InlineData("<LABEL>", "\tLABEL=(F='Arial' H=12pt C=CXFF0000 'Price (O''Neil)')\r\n", true)]
		[InlineData("<REVERSE>", "\tVREVERSE\r\n", true)]
		[InlineData("<FRAME>", "NOFRAME", true)]
		public void GraphOptionsWriteTheirCodeOnlyWhenOn(string option, string piece, bool present)
		{
			string props = "";
			switch (option)
			{
				case "<PT>":		props = Prop("PropBoxPlotType", "BOXPLOT"); break;
				case "<NOAXIS>":	props = Prop("PropTicksOff", "true"); break;
				case "<NOMINOR>":	props = Prop("PropVerticalMinorTicks", "false"); break;
				case "<MINOR3>":	props = Group("PropVerticalMinorTicksGroup", Prop("PropVerticalMinorTicksNumber", "3")); break;
				case "<REF>":		props = Prop("PropVerticalSpecifyLineRef", "true") + Prop("PropVerticalRefValue", "5 7"); break;
				case "<AUTOREF>":	props = Prop("PropVerticalSpecifyLineRef", "true") + Prop("PropVerticalRefValue", "5 7")
									+ Group("PropVerticalRefLinesGroup", Prop("PropVerticalRefSpecify", "false")); break;
				case "<SIZE>":		props = Prop("PropCustomChart", "true") + Prop("PropCustomWidth", "800"); break;
				case "<LABEL>":		props = Group("PropVerticalAxisGroup", "<Property Name=\"PropVerticalAxis\" Value=\"Price (O'Neil)\" Font=\"Arial\" Height=\"12\" Color=\"CXFF0000\"/>"); break;
				case "<REVERSE>":	props = Group("PropVerticalAxisGroup", Prop("PropVerticalReverseAxis", "true")); break;
				case "<FRAME>":		props = Prop("PropDrawFrame", "false"); break;
			}
			string code = Run(ThreeAxes, props);
			Assert.Equal(present, code.Contains(piece));
		}

		// Without a right-axis variable its axis statement is left out, its minor ticks too.
		[Fact]
		public void NoRightAxisVariableWritesNothingOfItsAxis()
		{
			string code = Run("<Role Name=\"RoleHORIZONTAL\"><Variable Name=\"Month\"/></Role><Role Name=\"RoleVERTICAL\"><Variable Name=\"Price\"/></Role>", "");
			int axis2 = code.IndexOf("Axis2\r\n");
			Assert.Equal("Axis2\r\n\tWIDTH=1\r\n\tMINOR=(NUMBER=1)\r\n\r\n;\r\nTITLE1", code.Substring(axis2, code.IndexOf("TITLE1") + 6 - axis2));
		}

		// A scheme list's option names the scheme whose colours (and picture) its code sets:
		// the 9.1 schemes are named "9.1NAME", and an unknown name falls back to the default.
		[Theory]
		[InlineData("SPRING", ChartScheme.EChartScheme.SPRING)]
		[InlineData("9.1BRIGHT", ChartScheme.EChartScheme.GARRETRA_Enterprise_Guide_9_1_Bright)]
		[InlineData("NOSUCH", ChartScheme.EChartScheme.GarretraDefault)]
		public void ASchemeOptionSetsItsSchemesCode(string option, ChartScheme.EChartScheme scheme)
		{
			BoxPlotGraphModel model = new BoxPlotGraphModel();
			PropertyOptionList list = new PropertyOptionList("PropScheme", model);
			list.Options.Add(option, "");
			list.Value = list.Options[option];
			model.Scheme_Changed(list, new StateChangedEventArgs(list));
			Assert.Equal(ChartScheme.GetGARRETRACode(scheme, model, "\r\n"), model.SchemeCode);
			Assert.StartsWith("GOPTIONS COLORS=(" + string.Join(" ", ChartScheme.GetColorCodes(scheme)) + ");\r\n", model.SchemeCode);
		}
	}
}
