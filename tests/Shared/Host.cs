// Shared by the task test projects (linked in by tests/Directory.Build.props): runs a task as
// EGHost does, writes saved states, and finds the controls a user works with.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EGHost;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.Shared.AddIns;

namespace GARRETRA.EG.Tasks
{
	static class Host
	{
		/// <summary>The CSV text as the data EGHost's -data gives the task.</summary>
		public static CsvConsumer Data(string name, string csv)
		{
			return new CsvConsumer(new CsvData(name, new StringReader(csv)));
		}

		/// <summary>What EGHost prints for the task connected to the data with the state restored.</summary>
		public static string Run(ISASTaskAddIn addIn, CsvConsumer data, string xmlState)
		{
			ISASTask task = TaskHost.Connect(addIn, data);
			if (xmlState != null)
				TaskHost.Restore(task, xmlState, false);
			return TaskHost.Print(task);
		}

		/// <summary>Whether the task's code can run (GARRETRACodeValidity), and why not.</summary>
		public static bool Valid(TaskModel task, out string reason)
		{
			bool valid;
			task.GARRETRACodeValidity(out valid, out reason);
			return valid;
		}

		public static string State(string roles, string properties, string version = "3.0")
		{
			return "<TaskState Version=\"" + version + "\"><Roles>" + roles + "</Roles><Properties>" + properties + "</Properties></TaskState>";
		}

		/// <summary>A role holding the columns named (apart by spaces).</summary>
		public static string Role(string name, string vars)
		{
			string xml = "<Role Name=\"" + name + "\">";
			foreach (string v in vars.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
				xml += "<Variable Name=\"" + v + "\"/>";
			return xml + "</Role>";
		}

		public static string P(string name, string value)
		{
			return "<Property Name=\"" + name + "\" Value=\"" + value + "\"/>";
		}

		public static string G(string name, params string[] members)
		{
			return "<Property Name=\"" + name + "\">" + string.Concat(members) + "</Property>";
		}

		public static int Count(string code, string piece)
		{
			return Regex.Matches(code, Regex.Escape(piece)).Count;
		}

		/// <summary>The first control of the type under the control that matches.</summary>
		public static T Find<T>(Control parent, Predicate<T> match) where T : Control
		{
			foreach (Control c in parent.Controls)
			{
				T found = c is T && match((T)c) ? (T)c : Find(c, match);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>The first control of the type under the control, of that text (its &amp; left out) or name when one is given.</summary>
		public static T Find<T>(Control parent, string text = null) where T : Control
		{
			return Find<T>(parent, c => text == null || c.Text.Replace("&", "") == text || c.Name == text);
		}

		/// <summary>The combo box of the task property's smart control.</summary>
		public static ComboBox Combo(Control parent, string property)
		{
			return Find<ComboBox>(Find<GARRETRAComboBox>(parent, c => c.Property != null && c.Property.Name == property));
		}

		/// <summary>Shows the task as EGHost -show does; once a window with the button opens, the user's steps run on it.</summary>
		public static ShowResult Show(ISASTask task, string button, Action<Form, Button> steps)
		{
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					Button found = Find<Button>(form, button);
					if (found == null)
						continue;
					timer.Stop();
					steps(form, found);
					return;
				}
			};
			timer.Start();
			return task.Show(null);
		}

		/// <summary>Shows each panel of the dialog as a user does, through its list; the panels' titles.</summary>
		public static string ShowEach(TaskDialog dialog, TaskView view)
		{
			string titles = "";
			for (int i = 0; i < dialog.Controls.OfType<ListBox>().First().Items.Count; i++)
			{
				ShowPanel(dialog, i);
				titles += view.Panels[i].Title + "|";
			}
			return titles;
		}

		/// <summary>Shows the panel at that place in the dialog's list, as a user picks it there.</summary>
		public static void ShowPanel(Form dialog, int index)
		{
			dialog.Controls.OfType<ListBox>().First().SelectedIndex = index;
		}

		/// <summary>Shows the dialog (buttons click only when shown) and closes each other window it opens, as a user answers a task's note.</summary>
		public static Timer ShowAnsweringNotes(Form dialog)
		{
			dialog.Show();
			Timer ok = new Timer();
			ok.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
					if (f != dialog)
						f.Close();
			};
			ok.Start();
			return ok;
		}

		/// <summary>On the roles page, gives the column to the role as a user does (the role, the column, then ">"); the column's place in the list.</summary>
		public static int Give(Control page, string role, string column)
		{
			ListBox[] lists = page.Controls.OfType<ListBox>().ToArray();
			lists[1].SelectedIndex = lists[1].FindString(role);
			lists[0].SelectedIndex = lists[0].FindStringExact(column);
			Find<Button>(page, ">").PerformClick();
			return lists[0].SelectedIndex;
		}
	}
}
