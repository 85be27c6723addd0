// Stand-in for the metadata object library (GARRETRAMetadata) that 017 and 025 use: the
// repositories of a metadata connection, one object by type and id, and the parameters (entity
// properties) of a stored process, read from the local metadata store through IOMI_1_1.
using System;
using System.Collections;
using System.Xml;

namespace GARRETRAMetadata
{
	public interface IRepository
	{
		string Id { get; }
		string Name { get; }
		object GetMetadataObject(string type, string id, object ns, string templates, int flags, int options);
	}

	public interface IProperty
	{
		string Name { get; }
		string Label { get; }
		string Description { get; }
		string DefaultValue { get; }
		string Value { get; set; }
		string Type { get; }
		bool Expert { get; }
		bool Required { get; }
		bool Modifiable { get; }
		bool Visible { get; }
	}

	public interface IPropertyCollection : IEnumerable
	{
		int Count { get; }
	}

	public interface IEntity
	{
		object GetPropertiesRecursive(int flags);
	}

	/// <summary>The repositories that a metadata connection (OMI) lists.</summary>
	public class MetadataServerClass
	{
		ArrayList m_repositories;
		object m_omi;

		public object OMI
		{
			get { return m_omi; }
			set
			{
				m_omi = value;
				string xml;
				((SASOMI.IOMI_1_1)value).GetRepositories(out xml, 0, "");
				XmlDocument d = new XmlDocument();
				d.LoadXml(xml);
				m_repositories = new ArrayList();
				foreach (XmlElement r in d.SelectNodes("Repositories/Repository"))
					m_repositories.Add(new Repository((SASOMI.IOMI_1_1)value, r.GetAttribute("Id"), r.GetAttribute("Name")));
			}
		}

		public int Count { get { return m_repositories == null ? 0 : m_repositories.Count; } }

		public object Item(int index) { return m_repositories[index]; }
	}

	public class Repository : IRepository
	{
		internal SASOMI.IOMI_1_1 m_omi;
		string m_id, m_name;

		internal Repository(SASOMI.IOMI_1_1 omi, string id, string name)
		{
			m_omi = omi;
			m_id = id;
			m_name = name;
		}

		public string Id { get { return m_id; } }
		public string Name { get { return m_name; } }

		/// <summary>The object of that type and id, with what the templates ask for; null if none.</summary>
		public object GetMetadataObject(string type, string id, object ns, string templates, int flags, int options)
		{
			string xml;
			m_omi.GetMetadataObjects(m_id, type, out xml, "GARRETRA", 0, "<XMLSELECT Search=\"@Id='" + id + "'\"/>" + (templates ?? ""));
			XmlDocument d = new XmlDocument();
			d.LoadXml(xml);
			XmlElement e = (XmlElement)d.DocumentElement.FirstChild;
			return e == null ? null : new MetadataObject(this, e);
		}
	}

	public class MetadataObject
	{
		internal Repository m_repository;
		internal XmlElement m_xml;

		internal MetadataObject(Repository repository, XmlElement xml)
		{
			m_repository = repository;
			m_xml = xml;
		}

		public string Id { get { return m_xml.GetAttribute("Id"); } }
		public string Name { get { return m_xml.GetAttribute("Name"); } }
		public string Type { get { return m_xml.Name; } }
	}

	/// <summary>A stored process's parameters: the Entity property's groups and their properties.</summary>
	public class EntityClass : IEntity
	{
		XmlElement m_root;

		public void LoadFromMetadata(MetadataObject mdObject)
		{
			const string templates = "<Templates><ClassifierMap><Properties/></ClassifierMap>" +
				"<Property Name=\"\" Desc=\"\" PropertyName=\"\" DefaultValue=\"\" IsExpert=\"\" IsRequired=\"\" IsVisible=\"\" IsUpdateable=\"\"><OwningType/><PrimaryPropertyGroup/></Property>" +
				"<PropertyType Name=\"\"/><PropertyGroup Name=\"\"><PropertySets/><SubpropertyGroups/></PropertyGroup><PropertySet Name=\"\"><SetProperties/></PropertySet></Templates>";
			MetadataObject full = (MetadataObject)mdObject.m_repository.GetMetadataObject(mdObject.Type, mdObject.Id, null, templates, 0, 0);
			m_root = (XmlElement)full.m_xml.SelectSingleNode("Properties/Property[@Name='Entity']/PrimaryPropertyGroup/PropertyGroup");
		}

		/// <summary>The properties of every group, the root group first.</summary>
		public object GetPropertiesRecursive(int flags)
		{
			PropertyCollection c = new PropertyCollection();
			if (m_root != null)
				foreach (XmlElement p in m_root.SelectNodes("descendant-or-self::PropertyGroup/PropertySets/PropertySet/SetProperties/Property"))
					c.m_list.Add(new Property(p));
			return c;
		}
	}

	public class PropertyCollection : IPropertyCollection
	{
		internal ArrayList m_list = new ArrayList();
		public int Count { get { return m_list.Count; } }
		public IEnumerator GetEnumerator() { return m_list.GetEnumerator(); }
	}

	public class Property : IProperty
	{
		XmlElement m_xml;
		string m_value;

		internal Property(XmlElement xml)
		{
			m_xml = xml;
			m_value = DefaultValue;
		}

		public string Name { get { return m_xml.GetAttribute("PropertyName"); } }
		public string Label { get { return m_xml.GetAttribute("Name"); } }
		public string Description { get { return m_xml.GetAttribute("Desc"); } }
		public string DefaultValue { get { return m_xml.GetAttribute("DefaultValue"); } }
		public string Value { get { return m_value; } set { m_value = value; } }
		public string Type
		{
			get
			{
				XmlElement t = (XmlElement)m_xml.SelectSingleNode("OwningType/PropertyType");
				return t == null ? "" : t.GetAttribute("Name");
			}
		}
		public bool Expert { get { return m_xml.GetAttribute("IsExpert") == "1"; } }
		public bool Required { get { return m_xml.GetAttribute("IsRequired") == "1"; } }
		public bool Modifiable { get { return m_xml.GetAttribute("IsUpdateable") == "1"; } }
		public bool Visible { get { return m_xml.GetAttribute("IsVisible") == "1"; } }
	}
}

namespace GARRETRA.Interop.GARRETRA
{
	/// <summary>The workspace as the tasks see it (023); the stand-in workspace is one.</summary>
	public interface IWorkspace : global::GARRETRA.Shared.IWorkspace
	{
		string UniqueIdentifier { get; }
	}
}
