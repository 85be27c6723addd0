using System;
using System.Linq;
using System.Windows.Forms;
using EGHost;
using GARRETRA.EG.Tasks.BarGraph;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.Shared.AddIns;
using Xunit;
using static GARRETRA.EG.Tasks.Host;

namespace GARRETRA.EG.Tasks.BarGraph.Tests
{
	public class BarGraphTests
	{
		const string Csv = "Region,Product,Sales,Year\nEast,Apples,10.5,2020\nWest,Apples,12,2020\nEast,Pears,11,2021\nWest,Pears,13.5,2021\n";

		[Fact]
		public void WithNoChartVariableTheTaskDoesNotRun()
		{
			BarGraphModel model = new BarGraphModel();
			Host.Run(model, Data("sales.csv", Csv), "<TaskState Version=\"3.0\"><Roles><Role Name=\"RoleSUM\"><Variable Name=\"Sales\"/></Role></Roles></TaskState>");
			bool valid = Valid(model, out string reason);

			Assert.False(valid);
			Assert.Contains("Chart", reason);
		}

		const string Roles = "<Role Name=\"RoleCHART\"><Variable Name=\"Product\"/></Role><Role Name=\"RoleSUM\"><Variable Name=\"Sales\"/></Role>"
			+ "<Role Name=\"RoleGROUP\"><Variable Name=\"Region\"/></Role><Role Name=\"RoleBY\"><Variable Name=\"Year\"/></Role>";

		/// <summary>Runs a new bar chart task on the table with the state, as EGHost does, and returns what it prints.</summary>
		static string Run(string roles, string properties)
		{
			return Host.Run(new BarGraphModel(), Data("sales.csv", Csv),
				State(roles, properties)).Replace("\r\n", "\n");
		}

		const string Grouped2D = "<Property Name=\"PropBarType\" Value=\"GROUPED_VERTICAL\"/><Property Name=\"PropBar2D\" Value=\"true\"/>"
			+ "<Property Name=\"PropBarStatistics\" Value=\"MEAN\"/>";

		[Fact]
		public void PrintsTheGroupedVerticalBarsOfTheMeanSumByYear()
		{
			string code = Run(Roles, Grouped2D);

			Assert.Contains("PROC SORT\n\tDATA=WORK.sales\n\tOUT=WORK.SORTTempTableSorted\n\t;\n\tBY Year;\nRUN;", code);
			Assert.Contains("PROC GCHART DATA=WORK.SORTTempTableSorted\n;\n\tVBAR\t Product\n /\n\tSUMVAR=Sales\n\tGROUP=Region\n", code);
			Assert.Contains("\tTYPE=MEAN\n", code);
			Assert.Contains(";\n\tBY Year;\n", code);
		}

		[Fact]
		public void AnOldStateMigratesToTheSameProgram()
		{
			string pre3 = "<BarTask><m_lChartType Value=\"24610\"/><m_ll2D Value=\"1\"/><m_tChartVars Value=\"Product\"/><m_tGroupVar Value=\"Region\"/>"
				+ "<m_tSumVar Value=\"Sales\"/><m_tByVar Value=\"Year\"/><m_tStatType Value=\"mean\"/></BarTask>";
			ISASTask task = TaskHost.Connect(new BarGraphModel(), Data("sales.csv", Csv));
			task.XmlState = TaskHost.Migrate(task, pre3);

			Assert.Equal(Run(Roles, Grouped2D), TaskHost.Print(task).Replace("\r\n", "\n"));
		}

