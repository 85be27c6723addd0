/*
 * Scripting proxy for an IntrNet application element. It records its item type and exposes only
 * the notes it inherits from the base element proxy.
 */
using System.Runtime.InteropServices;
using GARRETRA.EG.ProjectElements;

namespace GARRETRA.EG.Scripting
{
	[GuidAttribute("CDDD07EF-0E20-4470-849C-2E56F53FD2BF"), ProgId(ScriptingConstants.CWP_INTRNETAPP)]
	[ClassInterface(ClassInterfaceType.None)]
	public class IntrNetApp : Element, ISASEGIntrNetApp
	{
		internal IntrNetApp (object parent, GARRETRA.EG.ProjectElements.IntrNet element) :
			base (parent, element)
		{
			type = SASEGItemType.egIntrNetApp;
		}

		#region Properties

		public ISASEGNotes Notes
		{
			get {return notes;}
		}
		#endregion
	}
}
