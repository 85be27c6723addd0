/*
 * Base for a read-only, indexed view of one group's parameters, kept in an untyped list that
 * assembly-internal code fills.
 */
using System;

namespace GARRETRA.BI.StoredProcess.Parameters
{
	
	public abstract class ParameterArrayBase
	{
		private static System.Resources.ResourceManager m_rm = null;
		internal static string r(string key){
			if (m_rm==null) m_rm = new System.Resources.ResourceManager("GARRETRA.BI.StoredProcess.Localization", System.Reflection.Assembly.GetExecutingAssembly()) ;
			return m_rm.GetString(key);
		}

		internal System.Collections.ArrayList m_parameter = new System.Collections.ArrayList();
		internal ParameterGroupBase m_parent=null;

		public ParameterBase this[int index]{
			get{
				// Checked explicitly so that callers get IndexOutOfRangeException rather than the
				// list's ArgumentOutOfRangeException for any index outside 0..Count-1.
				if (index < 0 || index >= m_parameter.Count) throw new System.IndexOutOfRangeException();
				return (ParameterBase)m_parameter[index];
			}
		}
		/// <summary>
		/// Gets the number of Parameters contained within this group.
		/// </summary>
		public int Count{
			get{
				return(m_parameter.Count);
			}
		}

		protected ParameterArrayBase(){
		}
	}


}
