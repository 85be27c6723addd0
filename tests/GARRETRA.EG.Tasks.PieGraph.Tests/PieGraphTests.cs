using System.Windows.Forms;
using EGHost;
using GARRETRA.EG.Tasks.PieGraph;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.Shared.AddIns;
using Xunit;
using static GARRETRA.EG.Tasks.Host;

namespace GARRETRA.EG.Tasks.PieGraph.Tests
{
	public class PieGraphTests
	{
		const string Csv = "Region,Product,Sales\nEast,Shoes,120.5\nWest,Shoes,80\nEast,Hats,45\nWest,Hats,60.25\n";

		[Fact]
		public void WithNoChartVariableTheTaskDoesNotRun()
		{
			PieGraphModel model = new PieGraphModel();
			Host.Run(model, Data("sales.csv", Csv), "<TaskState Version=\"3.0\"><Roles><Role Name=\"RoleSUM\"><Variable Name=\"Sales\"/></Role></Roles></TaskState>");
			bool valid = Valid(model, out string reason);

			Assert.False(valid);
			Assert.Contains("Chart", reason);
		}

		/// <summary>Runs a new pie task on the table with the state, as EGHost does, and returns what it prints.</summary>
		static string Run(string roles, string properties)
		{
			return Host.Run(new PieGraphModel(), Data("sales.csv", Csv),
				State(roles, properties)).Replace("\r\n", "\n");
		}

		const string Chart = "<Role Name=\"RoleCHART\"><Variable Name=\"Product\"/></Role>";

		[Fact]
		public void PrintsThePieOfACharacterColumnSummingANumericOneWithTheStatisticChosen()
		{
			string code = Run(Chart + Role("RoleSUM", "Sales"), P("PropStatistics", "MEAN") + P("PropDimension", "false"));

			Assert.Contains("PROC GCHART DATA =WORK.sales\n;\n\tPIE\t Product /\n \tSUMVAR=Sales\n\tTYPE=MEAN\n\tSLICE=OUTSIDE\n\tPERCENT=NONE\n\tVALUE=OUTSIDE\n\tOTHER=4\n;\n", code);
		}

		// Grouped pies laid out down the page print the number as the statement takes it.
		[Fact]
		public void GroupedPiesPrintTheirLayoutWithItsNumber()
		{
			string code = Run(Chart + Role("RoleGROUP", "Region"), P("PropPieType", "GROUP") + P("PropGroupedLayout", "false") + P("PropNumberAcrossDown", "3"));

			Assert.Contains("\tOTHER=4\nDOWN=3\n;\n", code);
		}

		[Fact]
		public void AnOldStateMigratesToTheStatePrintingTheSameProgram()
		{
			string pre3 = "<PieGraph><m_tChartVars Value=\"Product\"/><m_tSumVar Value=\"Sales\"/><m_ll2D Value=\"1\"/>"
				+ "<m_lChartType Value=\"25410\"/><m_tGroupVar Value=\"Region\"/><m_lPieName Value=\"0\"/><m_lPiePercent Value=\"2\"/>"
				+ "<m_lPieStatF Value=\"0\"/><m_lChartOther Value=\"7\"/><m_strChartOtherLabel Value=\"Rest\"/></PieGraph>";
			ISASTask task = TaskHost.Connect(new PieGraphModel(), Data("sales.csv", Csv));
			task.XmlState = TaskHost.Migrate(task, pre3);

			string now = Run(Chart + Role("RoleSUM", "Sales") + Role("RoleGROUP", "Region"), P("PropStatistics", "SUM") + P("PropDimension", "false")
				+ P("PropPieType", "GROUP") + P("PropSliceName", "ONSLICE") + P("PropSlicePercentage", "ARROWSLICE")
				+ P("PropSliceStatVal", "NOSLICE") + P("PropOtherNumber", "7") + P("PropOtherLabel", "Rest"));
			Assert.Equal(now, TaskHost.Print(task).Replace("\r\n", "\n"));
			Assert.Contains("\tGROUP=Region\n\tTYPE=SUM\n\tSLICE=INSIDE\n\tPERCENT=ARROW\n\tVALUE=NONE\n\tOTHER=7\n\tOTHERLABEL='Rest'\n", now);
		}

		// The old legend's shadow frame and colours, the number of slices entered and a picture
		// scheme (its folder shipped beside the task) migrate into the base graph's members and
		// write their code.
		[Fact]
		public void AnOldStatesLegendFrameAndNumberOfSlicesMigrate()
		{
			string pre3 = "<PieGraph><m_tChartVars Value=\"Product\"/><m_bLegend Value=\"1\"/><m_lLegendFrame Value=\"2\"/><m_lLegendFrameColor Value=\"255\"/>"
				+ "<m_lLegendBackColor Value=\"65280\"/><m_lLegendBlockColor Value=\"255\"/><m_lLegendShadowColor Value=\"16711680\"/>"
				+ "<m_lBarCriteria Value=\"2\"/><m_lBarLevels Value=\"6\"/><m_lScheme Value=\"20\"/></PieGraph>";
			ISASTask task = TaskHost.Connect(new PieGraphModel(), Data("sales.csv", Csv));
			task.XmlState = TaskHost.Migrate(task, pre3);
			string code = TaskHost.Print(task).Replace("\r\n", "\n");

			Assert.Contains("\tFRAME\n\tCFRAME=CXFF0000\n\tCBACK=CX00FF00\n\tCSHADOW=CX0000FF\n;\n", code);
			Assert.Contains("\tLEVELS=6\n", code);
			Assert.Contains("leathersm.gif\";\n", code);
		}

