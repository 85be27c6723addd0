using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EGHost;
using GARRETRA.EG.Tasks.Correlations;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.Shared.AddIns;
using Xunit;

namespace GARRETRA.EG.Tasks.Correlations.Tests
{
	public class CorrelationsTests
	{
		const string Csv = "Make,Type,Horsepower,Weight,Length,MPG,Cylinders\n"
			+ "Acura,Sedan,200,3200,180,28,6\nFord,SUV,250,4500,200,18,8\nKia,Sedan,140,2800,170,33,4\n";

		static CsvConsumer Cars()
		{
			return new CsvConsumer(new CsvData("cars", new StringReader(Csv)));
		}

		static string Roles(string var, string with, string others)
		{
			return "<Roles>" + Role("RoleVAR", var) + Role("RoleWITH", with) + others + "</Roles>";
		}

		static string Role(string name, string vars)
		{
			string xml = "<Role Name=\"" + name + "\">";
			foreach (string v in vars.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
				xml += "<Variable Name=\"" + v + "\"/>";
			return xml + "</Role>";
		}

		/// <summary>A saved state: the roles, then properties given as name=value pairs.</summary>
		static string State(string roles, params string[] props)
		{
			string xml = "<TaskState Version=\"3.0\">" + roles + "<Properties>";
			foreach (string p in props)
			{
				string[] nv = p.Split('=');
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
			return TaskHost.Run(new CorrelationsModel(), Cars(), xmlState).Replace("\r\n", "\n");
		}

		static int Count(string code, string piece)
		{
			return Regex.Matches(code, Regex.Escape(piece)).Count;
		}

		[Fact]
		public void PrintsProcCorrWithVarWithAndOptionsThenTheScatterPlots()
		{
			string code = Run(State(Roles("Horsepower Weight Length", "MPG", Role("RoleBY", "Type")),
				"COV=true", "SPEARMAN=true", "Properties_Variance=N", "NOSIMPLE=false", "RANK=true", "Show_Best=true",
				"Properties_Best=2", "Properties_CreateScatterPlots=true", "Properties_SaveOutputData=true"));

			Assert.Contains("PROC SORT\n\tDATA=WORK.cars\n\tOUT=WORK.SORTTempTableSorted\n\t;\n\tBY Type;\nRUN;", code);
			Assert.Contains("PROC CORR DATA=WORK.SORTTempTableSorted\n\tCOV\tPEARSON\tOUTP=WORK.CORPPearsonCorrcars(LABEL=\"Pearson correlations for WORK.cars\")\n"
				+ "\tSPEARMAN\tOUTS=WORK.CORSSpearmanCorrcars(LABEL=\"Spearman correlations for WORK.cars\")\n\tVARDEF=N\n"
				+ "\tNOSIMPLE\tRANK\tBEST=2\n\t;\n\tBY Type;\n\tVAR Horsepower Weight Length;\n\tWITH MPG;\nRUN;", code);
			Assert.Contains("TITLE3 \"Scatter plot of Weight by MPG\";\n PROC GPLOT DATA=WORK.SORTTempTableSorted NOCACHE\n\t;\n\tBY Type;\n"
				+ "\t PLOT Weight * MPG /\n\t\tNAME='SCAT'\n\t\tDESCRIPTION=\"Scatter plot of Weight by MPG\"", code);
			Assert.Equal(3, Count(code, "PROC GPLOT"));
			Assert.True(code.IndexOf("PROC CORR") < code.IndexOf("AXIS1") && code.IndexOf("RUN;\nQUIT;\nGOPTIONS RESET=GLOBAL;") > 0);
			Assert.Contains("Output data 2: WORK.CORSSpearmanCorrcars", code);
		}

		[Fact]
		public void OldFormatStateMigratesToAStateThatPrintsTheSameProgram()
		{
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
			ISASTask task = TaskHost.Connect(new CorrelationsModel(), Cars());
			string xml3 = TaskHost.Migrate(task, pre3);
			task.XmlState = xml3;

			string expected = Run(State(Roles("Horsepower Weight", "MPG", Role("RoleBY", "Type") + Role("RolePARTIAL", "Length") + Role("RoleFREQ", "Cylinders")),
				"KENDALL=true", "COV=true", "Properties_Variance=N", "NOSIMPLE=false", "RANK=true", "Show_Best=true",
				"Properties_Best=2", "Properties_CreateScatterPlots=true", "Properties_SaveOutputData=true"))
				.Replace("BY Type;", "BY DESCENDING Type;").Replace("WORK.CORPPearsonCorrcars", "WORK.PEAR");
			Assert.Equal(expected, TaskHost.Print(task).Replace("\r\n", "\n"));
			Assert.Equal(expected, Run(xml3));
		}

		[Fact]
		public void TheDialogShowsEachPanelBoundToTheState()
		{
			CorrelationsModel model = new CorrelationsModel();
			TaskHost.Run(model, Cars(), State(Roles("Horsepower Weight", "", ""), "Properties_ShowResults=false"));
			model.EnsureViews();
			TaskView view = model.Views.ActiveView;
			using (TaskDialog dialog = new TaskDialog(model, view))
			{
				string titles = "";
				for (int i = 0; i < dialog.PanelCount; i++)
				{
					dialog.SelectPanel(i);
					titles += view.Panels[i].Title + "|";
				}
				Assert.Equal("Task Roles|Options|Results|Output data|Titles|Code|", titles);
				CheckBox showResults = Find<CheckBox>(view.Panels[2], "Show results");
				Assert.False(showResults.Checked);
				showResults.Checked = true;
				Assert.True(model.GetPropertyBoolValue("Properties_ShowResults"));
			}
		}

		static T Find<T>(Control parent, string text) where T : Control
		{
			foreach (Control c in parent.Controls)
			{
				if (c is T && c.Text == text)
					return (T)c;
				T found = Find<T>(c, text);
				if (found != null)
					return found;
			}
			return null;
		}
	}
}
