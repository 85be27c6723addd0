/*
 * Exercises the summary statistics task through the EGHost test host over a four-row car table.
 * Most tests build a version 3.1 task state with two analysis variables plus optional class
 * variables and properties, then assert on the printed PROC SORT, MEANS, UNIVARIATE and GPLOT
 * code. Migration tests convert pre-3 MeansTask XML and compare the result with the program of an
 * equivalent current state or with expected fragments. UI tests drive the wizard and panel views,
 * and a validity theory checks the reasons the model gives.
 */
using System;
using System.Windows.Forms;
using EGHost;
using GARRETRA.EG.Tasks.SummaryStatistics;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.Shared.AddIns;
using Xunit;
using static GARRETRA.EG.Tasks.Host;

namespace GARRETRA.EG.Tasks.SummaryStatistics.Tests
{
	public class SummaryStatisticsTests
	{
		/// <summary>
		/// Type has Sedan twice, plus Truck and SUV. Origin has Asia twice, plus Europe and USA.
		/// </summary>
		const string Csv = "Make,Type,Origin,Horsepower,MPG\n"
			+ "Audi,Sedan,Europe,220,24\nFord,Truck,USA,260,17\nHonda,Sedan,Asia,160,30\nToyota,SUV,Asia,240,20\n";

		const string Vars = "<Role Name=\"RoleVAR\"><Variable Name=\"Horsepower\"/><Variable Name=\"MPG\"/></Role>";

		/// <summary>
		/// Members of this class are found before using-static imports, so State inside this class
		/// means this builder, not Host.State. It takes space-separated class names: "Type Origin"
		/// gives a CLASS role with two variables.
		/// </summary>
		static string State(string classVars, string properties)
		{
			string roles = Vars;
			// An empty string is skipped, because splitting it would yield one empty name and add
			// a Variable with Name="".
			if (classVars.Length > 0)
			{
				roles += "<Role Name=\"RoleCLASS\">";
				foreach (string name in classVars.Split(' '))
					roles += "<Variable Name=\"" + name + "\"/>";
				roles += "</Role>";
			}
			// The VAR role is always present, so every state analyses Horsepower and MPG.
			return "<TaskState Version=\"3.1\"><Roles>" + roles + "</Roles><Properties>" + properties + "</Properties></TaskState>";
		}

		static string Run(string state, SummaryStatisticsModel task)
		{
			return Host.Run(task, Data("CARS.csv", Csv), state).Replace("\r\n", "\n");
		}

		static string Run(string state)
		{
			return Run(state, new SummaryStatisticsModel());
		}

		/// <summary>Mean, std, n and median of two columns by Type, with histograms.</summary>
		static readonly string Chosen = State("Type", P("BasicStats", "Mean\nStddev\nN") + P("Percentiles", "P50") + P("Plots", "Histogram"));

		[Fact]
		public void TwoColumnsByAClassPrintMeansWithTheChosenStatisticsThenTheHistograms()
		{
			// Chosen has a class variable, which is why a PROC SORT step is printed first.
			string code = Run(Chosen);

			// MEANS and UNIVARIATE both read the sorted copy WORK.SORTTempTableSorted, not
			// WORK.CARS.
			Assert.Contains("PROC SORT\n\tDATA=WORK.CARS\n\tOUT=WORK.SORTTempTableSorted\n\t;\n\tBY Type;", code);
			Assert.Contains("PROC MEANS DATA=WORK.SORTTempTableSorted\n", code);
			// The newline-separated BasicStats list prints as MEAN, STD and N, and the P50
			// percentile adds MEDIAN to the same statement. QMETHOD=OS, NWAY, VARDEF=DF and
			// ORDER=UNFORMATTED are not set here.
			Assert.Contains("\tQMETHOD=OS\n\tNWAY\n\tVARDEF=DF\n\tMEAN\tSTD\tN\tMEDIAN\t;\n\tVAR Horsepower MPG;\n\tCLASS Type /\tORDER=UNFORMATTED;\n", code);
			// UNIVARIATE runs with NOPRINT and only draws the histograms.
			Assert.Contains("PROC UNIVARIATE DATA=WORK.SORTTempTableSorted\tNOPRINT\t;\n\tVAR Horsepower MPG;\n\n\tCLASS Type ;\n\t\tHISTOGRAM /", code);
			Assert.True(code.IndexOf("PROC MEANS") < code.IndexOf("PROC UNIVARIATE"));
			// No box plot was chosen, so no GPLOT step is printed.
			Assert.DoesNotContain("PROC GPLOT", code);
		}

