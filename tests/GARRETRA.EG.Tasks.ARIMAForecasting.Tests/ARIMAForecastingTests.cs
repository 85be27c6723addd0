/*
 * Tests the ARIMA forecasting task by printing its program. Most tests build a saved task state
 * over a fixed six-month sales table, hand it to the host helpers, and search the printed program
 * for the expected steps and options. Other tests migrate or restore old-format states and compare
 * what they print with a current state. Dialog tests open the task's panels, change roles or lists
 * as a user would, and then print the model again. Run turns "\r\n" into "\n", while tests that
 * print through TaskHost directly match "\r\n" or normalize the text themselves.
 */
using System;
using System.Windows.Forms;
using EGHost;
using GARRETRA.EG.Tasks.ARIMAForecasting;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.Shared.AddIns;
using Xunit;
using static GARRETRA.EG.Tasks.Host;

namespace GARRETRA.EG.Tasks.ARIMAForecasting.Tests
{
	public class ARIMAForecastingTests
	{
		/// <summary>
		/// Six monthly rows, so a sort by Month and a monthly interval fit the data; Region
		/// alternates between two values to give the BY tests two groups.
		/// </summary>
		const string Csv = "Month,Sales,Region\n2020-01-01,100,East\n2020-02-01,104,West\n2020-03-01,103,East\n"
			+ "2020-04-01,108,West\n2020-05-01,111,East\n2020-06-01,109,West\n";

		/// <summary>A saved state: Sales in TIMESERIES, Month in TimeID (Region in BY when asked), properties as name=value.</summary>
		static string State(bool by, params string[] props)
		{
			string xml = "<TaskState Version=\"3.0\"><Roles><Role Name=\"RoleTIMESERIES\"><Variable Name=\"Sales\"/></Role>"
				+ "<Role Name=\"RoleTimeID\"><Variable Name=\"Month\"/></Role>"
				+ (by ? "<Role Name=\"RoleBY\"><Variable Name=\"Region\"/></Role>" : "") + "</Roles><Properties>";
			// Each "name=value" is split at '=': nv[0] becomes the property name after the
			// Properties_ prefix, and nv[1] is written as its value.
			foreach (string p in props)
			{
				string[] nv = p.Split('=');
				xml += "<Property Name=\"Properties_" + nv[0] + "\" Value=\"" + nv[1] + "\"/>";
			}
			return xml + "</Properties></TaskState>";
		}

		/// <summary>
		/// The full model turns on differencing, estimation with AR factors 1 and 12 and MA factor
		/// 1, forecasting, and all three plots; several tests expect exactly what this model
		/// prints.
		/// </summary>
		static readonly string[] Model = { "PerformDifference=true", "PerformEstimationStep=true", "ARFactors=1 12", "MAFactors=1",
			"PerformForecastStep=true", "ShowActualValuesPlot=true", "ShowForecastDataPlot=true", "ShowResidualsPlot=true" };

		static string Run(string xmlState)
		{
			// The line endings are normalized so the expected pieces can be written with "\n"
			// alone.
			return Host.Run(new ARIMAForecastingModel(), Data("sales", Csv), xmlState).Replace("\r\n", "\n");
		}

		[Fact]
		public void PrintsProcArimaWithIdentifyEstimateAndForecastThenThePlots()
		{
			string code = Run(State(false, Model));

			// The input is sorted by the time ID into TMP0, and the ARIMA step then reads that
			// sorted copy.
			Assert.Contains("PROC SORT\n\tDATA=WORK.sales\n\tOUT=WORK.TMP0TempTableInput\n\t;\n\tBY Month;\nRUN;", code);
			// "ARFactors=1 12" gives two factors, each in its own parentheses: P=(1) (12). The
			// differencing lag gives VAR=Sales(1). CLS, MAXITER=50, LEAD=24 and ALPHA=0.05 appear
			// even though the state does not set them.
			Assert.Contains("PROC ARIMA DATA=WORK.TMP0TempTableInput ;\n\tIDENTIFY \n\t\tVAR=Sales(1)\n\t\t; \n"
				+ "\tESTIMATE \n\t\tP=(1) (12)\n\t\tQ=(1)\n\t\tMETHOD=CLS\n\t\tMAXITER=50\n\t\t; \n\n"
				+ "\tFORECAST \n\t\tID=Month\n\t\tINTERVAL=MONTH\n\t\tLEAD=24\n\t\tALPHA=0.05\n"
				+ "\t\tOUT=WORK.TMP2TempTableForecastData(LABEL=\"Output forecasts: WORK.sales\")\n\t\t; \n", code);
			// One GPLOT step is printed for each of the three plot flags in the model.
			Assert.Equal(3, Count(code, "PROC GPLOT"));
			Assert.Contains("\tDATEVAR = VARNUM(DSID, \"Month\"); ", code);
			Assert.Contains("\tPLOT (Sales) * Month = 1 / ", code);
			Assert.Contains("\t\tFORECAST * Month = 1\n\tSales * Month = 2", code);
			Assert.Contains("\tPLOT (RESIDUAL) * Month = 1 / VREF=0 ", code);
			// Estimation alone, with no plot flags set, prints no plot step.
			Assert.DoesNotContain("PROC GPLOT", Run(State(false, "PerformEstimationStep=true", "ARFactors=1")));
		}

