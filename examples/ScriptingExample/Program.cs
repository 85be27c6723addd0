using System;
using System.IO;
using GARRETRA.EG.Scripting;

namespace ScriptingExample
{
	/// <summary>
	/// Does what a script does with the automation object model: makes a new project, adds a code
	/// item, runs it, saves the project as Example.gprj in the current folder, opens it again, and
	/// lists its items, the code's log and the parameters of its stored processes. Given a file
	/// (ScriptingExample FILE), it only opens that project and lists it.
	/// </summary>
	public class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			string file = Path.GetFullPath(args.Length > 0 ? args[0] : "Example.gprj");
			ISASEGApplication app = new Application();
			try
			{
				ISASEGProject project;
				if (args.Length == 0)
				{
					project = app.New();
					ISASEGCode code = project.CodeCollection.Add();
					code.Server = "Local";
					code.Text = "data work.squares;\n  do x = 1 to 5; y = x * x; output; end;\nrun;";
					code.Run();
					project.SaveAs(file);
					project.Close();
				}

				project = app.Open(file, "");
				Console.WriteLine("Project {0} ({1})", project.Name, project.Path);
				foreach (ISASEGItem item in project.ProjectItems)
				{
					Console.WriteLine("  {0} ({1})", item.Name, (SASEGItemType)item.Type);
				}
				foreach (ISASEGCode opened in project.CodeCollection)
				{
					Console.WriteLine("Log of {0}:", opened.Name);
					Console.WriteLine(opened.Log == null ? "(not run)" : opened.Log.Text);
				}
				foreach (ISASEGStoredProcess storedProcess in project.StoredProcessCollection)
				{
					foreach (ISASEGStoredProcessParameter parameter in storedProcess.Parameters)
					{
						Console.WriteLine("Parameter {0} of {1}: \"{2}\", default {3}, value {4}", parameter.GARRETRAVariableName, storedProcess.Name, parameter.UserPrompt, parameter.DefaultValue, parameter.Value);
					}
				}
				project.Close();
				return 0;
			}
			catch (ScriptingException ex)
			{
				Console.Error.WriteLine("Scripting error 0x{0:X8}: {1}", ex.HResult, ex.Message);
				return 1;
			}
			finally
			{
				// A failed open leaves the project's hidden flow window running until it is closed.
				if (app.Project != null)
				{
					app.Project.Close();
				}
				app.Quit();
			}
		}
	}
}
