/*
 * Checks the PROC MIXED program that the mixed models task writes: fixed, random and repeated
 * effects, means plots, residual plots, confidence limits, predictions and additional data. It
 * also covers the model panel, old-format migration, saving and restoring state, and the
 * repeated-intercept validation. Csv has two subjects, each measured at two times. Roles makes
 * Score the dependent and Treatment, Subject and Time the class variables. Fixed, RandomSubject
 * and RepeatedTime are property fragments that the tests combine, some of them edited with
 * Replace, and Run passes them with Roles to State and rewrites line ends to \n.
 */
using System.Windows.Forms;
using EGHost;
using GARRETRA.EG.Tasks.MixedModels;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.Shared.AddIns;
using Xunit;
using static GARRETRA.EG.Tasks.Host;

namespace GARRETRA.EG.Tasks.MixedModels.Tests
{
	public class MixedModelsTests
	{
		/// <summary>
		/// Four rows: subjects S1 and S2, each on a single treatment, A or B, and each measured at
		/// T1 and T2.
		/// </summary>
		const string Csv = "Subject,Treatment,Time,Score\nS1,A,T1,10.5\nS1,A,T2,11.2\nS2,B,T1,9.8\nS2,B,T2,10.1\n";

		const string Roles = "<Role Name=\"RoleDEP\"><Variable Name=\"Score\"/></Role>"
			+ "<Role Name=\"RoleCLASS\"><Variable Name=\"Treatment\"/><Variable Name=\"Subject\"/><Variable Name=\"Time\"/></Role>";

		const string Fixed = "<Property Name=\"GLMEffects\"><Effect Text=\"Treatment\" Class=\"true\"/></Property>";

		/// <summary>
		/// RandomSubject ends in four closing tags, for PropRandomEffects, ClassEffectsCategory,
		/// obj0 and RandomEffectsSettings. Tests that extend the random group replace that run with
		/// two tags, insert their own group inside obj0, and then close the remaining two.
		/// </summary>
		const string RandomSubject = "<Property Name=\"RandomEffectsSettings\"><Property Name=\"obj0\" Type=\"GARRETRA.EG.Tasks.MixedModels.RandomEffectsPropertyGroup, GARRETRA.EG.Tasks.MixedModels\">"
			+ "<Property Name=\"ClassEffectsCategory\"><Property Name=\"PropRandomEffects\"><Effect Text=\"Subject\" Class=\"true\"/></Property></Property></Property></Property>";

		/// <summary>
		/// The option key AR_1_ is written as TYPE=AR(1), as the first test expects.
		/// </summary>
		const string RepeatedTime = "<Property Name=\"PropRepeatedEffectsGroup\"><Property Name=\"ClassEffectsCategory\"><Property Name=\"Effects\" Value=\"Time\"/></Property>"
			+ "<Property Name=\"PropSubjectGroup\"><Property Name=\"PropRepeatedSubjectEffect\"><Effect Text=\"Subject\" Class=\"true\"/></Property></Property>"
			+ "<Property Name=\"PropCovariates\"><Property Name=\"PropCovariatesOptions\" Value=\"AR_1_\"/></Property></Property>";

		/// <summary>What EGHost prints for the state over the data (line ends as \n).</summary>
		static string Run(string properties, MixedModels task)
		{
			// The task is a parameter so that tests can read its XmlState or hand it to a panel
			// after the run.
			return Host.Run(task, Data("TRIAL.csv", Csv), State(Roles, properties, "4.0")).Replace("\r\n", "\n");
		}

