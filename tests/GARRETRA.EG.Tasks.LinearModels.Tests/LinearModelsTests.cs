/*
 * Checks that the linear models task turns a task state over a six-row CSV into the expected PROC
 * GLM program, that its effects panel lists the state's effects, and that an old-format state
 * prints the same program as a new-format one. Csv, Roles and Effects form a shared fixture:
 * Weight is the dependent, Height the covariate, Sex and Group the class variables, and the model
 * holds Height, Sex, Group and Sex*Group. Run wraps extra properties and custom code around that
 * fixture and rewrites line ends to \n, so every expected fragment is written with \n alone.
 */
using System;
using System.Windows.Forms;
using EGHost;
using GARRETRA.EG.Tasks.LinearModels;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.Shared.AddIns;
using Xunit;
using static GARRETRA.EG.Tasks.Host;

namespace GARRETRA.EG.Tasks.LinearModels.Tests
{
	public class LinearModelsTests
	{
		/// <summary>
		/// Sex has levels M and F and Group has A and B, and all four Sex-by-Group cells have at
		/// least one row (M-A twice, F-B twice, F-A once, M-B once).
		/// </summary>
		const string Csv = "Weight,Height,Sex,Group\n112.5,69.0,M,A\n84.0,56.5,F,B\n98.5,65.3,F,A\n102.5,62.8,F,B\n102.5,63.5,M,A\n83.0,57.3,M,B\n";

		/// <summary>
		/// Every test that goes through Run(string, string) uses these roles, so only the
		/// properties and the custom code differ between those tests.
		/// </summary>
		const string Roles = "<Role Name=\"RoleDEP\"><Variable Name=\"Weight\"/></Role><Role Name=\"RoleINDEP\"><Variable Name=\"Height\"/></Role>"
			+ "<Role Name=\"RoleCLASS\"><Variable Name=\"Sex\"/><Variable Name=\"Group\"/></Role>";

		/// <summary>
		/// Height is the only effect marked Class="false";
		/// PostHocTestsOfferOnlyClassificationEffects relies on this when it lists Height among the
		/// post hoc effects.
		/// </summary>
		const string Effects = "<Property Name=\"GLMEffects\"><Effect Text=\"Height\" Class=\"false\"/><Effect Text=\"Sex\" Class=\"true\"/>"
			+ "<Effect Text=\"Group\" Class=\"true\"/><Effect Text=\"Sex*Group\" Class=\"true\"/></Property>";

		/// <summary>A post hoc test of the task's own class in its settings group.</summary>
		static string Test(string settings, string type, string inner)
		{
			// Every call names its single entry obj0 and qualifies the type with the
			// GARRETRA.EG.Tasks.LinearModels assembly, so type must be a class in that assembly.
			return G(settings, "<Property Name=\"obj0\" Type=\"GARRETRA.EG.Tasks.LinearModels." + type + ", GARRETRA.EG.Tasks.LinearModels\">" + inner + "</Property>");
		}

		/// <summary>
		/// &amp;#10; is the XML escape for a newline, so Effects selects two entries, Sex and
		/// Sex*Group. The first test and the migration test both expect the resulting line LSMEANS
		/// Sex Sex*Group / PDIFF=ALL ADJUST=TUKEY.
		/// </summary>
		static readonly string LSMeans = Test("LSMeansEffectsSettings", "LSMeansEffectsPropertyGroup",
			G("ClassEffectsCategory", P("Effects", "Sex&#10;Sex*Group")) + G("Comparisons", P("PDIFF", "ALL") + P("ADJUST", "TUKEY")));

		static string Run(string properties, string custom = "")
		{
			// The extra properties come after the fixed GLMEffects inside Properties, and the
			// custom pieces go inside CustomCode; with the default empty custom, CustomCode stays
			// empty.
			return Run(new LinearModelsModel(), "<TaskState Version=\"3.1\"><Roles>" + Roles + "</Roles><Properties>" + Effects + properties
				+ "</Properties><CustomCode>" + custom + "</CustomCode></TaskState>");
		}

		static string Run(LinearModelsModel task, string state)
		{
			// Because of the \r\n to \n rewrite, expected strings never contain \r. The task is a
			// parameter so that a caller can keep the instance and inspect it after the run.
			return Host.Run(task, Data("FIT.csv", Csv), state).Replace("\r\n", "\n");
		}

