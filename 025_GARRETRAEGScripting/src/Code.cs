using System.Runtime.InteropServices;
using GARRETRA.EG.ProjectElements;
using GARRETRA.Shared;

namespace GARRETRA.EG.Scripting
{
	/// <summary>
	/// Wraps a code element that can be run, edited, saved and mailed.
	/// </summary>
	[GuidAttribute("f85467eb-d927-46c3-915e-024b72aa883a"), ProgId(ScriptingConstants.CWP_CODE)]
	[ClassInterface(ClassInterfaceType.None)]
	public class Code : SubmitableElement, ISASEGCode
	{
        internal Code(object parent, GARRETRA.EG.ProjectElements.CodeTask element)
            : base(parent, element)
        {
            type = SASEGItemType.egCode;
        }

		protected internal CodeTask Element
		{
			get { return (CodeTask) element;}
			set { element = value; }
		}

		internal override void Init(ProjectCollection pc)
		{
			base.Init(pc);
		}

		/// <summary>
		/// Submits a code element like clicking the run task button in the EG GUI
		/// </summary>
		public void Run()
		{
			Application.RunElement(Element);
		}

		/// <summary>
		/// Save the element to a file
		/// </summary>
		/// <param name="fileName">file name</param>
		public void SaveAs(string fileName)
		{
			// The name is made into a full path before saving, so a relative name is resolved by
			// the application.
			Application.SaveAs(Element, new LocalFileOpenName(Application.MakeFullFileName(fileName)));
		}
        
		#region Properties
		public string Server
		{
			get {return Element.Server;}
			// Marked modified after the change so the project records unsaved edits.
			set { Element.Server = value; Element.SetModified();}
		}

		public string Text
		{
			get {return Element.SubmitString;}
			// The text set here is the string that is submitted when the element runs.
			set { Element.SubmitString = value; Element.SetModified();}
		}
                
		public ISASEGLog Log
		{
			get {return _log;}
		}

		public ISASEGTaskCode TaskCode
		{
			get {return _taskCode;}
		}
        
		public ISASEGNotes Notes
		{
			get {return notes;}
		}

		public ISASEGResults Results
		{
			get {return _results;}
		}

		public ISASEGOutputDatasets OutputDatasets
		{
			get {return _outputDatasets;}
		}

		public ISASEGPublishActions PublishActions
		{
			get {return _publishActions;}
		}
		#endregion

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
