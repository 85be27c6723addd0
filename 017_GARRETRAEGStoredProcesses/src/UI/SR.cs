using System;
using System.Resources;

namespace GARRETRA.EG.StoredProcesses.UI
{
	/// <summary>
	/// The string table of the stored process manager: SR.resx beside this file, embedded as
	/// GARRETRA.EG.StoredProcesses.UI.SR.resources. A key with no string is returned as it is.
	/// </summary>
	internal sealed class SR
	{
		private static ResourceManager s_resources;

		private SR()
		{
		}

		internal static string GetString(string key)
		{
			if (s_resources == null)
				s_resources = new ResourceManager(typeof(SR));
			string value = s_resources.GetString(key);
			return value != null ? value : key;
		}
	}
}
