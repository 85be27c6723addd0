/*
 * Checks the PROC GENMOD program that the generalized linear models task prints for a five-row
 * claims table. Every state starts with claims as the dependent variable, age as independent and
 * car as class, plus matching age and car effects. Tests add roles and properties and compare the
 * printed code, which keeps its \r\n endings. They also migrate an old-format state, drive the
 * dialog's roles, model and titles pages, and check the messages that refuse invalid setups.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using EGHost;
using GARRETRA.EG.Tasks.GeneralizedLinearModels;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.Shared.AddIns;
using Xunit;
using static GARRETRA.EG.Tasks.Host;

namespace GARRETRA.EG.Tasks.GeneralizedLinearModels.Tests
{
	public class GeneralizedLinearModelsTests
	{
		const string Claims = "claims,age,car,exposure,w,f,region\n3,25,small,1.2,1,2,north\n0,40,large,0.8,2,1,south\n"
			+ "5,22,small,1.5,1,1,north\n1,35,medium,1.0,1,3,south\n2,50,large,0.9,2,1,north\n";

		static string State(string roles, string properties)
		{
			// The three base roles and two effects are always written. Extra roles go inside
			// Roles, and extra properties follow GLMEffects.
			return "<TaskState Version=\"3.0\"><Roles><Role Name=\"RoleDEP\"><Variable Name=\"claims\"/></Role>"
				+ "<Role Name=\"RoleINDEP\"><Variable Name=\"age\"/></Role><Role Name=\"RoleCLASS\"><Variable Name=\"car\"/></Role>"
				+ roles + "</Roles><Properties><Property Name=\"GLMEffects\"><Effect Text=\"age\" Class=\"false\"/>"
				+ "<Effect Text=\"car\" Class=\"true\"/></Property>" + properties + "</Properties></TaskState>";
		}

		static string Program(string state)
		{
			return Host.Run(new GeneralizedLinearModelsModel(), Data("claims", Claims), state);
		}

		/// <summary>
		/// Offset, weight, frequency and BY roles. BY region adds the sort step that GENMOD then
		/// reads.
		/// </summary>
		const string Roles = "<Role Name=\"RoleOFFSET\"><Variable Name=\"exposure\"/></Role><Role Name=\"RoleWEIGHT\"><Variable Name=\"w\"/></Role>"
			+ "<Role Name=\"RoleFREQ\"><Variable Name=\"f\"/></Role><Role Name=\"RoleBY\"><Variable Name=\"region\"/></Role>";

		/// <summary>
		/// Opens one LSMEANS test of the given type inside LSMEffectsSettings without closing it.
		/// Callers append the test's settings and two closing Property tags.
		/// </summary>
		const string Test = "<Property Name=\"LSMEffectsSettings\"><Property Name=\"obj0\" Type=\"GARRETRA.EG.Tasks.GeneralizedLinearModels.LSMeansEffectsPropertyGroup, GARRETRA.EG.Tasks.GeneralizedLinearModels\">";

		/// <summary>
		/// One test on car with differences and confidence limits at a 90 level, which is printed
		/// as ALPHA=0.1 (1 − 90/100).
		/// </summary>
		const string LSMeans = Test
			+ "<Property Name=\"ClassEffectsCategory\"><Property Name=\"Effects\" Value=\"car\"/></Property>"
			+ "<Property Name=\"Comparisons\"><Property Name=\"DIFF\" Value=\"true\"/></Property>"
			+ "<Property Name=\"ConfidenceLimits\"><Property Name=\"CL\" Value=\"true\"/><Property Name=\"ALPHA2\" Value=\"90\"/></Property>"
			+ "</Property></Property>";

		[Fact]
		public void WritesProcGenmodWithTheRolesAndTheDistributionAndLinkChosen()
		{
			string code = Program(State(Roles, P("PropDist", "POISSON") + P("PropLink", "LOG")));

			// Inside the step, the order is CLASS, BY, WEIGHT, FREQ, MODEL with its link and
			// distribution, then OFFSET.
			Assert.Contains("PROC GENMOD DATA=WORK.SORTTempTableSorted\r\n;\r\n\tCLASS car\r\n\t;\r\n\tBY region;\r\n\tWEIGHT w;\r\n\tFREQ f;\r\n"
				+ "\tMODEL claims=\tage car\r\n\t\t/\r\n\t\tLINK=LOG\r\n\t\tDIST=POISSON\r\n\tOFFSET=exposure\r\n\t;\r\nRUN; QUIT;", code);
			Assert.Contains("PROC SORT\r\n\tDATA=WORK.claims\r\n\tOUT=WORK.SORTTempTableSorted\r\n\t;\r\n\tBY region;", code);
		}

		[Fact]
		public void OldFormatStateMigratesToTheSameProgram()
		{
			// The old state refers to effects by m_lEffectID. Its LSMEANS entry names ID 9, the
			// car effect, so the migrated test must choose car.
			string pre3 = "<GeneralizedLinearModels><m_strDMServer Value=\"Local\"/><m_strDependentVar Value=\"claims\"/>"
				+ "<m_listQuantVars><i Value=\"age\"/></m_listQuantVars><m_listClassVars><i Value=\"car\"/></m_listClassVars>"
				+ "<m_strOffsetVar Value=\"exposure\"/><m_strWeightVar Value=\"w\"/><m_strFreqVar Value=\"f\"/>"
				+ "<m_listByVars><i><m_strVarname Value=\"region\"/></i></m_listByVars>"
				+ "<m_listEffects><e><m_strEffect Value=\"age\"/><m_bIsClassEffect Value=\"0\"/><m_lEffectID Value=\"7\"/></e>"
				+ "<e><m_strEffect Value=\"car\"/><m_bIsClassEffect Value=\"1\"/><m_lEffectID Value=\"9\"/></e></m_listEffects>"
				+ "<m_lDistribution Value=\"4\"/><m_lLinkFunction Value=\"7\"/><m_bType3 Value=\"1\"/>"
				+ "<m_arrayLSMeans><a><m_arrayEffectIDs><i Value=\"9\"/></m_arrayEffectIDs><m_lDiff Value=\"1\"/><m_bCL Value=\"1\"/>"
				+ "<m_strConfLevel Value=\"90\"/></a></m_arrayLSMeans></GeneralizedLinearModels>";
			ISASTask task = TaskHost.Connect(new GeneralizedLinearModelsModel(), Data("claims", Claims));

			task.XmlState = TaskHost.Migrate(task, pre3);

			// The equivalent new state adds ShowEffectsContrast in the model options group and the
			// LSMeans test defined above.
			string expected = Program(State(Roles, P("PropDist", "POISSON") + P("PropLink", "LOG")
				+ G("PropModelOptionsGroup", P("ShowEffectsContrast", "true")) + LSMeans));
			Assert.Contains("\tLSMEANS car / DIFF CL   ALPHA=0.1", expected);
			Assert.Equal(expected, TaskHost.Print(task));
		}

		[Fact]
		public void TheDialogShowsEachPanelAndItsPostHocTestsOfferTheClassEffects()
		{
			GeneralizedLinearModelsModel model = new GeneralizedLinearModelsModel();
			Host.Run(model, Data("claims", Claims), State("", ""));
			model.EnsureViews();
			TaskView view = model.Views.ActiveView;
			using (TaskDialog dialog = new TaskDialog(model, view))
			{
				string titles = ShowEach(dialog, view);
				Assert.Equal("Task Roles|Model|Model options|Post hoc tests|Plots|Predicted plots|Residual plots|Predictions|Titles|", titles);

				// Add creates one test group. Its effect list must offer only the class effect
				// car, and not the continuous age.
				Find<Button>(view.Panels[3], "Add").PerformClick();
				PropertyGroup test = (PropertyGroup)model.GetPropertyGroup("LSMEffectsSettings").Properties[0];
				PropertyOptionList effects = test.GetPropertyGroup("ClassEffectsCategory").GetPropertyOptionList("Effects");
				Assert.Equal(1, effects.Options.Count);
				Assert.Equal("car", effects.Options[0].Name);
			}
		}

		[Fact]
		public void WithNoSavedStateTheAboutPageGivesTheRolesAndTheODSPageTheTitle()
		{
			GeneralizedLinearModelsModel model = new GeneralizedLinearModelsModel();
			TaskHost.Connect(model, Data("claims", Claims));
			model.EnsureViews();
			TaskView view = model.Views.ActiveView;
			using (TaskDialog dialog = new TaskDialog(model, view))
			{
				dialog.Show();	// buttons click only when shown
				Control page = view.Panels[0];
				ListBox columns = (ListBox)page.Controls[1];
				columns.SelectedIndex = columns.FindStringExact("claims");	// to the first role, the dependent variable
				// The > button moves the selected column into the role.
				Find<Button>(page, ">").PerformClick();
				page = view.Panels[view.Panels.Count - 1];
				Find<CheckBox>(page, "Use the default text").Checked = false;
				// With the default text switched off, the text in this control must become TITLE1.
				page.Controls[2].Text = "Claims";
				// There is no BY role, so there is no sort, and GENMOD reads WORK.claims directly.
				Assert.Contains("TITLE1 \"Claims\";\r\nPROC GENMOD DATA=WORK.claims\r\n;\r\n\tMODEL claims=", TaskHost.Print(model));
			}
		}

		[Fact]
		public void TheModelPageListsTheRolesCurrentVariablesOnEachVisit()
		{
			GeneralizedLinearModelsModel model = new GeneralizedLinearModelsModel();
			TaskHost.Connect(model, Data("claims", Claims));
			model.EnsureViews();
			TaskView view = model.Views.ActiveView;
			using (TaskDialog dialog = new TaskDialog(model, view))
			{
				dialog.Show();
				// Puts a column into the named role on the roles page.
				Give(view.Panels[0], "Quantitative", "age");
				Give(view.Panels[0], "CLASS", "car");
				ShowPanel(dialog, 1);
				ListBox variables = Find<ListBox>(Find<Control>(view.Panels[1], "glmModelCtl"));
				// The model page lists the independent and class variables in role order.
				Assert.Equal(new[] { "age", "car" }, variables.Items.Cast<Variable>().Select(v => v.Name));

				ShowPanel(dialog, 0);	// back to the roles: exposure given, car taken away
				Give(view.Panels[0], "Quantitative", "exposure");
				// The second list box holds the roles and the third holds the columns in them.
				// Choosing car under CLASS and pressing < takes it out of the role.
				ListBox[] lists = view.Panels[0].Controls.OfType<ListBox>().ToArray();
				lists[1].SelectedIndex = lists[1].FindString("CLASS");
				lists[2].SelectedIndex = lists[2].FindStringExact("car");
				Find<Button>(view.Panels[0], "<").PerformClick();
				ShowPanel(dialog, 1);
				// Revisiting the model page rebuilds its list from the current roles: exposure is
				// added and car is gone.
				Assert.Equal(new[] { "age", "exposure" }, variables.Items.Cast<Variable>().Select(v => v.Name));
			}
		}

		// Where the procedure's output goes: the predictions table when predictions of the data
		// are saved, else the plots' temporary table; the plots and the printed predictions read it.
		[Theory]
		[InlineData("true", "true", "false", "OUTPUT OUT=WORK.PREDGLMPredictionsclaims\r\n\t\tPREDICTED=PREDICTED_claims;", "TMP1TempTable")]
		[InlineData("true", "true", "true", "PROC GPLOT DATA=WORK.PREDGLMPredictionsclaims\r\n", "TMP1TempTable")]
		[InlineData("true", "false", "false", "PROC PRINT DATA=WORK.TMP1TempTableForPlotsAndPreds\r\n", "PREDGLMPredictions")]
		[InlineData("false", "true", "true", "OUTPUT OUT=WORK.TMP1TempTableForPlotsAndPreds\r\n\t\tPREDICTED=_predicted1", "PREDGLMPredictions")]
		public void TheOutputDataFollowTheSavedPredictions(string originalSample, string save, string plot, string expected, string absent)
		{
			// Traced from the cases: saving predictions of the original data writes them to the
			// PRED table, which the plot then reads. Otherwise the temporary table feeds both the
			// plots and the printed predictions, including when predictions are saved but not for
			// the original data.
			string code = Program(State("", G("PredictionsGroup", P("Properties_OriginalSample", originalSample),
				P("Properties_SavePredictions", save), P("Properties_ShowPredictions", "true"))
				+ G("ResidualPlotsGroup", G("Properties_PredictedResidualPlots", P("Properties_DevVsPred", plot)))));

			Assert.Contains(expected, code);
			Assert.DoesNotContain(absent, code);
		}

		// The model needs a dependent variable; without intercept, a variable and an effect; each LSMEANS test needs an effect.
		[Theory]
		[InlineData("", "", "claims", "The role Dependent variable needs at least 1 variable(s).")]
		[InlineData("", "", "age car", "A model without intercept needs an independent or a classification variable.")]
		[InlineData("<Property Name=\"GLMEffects\"/>", "", "", "A model without intercept needs at least one effect.")]
		[InlineData("", Test + "</Property></Property>", "", "Choose an effect for each LSMEANS test.")]
		public void InvalidSetupsAreRefused(string effects, string lsmeans, string removed, string reason)
		{
			GeneralizedLinearModelsModel model = new GeneralizedLinearModelsModel();
			// The intercept is off except in the LSMEANS case. Removed columns are deleted from
			// the base roles, and the effects string adds a second, empty GLMEffects property
			// after the base one.
			string state = State("", effects + P("PropIncludeIntercept", lsmeans.Length > 0 ? "true" : "false") + lsmeans);
			foreach (string column in removed.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
				state = state.Replace("<Variable Name=\"" + column + "\"/>", "");
			Host.Run(model, Data("claims", Claims), state);
			bool valid = Valid(model, out string why);

			// The LSMEANS case has no effect chosen, so it is refused even though the intercept is
			// on.
			Assert.False(valid);
			Assert.Equal(reason, why);
		}
	}
}
