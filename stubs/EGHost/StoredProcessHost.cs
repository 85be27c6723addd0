// Stands in for the suite's main program's stored process commands: it hands the program of the
// task it loaded to the stored process manager (017) to make a new stored process of it, or hands
// the manager a stored process's open name to change it. The manager assembly is loaded from
// EGHost's folder, as task assemblies are, so EGHost builds without it.
using System;
using System.IO;
using System.Reflection;
using GARRETRA.Shared.AddIns;

namespace EGHost
{
	public static class StoredProcessHost
	{
		public const string ManagerAssembly = "GARRETRA.EG.StoredProcesses";
		public const string ManagerType = "GARRETRA.EG.StoredProcesses.UI.StoredProcessManager";

		/// <summary>
		/// Opens the manager's wizard on a new stored process made from the task's program, named
		/// after the task; returns what EGHost prints.
		/// </summary>
		public static string CreateFromTask(ISASTask task)
		{
			dynamic manager = CreateManager();
			manager.Code = task.GarretraCode;
			ISASTaskDescription description = task as ISASTaskDescription;
			if (description != null)
				manager.Name = description.TaskName;
			return Report(manager, manager.ShowDialog());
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

		private static dynamic CreateManager()
		{
			string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ManagerAssembly + ".dll");
			if (!File.Exists(path))
				throw new HostException(string.Format("The stored process manager {0} is not beside EGHost.", ManagerAssembly + ".dll"));
			try
			{
				return Activator.CreateInstance(Assembly.LoadFrom(path).GetType(ManagerType, true));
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
