/*
 * Builds principal components states over a four-row iris table, prints the program each one
 * generates and matches pieces of that text. Most cases go through Run, which passes a new or
 * given model, the CSV data and the state to Host.Run and turns \r\n into \n, so expectations are
 * written with bare newlines. Migration cases connect a task first and convert an old-format state
 * with TaskHost.Migrate. They then compare the printed program with one built from the matching
 * new properties. Panel and validation cases run the model first, so its state is loaded before
 * the panel or Valid reads it.
 */
using System;
using System.Windows.Forms;
using EGHost;
using GARRETRA.EG.Tasks.PrincipalComponents;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.Shared.AddIns;
using Xunit;
using static GARRETRA.EG.Tasks.Host;

namespace GARRETRA.EG.Tasks.PrincipalComponents.Tests
{
	public class PrincipalComponentsTests
	{
		/// <summary>
		/// Four rows with a character Species column, four numeric measures and a character Region
		/// column: the measures fill RoleVAR, Species serves as the id column and Region as the BY
		/// column.
		/// </summary>
		const string Csv = "Species,SepalLength,SepalWidth,PetalLength,PetalWidth,Region\n"
			+ "setosa,5.1,3.5,1.4,0.2,North\nsetosa,4.9,3.0,1.4,0.2,South\n"
			+ "virginica,6.3,3.3,6.0,2.5,North\nvirginica,5.8,2.7,5.1,1.9,South\n";

		/// <summary>
		/// Puts all four measures in RoleVAR, in the order the VAR statement of PROC PRINCOMP
		/// prints them.
		/// </summary>
		const string FourVars = "<Role Name=\"RoleVAR\"><Variable Name=\"SepalLength\"/><Variable Name=\"SepalWidth\"/>"
			+ "<Variable Name=\"PetalLength\"/><Variable Name=\"PetalWidth\"/></Role>";

		/// <summary>
		/// Adds the Properties_ prefix to the name, so P("AnalysisType", "Covariances") gives
		/// Name="Properties_AnalysisType" Value="Covariances"; the value is pasted in as it stands.
		/// </summary>
		static string P(string name, string value)
		{
			return "<Property Name=\"Properties_" + name + "\" Value=\"" + value + "\"/>";
		}

		/// <summary>What EGHost prints for the state over the data (line ends as \n).</summary>
		static string Run(string properties)
		{
			// Pairs the given properties with the four-variable roles on a new model.
			return Run(State(FourVars, properties), new PrincipalComponentsModel());
		}

		/// <summary>
		/// The model comes from the caller, so a case can inspect its loaded state after the run.
		/// </summary>
		static string Run(string state, PrincipalComponentsModel task)
		{
			return Host.Run(task, Data("IRIS.csv", Csv), state).Replace("\r\n", "\n");
		}

		/// <summary>
		/// Asks for two components from the covariance matrix, with both the scree plot and the
		/// component plot labelled by Species; several cases use it as their base state.
		/// </summary>
		static readonly string PlotsOn = P("NumPrincipalComponentsToBeComputed", "2") + P("AnalysisType", "Covariances")
			+ P("ShowScreePlot", "true") + P("ShowPrinCompPlot", "true") + P("IdVariable", "Species");

		[Fact]
		public void FourColumnsPrintPrincompWithTheComponentsAndMatrixThenThePlots()
		{
			string code = Run(PlotsOn);

			// N=2 is printed because two is below the four variables, and COV comes from the
			// covariance analysis.
			Assert.Contains("ODS output eigenvalues=WORK.TMP3TempTableEigen; \n\nPROC PRINCOMP DATA = WORK.IRIS\n\tCOV\n\tN=2 \n"
				+ "\tPREFIX=\"Prin\"n\n\tSINGULAR=1E-08\n\tVARDEF=DF\n;\n\tVAR SepalLength SepalWidth PetalLength PetalWidth;\nRUN;", code);
			Assert.Contains("PROC GCHART\n\tDATA=WORK.TMP3TempTableEigen\n\t(rename=(number=Component));", code);
			Assert.Contains("PROC PRINCOMP DATA=WORK.IRIS\n\tOUT=WORK.TMP1TempTableWork(", code);
			Assert.Contains("PROC GPLOT DATA=WORK.TMP1TempTableWork NOCACHE;\n\tPLOT Prin1 * Prin2 = Species /DESCRIPTION=", code);
			// The first PROC PRINCOMP writes the eigenvalue table that GCHART draws as the scree
			// plot, so its RUN must come before GCHART, and GPLOT comes last.
			Assert.True(code.IndexOf("RUN;") < code.IndexOf("PROC GCHART") && code.IndexOf("PROC GCHART") < code.IndexOf("PROC GPLOT"));
		}

		[Fact]
		public void TheAnalysisPanelShowsTheComponentsToCompute()
		{
			PrincipalComponentsModel task = new PrincipalComponentsModel();
			// Running the model loads the state, so the panel reads 2 as soon as Model is set.
			Run(State(FourVars, PlotsOn), task);
			AnalysisPanel panel = new AnalysisPanel();
			panel.Model = task;
			Control count = panel.Controls.Find("PrincipalComponentsToBeComputedNumericUpDown", true)[0];
			Assert.Equal(2m, ((NumericUpDown)count.Controls[0]).Value);
		}

