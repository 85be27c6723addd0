/*
 * Proxy for a cube dimension child. It sets its item type and narrows the wrapped element to a
 * CubeDetail, and takes task loading and the other properties from CubeChild.
 */
using System.Runtime.InteropServices;
using GARRETRA.EG.ProjectElements;

namespace GARRETRA.EG.Scripting
{
	[GuidAttribute("7b8b4f15-dbc3-41c6-8e16-3536f1362298"), ProgId(ScriptingConstants.CWP_CUBEDETAIL)]
	[ClassInterface(ClassInterfaceType.None)]
	public class CubeDetail : CubeChild, ISASEGCubeDetail
	{
		internal CubeDetail (object parent, GARRETRA.EG.ProjectElements.CubeDetail element) :
			base (parent, element)
		{
			type = SASEGItemType.egCubeDetail;
		}

		internal GARRETRA.EG.ProjectElements.CubeDetail Element
		{
			get { return (GARRETRA.EG.ProjectElements.CubeDetail) element;}
			set { element = value; }
		}
	}
}
