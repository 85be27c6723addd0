/*
 * Checks the PROC LOGISTIC program that the logistic regression task writes for a state over a
 * CSV: model and selection options, migration from the old format, plot steps, predictions,
 * additional data and user code pieces. Task connects a new model to data named logit and then
 * assigns the XML state. Program wraps extra properties into the fixed State and returns the
 * generated code. The line ends stay \r\n, so every expected fragment spells them out.
 */
using EGHost;
using GARRETRA.EG.Tasks.LogisticRegression;
using GARRETRA.Shared.AddIns;
using Xunit;
using static GARRETRA.EG.Tasks.Host;

namespace GARRETRA.EG.Tasks.LogisticRegression.Tests
{
	public class LogisticRegressionTests
	{
		/// <summary>
		/// Binary has a two-level y over six rows. ThreeLevels adds a y of 2, which the plot tests
		/// use to show that the plots are switched off.
		/// </summary>
		const string Binary = "y,x1,x2,grp\n1,8.1,0.5,a\n0,2.3,-1.2,b\n1,6.7,1.1,c\n0,3.9,0.2,a\n1,9.0,-0.4,b\n0,1.5,0.9,c\n";
		const string ThreeLevels = "y,x1,x2,grp\n1,8.1,0.5,a\n0,2.3,-1.2,b\n2,6.7,1.1,c\n0,3.9,0.2,a\n";

		/// <summary>Connects the task to the CSV data, as the host does, and restores the state.</summary>
		static ISASTask Task(string csv, string xmlState)
		{
			ISASTask task = TaskHost.Connect(new LogisticRegressionModel(), Data("logit", csv));
			task.XmlState = xmlState;
			return task;
		}

		static string Program(string csv, string properties)
		{
			return Task(csv, State(properties)).GarretraCode;
		}

		/// <summary>
		/// Every test shares these roles and the x1, x2, grp model. Extra properties go after
		/// GLMEffects inside Properties, and tests that need InputData or CustomCode splice them in
		/// before &lt;/TaskState&gt;.
		/// </summary>
		static string State(string properties)
		{
			return "<TaskState Version=\"3.0\"><Roles>"
				+ "<Role Name=\"RoleDEP\"><Variable Name=\"y\"/></Role>"
				+ "<Role Name=\"RoleINDEP\"><Variable Name=\"x1\"/><Variable Name=\"x2\"/></Role>"
				+ "<Role Name=\"RoleCLASS\"><Variable Name=\"grp\"/></Role></Roles><Properties>"
				+ "<Property Name=\"GLMEffects\"><Effect Text=\"x1\" Class=\"false\"/><Effect Text=\"x2\" Class=\"false\"/><Effect Text=\"grp\" Class=\"true\"/></Property>"
				+ properties + "</Properties></TaskState>";
		}

		/// <summary>
		/// Options sets stepwise selection, a classification table with cutoffs 0.3 and 0.5, Wald
		/// parameter limits and the probit link. The migration test requires the old state to print
		/// exactly the program this gives.
		/// </summary>
		const string Options = "<Property Name=\"Properties_ModelSelectionMethod\" Value=\"STEPWISE\"/>"
			+ "<Property Name=\"Properties_CTABLE\" Value=\"true\"/><Property Name=\"Properties_PPROB\" Value=\"0.3 0.5\"/>"
			+ "<Property Name=\"Properties_ConfLimitsParams\"><Property Name=\"Properties_CLPARM_WALD\" Value=\"true\"/></Property>"
			+ "<Property Name=\"Properties_LinkFunction\" Value=\"PROBIT\"/>";

