/*
 * Checks the PROC UNIVARIATE program that the distribution analysis task prints for a six-row
 * table, analysing Height and Weight by Region. Tests run states built from roles and properties
 * and search the printed text, normalised to \n, for fragments. One test migrates an old-format
 * state and compares it with an equivalent new one, one walks the dialog's panels, and one reads
 * the validation reasons. In the theory data, fragments joined by '|' are checked one by one.
 */
using System;
using System.Windows.Forms;
using EGHost;
using GARRETRA.EG.Tasks.DistributionAnalysis;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.Shared.AddIns;
using Xunit;
using static GARRETRA.EG.Tasks.Host;

namespace GARRETRA.EG.Tasks.DistributionAnalysis.Tests
{
	public class DistributionAnalysisTests
	{
		/// <summary>
		/// Each region has two rows, so every CLASS group has more than one value.
		/// </summary>
		const string Csv = "Region,Height,Weight,Grade\nNorth,150,45,A\nSouth,162,52,B\nNorth,171,60,A\nEast,158,49,B\nSouth,180,75,A\nEast,166,58,B\n";

		static string Run(string roles, string props)
		{
			return Host.Run(new DistributionAnalysisModel(), Data("kids.csv", Csv), State(roles, props)).Replace("\r\n", "\n");
		}

		/// <summary>
		/// Two analysis variables classed by Region, shared by most tests.
		/// </summary>
		static readonly string VarClass = Role("RoleVAR", "Height Weight") + Role("RoleCLASS", "Region");
		/// <summary>
		/// The normal fit, with the histogram, probability plot and box plot switched on.
		/// </summary>
		static readonly string Plots = P("PropDistNorm", "true") + P("PropHistogram", "true") + P("PropProbability", "true") + P("PropBoxplot", "true");

		[Fact]
		public void PrintsUnivariateWithTheStatisticsTheFittedDistributionAndThePlots()
		{
			string code = Run(VarClass, Plots + P("PropInset", "true") + G("PropReportTables", P("PropNormalTable", "true")));

			// ODS SELECT must list these tables in exactly this order before the procedure step.
			Assert.Contains("ODS SELECT Moments BasicMeasures TestsForLocation Quantiles ExtremeObs TestsForNormality ParameterEstimates GoodnessOfFit FitQuantiles;\n", code);
			Assert.Contains("PROC UNIVARIATE DATA = WORK.SORTTempTableSorted\n\tNORMAL\n\tMU0=0\n\t;\n\tVAR Height Weight;\n\tCLASS Region;\n", code);
			Assert.Contains("HISTOGRAM / NORMAL(SIGMA=EST MU=EST COLOR=CXFF0000 L=1 W=1)\n\tCFRAME=CX808080", code);
			Assert.Contains("\tPROBPLOT / NORMAL(SIGMA=EST MU=EST COLOR=CXFF0000 L=1 W=1)\n\tCFRAME=CX808080\tCAXES=CX000000\tWAXIS=1;\n", code);
			// The inset statement must appear exactly twice.
			Assert.Equal(2, Count(code, "\tINSET N MEAN STD / POSITION=NE CFILL=CXFFFFFF;\n"));
			Assert.DoesNotContain("QQPLOT", code);
			// The box plot comes from a separate lowercase PROC BOXPLOT step on WORK._TMP_, with
			// both variables plotted against Region in one statement.
			Assert.Equal(1, Count(code, "proc boxplot data=WORK._TMP_;\n\tplot ( Height Weight ) * Region\n"));
			// PROBPLOT must come before the RUN that ends the UNIVARIATE step and the text-font
			// reset after it.
			Assert.True(code.IndexOf("PROBPLOT") < code.IndexOf("RUN;\nGOPTIONS ftext=NONE"));
		}

