// Stands in for the suite's main program: the host side of the add-in contract (ISASTaskConsumer
// and its utilities) over one CSV data set on a local server with one library, WORK. There is no
// compute server, code submission, display settings or data chooser here: those members give
// plain empty answers and Supported() says so.
using System.Text;
using System.Windows.Forms;
using GARRETRA.Shared.AddIns;

namespace EGHost
{
	public class CsvConsumer : ISASTaskConsumer, ISASTaskUtilities
	{
		private CsvData m_Data;
		private string m_AssignedServer = CsvData.ServerName;

		/// <summary>
		/// The data may be null for a task that needs none.
		/// </summary>
		public CsvConsumer(CsvData data)
		{
			m_Data = data;
		}

		public CsvData Data { get { return m_Data; } }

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
