/*
 * Tests for the basic forecasting task. They build saved states over a six-month sales table, run
 * the model through the host and compare the SAS program it prints. They also migrate old-format
 * states and check that these print the same program, and they drive the roles and titles pages of
 * the dialog. State writes the roles and properties XML that Run, Host.Run and TaskHost feed to
 * the model. Run turns line ends into "\n"; tests that call TaskHost.Print or Host.Run directly
 * match "\r\n" instead.
 */
using System.Linq;
using System.Windows.Forms;
using EGHost;
using GARRETRA.EG.Tasks.BasicForecasting;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.Shared.AddIns;
using Xunit;
using static GARRETRA.EG.Tasks.Host;

namespace GARRETRA.EG.Tasks.BasicForecasting.Tests
{
	public class BasicForecastingTests
	{
		/// <summary>
		/// Month holds real dates, so the task can take it as the time ID on its own, and Region
		/// alternates East and West for the BY-group test.
		/// </summary>
		const string Csv = "Month,Sales,Region\n2020-01-01,100,East\n2020-02-01,104,West\n2020-03-01,103,East\n"
			+ "2020-04-01,108,West\n2020-05-01,111,East\n2020-06-01,109,West\n";

		/// <summary>A saved state: Sales to forecast, the time ID (a column or the new time ID's XML), Region in BY when asked, properties as name=value.</summary>
		static string State(string timeID, bool by, params string[] props)
		{
			// A time ID starting with "<" goes into the role as written, such as the NewTimeID
			// element; any other text becomes a column Variable of that name.
			string xml = "<TaskState Version=\"3.0\"><Roles><Role Name=\"RoleFORECAST\"><Variable Name=\"Sales\"/></Role>"
				+ "<Role Name=\"RoleTimeID\">" + (timeID.StartsWith("<") ? timeID : "<Variable Name=\"" + timeID + "\"/>") + "</Role>"
				+ (by ? "<Role Name=\"RoleBY\"><Variable Name=\"Region\"/></Role>" : "") + "</Roles><Properties>";
			foreach (string p in props)
			{
				// Only the text before the first and second '=' is used, so a value that itself
				// held '=' would be cut short.
				string[] nv = p.Split('=');
				// A name without the Prop prefix gets "Properties_" added:
				// "ForecastingMethod=_EXPO" becomes Properties_ForecastingMethod with value _EXPO,
				// while "PropPseudoVarTimeId=true" keeps its name.
				xml += "<Property Name=\"" + (nv[0].StartsWith("Prop") ? "" : "Properties_") + nv[0] + "\" Value=\"" + nv[1] + "\"/>";
			}
			return xml + "</Properties></TaskState>";
		}

		static string Run(string xmlState)
		{
			// The data is named "sales", which the printed code reads as WORK.sales.
			return Host.Run(new BasicForecastingModel(), Data("sales", Csv), xmlState).Replace("\r\n", "\n");
		}

		[Fact]
		public void PrintsProcForecastWithTheMethodLeadAndIntervalChosen()
		{
			// _EXPO is printed as METHOD=EXPO and _QTR as INTERVAL=QTR; TREND=2 and ALPHA=0.05 are
			// not in the state, so the task's defaults supply them.
			string code = Run(State("Month", false, "ForecastingMethod=_EXPO", "ForecastIntervals=6", "TimeInterval=_QTR"));

			Assert.Contains("PROC SORT\n\tDATA=WORK.sales\n\tOUT=WORK.TMP0TempTableInput\n\t;\n\tBY Month;\nRUN;", code);
			Assert.Contains("PROC FORECAST \n\tDATA = WORK.TMP0TempTableInput\n"
				+ "\tOUT=WORK.FCS0Forecastsales(LABEL=\"Forecast output: WORK.sales\")\n\tOUTALL \n"
				+ "\tMETHOD=EXPO\n\tINTERVAL=QTR\n\tLEAD=6\n\tTREND=2\n\tALPHA=0.05\n;\n\tID Month\n;\n\tVAR Sales\n;\n\nRUN;", code);
			Assert.Contains("PROC GPLOT DATA = WORK.FCS0Forecastsales; \n\tPLOT (Sales) * Month = _TYPE_ /\n\tHREF=&REFDATE", code);
		}