		[Fact]
		public void OldFormatStateMigratesToTheSameProgram()
		{
			// Old state: a histogram list with Normal, plot check boxes, one axis width, a
			// distribution parameter and three chosen tables.
			string pre3 = "<DistTask><m_strDMServer Value=\"Local\"/>"
				+ "<m_listVARVars><m_listVARVars_0><m_strVarname Value=\"Height\"/></m_listVARVars_0><m_listVARVars_1><m_strVarname Value=\"Weight\"/></m_listVARVars_1></m_listVARVars>"
				+ "<m_listClassVars><m_listClassVars_0><m_strVarname Value=\"Region\"/></m_listClassVars_0></m_listClassVars>"
				+ "<m_strFreqVar Value=\"\"/><m_strWeightVar Value=\"\"/><m_listHistograms><m_listHistograms_0 Value=\"Normal\"/></m_listHistograms>"
				+ "<m_bHistChk Value=\"1\"/><m_bProbChk Value=\"1\"/><m_bBoxChk Value=\"1\"/><m_lAxisWidth Value=\"3\"/><m_arrayDistParms_1 Value=\"2.5\"/>"
				+ "<m_listTables><m_listTables_0 Value=\"Moments\"/><m_listTables_1 Value=\"Basic measures\"/><m_listTables_2 Value=\"Tests for normality\"/></m_listTables>"
				+ "<m_bExcludeExtremeObs Value=\"0\"/></DistTask>";
			ISASTask task = TaskHost.Connect(new DistributionAnalysisModel(), Data("kids.csv", Csv));
			task.XmlState = TaskHost.Migrate(task, pre3);

			string width = P("PropHistAxisWidth", "3");
			// The old state's single axis width becomes four properties, one per plot group. Tests
			// for location and quantiles were not in the old table list, so they are switched off,
			// and the normality table is switched on.
			string expected = Run(VarClass, Plots + G("PropMultiDistNorm", P("PropMultiDistNormSigma", "2.5"))
				+ G("HistPlotGroup", width) + G("ProbPlotGroup", P("PropProbAxisWidth", "3")) + G("QQPlotGroup", P("PropQQAxisWidth", "3"))
				+ G("BoxplotGroup", P("PropBoxplotAxisWidth", "3"))
				+ G("PropReportTables", P("PropTestsForLocation", "false") + P("PropQuantiles", "false") + P("PropNormalTable", "true")));
			// Confirms that the expected program really carries the migrated sigma of 2.5 and the
			// axis width of 3.
			Assert.Contains("NORMAL(SIGMA=2.5 MU=EST", expected);
			Assert.Contains("\tWAXIS=3;\n", expected);
			Assert.Equal(expected, TaskHost.Print(task).Replace("\r\n", "\n"));
		}

		[Fact]
		public void TheDialogShowsEachPanelWithAKernelForEachAnalysisVariable()
		{
			DistributionAnalysisModel model = new DistributionAnalysisModel();
			Host.Run(model, Data("kids.csv", Csv), State(VarClass, ""));
			model.EnsureViews();
			// The view-opening handler is raised by hand before the dialog is built. The kernel
			// panel is then expected to hold a control for each analysis variable.
			model.OnViewOpening(new System.ComponentModel.CancelEventArgs());
			TaskView view = model.Views.ActiveView;
			using (TaskDialog dialog = new TaskDialog(model, view))
			{
				string titles = ShowEach(dialog, view);
				// Plots occurs twice in the titles, and the kernel panel sits at index 9.
				Assert.Equal("Task Roles|Distributions|Summary|Normal|Lognormal|Exponential|Weibull|Beta|Gamma|Kernel|Plots|Plots|Inset|Tables|", titles);
				Control kernel = view.Panels[9];
				Assert.NotNull(Find<Control>(kernel, "Height"));
				Assert.NotNull(Find<Control>(kernel, "Weight"));
				// Ticking Gamma on the summary panel must set PropDistGamma.
				CheckBox gamma = Find<CheckBox>(view.Panels[2], "Gamma");
				gamma.Checked = true;
				Assert.True(model.GetPropertyBoolValue("PropDistGamma"));
			}
		}

