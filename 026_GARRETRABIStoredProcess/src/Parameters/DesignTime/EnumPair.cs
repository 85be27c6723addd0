/*
 * Holds one label/value pair of an enumeration constraint at design time. It adds setters that
 * write the base pair's fields directly, and it loads localized error text through a resource
 * manager that is created on first use.
 */
using System;

namespace GARRETRA.BI.StoredProcess.Parameters.DesignTime
{
	public class EnumPair : GARRETRA.BI.StoredProcess.Parameters.EnumPairBase
	{
		private static System.Resources.ResourceManager m_rm = null;
		internal static string r(string key){
			if (m_rm==null) m_rm = new System.Resources.ResourceManager("GARRETRA.BI.StoredProcess.Localization", System.Reflection.Assembly.GetExecutingAssembly()) ;
			return m_rm.GetString(key);
		}

		public EnumPair(string label, string valu){
			// A blank label is accepted only when the value is also blank, and then the blank
			// value becomes the label; for example ("  ", "3") throws, while ("", "") stores an
			// empty label.
			if (label.Trim() == ""){
				if (valu.Trim() != ""){
					//User is creating an invalid enumeration with a blank label
					throw new System.ArgumentException(r("It's invalid to create an enumeration with a blank"));
				}
				m_label = valu;
			}else{
				m_label=label;
			}
			m_value=valu;
		}

		new public string Label{
			get{return (base.Label);}
			set{m_label = value;}
		}

		new public string Value{
			get{return (base.Value);}
			set{m_value = value;}
		}
	}
}