		[Fact]
		public void FixedRandomAndRepeatedEffectsPrintProcMixed()
		{
			string code = Run(Fixed + RandomSubject + RepeatedTime, new MixedModels());

			// The order of statements is fixed. CLASS lists the class role's variables as given,
			// MODEL names only the fixed effect, and then RANDOM and REPEATED follow, each with
			// its TYPE.
			Assert.Contains("PROC MIXED DATA = WORK.TRIAL\n\tMETHOD=REML\n;\n\tCLASS Treatment Subject Time\n\t;\n"
				+ "\tMODEL Score=\tTreatment\n\t\t/\n\t\tHTYPE=3\n;\n"
				+ "RANDOM Subject /   TYPE=VC;\n"
				+ "REPEATED Time / SUBJECT=Subject TYPE=AR(1);\nRUN;\nQUIT;\n", code);
			// Without the repeated group, no REPEATED statement is written.
			Assert.DoesNotContain("REPEATED", Run(Fixed + RandomSubject, new MixedModels()));
		}

		// The means plots stand under conditions that read the model's effects by name (maxWays).
		[Fact]
		public void AMainEffectsMeansPlotOfAModelWithAnEffectIsDrawn()
		{
			// With Treatment as the model's only fixed effect, the observed main-effects means
			// plot is written for Score against Treatment.
			string code = Run(Fixed + "<Property Name=\"MeansPlotsGroup\"><Property Name=\"PropMainEffectsGroup\"><Property Name=\"PropMainObsMeans\" Value=\"true\"/></Property></Property>", new MixedModels());

			Assert.Contains("\tPLOT Score*Treatment=1 / FRAME", code);
		}

		// With the least-squares means plot of a two-way effect written before it, the observed
		// means plot still starts at SYMBOL1 (then 2 to 10).
		[Fact]
		public void EachTwoWayMeansPlotStartsAtTheFirstSymbol()
		{
			// The model's only effect is the two-way Treatment*Time, and both its observed means
			// plot and its predicted means plot are turned on.
			string code = Run("<Property Name=\"GLMEffects\"><Effect Text=\"Treatment*Time\" Class=\"true\"/></Property>"
				+ "<Property Name=\"MeansPlotsGroup\"><Property Name=\"PropTwoWayEffectsGroup\"><Property Name=\"PropTwoWayObsMeans\" Value=\"true\"/>"
				+ "<Property Name=\"PropTwoWayPredMeans\" Value=\"true\"/></Property></Property>", new MixedModels());

			// Each plot is expected to write SYMBOL1 and SYMBOL10 once. The trailing space in
			// "\tSYMBOL1 " keeps it from also counting the SYMBOL10 lines, so the count of 2 means
			// one SYMBOL1 per plot.
			Assert.Equal(2, Count(code, "\tSYMBOL1 "));
			Assert.Equal(2, Count(code, "\tSYMBOL10 "));
		}

		// A two-way effect whose name is longer than 19 characters keeps its whole name in the
		// effect column that the plot's WHERE compares with.
		[Fact]
		public void TheEffectColumnHoldsALongTwoWayEffectName()
		{
			// Renaming Treatment and Time in both the data and the roles gives
			// TreatmentGroup*VisitNumber, which is 14 + 1 + 11 = 26 characters. That is why LENGTH
			// effect must be 26 for the upper-cased WHERE comparison to match.
			string code = Host.Run(new MixedModels(), Data("TRIAL.csv", Csv.Replace("Treatment,Time", "TreatmentGroup,VisitNumber")),
				State(Roles.Replace("\"Treatment\"", "\"TreatmentGroup\"").Replace("\"Time\"", "\"VisitNumber\""),
				"<Property Name=\"GLMEffects\"><Effect Text=\"TreatmentGroup*VisitNumber\" Class=\"true\"/></Property>"
				+ "<Property Name=\"MeansPlotsGroup\"><Property Name=\"PropTwoWayEffectsGroup\"><Property Name=\"PropTwoWayPredMeans\" Value=\"true\"/></Property></Property>", "4.0")).Replace("\r\n", "\n");

			Assert.Contains("\tLENGTH effect $ 26;\n", code);
			Assert.Contains("\tWHERE UPCASE(effect) = \"TREATMENTGROUP*VISITNUMBER\";\n", code);
		}

