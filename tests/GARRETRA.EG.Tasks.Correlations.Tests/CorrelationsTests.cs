/*
 * Checks the PROC CORR program that the correlations task prints for a three-row cars table.
 * States are written as XML from role lists and name=value pairs, and each option is placed in the
 * property group it belongs to. The tests then compare printed fragments, counts of fragments,
 * validation reasons and the dialog's panels. Two tests convert an old-format state with
 * TaskHost.Migrate and require it to print the same program as an equivalent new state. Printed
 * text is normalised to \n so that expected strings stay short.
 */
using System;
using System.Windows.Forms;
using EGHost;
using GARRETRA.EG.Tasks.Correlations;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.Shared.AddIns;
using Xunit;
using static GARRETRA.EG.Tasks.Host;

namespace GARRETRA.EG.Tasks.Correlations.Tests
{
	public class CorrelationsTests
	{
		/// <summary>
		/// Three rows with candidates for every role used below. Type has two values, so BY Type
		/// forms real groups.
		/// </summary>
		const string Csv = "Make,Type,Horsepower,Weight,Length,MPG,Cylinders\n"
			+ "Acura,Sedan,200,3200,180,28,6\nFord,SUV,250,4500,200,18,8\nKia,Sedan,140,2800,170,33,4\n";

		static string Roles(string var, string with, string others)
		{
			// The VAR and WITH roles always come first. An empty with string still writes the WITH
			// role, and others is role XML that is appended unchanged.
			return "<Roles>" + Role("RoleVAR", var) + Role("RoleWITH", with) + others + "</Roles>";
		}

		/// <summary>A saved state: the roles, then properties given as name=value pairs.</summary>
		static string State(string roles, params string[] props)
		{
			string xml = "<TaskState Version=\"3.0\">" + roles + "<Properties>";
			foreach (string p in props)
			{
				string[] nv = p.Split('=');
				// Correlation types, Pearson options and display switches are wrapped in their
				// group property, and any other name, such as Properties_Best, stays at the top
				// level. Example: "COV=true" becomes a COV property inside
				// Properties_PearsonCorrOptions, while "Show_Best=true" is written as a plain
				// property.
				string group = Array.IndexOf(new string[] { "PEARSON", "HOEFFDING", "KENDALL", "SPEARMAN" }, nv[0]) >= 0 ? "Properties_CorrelationTypes"
					: Array.IndexOf(new string[] { "ALPHA", "COV", "SSCP", "CSSCP", "NOCORR" }, nv[0]) >= 0 ? "Properties_PearsonCorrOptions"
					: Array.IndexOf(new string[] { "NOSIMPLE", "NOPROB", "RANK" }, nv[0]) >= 0 ? "Properties_ResultsToDisplay" : null;
				string prop = "<Property Name=\"" + nv[0] + "\" Value=\"" + nv[1] + "\"/>";
				xml += group == null ? prop : "<Property Name=\"" + group + "\">" + prop + "</Property>";
			}
			return xml + "</Properties></TaskState>";
		}

		/// <summary>What the host prints for the state: the program (lines ended by \n), then the output data.</summary>
		static string Run(string xmlState)
		{
			// CRLF becomes LF, so expected strings can use \n throughout.
			return Host.Run(new CorrelationsModel(), Data("cars", Csv), xmlState).Replace("\r\n", "\n");
		}

		[Fact]
		public void PrintsProcCorrWithVarWithAndOptionsThenTheScatterPlots()
		{
			// Three VAR variables against one WITH variable, grouped by Type, with covariances,
			// Spearman, the N variance divisor, ranked output limited to the best 2, scatter plots
			// and saved output data.
			string code = Run(State(Roles("Horsepower Weight Length", "MPG", Role("RoleBY", "Type")),
				"COV=true", "SPEARMAN=true", "Properties_Variance=N", "NOSIMPLE=false", "RANK=true", "Show_Best=true",
				"Properties_Best=2", "Properties_CreateScatterPlots=true", "Properties_SaveOutputData=true"));

			Assert.Contains("PROC SORT\n\tDATA=WORK.cars\n\tOUT=WORK.SORTTempTableSorted\n\t;\n\tBY Type;\nRUN;", code);
			// Pearson still prints beside the chosen Spearman. Each type writes its own output
			// table, labelled with the input table's name, and the options close with a lone
			// tab-semicolon line before BY, VAR and WITH.
			Assert.Contains("PROC CORR DATA=WORK.SORTTempTableSorted\n\tCOV\tPEARSON\tOUTP=WORK.CORPPearsonCorrcars(LABEL=\"Pearson correlations for WORK.cars\")\n"
				+ "\tSPEARMAN\tOUTS=WORK.CORSSpearmanCorrcars(LABEL=\"Spearman correlations for WORK.cars\")\n\tVARDEF=N\n"
				+ "\tNOSIMPLE\tRANK\tBEST=2\n\t;\n\tBY Type;\n\tVAR Horsepower Weight Length;\n\tWITH MPG;\nRUN;", code);
			Assert.Contains("TITLE3 \"Scatter plot of Weight by MPG\";\n PROC GPLOT DATA=WORK.SORTTempTableSorted NOCACHE\n\t;\n\tBY Type;\n"
				+ "\t PLOT Weight * MPG /\n\t\tNAME='SCAT'\n\t\tDESCRIPTION=\"Scatter plot of Weight by MPG\"", code);
			// One scatter plot for each VAR variable against MPG, so three VAR variables give
			// three GPLOT steps.
			Assert.Equal(3, Count(code, "PROC GPLOT"));
			// The axis definitions follow the CORR step, and the program ends by resetting the
			// graph options.
			Assert.True(code.IndexOf("PROC CORR") < code.IndexOf("AXIS1") && code.IndexOf("RUN;\nQUIT;\nGOPTIONS RESET=GLOBAL;") > 0);
			// The Spearman table is listed as the second output data set after the program.
			Assert.Contains("Output data 2: WORK.CORSSpearmanCorrcars", code);
		}

