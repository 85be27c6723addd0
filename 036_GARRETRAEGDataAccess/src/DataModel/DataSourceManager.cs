namespace GARRETRA.EG.DataAccess.DataModel
{
	/// <summary>
	/// The kind of source that data comes from.
	/// </summary>
	public enum DataSourceEnum
	{
		/// <summary>A data set in a server library.</summary>
		DataSource,
		/// <summary>A file on this machine or a server.</summary>
		File
	}

	/// <summary>
	/// The data model of a data item: where its data comes from. The server that data without a
	/// server of its own is read on is the application's default server.
	/// </summary>
	public class DataSourceManager
	{
		public static string DefaultServer = string.Empty;

		private DataSourceEnum m_dataSourceType;

		public DataSourceManager(DataSourceEnum dataSourceType)
		{
			m_dataSourceType = dataSourceType;
		}

		public DataSourceEnum DataSourceType
		{
			get { return m_dataSourceType; }
		}
	}
}
