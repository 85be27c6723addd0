/*
 * Checks the SAS code that the box plot graph task prints for a small stock table. Each test
 * builds a saved state from role and property XML, runs a fresh task through the host and searches
 * the printed program for exact fragments, including their order and their \r\n line endings. The
 * validation test reads the model's reason after a run. The scheme test calls the scheme-change
 * handler directly and compares the code it stores with ChartScheme's code for the same scheme.
 */
using EGHost;
using GARRETRA.EG.Tasks.BaseGraph;
using GARRETRA.EG.Tasks.BoxPlotGraph;
using GARRETRA.EG.Tasks.TaskSDK;
using Xunit;
using static GARRETRA.EG.Tasks.Host;

namespace GARRETRA.EG.Tasks.BoxPlotGraph.Tests
{
	public class BoxPlotGraphTests
	{
		/// <summary>
		/// Four rows, two months by two regions, so every month and every region has more than one
		/// price. The header names are the variables that the role XML refers to.
		/// </summary>
		const string Csv = "Month,Price,Volume,Region\nJan,10.5,200,East\nJan,12,180,West\nFeb,11,210,East\nFeb,13.5,190,West\n";

		/// <summary>Runs a new box plot task on the table with the state, as EGHost does, and returns what it prints.</summary>
		static string Run(string roles, string properties)
		{
			// Each call uses a new model, so no state carries over between tests. The role and
			// property XML are combined into one saved state.
			return Host.Run(new BoxPlotGraphModel(), Data("stocks.csv", Csv), State(roles, properties));
		}

		/// <summary>
		/// Horizontal, left vertical and right vertical variables. The right one, Volume, is what
		/// the tests below expect to produce Axis3 and a PLOT2 statement.
		/// </summary>
		const string ThreeAxes = "<Role Name=\"RoleHORIZONTAL\"><Variable Name=\"Month\"/></Role>"
			+ "<Role Name=\"RoleVERTICAL\"><Variable Name=\"Price\"/></Role>"
			+ "<Role Name=\"RoleRIGHT\"><Variable Name=\"Volume\"/></Role>";

		[Fact]
		public void WithNoVerticalVariableTheTaskDoesNotRun()
		{
			BoxPlotGraphModel model = new BoxPlotGraphModel();
			// The state gives only the horizontal role, so validation must fail, and its reason
			// must name the vertical role.
			Host.Run(model, Data("stocks.csv", Csv), "<TaskState Version=\"3.0\"><Roles><Role Name=\"RoleHORIZONTAL\"><Variable Name=\"Month\"/></Role></Roles></TaskState>");
			bool valid = Valid(model, out string reason);

			Assert.False(valid);
			Assert.Contains("Vertical", reason);
		}

		[Fact]
		public void PrintsTheHighLowPlotOnTwoVerticalAxesByRegion()
		{
			// The BY role adds a sort into WORK.SORTTempTableSorted, and GPLOT then reads that
			// table instead of WORK.stocks.
			string code = Run(ThreeAxes + "<Role Name=\"RoleBY\"><Variable Name=\"Region\"/></Role>", P("PropBoxPlotType", "HILO"));

			Assert.Contains("PROC SORT\r\n\tDATA=WORK.stocks\r\n\tOUT=WORK.SORTTempTableSorted\r\n\t;\r\n\tBY Region;\r\nRUN;", code);
			Assert.Contains("SYMBOL1 INTERPOL=HILO", code);
			Assert.Contains("Axis1\r\n", code);
			Assert.Contains("Axis3\r\n", code);
			Assert.Contains("PROC GPLOT DATA=WORK.SORTTempTableSorted\r\n NOCACHE ;\r\n\tPLOT Price * Month/\r\n\tVAXIS=AXIS1\r\n", code);
			Assert.Contains("\tHAXIS=AXIS2\r\n", code);
			Assert.Contains("PLOT2 Volume * Month /\r\n \tVAXIS=AXIS3\r\n", code);
			Assert.Contains("\tBY Region;", code);
			// Checks the order: the SYMBOL definition comes before PROC GPLOT, and PLOT2 comes
			// before the last BY Region line, so that BY follows both plots.
			Assert.True(code.IndexOf("SYMBOL1") < code.IndexOf("PROC GPLOT") && code.IndexOf("PLOT2") < code.LastIndexOf("\tBY Region;"));
		}

