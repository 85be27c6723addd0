namespace GARRETRA.EG.DataAccess.Credentials
{
	/// <summary>
	/// What a resource is, for the credentials that open it.
	/// </summary>
	public enum ResourceType
	{
		Resource,
		Workspace,
		SVS_catalog_or_program,
		ResourceFolder
	}

	/// <summary>
	/// A thing that credentials open: its name (the key credentials are kept under), where it is,
	/// its kind, and whether its credentials may be kept in the user's table.
	/// </summary>
	public class Resource
	{
		private string m_resourceName;
		private string m_location;
		private ResourceType m_type;
		private bool m_persistable;

		public Resource(string resourceName, string location, ResourceType type, bool persistable)
		{
			m_resourceName = resourceName;
			m_location = location;
			m_type = type;
			m_persistable = persistable;
		}

		public string ResourceName
		{
			get { return m_resourceName; }
		}

		public string Location
		{
			get { return m_location; }
		}

		public ResourceType Type
		{
			get { return m_type; }
		}

		public bool Persistable
		{
			get { return m_persistable; }
		}

		internal string Key
		{
			get { return m_type.ToString() + ":" + m_resourceName; }
		}
	}
}
