// Stands in for the suite's main program: how it loads a task add-in, connects it to the data,
// restores or migrates its saved state, and reads back its program and output data.
using System;
using System.IO;
using System.Reflection;
using System.Text;
using GARRETRA.Shared.AddIns;

namespace EGHost
{
	/// <summary>
	/// A fault that EGHost reports in one line.
	/// </summary>
	public class HostException : Exception
	{
		public HostException(string message) : base(message) { }
	}

	public static class TaskHost
	{
		public const string Language = "en-US";

		/// <summary>
		/// Loads the assembly from a path, or by name from EGHost's folder, and creates its public
		/// class that implements ISASTaskAddIn.
		/// </summary>
		public static ISASTaskAddIn Load(string assembly)
		{
			string path = assembly;
			if (!File.Exists(path))
			{
				path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, assembly.EndsWith(".dll", StringComparison.OrdinalIgnoreCase) ? assembly : assembly + ".dll");
				if (!File.Exists(path))
					throw new HostException(string.Format("Task assembly {0} not found.", assembly));
			}
			foreach (Type type in Assembly.LoadFrom(Path.GetFullPath(path)).GetExportedTypes())
			{
				if (type.IsClass && !type.IsAbstract && typeof(ISASTaskAddIn).IsAssignableFrom(type) && typeof(ISASTask).IsAssignableFrom(type))
					return (ISASTaskAddIn)Activator.CreateInstance(type);
			}
			throw new HostException(string.Format("{0} has no public task add-in class.", assembly));
		}

		/// <summary>
		/// Sets the language, connects the task to the consumer and initializes it.
		/// </summary>
		public static ISASTask Connect(ISASTaskAddIn addIn, CsvConsumer consumer)
		{
			if (consumer.Data != null)
				consumer.Data.Sink = addIn as ISASTaskDataAccessorSink;
			addIn.Language = Language;
			if (!addIn.Connect(consumer))
				throw new HostException("The task refused the connection.");
			ISASTask task = (ISASTask)addIn;
			if (!task.Initialize())
				throw new HostException("The task did not initialize.");
			return task;
		}

		/// <summary>
		/// Turns a saved state of a task older than version 3 into the current form, through the
		/// task's own ProcessPre3TaskStateXML, as the main program does for an old project.
		/// </summary>
		public static string Migrate(ISASTask task, string xmlPre3)
		{
			MethodInfo method = task.GetType().GetMethod("ProcessPre3TaskStateXML", new Type[] { typeof(string), typeof(string).MakeByRefType(), typeof(string).MakeByRefType() });
			if (method == null)
				throw new HostException("The task has no migration of older saved states.");
			ISASTaskDescription description = task as ISASTaskDescription;
			string guid = description != null ? description.Clsid : string.Empty;
			object[] args = new object[] { xmlPre3, guid, null };
			// As the main program does, the old state is converted by an instance of its own, which
			// connects with no host; the connected task then takes the result.
			method.Invoke(Activator.CreateInstance(task.GetType()), args);
			string xml3 = (string)args[2];
			string guid3 = (string)args[1];
			// The task answers with an error message and no GUID, or with no state and the GUID of
			// the task that the old state belongs to.
			if (guid3 == null)
				throw new HostException(xml3);
			if (xml3 == null)
				throw new HostException(string.Format("The old state belongs to the task {0}.", guid3));
			return xml3;
		}

		/// <summary>
		/// Restores a saved state (migrated first when it is older); a state the task refuses (a
		/// value out of a property's bounds...) is a fault EGHost reports in one line.
		/// </summary>
		public static void Restore(ISASTask task, string xml, bool migrate)
		{
			try
			{
				task.XmlState = migrate ? Migrate(task, xml) : xml;
			}
			catch (Exception e) when (!(e is HostException || e is System.Xml.XmlException))
			{
				Exception cause = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
				if (cause is System.Xml.XmlException)
					throw cause;
				throw new HostException("The saved state was not restored: " + string.Join(" ", cause.Message.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)));
			}
		}

		/// <summary>
		/// Makes the view asked for (its wizard, or its dialog of panels) the task's active view,
		/// through the task SDK's Views.ActiveView, as the main program's user chooses the view a
		/// task opens in.
		/// </summary>
		public static void ChooseView(ISASTask task, bool wizard)
		{
			MethodInfo ensure = task.GetType().GetMethod("EnsureViews", Type.EmptyTypes);
			PropertyInfo views = task.GetType().GetProperty("Views");
			if (ensure == null || views == null)
				throw new HostException("The task has no views to choose from.");
			try
			{
				// The views hold controls: they need a display, as -show does.
				ensure.Invoke(task, null);
			}
			catch (TargetInvocationException e)
			{
				Exception cause = e;
				while (cause.InnerException != null)
					cause = cause.InnerException;
				throw new HostException("The task's views were not made: " + cause.Message.Split('\n')[0]);
			}
			object collection = views.GetValue(task, null);
			Type type = collection.GetType();
			object chosen = null;
			if (wizard)
				chosen = type.GetProperty("WizardView").GetValue(collection, null);
			else
				foreach (object v in (System.Collections.IEnumerable)collection)
					if (v.GetType().GetProperty("Wizard").GetValue(v, null) == null)
					{
						chosen = v;
						break;
					}
			if (chosen == null)
				throw new HostException(wizard ? "The task has no wizard view." : "The task has no view of panels.");
			type.GetProperty("ActiveView").SetValue(collection, chosen, null);
		}

		/// <summary>
		/// The task's program (or, for a task that writes none, the XML result it returns
		/// instead), then a line for each output data set it declares.
		/// </summary>
		public static string Print(ISASTask task)
		{
			StringBuilder text = new StringBuilder(task.GarretraCode);
			MethodInfo xmlResult = task.GetType().GetMethod("GARRETRAXmlResult", Type.EmptyTypes);
			if (text.Length == 0 && xmlResult != null)
				text.Append((string)xmlResult.Invoke(task, null));
			if (text.Length > 0 && text[text.Length - 1] != '\n')
				text.AppendLine();
			for (int i = 0; i < task.OutputDataCount; i++)
			{
				string source, label;
				OutputData kind = task.OutputDataInfo(i, out source, out label);
				text.AppendFormat("Output data {0}: {1} ({2}) {3}", i + 1, source, kind, label).AppendLine();
			}
			return text.ToString();
		}
	}
}