		[Fact]
		public void OldFormatStateMigratesToAStateThatPrintsTheSameProgram()
		{
			// An old-format state that describes the same model as Model; the test only needs it
			// to migrate to that model, and its numeric codes are not read here.
			string pre3 = "<ARIMA><m_strDMServer Value=\"Local\"/><base>"
				+ "<m_listVARVars><item><m_strVarname Value=\"Sales\"/></item></m_listVARVars>"
				+ "<m_bPlotActuals Value=\"1\"/><m_bPlotForecasts Value=\"1\"/><m_bPlotResiduals Value=\"1\"/>"
				+ "<m_bCreateNewIDVar Value=\"0\"/><m_lCreateIDMethod Value=\"0\"/><m_lInterval Value=\"3\"/>"
				+ "<m_tCreateIDDate Value=\"2020-01-01\"/><m_tCreateIDTime Value=\"2020-01-01\"/><m_lCreateIDParts Value=\"13\"/>"
				+ "<m_bPeriodic Value=\"0\"/><m_strIdYearVar Value=\"\"/><m_strIdMonthVar Value=\"\"/><m_strIdDayVar Value=\"\"/></base>"
				+ "<m_listIdVars><item><m_strVarname Value=\"Month\"/></item></m_listIdVars>"
				+ "<m_bVarHasLags Value=\"1\"/><m_strVarLags Value=\"1\"/><m_strPLags Value=\"(1)(12)\"/><m_strQLags Value=\"(1)\"/>"
				+ "<m_lStages Value=\"2\"/><m_lMethod Value=\"2\"/><m_strAlpha Value=\"0.05\"/></ARIMA>";
			ISASTask task = TaskHost.Connect(new ARIMAForecastingModel(), Data("sales", Csv));
			// The migrated XML is put back on the connected task, so both the task's own print and
			// a fresh run of xml3 must equal the current-format program.
			string xml3 = TaskHost.Migrate(task, pre3);
			task.XmlState = xml3;

			string expected = Run(State(false, Model));
			Assert.Equal(expected, TaskHost.Print(task).Replace("\r\n", "\n"));
			Assert.Equal(expected, Run(xml3));
		}

		[Fact]
		public void AnOldHourlyNewTimeIDKeepsItsTimeOfDay()
		{
			string pre3 = "<ARIMA><base><m_listVARVars><item><m_strVarname Value=\"Sales\"/></item></m_listVARVars><m_bCreateNewIDVar Value=\"1\"/>"
				+ "<m_lCreateIDMethod Value=\"0\"/><m_lInterval Value=\"9\"/><m_tCreateIDDate Value=\"2020-03-01\"/><m_tCreateIDTime Value=\"08:30:00\"/>"
				+ "<m_lCreateIDParts Value=\"13\"/><m_bPeriodic Value=\"0\"/><m_strIdYearVar Value=\"\"/><m_strIdMonthVar Value=\"\"/><m_strIdDayVar Value=\"\"/></base><m_listIdVars><item><m_strVarname Value=\"Period\"/></item></m_listIdVars></ARIMA>";
			// The old time is in its own element, so the migration has to carry it over apart from
			// the date.
			string xml3 = TaskHost.Migrate(new ARIMAForecastingModel(), pre3);

			// The ISO date is rewritten in DATE9 form, 01MAR2020, and the time of day is kept as
			// it was.
			Assert.Matches("PropTimeIDDate\"[^>]* Value=\"01MAR2020\"", xml3);
			Assert.Matches("PropTimeIDTime\"[^>]* Value=\"08:30:00\"", xml3);
		}

