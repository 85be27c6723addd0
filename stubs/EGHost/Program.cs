// Stands in for the suite's main program: a console start that loads one task add-in over a CSV
// file, prints the program it generates and the output data it declares, and can open its dialog,
// restore, migrate and save its state.
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using GARRETRA.CommandLine;
using GARRETRA.Shared.AddIns;

namespace EGHost
{
	public static class Program
	{
		private const string Usage = "Usage: EGHost <task assembly path or name> [-data:file.csv] [-state:saved.xml | -migrate:old.xml] [-view:panels|wizard] [-show] [-save:out.xml] [-newstoredprocess] [-intrnetapp:app.xml]\n       EGHost -openstoredprocess:<open name>";

		[STAThread]
		public static int Main(string[] args)
		{
			Arguments valid = new Arguments(
				new Argument("data", 1, ArgumentTypes.String),
				new Argument("state", 2, ArgumentTypes.String),
				new Argument("migrate", 1, ArgumentTypes.String),
				new Argument("show", 2, ArgumentTypes.Boolean),
				new Argument("view", 1, ArgumentTypes.Keyword, new Keyword("panels", 1), new Keyword("wizard", 1)),
				new Argument("save", 2, ArgumentTypes.String),
				new Argument("newstoredprocess", 1, ArgumentTypes.Boolean),
				new Argument("intrnetapp", 1, ArgumentTypes.String),
				new Argument("openstoredprocess", 1, ArgumentTypes.String));
			Parser parser = new Parser(valid, 1, false);
			Arguments found;
			if (!parser.Parse(args, out found))
				return Fail(parser.ParseErrorMessage);
			if (found.Contains("openstoredprocess"))
			{
				// The stored process is opened by its name; no task is loaded.
				try
				{
					Console.Write(StoredProcessHost.Open(found["openstoredprocess"].StringValue));
					return 0;
				}
				catch (HostException e)
				{
					return Fail(e.Message);
				}
			}
			if (found.FreeStrings.Count == 0)
				return Fail(Usage);
			if (found.Contains("state") && found.Contains("migrate"))
				return Fail("Give -state or -migrate, not both.");
			CsvConsumer consumer = null;
			try
			{
				consumer = new CsvConsumer(found.Contains("data") ? CsvData.Read(found["data"].StringValue) : null);
				ISASTaskAddIn addIn = TaskHost.Load((string)found.FreeStrings[0]);
				ISASTask task = TaskHost.Connect(addIn, consumer);
				if (found.Contains("state"))
					TaskHost.Restore(task, File.ReadAllText(found["state"].StringValue), false);
				else if (found.Contains("migrate"))
					TaskHost.Restore(task, File.ReadAllText(found["migrate"].StringValue), true);
				if (found.Contains("view"))
					TaskHost.ChooseView(task, found["view"].KeywordValue == "wizard");
				if (found["show"].BooleanValue)
				{
					// Cancel leaves the task as it was before the dialog opened.
					string before = task.XmlState;
					if (task.Show(null) == ShowResult.Canceled)
						task.XmlState = before;
				}
				Console.Write(TaskHost.Print(task));
				if (found["newstoredprocess"].BooleanValue)
					Console.Write(StoredProcessHost.CreateFromTask(task, consumer.Data));
				if (found.Contains("intrnetapp"))
					Console.Write(StoredProcessHost.IntrNetFromTask(task, consumer.Data, found["intrnetapp"].StringValue));
				if (found.Contains("save"))
					File.WriteAllText(found["save"].StringValue, task.XmlState);
				task.Terminate();
				addIn.Disconnect();
				return 0;
			}
			catch (TargetInvocationException e) when (e.InnerException is XmlException)
			{
				return Fail(e.InnerException.Message);
			}
			catch (Exception e) when (e is HostException || e is IOException || e is UnauthorizedAccessException || e is XmlException)
			{
				return Fail(e.Message);
			}
			finally
			{
				if (consumer != null)
					consumer.Dispose();
			}
		}

		private static int Fail(string message)
		{
			Console.Error.WriteLine("EGHost: " + message);
			return 1;
		}
	}
}
