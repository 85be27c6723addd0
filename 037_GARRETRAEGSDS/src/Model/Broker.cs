using System;
using GARRETRA.EG.SDS.Metadata.MetadataManager;

namespace GARRETRA.EG.SDS.Model
{
	/// <summary>
	/// The entry to the server model. Every broker of the program shares one Root, so servers,
	/// libraries and folders are read once and seen alike by every caller.
	/// </summary>
	public class Broker : IDisposable
	{
		public delegate void RefreshEventHandler(object sender, string fullName);

		/// <summary>
		/// Raised by FireRefreshEvent: the views showing the object with this open name redraw it.
		/// </summary>
		public static event RefreshEventHandler Refresh;

		private static Root s_root = new Root();
		private static Manager s_metadataManager = new Manager(s_root);

		public static File.eAccessMode TransferMode = File.eAccessMode.AUTOMATIC;

		/// <summary>
		/// When set, the servers also list this machine, as the server named Local.
		/// </summary>
		public static bool GenerateLocalServer = false;

		public Root Root
		{
			get { return s_root; }
		}

		public Manager MetadataManager
		{
			get { return s_metadataManager; }
		}

		public void FireRefreshEvent(string fullName)
		{
			RefreshEventHandler refresh = Refresh;
			if (refresh != null)
				refresh(this, fullName);
		}

		public void Dispose()
		{
		}
	}
}
