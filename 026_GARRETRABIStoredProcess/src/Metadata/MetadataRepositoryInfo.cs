using System;
using System.Collections;

namespace GARRETRA.BI.StoredProcess.Metadata
{
	/// <summary>
	/// One repository of the metadata server, as listed by GetRepositories.
	/// </summary>
	public class MetadataRepositoryInfo
	{
		internal string m_id = "";
		internal string m_name = "";
		internal string m_desc = "";
		internal string m_defaultNs = "";

		public string Id { get { return m_id; } }
		public string Name { get { return m_name; } }
		public string Description { get { return m_desc; } }
	}

	/// <summary>
	/// The "Entity Property Types" group: the property types that parameters are typed with,
	/// keyed by name.
	/// </summary>
	public class PropertyTypeGroup
	{
		internal string m_groupId = "";
		internal Hashtable m_types = new Hashtable();

		public string Id { get { return m_groupId; } }

		public PropertyType this[string name]
		{
			get { return (PropertyType)m_types[name]; }
		}

		public ICollection Keys
		{
			get { return m_types.Keys; }
		}

		public bool Contains(string name)
		{
			return m_types.Contains(name);
		}
	}

	/// <summary>
	/// A metadata PropertyType: its id, name and SQL type code.
	/// </summary>
	public class PropertyType
	{
		internal string m_id = "";
		internal string m_name = "";
		internal string m_sqlType = "";

		public string Id { get { return m_id; } }
		public string Name { get { return m_name; } }
		public string SQLType { get { return m_sqlType; } }
	}
}
