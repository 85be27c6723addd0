// Stand-in support: the settings that point the stand-ins at this machine (an app.config
// appSettings key, else an environment variable of the same name with '.' as '_').
using System;
using System.Configuration;
using System.IO;

namespace GARRETRA.Interop
{
	public static class Settings
	{
		public static string Get(string name, string defaultValue)
		{
			string v = null;
			try { v = ConfigurationManager.AppSettings[name]; } catch (ConfigurationErrorsException) { }
			if (string.IsNullOrEmpty(v))
				v = Environment.GetEnvironmentVariable(name.Replace('.', '_'));
			return string.IsNullOrEmpty(v) ? defaultValue : v;
		}

		/// <summary>The XML file that holds the metadata server's objects.</summary>
		public static string MetadataStore { get { return Local(Get("GARRETRA.MetadataStore", "metadata.xml")); } }

		/// <summary>The local folder that stands for the file system of the servers.</summary>
		public static string ServerFiles { get { return Local(Get("GARRETRA.ServerFiles", "serverfiles")); } }

		/// <summary>A file that each run request is appended to (none when unset).</summary>
		public static string RunLog { get { string l = Get("GARRETRA.RunLog", ""); return l.Length == 0 ? l : Local(l); } }

		/// <summary>A relative path in the settings is taken from the program's folder.</summary>
		static string Local(string path)
		{
			return Path.IsPathRooted(path) ? path : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
		}

		/// <summary>Maps a server path ("/stp/src/a.sas", "C:\x") to a local file under ServerFiles.</summary>
		public static string LocalPath(string serverPath)
		{
			string p = (serverPath ?? "").Replace('\\', '/');
			int colon = p.IndexOf(':');
			if (colon == 1)
				p = p.Substring(2);
			return Path.Combine(Path.GetFullPath(ServerFiles), p.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
		}
	}
}
