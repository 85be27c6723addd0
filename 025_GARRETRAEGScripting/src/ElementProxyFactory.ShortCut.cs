using GARRETRA.EG.ProjectElements;

namespace GARRETRA.EG.Scripting
{
	internal sealed partial class ElementProxyFactory
	{
		/// <summary>
		/// A shortcut becomes the proxy of what it points to: data or a file. Other shortcuts
		/// return null.
		/// </summary>
		private static Element CreateShortCutProxy(Element parentProxy, ShortCutToElement shortCut)
		{
			Element proxy = null;
			if (shortCut is GARRETRA.EG.ProjectElements.ShortCutToData)
			{
				proxy = new Data(parentProxy, (GARRETRA.EG.ProjectElements.ShortCutToData) shortCut);
			}
			else if (shortCut is ShortCutToFile)
			{
				proxy = new File(parentProxy, (ShortCutToFile) shortCut);
			}
			return proxy;
		}
	}
}
