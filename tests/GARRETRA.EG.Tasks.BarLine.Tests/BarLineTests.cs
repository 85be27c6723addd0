/*
 * Checks the bar-line chart task by giving a new BarLineModel an XML state through the Host
 * helpers and asserting on the program text it prints. The roles name the chart, bar and line
 * variables, and properties are built with P or nested by hand. Two tests also build the task's
 * dialog, then change the Titles page or draw the layout preview and look for the chosen outline
 * colour. The printed text is not normalised, so the expected strings use \r\n line ends.
 */
using System.Drawing;
using EGHost;
using GARRETRA.EG.Tasks.BaseGraph;
using GARRETRA.EG.Tasks.BarLine;
using GARRETRA.EG.Tasks.TaskSDK;
using Xunit;
using static GARRETRA.EG.Tasks.Host;

namespace GARRETRA.EG.Tasks.BarLine.Tests
{
	public class BarLineTests
	{
		/// <summary>
		/// Product is charted, Units feeds the bars, Revenue the line, and Region serves as the BY
		/// variable in one test.
		/// </summary>
		const string Csv = "Region,Product,Units,Revenue\nEast,Chairs,12,340.5\nEast,Tables,5,812\nWest,Chairs,9,260\nWest,Desks,3,990.25\n";

		const string Roles = "<Role Name=\"RoleCHART\"><Variable Name=\"Product\"/></Role>"
			+ "<Role Name=\"RoleBARSUM\"><Variable Name=\"Units\"/></Role>"
			+ "<Role Name=\"RoleLINESUM\"><Variable Name=\"Revenue\"/></Role>";

		/// <summary>Runs a new bar-line task on the table with the state, as EGHost does, and returns what it prints.</summary>
		static string Run(string roles, string properties)
		{
			// The output keeps the \r\n line ends it was printed with.
			return Host.Run(new BarLineModel(), Data("sales.csv", Csv), State(roles, properties));
		}

		[Fact]
		public void WithNoChartVariableTheTaskDoesNotRun()
		{
			BarLineModel model = new BarLineModel();
			// No RoleCHART is given, so validation must fail with a reason that names the chart
			// role.
			Host.Run(model, Data("sales.csv", Csv), "<TaskState Version=\"3.0\"><Roles><Role Name=\"RoleBARSUM\"><Variable Name=\"Units\"/></Role></Roles></TaskState>");
			bool valid = Valid(model, out string reason);

			Assert.False(valid);
			Assert.Contains("Chart", reason);
		}

		[Fact]
		public void PrintsBarsAndALineOfTheChosenStatisticsByRegion()
		{
			// A BY role must add a PROC SORT into WORK.SORTTempTableSorted, and the chart must
			// read from that sorted table.
			string code = Run(Roles + "<Role Name=\"RoleBY\"><Variable Name=\"Region\"/></Role>",
				P("PropBarStatistics", "MEAN") + P("PropLineStatistics", "MEAN"));

			Assert.Contains("PROC SORT\r\n\tDATA=WORK.sales\r\n\tOUT=WORK.SORTTempTableSorted\r\n\t;\r\n\tBY Region;\r\nRUN;", code);
			Assert.Contains("SYMBOL1 INTERPOL=JOIN VALUE=SQUARE ;\r\n", code);
			Assert.Contains("PROC GBARLINE DATA=WORK.SORTTempTableSorted\r\n;\r\n\tBAR\t Product\r\n /\r\n\tSUMVAR=Units\r\n\tCLIPREF\r\n\tTYPE=MEAN\r\n", code);
			Assert.Contains("\tRAXIS=AXIS1\r\n\tMAXIS=AXIS2\r\n;\r\nPLOT / \r\n\tSUMVAR=Revenue\r\n\tTYPE=MEAN\r\n\tAXIS=AXIS3\r\n;\r\n\tBY Region;", code);
			// The AXIS statements must come before the procedure that refers to AXIS3.
			Assert.True(code.IndexOf("Axis3\r\n") < code.IndexOf("PROC GBARLINE"));
		}

		// The line variable's own plot options, saved with it in its role, make its SYMBOL statement.
		[Fact]
		public void ALineVariablesSavedPlotOptionsWriteItsSymbolStatement()
		{
			// The plot properties sit inside the Revenue variable element, so they belong to that
			// line; STEP is expected to be written as STEPJ.
			string code = Run("<Role Name=\"RoleCHART\"><Variable Name=\"Product\"/></Role><Role Name=\"RoleLINESUM\"><Variable Name=\"Revenue\">"
				+ "<Property Name=\"PropLinePlotsSymbolGroup\"><Property Name=\"PropLinePlotsGroup\">"
				+ P("PropPlotInterpolation", "STEP") + P("PropDataMarkerSymbol", "CIRCLE")
				+ "</Property></Property></Variable></Role>", "");
			Assert.Contains("SYMBOL1 INTERPOL=STEPJ VALUE=CIRCLE ;\r\n", code);
		}

