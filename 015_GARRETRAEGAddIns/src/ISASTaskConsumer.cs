using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GARRETRA.Shared.AddIns
{
	/// <summary>
	/// GARRETRA EG execution and design tool. Consumes Add-Ins. Uses the ISASTask and ISASTaskAddin interfaces.
	/// </summary>
	public interface ISASTaskConsumer
	{
		void                            ParameterizedCodeChanged();
		void							ValidStateChanged(bool valid);
		string							AssignedServer {get; set; }
		/// <summary>
		/// Query this before using the optional services whose names appear in OptionalName, such
		/// as Submit, Display or Workspace.
		/// </summary>
		bool							Supported(OptionalName Name);
		bool							VerifyTaskClosing(System.Windows.Forms.IWin32Window Owner);
		ISASTaskData					ActiveData {get; }
		ISASTaskDisplay					Display {get; }				
		ISASTaskSubmit					Submit {get; }		
		ISASTaskUtilities				Utilities {get;}		
		
		object							Option(EnvironmentOption Option);
		string							Version(string Server);
		string							MemberName(string Server, string Library, string Root);
		void							ExecuteTask(bool RunNow);
		int								Libraries(string Server, out string[] Items);
		int								Servers(out string[] Items);
		
		/// <summary>
		/// Marshalled as a raw IUnknown, so callers must cast it to the interface they expect.
		/// </summary>
		[return : MarshalAs(UnmanagedType.IUnknown)]
		object							Workspace(string Server);
		/// <summary>
		/// The Cookie passed in is handed back on the resulting ISASTaskDataName, so several
		/// requests can be told apart.
		/// </summary>
		ISASTaskDataName				DataName(IWin32Window Owner, string Cookie, string Member, bool Output);		
		ISASTaskData					LibrefData(string Server, string Library, string Member);
		/// <summary>
		/// Reading from a file source yields an ISASTaskData that can be used with FlatFile.
		/// </summary>
		ISASTaskData					FilerefData(string Server, string Source);
	} // ISASTaskConsumer
	/// <summary>
	/// The second version of the host's interface: web service proxies and the forecast project.
	/// </summary>
	public interface ISASTaskConsumer2 : ISASTaskConsumer
	{
		/// <summary>A proxy of the web service whose type is named, and its session key.</summary>
		object							GetWebServiceProxy(string TypeName, out string SessionKey);
		/// <summary>The name of the forecast project that the host has open, or null.</summary>
		string							ForecastProjectName {get; }
	}
} // GARRETRA.Shared.AddIns