		[Fact]
		public void WritesProcLogisticWithClassAndModelStatementsAndTheOptionsSet()
		{
			string code = Program(Binary, Options);

			// SLE=0.05 and SLS=0.05 are expected even though Options sets neither of them.
			Assert.Contains("PROC LOGISTIC DATA=WORK.logit\r\n\t;\r\n\tCLASS grp(PARAM=EFFECT);\r\n\tMODEL y=x1 x2 grp\t\t/\r\n\t\tSELECTION=STEPWISE\r\n\t\tSLE=0.05\r\n\t\tSLS=0.05\r\n", code);
			// The PPROB values are written in parentheses exactly as given, and ALPHA=0.05 follows
			// CLPARM=WALD.
			Assert.Contains("CTABLE\t\tPPROB=(0.3 0.5)\r\n\t\tLINK=PROBIT\r\n\t\tCLPARM=WALD\r\n\t\tALPHA=0.05\r\n\t;\r\nRUN;\r\nQUIT;", code);
		}

		[Fact]
		public void OldFormatStateMigratesToTheSameProgram()
		{
			// The old state lists its effects with an empty last entry and gives m_strPProb twice,
			// once for each cutoff.
			string pre3 = "<LogisticRegression><m_strDMServer Value=\"Local\"/><m_strResponseVar Value=\"y\"/>"
				+ "<m_listQuantVars><i Value=\"x1\"/><i Value=\"x2\"/></m_listQuantVars><m_listClassVars><i Value=\"grp\"/></m_listClassVars>"
				+ "<m_listEffects><i Value=\"x1\"/><i Value=\"x2\"/><i Value=\"grp\"/><i Value=\"\"/></m_listEffects>"
				+ "<m_strSLE_1 Value=\"0.05\"/><m_strSLS_1 Value=\"0.05\"/><m_lSelectionMethod Value=\"3\"/><m_lCLPARM Value=\"2\"/>"
				+ "<m_lLinkFunction Value=\"2\"/><m_fModelOptions Value=\"64\"/><m_strPProb Value=\"0.3\"/><m_strPProb Value=\"0.5\"/>"
				+ "<m_lPredictionsOptions Value=\"32\"/></LogisticRegression>";
			ISASTask task = TaskHost.Connect(new LogisticRegressionModel(), Data("logit", Binary));

			task.XmlState = TaskHost.Migrate(task, pre3);

			// The migrated program must equal, byte for byte, the program generated from Options.
			Assert.Equal(Program(Binary, Options), task.GarretraCode);
		}

		// The plot rules: which plots each check box writes, against what, and in which step.
		[Theory]
		[InlineData("ResidualPlotsGroup", "Properties_ResidualPlots", "Properties_DevVsPredY", "\tPLOT _resdev1*_predicted1 / VREF=0 FRAME\r\n\t;\r\nRUN;\r\n")]
		[InlineData("ResidualPlotsGroup", "Properties_ResidualPlots", "Properties_DiffChiVsIndep", "\tPLOT _difchisq1*x1 / VREF=0 FRAME\r\n\t;\r\nRUN;\r\n\tSYMBOL1 VALUE=DOT INTERPOL=NONE;\r\n\tTITLE2 'Chi-square difference of \"y\" vs. x2';\r\n\tLABEL _difchisq1='Chi-square difference of \"y\"';\r\n\tPLOT _difchisq1*x2 /")]
		[InlineData("InfluencePlotsGroup", "Properties_InfluencePlots", "Properties_DFBetaVsCase", "\tPLOT _dfbetas1*_index_ / FRAME\r\n\t;\r\nRUN;\r\n\tSYMBOL1 VALUE=DOT INTERPOL=NONE;\r\n\tTITLE2 'DFBETAS of \"y\" vs. Observation number';\r\n\tLABEL _dfbetas2='DFBETAS of \"y\"';\r\n\tLABEL _index_='Observation number';\r\n\tPLOT _dfbetas2*_index_ / FRAME")]
		[InlineData("InfluencePlotsGroup", "Properties_InfluencePlots", "Properties_LevVsPredY", "PROC GPLOT DATA=WORK.TMP1TempTableForPlots\r\n\t;\r\n\tSYMBOL1 VALUE=DOT INTERPOL=NONE;\r\n\tTITLE2 'Leverage of \"y\" vs. Predicted probability of \"y\"';")]
		public void EachPlotIsARunGroupOfTheStepOverTheOutputData(string group, string subGroup, string plot, string expected)
		{
			// Each row turns on one check box inside a nested subgroup. The expected fragment
			// shows each plot closing with its own RUN; before the next one starts with new
			// SYMBOL1, TITLE2 and LABEL lines. For example, DiffChiVsIndep writes one plot per
			// independent variable, x1 then x2, and DFBetaVsCase writes one plot per parameter,
			// _dfbetas1 then _dfbetas2.
			string code = Program(Binary, G(group, G(subGroup, P(plot, "true"))));

			Assert.Contains(expected, code);
			// Every plot reads the OUTPUT data set TMP1TempTableForPlots, which holds individual
			// predicted probabilities, and none of these plots asks for ROC output.
			Assert.Contains("\tOUTPUT OUT=WORK.TMP1TempTableForPlots PREDPROBS=INDIVIDUAL", code);
			Assert.DoesNotContain("EGOUTROC", code);
		}

