/*
 * Exercises the summary tables task from end to end as the host runs it: each test connects a
 * fresh SummaryTablesModel to a four-row CSV, then sets a saved XmlState, drives the wizard or the
 * panels view through Show, or does both, and checks fragments of the printed PROC TABULATE
 * program. Show runs the user's steps from a timer once the window with the named button opens, so
 * every step happens inside the callback before Show returns. Several tests then connect another
 * task to the same data, restore the saved state into it, and require the same program. The last
 * tests check the table preview and TPVariable directly, without a host.
 */
using System.Linq;
using System.Windows.Forms;
using EGHost;
using GARRETRA.EG.Tasks.SummaryTables;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.Shared.AddIns;
using Xunit;
using static GARRETRA.EG.Tasks.Host;

namespace GARRETRA.EG.Tasks.SummaryTables.Tests
{
	public class SummaryTablesTests
	{
		/// <summary>
		/// Region and Product hold text, while Year and Sales hold numbers. The wizard's offer of
		/// "Year|Sales" as analysis variables depends on this split.
		/// </summary>
		const string Csv = "Region,Product,Year,Sales\nEast,Apple,2020,10\nEast,Pear,2021,12\nWest,Apple,2020,7\nWest,Pear,2021,9\n";

		/// <summary>
		/// Unlike Host.Role, an item written as "name=value" becomes a variable carrying one
		/// unnamed property with that value. For example, Role("RoleVAR", "Sales=Mean") gives
		/// &lt;Role Name="RoleVAR"&gt;&lt;Variable Name="Sales"&gt;&lt;Property Name=""
		/// Value="Mean"/&gt;&lt;/Variable&gt;&lt;/Role&gt;. Because this method belongs to the
		/// class, it is the one called here rather than the imported Host.Role.
		/// </summary>
		static string Role(string name, string vars)
		{
			string role = "<Role Name=\"" + name + "\">";
			// Each space-separated item becomes one variable. Only the text after the first "=" is
			// used as the value.
			foreach (string v in vars.Split(' '))
				role += v.Contains("=") ? "<Variable Name=\"" + v.Split('=')[0] + "\"><Property Name=\"\" Value=\"" + v.Split('=')[1] + "\"/></Variable>" : "<Variable Name=\"" + v + "\"/>";
			return role + "</Role>";
		}

		/// <summary>Sales (its statistic Mean) by Region in rows and Product in columns.</summary>
		static readonly string Layout = "<TaskState Version=\"3.0\"><Roles>" + Role("RoleVAR", "Sales=Mean") + Role("RoleRow", "Region")
			+ Role("RoleColumn", "Product") + Role("RoleCLASS", "Region Product") + "</Roles></TaskState>";

		/// <summary>
		/// The expected fragments are written with "\n" only, so CRLF line ends are folded into LF
		/// before any comparison.
		/// </summary>
		static string Print(ISASTask task)
		{
			return TaskHost.Print(task).Replace("\r\n", "\n");
		}

		[Fact]
		public void RowAndColumnClassesWithAnAnalysisVariablePrintTabulateWithTheirTable()
		{
			ISASTask task = TaskHost.Connect(new SummaryTablesModel(), Data("SALES.csv", Csv));
			task.XmlState = Layout;
			// Clicking Finish must make Show report RunNow. With Layout already loaded, the wizard
			// needs no other step to be complete.
			Assert.Equal(ShowResult.RunNow, Show(task, "Finish", (wizard, finish) => finish.PerformClick()));
			string code = Print(task);

			// The data was given as SALES.csv, and the program reads it as WORK.SALES.
			Assert.Contains("PROC TABULATE\nDATA=WORK.SALES\n", code);
			Assert.Contains("\tVAR Sales;\n\tCLASS Region /\tORDER=UNFORMATTED MISSING;\n\tCLASS Product /\tORDER=UNFORMATTED MISSING;\n", code);
			Assert.Contains("\tTABLE \n\t\t/* ROW Statement */\n\t\tRegion \n\t\tall = 'Total'  ,\n\t\t/* COLUMN Statement */\n\t\tProduct *(Sales * Mean )\n\t\tall = 'Total'  *(Sales * Mean ) \t\t;\n", code);
			// Both CLASS statements have to come before TABLE, and TABLE has to come before RUN.
			Assert.True(code.IndexOf("CLASS Product") < code.IndexOf("TABLE") && code.IndexOf("TABLE") < code.IndexOf("RUN;"));

			// The saved state keeps the table: printed again without the dialog, it is the same program.
			Assert.Equal(code, Print(Restore(TaskHost.Connect(new SummaryTablesModel(), Data("SALES.csv", Csv)), task.XmlState)));
		}

