// Stands in for the suite's main program: the host side of the add-in contract (ISASTaskConsumer
// and its utilities) over one CSV data set on a local server with one library, WORK. There is no
// compute server, code submission, display settings or data chooser here: those members give
// plain empty answers and Supported() says so. The forecast web service is the stand-in of
// stubs/ForecastServer, started on this machine over the folder of projects that the setting
// GARRETRAForecastProjects names.
using System;
using System.Configuration;
using System.Text;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Forecast;
using GARRETRA.Shared.AddIns;

namespace EGHost
{
	public class CsvConsumer : ISASTaskConsumer2, ISASTaskUtilities, IDisposable
	{
		private const string ForecastServiceType = "GARRETRA.Shared.Proxies.GARRETRAForecastService";

		private CsvData m_Data;
		private string m_AssignedServer = CsvData.ServerName;
		private string m_ForecastProjects = Setting("GARRETRAForecastProjects");
		/// <summary>Where the stand-in answers (else a free port of 127.0.0.1).</summary>
		private string m_ForecastServiceUrl = Setting("GARRETRAForecastServiceUrl");
		private ForecastServer m_ForecastServer;

		/// <summary>
		/// The data may be null for a task that needs none.
		/// </summary>
		public CsvConsumer(CsvData data)
		{
			m_Data = data;
		}

		public CsvData Data { get { return m_Data; } }

		/// <summary>An appSettings value, else the environment variable of that name.</summary>
		private static string Setting(string name)
		{
			string value = ConfigurationManager.AppSettings[name];
			return string.IsNullOrEmpty(value) ? Environment.GetEnvironmentVariable(name) : value;
		}

		/// <summary>Stops the forecast server stand-in, if one was started.</summary>
		public void Dispose()
		{
			if (m_ForecastServer != null)
				m_ForecastServer.Dispose();
			m_ForecastServer = null;
		}

		#region ISASTaskConsumer
		public void ParameterizedCodeChanged() { }
		public void ValidStateChanged(bool valid) { }

		public string AssignedServer
		{
			get { return m_AssignedServer; }
			set { m_AssignedServer = value; }
		}

		public bool Supported(OptionalName Name)
		{
			switch (Name)
			{
				case OptionalName.AssignServer:
				case OptionalName.MemberName:
				case OptionalName.Libraries:
				case OptionalName.Servers:
				case OptionalName.LibrefData:
				case OptionalName.ValidStateChanged:
				case OptionalName.ParameterizedCodeChanged:
				case OptionalName.Utilities:
					return true;
				default:
					return false;
			}
		}

		public bool VerifyTaskClosing(IWin32Window Owner) { return true; }
		public ISASTaskData ActiveData { get { return m_Data; } }
		public ISASTaskDisplay Display { get { return null; } }
		public ISASTaskSubmit Submit { get { return null; } }
		public ISASTaskUtilities Utilities { get { return this; } }

		public object Option(EnvironmentOption Option)
		{
			switch (Option)
			{
				case EnvironmentOption.HostApplicationName:
					return "EGHost";
				case EnvironmentOption.DefaultServer:
					return m_AssignedServer;
				case EnvironmentOption.DefaultOutputLibrary:
					return CsvData.LibraryName;
				case EnvironmentOption.DefaultFootnote:
				case EnvironmentOption.GraphTextureMapLocation:
					return string.Empty;
				case EnvironmentOption.DefaultGraphHeight:
				case EnvironmentOption.DefaultGraphWidth:
				case EnvironmentOption.ImportLookAheadRows:
					return 0;
				default:
					return false;
			}
		}

		public string Version(string Server) { return string.Empty; }

		/// <summary>
		/// WORK holds only the CSV's member, so any other root is free as it stands.
		/// </summary>
		public string MemberName(string Server, string Library, string Root) { return Root; }

		public void ExecuteTask(bool RunNow) { }

		public int Libraries(string Server, out string[] Items)
		{
			Items = new string[] { CsvData.LibraryName };
			return Items.Length;
		}

		public int Servers(out string[] Items)
		{
			Items = new string[] { m_AssignedServer };
			return Items.Length;
		}

		public object Workspace(string Server) { return null; }
		public ISASTaskDataName DataName(IWin32Window Owner, string Cookie, string Member, bool Output) { return null; }

		public ISASTaskData LibrefData(string Server, string Library, string Member)
		{
			if (m_Data != null && string.Equals(Library, m_Data.Library, System.StringComparison.OrdinalIgnoreCase) && string.Equals(Member, m_Data.Member, System.StringComparison.OrdinalIgnoreCase))
				return m_Data;
			return null;
		}

		public ISASTaskData FilerefData(string Server, string Source) { return null; }
		#endregion

		#region ISASTaskConsumer2
		/// <summary>
		/// A new proxy of the named type, found among the loaded assemblies, with a new session
		/// key. The forecast service's proxy is pointed at the stand-in, started on first use
		/// when a projects folder is set (null when it cannot start).
		/// </summary>
		public object GetWebServiceProxy(string TypeName, out string SessionKey)
		{
			SessionKey = null;
			Type type = null;
			foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
				if (type == null)
					type = assembly.GetType(TypeName);
			if (type == null)
				return null;
			object proxy = Activator.CreateInstance(type);
			if (TypeName == ForecastServiceType && !string.IsNullOrEmpty(m_ForecastProjects))
			{
				try
				{
					if (m_ForecastServer == null)
						m_ForecastServer = new ForecastServer(m_ForecastProjects, m_ForecastServiceUrl);
				}
				catch (Exception e)
				{
					// The task sees a host that has no proxy to give.
					Console.Error.WriteLine("EGHost: the forecast server stand-in did not start: " + e.Message);
					return null;
				}
				((WebClientProtocol)proxy).Url = m_ForecastServer.Url;
			}
			SessionKey = Guid.NewGuid().ToString("N");
			return proxy;
		}

		/// <summary>No forecast project is open in EGHost.</summary>
		public string ForecastProjectName { get { return null; } }
		#endregion

		#region ISASTaskUtilities
		/// <summary>
		/// Variables in the buffer are separated by blanks.
		/// </summary>
		public string NextVariable(string InBuffer, out string OutBuffer)
		{
			string buffer = (InBuffer ?? string.Empty).TrimStart();
			int end = 0;
			while (end < buffer.Length && !char.IsWhiteSpace(buffer[end]))
				end++;
			OutBuffer = buffer.Substring(end).TrimStart();
			return buffer.Substring(0, end);
		}

		/// <summary>
		/// A quoted literal; single quotes keep macro triggers (&amp;, %) from resolving.
		/// </summary>
		public string ValidLiteral(string Value)
		{
			return "'" + (Value ?? string.Empty).Replace("'", "''") + "'";
		}
		#endregion
	}
}