		[Fact]
		public void TheTitlesPageSetsTheTitle()
		{
			BasicForecastingModel model = new BasicForecastingModel();
			Host.Run(model, Data("sales", Csv), State("Month", false));
			model.EnsureViews();
			TaskView view = model.Views.ActiveView;
			using (TaskDialog dialog = new TaskDialog(model, view))
			{
				// The Titles page is the fifth, so its panel is at index 4.
				string titles = ShowEach(dialog, view);
				Assert.Equal("Task Roles|Forecast options|Plots|Results|Titles|", titles);
				Control page = view.Panels[4];
				ListBox sections = page.Controls.OfType<ListBox>().First();
				// The section is chosen before the check box is cleared and the text typed, and
				// the print then carries that text as TITLE1.
				sections.SelectedIndex = sections.FindString("Forecasts plot");
				page.Controls.OfType<CheckBox>().First().Checked = false;
				page.Controls.OfType<TextBox>().First().Text = "Sales by month";
				Assert.Contains("TITLE1 \"Sales by month\";", TaskHost.Print(model));
			}
		}

		[Fact]
		public void OldFormatStateMigratesToAStateThatPrintsTheSameProgram()
		{
			string pre3 = "<FORECAST><m_strDMServer Value=\"Local\"/><m_listVARVars><item><m_strVarname Value=\"Sales\"/></item></m_listVARVars>"
				+ "<base><m_bCreateNewIDVar Value=\"0\"/><m_bPlotForecasts Value=\"1\"/><m_bPlotActuals Value=\"1\"/><m_bPlotResiduals Value=\"0\"/>"
				+ "<m_lCreateIDMethod Value=\"0\"/><m_lInterval Value=\"3\"/><m_tCreateIDDate Value=\"2020-01-01\"/><m_tCreateIDTime Value=\"2020-01-01\"/>"
				+ "<m_lCreateIDParts Value=\"13\"/><m_bPeriodic Value=\"0\"/><m_strIdYearVar Value=\"\"/><m_strIdMonthVar Value=\"\"/><m_strIdDayVar Value=\"\"/></base>"
				+ "<m_listIdVars><item><m_strVarname Value=\"Month\"/></item></m_listIdVars><m_lMethod Value=\"2\"/><m_lInterval Value=\"3\"/>"
				+ "<m_strLead Value=\"6\"/><m_strAlpha Value=\"0.1\"/><m_bPrintForecasts Value=\"1\"/></FORECAST>";
			ISASTask task = TaskHost.Connect(new BasicForecastingModel(), Data("sales", Csv));
			// The migrated state is checked twice: printed by the connected task and run again on
			// a new model.
			string xml3 = TaskHost.Migrate(task, pre3);
			task.XmlState = xml3;

			// The old method 2 and interval 3 map to _WINTERS and _MONTH. The old alpha 0.1
			// becomes the confidence level 1 − 0.1 = 0.9.
			string expected = Run(State("Month", false, "ForecastingMethod=_WINTERS", "TimeInterval=_MONTH", "ForecastIntervals=6",
				"ConfidenceLevel=0.9", "ShowActualValuesPlot=true", "ShowForecasts=true"));
			Assert.Equal(expected, TaskHost.Print(task).Replace("\r\n", "\n"));
			Assert.Equal(expected, Run(xml3));
		}

		[Fact]
		public void AnOldHourlyNewTimeIDStartsAtItsDateAndTimeOfDay()
		{
			string pre3 = "<FORECAST><m_listVARVars><item><m_strVarname Value=\"Sales\"/></item></m_listVARVars><base><m_bCreateNewIDVar Value=\"1\"/>"
				+ "<m_lCreateIDMethod Value=\"0\"/><m_lInterval Value=\"9\"/><m_tCreateIDDate Value=\"2020-03-01\"/><m_tCreateIDTime Value=\"08:30:00\"/>"
				+ "<m_lCreateIDParts Value=\"13\"/><m_bPeriodic Value=\"0\"/><m_strIdYearVar Value=\"\"/><m_strIdMonthVar Value=\"\"/><m_strIdDayVar Value=\"\"/></base><m_listIdVars><item><m_strVarname Value=\"Period\"/></item></m_listIdVars></FORECAST>";
			ISASTask task = TaskHost.Connect(new BasicForecastingModel(), Data("sales", Csv));
			task.XmlState = TaskHost.Migrate(task, pre3);

			// Interval 9 gives 'HOUR', and the old date and time of day combine into one datetime
			// literal; _N_ - 1 puts the first row at the start.
			Assert.Contains("\tPeriod = INTNX('HOUR', '01MAR2020:08:30:00'dt, _N_ - 1);", TaskHost.Print(task));
		}

		/// <summary>The new time ID: its name and start, the interval of the start-date method.</summary>
		static string NewTimeID(string interval)
		{
			// The date method's start is 01JAN2020 and the made column is named Period.
			return "<Variable Name=\"NewTimeID\"><Property Name=\"PropTimeIDName\" Value=\"Period\"/><Property Name=\"PropStartingGroup\">"
				+ "<Property Name=\"PropTimeIDInterval\" Value=\"" + interval + "\"/><Property Name=\"PropTimeIDDate\" Value=\"01JAN2020\"/></Property></Variable>";
		}