		[Fact]
		public void FromNothingTheWizardsRoleButtonsOfferTheColumnsThatMakeTheTable()
		{
			ISASTask task = TaskHost.Connect(new SummaryTablesModel(), Data("SALES.csv", Csv));
			Assert.Equal(ShowResult.RunNow, Show(task, "Finish", (wizard, finish) =>
			{
				// The first Next leads to the analysis variables page, and the second leads to the
				// rows and columns page.
				Button next = Find<Button>(wizard, "Next >");
				next.PerformClick();
				Pick(wizard, "_Vars", "Sales");
				next.PerformClick();
				Pick(wizard, "_Rows", "Region");
				Pick(wizard, "_Columns", "Product");
				finish.PerformClick();
			}));

			// Only axes were picked, yet Region and Product each get a CLASS statement. The wizard
			// therefore derives the class columns from the row and column roles.
			Assert.Contains("\tVAR Sales;\n\tCLASS Region /\tORDER=UNFORMATTED MISSING;\n\tCLASS Product /\tORDER=UNFORMATTED MISSING;\n\tTABLE \n\t\t/* ROW Statement */\n\t\tRegion", Print(task));
		}

		[Fact]
		public void EachAnalysisVariableEntryOfTheWizardTakesTheStatisticPickedForIt()
		{
			ISASTask task = TaskHost.Connect(new SummaryTablesModel(), Data("SALES.csv", Csv));
			string shown = null;
			Assert.Equal(ShowResult.RunNow, Show(task, "Finish", (wizard, finish) =>
			{
				Button next = Find<Button>(wizard, "Next >");
				next.PerformClick();
				next.PerformClick();
				// A row is given before going back to the analysis variables page, so the later
				// entries are checked against a table that already has an axis.
				Pick(wizard, "_Rows", "Region");
				Find<Button>(wizard, "< Back").PerformClick();
				// Picking the same column twice makes two entries. Each entry then gets its own
				// statistic through its menu, at index 0 and index 1.
				Pick(wizard, "_Vars", "Sales");
				Pick(wizard, "_Vars", "Sales");
				Statistic(wizard, 0, "Mean");
				Statistic(wizard, 1, "Maximum");
				shown = Entries(wizard);
				finish.PerformClick();
			}));

			Assert.Equal("Sales (Mean)|Sales (Maximum)", shown);
			// The two entries print as a pair inside one parenthesis, and Maximum prints as Max.
			Assert.Contains("Region \n\t\tall = 'Total'  ,\n\t\t/* COLUMN Statement */\n\t\t(Sales * Mean Sales * Max )", Print(task));
		}

		[Fact]
		public void AnAnalysisVariableEntryTakenAwayLeavesTheTableAndCancelPutsItBack()
		{
			ISASTask task = TaskHost.Connect(new SummaryTablesModel(), Data("SALES.csv", Csv));
			task.XmlState = Layout;
			string shown = null;
			Assert.Equal(ShowResult.RunNow, Show(task, "Finish", (wizard, finish) =>
			{
				Find<Button>(wizard, "Next >").PerformClick();
				// Layout already holds Sales (Mean) at index 0, so the three picks add Year
				// entries at indexes 1, 2 and 3.
				Pick(wizard, "_Vars", "Year");
				Pick(wizard, "_Vars", "Year");
				Pick(wizard, "_Vars", "Year");
				// Index 2 is the second Year entry, and it gets Mean.
				Statistic(wizard, 2, "Mean");
				// Removing index 1 leaves Sales, Year (Mean) and Year. Removing index 0 next drops
				// Sales, which leaves "Year (Mean)|Year (Sum)". An entry that was never given a
				// statistic therefore shows Sum.
				Remove(wizard, 1);
				Remove(wizard, 0);
				shown = Entries(wizard);
				finish.PerformClick();
			}));

			string code = Print(task), before = task.XmlState;
			Assert.Equal("Year (Mean)|Year (Sum)", shown);
			Assert.Contains("\tVAR Year;\n", code);
			Assert.Contains("Product *(Year * Mean Year * Sum )", code);
			// With its only entry removed, Sales disappears from VAR and from the TABLE statement
			// alike.
			Assert.DoesNotContain("Sales", code);

			// Opened again (on the analysis variables) and cancelled with its entry gone, EGHost puts the state from before back.
			Assert.Equal(ShowResult.Canceled, Show(task, "Cancel", (wizard, cancel) =>
			{
				Remove(wizard, 0);
				cancel.PerformClick();
			}));
			// The state saved after Finish is put back, and it has to print the same program as
			// before the cancelled dialog.
			task.XmlState = before;
			Assert.Equal(code, Print(task));
		}