		// The old ticks' number, colours and log scale (or values specified), the axis and
		// reference line styles, the legend's block frame and colours and a picture scheme (its
		// pictures shipped beside the task) land in the base graph's members and write their code.
		[Fact]
		public void AnOldStatesTicksAndLegendFrameMigrate()
		{
			string styles = "<m_lVaxisStyle Value=\"34\"/><m_lHaxisStyle Value=\"0\"/><m_lHrefType Value=\"1\"/><m_strHRef Value=\"12\"/><m_lHrefStyle Value=\"41\"/><m_lScheme Value=\"20\"/>";
			string pre3 = "<BarTask><m_lChartType Value=\"24620\"/><m_tChartVars Value=\"Product\"/><m_tSubgroupVar Value=\"Year\"/><m_bLegend Value=\"1\"/>" + styles
				+ "<m_lVaxisMajorTicks Value=\"2\"/><m_lVaxisMajorTicksNum Value=\"5\"/><m_lVaxisMajorTicksColor Value=\"255\"/><m_lVaxisMinorTicksColor Value=\"255\"/>"
				+ "<m_lVaxisLog Value=\"0\"/><m_lVaxisLogBase Value=\"1\"/><m_lVaxisLogStyle Value=\"1\"/><m_lLegendFrame Value=\"1\"/><m_lLegendFrameColor Value=\"255\"/>"
				+ "<m_lLegendBackColor Value=\"65280\"/><m_lLegendBlockColor Value=\"16711680\"/><m_lLegendShadowColor Value=\"255\"/></BarTask>";
			ISASTask task = TaskHost.Connect(new BarGraphModel(), Data("sales.csv", Csv));
			task.XmlState = TaskHost.Migrate(task, pre3);
			string code = TaskHost.Print(task).Replace("\r\n", "\n");

			Assert.Contains("\tMAJOR=(NUMBER=5 COLOR=CXFF0000)\n\tLOGBASE=2\n\tLOGSTYLE=POWER\n\tMINOR=(NUMBER=1 COLOR=CXFF0000)\n", code);
			Assert.Contains("\tFRAME\n\tCFRAME=CXFF0000\n\tCBACK=CX00FF00\n\tCBLOCK=CX0000FF\n;\n", code);
			Assert.Contains("Axis1\n\tSTYLE=34\n", code);
			Assert.Contains("Axis2\n\tSTYLE=0\n", code);
			Assert.Contains("\tLREF=41\n\tREF=12\n", code);
			Assert.Contains("GOPTIONS COLORS=(CX8B4513 ", code);
			Assert.True(System.IO.File.Exists(System.Text.RegularExpressions.Regex.Match(code, "PATTERN1 IMAGE=\"(.*leathersm\\.gif)\";").Groups[1].Value));

			task = TaskHost.Connect(new BarGraphModel(), Data("sales.csv", Csv));
			task.XmlState = TaskHost.Migrate(task, "<BarTask><m_lChartType Value=\"24620\"/><m_tChartVars Value=\"Product\"/>"
				+ "<m_lVaxisMajorTicks Value=\"3\"/><m_strVTick Value=\"0\"/><m_strVTick Value=\"20\"/></BarTask>");
			Assert.Contains("\tORDER=(0 20)\n", TaskHost.Print(task).Replace("\r\n", "\n"));
		}

		[Fact]
		public void TheDialogsPanelsTheWizardsPagesAndItsDialogsOpenOnTheState()
		{
			BarGraphModel task = new BarGraphModel();
			TaskHost.Connect(task, Data("sales.csv", Csv)).XmlState = State(Roles, Grouped2D);
			task.EnsureViews();
			string titles = string.Empty;
			foreach (TaskPanel panel in task.Views[0].Panels)
			{
				panel.Model = task;
				titles += panel.Title + "|";
			}
			Assert.StartsWith("Bar graph|Task Roles|Appearance|Bar|Bar layout|Axes|", titles);
			Assert.EndsWith("|Reference lines|Horizontal reference lines|Legend|Chart area|Advanced|Titles|", titles);
			TaskPanel page = task.Views[0].Panels[task.Views[0].Panels.Count - 1];
			((System.Windows.Forms.CheckBox)page.Controls[1]).Checked = false;
			page.Controls[2].Text = "Sales by product";
			Assert.Contains("TITLE1 \"Sales by product\";", TaskHost.Print(task));

			TaskWizard wizard = task.Views[1].Wizard;
			wizard.Model = task;
			Assert.Equal(4, wizard.PageCount);
			foreach (TaskPanel dialog in new TaskPanel[] { new BarPropertiesDlg(), new EditLabelsDlg(), new SortBarsDlg(), new StatisticDlg() })
				dialog.Model = task;
			new MultipleChartsDlg().Model = task;
		}

		/// <summary>The titles of the dialog's pages that are shown.</summary>
		static string Shown(BarGraphModel task)
		{
			string titles = "|";
			foreach (TaskPanel panel in task.Views[0].Panels)
				if (!panel.Hidden)
					titles += panel.Title + "|";
			return titles;
		}