		[Theory]
		[InlineData("QUARTERLY", "'QTR', '01JAN2020'd", "\tINTERVAL=QTR\n")]
		[InlineData("NUM_UNITS", "'DAY3', '01JAN2020'd", "\tINTERVAL=3\n")]
		public void ANewTimeIDIsMadeIntoItsOwnTableThatTheForecastReads(string interval, string intnx, string intervalCode)
		{
			// With three units per interval, QUARTERLY gives 'QTR' to INTNX and INTERVAL=QTR to
			// the forecast, and NUM_UNITS gives 'DAY3' and INTERVAL=3. Either way the forecast
			// reads the new table and no sort step is written.
			string code = Run(State(NewTimeID(interval), false, "TimeUnitsPerInterval=3", "PropPseudoVarTimeId=true"));

			Assert.DoesNotContain("PROC SORT", code);
			Assert.Contains("DATA WORK.TMP1TempTableNewTimeID;\n\tSET WORK.sales;\n\tPeriod = INTNX(" + intnx + ", _N_ - 1);", code);
			Assert.Contains("\tDATA = WORK.TMP1TempTableNewTimeID\n", code);
			Assert.Contains(intervalCode, code);
			// INTERVAL= must appear once, so the forecast's interval is printed once.
			Assert.Equal(1, Count(code, "INTERVAL="));
		}

		[Fact]
		public void GivingTheNewTimeIDToTheRoleTurnsItsTableOnAndTakingItAwayOff()
		{
			BasicForecastingModel model = new BasicForecastingModel();
			Host.Run(model, Data("sales", Csv), State("Month", false));
			// Swapping the role's column switches the forecast's input between the new time ID
			// table TMP1 and the sorted input TMP0.
			Role role = model.State.Roles["RoleTimeID"];
			role.Variables.Remove(role.Variables[0]);
			role.Variables.Add(model.State.Variables["NewTimeID"]);
			Assert.Contains("\tDATA = WORK.TMP1TempTableNewTimeID\r\n", TaskHost.Print(model));
			role.Variables.Remove(role.Variables[0]);
			role.Variables.Add(model.State.Variables["Month"]);
			Assert.Contains("\tDATA = WORK.TMP0TempTableInput\r\n", TaskHost.Print(model));
		}

		[Fact]
		public void TheRolesPageOffersTheNewTimeIDToItsRoleAloneWithItsPanelAndRunMakesIt()
		{
			BasicForecastingModel model = new BasicForecastingModel();
			TaskHost.Connect(model, Data("sales", Csv));
			model.EnsureViews();
			TaskView view = model.Views.ActiveView;
			using (TaskDialog dialog = new TaskDialog(model, view))
			{
				dialog.Show();	// buttons click only when shown
				Control page = view.Panels[0];
				ListBox[] lists = page.Controls.OfType<ListBox>().ToArray();	// columns, roles, the role's columns
				// Give returns -1 here: the new time ID is not offered to the forecast role.
				Assert.Equal(-1, Give(page, "Variables to forecast", "NewTimeID"));
				Give(page, "Variables to forecast", "Sales");
				lists[1].SelectedIndex = lists[1].FindString("Time ID");
				Assert.Equal(0, page.Controls[page.Controls.Count - 1].Controls.Count);	// no time ID panel for Month, the column the task took
				// Month, which the task took as time ID, is removed with "<" before NewTimeID can
				// be given.
				lists[2].SelectedIndex = 0;
				page.Controls.OfType<Button>().First(b => b.Text == "<").PerformClick();
				Give(page, "Time ID", "NewTimeID");
				Control panel = page.Controls[page.Controls.Count - 1].Controls[0];
				Assert.IsType<CommonTaskClasses.TimeIDPropertyPanel>(panel);
				RadioButton units = Find<RadioButton>(panel, "Number of units");	// the last interval, in a group as tall as its options, in an area that scrolls
				Assert.True(units.Bottom <= units.Parent.Height && ((ScrollableControl)panel.Controls[0]).VerticalScroll.Visible);
				// The new time ID is not offered to the year-part role either.
				Assert.Equal(-1, Give(page, model.State.Roles["RoleTimeID_Year"].Label, "NewTimeID"));
				// After Run, the new time ID made by default is named Date and steps by MONTH.
				Assert.Contains("DATA WORK.TMP1TempTableNewTimeID;\r\n\tSET WORK.sales;\r\n\tDate = INTNX('MONTH', ", TaskHost.Print(model));
			}
		}