		[Fact]
		public void TheRocCurveIsAStepOfItsOwnOverTheOutrocData()
		{
			// The ROC curve takes OUTROC on the model instead of the plot OUTPUT data. It plots
			// _SENSIT_ against _1MSPEC_ from WORK.EGOUTROC in its own PROC GPLOT, and ROCEPS is
			// passed on exactly as set.
			string code = Program(Binary, G("RocPlotsGroup", P("PlotRocCurve", "true"), P("ROCEPS", "0.001")));

			Assert.Contains("\t\tOUTROC=WORK.EGOUTROC ROCEPS=0.001\r\n\t;\r\n", code);
			Assert.Contains("PROC GPLOT DATA=WORK.EGOUTROC\r\n\t;\r\n\tSYMBOL1 VALUE=DOT INTERPOL=JOIN;\r\n", code);
			Assert.Contains("\tPLOT _SENSIT_*_1MSPEC_ / FRAME\r\n\t;\r\nRUN;\r\nQUIT;\r\n", code);
			Assert.DoesNotContain("TMP1TempTableForPlots", code);
		}

		// A plot needs a binary response: with three levels the plot groups are off and write
		// nothing, not even the OUTPUT data they would read.
		[Theory]
		[InlineData("ResidualPlotsGroup", "Properties_ResidualPlots", "Properties_DevVsCase")]
		[InlineData("InfluencePlotsGroup", "Properties_InfluencePlots", "Properties_CiVsIndep")]
		public void PlotsAreLeftOutUnlessTheResponseIsBinary(string group, string subGroup, string plot)
		{
			// The same state runs twice. Requiring PROC GPLOT with Binary ensures that the absence
			// checks on ThreeLevels cannot pass just because the state writes no plots at all.
			string state = G(group, G(subGroup, P(plot, "true"))) + G("RocPlotsGroup", P("PlotRocCurve", "true"));

			Assert.Contains("PROC GPLOT", Program(Binary, state));
			string code = Program(ThreeLevels, state);
			Assert.DoesNotContain("PROC GPLOT", code);
			Assert.DoesNotContain("OUTPUT OUT=", code);
			Assert.DoesNotContain("OUTROC", code);
		}

