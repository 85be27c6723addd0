using GARRETRA.BI.StoredProcess.Metadata;
using GARRETRA.BI.StoredProcess.SupportClasses;

namespace GARRETRA.BI.StoredProcess.Results
{
	/// <summary>
	/// Summary description for WebDAVPR.
	/// </summary>
	public class WebDAVPR : WebDAV
	{
		#region Constructors

		/// <summary>
		/// Adds nothing to WebDAV and differs from its base only by type.
		/// </summary>
		public WebDAVPR() : base()
		{
		}
		#endregion
	}
}
