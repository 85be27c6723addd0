using System;

namespace GARRETRA.EG.DataAccess.Credentials
{
	public delegate void PromptEventHandler(object reserved, PromptEventArgs e);

	public delegate void DataSetPromptEventHandler(object reserved, DataSetPromptEventArgs e);

	/// <summary>
	/// Asks for the credentials of a resource. The handler sets Credentials, or sets it to null
	/// when none are given.
	/// </summary>
	public class PromptEventArgs : EventArgs
	{
		private Resource m_resource;
		private Credentials m_credentials;

		public PromptEventArgs(Resource resource, Credentials credentials, bool retry)
		{
			m_resource = resource;
			m_credentials = credentials;
		}

		public Resource Resource
		{
			get { return m_resource; }
		}

		public Credentials Credentials
		{
			get { return m_credentials; }
			set { m_credentials = value; }
		}
	}

	/// <summary>
	/// Asks for the passwords of a data set.
	/// </summary>
	public class DataSetPromptEventArgs : PromptEventArgs
	{
		public DataSetPromptEventArgs(Resource resource, DataSetCredentials credentials, bool retry)
			: base(resource, credentials, retry)
		{
		}
	}
}
