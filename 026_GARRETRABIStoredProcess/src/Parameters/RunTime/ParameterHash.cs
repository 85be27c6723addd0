/*
 * Runtime parameter table for a stored process: AddHint stores a Parameter under its name, and
 * NamesAndValues builds then returns the name and value arrays.
 */
using GARRETRA.BI.StoredProcess.RunTime;

namespace GARRETRA.BI.StoredProcess.Parameters.RunTime
{
	public class ParameterHash : BaseClasses.ParameterHashBase
	{
		public ParameterHash(GARRETRA.BI.StoredProcess.RunTime.StoredProcess p) : base(p)
		{
		}

		public void AddHint(string name, string val)
		{
			this[name] = new Parameter(name, val);
		}

		public SupportClasses.NamesValues NamesAndValues
		{
			get 
			{
				BuildNamesValues(true);
				return nv;
			}
		}
	}
}