		// A saved grouped-stacked state opens with the group axis and legend pages (and its legend
		// left off as saved); choosing interleaved in the dialog hides the legend page and writes its SPACE=0.
		[Fact]
		public void TheBarTypeRestoredOrChosenBringsItsPagesAndCode()
		{
			BarGraphModel task = new BarGraphModel();
			ISASTask host = TaskHost.Connect(task, Data("sales.csv", Csv));
			host.XmlState = "<TaskState Version=\"3.0\"><Roles>" + Roles + Role("RoleSTACK", "Year") + "</Roles><Properties>"
				+ P("PropShowLegend", "false") + P("PropBarType", "GROUPSTACKED_VERTICAL") + "</Properties></TaskState>";
			Assert.Contains("|Group axis|", Shown(task));
			Assert.Contains("|Legend|", Shown(task));
			Assert.DoesNotContain("LEGEND", TaskHost.Print(host));

			PropertyOptionList type = (PropertyOptionList)task.State.Properties["PropBarType"];
			type.Value = type.Options["INTERLEAVED"];
			Assert.Contains("|Group axis|", Shown(task));
			Assert.DoesNotContain("|Legend|", Shown(task));
			Assert.Contains("\tSPACE=0\n", TaskHost.Print(host).Replace("\r\n", "\n"));
		}

		// The bar type and the 2D switch choose the chart statement; only the grouped types take
		// the group role's GROUP=, and only the stacked ones the stack role's SUBGROUP=.
		[Theory]
		[InlineData("SIMPLE_VERTICAL", "true", "\tVBAR\t Product\n", false, false)]
		[InlineData("SIMPLE_VERTICAL", "false", "\tVBAR3D\t Product\n", false, false)]
		[InlineData("GROUPED_HORIZONTAL", "true", "\tHBAR\t Product\n", true, false)]
		[InlineData("STACKED_HORIZONTAL", "false", "\tHBAR3D\t Product\n", false, true)]
		[InlineData("GROUPSTACKED_VERTICAL", "true", "\tVBAR\t Product\n", true, true)]
		[InlineData("3DGROUP_VERTICAL", "true", "\tBLOCK\t Product\n", true, false)]
		public void TheBarTypeChoosesTheStatementAndTheRolesItTakes(string type, string twoD, string statement, bool group, bool stack)
		{
			string code = Run(Roles + Role("RoleSTACK", "Year"), P("PropBarType", type) + P("PropBar2D", twoD));

			Assert.Contains(statement, code);
			Assert.Equal(group, code.Contains("\tGROUP=Region\n"));
			Assert.Equal(stack, code.Contains("\tSUBGROUP=Year\n"));
		}

		// An old state's statistic keyword becomes the statistic chosen, an unknown one the
		// frequency; SUM and MEAN write TYPE= only with an analysis variable, the others only without.
		[Theory]
		[InlineData("sum", "Sales", "\tTYPE=SUM\n")]
		[InlineData("sum", "", "")]
		[InlineData("pct", "", "\tTYPE=PCT\n")]
		[InlineData("nosuch", "", "\tTYPE=FREQ\n")]
		public void AnOldStatisticKeywordBecomesTheStatistic(string keyword, string sum, string option)
		{
			string pre3 = "<BarTask><m_lChartType Value=\"24600\"/><m_tChartVars Value=\"Product\"/><m_tSumVar Value=\"" + sum + "\"/>"
				+ "<m_tStatType Value=\"" + keyword + "\"/></BarTask>";
			ISASTask task = TaskHost.Connect(new BarGraphModel(), Data("sales.csv", Csv));
			task.XmlState = TaskHost.Migrate(task, pre3);
			string code = TaskHost.Print(task).Replace("\r\n", "\n");

			Assert.Equal(option.Length > 0, code.Contains("\tTYPE="));
			Assert.Contains(option, code);
		}