		/// <summary>The analysis variables' entries, apart by "|".</summary>
		static string Entries(Control page)
		{
			// Items are joined by their ToString text, which is the text the list shows, such as
			// "Sales (Mean)".
			return string.Join("|", Find<ListBox>(Find<RoleControl>(page, "_Vars")).Items.Cast<object>());
		}

		/// <summary>The analysis variables' list with that entry alone chosen.</summary>
		static ListBox Choose(Control page, int entry)
		{
			ListBox list = Find<ListBox>(Find<RoleControl>(page, "_Vars"));
			// When a list allows several choices, setting SelectedIndex adds to the selection.
			// Clearing first means the menu or the "<" button acts on that one entry alone.
			list.ClearSelected();
			list.SelectedIndex = entry;
			return list;
		}

		/// <summary>The entry chosen, then the statistic in its menu.</summary>
		static void Statistic(Control page, int entry, string statistic)
		{
			ListBox list = Choose(page, entry);
			// The context menu is opened at the list's corner so that its items act as a user's
			// click would. Any item whose text matches is clicked, and if none matches nothing
			// happens.
			list.ContextMenuStrip.Show(list, System.Drawing.Point.Empty);
			foreach (ToolStripItem item in list.ContextMenuStrip.Items)
				if (item.Text == statistic)
					item.PerformClick();
		}

		/// <summary>The entry chosen, then "<".</summary>
		static void Remove(Control page, int entry)
		{
			// The "<" button is looked up in the list's parent, which is the role box holding the
			// list.
			Find<Button>(Choose(page, entry).Parent, "<").PerformClick();
		}

		/// <summary>On the wizard's page, the role box's ">" then the column in the list it offers.</summary>
		static void Pick(Control page, string role, string column)
		{
			Button add = Find<Button>(Find<RoleControl>(page, role), ">");
			// Clicking ">" opens a menu of the columns the role accepts. A column that is not
			// offered is not picked, and no error is raised.
			add.PerformClick();
			foreach (ToolStripItem item in add.ContextMenuStrip.Items)
				if (item.Text == column)
					item.PerformClick();
		}