		// The prediction rules: where predictions go, when the procedure prints, what is shown.
		[Theory]
		[InlineData("true", "true", "true", "\r\n\tOUTPUT OUT=WORK.PREDLogRegPredictionslogit\r\n\t\tPREDPROBS=INDIVIDUAL;\r\n|TITLE1 \"Predictions\";\r\nPROC PRINT DATA=WORK.PREDLogRegPredictionslogit\r\n\tLABEL\r\n\t;\r\nRUN;", "NOPRINT|TMP2TempTablePredictions")]
		[InlineData("true", "false", "true", "\r\n\tOUTPUT OUT=WORK.TMP2TempTablePredictions\r\n\t\tPREDPROBS=INDIVIDUAL;\r\n", "PREDLogRegPredictions")]
		[InlineData("true", "true", "false", "PROC LOGISTIC DATA=WORK.logit\r\n\tNOPRINT\r\n", "PROC PRINT")]
		[InlineData("false", "true", "true", "PROC LOGISTIC", "OUTPUT OUT=")]
		public void PredictionsGoWhereTheOptionsSay(string originalSample, string save, string display, string expected, string absent)
		{
			// The rows vary original sample, save and display. Saving sends OUTPUT to
			// WORK.PREDLogRegPredictionslogit and prints it; not saving uses
			// TMP2TempTablePredictions. Without display, PROC LOGISTIC gets NOPRINT and no PROC
			// PRINT follows. Without the original sample, and with no additional data, no OUTPUT
			// is written.
			string code = Program(Binary, G("PredictionsGroup", P("Properties_OriginalSample", originalSample),
				P("Properties_SavePredictions", save), P("Properties_DisplayOutput", display), P("Properties_ShowPredictions", "true")));

			foreach (string piece in expected.Split('|'))
				Assert.Contains(piece, code);
			foreach (string piece in absent.Split('|'))
				Assert.DoesNotContain(piece, code);
		}

		[Fact]
		public void AdditionalDataIsAppendedWithAFlagAndItsResponseSetMissing()
		{
			// The additional data is supplied as an InputData entry named AdditionalDataToPredict
			// that points at WORK.NEWOBS.
			string code = Task(Binary, State(G("PredictionsGroup", P("Properties_AdditionalData", "true")))
				.Replace("</TaskState>", "<InputData><Dataset Name=\"AdditionalDataToPredict\" Libref=\"WORK\" Member=\"NEWOBS\"/></InputData></TaskState>")).GarretraCode;

			// IN=__ORIG marks the original rows. y is copied into __DEP and then set missing on
			// the appended rows, so in PROC LOGISTIC those rows stay out of the fit but still
			// receive predictions.
			Assert.Contains("DATA WORK.TMP0TempTableAddtnlPredictData;\r\n\tSET WORK.logit(IN=__ORIG) WORK.NEWOBS;\r\n\t__FLAG = __ORIG;\r\n\t__DEP = y;\r\n\tIF NOT __FLAG THEN y = .;\r\nRUN;", code);
			Assert.Contains("PROC LOGISTIC DATA=WORK.TMP0TempTableAddtnlPredictData\r\n", code);
			// The OUTPUT data keeps only the appended rows, and the DATA step after the fit
			// restores y from __DEP and then drops __DEP.
			Assert.Contains("\tOUTPUT OUT=WORK.PREDLogRegPredictionslogit(WHERE=(NOT __FLAG))\r\n", code);
			Assert.Contains("DATA WORK.PREDLogRegPredictionslogit;\r\n\tSET WORK.PREDLogRegPredictionslogit;\r\n\ty = __DEP;\r\n\tDROP __DEP;\r\nRUN;", code);
		}

		[Fact]
		public void UserCodeOfAPlotGoesBetweenItsPieces()
		{
			// Custom pieces are keyed by plot name. Plots_Before_ResidualDevVsCase lands before
			// the PLOT statement, and Plots_ResidualDevVsCase_BeforeSemicolon lands after the PLOT
			// options and before the closing semicolon, each on a line of its own.
			string state = State(G("ResidualPlotsGroup", G("Properties_ResidualPlots", P("Properties_DevVsCase", "true"))))
				.Replace("</TaskState>", "<CustomCode><Piece Name=\"Plots_Before_ResidualDevVsCase\">AXIS1 MINOR=NONE;</Piece>"
				+ "<Piece Name=\"Plots_ResidualDevVsCase_BeforeSemicolon\">HAXIS=AXIS1</Piece></CustomCode></TaskState>");

			string code = Task(Binary, state).GarretraCode;

			Assert.Contains("\tLABEL _index_='Observation number';\r\n\r\nAXIS1 MINOR=NONE;\r\n\tPLOT _resdev1*_index_ / VREF=0 FRAME\r\n\r\nHAXIS=AXIS1\r\n\t;\r\nRUN;", code);
		}
	}
}