		// A bar or line variable given to its role turns its statistic to SUM, taken away back to
		// frequency (no TYPE=); the line variable's SYMBOL statement goes with it.
		[Fact]
		public void GivingAndTakingASumVariableSetsItsStatistic()
		{
			BarLineModel model = new BarLineModel();
			Host.Run(model, Data("sales.csv", Csv),
				"<TaskState Version=\"3.0\"><Roles><Role Name=\"RoleCHART\"><Variable Name=\"Product\"/></Role></Roles></TaskState>");
			// The roles are taken from the live state after the run, so adding and removing
			// variables changes what Print writes.
			Role bar = model.State.Roles["RoleBARSUM"], line = model.State.Roles["RoleLINESUM"];
			bar.Variables.Add(model.State.Variables["Units"]);
			line.Variables.Add(model.State.Variables["Revenue"]);
			string code = TaskHost.Print(model);
			Assert.Contains("\tSUMVAR=Units\r\n\tCLIPREF\r\n\tTYPE=SUM\r\n", code);
			Assert.Contains("PLOT / \r\n\tSUMVAR=Revenue\r\n\tTYPE=SUM\r\n", code);
			Assert.Contains("SYMBOL1 INTERPOL=JOIN VALUE=SQUARE ;", code);

			bar.Variables.Remove(bar.Variables[0]);
			line.Variables.Remove(line.Variables[0]);
			code = TaskHost.Print(model);
			Assert.DoesNotContain("TYPE=", code);
			Assert.DoesNotContain("SYMBOL1", code);
		}

		// The bar options write their code inside the BAR statement only while they are chosen:
		// a bar size option writes the width or space it stands for, a scheme its colours and
		// PATTERNID on a line of its own.
		[Theory]
		[InlineData("<WIDTH>", "\tWIDTH=40\r\n", "SPACE=")]
		[InlineData("<SPACE>", "\tSPACE=5\r\n", null)]
		[InlineData("", null, "WIDTH=25|PATTERNID|NOFRAME|\tBY ")]
		[InlineData("<SCHEME>", "PATTERNID=MIDPOINT\r\n\tDESCENDING\r\n|GOPTIONS COLORS=(", null)]
		[InlineData("<NOOUTLINE>", "\tCOUTLINE=SAME", null)]
		[InlineData("<AXISCOLOR>", "\tNOFRAME\r\n", null)]
		public void BarOptionsWriteTheirCodeOnlyWhenChosen(string option, string present, string absent)
		{
			// The empty option keeps the defaults, and that case checks that none of WIDTH=25,
			// PATTERNID, NOFRAME or a BY line appear.
			string props = "";
			switch (option)
			{
				// WIDTH and SPACE get the same width and space values and differ only in
				// PropBarSize, so only the chosen size is written.
				case "<WIDTH>":		props = P("PropBarSize", "WIDTH") + P("PropBarWidth", "40") + P("PropBarSpace", "5"); break;
				case "<SPACE>":		props = P("PropBarSize", "SPACE") + P("PropBarWidth", "40") + P("PropBarSpace", "5"); break;
				case "<SCHEME>":	props = P("PropBarColorTexture", "SCHEME") + P("PropBarScheme", "SPRING") + P("PropBarOrder", "DESCENDING"); break;
				case "<NOOUTLINE>":	props = P("PropSpecifyOutlineColor", "false"); break;
				case "<AXISCOLOR>":	props = "<Property Name=\"PropVerticalAxisGroup\">" + P("PropVerticalAxisColor", "CXFF0000") + "</Property>"; break;
			}
			string code = Run(Roles, props);
			// The expectations are split at '|', and null means no check; the SCHEME case checks
			// two pieces.
			foreach (string piece in (present ?? "").Split(new char[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries))
				Assert.Contains(piece, code);
			foreach (string piece in (absent ?? "").Split(new char[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries))
				Assert.DoesNotContain(piece, code);
		}

		[Fact]
		public void TheResultsPageGivesTheTitle()
		{
			BarLineModel task = new BarLineModel();
			TaskHost.Connect(task, Data("sales.csv", Csv))
				.XmlState = "<TaskState Version=\"3.0\"><Roles>" + Roles + "</Roles></TaskState>";
			task.EnsureViews();
			TaskView view = task.Views.ActiveView;
			using (TaskDialog dialog = new TaskDialog(task, view))
			{
				// The last panel is expected to be Titles; unchecking Controls[1] makes the text
				// typed into Controls[2] become TITLE1.
				TaskPanel page = view.Panels[view.Panels.Count - 1];
				Assert.Equal("Titles", page.Title);
				((System.Windows.Forms.CheckBox)page.Controls[1]).Checked = false;
				page.Controls[2].Text = "Units and revenue";
				Assert.Contains("TITLE1 \"Units and revenue\";", TaskHost.Print(task));
			}
		}

		// The layout page draws its preview with the outline colour chosen.
		[Fact]
		public void TheLayoutPreviewOutlinesTheBarsInTheColourChosen()
		{
			BarLineModel task = new BarLineModel();
			TaskHost.Connect(task, Data("sales.csv", Csv)).XmlState = State(Roles, P("PropSpecifyOutlineColor", "true") + P("PropBarOutlineColor", "Red"));
			task.EnsureViews();
			TaskView view = task.Views.ActiveView;
			using (TaskDialog dialog = new TaskDialog(task, view))
			{
				// Showing the dialog creates the page controls, so the preview can be drawn.
				dialog.Show();
				int layout = 0;
				// Looks up the layout page by its title, not by its position.
				while (view.Panels[layout].Title != "Bar line layout")
					layout++;
				ShowPanel(dialog, layout);
				BarChartExample preview = Find<BarChartExample>(view.Panels[layout]);
				using (Bitmap drawn = new Bitmap(preview.Width, preview.Height))
				{
					preview.DrawToBitmap(drawn, new Rectangle(0, 0, preview.Width, preview.Height));
					bool red = false;
					for (int x = 0; x < drawn.Width && !red; x++)
						for (int y = 0; y < drawn.Height && !red; y++)
							red = drawn.GetPixel(x, y).ToArgb() == Color.Red.ToArgb();
					Assert.True(red);
				}
			}
		}
	}
}