		// After the residual plots by variable, the random-effect residuals are still plotted
		// against the predicted values.
		[Fact]
		public void TheRandomResidualPlotAfterTheResidualsByVariablePlotsThePredictedValues()
		{
			// PropResVsIndep sits in the ordinary residual group and PropRandResVsPred in the
			// random residual group. The expected fragment labels PRED with the dependent's name,
			// Score, and plots RESID*PRED=1.
			string code = Run(Fixed + "<Property Name=\"ResidualPlotsGroup\"><Property Name=\"PropResidualPlots\"><Property Name=\"PropResVsIndep\" Value=\"true\"/></Property>"
				+ "<Property Name=\"PropRandomResidualPlots\"><Property Name=\"PropRandResVsPred\" Value=\"true\"/></Property></Property>", new MixedModels());

			Assert.Contains("\tLABEL PRED='Predicted: \"Score\"';\n\tPLOT RESID*PRED=1 / VREF=0 FRAME\n", code);
		}

		[Fact]
		public void ConfidenceLimitsOfRandomEffectsAndLSMeansWriteTheirAlpha()
		{
			// The random group's closing tags are cut to two so that
			// PropRandomConfidenceLimitsGroup sits inside obj0, next to ClassEffectsCategory. A
			// level of 90 is written as ALPHA=0.1 on both RANDOM and LSMEANS; the LSMEANS level
			// comes from ALPHA2.
			string code = Run(Fixed + RandomSubject.Replace("</Property></Property></Property></Property>", "</Property></Property>"
				+ "<Property Name=\"PropRandomConfidenceLimitsGroup\"><Property Name=\"PropRandomConfidenceLimit\" Value=\"true\"/>"
				+ "<Property Name=\"PropRandomConfidenceLimitValue\" Value=\"90\"/></Property></Property></Property>")
				+ "<Property Name=\"LeastSquaresEffectsSettings\"><Property Name=\"obj0\" Type=\"GARRETRA.EG.Tasks.MixedModels.LeastSquaresEffectsPropertyGroup, GARRETRA.EG.Tasks.MixedModels\">"
				+ "<Property Name=\"ClassEffectsCategory\"><Property Name=\"Effects\" Value=\"Treatment\"/></Property>"
				+ "<Property Name=\"ConfidenceLimits\"><Property Name=\"CL\" Value=\"true\"/><Property Name=\"ALPHA2\" Value=\"90\"/></Property></Property></Property>", new MixedModels());

			Assert.Contains("RANDOM Subject /  CL ALPHA=0.1 TYPE=VC;\n", code);
			Assert.Contains("LSMEANS Treatment / CL ALPHA=0.1;\n", code);
		}

		[Fact]
		public void TheModelPanelListsTheFixedEffectsOfTheState()
		{
			MixedModels task = new MixedModels();
			Run(Fixed + RandomSubject + RepeatedTime, task);
			// The panel receives the task after the full state has been restored. Find searches
			// all descendants for the control named glmModelCtl, and the last ListBox inside it is
			// kept.
			ModelPanel panel = new ModelPanel();
			panel.Model = task;
			ListBox effects = null;
			foreach (Control c in panel.Controls.Find("glmModelCtl", true)[0].Controls)
				effects = c as ListBox ?? effects;
			// Only the fixed effect is listed; the random Subject effect and the repeated Time
			// effect do not appear.
			Assert.Equal("Treatment", effects.Items[0].ToString());
			Assert.Single(effects.Items);
		}