		[Fact]
		public void TheWizardOffersNeitherAClassColumnNorACharacterColumnAsAnAnalysisVariable()
		{
			ISASTask task = TaskHost.Connect(new SummaryTablesModel(), Data("SALES.csv", Csv));
			string offered = null;
			Assert.Equal(ShowResult.RunNow, Show(task, "Finish", (wizard, finish) =>
			{
				Button next = Find<Button>(wizard, "Next >");
				next.PerformClick();
				next.PerformClick();
				// Region is placed on the column axis so that it becomes a class column before the
				// analysis variables are offered.
				Pick(wizard, "_Columns", "Region");
				Find<Button>(wizard, "< Back").PerformClick();
				Button add = Find<Button>(Find<RoleControl>(wizard, "_Vars"), ">");
				add.PerformClick();
				// The menu offers Year and Sales only. Region is left out as a class column, and
				// Product as a character column.
				offered = string.Join("|", add.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
				// The menu is closed here because Pick opens it again.
				add.ContextMenuStrip.Close();
				Pick(wizard, "_Vars", "Sales");
				finish.PerformClick();
			}));

			Assert.Equal("Year|Sales", offered);
			Assert.Contains("\tVAR Sales;\n\tCLASS Region /", Print(task));
		}

		[Fact]
		public void OnTheRolesPageAClassColumnCanBeAPageButNotAnAnalysisVariable()
		{
			SummaryTablesModel model = new SummaryTablesModel();
			ISASTask task = TaskHost.Connect(model, Data("SALES.csv", Csv));
			task.XmlState = Layout;
			// False selects the panels view, where the roles page is a list of roles next to a
			// list of columns.
			TaskHost.ChooseView(task, false);
			string pages = null, vars = null;
			Assert.Equal(ShowResult.Canceled, Show(task, "Cancel", (dialog, cancel) =>
			{
				// Region is in CLASS and in the row role, which this view hides.
				Control page = List(dialog, "CLASS (2)").Parent;
				Give(page, "Roles page by", "Region");
				Give(page, "Roles variable", "Region");
				// Both roles are read from the model before Cancel, while the dialog's changes are
				// still in place.
				pages = model.State.Roles["RolePageBY"].Variables.GetVars();
				vars = model.State.Roles["RoleVAR"].Variables.GetVars();
				cancel.PerformClick();
			}));

			Assert.Equal("Region", pages);
			// Region was refused as an analysis variable, so RoleVAR still holds only Sales.
			Assert.Equal("Sales", vars);
		}

		[Fact]
		public void TheWizardPutsAClassColumnThatIsOnNoAxisInTheRows()
		{
			ISASTask task = TaskHost.Connect(new SummaryTablesModel(), Data("SALES.csv", Csv));
			// Region is a class column (given on the roles page) in neither the rows nor the columns.
			task.XmlState = "<TaskState Version=\"3.0\"><Roles>" + Role("RoleVAR", "Sales=Mean") + Role("RoleColumn", "Product")
				+ Role("RoleCLASS", "Region Product") + "</Roles></TaskState>";
			Assert.Equal(ShowResult.RunNow, Show(task, "Finish", (wizard, finish) =>
			{
				Button next = Find<Button>(wizard, "Next >");
				next.PerformClick();
				next.PerformClick();
				Pick(wizard, "_Rows", "Region");
				finish.PerformClick();
			}));

			// Placed on the rows by the wizard, Region prints in the ROW statement ahead of the
			// Product columns.
			Assert.Contains("/* ROW Statement */\n\t\tRegion \n\t\tall = 'Total'  ,\n\t\t/* COLUMN Statement */\n\t\tProduct *(Sales * Mean )", Print(task));
		}

		[Fact]
		public void TheWizardHoldsFinishBackWithTheTasksReasonWhileItsCodeIsNotValid()
		{
			SummaryTablesModel model = new SummaryTablesModel();
			ISASTask task = TaskHost.Connect(model, Data("SALES.csv", Csv));
			bool on = true;
			string shown = null;
			// Show waits for the Finish button, but Cancel is what gets clicked, so the result is
			// Canceled.
			Assert.Equal(ShowResult.Canceled, Show(task, "Finish", (wizard, finish) =>
			{
				on = finish.Enabled;
				shown = Find<Label>(wizard, "m_HelpBox").Text;
				Find<Button>(wizard, "Cancel").PerformClick();
			}));

			string reason;
			Assert.False(Valid(model, out reason));
			Assert.False(on);
			// The help box text must equal the reason GARRETRACodeValidity gives for a task with
			// no roles.
			Assert.Equal(reason, shown);
		}

		[Fact]
		public void InThePanelsViewTheTableTypedOnItsPanelIsPrintedAndSaved()
		{
			ISASTask task = TaskHost.Connect(new SummaryTablesModel(), Data("SALES.csv", Csv));
			task.XmlState = Layout;
			TaskHost.ChooseView(task, false);
			bool offBefore = false;
			Assert.Equal(ShowResult.RunNow, Show(task, "Run", (dialog, run) =>
			{
				// Run starts disabled even with Layout loaded. The check is made before any step
				// changes the table.
				offBefore = !run.Enabled;
				// The CLASS role's Region, sorted by its data order on the roles panel.
				Select(List(dialog, "CLASS (2)"), "CLASS (2)");
				// This list is the one holding Product but not Year, which is the CLASS role's
				// columns rather than the full list of data columns.
				Select(List(dialog, "Product", "Year"), "Region");
				// Choosing Data in the sort list gives ORDER=DATA for Region.
				Select(List(dialog, "Unformatted"), "Data");
				ShowPanel(dialog, 1);
				TextBox table = Find<TextBox>(dialog, t => t.Multiline);
				table.Focus();
				table.Text = "Region, Product*Sales*Mean";
				ShowPanel(dialog, 2);
				run.PerformClick();
			}));

			Assert.True(offBefore);
			string code = Print(task);
			// The typed text replaces the generated ROW and COLUMN statements word for word.
			Assert.Contains("\tCLASS Region /\tORDER=DATA MISSING;\n\tCLASS Product /\tORDER=UNFORMATTED MISSING;\n\tTABLE Region, Product*Sales*Mean \t\t;\n", code);
			Assert.Equal(code, Print(Restore(TaskHost.Connect(new SummaryTablesModel(), Data("SALES.csv", Csv)), task.XmlState)));
		}

		/// <summary>The list (or combo box) holding the first item and not the second.</summary>
		static ListControl List(Control parent, string item, string not = null)
		{
			// The search is depth-first and returns the first matching list, which may be nested
			// in a child control before a later sibling is reached.
			foreach (Control c in parent.Controls)
			{
				ListControl l = c as ListControl;
				if (l != null && IndexOf(l, item) >= 0 && (not == null || IndexOf(l, not) < 0))
					return l;
				l = List(c, item, not);
				if (l != null)
					return l;
			}
			return null;
		}

		static int IndexOf(ListControl list, string text)
		{
			// ListControl itself has no Items, so the list is cast to ListBox or ComboBox. Any
			// other kind of ListControl fails this cast.
			System.Collections.IList items = list is ListBox ? (System.Collections.IList)((ListBox)list).Items : ((ComboBox)list).Items;
			for (int i = 0; i < items.Count; i++)
				if (items[i].ToString() == text)
					return i;
			return -1;
		}

		static void Select(ListControl list, string text)
		{
			// Text that is not found gives -1, which clears the selection instead of throwing.
			list.SelectedIndex = IndexOf(list, text);
		}

		static ISASTask Restore(ISASTask task, string state)
		{
			// The same task is returned so that a restore can be written inside a call to Print.
			task.XmlState = state;
			return task;
		}

		[Fact]
		public void ADescendingClassOrderIsWrittenAloneAfterItsSortOrder()
		{
			// The Replace depends on Layout writing Region as the first, empty variable of
			// RoleCLASS. If that text changes, the state keeps no ClassLevel and the assertion
			// fails.
			string state = Layout.Replace("<Role Name=\"RoleCLASS\"><Variable Name=\"Region\"/>", "<Role Name=\"RoleCLASS\"><Variable Name=\"Region\">"
				+ "<Property Name=\"ClassLevel\"><Property Name=\"SortBy\" Value=\"Formatted\"/><Property Name=\"Order\" Value=\"false\"/></Property></Variable>");
			string code = Print(Restore(TaskHost.Connect(new SummaryTablesModel(), Data("SALES.csv", Csv)), state));

			// A SortBy of Formatted gives FORMATTED, and an Order of "false" adds DESCENDING
			// straight after it.
			Assert.Contains("\tCLASS Region /\tORDER=FORMATTED DESCENDING MISSING;\n", code);
		}

		[Fact]
		public void OldFormatStateMigratesToTheSameProgram()
		{
			string table = "/* Page Dimension */ Year , /* Row Dimension */ Region , /* Column Dimension */ Product*Sales*Mean";
			string pre3 = "<TabulateTask><m_strDMServer Value=\"Local\"/>"
				+ "<m_listVARVars><m_listVARVars_0><m_strVarname Value=\"Sales\"/></m_listVARVars_0></m_listVARVars>"
				+ "<m_listClassVars><m_listClassVars_0><m_strVarname Value=\"Region\"/><m_fOptions Value=\"81\"/></m_listClassVars_0>"
				+ "<m_listClassVars_1><m_strVarname Value=\"Product\"/><m_fOptions Value=\"0\"/></m_listClassVars_1>"
				+ "<m_listClassVars_2><m_strVarname Value=\"Year\"/><m_fOptions Value=\"2\"/></m_listClassVars_2></m_listClassVars>"
				+ "<m_strTableStatement Value=\"" + table + "\"/><m_strTabulateOptions Value=\"\"/></TabulateTask>";
			ISASTask task = TaskHost.Connect(new SummaryTablesModel(), Data("SALES.csv", Csv));
			task.XmlState = TaskHost.Migrate(task, pre3);
			string code = Print(task);

			string classLevel = "<Property Name=\"ClassLevel\"><Property Name=\"SortBy\" Value=\"{0}\"/><Property Name=\"Order\" Value=\"{1}\"/>"
				+ "<Property Name=\"MissingValues\" Value=\"{2}\"/><Property Name=\"Multilabel\" Value=\"{3}\"/></Property>";
			// This is the 3.0 state the migration has to produce: each class column with its own
			// ClassLevel, Year as the page, and the table kept verbatim in the TST attribute.
			string state = "<TaskState Version=\"3.0\"><Roles>" + Role("RoleVAR", "Sales") + "<Role Name=\"RoleCLASS\">"
				+ "<Variable Name=\"Region\">" + string.Format(classLevel, "Data", "true", "true", "false") + "</Variable>"
				+ "<Variable Name=\"Product\">" + string.Format(classLevel, "Unformatted", "true", "false", "true") + "</Variable>"
				+ "<Variable Name=\"Year\">" + string.Format(classLevel, "Formatted", "true", "false", "true") + "</Variable></Role>"
				+ Role("RolePageBY", "Year") + "</Roles><Properties><Property Name=\"TabMo\"><PropTabulate Ver=\"1.0.0\" TST=\"" + table + "\"/></Property></Properties></TaskState>";
			// The migrated task and a task restored from the expected state must print the same
			// program.
			Assert.Equal(Print(Restore(TaskHost.Connect(new SummaryTablesModel(), Data("SALES.csv", Csv)), state)), code);
			Assert.Contains("\tCLASS Region /\tORDER=DATA MISSING MLF;\n\tCLASS Product /\tORDER=UNFORMATTED;\n\tCLASS Year /\tORDER=FORMATTED;\n", code);
			Assert.Contains("\tTABLE " + table + " \t\t;\n", code);
		}

		[Fact]
		public void OldVarStatementCustomCodeMigratesOntoTheVarStatement()
		{
			string pre3 = "<TabulateTask><m_listVARVars><m_listVARVars_0><m_strVarname Value=\"Sales\"/></m_listVARVars_0></m_listVARVars>"
				+ "<m_strTableStatement Value=\"Sales*Mean\"/><m_mapCodeStatements><m_mapCodeStatements_0><m_lResID Value=\"8007\"/><m_aryCodePieces>"
				+ "<m_aryCodePieces_0><m_lstrCode Value=\"Year\"/><m_strLabel Value=\"\"/></m_aryCodePieces_0></m_aryCodePieces></m_mapCodeStatements_0></m_mapCodeStatements></TabulateTask>";
			ISASTask task = TaskHost.Connect(new SummaryTablesModel(), Data("SALES.csv", Csv));
			task.XmlState = TaskHost.Migrate(task, pre3);
			string code = Print(task);

			// The custom code taken from the old state is appended to the VAR statement after
			// Sales.
			Assert.Contains("\tVAR Sales Year;\n", code);
			Assert.Equal(code, Print(Restore(TaskHost.Connect(new SummaryTablesModel(), Data("SALES.csv", Csv)), task.XmlState)));
		}

		/// <summary>The wizard's table preview over a drawing surface, with Region and F as classes and Sales to analyse.</summary>
		static TabulatePreview Preview()
		{
			// The preview is drawn on a bare Control, which is enough for it to parse statements
			// without a shown form.
			TabulatePreview preview = new TabulatePreview(new Control());
			preview.AddVariable("Region", VARTYPE.Character, TMVARTYPE.Classification, "", "");
			preview.AddVariable("F", VARTYPE.Character, TMVARTYPE.Classification, "", "");
			preview.AddVariable("Sales", VARTYPE.Numeric, TMVARTYPE.Independent, "", "");
			return preview;
		}

		[Fact]
		public void ThePreviewTurnsDownAMistypedTableAndThrowsNothing()
		{
			// Each statement gets its own new preview, so one rejected statement cannot leave
			// state behind that affects the next. Every mistyped statement returns false instead
			// of throwing, and "Region*F" is accepted.
			Assert.False(Preview().SetTableStatement("*Region"));
			Assert.False(Preview().SetTableStatement("Region*Sales*f=8"));
			Assert.False(Preview().SetTableStatement("Region }"));
			Assert.False(Preview().SetTableStatement("Region*"));
			Assert.True(Preview().SetTableStatement("Region*F"));
		}

		[Fact]
		public void AVariableKeepsTheLabelAndFormatItWasReadWithAfterTheyAreEdited()
		{
			TPVariable sales = new TPVariable("Sales", VARTYPE.Numeric, TMVARTYPE.Independent, "Sales in 2020", "DOLLAR8.");
			// Changing Label and Format leaves OriginalLabel and OriginalFormat holding the values
			// given to the constructor.
			sales.Label = "Sales";
			sales.Format = "COMMA10.2";
			Assert.Equal("Sales", sales.Label);
			Assert.Equal("Sales in 2020", sales.OriginalLabel);
			Assert.Equal("COMMA10.2", sales.Format);
			Assert.Equal("DOLLAR8.", sales.OriginalFormat);
		}
	}
}
