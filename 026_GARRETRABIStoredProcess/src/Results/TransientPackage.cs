/*
 * Declares an empty result package class with only a parameterless constructor.
 */
using GARRETRA.BI.StoredProcess.SupportClasses;

namespace GARRETRA.BI.StoredProcess.Results
{
	public class TransientPackage
	{
		public TransientPackage()
		{
		}
	}
}
