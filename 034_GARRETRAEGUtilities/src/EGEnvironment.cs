using System;
using System.IO;

namespace GARRETRA.EG.Utilities
{
	/// <summary>
	/// The folders the suite works in: the user's application data folder (options, logging
	/// configuration, recent lists) and the folder of the OLAP analyzer's assemblies.
	/// </summary>
	public sealed class EGEnvironment
	{
		private EGEnvironment()
		{
		}

		/// <summary>The user's own folder of the suite's data.</summary>
		public static string ApplicationDataFolder
		{
			get
			{
				return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GARRETRA"), "EnterpriseGuide");
			}
		}

		/// <summary>The folder that holds the OLAP analyzer's assemblies: the suite's own folder.</summary>
		public static string OLAPAnalyzerFolder
		{
			get { return AppDomain.CurrentDomain.BaseDirectory; }
		}

		/// <summary>Creates the suite's folders that do not exist yet.</summary>
		public static void InitializeFolders()
		{
			Directory.CreateDirectory(ApplicationDataFolder);
		}
	}
}
