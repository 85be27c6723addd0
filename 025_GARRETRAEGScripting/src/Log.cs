using System.Runtime.InteropServices;
using GARRETRA.EG.ProjectElements;
using GARRETRA.Shared;

namespace GARRETRA.EG.Scripting
{
	/// <summary>
	/// Read-only view of a run log, with saving and mailing.
	/// </summary>
	[GuidAttribute("82a83a6c-3bc3-42a5-88f0-02815dcdce8b"), ProgId(ScriptingConstants.CWP_LOG)]
	[ClassInterface(ClassInterfaceType.None)]
	public class Log : Element, ISASEGLog
	{
		internal Log (object parent, GARRETRA.EG.ProjectElements.Log element) :
			base (parent, element)
		{
			type = SASEGItemType.egLog;
		}

		internal GARRETRA.EG.ProjectElements.Log Element
		{
			get { return (GARRETRA.EG.ProjectElements.Log) element;}
			set { element = value; }
		}

		/// <summary>
		/// Sends a log via email as its own file.
		/// </summary>
		/// <param name="profile">mail profile name</param>
		/// <param name="password">password</param>
		/// <param name="toList">to: list</param>
		/// <param name="copyList">copy: list</param>
		/// <param name="subject">email subject</param>
		/// <param name="text">email text</param>
		public void SendMail(string profile, string password, object[] toList, object[] copyList,
			string subject, string text)
		{
			// The raw element is passed, so the mail attachment is the log as the application
			// formats it.
			Application.SendToMail(element, profile, password, toList, copyList, subject, text);
		}

		/// <summary>
		/// Save the log as a .log file.
		/// </summary>
		/// <param name="fileName">.log file name</param>
		public void SaveAs(string fileName)
		{
			// The name is made into a full path before saving, so a relative name is resolved by
			// the application.
			Application.SaveAs(Element, new LocalFileOpenName(Application.MakeFullFileName(fileName)));
		}

		#region Properties
		public string Text
		{
			// Returns the text without formatting.
			get {return Element.UnformattedText;}
		}

		#endregion
	}
}
