/*
 * Proxy for a link between two project elements. Init looks up the link's from and to IDs in the
 * project collection and builds a new proxy for each end, with this link as its parent.
 */
using System.Runtime.InteropServices;
using GARRETRA.EG.ProjectElements;

namespace GARRETRA.EG.Scripting
{
	[GuidAttribute("ABF7162E-0E31-49f1-ACBE-6A1B5C29B533"), ProgId(ScriptingConstants.CWP_LINK)]
	[ClassInterface(ClassInterfaceType.None)]
	public class Link : Element, ISASEGLink
	{
		private Element _from;
		private Element _to;
      
		internal Link (object parent, GARRETRA.EG.ProjectElements.Link element) : 
			base (parent, element)
		{
			type = SASEGItemType.egLink;
		}

		internal override void Init(ProjectCollection pc)
		{
			base.Init(pc);

			GARRETRA.EG.ProjectElements.Link link = element as GARRETRA.EG.ProjectElements.Link;

			if (null != link)
			{
				_from = ElementProxyFactory.CreateProxy(this, pc.GetElement(link.FromID),false);
				_to =   ElementProxyFactory.CreateProxy(this, pc.GetElement(link.ToID),false);
			}
		}

		#region Properties
		/// <summary>
		/// Null until Init has run, and also when the wrapped element is not a link.
		/// </summary>
		public object From
		{
			get {return _from;}
		}

		public object To
		{
			get {return _to;}
		}
		#endregion
	}
}