		[Fact]
		public void OnceTheNewTimeIDMadeFromDatePartsIsTakenAwayTheRolesPageGivesAPartColumnAsTheTimeID()
		{
			BasicForecastingModel model = new BasicForecastingModel();
			// The time ID XML closes its role and opens RoleTimeID_Year holding Year, so the state
			// pairs a new time ID made from YM date parts with Year as its year part.
			Host.Run(model, Data("sales", "Year,Mon,Sales\n2020,1,100\n2020,2,104\n2020,3,103\n"),
				State("<Variable Name=\"NewTimeID\"><Property Name=\"PropTimeIDMethod\" Value=\"EXISTING_DATE\"/><Property Name=\"PropExistingGroup\">"
				+ "<Property Name=\"PropTimeIDDateParts\" Value=\"YM\"/></Property></Variable></Role><Role Name=\"RoleTimeID_Year\"><Variable Name=\"Year\"/>", false, "PropPseudoVarTimeId=true"));
			model.EnsureViews();
			TaskView view = model.Views.ActiveView;
			using (TaskDialog dialog = new TaskDialog(model, view))
			using (ShowAnsweringNotes(dialog))	// the task's note that Year is not a date column
			{
				Control page = view.Panels[0];
				ListBox[] lists = page.Controls.OfType<ListBox>().ToArray();
				lists[1].SelectedIndex = lists[1].FindString("Time ID");
				lists[2].SelectedIndex = 0;	// the new time ID
				page.Controls.OfType<Button>().First(b => b.Text == "<").PerformClick();
				// With the new time ID taken away, Year, a part column, can be given to Time ID,
				// though it is not a date.
				Give(page, "Time ID", "Year");
				Assert.True(model.State.Roles["RoleTimeID"].Variables.Contains("Year"));
			}
		}

		[Fact]
		public void WithoutATimeIDTheFirstDateColumnIsTaken()
		{
			// No RoleTimeID is saved, so Month, the first date column, is written as the ID.
			string code = Host.Run(new BasicForecastingModel(), Data("sales", Csv),
				"<TaskState Version=\"3.0\"><Roles><Role Name=\"RoleFORECAST\"><Variable Name=\"Sales\"/></Role></Roles></TaskState>");
			Assert.Contains("\tID Month\r\n", code);
		}

		[Fact]
		public void WithoutLimitsTheForecastPlotLeavesOutTheLimitRowsOfTheConfidenceLevel()
		{
			// At the default level the 95 limit rows are left out; at 0.9 the L90 and U90 rows
			// are.
			string code = Run(State("Month", false, "ShowForecasts=true", "ShowConfidenceLimits=false"));
			Assert.Contains("\tWHERE _TYPE_ ^= 'RESIDUAL' & _TYPE_ ^= 'STD' & _TYPE_ ^= 'L95' & _TYPE_ ^= 'U95' & Month >= &STARTDATE;", code);
			Assert.Contains("& _TYPE_ ^= 'L90' & _TYPE_ ^= 'U90'", Run(State("Month", false, "ShowForecasts=true", "ShowConfidenceLimits=false", "ConfidenceLevel=0.9")));
		}

		[Fact]
		public void WithBYGroupsTheForecastAndItsPlotRunByGroupWithoutTheCommonStep()
		{
			// BY Region sorts before Month and the forecast runs by Region. No DATA _NULL_ step is
			// written, and BY Region closes two plot steps, counted by their RUN; QUIT; endings.
			string code = Run(State("Month", true, "ShowActualValuesPlot=true"));
			Assert.Contains("\tBY Region Month;\nRUN;", code);
			Assert.Contains("\tVAR Sales\n;\n\tBY Region;\n\nRUN;", code);
			Assert.DoesNotContain("DATA _NULL_", code);
			Assert.Equal(2, Count(code, "BY Region;\nRUN; \nQUIT;"));
		}

		[Theory]
		[InlineData("true", "true", "\tWEIGHT=(0.2 0.1 0.3) \n")]
		[InlineData("true", "false", "\tWEIGHT=(0.2) \n")]
		[InlineData("false", "true", null)]
		public void SmoothingWeightsAreOneListInOrderEachNeedingTheOneBefore(string level, string trend, string weights)
		{
			// Level and trend on give all three weights in order: level, trend, seasonal. Trend
			// off stops the list after the level. Level off writes no WEIGHT at all, though
			// seasonal is on.
			string code = Run(State("Month", false, "ForecastingMethod=_WINTERS", "ShowConstantSmoothingWeight=" + level,
				"ShowLinearQuadraticSmoothingWeight=" + trend, "ShowSeasonalSmoothingWeight=true",
				"ConstantSmoothingWeight=0.2", "LinearQuadraticSmoothingWeight=0.1", "SeasonalSmoothingWeight=0.3"));
			if (weights == null)
				Assert.DoesNotContain("WEIGHT", code);
			else
				Assert.Contains(weights, code);
		}
	}
}