		[Fact]
		public void OldFormatStateMigratesToTheSameProgram()
		{
			string pre3 = "<MeansTask><m_strDMServer Value=\"Local\"/><m_listVARVars>"
				+ "<m_listVARVars_0><m_strVarname Value=\"Horsepower\"/></m_listVARVars_0><m_listVARVars_1><m_strVarname Value=\"MPG\"/></m_listVARVars_1>"
				+ "</m_listVARVars><m_listMeansClassVars><m_listMeansClassVars_0><m_strVarname Value=\"Type\"/><m_fOptions Value=\"0\"/>"
				+ "</m_listMeansClassVars_0></m_listMeansClassVars><m_strFreqVar Value=\"\"/><m_fStatistics Value=\"528704\"/>"
				+ "<m_bHistPlot Value=\"1\"/><m_bBoxPlot Value=\"0\"/><m_bNoPrint Value=\"0\"/><m_iWays Value=\"0\"/><m_iMaxdec Value=\"9\"/>"
				+ "<m_bQMethodP2 Value=\"0\"/><m_strAlpha Value=\"0.05\"/></MeansTask>";
			ISASTask task = TaskHost.Connect(new SummaryStatisticsModel(), Data("CARS.csv", Csv));
			task.XmlState = TaskHost.Migrate(task, pre3);

			// The whole migrated program must equal the one printed from Chosen.
			Assert.Equal(Run(Chosen), TaskHost.Print(task).Replace("\r\n", "\n"));
		}

		[Fact]
		public void OldCodeInProcMeansStandsOnItsOwnLineAfterTheStatistics()
		{
			string pre3 = "<MeansTask><m_listVARVars><m_listVARVars_0><m_strVarname Value=\"MPG\"/></m_listVARVars_0></m_listVARVars><m_fStatistics Value=\"528704\"/>"
				+ "<m_mapCodeStatements><s><m_lResID Value=\"10202\"/><m_aryCodePieces><m_aryCodePieces_1><m_lstrCode Value=\"NOLABELS\"/><m_strLabel Value=\"\"/>"
				+ "</m_aryCodePieces_1></m_aryCodePieces></s></m_mapCodeStatements></MeansTask>";
			ISASTask task = TaskHost.Connect(new SummaryStatisticsModel(), Data("CARS.csv", Csv));
			task.XmlState = TaskHost.Migrate(task, pre3);

			// The legacy code piece is printed on its own line after the last statistic and before
			// the closing semicolon.
			Assert.Contains("\tMEDIAN\nNOLABELS\n\t;\n", TaskHost.Print(task).Replace("\r\n", "\n"));
		}