		[Fact]
		public void RolesAndEffectsPrintGlmWithClassModelAndLSMeans()
		{
			string code = Run(LSMeans);

			// The MODEL line follows the order of the GLMEffects entries, while CLASS names only
			// the two variables of RoleCLASS. The match is exact, tabs included.
			Assert.Contains("PROC GLM DATA=WORK.FIT\n\t;\n\tCLASS Sex Group;\n\tMODEL Weight=\tHeight Sex Group Sex*Group\n\t\t/\n", code);
			// SINGULAR=1E-07 is expected even though no property in this state sets it.
			Assert.Contains("\tSS1\tSS3\t\tSOLUTION\t\tSINGULAR=1E-07\n\t;\nLSMEANS Sex Sex*Group / PDIFF=ALL\tADJUST=TUKEY ;\n\tRUN;\nQUIT;", code);
		}

		[Fact]
		public void TheEffectsPanelListsTheEffectsOfTheState()
		{
			LinearModelsModel task = new LinearModelsModel();
			// The task is run only so that it holds the restored state; the program this returns
			// is not used.
			Run(task, "<TaskState Version=\"3.1\"><Roles>" + Roles + "</Roles><Properties>" + Effects + "</Properties></TaskState>");
			// The panel receives the task after it has been constructed, and the test then reads
			// the effects back from its controls.
			CommonTaskClasses.ModelPanel panel = new CommonTaskClasses.ModelPanel();
			panel.Model = task;
			ListBox effects = null;
			// Keeps the last ListBox among the children of the panel's first control; if there is
			// none, effects stays null and the loop below throws.
			foreach (Control c in panel.Controls[0].Controls)
				effects = c as ListBox ?? effects;
			string shown = "";
			foreach (object effect in effects.Items)
				shown += effect + "|";
			// Every effect is listed, continuous or class, in the order of the state, each
			// followed by a |.
			Assert.Equal("Height|Sex|Group|Sex*Group|", shown);
		}

