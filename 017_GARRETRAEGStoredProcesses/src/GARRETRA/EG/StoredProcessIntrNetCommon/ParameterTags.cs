/*
 * Holds a task key and a flag marking a parameter as belonging to a task; the flag starts false
 * and the key at zero.
 */
namespace GARRETRA.EG.StoredProcessIntrNetCommon
{
	public class ParameterTags
	{

		//Tag
		private long m_taskKey;
		private bool m_isTaskParameter;

		public ParameterTags()
		{
			m_isTaskParameter = false;
        }
        
        // Task Key Property
		public long TaskKey
		{
			set{m_taskKey = value;}
			get{return m_taskKey;}
		}

		public bool IsTaskParameter
		{
			set{m_isTaskParameter = value;}
			get{return m_isTaskParameter;}
		}
	}
}