		[Fact]
		public void OldFormatStateMigratesToAStateThatPrintsTheSameProgram()
		{
			// Old-format state: list nodes hold the role variables, the BY entry carries a sort
			// setting, and the numeric option fields must yield the same code as the properties
			// given for the expected program below.
			string pre3 = "<Coranal><m_strDMServer Value=\"Local\"/>"
				+ "<m_listVARVars><m_listVARVars_0><m_strVarname Value=\"Horsepower\"/></m_listVARVars_0>"
				+ "<m_listVARVars_1><m_strVarname Value=\"Weight\"/></m_listVARVars_1></m_listVARVars>"
				+ "<m_listWithVars><m_listWithVars_0><m_strVarname Value=\"MPG\"/></m_listWithVars_0></m_listWithVars>"
				+ "<m_listPartialVars><m_listPartialVars_0><m_strVarname Value=\"Length\"/></m_listPartialVars_0></m_listPartialVars>"
				+ "<m_listByVars><m_bNotSorted Value=\"0\"/><m_listByVars_0><m_strVarname Value=\"Type\"/><m_fSortHow Value=\"4\"/></m_listByVars_0></m_listByVars>"
				+ "<m_strFreqVar Value=\"Cylinders\"/><m_strWeightVar Value=\"\"/>"
				+ "<m_fCorrTypes Value=\"9\"/><m_fPearsonCorrOpts Value=\"18\"/><m_lVariance Value=\"1\"/>"
				+ "<m_bPlotCorrelation Value=\"1\"/><m_bSaveDatasets Value=\"1\"/><m_strOutTablePearson Value=\"WORK.PEAR\"/>"
				+ "<m_bShowStats Value=\"0\"/><m_bRankCoefficients Value=\"1\"/><m_strBest Value=\"2\"/></Coranal>";
			ISASTask task = TaskHost.Connect(new CorrelationsModel(), Data("cars", Csv));
			// Migrate returns new-format XML, which is loaded back into the same connected task.
			string xml3 = TaskHost.Migrate(task, pre3);
			task.XmlState = xml3;

			// The expected program comes from an equivalent new state, with two edits: the old
			// state's descending BY and its own Pearson table name, WORK.PEAR.
			string expected = Run(State(Roles("Horsepower Weight", "MPG", Role("RoleBY", "Type") + Role("RolePARTIAL", "Length") + Role("RoleFREQ", "Cylinders")),
				"KENDALL=true", "COV=true", "Properties_Variance=N", "NOSIMPLE=false", "RANK=true", "Show_Best=true",
				"Properties_Best=2", "Properties_CreateScatterPlots=true", "Properties_SaveOutputData=true"))
				.Replace("BY Type;", "BY DESCENDING Type;").Replace("WORK.CORPPearsonCorrcars", "WORK.PEAR");
			// Both the migrated task and a new run of the migrated XML must print exactly this
			// program, so the XML alone carries every setting.
			Assert.Equal(expected, TaskHost.Print(task).Replace("\r\n", "\n"));
			Assert.Equal(expected, Run(xml3));
		}

