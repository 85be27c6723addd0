// Stands in for the suite's main program's stored process commands: it hands the task it loaded
// (its program, the task itself and its input and output data) to the stored process manager (017)
// to make a new stored process of it, or to the IntrNet application manager (017) to make or change
// the task's GARRETRA/IntrNet application; or hands the manager a stored process's open name to
// change it. The manager assembly is loaded from EGHost's folder, as task assemblies are.
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Xml;
using GARRETRA.Shared.AddIns;
using GARRETRA.Shared.AddIns.Management;

namespace EGHost
{
	public static class StoredProcessHost
	{
		public const string ManagerAssembly = "GARRETRA.EG.StoredProcesses";
		public const string ManagerType = "GARRETRA.EG.StoredProcesses.UI.StoredProcessManager";
		public const string IntrNetManagerType = "GARRETRA.EG.StoredProcesses.UI.IntrNetAppManager";
		public const string IntrNetDataType = "GARRETRA.EG.StoredProcesses.UI.RemoteAppIntrNetData";
		private static readonly string[] IntrNetKept = { "Name", "GARRETRACode", "SerializedSettings", "UIDefaultValues" };

		/// <summary>
		/// Opens the manager's wizard on a new stored process made from the task's program, named
		/// after the task; returns what EGHost prints.
		/// </summary>
		public static string CreateFromTask(ISASTask task, CsvData data)
		{
			dynamic manager = CreateManager();
			manager.Code = task.GarretraCode;
			ISASTaskDescription description = task as ISASTaskDescription;
			if (description != null)
				manager.Name = description.TaskName;
			manager.Task = new AddInProxy(task);
			manager.InputDataSources = InputData(data);
			manager.OutputDataSources = OutputData(task);
			return Report(manager, manager.ShowDialog());
		}

		/// <summary>
		/// Hands the task to the IntrNet application manager: with no file, its wizard makes a new
		/// application of the task's program; with one, its property sheet changes the application
		/// kept there (name, code, settings, the wizard's last values). What the manager hands back
		/// on Finish is kept in the file, as the main program keeps it with the task.
		/// </summary>
		public static string IntrNetFromTask(ISASTask task, CsvData data, string file)
		{
			Assembly assembly = LoadManagerAssembly();
			object app = Activator.CreateInstance(assembly.GetType(IntrNetDataType, true));
			XmlDocument kept = new XmlDocument();
			if (File.Exists(file))
			{
				kept.Load(file);
				foreach (string name in IntrNetKept)
					app.GetType().GetField(name).SetValue(app, kept.DocumentElement.GetAttribute(name));
			}
			else
			{
				ISASTaskDescription description = task as ISASTaskDescription;
				app.GetType().GetField("Name").SetValue(app, description != null ? description.TaskName : string.Empty);
				app.GetType().GetField("GARRETRACode").SetValue(app, task.GarretraCode);
			}
			app.GetType().GetField("Task").SetValue(app, new AddInProxy(task));
			app.GetType().GetField("InputDataSources").SetValue(app, InputData(data));
			app.GetType().GetField("OutputDataSources").SetValue(app, OutputData(task));
			object manager = Activator.CreateInstance(assembly.GetType(IntrNetManagerType, true));
			object[] args = { app };
			object result = manager.GetType().GetMethod("ShowWizard").Invoke(manager, args);
			app = args[0];
			if (result.ToString() == "Finish")
			{
				kept.RemoveAll();
				kept.AppendChild(kept.CreateElement("IntrNetApp"));
				foreach (string name in IntrNetKept)
					kept.DocumentElement.SetAttribute(name, (string)app.GetType().GetField(name).GetValue(app));
				kept.Save(file);
			}
			return string.Format("IntrNet application manager: {0}{1}Name: {2}{1}", result, Environment.NewLine, app.GetType().GetField("Name").GetValue(app));
		}

		/// <summary>The task's input data as the main program names it: GARRETRA:\Server\server\library\member.</summary>
		private static ArrayList InputData(CsvData data)
		{
			ArrayList list = new ArrayList();
			if (data != null)
				list.Add(string.Format("GARRETRA:\\Server\\{0}\\{1}\\{2}", data.Server, data.Library, data.Member));
			return list;
		}

		/// <summary>The data sets the task declares as output, named as its input is.</summary>
		private static ArrayList OutputData(ISASTask task)
		{
			ArrayList list = new ArrayList();
			for (int i = 0; i < task.OutputDataCount; i++)
			{
				string source, label;
				if (task.OutputDataInfo(i, out source, out label) == GARRETRA.Shared.AddIns.OutputData.Libref && source.IndexOf('.') > 0)
					list.Add(string.Format("GARRETRA:\\Server\\{0}\\{1}", CsvData.ServerName, source.Replace('.', '\\')));
			}
			return list;
		}

		/// <summary>
		/// Opens the manager's property sheet on the stored process of that open name
		/// (GARRETRA:\StoredProcess\&lt;repository&gt;\&lt;folders&gt;\&lt;name&gt;).
		/// </summary>
		public static string Open(string openName)
		{
			dynamic manager = CreateManager();
			manager.OpenName = openName;
			return Report(manager, manager.ShowDialog());
		}

		private static Assembly LoadManagerAssembly()
		{
			string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ManagerAssembly + ".dll");
			if (!File.Exists(path))
				throw new HostException(string.Format("The stored process manager {0} is not beside EGHost.", ManagerAssembly + ".dll"));
			return Assembly.LoadFrom(path);
		}

		private static dynamic CreateManager()
		{
			Assembly assembly = LoadManagerAssembly();
			try
			{
				return Activator.CreateInstance(assembly.GetType(ManagerType, true));
			}
			catch (TargetInvocationException e) when (e.InnerException is NotSupportedException)
			{
				// No metadata server is defined: the manager cannot author stored processes.
				throw new HostException(e.InnerException.Message);
			}
		}

		private static string Report(dynamic manager, object result)
		{
			return string.Format("Stored process manager: {0}{1}Name: {2}{1}Open name: {3}{1}",
				result, Environment.NewLine, manager.Name, manager.OpenName);
		}
	}
}
