using System.Runtime.InteropServices;
using GARRETRA.EG.Controls.StyleEditor;
using GARRETRA.EG.ProjectElements;
using GARRETRA.Shared;

namespace GARRETRA.EG.Scripting
{
	/// <summary>
	/// Wraps a document builder; its style can be changed by name.
	/// </summary>
	[GuidAttribute("4a406813-7866-4b39-89c1-f3a7fd70c3e7"), ProgId(ScriptingConstants.CWP_DOCBUILDER)]
	[ClassInterface(ClassInterfaceType.None)]
	public class DocumentBuilder : Element, ISASEGDocumentBuilder
	{
		internal DocumentBuilder (object parent, DocBuilderElement element) :
			base (parent, element)
		{
			type = SASEGItemType.egDocBuilder;
		}

		internal DocBuilderElement Element
		{
			get { return (DocBuilderElement) element;}
			set { element = value; }
		}

		internal override void Init(ProjectCollection pc)
		{
			base.Init(pc);
		}

		/// <summary>
		/// Save the element to a file
		/// </summary>
		/// <param name="fileName">file name</param>
		public void SaveAs(string fileName)
		{
			Application.SaveAs(Element, new LocalFileOpenName(Application.MakeFullFileName(fileName)));
		}

		#region Properties
			public string Style
			{
				get { return Element.Style.Name;}
				set
				{   
					// Styles are listed again on each set, so newly added styles are found without
					// a restart.
					StyleInfo info = null;
					StyleFinder finder = new StyleFinder();
					finder.BuildStyleList();
					foreach (StyleInfo s in finder.AllStyles)
					{
						// Names match without regard to case; the first match wins.
						if (0 == string.Compare(value,s.Name,true))
						{
							info = s;
							break;
						}
					}

					if (info != null )
					{
						// An unknown name leaves the style as it was and throws instead.
						Element.Style = info;
					}
					else{
						// The message template takes the name that was asked for.
						string message = string.Format(Application.GetErrorString("EG_E_INVALID_STYLE"),value);
						throw new ScriptingException(SASEGReturnCodes.EG_E_INVALID_STYLE, message);
					}
				}
			}

			public ISASEGPublishActions PublishActions
			{
				get {return _publishActions;}
			}

			public ISASEGNotes Notes
			{
				get {return notes;}
			}
		#endregion

		/// <summary>
		/// Sends an email with the element RTF as attachment or in the body.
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
			Application.SendToMail(element, profile, password, toList, copyList, subject, text);
		}
	}
}
