using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Text;
using GARRETRA.Shared.AddIns;
using log4net;

namespace GARRETRA.Shared.AddIns.Management
{
	/// <summary>
	/// The task add-ins that the suite finds: the public classes of the assemblies in its add-in
	/// folders that implement ISASTaskAddIn and ISASTask and can be made without arguments. The
	/// folders are the setting "AddInFolders" (separated by ';'), else the suite's own folder. An
	/// add-in is known by its class GUID and by its full class name.
	/// </summary>
	public class AddInRegistry
	{
		/// <summary>Add-in types by GUID ("{...}", upper case) and by full class name.</summary>
		private Hashtable m_Types = new Hashtable(StringComparer.OrdinalIgnoreCase);
		private ArrayList m_AddInTypes = new ArrayList();

		private AddInRegistry()
		{
		}

		/// <summary>
		/// Finds the task add-ins in the add-in folders. What could not be loaded is logged and
		/// told in errors (empty when all went well).
		/// </summary>
		public static AddInRegistry ConstructEGAddInRegistry(ILog logger, out string errors)
		{
			AddInRegistry registry = new AddInRegistry();
			StringBuilder problems = new StringBuilder();
			foreach (string folder in AddInFolders())
			{
				if (!Directory.Exists(folder))
				{
					Report(logger, problems, string.Format("The add-in folder {0} does not exist.", folder));
					continue;
				}
				foreach (string file in Directory.GetFiles(folder, "*.dll"))
					registry.RegisterAssembly(file, logger, problems);
			}
			errors = problems.ToString();
			if (logger != null)
				logger.InfoFormat("{0} task add-ins found", registry.m_AddInTypes.Count);
			return registry;
		}

		/// <summary>Whether an add-in of the GUID or class name was found.</summary>
		public bool Contains(string id)
		{
			return id != null && m_Types.ContainsKey(NormalizeId(id));
		}

		private static string[] AddInFolders()
		{
			string setting = ConfigurationManager.AppSettings["AddInFolders"];
			if (setting == null || setting.Trim().Length == 0)
				return new string[] { AppDomain.CurrentDomain.BaseDirectory };
			ArrayList folders = new ArrayList();
			foreach (string folder in setting.Split(';'))
				if (folder.Trim().Length > 0)
					folders.Add(Path.GetFullPath(folder.Trim()));
			return (string[])folders.ToArray(typeof(string));
		}

		private void RegisterAssembly(string file, ILog logger, StringBuilder problems)
		{
			Assembly assembly;
			Type[] types;
			try
			{
				AssemblyName.GetAssemblyName(file);
			}
			catch (BadImageFormatException)
			{
				// not a managed assembly
				return;
			}
			try
			{
				assembly = Assembly.LoadFrom(file);
				types = assembly.GetExportedTypes();
			}
			catch (Exception ex)
			{
				Report(logger, problems, string.Format("{0} could not be loaded: {1}", file, ex.Message));
				return;
			}
			foreach (Type type in types)
			{
				if (!type.IsClass || type.IsAbstract || type.ContainsGenericParameters)
					continue;
				if (!typeof(ISASTaskAddIn).IsAssignableFrom(type) || !typeof(ISASTask).IsAssignableFrom(type))
					continue;
				if (type.GetConstructor(Type.EmptyTypes) == null)
					continue;
				m_AddInTypes.Add(type);
				m_Types[NormalizeId(type.GUID.ToString("B"))] = type;
				m_Types[type.FullName] = type;
				if (logger != null)
					logger.DebugFormat("Task add-in {0} found in {1}", type.FullName, file);
			}
		}

		private static string NormalizeId(string id)
		{
			Guid guid;
			try
			{
				guid = new Guid(id);
			}
			catch (FormatException)
			{
				return id;
			}
			return guid.ToString("B").ToUpperInvariant();
		}

		private static void Report(ILog logger, StringBuilder problems, string message)
		{
			if (logger != null)
				logger.Warn(message);
			if (problems.Length > 0)
				problems.Append("\r\n");
			problems.Append(message);
		}
	}
}
