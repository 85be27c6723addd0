// Stand-in for the metadata server (SASOMI): a small working store. The objects live in the XML
// file named by the GARRETRA.MetadataStore setting: each object is an element with an Id, its
// child elements are its associations, and each association holds references (ObjRef) to the
// associated objects. Queries (XMLSELECT searches and templates) are answered with XPath over the
// objects and their associations; adds, updates and deletes are written back to the file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace SASOMI
{
	/// <summary>The metadata connection as 017 names it.</summary>
	public interface IOMI
	{
	}

	public interface IOMI_1_1 : IOMI
	{
		int GetMetadata(string inMetadata, out string outMetadata, string ns, int flags, string options);
		int GetRepositories(out string repositories, int flags, string options);
		int GetMetadataObjects(string reposid, string type, out string objects, string ns, int flags, string options);
		int AddMetadata(string inMetadata, string reposid, out string outMetadata, string ns, int flags, string options);
		int UpdateMetadata(string inMetadata, out string outMetadata, string ns, int flags, string options);
		int DeleteMetadata(string inMetadata, out string outMetadata, string ns, int flags, string options);
	}

	public interface ISecurity
	{
		void GetIdentity(string context, out string identity);
	}

	/// <summary>The objects of one store file, shared by every connection to it.</summary>
	public class MetadataStore
	{
		static Hashtable m_open = new Hashtable();

		public XmlDocument Document = new XmlDocument();
		string m_path;
		int m_next;

		/// <summary>Each association and the one that the metadata server keeps in step with it.</summary>
		static readonly Dictionary<string, string> Inverse = new Dictionary<string, string>
		{
			{ "ParentTree", "SubTrees" }, { "SubTrees", "ParentTree" },
			{ "SoftwareComponents", "SoftwareTrees" }, { "SoftwareTrees", "SoftwareComponents" },
			{ "Trees", "Members" }, { "Groups", "Members" },
			{ "DataPackages", "DeployedComponents" }, { "DeployedComponents", "DataPackages" },
			{ "Directories", "Files" }, { "Files", "Directories" },
			{ "OwningType", "TypedProperties" }, { "TypedProperties", "OwningType" },
			{ "UsedByComponents", "UsingComponents" }, { "UsingComponents", "UsedByComponents" },
		};

		internal static MetadataStore Open(string path)
		{
			string full = Path.GetFullPath(path);
			lock (m_open)
			{
				MetadataStore s = (MetadataStore)m_open[full];
				if (s == null || s.m_stamp != File.GetLastWriteTimeUtc(full))
				{
					s = new MetadataStore(full);
					m_open[full] = s;
				}
				return s;
			}
		}

		DateTime m_stamp;

		MetadataStore(string path)
		{
			m_path = path;
			if (!File.Exists(path))
				throw new COMException("The metadata store " + path + " does not exist (setting GARRETRA.MetadataStore)", unchecked((int)0x80042002));
			Document.Load(path);
			m_stamp = File.GetLastWriteTimeUtc(path);
			foreach (XmlElement o in Objects())
			{
				int n;
				string id = o.GetAttribute("Id");
				int dot = id.LastIndexOf('.');
				if (dot >= 0 && int.TryParse(id.Substring(dot + 2), System.Globalization.NumberStyles.HexNumber, null, out n) && n > m_next)
					m_next = n;
			}
			// Every link is kept on both sides, as the server does.
			foreach (XmlElement o in Objects())
				foreach (XmlElement a in Children(o))
					foreach (XmlElement r in Children(a))
						LinkInverse(o, a.Name, Find(r.GetAttribute("ObjRef")));
		}

		internal void Save()
		{
			Document.Save(m_path);
			m_stamp = File.GetLastWriteTimeUtc(m_path);
		}

		internal IEnumerable<XmlElement> Objects()
		{
			foreach (XmlNode n in Document.DocumentElement.ChildNodes)
				if (n is XmlElement && n.Name != "Repositories")
					yield return (XmlElement)n;
		}

		internal static IEnumerable<XmlElement> Children(XmlNode n)
		{
			foreach (XmlNode c in n.ChildNodes)
				if (c is XmlElement)
					yield return (XmlElement)c;
		}

		public XmlElement Find(string id)
		{
			if (string.IsNullOrEmpty(id))
				return null;
			foreach (XmlElement o in Objects())
				if (o.GetAttribute("Id") == id)
					return o;
			return null;
		}

		public XmlElement FindByName(string type, string name)
		{
			foreach (XmlElement o in Objects())
				if (o.Name == type && o.GetAttribute("Name") == name)
					return o;
			return null;
		}

		/// <summary>The objects that o holds in association assoc.</summary>
		internal List<XmlElement> Targets(XmlElement o, string assoc)
		{
			List<XmlElement> l = new List<XmlElement>();
			foreach (XmlElement a in Children(o))
				if (a.Name == assoc)
					foreach (XmlElement r in Children(a))
					{
						XmlElement t = Find(r.GetAttribute("ObjRef"));
						if (t != null)
							l.Add(t);
					}
			return l;
		}

		static string InverseOf(string assoc, XmlElement target)
		{
			if (assoc == "Members")
				return target.Name == "ClassifierMap" ? "Trees" : "Groups";
			string inv;
			return Inverse.TryGetValue(assoc, out inv) ? inv : null;
		}

		void LinkOne(XmlElement o, string assoc, XmlElement target)
		{
			XmlElement a = null;
			foreach (XmlElement c in Children(o))
				if (c.Name == assoc)
					a = c;
			if (a == null)
				a = (XmlElement)o.AppendChild(Document.CreateElement(assoc));
			string id = target.GetAttribute("Id");
			foreach (XmlElement r in Children(a))
				if (r.GetAttribute("ObjRef") == id)
					return;
			XmlElement re = Document.CreateElement(target.Name);
			re.SetAttribute("ObjRef", id);
			a.AppendChild(re);
		}

		void LinkInverse(XmlElement o, string assoc, XmlElement target)
		{
			string inv = target == null ? null : InverseOf(assoc, target);
			if (inv != null)
				LinkOne(target, inv, o);
		}

		internal void Link(XmlElement o, string assoc, XmlElement target)
		{
			LinkOne(o, assoc, target);
			LinkInverse(o, assoc, target);
		}

		void UnlinkOne(XmlElement o, string assoc, string id)
		{
			foreach (XmlElement a in new List<XmlElement>(Children(o)))
				if (assoc == null || a.Name == assoc)
					foreach (XmlElement r in new List<XmlElement>(Children(a)))
						if (r.GetAttribute("ObjRef") == id)
							a.RemoveChild(r);
		}

		internal void Unlink(XmlElement o, string assoc, XmlElement target)
		{
			UnlinkOne(o, assoc, target.GetAttribute("Id"));
			string inv = InverseOf(assoc, target);
			if (inv != null)
				UnlinkOne(target, inv, o.GetAttribute("Id"));
		}

		internal void Delete(XmlElement o)
		{
			string id = o.GetAttribute("Id");
			Document.DocumentElement.RemoveChild(o);
			foreach (XmlElement other in Objects())
				UnlinkOne(other, null, id);
		}

		internal string NewId(string repository)
		{
			m_next++;
			string repo = repository.Substring(repository.IndexOf('.') + 1);
			return repo + ".B" + m_next.ToString("X7");
		}

		internal static string Now()
		{
			return DateTime.Now.ToString("ddMMMyyyy:HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	/// <summary>One connection to the metadata store.</summary>
	public class MetadataServer : IOMI_1_1, ISecurity
	{
		MetadataStore m_store;
		string m_user;

		public MetadataServer(MetadataStore store, string user)
		{
			m_store = store;
			m_user = user;
		}

		public MetadataStore Store { get { return m_store; } }

		public static MetadataStore Open(string path)
		{
			return MetadataStore.Open(path);
		}

		/// <summary>The Person whose Login attribute names the connected user, else "unknown".</summary>
		public void GetIdentity(string context, out string identity)
		{
			foreach (XmlElement o in m_store.Objects())
				if (o.Name == "Person" && string.Compare(o.GetAttribute("Login"), m_user, true) == 0)
				{
					identity = "OMSOBJ:Person/" + o.GetAttribute("Id");
					return;
				}
			identity = "UNKNOWN:" + m_user;
		}

		public int GetRepositories(out string repositories, int flags, string options)
		{
			repositories = m_store.Document.DocumentElement.SelectSingleNode("Repositories").OuterXml;
			return 0;
		}

		/// <summary>One object by its Id, with the associations that the request lists.</summary>
		public int GetMetadata(string inMetadata, out string outMetadata, string ns, int flags, string options)
		{
			XmlElement req = Parse(inMetadata)[0];
			string id = req.GetAttribute("Id");
			if (id.Length == 0)
				id = req.GetAttribute("id");
			XmlElement o = m_store.Find(id);
			if (o == null)
				throw new COMException("Object " + req.Name + " " + id + " not found", unchecked((int)0x80042003));
			XmlDocument d = new XmlDocument();
			XmlElement e = Shallow(d, o);
			foreach (XmlElement a in MetadataStore.Children(req))
			{
				XmlElement ae = (XmlElement)e.AppendChild(d.CreateElement(a.Name));
				foreach (XmlElement t in m_store.Targets(o, a.Name))
					ae.AppendChild(Shallow(d, t));
			}
			outMetadata = e.OuterXml;
			return 0;
		}

		/// <summary>
		/// The objects of a type that match the XMLSELECT search, each written out as the templates
		/// ask.
		/// </summary>
		public int GetMetadataObjects(string reposid, string type, out string objects, string ns, int flags, string options)
		{
			XmlDocument od = new XmlDocument();
			od.LoadXml("<Options>" + options + "</Options>");
			XmlElement sel = (XmlElement)od.SelectSingleNode("Options/XMLSELECT");
			string search = sel == null ? "" : Normalize(sel.GetAttribute("Search"));
			Hashtable templates = new Hashtable();
			XmlNode tn = od.SelectSingleNode("Options/Templates");
			if (tn != null)
				foreach (XmlElement t in MetadataStore.Children(tn))
					templates[t.Name] = t;

			XmlDocument d = new XmlDocument();
			XmlElement root = (XmlElement)d.AppendChild(d.CreateElement("Objects"));
			foreach (XmlElement o in m_store.Objects())
			{
				if (o.Name != type || (search.Length > 0 && !Matches(o, search)))
					continue;
				root.AppendChild(Render(d, o, templates, new List<string>()));
			}
			objects = root.HasChildNodes ? root.OuterXml : "<Objects/>";
			return 0;
		}

		public int AddMetadata(string inMetadata, string reposid, out string outMetadata, string ns, int flags, string options)
		{
			StringBuilder sb = new StringBuilder();
			foreach (XmlElement e in Parse(inMetadata))
			{
				Add(e, reposid);
				sb.Append(e.OuterXml);
			}
			m_store.Save();
			outMetadata = sb.ToString();
			return 0;
		}

		/// <summary>
		/// Sets the attributes of each object given by Id; an association with Function="Remove"
		/// loses the objects listed, "Replace" is emptied first, any other gains them.
		/// </summary>
		public int UpdateMetadata(string inMetadata, out string outMetadata, string ns, int flags, string options)
		{
			foreach (XmlElement e in Parse(inMetadata))
			{
				XmlElement o = m_store.Find(e.GetAttribute("Id"));
				if (o == null)
					throw new COMException("Object " + e.Name + " " + e.GetAttribute("Id") + " not found", unchecked((int)0x80042003));
				foreach (XmlAttribute a in e.Attributes)
					if (a.Name != "Id")
						o.SetAttribute(a.Name, a.Value);
				o.SetAttribute("MetadataUpdated", MetadataStore.Now());
				// New objects nested in the update go to the repository of the object updated.
				string repo = "A0000001." + o.GetAttribute("Id").Split('.')[0];
				foreach (XmlElement a in MetadataStore.Children(e))
				{
					string f = a.GetAttribute("Function").ToLower();
					if (f == "replace")
						foreach (XmlElement t in m_store.Targets(o, a.Name))
							m_store.Unlink(o, a.Name, t);
					foreach (XmlElement c in MetadataStore.Children(a))
					{
						if (f == "remove")
						{
							XmlElement t = m_store.Find(c.GetAttribute("Id").Length > 0 ? c.GetAttribute("Id") : c.GetAttribute("ObjRef"));
							if (t != null)
								m_store.Unlink(o, a.Name, t);
						}
						else
							m_store.Link(o, a.Name, m_store.Find(Add(c, repo)));
					}
				}
			}
			m_store.Save();
			outMetadata = inMetadata;
			return 0;
		}

		public int DeleteMetadata(string inMetadata, out string outMetadata, string ns, int flags, string options)
		{
			foreach (XmlElement e in Parse(inMetadata))
			{
				XmlElement o = m_store.Find(e.GetAttribute("Id"));
				if (o != null)
					m_store.Delete(o);
			}
			m_store.Save();
			outMetadata = inMetadata;
			return 0;
		}

		/// <summary>
		/// Adds the object an element describes, with the objects nested in its associations, and
		/// returns its Id; an element with ObjRef names an existing object. The element gets the new Id.
		/// </summary>
		string Add(XmlElement e, string repository)
		{
			string objRef = e.GetAttribute("ObjRef");
			if (objRef.Length > 0)
			{
				if (m_store.Find(objRef) == null)
					throw new COMException("ObjRef " + objRef + " not found", unchecked((int)0x80042003));
				return objRef;
			}
			string id = m_store.NewId(repository);
			XmlElement o = m_store.Document.CreateElement(e.Name);
			o.SetAttribute("Id", id);
			foreach (XmlAttribute a in e.Attributes)
				if (a.Name != "Id" && a.Name != "Function")
					o.SetAttribute(a.Name, a.Value);
			o.SetAttribute("MetadataCreated", MetadataStore.Now());
			o.SetAttribute("MetadataUpdated", o.GetAttribute("MetadataCreated"));
			m_store.Document.DocumentElement.AppendChild(o);
			e.SetAttribute("Id", id);
			foreach (XmlElement a in MetadataStore.Children(e))
				foreach (XmlElement c in MetadataStore.Children(a))
					m_store.Link(o, a.Name, m_store.Find(Add(c, repository)));
			return id;
		}

		static List<XmlElement> Parse(string xml)
		{
			XmlDocument d = new XmlDocument();
			d.LoadXml("<R>" + xml + "</R>");
			return new List<XmlElement>(MetadataStore.Children(d.DocumentElement));
		}

		static XmlElement Shallow(XmlDocument d, XmlElement o)
		{
			XmlElement e = d.CreateElement(o.Name);
			foreach (XmlAttribute a in o.Attributes)
				e.SetAttribute(a.Name, a.Value);
			return e;
		}

		/// <summary>An object with the associations its template lists, each filtered by the
		/// association's Search; an object already on the path is written without associations.</summary>
		XmlElement Render(XmlDocument d, XmlElement o, Hashtable templates, List<string> path)
		{
			XmlElement e = Shallow(d, o);
			XmlElement t = (XmlElement)templates[o.Name];
			string id = o.GetAttribute("Id");
			if (t == null || path.Contains(id))
				return e;
			path.Add(id);
			foreach (XmlElement a in MetadataStore.Children(t))
			{
				XmlElement ae = d.CreateElement(a.Name);
				string filter = Normalize(a.GetAttribute("Search"));
				foreach (XmlElement target in m_store.Targets(o, a.Name))
					if (filter.Length == 0 || Test(Shallow(new XmlDocument(), target), "/R/*[" + filter + "]"))
						ae.AppendChild(Render(d, target, templates, path));
				// An association with no objects is left out, as the server does.
				if (ae.HasChildNodes)
					e.AppendChild(ae);
			}
			path.RemoveAt(path.Count - 1);
			return e;
		}

		/// <summary>The search in XPath: and/or in lower case, @id as @Id, "@A contains 'v'" as contains().</summary>
		static string Normalize(string search)
		{
			string s = Regex.Replace(search, @"\bAND\b", "and");
			s = Regex.Replace(s, @"\bOR\b", "or");
			s = Regex.Replace(s, @"@id\b", "@Id");
			s = Regex.Replace(s, @"(@[A-Za-z]+)\s+contains\s+('[^']*')", "contains($1,$2)");
			return s.Trim();
		}

		/// <summary>Whether o matches the search, its associations followed as far as the search names them.</summary>
		bool Matches(XmlElement o, string search)
		{
			HashSet<string> names = new HashSet<string>();
			foreach (Match m in Regex.Matches(search, "[A-Za-z_][A-Za-z0-9_]*"))
				names.Add(m.Value);
			XmlDocument d = new XmlDocument();
			XmlElement e = Expand(d, o, names, new List<string>(), 0);
			string xpath = search.StartsWith(o.Name + "[") ? "/R/" + search : "/R/*[" + search + "]";
			return Test(e, xpath);
		}

		XmlElement Expand(XmlDocument d, XmlElement o, HashSet<string> names, List<string> path, int depth)
		{
			XmlElement e = Shallow(d, o);
			string id = o.GetAttribute("Id");
			if (depth > 12 || path.Contains(id))
				return e;
			path.Add(id);
			foreach (XmlElement a in MetadataStore.Children(o))
			{
				if (!names.Contains(a.Name))
					continue;
				XmlElement ae = (XmlElement)e.AppendChild(d.CreateElement(a.Name));
				foreach (XmlElement t in m_store.Targets(o, a.Name))
					ae.AppendChild(Expand(d, t, names, path, depth + 1));
			}
			path.RemoveAt(path.Count - 1);
			return e;
		}

		static bool Test(XmlElement e, string xpath)
		{
			XmlDocument d = new XmlDocument();
			XmlElement r = (XmlElement)d.AppendChild(d.CreateElement("R"));
			r.AppendChild(d.ImportNode(e, true));
			return d.SelectSingleNode(xpath) != null;
		}
	}
}