		[Fact]
		public void AnOldStateWhoseNewTimeIDIsMadeFromDatePartsPrintsTheDataStepBeforeTheStepsThatReadIt()
		{
			string pre3 = "<ARIMA><m_strDMServer Value=\"Local\"/><base>"
				+ "<m_listVARVars><item><m_strVarname Value=\"Sales\"/></item></m_listVARVars><m_bPlotActuals Value=\"1\"/>"
				+ "<m_bCreateNewIDVar Value=\"1\"/><m_lCreateIDMethod Value=\"1\"/><m_lInterval Value=\"3\"/>"
				+ "<m_tCreateIDDate Value=\"2020-01-01\"/><m_tCreateIDTime Value=\"2020-01-01\"/><m_lCreateIDParts Value=\"5\"/>"
				+ "<m_bPeriodic Value=\"0\"/><m_strIdYearVar Value=\"Year\"/><m_strIdMonthVar Value=\"Mon\"/><m_strIdDayVar Value=\"\"/></base>"
				+ "<m_listIdVars><item><m_strVarname Value=\"NewDate\"/></item></m_listIdVars><m_lStages Value=\"1\"/></ARIMA>";
			// The data has year and month columns but no date column, so NewDate has to be built
			// from the parts.
			CsvConsumer parts = Data("sales", "Year,Mon,Sales\n2020,1,100\n2020,2,104\n2020,3,103\n");
			ISASTask task = TaskHost.Connect(new ARIMAForecastingModel(), parts);
			TaskHost.Restore(task, pre3, true);
			string code = TaskHost.Print(task).Replace("\r\n", "\n");

			// Mon and Year become MDY(Mon, 1, Year), the first day of each month, formatted
			// DATE9.; the failing assert prints the whole program.
			int made = code.IndexOf("DATA WORK.TMP4TempTableNewTimeID;\n\tSET WORK.sales;\n\tNewDate = MDY(Mon, 1, Year);\n\tFORMAT NewDate DATE9.;\nRUN;\n");
			Assert.True(made >= 0, code);
			// The DATA step must come before PROC ARIMA, since ARIMA reads the table that step
			// creates.
			Assert.True(made < code.IndexOf("PROC ARIMA DATA=WORK.TMP4TempTableNewTimeID"));
			Assert.Contains("PLOT (Sales) * NewDate = 1", code);
		}

		[Fact]
		public void TheDialogShowsEachPanelAndItsFactorListsEditTheModel()
		{
			ARIMAForecastingModel model = new ARIMAForecastingModel();
			Host.Run(model, Data("sales", Csv), State(false, "PerformEstimationStep=true", "ARFactors=1"));
			model.EnsureViews();
			TaskView view = model.Views.ActiveView;
			using (TaskDialog dialog = new TaskDialog(model, view))
			{
				// The titles run in panel order, so Panels[7] is "Model definition" and Panels[12]
				// is "Forecasting options".
				string titles = ShowEach(dialog, view);
				Assert.Equal("Task Roles|Identification|Differencing|Stationarity tests|Plots and results|Estimation|"
					+ "Enable estimation steps|Model definition|Model options|Results|Forecasting|Enable forecasting steps|"
					+ "Forecasting options|Plots and results|Titles|", titles);
				Control ar = Find<Control>(view.Panels[7], "garretraListEditControl1");
				Find<TextBox>(ar).Text = "1 to 3";
				// Adding "1 to 3" keeps the existing factor 1 and appends a new factor with lags
				// 1, 2 and 3, giving P=(1) (1,2,3).
				Find<Button>(ar, "Add").PerformClick();
				Assert.Contains("P=(1) (1,2,3)\n", TaskHost.Print(model).Replace("\r\n", "\n"));
			}
		}