		[Fact]
		public void OldFormatStateMigratesToTheSameProgram()
		{
			// Old effect IDs 7 and 8 name Treatment and Subject, so the random entry's ID 8 refers
			// to Subject, which matches RandomSubject in the expected state.
			string pre3 = "<MixedModelsTask><m_strDMServer Value=\"Local\"/><m_strDependentVar Value=\"Score\"/>"
				+ "<m_listClassVars><m_listClassVars_0><m_strVarname Value=\"Treatment\"/></m_listClassVars_0><m_listClassVars_1><m_strVarname Value=\"Subject\"/></m_listClassVars_1></m_listClassVars>"
				+ "<m_listEffects><m_listEffects_0><m_strEffect Value=\"Treatment\"/><m_bIsClassEffect Value=\"1\"/><m_lEffectID Value=\"7\"/></m_listEffects_0>"
				+ "<m_listEffects_1><m_strEffect Value=\"Subject\"/><m_bIsClassEffect Value=\"1\"/><m_lEffectID Value=\"8\"/></m_listEffects_1></m_listEffects>"
				+ "<m_arrayRandom><m_arrayRandom_0><m_arrayEffectIDs><m_arrayEffectIDs_0 Value=\"8\"/></m_arrayEffectIDs><m_bG Value=\"1\"/></m_arrayRandom_0></m_arrayRandom>"
				+ "<m_lEstMethod Value=\"1\"/><m_lDF Value=\"3\"/><m_fHypothesisType Value=\"5\"/><m_bSolution Value=\"1\"/></MixedModelsTask>";
			ISASTask task = TaskHost.Connect(new MixedModels(), Data("TRIAL.csv", Csv));
			task.XmlState = TaskHost.Migrate(task, pre3);

			// The expected roles leave out Time because the old state has no Time class variable.
			string roles = "<Role Name=\"RoleDEP\"><Variable Name=\"Score\"/></Role><Role Name=\"RoleCLASS\"><Variable Name=\"Treatment\"/><Variable Name=\"Subject\"/></Role>";
			// The expected program is built from a new-format state. Its random group gains
			// PropGMatrixOptions through the same four-to-two closing-tag replacement, and the
			// final equality requires the migrated task to print exactly this program.
			string expected = Host.Run(new MixedModels(), Data("TRIAL.csv", Csv), State(roles,
				"<Property Name=\"GLMEffects\"><Effect Text=\"Treatment\" Class=\"true\"/><Effect Text=\"Subject\" Class=\"true\"/></Property>"
				+ RandomSubject.Replace("</Property></Property></Property></Property>", "</Property></Property><Property Name=\"PropGMatrixOptions\"><Property Name=\"PropG\" Value=\"true\"/></Property></Property></Property>")
				+ "<Property Name=\"PropMethod\" Value=\"ML\"/><Property Name=\"PropDDFM\" Value=\"SATTERTH\"/>"
				+ "<Property Name=\"HypothesisGroup\"><Property Name=\"HType1\" Value=\"true\"/><Property Name=\"HType3\" Value=\"true\"/></Property>"
				+ "<Property Name=\"PropModelOptionsGroup\"><Property Name=\"ShowParameterEstimates\" Value=\"true\"/></Property>", "4.0")).Replace("\r\n", "\n");
			// These checks pin down the expected program: METHOD=ML, HTYPE=1 and 3, SOLUTION with
			// DDFM=SATTERTH, and G added to the RANDOM statement.
			Assert.Contains("\tMETHOD=ML\n", expected);
			Assert.Contains("\t\tHTYPE=1\t3\n\t\tSOLUTION\tDDFM=SATTERTH\n;\nRANDOM Subject /   TYPE=VC G;\n", expected);
			Assert.Equal(expected, TaskHost.Print(task).Replace("\r\n", "\n"));
		}

		[Fact]
		public void SavedStateRestoresTheRandomAndRepeatedEffects()
		{
			MixedModels task = new MixedModels();
			string code = Run(Fixed + RandomSubject + RepeatedTime, task);
			// XmlState is read after the run. Restoring it into a fresh task must print the same
			// program that the first run produced.
			string saved = task.XmlState;

			Assert.Contains("<TaskState Version=\"4.0\"", saved);
			Assert.Equal(code, Host.Run(new MixedModels(), Data("TRIAL.csv", Csv), saved).Replace("\r\n", "\n"));
		}