		// The shared graph options write their code where the box plot puts them, and only
		// while their switches are on.
		[Theory]
		[InlineData("", null, "\tBY |NOCACHE|XPIXELS")]
		[InlineData("<PT>", "INTERPOL=BOX", null)]
		[InlineData("<NOAXIS>", "NOAXIS", "VAXIS=AXIS1|WIDTH=1")]
		[InlineData("<NOMINOR>", "Axis1\r\n\tWIDTH=1\r\n\tMINOR=NONE\r\n", "Axis1\r\n\tWIDTH=1\r\n\tMINOR=(NUMBER=")]
		[InlineData("<MINOR3>", "\tMINOR=(NUMBER=3)\r\n", null)]
		[InlineData("<REF>", "\tHREF=5 7\r\n", "AUTOHREF")]
		[InlineData("<AUTOREF>", "\tAUTOHREF\r\n", "HREF=")]
		[InlineData("<SIZE>", "GOPTIONS\r\n\tXPIXELS=800\r\n\tYPIXELS=480;\r\n", null)]
		[InlineData("<LABEL>", "\tLABEL=(F='Arial' H=12pt C=CXFF0000 'Price (O''Neil)')\r\n", null)]
		[InlineData("<REVERSE>", "\tVREVERSE\r\n", null)]
		[InlineData("<FRAME>", "NOFRAME", null)]
		public void GraphOptionsWriteTheirCodeOnlyWhenOn(string option, string present, string absent)
		{
			// Each tag maps to the properties that switch its option on. The empty tag sets
			// nothing, and the defaults must then print no BY statement, no NOCACHE and no
			// XPIXELS.
			string props = "";
			switch (option)
			{
				case "<PT>":		props = P("PropBoxPlotType", "BOXPLOT"); break;
				case "<NOAXIS>":	props = P("PropTicksOff", "true"); break;
				case "<NOMINOR>":	props = P("PropVerticalMinorTicks", "false"); break;
				// A grouped property is nested inside its group. Here the minor tick count sits
				// under its group and is expected as MINOR=(NUMBER=3).
				case "<MINOR3>":	props = G("PropVerticalMinorTicksGroup", P("PropVerticalMinorTicksNumber", "3")); break;
				case "<REF>":		props = P("PropVerticalSpecifyLineRef", "true") + P("PropVerticalRefValue", "5 7"); break;
				// Reference values are given, but the group's specify switch is false, so AUTOHREF
				// must replace the HREF list.
				case "<AUTOREF>":	props = P("PropVerticalSpecifyLineRef", "true") + P("PropVerticalRefValue", "5 7")
									+ G("PropVerticalRefLinesGroup", P("PropVerticalRefSpecify", "false")); break;
				case "<SIZE>":		props = P("PropCustomChart", "true") + P("PropCustomWidth", "800"); break;
				// Font, height and colour are attributes of the label property. The apostrophe in
				// the text must come out doubled inside the quoted LABEL string.
				case "<LABEL>":		props = G("PropVerticalAxisGroup", "<Property Name=\"PropVerticalAxis\" Value=\"Price (O'Neil)\" Font=\"Arial\" Height=\"12\" Color=\"CXFF0000\"/>"); break;
				case "<REVERSE>":	props = G("PropVerticalAxisGroup", P("PropVerticalReverseAxis", "true")); break;
				case "<FRAME>":		props = P("PropDrawFrame", "false"); break;
			}
			string code = Run(ThreeAxes, props);
			if (present != null)
				Assert.Contains(present, code);
			// The absent column may list several pieces separated by '|', and each of them must be
			// missing. A null column checks nothing.
			foreach (string piece in (absent ?? "").Split(new char[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries))
				Assert.DoesNotContain(piece, code);
		}

		// The right-axis PLOT2 statement overlays its variables and takes only the right axis's
		// reference lines, not the left one's.
		[Fact]
		public void RightAxisPlotOverlaysWithoutTheLeftReferenceLines()
		{
			// Left-axis reference values are switched on, so HREF appears in the left PLOT
			// statement.
			string code = Run(ThreeAxes, P("PropVerticalSpecifyLineRef", "true") + P("PropVerticalRefValue", "5 7"));
			// Searching from PLOT2 onward means only the right-axis statement is checked for HREF
			// and OVERLAY.
			string plot2 = code.Substring(code.IndexOf("PLOT2"));

			Assert.Contains("OVERLAY", plot2);
			Assert.DoesNotContain("HREF", plot2);
		}

		// Without a right-axis variable its axis statement is left out, its minor ticks too.
		[Fact]
		public void NoRightAxisVariableWritesNothingOfItsAxis()
		{
			string code = Run("<Role Name=\"RoleHORIZONTAL\"><Variable Name=\"Month\"/></Role><Role Name=\"RoleVERTICAL\"><Variable Name=\"Price\"/></Role>", "");
			int axis2 = code.IndexOf("Axis2\r\n");
			// The slice runs from the Axis2 statement to the end of TITLE1 (the +6 is the length
			// of "TITLE1"). It must hold only Axis2's own lines, so no Axis3 or right-axis minor
			// ticks may appear between them. HAXIS=AXIS2 shows that Axis2 is the horizontal axis.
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
			// A scheme list built by hand with one option. Its key is the name under test and its
			// value is empty, so the key alone has to select the scheme.
			PropertyOptionList list = new PropertyOptionList("PropScheme", model);
			list.Options.Add(option, "");
			list.Value = list.Options[option];
			// The handler is called directly, as a state change on the list would call it, and it
			// stores the scheme's code on the model.
			model.Scheme_Changed(list, new StateChangedEventArgs(list));
			Assert.Equal(ChartScheme.GetGARRETRACode(scheme, model, "\r\n"), model.SchemeCode);
			// Besides matching ChartScheme's code, the stored code must open with GOPTIONS COLORS
			// listing the scheme's colour codes separated by single spaces.
			Assert.StartsWith("GOPTIONS COLORS=(" + string.Join(" ", ChartScheme.GetColorCodes(scheme)) + ");\r\n", model.SchemeCode);
		}
	}
}
