/*
 * Defines a result stream that derives from the support Stream class; its constructor sets the
 * inherited name field to _WEBOUT.
 */
using System.IO;
using GARRETRA.BI.StoredProcess.Metadata;
using GARRETRA.BI.StoredProcess;
using GARRETRA.BI.StoredProcess.SupportClasses;

namespace GARRETRA.BI.StoredProcess.Results
{
	/// <summary>
	/// Summary description for Stream.
	/// </summary>
	public class Stream : GARRETRA.BI.StoredProcess.SupportClasses.Stream
	{
		#region Constructors

		public Stream() : base()
		{
			m_name = "_WEBOUT";
		}

		#endregion
	}
}