		[Fact]
		public void TheTitlesPageOfThePanelsSetsTheTitle()
		{
			SummaryStatisticsModel task = new SummaryStatisticsModel();
			Run(Chosen, task);
			// EnsureViews builds the views: index 0 holds the wizard and index 1 the panels, as
			// the title list below shows.
			task.EnsureViews();

			TaskWizard wizard = task.Views[0].Wizard;
			// The model is assigned before page titles are read.
			wizard.Model = task;
			string titles = string.Empty;
			for (int i = 0; i < wizard.PageCount; i++)
				titles += wizard.GetPage(i).Title + "|";
			foreach (TaskPanel panel in task.Views[1].Panels)
			{
				panel.Model = task;
				titles += panel.Title + "|";
			}
			// Four wizard pages come first, then eight panels, ending with Titles.
			Assert.Equal("Data|Task roles|Results|Titles|Task Roles|Statistics|Basic|Percentiles|Additional|Plots|Results|Titles|", titles);
			// The test relies on control order on the last (Titles) panel: index 1 is a CheckBox,
			// which it unchecks, and index 2 takes the title text. The cast throws if that order
			// changes.
			TaskPanel page = task.Views[1].Panels[task.Views[1].Panels.Count - 1];
			((System.Windows.Forms.CheckBox)page.Controls[1]).Checked = false;
			page.Controls[2].Text = "Mileage";
			Assert.Contains("TITLE1 \"Mileage\";", TaskHost.Print(task));
		}

		[Fact]
		public void ThePanelsViewOpensOnTheStateAndABoxPlotTickedOnItsPlotsPanelIsPrintedAndSaved()
		{
			ISASTask task = TaskHost.Connect(new SummaryStatisticsModel(), Data("CARS.csv", Csv));
			task.XmlState = Chosen;
			// Passing false picks the panels view.
			TaskHost.ChooseView(task, false);
			string seen = null;
			Assert.Equal(ShowResult.RunNow, Show(task, "Run", (dialog, run) =>
			{
				// Panel 5 is Plots in the panel order Task Roles, Statistics, Basic, Percentiles,
				// Additional, Plots.
				ShowPanel(dialog, 5);
				CheckBox histogram = Find<CheckBox>(dialog, "Histogram"), box = Find<CheckBox>(dialog, "Box");
				seen = histogram.Checked + " " + box.Checked;
				box.Checked = true;
				run.PerformClick();
			}));

			// This confirms the dialog opened on the state: the histogram is on and the box plot
			// is off.
			Assert.Equal("True False", seen);
			string code = TaskHost.Print(task).Replace("\r\n", "\n");
			Assert.Contains("PROC UNIVARIATE", code);
			// The box plot is drawn by PROC GPLOT with a SYMBOL1 box interpolation, plotting each
			// analysis variable by the class variable.
			Assert.Contains("SYMBOL1 INTERPOL=BOX VALUE=CIRCLE;\nPROC GPLOT DATA=WORK.SORTTempTableSorted NOCACHE\t;\n\tPLOT Horsepower * Type / NOLEGEND;\n", code);
			// Rerunning the saved state gives the same program, which shows the ticked box plot
			// was saved.
			Assert.Equal(code, Run(task.XmlState));
		}

		[Theory]
		[InlineData("2", "CLASS Type /\tORDER=FORMATTED;")]
		[InlineData("33", "CLASS Type /\tORDER=DATA DESCENDING;")]
		[InlineData("20", "CLASS Type /\tORDER=FREQ MISSING;")]
		[InlineData("64", "CLASS Type /\tORDER=UNFORMATTED MLF;")]
		public void OldClassOptionBitsBecomeTheClassStatementsOptions(string flags, string statement)
		{
			// The per-class-variable option value is the only thing varied. Each row expects the
			// CLASS statement options it should produce.
			string pre3 = "<MeansTask><m_listVARVars><m_listVARVars_0><m_strVarname Value=\"MPG\"/></m_listVARVars_0></m_listVARVars>"
				+ "<m_listMeansClassVars><m_listMeansClassVars_0><m_strVarname Value=\"Type\"/><m_fOptions Value=\"" + flags + "\"/>"
				+ "</m_listMeansClassVars_0></m_listMeansClassVars></MeansTask>";
			ISASTask task = TaskHost.Connect(new SummaryStatisticsModel(), Data("CARS.csv", Csv));
			task.XmlState = TaskHost.Migrate(task, pre3);

			Assert.Contains("\t" + statement + "\n", TaskHost.Print(task).Replace("\r\n", "\n"));
		}

