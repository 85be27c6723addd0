/*
 * Declares an empty result class with only a parameterless constructor.
 */
using GARRETRA.BI.StoredProcess.Metadata;
using GARRETRA.BI.StoredProcess;

namespace GARRETRA.BI.StoredProcess.Results
{
	public class Status
	{
		public Status()
		{
		}
	}
}