		[Theory]
		// Predictions kept: the plots read the saved predictions.
		[InlineData("<Property Name=\"Properties_OriginalSample\" Value=\"true\"/><Property Name=\"Properties_SavePredictions\" Value=\"true\"/>", "PROC GPLOT DATA=WORK.PREDMixedPredictionsTRIAL\n")]
		// Nothing kept: the plots read the predictions made for them.
		[InlineData("", "PROC GPLOT DATA=WORK.TMP0TempTablePredictions\n")]
		public void PlotsReadThePredictionsOfTheModel(string predictions, string gplot)
		{
			// With an empty predictions fragment the PredictionsGroup has no settings. In both
			// rows exactly one PROC GPLOT is written, for the observed-versus-predicted plot.
			string code = Run(Fixed + "<Property Name=\"PredictionsGroup\">" + predictions + "</Property>"
				+ "<Property Name=\"PredictedPlotsGroup\"><Property Name=\"Properties_PredictedPlots\"><Property Name=\"Properties_ObsVsPred\" Value=\"true\"/></Property></Property>", new MixedModels());

			Assert.Contains(gplot + "\t;\n\tSYMBOL1 VALUE=DOT INTERPOL=NONE;\n", code);
			Assert.Equal(1, code.Split(new string[] { "PROC GPLOT" }, System.StringSplitOptions.None).Length - 1);
		}

		// Predicting for additional data only: the DATA step that appends it sets the dependent
		// column aside, and the step after the fit puts it back.
		[Fact]
		public void AdditionalDataIsAppendedAndItsDependentPutBack()
		{
			// The original sample is turned off and additional data turned on. The InputData entry
			// pointing at WORK.NEWOBS is spliced into the XML after State has built it.
			string code = Host.Run(new MixedModels(), Data("TRIAL.csv", Csv), State(Roles, Fixed + "<Property Name=\"PredictionsGroup\"><Property Name=\"Properties_AdditionalData\" Value=\"true\"/>"
				+ "<Property Name=\"Properties_OriginalSample\" Value=\"false\"/></Property>", "4.0")
				.Replace("</TaskState>", "<InputData><Dataset Name=\"AdditionalDataToPredict\" Libref=\"WORK\" Member=\"NEWOBS\"/></InputData></TaskState>")).Replace("\r\n", "\n");

			// Score is copied into __DEP and set missing on the appended rows, so in PROC MIXED
			// those rows get predictions without entering the fit.
			Assert.Contains("\tSET WORK.TRIAL(IN=__ORIG) WORK.NEWOBS;\n\t__FLAG=__ORIG;\n\t__DEP=Score;\n\tif not __FLAG then Score=.;\n", code);
			// After the fit, Score is restored from __DEP and __DEP is dropped.
			Assert.Contains("\tScore=__DEP; \n\tdrop __DEP; \n", code);
		}

		[Theory]
		[InlineData("<Property Name=\"Effects\" Value=\"Time\"/><Property Name=\"PropIncludeRepeatedIntercept\" Value=\"true\"/>", false)]
		[InlineData("<Property Name=\"Effects\" Value=\"Time\"/>", true)]
		public void ARepeatedEffectAndTheRepeatedInterceptExcludeEachOther(string classEffects, bool valid)
		{
			MixedModels task = new MixedModels();
			// Both rows make Time the repeated effect; only the row that also sets
			// PropIncludeRepeatedIntercept is expected to be invalid.
			Run(Fixed + "<Property Name=\"PropRepeatedEffectsGroup\"><Property Name=\"ClassEffectsCategory\">" + classEffects + "</Property></Property>", task);
			// Only the boolean result is compared, and reason is not checked.
			bool isValid = Valid(task, out string reason);
			Assert.Equal(valid, isValid);
		}
	}
}
