/*
 * Starts the explorer through its non-public static Main on an STA thread while a second thread
 * drives the windows. The second thread makes the main form's paint handler throw, reads the error
 * dialog that appears and closes it. It then reads the server tree built from a definitions file
 * and closes the main form, so Main can return. Results come back through captured locals, which
 * are checked after both threads have joined.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GARRETRA.EG.SDS.Dialogs;
using GARRETRA.EG.SDS.Model;
using Xunit;

namespace GARRETRA.EG.SDS.SEGExplorer.Tests
{
	public class ExplorerTests
	{
		static ExplorerTests()
		{
			// Written once before any test runs, next to the test binaries. Alpha has two
			// libraries and Beta none, which matches the expected "Alpha:WORK,SALES" and "Beta:".
			System.IO.File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test-servers.xml"),
				"<ServerDefinitions>" +
				"<Server name='Alpha' host='localhost'><Library name='WORK' statement='LIBNAME WORK BASE \"/tmp\";'/><Library name='SALES'/></Server>" +
				"<Server name='Beta' host='localhost'/>" +
				"</ServerDefinitions>");
		}

		static void OnUIThread(ThreadStart body)
		{
			Exception failure = null;
			// An exception thrown by the body is caught and rethrown on the calling thread, so the
			// test sees it.
			Thread thread = new Thread(delegate ()
			{
				try { body(); }
				catch (Exception e) { failure = e; }
			});
			// Windows Forms needs a single-threaded apartment.
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			Assert.True(thread.Join(60000), "the UI thread did not end");
			if (failure != null)
				throw new Exception("on the UI thread", failure);
		}

		static T WaitForForm<T>() where T : Form
		{
			// Polls 600 times at 100 ms, about 60 s. It waits for a created handle because Invoke
			// and BeginInvoke need one.
			for (int i = 0; i < 600; i++)
			{
				T form = Application.OpenForms.OfType<T>().FirstOrDefault();
				if (form != null && form.IsHandleCreated)
					return form;
				Thread.Sleep(100);
			}
			throw new TimeoutException(typeof(T).Name + " did not open");
		}

		// One App.Main run for both: under Mono, Application.Run on a second UI thread of the
		// process need not return after its main form closes.
		[Fact]
		public void MainFormListsTheDefinedServersAndAnExceptionOnTheUIThreadReachesErrorMessageBox()
		{
			MethodInfo main = typeof(App).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
			string[] listed = null;
			string shown = null;
			Thread waiter = new Thread(delegate ()
			{
				try
				{
					MainForm mainForm = WaitForForm<MainForm>();
					// A paint handler, like any event of the window, runs in the window's message loop.
					mainForm.BeginInvoke(new MethodInvoker(delegate
					{
						PaintEventHandler fail = null;
						// The handler removes itself before throwing, so only the first paint
						// fails.
						fail = delegate { mainForm.Paint -= fail; throw new InvalidOperationException("thrown on the UI thread"); };
						mainForm.Paint += fail;
						mainForm.Invalidate();
					}));
					ErrorMessageBox box = WaitForForm<ErrorMessageBox>();
					box.Invoke(new MethodInvoker(delegate
					{
						// Takes the title, then the first line of each control's text, giving
						// "title|exception|message|OK".
						shown = box.Text + "|" + string.Join("|", box.Controls.Cast<Control>().Select(c => c.Text.Split('\n')[0].Trim()));
						box.Close();
					}));
					// Touches the main form only after the dialog has gone.
					while (Application.OpenForms.OfType<ErrorMessageBox>().Any())
						Thread.Sleep(100);
					mainForm.Invoke(new MethodInvoker(delegate
					{
						listed = ((TreeView)mainForm.Controls["tvServers"]).Nodes.Cast<TreeNode>()
							.Select(n => n.Text + ":" + string.Join(",", n.Nodes.Cast<TreeNode>().Select(l => l.Text)))
							.ToArray();
						mainForm.Close();
					}));
				}
				catch (Exception e)
				{
					// A failure here lands in shown, so the last assertion reports it.
					shown = e.ToString();
				}
			});
			waiter.Start();
			// Blocks until Main returns after the main form closes.
			OnUIThread(delegate { main.Invoke(null, null); });
			Assert.True(waiter.Join(60000));
			Assert.Equal(new[] { "Alpha:WORK,SALES", "Beta:" }, listed);
			Assert.Equal("GARRETRA Enterprise Guide Explorer|System.InvalidOperationException: thrown on the UI thread|thrown on the UI thread|OK", shown);
		}
	}
}
