/*
 * Checks the program the Standardize task generates for a three-row class table, with Height and
 * Weight standardized BY Age. Program connects a new model through ISASTaskAddIn, restores the
 * state through ISASTask.XmlState and returns GarretraCode with \r\n line ends kept. State
 * switches replace, added variables and the mean on or off, and always sets mean 50 and standard
 * deviation 10. The migration case converts an old-format state with ProcessPre3TaskStateXML and
 * compares the result with the equivalent new state.
 */
using System;
using EGHost;
using GARRETRA.EG.Tasks.Standardize;
using GARRETRA.Shared.AddIns;
using Xunit;
using static GARRETRA.EG.Tasks.Host;

namespace GARRETRA.EG.Tasks.Standardize.Tests
{
	public class StandardizeTests
	{
		static CsvConsumer ClassData()
		{
			return Data("CLASS.csv", "Name,Height,Weight,Age\nAnn,60.5,90,12\nBob,70,150,14\nCid,65,120,12\n");
		}

		/// <summary>Connects a new task to the data and restores the state, as the host does.</summary>
		static string Program(string xmlState)
		{
			StandardizeModel task = new StandardizeModel();
			// The task connects before its state is set, as in the host, and a failed connect
			// stops the case here.
			Assert.True(((ISASTaskAddIn)task).Connect(ClassData()));
			((ISASTask)task).XmlState = xmlState;
			return ((ISASTask)task).GarretraCode;
		}

		/// <summary>
		/// Height and Weight fill RoleVAR and Age fills RoleBY; the three switches are passed as
		/// the strings true or false.
		/// </summary>
		static string State(string replace, string addVars, string doMean)
		{
			return "<TaskState Version=\"3.0\"><Roles>"
				+ "<Role Name=\"RoleVAR\"><Variable Name=\"Height\"/><Variable Name=\"Weight\"/></Role>"
				+ "<Role Name=\"RoleBY\"><Variable Name=\"Age\"/></Role></Roles><Properties>"
				+ "<Property Name=\"DoMean\" Value=\"" + doMean + "\"/><Property Name=\"Mean\" Value=\"50\"/>"
				+ "<Property Name=\"Std\" Value=\"10\"/><Property Name=\"Replace\" Value=\"" + replace + "\"/>"
				+ "<Property Name=\"AddVars\" Value=\"" + addVars + "\"/></Properties></TaskState>";
		}

		[Fact]
		public void SortsThenStandardizesToTheMeanAndStdSet()
		{
			string code = Program(State("true", "true", "true"));

			Assert.Contains("PROC SORT\r\n\tDATA=WORK.CLASS\r\n\tOUT=WORK.SORTTempTableSorted\r\n\t;\r\n\tBY Age;\r\nRUN;", code);
			Assert.Contains("DATA WORK.TMP0TempTableKeepOldVarNames;\r\n\tSET WORK.SORTTempTableSorted;\r\n\tstnd_Height = Height;\r\n", code);
			Assert.Contains("\tLABEL stnd_Height=\"Standardized Height: mean 50, standard deviation 10\";", code);
			Assert.Contains("PROC STANDARD\r\nDATA=WORK.TMP0TempTableKeepOldVarNames\r\nOUT=WORK.STNDStandardizedCLASS(LABEL=\"Standardized data from WORK.CLASS\")\r\n"
				+ "\tMEAN=50\r\n\tSTD=10\r\n\tREPLACE\r\n\t;\r\n\tVAR stnd_Height stnd_Weight;\r\n\tBY Age;\r\n\r\nRUN;", code);
			// The sort by Age feeds the DATA step that copies each column to a stnd_ name, and
			// PROC STANDARD then reads that copy.
			Assert.True(code.IndexOf("PROC SORT") < code.IndexOf("DATA WORK.TMP0") && code.IndexOf("DATA WORK.TMP0") < code.IndexOf("PROC STANDARD"));
		}

		/// <summary>
		/// Replace false drops REPLACE. AddVars false skips the copying step, so STANDARD reads the
		/// sorted table and the original names. DoMean false drops MEAN=, and the label ends at the
		/// standard deviation.
		/// </summary>
		[Theory]
		[InlineData("false", "true", "true", "REPLACE", null)]
		[InlineData("true", "false", "true", "DATA WORK.TMP0", "DATA=WORK.SORTTempTableSorted\r\n|\tVAR Height Weight;")]
		[InlineData("true", "true", "false", "MEAN=", "standard deviation 10\";")]
		public void OptionsSwitchTheirCodeOnAndOff(string replace, string addVars, string doMean, string absent, string present)
		{
			string code = Program(State(replace, addVars, doMean));
			Assert.DoesNotContain(absent, code);
			foreach (string piece in (present ?? "").Split(new char[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries))
				Assert.Contains(piece, code);
		}

		[Fact]
		public void OldFormatStateMigratesToTheSameProgram()
		{
			string pre3 = "<StandardizeTask>"
				+ "<m_strDMServer Value=\"Local\"/>"
				+ "<m_listVARVars><m_listVARVars_0><m_strVarname Value=\"Height\"/></m_listVARVars_0>"
				+ "<m_listVARVars_1><m_strVarname Value=\"Weight\"/></m_listVARVars_1></m_listVARVars>"
				+ "<m_listByVars><m_listByVars_0><m_strVarname Value=\"Age\"/><m_fSortHow Value=\"4\"/></m_listByVars_0></m_listByVars>"
				+ "<m_strFreqVar Value=\"\"/><m_strWeightVar Value=\"\"/>"
				+ "<m_bDoMean Value=\"1\"/><m_strMean Value=\"50\"/><m_bDoStdDev Value=\"1\"/><m_strStdDev Value=\"10\"/>"
				+ "<m_bReplace Value=\"1\"/><m_bAddCols Value=\"1\"/><m_strOutputTableName Value=\"WORK.STNDStandardizedCLASS\"/>"
				+ "</StandardizeTask>";
			string guid = "285708A2-09B9-4D6C-933F-0D605B41000D";
			string xml3;
			// As the host does for an old project: the connected task converts the old state.
			StandardizeModel task = new StandardizeModel();
			((ISASTaskAddIn)task).Connect(ClassData());
			// The old BY entry carries sort flag 4, which prints as BY DESCENDING Age, so the
			// expected program is the new state's program with only that change.
			task.ProcessPre3TaskStateXML(pre3, ref guid, out xml3);
			((ISASTask)task).XmlState = xml3;

			Assert.Equal(Program(State("true", "true", "true")).Replace("BY Age;", "BY DESCENDING Age;"), ((ISASTask)task).GarretraCode);
			// Restoring the converted XML on a fresh task prints the same program, so the
			// conversion gives a complete state.
			Assert.Equal(((ISASTask)task).GarretraCode, Program(xml3));
		}
	}
}
