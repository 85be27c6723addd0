/*
 * Proxy for a note element. Its Text property reads and writes the text directly on the wrapped
 * project element instead of keeping a copy in the proxy.
 */
using System.Runtime.InteropServices;
using GARRETRA.EG.ProjectElements;

namespace GARRETRA.EG.Scripting
{
	[GuidAttribute("e27c7e05-0a15-4e70-be90-bbc9d0ed3ae3"), ProgId(ScriptingConstants.CWP_NOTE)]
	[ClassInterface(ClassInterfaceType.None)]
	public class Note : Element, ISASEGNote
	{
		internal Note (object parent, GARRETRA.EG.ProjectElements.Note element) :
			base (parent, element)
		{
			type = SASEGItemType.egNote;
		}

		internal GARRETRA.EG.ProjectElements.Note Element
		{
			get { return (GARRETRA.EG.ProjectElements.Note) element;}
			set { element = value; }
		}

		#region Properties
		public string Text
		{
			get { return Element.Text;}
			set { Element.Text = value;}
		}
		#endregion
	}
}