		// The fits, plots and tables write their code only while chosen, in the statement they belong to.
		[Theory]
		[InlineData("PropDistGamma", "", "HISTOGRAM / GAMMA(SIGMA=EST THETA=0 ALPHA=EST COLOR=CXFF00FF L=1 W=1) NOPLOT;\n;", null)]
		[InlineData("", "", "HISTOGRAM / NOPLOT ;|\t;\n\tVAR Height Weight;|\t NOPLOT \n\t;\n", "TRIMMED|OUTPUT OUT")]
		[InlineData("", "PropBoxplot", "\t NOPLOT \n", null)]
		[InlineData("", "PropHistogram", null, "\t NOPLOT \n")]
		[InlineData("PropDistGamma", "PropHistogram", null, "NOPLOT")]
		[InlineData("PropDistKernel", "PropHistogram", "HISTOGRAM Height / KERNEL(C=MISE K=NORMAL COLOR=CX000000 L=1 W=1)\n|HISTOGRAM Weight / KERNEL(", null)]
		[InlineData("PropDistKernel", "PropProbability", "\tPROBPLOT / \tCFRAME=CX808080", null)]
		[InlineData("PropDistBeta", "PropQuantilesPlot", "\tQQPLOT / BETA(SIGMA=1 THETA=0 ALPHA=EST BETA=EST COLOR=CX800080 L=1 W=1)\n", null)]
		[InlineData("", "PropCIBASIC", "\tCIBASIC(TYPE=TWOSIDED ALPHA=0.05)\n", null)]
		[InlineData("", "PropTrimmed", "\tTRIMMED=0.1 (TYPE=TWOSIDED ALPHA=0.05)\n", null)]
		[InlineData("", "PropSaveOutput", "\tOUTPUT OUT=WORK.UNIVDistAnalysiskids\n\tMEAN=mean MIN=min MAX=max N=n VAR=var STD=std;\n", null)]
		public void ChoicesWriteTheirCodeOnlyWhenChosen(string dist, string option, string present, string absent)
		{
			// dist switches on one fit and option one output choice. The CI and trimmed-mean
			// options are placed in the report tables group, and the rest go at the top level.
			string props = dist.Length > 0 ? P(dist, "true") : "";
			if (option == "PropCIBASIC" || option == "PropTrimmed")
				props += G("PropReportTables", P(option, "true"));
			else if (option.Length > 0)
				props += P(option, "true");
			// Traced from the cases: a fit without a histogram writes a HISTOGRAM statement ending
			// in NOPLOT, and choosing the histogram removes every NOPLOT. With nothing chosen,
			// both the HISTOGRAM and the procedure's own NOPLOT appear.
			string code = Run(VarClass, props);
			foreach (string piece in (present ?? "").Split(new char[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries))
				Assert.Contains(piece, code);
			foreach (string piece in (absent ?? "").Split(new char[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries))
				Assert.DoesNotContain(piece, code);
		}

		// The state is invalid with a weight variable and a plot that cannot take it, or when nothing is produced.
		[Theory]
		[InlineData("", "PropHistogram", "A histogram, probability plot or quantile plot cannot be made with a weight variable.")]
		[InlineData("", "PropQuantilesPlot", "A histogram, probability plot or quantile plot cannot be made with a weight variable.")]
		[InlineData("", "PropBoxplot", "")]
		[InlineData("Height", "PropNoPrint", "Choose statistics, a distribution, a plot or an output data set.")]
		[InlineData("Height", "PropBoxplot", "")]
		public void ValidityFollowsTheWeightAndTheOutputChosen(string var, string option, string reason)
		{
			DistributionAnalysisModel model = new DistributionAnalysisModel();
			// With no variable given, Height is analysed and Weight is the weight. Otherwise the
			// given variable is analysed alone, without a weight.
			string roles = var.Length > 0 ? Role("RoleVAR", var) : Role("RoleVAR", "Height") + Role("RoleWEIGHT", "Weight");
			// PropNoPrint is paired with the box plot switched off, so the state produces nothing
			// at all.
			string props = P(option, "true") + (option == "PropNoPrint" ? P("PropBoxplot", "false") : "");
			Host.Run(model, Data("kids.csv", Csv), State(roles, props));
			bool valid = Valid(model, out string why);
			// An empty expected reason means the state must be valid and the reason must be an
			// empty string.
			Assert.Equal(reason.Length == 0, valid);
			Assert.Equal(reason, why);
		}
	}
}