		[Theory]
		[InlineData("Type Origin", "", "\tWAYS 0,1,2;\n")]
		[InlineData("Type Origin", "0,2", "\tWAYS 0,2;\n")]
		[InlineData("Type", "", "\tWAYS 0,1;\n")]
		public void SpecifiedWaysFollowTheClassCountUntilTheUserGivesThem(string classVars, string ways, string statement)
		{
			// With ways set to Specify and no list given, the default runs from 0 to the class
			// count: two classes give 0,1,2 and one class gives 0,1. A given list replaces it.
			string code = Run(State(classVars, P("ways", "Specify") + (ways.Length > 0 ? P("specifyWays", ways) : "")));
			// The WAYS statement sits between the semicolon ending the PROC MEANS statement and
			// VAR.
			Assert.Contains(";\n" + statement + "\tVAR Horsepower MPG;", code);
		}

		[Theory]
		[InlineData("1, 2", "\tWAYS 1,2;\n")]
		[InlineData("", "\tWAYS 0,1,2;\n")]
		public void OldWaysListTakesThePlaceOfTheDefaultList(string ways, string statement)
		{
			string pre3 = "<MeansTask><m_listVARVars><m_listVARVars_0><m_strVarname Value=\"MPG\"/></m_listVARVars_0></m_listVARVars>"
				+ "<m_listMeansClassVars><m_listMeansClassVars_0><m_strVarname Value=\"Type\"/></m_listMeansClassVars_0>"
				+ "<m_listMeansClassVars_1><m_strVarname Value=\"Origin\"/></m_listMeansClassVars_1></m_listMeansClassVars>"
				+ "<m_iWays Value=\"2\"/><m_strWays Value=\"" + ways + "\"/></MeansTask>";
			ISASTask task = TaskHost.Connect(new SummaryStatisticsModel(), Data("CARS.csv", Csv));
			task.XmlState = TaskHost.Migrate(task, pre3);

			// The legacy "1, 2" prints without spaces. An empty list falls back to the default
			// 0,1,2 for two class variables.
			Assert.Contains(";\n" + statement + "\tVAR MPG;", TaskHost.Print(task).Replace("\r\n", "\n"));
		}

		[Fact]
		public void HistogramsClassByTheLastTwoClassVariablesAndGroupByTheOthers()
		{
			string code = Run(State("Make Type Origin", P("Plots", "Histogram")));
			// With Make, Type and Origin, the histogram's CLASS takes the last two and BY takes
			// Make.
			Assert.Contains("\tVAR Horsepower MPG;\n\n\tCLASS Type Origin ;\n\tBY  Make;\n\tHISTOGRAM", code);
		}

		[Theory]
		[InlineData("", "", "true", "", "one statistic")]
		[InlineData("Mean", "Box", "false", "", "plots need")]
		[InlineData("Mean", "", "false", "", "Choose at least one result")]
		[InlineData("Mean", "", "true", "3", "ways is not valid")]
		[InlineData("Mean", "", "true", "0,2", null)]
		public void ValidityNeedsAStatisticAResultAndWaysWithinTheClassCount(string stats, string plots, string show, string ways, string reason)
		{
			// A null reason means the state must be valid. Otherwise the reason must contain the
			// text, ignoring case.
			SummaryStatisticsModel task = new SummaryStatisticsModel();
			// Ways "3" exceeds the two class variables, while "0,2" stays within them.
			Run(State("Type Origin", P("BasicStats", stats) + P("Plots", plots) + P("show", show)
				+ (ways.Length > 0 ? P("ways", "Specify") + P("specifyWays", ways) : "")), task);
			bool isValid = Valid(task, out string why);

			Assert.Equal(reason == null, isValid);
			if (reason != null)
				Assert.Contains(reason, why, StringComparison.OrdinalIgnoreCase);
		}
	}
}