		[Fact]
		public void TheDialogShowsEachPanelBoundToTheState()
		{
			CorrelationsModel model = new CorrelationsModel();
			// Show results is saved as false, so the checkbox's initial state shows that the panel
			// reads the state.
			Host.Run(model, Data("cars", Csv), State(Roles("Horsepower Weight", "", ""), "Properties_ShowResults=false"));
			model.EnsureViews();
			TaskView view = model.Views.ActiveView;
			using (TaskDialog dialog = new TaskDialog(model, view))
			{
				// The returned titles end each panel's name with '|', in panel order.
				string titles = ShowEach(dialog, view);
				Assert.Equal("Task Roles|Options|Results|Output data|Titles|Code|", titles);
				CheckBox showResults = Find<CheckBox>(view.Panels[2], "Show results");
				Assert.False(showResults.Checked);
				// Ticking the box must write straight back to the model's property.
				showResults.Checked = true;
				Assert.True(model.GetPropertyBoolValue("Properties_ShowResults"));
			}
		}

		[Theory]
		[InlineData("", "HOEFFDING=true;KENDALL=true", "\tHOEFFDING\tKENDALL\t", 1)]
		[InlineData("RoleWEIGHT=Cylinders", "KENDALL=true;SPEARMAN=true", "KENDALL", 0, "SPEARMAN")]
		[InlineData("RolePARTIAL=Length", "HOEFFDING=true", "HOEFFDING", 0)]
		[InlineData("", "ALPHA=true", "ALPHA", 1)]
		[InlineData("RoleWITH=MPG", "ALPHA=true", "ALPHA", 0)]
		[InlineData("", "PEARSON=false;SPEARMAN=true;COV=true", "COV", 0)]
		[InlineData("RolePARTIAL=Length", "Properties_OmitMissing=true", "NOMISS", 1)]
		[InlineData("RolePARTIAL=Length", "Properties_OmitMissing=false", "NOMISS", 1)]
		[InlineData("", "Properties_ShowResults=false;NOSIMPLE=false;RANK=true", "\tNOPRINT\t;", 1, "RANK")]
		[InlineData("", "Show_Best=true;Properties_Best=1", "BEST=", 0)]
		[InlineData("", "RANK=true;Properties_Best=1", "BEST=", 0)]
		[InlineData("", "Properties_CreateScatterPlots=true", " PLOT ", 3)]
		[InlineData("RoleWITH=MPG", "Properties_CreateScatterPlots=true", " PLOT ", 3)]
		[InlineData("RoleWITH=MPG Cylinders", "Properties_CreateScatterPlots=true", "PLOT Length * Cylinders", 1)]
		[InlineData("RoleWITH=MPG", "Properties_CreateScatterPlots=false", "GPLOT", 0)]
		[InlineData("RoleVAR=Weight", "Properties_CreateScatterPlots=true", "GPLOT", 0)]
		[InlineData("RoleVAR=Weight;RoleBY=Type", "Properties_CreateScatterPlots=true", "BY Type;", 2)]
		[InlineData("RoleVAR=Weight Length;RoleBY=Type", "Properties_CreateScatterPlots=true", "BY Type;", 3)]
		public void OptionsRolesAndPlotsWriteTheirCodeOnlyWhereTheyApply(string roles, string props, string piece, int count, params string[] absent)
		{
			// Defaults are three VAR variables and no WITH variable. A case overrides VAR or WITH,
			// and any other role it names is appended.
			string var = "Horsepower Weight Length", with = "", others = "";
			foreach (string r in roles.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] nv = r.Split('=');
				if (nv[0] == "RoleVAR")
					var = nv[1];
				else if (nv[0] == "RoleWITH")
					with = nv[1];
				else
					others += Role(nv[0], nv[1]);
			}
			// props is split on ';' into the name=value pairs that State expects.
			string code = Run(State(Roles(var, with, others), props.Split(';')));
			// count is the exact number of occurrences of piece, so 0 asserts absence. Example:
			// with BY Type and one VAR variable, BY Type appears twice (sort and CORR) and there
			// is no plot. With two VAR variables a third BY comes from their one scatter plot.
			Assert.Equal(count, Count(code, piece));
			foreach (string a in absent)
				Assert.Equal(0, Count(code, a));
		}

		[Theory]
		[InlineData(3, "-Length", 2)]
		[InlineData(2, "-Length", 2)]
		[InlineData(3, "+MPG", 4)]
		[InlineData(2, "+MPG", 2)]
		[InlineData(2, "-Length -Weight", 1)]
		public void BestFollowsTheNumberOfVarVariables(int best, string changes, int expected)
		{
			CorrelationsModel model = new CorrelationsModel();
			// The run saves best while three VAR variables are present.
			Host.Run(model, Data("cars", Csv), State(Roles("Horsepower Weight Length", "", ""), "RANK=true", "Show_Best=true", "Properties_Best=" + best));
			VariableCollection vars = model.State.Roles["RoleVAR"].Variables;
			// '-' removes and '+' adds a column in the VAR role after the run, so the code printed
			// next reflects the edited role.
			foreach (string c in changes.Split(' '))
			{
				if (c[0] == '-')
					vars.Remove(vars[c.Substring(1)]);
				else
					vars.Add(model.ActiveData.Columns[c.Substring(1)]);
			}
			// From the cases: a BEST equal to the VAR count follows it (3 plus MPG gives 4), a
			// smaller one stays (2 plus MPG stays 2), and one above the new count drops to it (2
			// with only Horsepower left gives 1).
			Assert.Contains("\tBEST=" + expected + "\r\n", ((ISASTask)model).GarretraCode);
		}