		[Fact]
		public void OldFormatStateMigratesToTheSameProgram()
		{
			// The old format refers to effects by the ID that OldEffect gives each one, 10 +
			// index: Height 10, Sex 11, Group 12, Sex*Group 13. So the LSMeans entry's IDs 11 and
			// 13 stand for Sex and Sex*Group, and the Means entry's 12 stands for Group, which
			// matches the LSMEANS and MEANS effects of the expected program.
			string pre3 = "<LinearModelsTask><m_strDMServer Value=\"Local\"/>"
				+ "<m_listDepVars><m_listDepVars_0><m_strVarname Value=\"Weight\"/></m_listDepVars_0></m_listDepVars>"
				+ "<m_listIndepVars><m_listIndepVars_0><m_strVarname Value=\"Height\"/></m_listIndepVars_0></m_listIndepVars>"
				+ "<m_listClassVars><m_listClassVars_0><m_strVarname Value=\"Sex\"/></m_listClassVars_0><m_listClassVars_1><m_strVarname Value=\"Group\"/></m_listClassVars_1></m_listClassVars>"
				+ "<m_listEffects>" + OldEffect(0, "Height", 0) + OldEffect(1, "Sex", 1) + OldEffect(2, "Group", 1) + OldEffect(3, "Sex*Group", 1) + "</m_listEffects>"
				+ "<m_mapCodeStatements><s><m_lResID Value=\"8400\"/><m_aryCodePieces><m_aryCodePieces_0><m_lstrCode Value=\"/* mine */\"/><m_strLabel Value=\"\"/></m_aryCodePieces_0></m_aryCodePieces></s></m_mapCodeStatements>"
				+ "<m_arrayLSMeans><m_arrayLSMeans_0><m_arrayEffectIDs><e Value=\"11\"/><e Value=\"13\"/></m_arrayEffectIDs><m_lDiff Value=\"2\"/><m_lAdjust Value=\"6\"/></m_arrayLSMeans_0></m_arrayLSMeans>"
				+ "<m_arrayMeans><m_arrayMeans_0><m_arrayEffectIDs><e Value=\"12\"/></m_arrayEffectIDs><m_lMethod Value=\"9\"/><m_lHovtest Value=\"2\"/><m_bDeponly Value=\"1\"/></m_arrayMeans_0></m_arrayMeans>"
				+ "<m_fSumOfSquares Value=\"6\"/><m_fConfLimitsOpts Value=\"4\"/><m_strConfidenceLevel Value=\"90\"/><m_lMeansSEBars Value=\"2\"/><m_lPredLimits Value=\"1\"/>"
				+ "</LinearModelsTask>";
			// The task is connected to the data before Migrate receives it together with the old
			// XML, and the migrated result is then assigned as the task's state.
			ISASTask task = TaskHost.Connect(new LinearModelsModel(), Data("FIT.csv", Csv));
			task.XmlState = TaskHost.Migrate(task, pre3);

			// The expected program is built from a new-format state: the shared LSMeans settings,
			// Group means with Tukey, DEPONLY and a BF homogeneity test, SS2 turned on and SS1
			// turned off, CLPARM, a 0.9 confidence level, and a custom piece placed BeforeProcGLM.
			string expected = Run(LSMeans + Test("MeansEffectsSettings", "MeansEffectsPropertyGroup", G("ClassEffectsCategory", P("Effects", "Group"))
				+ G("Comparisons", P("ComparisonMethod", "TUKEY")) + G("MeansOptions", P("ShowMeansFor", "DEPONLY")) + G("Homogeneity", P("HOVTEST", "BF")))
				+ G("SSGroup", P("SS1", "false") + P("SS2", "true")) + P("CLPARM", "true") + P("ConfidenceLevel", "0.9"),
				"<Piece Name=\"BeforeProcGLM\">/* mine */</Piece>");
			// These checks pin down the expected program itself, so the equality below cannot pass
			// against a program that lacks these parts. The custom code lands right before PROC
			// GLM, ConfidenceLevel 0.9 becomes ALPHA=0.1, and the MEANS statement carries TUKEY,
			// DEPONLY and HOVTEST=BF.
			Assert.Contains("/* mine */\nPROC GLM", expected);
			Assert.Contains("\tSS2\tSS3\t\tSOLUTION\t\tCLPARM\t\tALPHA=0.1\n", expected);
			Assert.Contains("MEANS Group / TUKEY DEPONLY  HOVTEST=BF;\n", expected);
			// The printed program gets the same \r\n rewrite that Run applies, so the two strings
			// are compared on equal terms.
			Assert.Equal(expected, TaskHost.Print(task).Replace("\r\n", "\n"));
		}

		/// <summary>
		/// Each row gives a plot kind, an error bar height, the fragments that must appear and the
		/// fragments that must not, with several fragments split on |. Observed means plot Weight
		/// against Sex, alone or by Group, and height 3 writes INTERPOL=STD3MJT. Predicted means
		/// are computed from LSMEANS output as LSMEAN ± 2*STDERR when the height is 2, and the
		/// plots never plot Weight itself.
		/// </summary>
		[Theory]
		[InlineData("ObservedMeans", "3", "\tSYMBOL1 VALUE=DOT INTERPOL=STD3MJT;\n\tTITLE2 'Means of \"Weight\" by Sex';\n\tPLOT Weight*Sex / FRAME\n", "STDERR OUT=")]
		[InlineData("ObservedMeans", "1", "\tPLOT Weight*Sex=Group / FRAME\n", "PROC GPLOT DATA=WORK.TMP3")]
		[InlineData("PredictedMeans", "2", "\tLSMEANS Sex Group Sex*Group / STDERR OUT=WORK.TMP3TempTableLSMeans;\n\tRUN;|\t_mean_ = LSMEAN - 2*STDERR; OUTPUT;\n\t_mean_ = LSMEAN + 2*STDERR; OUTPUT;\nRUN;\n\nPROC GPLOT DATA=WORK.TMP3TempTableLSMeans\n", "INTERPOL=STD|OUTPUT OUT=")]
		[InlineData("PredictedMeans", "1", "\tWHERE MISSING(Sex) AND NOT MISSING(Group);\n\tSYMBOL1 VALUE=NONE INTERPOL=HILOCTJ;\n", "PLOT Weight*")]
		public void MeansPlotsDrawObservedOrLeastSquaresMeansWithTheirBars(string what, string height, string present, string absent)
		{
			// Main-effect and two-way plots are both switched on, so one program carries plots for
			// Sex, Group and Sex*Group at once. Each fragment is checked against that whole
			// program.
			string code = Run(G("MeansPlotsGroup", P("WhatToPlot", what) + P("DependentMeansForMainEffects", "true")
				+ P("DependentMeansForTwoWayEffects", "true") + P("StandardErrorBarHeight", height)));

			foreach (string piece in present.Split('|'))
				Assert.Contains(piece, code);
			foreach (string piece in absent.Split('|'))
				Assert.DoesNotContain(piece, code);
		}