		[Fact]
		public void TheForecastingOptionsPageScrollsToItsConfidenceLevelOnItsFirstVisit()
		{
			ARIMAForecastingModel model = new ARIMAForecastingModel();
			Host.Run(model, Data("sales", Csv), State(false, "PerformForecastStep=true"));
			model.EnsureViews();
			TaskView view = model.Views.ActiveView;
			using (TaskDialog dialog = new TaskDialog(model, view))
			{
				dialog.Show();	// the page gets its window on its first visit
				ShowPanel(dialog, 12);
				Assert.Equal("Forecasting options", view.Panels[12].Title);
				// After that first visit, the page's outer control shows a vertical scroll bar.
				Assert.True(((ScrollableControl)view.Panels[12].Controls[0]).VerticalScroll.Visible);
			}
		}

		[Fact]
		public void TheRolesPageGivesTheNewTimeIDWithItsPanelAndRunMakesItUnderTheTitleGiven()
		{
			ARIMAForecastingModel model = new ARIMAForecastingModel();
			TaskHost.Connect(model, Data("sales", Csv));
			model.EnsureViews();
			TaskView view = model.Views.ActiveView;
			using (TaskDialog dialog = new TaskDialog(model, view))
			using (Timer ok = new Timer())
			{
				dialog.Show();	// buttons click only when shown
				// A Windows Forms timer raises Tick from the message loop, so it can also fire
				// while a note is up and waiting for an answer.
				ok.Tick += delegate	// closes the task's note that the new time ID is not a date column
				{
					// The open forms are copied first, because closing a form removes it from
					// Application.OpenForms while the loop is still reading it.
					foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
						if (f != dialog)
							f.Close();
				};
				ok.Start();
				// Controls[5] lists the roles and Controls[6] the variables assigned to the
				// selected role; "<" takes the selected variable out of that role.
				Control page = view.Panels[0];
				Give(page, "Time series", "Sales");
				((ListBox)page.Controls[5]).SelectedIndex = 1;	// the time ID role
				((ListBox)page.Controls[6]).SelectedIndex = 0;	// Month, the time ID the task took
				Find<Button>(page, "<").PerformClick();
				Give(page, "Time ID", "NewTimeID");
				// Giving the NewTimeID role puts the time ID property panel into Controls[7].
				Assert.IsType<CommonTaskClasses.TimeIDPropertyPanel>(page.Controls[7].Controls[0]);
				page = view.Panels[view.Panels.Count - 1];
				// The check box is cleared so that the title typed next replaces the default title
				// in the printed program.
				Find<CheckBox>(page).Checked = false;
				Find<TextBox>(page).Text = "Sales by quarter";
				string code = TaskHost.Print(model);
				// These asserts match "\r\n" because this print is not normalized.
				Assert.Contains("DATA WORK.TMP4TempTableNewTimeID;\r\n\tSET WORK.sales;\r\n\tDate = INTNX('MONTH', ", code);
				Assert.Contains("TITLE1 \"Sales by quarter\";\r\n\r\nPROC ARIMA DATA=WORK.TMP4TempTableNewTimeID ;", code);
			}
		}

		[Fact]
		public void TheForecastOfANewTimeIDMadeFromAStartDateNamesItsInterval()
		{
			// Month is replaced by a NewTimeID called Period whose starting group is quarterly;
			// the forecast must then use ID=Period with the interval written as QTR.
			string state = State(false, "PerformEstimationStep=true", "PerformForecastStep=true").Replace("<Variable Name=\"Month\"/>", "<Variable Name=\"NewTimeID\"><Property Name=\"PropTimeIDName\" Value=\"Period\"/>"
				+ "<Property Name=\"PropStartingGroup\"><Property Name=\"PropTimeIDInterval\" Value=\"QUARTERLY\"/></Property></Variable>");
			Assert.Contains("\t\tID=Period\n\t\tINTERVAL=QTR\n", Run(state));
		}

