using System.Runtime.InteropServices;
using GARRETRA.EG.ProjectElements;
using GARRETRA.Shared;

namespace GARRETRA.EG.Scripting
{
	/// <summary>
	/// Wraps the code that a task produced; the text is read-only here.
	/// </summary>
	[GuidAttribute("fa51529e-d76b-4887-a71e-904b5eb63626"), ProgId(ScriptingConstants.CWP_TASKCODE)]
	[ClassInterface(ClassInterfaceType.None)]
	public class TaskCode : Element, ISASEGTaskCode
	{
		internal TaskCode (object parent, GARRETRA.EG.ProjectElements.Code element) :
			base (parent, element)
		{
			type = SASEGItemType.egTaskCode;
		}

		internal GARRETRA.EG.ProjectElements.Code Element
		{
			get { return (GARRETRA.EG.ProjectElements.Code) element;}
			set { element = value; }
		}

		#region Properties
		public string Text
		{
			get {return Element.Text;}
		}
		#endregion

		/// <summary>
		/// Save the code as a .garretra file.
		/// </summary>
		/// <param name="fileName">.garretra file name</param>
		public void SaveAs(string fileName)
		{
			// The name is made into a full path before saving, so a relative name is resolved by
			// the application.
			Application.SaveAs(Element, new LocalFileOpenName(Application.MakeFullFileName(fileName)));
		}

		/// <summary>
		/// Sends an email with the element text as an attachment.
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
			// The raw element is passed so the application builds the attachment.
			Application.SendToMail(element, profile, password, toList, copyList, subject, text);
		}
	}
}
