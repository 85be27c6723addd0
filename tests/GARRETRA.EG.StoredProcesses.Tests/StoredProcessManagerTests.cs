/*
 * Runs the stored process manager, the IntrNet app manager and two of their dialogs as real modal
 * forms on an STA thread, with a WinForms timer acting as the user. Drive starts the timer and
 * makes the blocking call. On each tick it offers the open forms, newest first, to a step
 * callback. Steps reach private controls through Field and usually click through BeginInvoke, so
 * the tick returns before the next modal loop begins. Each test gets its own temporary folder
 * holding a copy of metadata.xml, with two environment variables pointing into that folder, and
 * the assertions read the files found there afterwards.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GARRETRA.BI.StoredProcess.Parameters;
using GARRETRA.EG.StoredProcesses.UI;
using GARRETRA.EG.StoredProcessIntrNetCommon;
using Xunit;

namespace GARRETRA.EG.StoredProcesses.Tests
{
	/// <summary>
	/// Drives the stored process manager as EGHost does: a new stored process from a task's code
	/// through the wizard, then the same stored process opened again by its name.
	/// </summary>
	public class StoredProcessManagerTests : IDisposable
	{
		/// <summary>
		/// Used wherever reflection reaches private instance members; Field adds DeclaredOnly so it
		/// can walk the base types one at a time.
		/// </summary>
		private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
		/// <summary>
		/// Its &amp;minage reference matches the prompt the wizard adds first, and the tests expect
		/// the saved source to contain this text unchanged.
		/// </summary>
		private const string Code = "proc print data=sashelp.class; where age > &minage; run;";
		/// <summary>
		/// xUnit makes a new instance for each test, so every test gets its own folder and metadata
		/// copy.
		/// </summary>
		private readonly string m_dir = Path.Combine(Path.GetTempPath(), "spm" + Guid.NewGuid().ToString("N"));

		public StoredProcessManagerTests()
		{
			Directory.CreateDirectory(m_dir);
			// Every test starts from the same seed store beside the test binaries, and writes
			// never touch that shipped file.
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "metadata.xml"), Path.Combine(m_dir, "metadata.xml"));
			// Environment variables are process-wide, but xUnit runs the tests of one class one
			// after another, so each test sees only its own folder.
			Environment.SetEnvironmentVariable("GARRETRA_MetadataStore", Path.Combine(m_dir, "metadata.xml"));
			Environment.SetEnvironmentVariable("GARRETRA_ServerFiles", Path.Combine(m_dir, "serverfiles"));
		}

		public void Dispose()
		{
			// The recursive delete also removes the server files and any .garretra file the
			// IntrNet test wrote into the folder.
			Directory.Delete(m_dir, true);
		}

		[Fact]
		public void WizardSavesTheTaskCodeWithPromptsAndTheSheetSavesAChangedNameAndCode()
		{
			// Set inside the lambdas on the STA thread and read only after RunOnSta has joined it.
			string openName = null, sheet = null;
			bool streaming = false, canSave = false;
			object result = null;
			RunOnSta(() =>
			{
				StoredProcessManager manager = new StoredProcessManager();
				manager.Code = Code;
				manager.Name = "Class listing";
				// WizardStep answers each page until Finish, and the result is whatever ShowDialog
				// returns.
				result = Drive(() => manager.ShowDialog(), WizardStep);
				// Read after the wizard closes, so the second pass can reopen the same stored
				// process by this name.
				openName = manager.OpenName;
			});
			Assert.Equal(EStoredProcessManagerResult.Finish, result);
			// The prompt sexval and the group Filters come from the Parameters branch of
			// WizardStep and from its GroupEditor branch.
			string metadata = File.ReadAllText(Path.Combine(m_dir, "metadata.xml"));
			Assert.Contains("Name=\"Class listing\"", metadata);
			Assert.Contains("PropertyName=\"minage\"", metadata);
			Assert.Contains("<PropertyGroup Id=", metadata);
			Assert.Contains("Name=\"Filters\"", metadata);
			Assert.Contains("PropertyName=\"sexval\"", metadata);
			// The test expects the space in the name to become an underscore, under stp/source of
			// the server-files folder.
			string source = Path.Combine(m_dir, "serverfiles", "stp", "source", "Class_listing.garretra");
			Assert.Contains(Code, File.ReadAllText(source));

			RunOnSta(() =>
			{
				StoredProcessManager manager = new StoredProcessManager();
				// Only OpenName is set, so the step below expects the property sheet instead of
				// the wizard.
				manager.OpenName = openName;
				Drive(() => manager.ShowDialog(), form =>
				{
					if (form is GARRETRA.SharedUI.UtilErrorDialog && ((Control)Field(form, "m_Message")).Text.Contains("already exists"))
					{
						// The source file is there: replace it.
						foreach (Control button in ((Control)Field(form, "m_Buttons")).Controls)
							if (button.Text == "&Yes")
								((Button)button).PerformClick();
						// Returning true keeps Drive from treating this dialog as a test failure.
						return true;
					}
					// The sheet != null test makes the sheet's work run once; later ticks while it
					// closes do nothing.
					if (form.GetType().Name != "StoredProcessPropertySheet" || sheet != null)
						return false;
					StpIntrnetCommon app = (StpIntrnetCommon)Field(form, "m_commonApp");
					// GetAllParameters is non-public and returns a Hashtable, whose key order is
					// not fixed; the Replace before the assertion evens that out.
					sheet = app.Name + "|" + string.Join(",", new ArrayList(((Hashtable)app.GetType().GetMethod("GetAllParameters", Any).Invoke(app, null)).Keys).ToArray()) + "|" + app.ServerSideGARRETRACode;
					// Each page as the user opens it: the output type shown, then a new name and code.
					object outputs = Show(form, "m_OutputOptions");
					// Read before anything is changed, so it shows the output type saved by the
					// wizard.
					streaming = ((RadioButton)Field(outputs, "btnStreaming")).Checked;
					((TextBox)Field(Show(form, "m_NameAndDescription"), "txtName")).Text = "Class listing v2";
					((Control)Field(Show(form, "m_ProvideGARRETRACode"), "garretraCodeEditor")).Text = Code + "\n/* changed */";
					Button save = (Button)Field(form, "_OK");
					canSave = save.Enabled;
					// Queued so it runs after the tick handler returns; if Save is disabled the
					// sheet is closed instead, so ShowDialog still returns and canSave fails the
					// test.
					form.BeginInvoke(canSave ? (MethodInvoker)save.PerformClick : form.Close);
					return true;
				});
			});
			// Either key order passes: "Class listing|sexval,minage|…" is rewritten to the
			// minage,sexval order.
			Assert.Equal("Class listing|minage,sexval|" + Code, sheet.Replace("sexval,minage", "minage,sexval"));
			Assert.True(streaming);
			Assert.True(canSave);
			// Shows the sheet wrote the new name and code back to the same metadata and source
			// path.
			Assert.Contains("Name=\"Class listing v2\"", File.ReadAllText(Path.Combine(m_dir, "metadata.xml")));
			Assert.Contains("/* changed */", File.ReadAllText(source));
		}

		[Fact]
		public void WizardFinishedBeforeTheOutputOptionsPageSavesAStreamingStoredProcess()
		{
			object result = null;
			bool finished = false;
			RunOnSta(() =>
			{
				StoredProcessManager manager = new StoredProcessManager();
				manager.Code = Code;
				manager.Name = "Class listing";
				result = Drive(() => manager.ShowDialog(), form =>
				{
					// Finish on the parameters page, once the location and server are set.
					if (form.GetType().Name != "StoredProcessWizard" || form.GetType().GetProperty("ActivePage").GetValue(form, null).GetType().Name != "Parameters")
						return WizardStep(form);
					// The finished flag queues the Finish click only once; later ticks on the same
					// page just return true.
					if (!finished)
						form.BeginInvoke((MethodInvoker)((Button)Field(form, "m_FinishBtn")).PerformClick);
					// The assignment yields true, so this tick stops here.
					return finished = true;
				});
			});
			Assert.Equal(EStoredProcessManagerResult.Finish, result);
			// Finishing before the OutputOptions page must still store the streaming report type.
			Assert.Contains("ReportType=\"SPResultsStream\"", File.ReadAllText(Path.Combine(m_dir, "metadata.xml")));
		}

		/// <summary>Shows a page of the property sheet as choosing it in the list does.</summary>
		private static object Show(Form sheet, string page)
		{
			object panel = Field(sheet, page);
			// ShowPanel is taken from GARRETRAPanelStack and called on the sheet, so this works
			// only if the sheet derives from that type.
			typeof(GARRETRA.SharedUI.Panels.GARRETRAPanelStack).GetMethod("ShowPanel", Any).Invoke(sheet, new object[] { panel });
			return panel;
		}

		[Fact]
		public void IntrNetWizardMakesTheTasksApplicationAndTheSheetReopensIt()
		{
			// As EGHost hands a task to the IntrNet manager: its program, name and the task itself.
			RemoteAppIntrNetData data = new RemoteAppIntrNetData();
			data.Name = "Class listing";
			data.GARRETRACode = Code;
			data.Task = new GARRETRA.Shared.AddIns.Management.AddInProxy(new GARRETRA.Shared.AddIns.AddInModel());
			object result = null;
			string pages = string.Empty, sheet = null;
			RunOnSta(() =>
			{
				// data is passed by ref, so the settings the wizard writes into it are there for
				// the second call.
				result = Drive(() => new IntrNetAppManager().ShowWizard(ref data), form =>
				{
					if (form.GetType().Name != "StoredProcessWizard")
						return false;
					object page = form.GetType().GetProperty("ActivePage").GetValue(form, null);
					// Records the active page on each tick; the assertion checks only that the
					// first three pages come in this order.
					pages += page.GetType().Name + " ";
					if (page.GetType().Name == "SourceCodeLocation")
						((ComboBox)Field(page, "cbxPath")).Text = m_dir;
					Button next = (Button)Field(form, "m_NextBtn");
					// Next while it is enabled, otherwise Finish, so the wizard runs to its end.
					form.BeginInvoke((MethodInvoker)(next.Enabled ? (MethodInvoker)next.PerformClick : ((Button)Field(form, "m_FinishBtn")).PerformClick));
					return true;
				});
			});
			Assert.Equal(EStoredProcessManagerResult.Finish, result);
			Assert.StartsWith("NameAndDescription TaskCodeOptions SourceCodeLocation ", pages);
			Assert.Contains(Code, File.ReadAllText(Path.Combine(m_dir, data.Name + ".garretra")));
			// The saved settings must carry the chosen folder, so the second ShowWizard can find
			// the application again.
			Assert.Contains(m_dir, data.SerializedSettings);

			RunOnSta(() =>
			{
				Drive(() => new IntrNetAppManager().ShowWizard(ref data), form =>
				{
					if (form.GetType().Name != "StoredProcessPropertySheet")
						return false;
					StpIntrnetCommon app = (StpIntrnetCommon)Field(form, "m_commonApp");
					// IsDerivedFromTask is expected to be True because data.Task was set before
					// the first call.
					sheet = app.Name + "|" + app.IsDerivedFromTask + "|" + app.ServerSideGARRETRACode;
					form.Close();
					return true;
				});
			});
			Assert.Equal("Class listing|True|" + Code, sheet);
		}

		[Fact]
		public void CodeChangedToUseTheChartWidthGetsItsMacroVariable()
		{
			GARRETRA.EG.IntrNet.API.IntrNetApp app = new GARRETRA.EG.IntrNet.API.IntrNetApp();
			app.Name = "Class chart";
			app.ServerSideGARRETRACode = Code;
			// A second assignment that adds a reference to &_EGCHARTWIDTH is expected to add a
			// %LET for it to SourceCode, with 640 as the value.
			app.ServerSideGARRETRACode = "goptions hsize=&_EGCHARTWIDTH; " + Code;
			Assert.Contains("%LET _EGCHARTWIDTH=640;", app.SourceCode);
		}

		[Fact]
		public void DeleteKeyOnTheTopGroupRowLeavesTheParameters()
		{
			GARRETRA.EG.IntrNet.API.IntrNetApp app = new GARRETRA.EG.IntrNet.API.IntrNetApp();
			app.ServerSideGARRETRACode = Code;
			// The one parameter is placed in the top group before the page is built, so the list
			// has a group row and a parameter row.
			app.ParameterGroup.CreateNewParameter("Minimum age", "minage", "", Types.Integer, Attributes.UserVisible, new ParameterTags());
			Exception thrown = null;
			RunOnSta(() =>
			{
				// The page type is looked up by name and created with the app as its only
				// constructor argument, using non-public binding.
				Control page = (Control)Activator.CreateInstance(typeof(StoredProcessManager).Assembly.GetType("GARRETRA.EG.StoredProcesses.UI.Pages.Parameters"), Any, null, new object[] { app }, null);
				Form host = new Form();
				host.Controls.Add(page);
				bool pressed = false;
				Drive(() => host.ShowDialog(), form =>
				{
					// Setting DialogResult on a modal form closes it, which confirms the delete.
					if (form is GARRETRA.SharedUI.ConfirmDeleteDialog)
					{
						form.DialogResult = DialogResult.Yes;
						return true;
					}
					if (form != host || pressed)
						return false;
					pressed = true;
					// The overload with no parameters is picked, so the ListView is filled from
					// the app before a row is selected.
					page.GetType().GetMethod("updateParameterList", Any, null, Type.EmptyTypes, null).Invoke(page, null);
					ListView list = (ListView)Field(page, "tlvParameters");
					list.Items[0].Selected = true;
					// The Delete key on the top group row, confirmed; then the form closes.
					MethodInfo keyUp = page.GetType().GetMethod("tlvParameters_KeyUp", Any);
					// The handler runs in a queued call, so the confirm dialog's modal loop starts
					// after this tick and later ticks can answer it. The host is closed even if
					// the handler throws.
					host.BeginInvoke((MethodInvoker)(() =>
					{
						try { keyUp.Invoke(page, new object[] { list, new KeyEventArgs(Keys.Delete) }); }
						catch (TargetInvocationException e) { thrown = e.InnerException; }
						host.Close();
					}));
					return true;
				});
			});
			Assert.Null(thrown);
			// One parameter left shows the delete on the top group row removed nothing.
			Assert.Equal(1, app.ParameterGroup.Parameters.Count);
		}

		[Fact]
		public void EditedParameterWithAnInvalidDefaultStaysInItsGroup()
		{
			GARRETRA.EG.IntrNet.API.IntrNetApp app = new GARRETRA.EG.IntrNet.API.IntrNetApp();
			app.ServerSideGARRETRACode = Code;
			GARRETRA.BI.StoredProcess.Parameters.DesignTime.Parameter minage = app.ParameterGroup.CreateNewParameter("Minimum age", "minage", "", Types.Integer, Attributes.UserVisible, new ParameterTags());
			RunOnSta(() =>
			{
				// Built with the app and an existing parameter, so the editor edits minage instead
				// of adding a new one.
				Form editor = (Form)Activator.CreateInstance(typeof(StoredProcessManager).Assembly.GetType("GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs.ParameterEditor"), Any, null, new object[] { app, minage }, null);
				bool saved = false;
				Drive(() => editor.ShowDialog(), form =>
				{
					// Here the error dialog is the expected outcome, so the step handles it itself
					// and Drive records no error.
					if (form is GARRETRA.SharedUI.UtilErrorDialog)
					{
						// The default is refused: the user reads why and leaves the editor.
						form.Close();
						editor.BeginInvoke((MethodInvoker)editor.Close);
						return true;
					}
					if (form != editor || saved)
						return false;
					saved = true;
					((CheckBox)Field(editor, "ckbxUseDefaultValue")).Checked = true;
					((TextBox)Field(editor, "defaultValue")).Text = "ten";
					editor.BeginInvoke((MethodInvoker)((Button)Field(editor, "btnAddSave")).PerformClick);
					return true;
				});
			});
			// A count of 1 means the failed save neither removed the parameter nor added a copy of
			// it.
			Assert.Equal(1, app.ParameterGroup.Parameters.Count);
		}

		/// <summary>
		/// One step of a user going through the wizard: on the location page the folder is picked
		/// from the list, on the execution page the first server and its source folder, on the
		/// parameters page one prompt is added, on the outputs page streaming is chosen; then Next,
		/// or Finish on the last page.
		/// </summary>
		private static bool WizardStep(Form form)
		{
			// Opened by mitmAddGroup_Click; the name Filters is checked later in the metadata.
			if (form.GetType().Name == "GroupEditor")
			{
				((TextBox)Field(form, "txtName")).Text = "Filters";
				((Button)Field(form, "btnOK")).PerformClick();
				return true;
			}
			// Opened by mitmAddParameter_Click on the Parameters page.
			if (form.GetType().Name == "ParameterEditor")
			{
				ParameterGroupStep(form);
				return true;
			}
			// Returning false lets Drive go on to older forms and to its error dialog check.
			if (form.GetType().Name != "StoredProcessWizard")
				return false;
			object page = form.GetType().GetProperty("ActivePage").GetValue(form, null);
			StpIntrnetCommon app = (StpIntrnetCommon)Field(form, "m_commonApp");
			switch (page.GetType().Name)
			{
				case "MetadataLocation":
					ComboBox location = (ComboBox)Field(page, "sdsvwLocation");
					// This path must exist in the seed metadata copy; otherwise FindStringExact
					// returns -1 and nothing is selected.
					location.SelectedIndex = location.FindStringExact("//Foundation/Shared Data/MyStoredProcesses/DotNetStoredProcesses");
					// Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
					// the protected raiser is called to run the page's handler.
					location.GetType().GetMethod("OnSelectionChangeCommitted", Any).Invoke(location, new object[] { EventArgs.Empty });
					break;
				case "ExecutionEnvironment":
					app.LogicalServer = app.MetadataRepository.GetMDLogicalServers()[0];
					app.SourceCodeDirectory = app.LogicalServer.SourceCodeDirectories[0];
					// Called again so the page shows the server and folder that were just set on
					// the app.
					page.GetType().GetMethod("BeforeDisplay").Invoke(page, null);
					break;
				case "Parameters":
					// A prompt through the parameter editor, then a group and a prompt in it.
					string add = app.ParameterGroup.Parameters.Count == 0 ? "mitmAddParameter_Click"
						: app.ParameterGroup.ParameterGroups.Count == 0 ? "mitmAddGroup_Click"
						: app.ParameterGroup.ParameterGroups[0].Parameters.Count == 0 ? "mitmAddParameter_Click" : null;
					if (add != null)
					{
						MethodInfo click = page.GetType().GetMethod(add, Any);
						// The handler opens a modal editor, so it is queued; returning true ends
						// the tick while the wizard stays on this page.
						form.BeginInvoke((MethodInvoker)(() => click.Invoke(page, new object[] { null, EventArgs.Empty })));
						return true;
					}
					break;
				case "OutputOptions":
					((RadioButton)Field(page, "btnStreaming")).Checked = true;
					break;
			}
			Button next = (Button)Field(form, "m_NextBtn");
			Button finish = (Button)Field(form, "m_FinishBtn");
			form.BeginInvoke((MethodInvoker)(next.Enabled ? (MethodInvoker)next.PerformClick : finish.PerformClick));
			return true;
		}

		/// <summary>
		/// The parameter editor as the user fills it: the first prompt in the top group, the next
		/// in the group made after it; Close once it has added one.
		/// </summary>
		private static void ParameterGroupStep(Form editor)
		{
			// cmbxFolderSelector lists the groups a prompt can go into.
			StpIntrnetCommon app = (StpIntrnetCommon)Field(editor, "m_commonApp");
			ComboBox groups = (ComboBox)Field(editor, "cmbxFolderSelector");
			// The first prompt goes into the top group, whose selection is left as it is.
			if (app.ParameterGroup.Parameters.Count == 0)
			{
				((TextBox)Field(editor, "garretraVariableName")).Text = "minage";
				((TextBox)Field(editor, "parameterName")).Text = "Minimum age";
				((TextBox)Field(editor, "description")).Text = "Lowest age listed";
				((ComboBox)Field(editor, "typeList")).SelectedItem = "Integer";
			}
			else if (app.ParameterGroup.ParameterGroups.Count == 1 && app.ParameterGroup.ParameterGroups[0].Parameters.Count == 0 && groups.Items.Count == 2)
			{
				// Two items means the top group plus Filters, so index 1 puts sexval into Filters.
				groups.SelectedIndex = 1;
				((TextBox)Field(editor, "garretraVariableName")).Text = "sexval";
				((TextBox)Field(editor, "parameterName")).Text = "Sex";
			}
			else
			{
				((Button)Field(editor, "closeBtn")).PerformClick();
				return;
			}
			((Button)Field(editor, "btnAddSave")).PerformClick();
		}

		/// <summary>
		/// Runs the call while a timer hands the manager's open form to the step; an error dialog
		/// fails the test with its message.
		/// </summary>
		private static object Drive(Func<object> call, Func<Form, bool> step)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			string error = null;
			// Each tick acts on at most one form, so a click queued by a step runs before the next
			// tick looks again.
			timer.Interval = 300;
			timer.Tick += delegate
			{
				// The newest form first: a dialog is answered before the form under it.
				for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
				{
					Form form = Application.OpenForms[i];
					// Only the first form a step claims is handled on each tick.
					if (step(form))
						return;
					if (form is GARRETRA.SharedUI.UtilErrorDialog)
					{
						// An error dialog no step claimed is recorded and closed, so the blocking
						// call can return; the assertion after the call then fails.
						error = ((Control)Field(form, "m_Message")).Text + " " + ((Control)Field(form, "m_Details")).Text;
						form.Close();
						return;
					}
				}
			};
			timer.Start();
			// Ticks are dispatched by the modal loop of this call, on this same thread.
			object result = call();
			timer.Stop();
			Assert.Null(error);
			return result;
		}

		private static object Field(object target, string name)
		{
			// GetField does not return private fields declared on base types, so each type in the
			// chain is searched with DeclaredOnly.
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, Any | BindingFlags.DeclaredOnly);
				if (field != null)
					return field.GetValue(target);
			}
			// A renamed or missing field fails with the type name and the field name.
			throw new MissingFieldException(target.GetType().Name, name);
		}

		private static void RunOnSta(Action action)
		{
			Exception failure = null;
			Thread thread = new Thread(() =>
			{
				try { action(); }
				catch (Exception e) { failure = e; }
			});
			// WinForms dialogs need a single-threaded apartment, which the xUnit worker thread is
			// not given here.
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
			// Rethrowing on the test thread, with the original as the inner exception, reports
			// assertion failures from the STA thread as test failures.
			if (failure != null)
				throw new Exception(failure.Message, failure);
		}
	}
}