		// EGHost -view:wizard: the wizard opens on the state (its bars column), and a bar height
		// chosen on its Assign variables page fills the role and is printed and saved.
		[Fact]
		public void TheWizardViewOpensOnTheStateAndABarHeightChosenOnItsPageIsPrintedAndSaved()
		{
			ISASTask task = TaskHost.Connect(new BarGraphModel(), Data("sales.csv", Csv));
			task.XmlState = "<TaskState Version=\"3.0\"><Properties>" + P("Properties_BarsVar_Wiz", "Region") + "</Properties></TaskState>";
			TaskHost.ChooseView(task, true);
			string seen = null;
			Assert.Equal(ShowResult.RunNow, Show(task, "Next >", (wizard, next) =>
			{
				next.PerformClick();
				seen = Combo(wizard, "Properties_BarsVar_Wiz").Text;
				ComboBox height = Combo(wizard, "Properties_BarHeightOrLengthVar_Wiz");
				for (int i = 0; i < height.Items.Count; i++)
					if (height.Items[i].ToString() == "Sales")
						height.SelectedIndex = i;
				Find<Button>(wizard, "Finish").PerformClick();
			}));

			Assert.Equal("Region", seen);
			string code = TaskHost.Print(task).Replace("\r\n", "\n");
			Assert.Contains("\tVBAR3D\t Region\n /\n\tSUMVAR=Sales\n", code);
			Assert.Equal(code, Host.Run(new BarGraphModel(), Data("sales.csv", Csv), task.XmlState).Replace("\r\n", "\n"));
		}

		// Stacking turned on in the wizard stacks by the variable its list shows; the appearance
		// page opens on it, and Finish prints and saves it.
		[Fact]
		public void StackingTurnedOnInTheWizardIsPrintedAndSaved()
		{
			ISASTask task = TaskHost.Connect(new BarGraphModel(), Data("sales.csv", Csv));
			TaskHost.ChooseView(task, true);
			string stack = null;
			Assert.Equal(ShowResult.RunNow, Show(task, "Next >", (wizard, next) =>
			{
				next.PerformClick();
				Find<CheckBox>(wizard, "Enable stack by variable").Checked = true;
				stack = Combo(wizard, "Properties_StackByVar_Wiz").Text;
				next.PerformClick();
				next.PerformClick();
				Find<Button>(wizard, "Finish").PerformClick();
			}));

			string code = TaskHost.Print(task).Replace("\r\n", "\n");
			Assert.Contains("\tSUBGROUP=" + stack + "\n", code);
			Assert.Equal(code, Host.Run(new BarGraphModel(), Data("sales.csv", Csv), task.XmlState).Replace("\r\n", "\n"));
		}

		// Group by, stack by a column picked in its list (not the first) and the mean chosen in
		// the wizard are printed by Finish, and the saved state prints them again.
		[Fact]
		public void GroupStackAndMeanChosenInTheWizardArePrintedAndRestored()
		{
			ISASTask task = TaskHost.Connect(new BarGraphModel(), Data("sales.csv", Csv));
			TaskHost.ChooseView(task, true);
			Action<ComboBox, string> Pick = (combo, text) => combo.SelectedIndex = combo.FindStringExact(text);
			Assert.Equal(ShowResult.RunNow, Show(task, "Next >", (wizard, next) =>
			{
				next.PerformClick();
				Pick(Combo(wizard, "Properties_BarHeightOrLengthVar_Wiz"), "Sales");
				Find<CheckBox>(wizard, "Enable group by variable").Checked = true;
				Pick(Combo(wizard, "Properties_GroupByVar_Wiz"), "Product");
				Find<CheckBox>(wizard, "Enable stack by variable").Checked = true;
				Pick(Combo(wizard, "Properties_StackByVar_Wiz"), "Year");
				Timer popup = new Timer { Interval = 200 };
				popup.Tick += delegate
				{
					Form stats = Application.OpenForms.Cast<Form>().FirstOrDefault(f => Find<RadioButton>(f, "Average") != null);
					if (stats == null)
						return;
					popup.Stop();
					Find<RadioButton>(stats, "Average").Checked = true;
					Find<Button>(stats, "OK").PerformClick();
				};
				popup.Start();
				Find<Button>(wizard, "Statistic...").PerformClick();
				Find<Button>(wizard, "Finish").PerformClick();
			}));

			string code = TaskHost.Print(task).Replace("\r\n", "\n");
			Assert.Contains("\tGROUP=Product\n", code);
			Assert.Contains("\tSUBGROUP=Year\n", code);
			Assert.Contains("\tTYPE=MEAN\n", code);
			Assert.Equal(code, Host.Run(new BarGraphModel(), Data("sales.csv", Csv), task.XmlState).Replace("\r\n", "\n"));
		}
	}
}