		[Fact]
		public void ThePieLayoutPanelShowsTheOtherSlicesLabelOfTheState()
		{
			PieGraphModel task = new PieGraphModel();
			TaskHost.Connect(task, Data("sales.csv", Csv)).XmlState = "<TaskState Version=\"3.0\"><Roles>" + Chart + "</Roles><Properties>"
				+ P("PropOtherLabel", "Rest") + "</Properties></TaskState>";
			PieLayout panel = new PieLayout();
			panel.Model = task;
			Assert.Equal("Rest", panel.Controls.Find("_OtherEdit", true)[0].Controls[0].Text);
		}

		[Fact]
		public void WithNoSavedStateTheDisplayPageGivesTheRoles()
		{
			PieGraphModel task = new PieGraphModel();
			TaskHost.Connect(task, Data("sales.csv", Csv));
			task.EnsureViews();
			TaskView view = task.Views.ActiveView;
			using (TaskDialog dialog = new TaskDialog(task, view))
			{
				dialog.Show();	// buttons click only when shown
				Give(view.Panels[1], "Chart", "Product");
				Give(view.Panels[1], "Sum", "Sales");
				Assert.Contains("\tPIE3D\t Product /\r\n \tSUMVAR=Sales\r\n\tTYPE=SUM\r\n", TaskHost.Print(task));
			}
		}

		// EGHost -view:wizard: the wizard opens on the state (its column to chart), and a column
		// chosen on its Assign variables page fills the role and is printed and saved.
		[Fact]
		public void TheWizardViewOpensOnTheStateAndASliceSizeChosenOnItsPageIsPrintedAndSaved()
		{
			ISASTask task = TaskHost.Connect(new PieGraphModel(), Data("sales.csv", Csv));
			task.XmlState = "<TaskState Version=\"3.0\"><Properties>" + P("Properties_ColumnToChartVar_Wiz", "Product") + "</Properties></TaskState>";
			TaskHost.ChooseView(task, true);
			string seen = null;
			Assert.Equal(ShowResult.RunNow, Show(task, "Next >", (wizard, next) =>
			{
				next.PerformClick();
				seen = Combo(wizard, "Properties_ColumnToChartVar_Wiz").Text;
				ComboBox size = Combo(wizard, "Properties_SliceSizeVar_Wiz");
				for (int i = 0; i < size.Items.Count; i++)
					if (size.Items[i].ToString() == "Sales")
						size.SelectedIndex = i;
				Find<Button>(wizard, "Finish").PerformClick();
			}));

			Assert.Equal("Product", seen);
			string code = TaskHost.Print(task).Replace("\r\n", "\n");
			Assert.Contains("\tPIE3D\t Product /\n \tSUMVAR=Sales\n\tTYPE=SUM\n", code);
			Assert.Equal(code, Host.Run(new PieGraphModel(), Data("sales.csv", Csv), task.XmlState).Replace("\r\n", "\n"));
		}

		// Choosing a stacked pie in the dialog turns the legend on; its statement holds the number
		// of entries only as the layout chosen (ACROSS=n), never bare.
		[Fact]
		public void AStackedPieChosenTurnsTheLegendOnWithItsLayoutOnlyWhenChosen()
		{
			PieGraphModel task = new PieGraphModel();
			ISASTask host = TaskHost.Connect(task, Data("sales.csv", Csv));
			host.XmlState = "<TaskState Version=\"3.0\"><Roles>" + Chart + Role("RoleSTACK", "Region") + "</Roles></TaskState>";
			PropertyOptionList type = task.GetPropertyOptionList("PropPieType");
			type.Value = type.Options["STACKED"];
			string code = TaskHost.Print(host).Replace("\r\n", "\n");
			Assert.Contains("LEGEND1\n\tPOSITION=(BOTTOM CENTER OUTSIDE)\n;\n", code);
			Assert.Contains("\tSUBGROUP=Region\n\tTYPE=FREQ\n\tLEGEND\n", code);

			PropertyGroup legend = task.GetPropertyGroup("PropLegendGroup");
			legend.GetPropertyBool("PropSpecifyLegendLayout").Value = true;
			legend.GetPropertyInt("PropLegendLayoutNumber").Value = 3;
			Assert.Contains("LEGEND1\n\tPOSITION=(BOTTOM CENTER OUTSIDE)\n\tACROSS=3\n;\n", TaskHost.Print(host).Replace("\r\n", "\n"));
		}

		// The statistic follows the column summed: adding one makes a frequency a sum, taking it
		// away makes a sum or an average a frequency again; a percentage stays as it is.
		[Theory]
		[InlineData("FREQUENCY", true, "SUM")]
		[InlineData("MEAN", true, "MEAN")]
		[InlineData("MEAN", false, "FREQUENCY")]
		[InlineData("PERCENTAGE", false, "PERCENTAGE")]
		public void TheStatisticFollowsTheSummedColumn(string before, bool add, string after)
		{
			PieGraphModel task = new PieGraphModel();
			TaskHost.Connect(task, Data("sales.csv", Csv)).XmlState = "<TaskState Version=\"3.0\"><Roles>" + Chart + (add ? "" : Role("RoleSUM", "Sales"))
				+ "</Roles><Properties>" + P("PropStatistics", before) + "</Properties></TaskState>";
			Role sum = task.State.Roles["RoleSUM"];
			if (add)
				sum.Variables.Add(task.ActiveData.Columns["Sales"]);
			else
				sum.Variables.RemoveAt(0);
			Assert.Equal(after, task.GetPropertyOptionList("PropStatistics").Value.Name);
		}
	}
}
