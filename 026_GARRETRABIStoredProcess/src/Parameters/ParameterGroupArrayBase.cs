/*
 * Base for an indexed view of one group's child groups, kept in an untyped list that
 * assembly-internal code fills.
 */
using System;

namespace GARRETRA.BI.StoredProcess.Parameters
{
	
	public abstract class ParameterGroupArrayBase
	{
		private static System.Resources.ResourceManager m_rm = null;
		internal static string r(string key){
			if (m_rm==null) m_rm = new System.Resources.ResourceManager("GARRETRA.BI.StoredProcess.Localization", System.Reflection.Assembly.GetExecutingAssembly()) ;
			return m_rm.GetString(key);
		}

		internal System.Collections.ArrayList m_parametergroup = new System.Collections.ArrayList();
		internal ParameterGroupBase m_parent=null;

		public ParameterGroupBase this[int index]{
			get{
				// An out-of-range index, including a negative one, returns null instead of
				// throwing; for example, index Count yields null, so callers must check the
				// result.
				if (index < 0 || index >= m_parametergroup.Count) return null;
				return (ParameterGroupBase)m_parametergroup[index];
			}
		}

		/// <summary>
		/// Gets the number of Parameters contained within this group.
		/// </summary>
		public int Count{
			get{
				return(m_parametergroup.Count);
			}
		}

		protected ParameterGroupArrayBase(){
		}
	}


}