		/// <summary>
		/// Each row pairs one old flag element with a fragment that the migrated program must
		/// print.
		/// </summary>
		[Theory]
		[InlineData("<m_fSumOfSquares Value=\"9\"/>", "\tSS1\tSS4\t\tSOLUTION\t\tSINGULAR")]
		[InlineData("<m_fEstimableFunctions Value=\"43\"/>", "\t\tE\tE1\tE3\t\tALIASING\t\tZETA=1E-08\n")]
		[InlineData("<m_lPredictionsOptions Value=\"49\"/>", "\tOUTPUT OUT=WORK.PREDLinModelPredictsFIT\n\t\tPREDICTED=PREDICTED_Weight;\n")]
		public void MigrationTurnsTheOldFlagsIntoTheirOptions(string flags, string piece)
		{
			// Apart from the flag under test, the old state holds only Weight and a Height effect
			// with ID 10.
			string pre3 = "<LinearModelsTask><m_listDepVars><m_listDepVars_0><m_strVarname Value=\"Weight\"/></m_listDepVars_0></m_listDepVars>"
				+ "<m_listEffects>" + OldEffect(0, "Height", 0) + "</m_listEffects>" + flags + "</LinearModelsTask>";
			ISASTask task = TaskHost.Connect(new LinearModelsModel(), Data("FIT.csv", Csv));
			task.XmlState = TaskHost.Migrate(task, pre3);

			Assert.Contains(piece, TaskHost.Print(task).Replace("\r\n", "\n"));
		}

		[Fact]
		public void PostHocTestsOfferOnlyClassificationEffects()
		{
			// Height is continuous, so although it is listed together with Group, the LSMEANS line
			// names only Group. The leading \n ties the match to the start of a line.
			string code = Run(Test("LSMeansEffectsSettings", "LSMeansEffectsPropertyGroup", G("ClassEffectsCategory", P("Effects", "Height&#10;Group"))));

			Assert.Contains("\nLSMEANS Group / ", code);
		}

		[Fact]
		public void ConfidenceLimitsOfLSMeansAndMeansWriteTheirAlphaAndCovariateValuesTheirATClause()
		{
			// ALPHA 90 is written as ALPHA=0.1 on both the LSMEANS and the MEANS statements.
			// PERVAR together with a Height value of 60 makes LSMEANS write an AT clause for
			// Height; only the clause's opening, up to the parenthesis, is checked.
			string code = Run(Test("LSMeansEffectsSettings", "LSMeansEffectsPropertyGroup", G("ClassEffectsCategory", P("Effects", "Group"))
				+ G("ConfidenceLimits", P("CL", "true") + P("ALPHA", "90")) + G("PropCovariates", P("PropCovariatesOptions", "PERVAR"))
				+ G("PropPerVarGroup", P("Height", "60")))
				+ Test("MeansEffectsSettings", "MeansEffectsPropertyGroup", G("ClassEffectsCategory", P("Effects", "Group"))
				+ G("ConfidenceIntervals", P("CLM", "true") + P("ALPHA", "90"))));

			Assert.Contains("LSMEANS Group / CL ALPHA=0.1 AT (Height )=(", code);
			Assert.Contains("MEANS Group / CLM  ALPHA=0.1;", code);
		}

		/// <summary>
		/// Writes one old-format effect entry whose ID is 10 + i, which is the ID that old LSMeans
		/// and Means entries refer to; for example, i = 3 gives ID 13. isClass is written as given,
		/// so pass 0 or 1.
		/// </summary>
		static string OldEffect(int i, string effect, int isClass)
		{
			return "<m_listEffects_" + i + "><m_strEffect Value=\"" + effect + "\"/><m_bIsClassEffect Value=\"" + isClass + "\"/><m_lEffectID Value=\"" + (10 + i) + "\"/></m_listEffects_" + i + ">";
		}
	}
}