		[Fact]
		public void OnceTheNewTimeIDMadeFromDatePartsIsTakenAwayTheRolesPageGivesAPartColumnAsTheTimeID()
		{
			ARIMAForecastingModel model = new ARIMAForecastingModel();
			// The inserted text closes the time ID role and opens RoleTimeID_Year, and the
			// original closing tag after Month now closes that new role, so Year is held as the
			// year part.
			Host.Run(model, Data("sales", "Year,Mon,Sales\n2020,1,100\n2020,2,104\n2020,3,103\n"), State(false).Replace("<Variable Name=\"Month\"/>",
				"<Variable Name=\"NewTimeID\"><Property Name=\"PropTimeIDMethod\" Value=\"EXISTING_DATE\"/><Property Name=\"PropExistingGroup\">"
				+ "<Property Name=\"PropTimeIDDateParts\" Value=\"YM\"/></Property></Variable></Role><Role Name=\"RoleTimeID_Year\"><Variable Name=\"Year\"/>"));
			model.EnsureViews();
			TaskView view = model.Views.ActiveView;
			using (TaskDialog dialog = new TaskDialog(model, view))
			using (ShowAnsweringNotes(dialog))	// the task's note that Year is not a date column
			{
				Control page = view.Panels[0];
				((ListBox)page.Controls[5]).SelectedIndex = 1;	// the time ID role
				((ListBox)page.Controls[6]).SelectedIndex = 0;	// the new time ID
				// Taking out the new time ID frees the time ID role, so Year can be given as the
				// time ID directly.
				Find<Button>(page, "<").PerformClick();
				Give(page, "Time ID", "Year");
				Assert.True(model.State.Roles["RoleTimeID"].Variables.Contains("Year"));
			}
		}

		[Theory]
		[InlineData("DifferencingLags=1 12", "\t\tVAR=Sales(1,12)\n")]
		[InlineData("DifferencingLags=1 to 3", "\t\tVAR=Sales(1,2,3)\n")]
		[InlineData("ARFactors=1,2 12", "\t\tP=(1,2) (12)\n")]
		[InlineData("StationarityTests=_DickeyFuller", "\t\tSTATIONARITY=(ADF=(0,1,2) DLAG=1) \n")]
		[InlineData("TimeInterval=_QTR", "\t\tINTERVAL=QTR\n")]
		public void FactorListsAndOptionsWriteTheirStatementOptions(string prop, string piece)
		{
			// A space separates factors and a comma separates lags within one factor; differencing
			// lags "1 12" go into a single list, (1,12). "1 to 3" expands to 1,2,3, and an
			// underscored choice such as _QTR prints without its underscore.
			Assert.Contains(piece, Run(State(false, "PerformDifference=true", "PerformEstimationStep=true", "PerformForecastStep=true", prop)));
		}

		[Fact]
		public void ALagOutsideItsLimitsNotANumberOrNoOrdersAreRefused()
		{
			ARIMAForecastingModel model = new ARIMAForecastingModel();
			Host.Run(model, Data("sales", Csv), State(false));
			PropertyUserItemList lags = model.State.Properties.GetPropertyUserItemList("Properties_DifferencingLags");
			// Each refused entry throws before it is added, so the list keeps its single lag, 1,
			// as the last assert shows.
			Assert.Throws<ArgumentOutOfRangeException>(() => lags.Items.Add("1001"));
			Assert.Throws<FormatException>(() => lags.Items.Add("x"));
			// A blank string gives the AR orders no factor at all, and that is refused as well.
			Assert.Throws<ArgumentException>(() => model.State.Properties.GetPropertyUserItemList("Properties_AutoregressiveOrders").Items.FromString(" "));
			Assert.Equal("1", lags.Items.ToString());
		}

		[Fact]
		public void TheForecastPlotNamesTheLimitVariablesByTheConfidenceLevel()
		{
			string code = Run(State(false, Model));
			// The confidence level 0.05 names the limits L95 and U95, and at time IDs up to
			// &REFDATE both limits are set to missing.
			Assert.Contains("\tIF (Month <= &REFDATE) THEN DO;\n\t\tL95 = .;\n\t\tU95 = .;\n", code);
			Assert.Contains("PROC GPLOT DATA = WORK.TMP3TempTablePlotData NOCACHE\n", code);
			Assert.Contains("\tL95 * Month = 3\n\tU95 * Month = 3\n", code);
		}

		[Fact]
		public void WithBYGroupsThePlotsRunByGroupWithoutTheCommonStep()
		{
			string code = Run(State(true, Model));
			// With BY groups, the sort order puts Region before Month and PROC ARIMA runs once for
			// each region.
			Assert.Contains("\tBY Region Month;\nRUN;", code);
			Assert.Contains("PROC ARIMA DATA=WORK.TMP0TempTableInput ;\n\tBY Region;\n\tIDENTIFY", code);
			// No DATA _NULL_ step is printed, and each of the three plots ends with its own BY
			// Region statement.
			Assert.DoesNotContain("DATA _NULL_", code);
			Assert.Equal(3, Count(code, "BY Region;\nRUN; \nQUIT;"));
		}
	}
}