		[Fact]
		public void OldFormatStateMigratesToTheSameProgram()
		{
			// Old flags: variance 1, covariance 1 with NOINT 0, two components, standardized
			// scores, and a scree plot of positive eigenvalues only.
			string pre3 = "<PrinCompTask><m_strDMServer Value=\"Local\"/><m_listVARVars>"
				+ "<m_listVARVars_0><m_strVarname Value=\"SepalLength\"/></m_listVARVars_0><m_listVARVars_1><m_strVarname Value=\"SepalWidth\"/></m_listVARVars_1>"
				+ "<m_listVARVars_2><m_strVarname Value=\"PetalLength\"/></m_listVARVars_2><m_listVARVars_3><m_strVarname Value=\"PetalWidth\"/></m_listVARVars_3>"
				+ "</m_listVARVars><m_iVariance Value=\"1\"/><m_bNoint Value=\"0\"/><m_bCovariance Value=\"1\"/><m_str_NumPrinComp Value=\"2\"/>"
				+ "<m_str_prefix Value=\"Prin\"/><m_bStandardize Value=\"1\"/><m_b_scree_plot Value=\"1\"/><m_b_positive_eigenvalues Value=\"1\"/>"
				+ "<m_b_princomp_plot Value=\"1\"/><m_str_dimension_one Value=\"1\"/><m_str_dimension_two Value=\"2\"/><m_str_var_id Value=\"Species\"/>"
				+ "</PrinCompTask>";
			ISASTask task = TaskHost.Connect(new PrincipalComponentsModel(), Data("IRIS.csv", Csv));
			task.XmlState = TaskHost.Migrate(task, pre3);

			// The where clause shows that the positive-eigenvalue choice reached the code before
			// the whole migrated program is compared.
			string expected = Run(PlotsOn + P("VarianceOfDivisor", "N") + P("StandardizeCompScores", "true") + P("ScreePlotType", "_PositiveEigenvalues"));
			Assert.Contains("where=(eigenvalue >0)", expected);
			Assert.Equal(expected, TaskHost.Print(task).Replace("\r\n", "\n"));
		}

		/// <summary>
		/// Four components over four variables prints no N=, while three prints N=3. The
		/// uncorrected matrices add NOINT, after COV for covariances.
		/// </summary>
		[Theory]
		[InlineData("4", "Correlations", "WORK.IRIS\n\tPREFIX", "\tN=")]
		[InlineData("3", "Correlations", "\tN=3 \n", null)]
		[InlineData("4", "Uncorrected correlations", "WORK.IRIS\n\tNOINT\n", null)]
		[InlineData("4", "Uncorrected covariances", "WORK.IRIS\n\tCOV\n\tNOINT\n", null)]
		public void ComponentsCountOnlyWhenBelowTheVariablesAndTheMatrixOption(string n, string analysis, string present, string absent)
		{
			string code = Run(P("NumPrincipalComponentsToBeComputed", n) + P("AnalysisType", analysis));
			Assert.Contains(present, code);
			if (absent != null)
				Assert.DoesNotContain(absent, code);
		}

		[Theory]
		[InlineData("", "PROC PRINCOMP", "GOPTIONS")]
		[InlineData("<Property Name=\"Properties_ShowVectors\" Value=\"true\"/>", "PROC GANNO ANNO=WORK.TMP5TempTableAnno2|_name_ = Species; \nEND;|%let dim1 = %substr(&plotvar1,5);", "PROC GPLOT|= Species /DESCRIPTION")]
		[InlineData("<Property Name=\"Properties_ShowVectors\" Value=\"false\"/>", "PLOT Prin1 * Prin2 = Species", "PROC GANNO")]
		public void PlotsFollowTheirSwitchesAndVectorsReplaceTheGplot(string extra, string present, string absent)
		{
			// An empty extra sends only the component count, so no plot code such as GOPTIONS
			// appears; any other value extends PlotsOn. Each expectation joins its pieces with |.
			string code = extra.Length == 0 ? Run(P("NumPrincipalComponentsToBeComputed", "2")) : Run(PlotsOn + extra);
			foreach (string piece in present.Split('|'))
				Assert.Contains(piece, code);
			foreach (string piece in absent.Split('|'))
				Assert.DoesNotContain(piece, code);
		}

		[Fact]
		public void ByVariablesSortIntoTheCopyThatPrincompReads()
		{
			// Region in RoleBY makes the program sort the data into TMP0TempTableInput. PRINCOMP
			// reads that copy, and both PRINCOMP and the scree chart run BY Region.
			string code = Run(State(FourVars + "<Role Name=\"RoleBY\"><Variable Name=\"Region\"/></Role>", P("ShowScreePlot", "true")),
				new PrincipalComponentsModel());

			Assert.Contains("PROC SORT\n\tDATA=WORK.IRIS\n\tOUT=WORK.TMP0TempTableInput\n\t;\n\tBY Region;", code);
			Assert.Contains("PROC PRINCOMP DATA = WORK.TMP0TempTableInput\n", code);
			Assert.Contains("\tBY Region;\n\tVAR SepalLength", code);
			Assert.Contains("(rename=(number=Component));\n\tBY Region;", code);
		}