		[Theory]
		[InlineData("true", "false", true)]
		[InlineData("false", "true", true)]
		[InlineData("false", "false", false)]
		public void ATaskWithNeitherResultsNorOutputDataIsNotValid(string show, string save, bool valid)
		{
			CorrelationsModel model = new CorrelationsModel();
			Host.Run(model, Data("cars", Csv), State(Roles("Horsepower Weight", "", ""), "Properties_ShowResults=" + show, "Properties_SaveOutputData=" + save));
			bool isValid = Valid(model, out string reason);
			Assert.Equal(valid, isValid);
			// When either switch is on, the task is valid and the reason is ignored. With both
			// off, this exact message is required.
			Assert.Equal(valid ? null : "Show results or save output data (or both).", isValid ? null : reason);
		}

		[Theory]
		[InlineData("<m_fCorrTypes Value=\"6\"/>", "\tHOEFFDING\tSPEARMAN\t", 1, "PEARSON")]
		[InlineData("<m_fCorrTypes Value=\"0\"/>", "\tPEARSON\t", 1)]
		[InlineData("<m_fPearsonCorrOpts Value=\"3\"/>", "\tALPHA\tCOV\tNOCORR\t", 1)]
		[InlineData("<m_fPearsonCorrOpts Value=\"19\"/>", "NOCORR", 0)]
		[InlineData("<m_lVariance Value=\"2\"/>", "VARDEF=WDF", 1)]
		[InlineData("<m_lVariance Value=\"3\"/>", "VARDEF=WEIGHT", 1)]
		[InlineData("<m_lVariance Value=\"9\"/>", "VARDEF=DF", 1)]
		[InlineData("<m_listByVars><m_bNotSorted Value=\"1\"/><c><m_strVarname Value=\"Type\"/></c></m_listByVars>", "\tBY Type;", 1, "PROC SORT")]
		[InlineData("<m_listByVars><c><m_fSortHow Value=\"4\"/><m_strVarname Value=\"Type\"/><m_fSortHow Value=\"4\"/></c></m_listByVars>", "BY DESCENDING Type;", 2)]
		[InlineData("<m_bRankCoefficients Value=\"1\"/><m_strBest Value=\"\"/>", "BEST=", 0)]
		[InlineData("<m_mapCodeStatements><i><m_lResID Value=\"10100\"/><m_aryCodePieces><m_aryCodePieces_0><m_lstrCode Value=\"OPTIONS NOCENTER;\"/>"
			+ "<m_strLabel Value=\"a\"/></m_aryCodePieces_0></m_aryCodePieces></i></m_mapCodeStatements>", "OPTIONS NOCENTER;PROC CORR", 1)]
		[InlineData("<m_mapCodeStatements><i><m_lResID Value=\"5\"/><m_aryCodePieces><m_aryCodePieces_0><m_lstrCode Value=\"X=1;\"/>"
			+ "<m_strLabel Value=\"a\"/></m_aryCodePieces_0></m_aryCodePieces></i></m_mapCodeStatements><m_lVariance Value=\"1\"/>", "VARDEF=N", 1, "X=1;")]
		public void OldStatesOptionCodesMigrate(string nodes, string piece, int count, params string[] absent)
		{
			// Each case adds its nodes to a minimal old state with two VAR variables, Horsepower
			// and Weight.
			ISASTask task = TaskHost.Connect(new CorrelationsModel(), Data("cars", Csv));
			task.XmlState = TaskHost.Migrate(task, "<Coranal><m_listVARVars><a><m_strVarname Value=\"Horsepower\"/></a>"
				+ "<b><m_strVarname Value=\"Weight\"/></b></m_listVARVars>" + nodes + "</Coranal>");
			// Line breaks are removed, so a piece can span two statements, as in OPTIONS
			// NOCENTER;PROC CORR.
			string code = TaskHost.Print(task).Replace("\r\n", "").Replace("\n", "");
			// The two code-statement cases differ in m_lResID: one inserts its code before PROC
			// CORR and the other drops it.
			Assert.Equal(count, Count(code, piece));
			foreach (string a in absent)
				Assert.Equal(0, Count(code, a));
		}

	}
}
