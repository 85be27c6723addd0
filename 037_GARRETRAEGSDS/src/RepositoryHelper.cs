using GARRETRA.EG.SDS.Model;

namespace GARRETRA.EG.SDS
{
	/// <summary>
	/// The broker shared by the callers that do not keep one of their own.
	/// </summary>
	public class RepositoryHelper
	{
		private static Broker m_broker = new Broker();

		public static Broker Broker
		{
			get { return m_broker; }
		}
	}
}