		/// <summary>
		/// Traced rows: variance 1 gives VARDEF=N, 2 gives WDF, 3 gives WEIGHT and 7 gives DF;
		/// noint 1 adds NOINT, and covariance 1 adds COV before it.
		/// </summary>
		[Theory]
		[InlineData("0", "1", "1", "\tVARDEF=N\n", "WORK.IRIS\n\tCOV\n")]
		[InlineData("0", "2", "0", "\tVARDEF=WDF\n", "WORK.IRIS\n\tPREFIX")]
		[InlineData("1", "3", "1", "\tVARDEF=WEIGHT\n", "WORK.IRIS\n\tCOV\n\tNOINT\n")]
		[InlineData("1", "7", "0", "\tVARDEF=DF\n", "WORK.IRIS\n\tNOINT\n")]
		public void MigrationFoldsTheOldFlagsIntoTheDivisorAndMatrix(string noint, string variance, string covariance, string vardef, string matrix)
		{
			string pre3 = "<PrinCompTask><m_listVARVars><m_listVARVars_0><m_strVarname Value=\"SepalLength\"/></m_listVARVars_0>"
				+ "<m_listVARVars_1><m_strVarname Value=\"PetalLength\"/></m_listVARVars_1></m_listVARVars>"
				+ "<m_bNoint Value=\"" + noint + "\"/><m_iVariance Value=\"" + variance + "\"/>"
				+ "<m_bCovariance Value=\"" + covariance + "\"/></PrinCompTask>";
			ISASTask task = TaskHost.Connect(new PrincipalComponentsModel(), Data("IRIS.csv", Csv));
			task.XmlState = TaskHost.Migrate(task, pre3);
			string code = TaskHost.Print(task).Replace("\r\n", "\n");

			Assert.Contains(vardef, code);
			Assert.Contains(matrix, code);
		}

		// An old state without the no-intercept flag, or with it after the covariance flag, keeps
		// the intercept.
		[Theory]
		[InlineData("")]
		[InlineData("<m_bNoint Value=\"0\"/>")]
		public void MigrationKeepsTheInterceptWhateverTheFlagsOrder(string noint)
		{
			// The covariance flag is set and NOINT is either absent or 0 after it; both forms must
			// print COV with no NOINT.
			string pre3 = "<PrinCompTask><m_listVARVars><m_listVARVars_0><m_strVarname Value=\"SepalLength\"/></m_listVARVars_0>"
				+ "<m_listVARVars_1><m_strVarname Value=\"PetalLength\"/></m_listVARVars_1></m_listVARVars>"
				+ "<m_bCovariance Value=\"1\"/>" + noint + "</PrinCompTask>";
			ISASTask task = TaskHost.Connect(new PrincipalComponentsModel(), Data("IRIS.csv", Csv));
			task.XmlState = TaskHost.Migrate(task, pre3);
			string code = TaskHost.Print(task).Replace("\r\n", "\n");

			Assert.Contains("WORK.IRIS\n\tCOV\n", code);
			Assert.DoesNotContain("NOINT", code);
		}

		/// <summary>
		/// A suppressed report with no statistics table saved leaves no result, so the task is
		/// invalid. Saving the table, or leaving the report on, makes it valid.
		/// </summary>
		[Theory]
		[InlineData(false, false, "Properties_SuppressReport")]
		[InlineData(true, true, "Properties_SuppressReport")]
		[InlineData(true, true, "")]
		public void SuppressedReportWithNothingElseIsNotValid(bool saveStatistics, bool valid, string suppress)
		{
			PrincipalComponentsModel task = new PrincipalComponentsModel();
			// An empty suppress name leaves the property element out altogether rather than
			// setting it false.
			Run(State(FourVars, (suppress.Length > 0 ? "<Property Name=\"" + suppress + "\" Value=\"true\"/>" : "")
				+ P("CreateStaticsTable", saveStatistics ? "true" : "false")), task);
			bool isValid = Valid(task, out string reason);
			Assert.Equal(valid, isValid);
			if (!valid)
				Assert.Contains("no result", reason);
		}

		[Fact]
		public void PrefixLongerThan26CharactersIsRefused()
		{
			PrincipalComponentsModel task = new PrincipalComponentsModel();
			// A null state keeps the defaults, and the run connects the model so the prefix
			// property can be looked up.
			Host.Run(task, Data("IRIS.csv", Csv), null);
			PropertyString prefix = task.GetPropertyString("Properties_PrefixString");

			// 26 characters is the longest prefix accepted. The 27-character value throws
			// ArgumentException and leaves the 26-character value in place.
			prefix.Value = new string('P', 26);
			Assert.Throws<ArgumentException>(() => prefix.Value = new string('P', 27));
			Assert.Equal(26, prefix.Value.Length);
		}
	}
}
