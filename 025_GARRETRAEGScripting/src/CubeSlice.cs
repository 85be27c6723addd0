/*
 * Proxy for a cube slice child. It sets its item type and exposes the wrapped element as a
 * CubeSlice, and takes task loading and the other properties from CubeChild.
 */
using System.Runtime.InteropServices;
using GARRETRA.EG.ProjectElements;

namespace GARRETRA.EG.Scripting
{
	[GuidAttribute("b864e2b0-a8be-4d82-8d47-40b55b9cf650"), ProgId(ScriptingConstants.CWP_CUBESLICE)]
	[ClassInterface(ClassInterfaceType.None)]
	public class CubeSlice : CubeChild, ISASEGCubeSlice
	{
		internal CubeSlice (object parent, GARRETRA.EG.ProjectElements.CubeChild element) :
			base (parent, element)
		{
			type = SASEGItemType.egCubeSlice;
		}

		internal GARRETRA.EG.ProjectElements.CubeSlice Element
		{
			get { return (GARRETRA.EG.ProjectElements.CubeSlice) element;}
			set { element = value; }
		}
	}
}
