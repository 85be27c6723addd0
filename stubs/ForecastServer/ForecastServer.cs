// Stands in for the forecast web service that GARRETRA.Shared.Proxies.GARRETRAForecastService
// calls: a SOAP 1.1 service over HTTP on this machine only (127.0.0.1), serving the forecast
// projects kept in a local folder: <folder>/<workspace server>/<project>/project.xml (its
// description, dependent variables, BY variables and lock) and, optionally, data.csv (the series
// data, whose BY columns' values make the series hierarchy).
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace Forecast
{
	public class ForecastServer : IDisposable
	{
		public const string ServiceNamespace = "urn:GARRETRA:ForecastService";
		private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
		private const string XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";

		private string m_Folder;
		private string m_Url;
		private HttpListener m_Listener = new HttpListener();
		private Thread m_Thread;
		/// <summary>The workspace server each session has chosen, by session key.</summary>
		private Hashtable m_Sessions = new Hashtable();

		/// <summary>
		/// Serves the folder's projects at the address (a free port of 127.0.0.1 when it is null or
		/// empty); an address on another machine is refused.
		/// </summary>
		public ForecastServer(string folder, string url)
		{
			if (!Directory.Exists(folder))
				throw new DirectoryNotFoundException(string.Format("The forecast projects folder {0} does not exist.", folder));
			m_Folder = Path.GetFullPath(folder);
			if (url == null || url.Length == 0)
			{
				TcpListener free = new TcpListener(IPAddress.Loopback, 0);
				free.Start();
				url = string.Format("http://127.0.0.1:{0}/ForecastService/", ((IPEndPoint)free.LocalEndpoint).Port);
				free.Stop();
			}
			Uri uri = new Uri(url);
			if (!uri.IsLoopback)
				throw new ArgumentException(string.Format("The forecast server stand-in serves this machine only, not {0}.", uri.Host));
			m_Url = url;
			string prefix = uri.GetLeftPart(UriPartial.Path);
			m_Listener.Prefixes.Add(prefix.EndsWith("/") ? prefix : prefix + "/");
			m_Listener.Start();
			m_Thread = new Thread(new ThreadStart(Serve));
			m_Thread.IsBackground = true;
			m_Thread.Start();
		}

		/// <summary>The address the service answers at.</summary>
		public string Url
		{
			get { return m_Url; }
		}

		public void Dispose()
		{
			m_Listener.Close();
		}

		private void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = m_Listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				string reply;
				try
				{
					XmlDocument request = new XmlDocument();
					request.Load(context.Request.InputStream);
					reply = Answer(request);
				}
				catch (Exception e)
				{
					context.Response.StatusCode = 500;
					reply = Envelope("<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + Escape(e.Message) + "</faultstring><detail/></soap:Fault>");
				}
				byte[] bytes = Encoding.UTF8.GetBytes(reply);
				context.Response.ContentType = "text/xml; charset=utf-8";
				context.Response.ContentLength64 = bytes.Length;
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
		}

		/// <summary>Runs the operation named by the body's element and returns the reply envelope.</summary>
		private string Answer(XmlDocument request)
		{
			XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
			ns.AddNamespace("soap", SoapNamespace);
			XmlElement call = (XmlElement)request.SelectSingleNode("/soap:Envelope/soap:Body/*", ns);
			string operation = call.LocalName;
			string key = Arg(call, "sessionKey");
			string[] result;
			switch (operation)
			{
				case "getWorkspaceServerNames":
					result = Names(Directory.GetDirectories(m_Folder));
					break;
				case "setWorkspaceServer":
					string server = Arg(call, "serverName");
					if (server == null || !Directory.Exists(Path.Combine(m_Folder, server)))
						throw new ArgumentException(string.Format("There is no workspace server {0}.", server));
					lock (m_Sessions)
						m_Sessions[key] = server;
					return Envelope("<setWorkspaceServerResponse xmlns=\"" + ServiceNamespace + "\"/>");
				case "getProjects":
					result = Names(Directory.GetDirectories(ServerFolder(key)));
					break;
				case "getProjectsInfo":
					string[] projects = Array(call, "projectNames");
					result = new string[projects.Length];
					for (int i = 0; i < projects.Length; i++)
						result[i] = Tag(Project(key, projects[i]), Arg(call, "tagName"));
					break;
				case "getProjectInfo":
				case "getProjectParameters":
					XmlElement project = Project(key, Arg(call, "projectName"));
					string[] tags = operation == "getProjectInfo" ? Arg(call, "tagSet").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries) : Array(call, "parameterNames");
					result = new string[tags.Length];
					for (int i = 0; i < tags.Length; i++)
						result[i] = Tag(project, tags[i]);
					break;
				case "getHierarchy":
					result = Hierarchy(key, Arg(call, "projectName"));
					break;
				default:
					throw new ArgumentException(string.Format("The forecast service has no operation {0}.", operation));
			}
			StringBuilder body = new StringBuilder();
			body.AppendFormat("<{0}Response xmlns=\"{1}\"><{0}Result>", operation, ServiceNamespace);
			foreach (string s in result)
				body.Append(s == null ? "<string xsi:nil=\"true\"/>" : "<string>" + Escape(s) + "</string>");
			body.AppendFormat("</{0}Result></{0}Response>", operation);
			return Envelope(body.ToString());
		}

		private static string Envelope(string body)
		{
			return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNamespace + "\" xmlns:xsi=\"" + XsiNamespace + "\"><soap:Body>" + body + "</soap:Body></soap:Envelope>";
		}

		private static string Escape(string s)
		{
			return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
		}

		private static string Arg(XmlElement call, string name)
		{
			foreach (XmlNode n in call.ChildNodes)
				if (n.LocalName == name)
					return n.InnerText;
			return null;
		}

		private static string[] Array(XmlElement call, string name)
		{
			ArrayList items = new ArrayList();
			foreach (XmlNode n in call.ChildNodes)
				if (n.LocalName == name)
					foreach (XmlNode item in n.ChildNodes)
						if (item is XmlElement)
							items.Add(((XmlElement)item).GetAttribute("nil", XsiNamespace) == "true" ? null : item.InnerText);
			return (string[])items.ToArray(typeof(string));
		}

		private static string[] Names(string[] folders)
		{
			string[] names = new string[folders.Length];
			for (int i = 0; i < folders.Length; i++)
				names[i] = Path.GetFileName(folders[i]);
			System.Array.Sort(names, StringComparer.Ordinal);
			return names;
		}

		/// <summary>The folder of the workspace server the session has chosen.</summary>
		private string ServerFolder(string key)
		{
			string server;
			lock (m_Sessions)
				server = (string)m_Sessions[key == null ? string.Empty : key];
			if (server == null)
				throw new InvalidOperationException("No workspace server is set for the session.");
			return Path.Combine(m_Folder, server);
		}

		private string ProjectFolder(string key, string name)
		{
			string folder = Path.Combine(ServerFolder(key), name == null ? string.Empty : name);
			if (name == null || name.Length == 0 || name.IndexOfAny(new char[] { '/', '\\' }) >= 0 || !File.Exists(Path.Combine(folder, "project.xml")))
				throw new ArgumentException(string.Format("There is no forecast project {0}.", name));
			return folder;
		}

		/// <summary>The project's definition (its project.xml's root element).</summary>
		private XmlElement Project(string key, string name)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(ProjectFolder(key, name), "project.xml"));
			return doc.DocumentElement;
		}

		/// <summary>
		/// LASTUPDATED is the time the project's files were last written; LOCKED, DESCRIPTION,
		/// DEPVARS and BYVARS are the definition's attributes (locked, description, depvars,
		/// byvars). A tag the project lacks gives null.
		/// </summary>
		private string Tag(XmlElement project, string tag)
		{
			if (tag == "LASTUPDATED")
			{
				DateTime last = DateTime.MinValue;
				foreach (string file in Directory.GetFiles(Path.GetDirectoryName(new Uri(project.OwnerDocument.BaseURI).LocalPath)))
					if (File.GetLastWriteTime(file) > last)
						last = File.GetLastWriteTime(file);
				return last.ToString("yyyy-MM-dd HH:mm");
			}
			XmlAttribute value = project.Attributes[tag.ToLowerInvariant()];
			return value == null ? null : value.Value;
		}

		/// <summary>
		/// The series hierarchy, depth first: the project's name and number of children, then
		/// each node's value and number of children. The levels are the BY variables, in order;
		/// a node is each value of its level under its parent in data.csv, in the order they come.
		/// </summary>
		private string[] Hierarchy(string key, string name)
		{
			string folder = ProjectFolder(key, name);
			string byVars = Tag(Project(key, name), "BYVARS");
			string[] levels = byVars == null ? new string[0] : byVars.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			Node root = new Node(name);
			string data = Path.Combine(folder, "data.csv");
			if (levels.Length > 0 && File.Exists(data))
			{
				string[] lines = File.ReadAllLines(data);
				string[] header = Fields(lines[0]);
				int[] columns = new int[levels.Length];
				for (int l = 0; l < levels.Length; l++)
				{
					columns[l] = System.Array.IndexOf(header, levels[l]);
					if (columns[l] < 0)
						throw new InvalidDataException(string.Format("data.csv of {0} has no column {1}.", name, levels[l]));
				}
				for (int i = 1; i < lines.Length; i++)
				{
					if (lines[i].Trim().Length == 0)
						continue;
					string[] fields = Fields(lines[i]);
					Node node = root;
					foreach (int c in columns)
						node = node.Child(c < fields.Length ? fields[c] : string.Empty);
				}
			}
			ArrayList list = new ArrayList();
			root.Write(list);
			return (string[])list.ToArray(typeof(string));
		}

		private static string[] Fields(string line)
		{
			string[] fields = line.Split(',');
			for (int i = 0; i < fields.Length; i++)
				fields[i] = fields[i].Trim().Trim('"');
			return fields;
		}

		private class Node
		{
			private string m_Name;
			private ArrayList m_Children = new ArrayList();

			public Node(string name)
			{
				m_Name = name;
			}

			public Node Child(string name)
			{
				foreach (Node n in m_Children)
					if (n.m_Name == name)
						return n;
				Node child = new Node(name);
				m_Children.Add(child);
				return child;
			}

			public void Write(ArrayList list)
			{
				list.Add(m_Name);
				list.Add(m_Children.Count.ToString());
				foreach (Node n in m_Children)
					n.Write(list);
			}
		}
	}
}
