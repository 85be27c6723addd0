/*
 * Wraps a COM metadata-server connection (IOMI_1_1) and offers queries and edits of BIP folders,
 * stored-process entries, logical servers, their directories and DAV servers, all as XML
 * request/response round trips. A constructor either opens a connection from a ServerDef and
 * credentials or adopts an existing IOMI. Either way InitOmr resolves the caller's identity, reads
 * the repository list and picks the target repository. Query methods build an XMLSELECT search
 * plus a template string, send it through the GetMetadata* wrappers, load the reply into an
 * XmlDocument and pass the nodes to MD* wrapper constructors along with this object. Writes go
 * through AddMetadata, UpdateMetadata or DeleteMetadata, after which the affected parent object is
 * refreshed. Dispose releases the COM objects it owns.
 */
using System;
using SASOMI;
using System.Xml;
using GARRETRAObjectManager;
using System.Resources;
using System.Collections;
using System.Reflection;

namespace GARRETRA.BI.StoredProcess.Metadata
{
	/// <summary>
	/// This object is the main complement to the MetadataRepositoryFactory, it provides the main functionality which allows a user
	/// to interact with GARRETRA metadata.
	/// </summary>
	public sealed class MetadataRepository : IDisposable
	{
		/// <summary>
		/// Private copy of the ServerDef made by CopyServerDef in the connecting constructors; it
		/// stays null when an existing IOMI was passed in, and Dispose releases it.
		/// </summary>
		private ServerDef m_serverDef;
		private string m_metaUser;
		private string m_password;
		/// <summary>
		/// Set only when the identity reported by the server is a Person reference; otherwise it
		/// stays null.
		/// </summary>
		private string m_metaPerson;
		/// <summary>
		/// The live connection that every metadata call below goes through; InitOmr assigns it
		/// before any query can run.
		/// </summary>
		private IOMI_1_1 m_omi;
		/// <summary>
		/// Built as "machine:port" from the ServerDef, e.g. "meta.example:8561"; it stays null for
		/// a borrowed IOMI.
		/// </summary>
		private string m_host;
		internal ObjectFactoryClass m_objFact;

		/// <summary>
		/// Repository chosen by InitOmr. Its Id scopes every GetMetadataObjects call and is the
		/// default target for AddMetadata. It can remain null when an "OMSOBJ:" id matches no
		/// listed repository.
		/// </summary>
		private MetadataRepositoryInfo m_repoinfo;
		/// <summary>
		/// The part of the identity URI after "OMSOBJ:PERSON/", or an empty string when the
		/// identity is unknown.
		/// </summary>
		private string m_loginRef;
		/// <summary>
		/// Repository infos keyed by repository Name. Hashtable.Add throws on a repeated name, and
		/// lookups by name are case-sensitive.
		/// </summary>
		private Hashtable m_repositories = new Hashtable();
		internal LoginDef m_connectionLoginDef;
		/// <summary>
		/// Cached property-type group, null until the first PropertyTypeGroup access.
		/// FixPropertyTypes clears and reloads it after adding anything.
		/// </summary>
		private PropertyTypeGroup m_properyTypeGroup = null;
		private static System.Resources.ResourceManager m_rm = null;

		/// <summary>
		/// Returns the localized text for a key, where the key is the English message itself. The
		/// shared ResourceManager is created on first use, and GetString yields null when the key
		/// is absent.
		/// </summary>
		static string r(string key)
		{
			if (m_rm == null)
			{
				m_rm = new ResourceManager("GARRETRA.BI.StoredProcess.Localization", Assembly.GetExecutingAssembly());
			}
			return m_rm.GetString(key);
		}

		/// <summary>
		/// Builds a new ServerDefClass holding the eighteen listed settings, so this object keeps
		/// its own ServerDef separate from the caller's. Dispose releases only this copy.
		/// </summary>
		private ServerDef CopyServerDef(ServerDef source)
		{
			ServerDef ret = new ServerDefClass();

			ret.BridgeEncryptionAlgorithm = source.BridgeEncryptionAlgorithm;
			ret.BridgeEncryptionLevel     = source.BridgeEncryptionLevel;
			ret.ClassIdentifier           = source.ClassIdentifier;
			ret.DCOMAuthenticationLevel   = source.DCOMAuthenticationLevel;
			ret.DCOMSecurityService       = source.DCOMSecurityService;
			ret.Description               = source.Description;
			ret.DomainName                = source.DomainName;
			ret.LogicalName               = source.LogicalName;
			ret.MachineDNSName            = source.MachineDNSName;
			ret.MaxPerObjectPool          = source.MaxPerObjectPool;
			ret.Name                      = source.Name;
			ret.Port                      = source.Port;
			ret.ProgID                    = source.ProgID;
			ret.Protocol                  = source.Protocol;
			ret.RecycleActivationLimit    = source.RecycleActivationLimit;
			ret.RunForever                = source.RunForever;
			ret.ServiceName               = source.ServiceName;
			ret.ShutdownAfter             = source.ShutdownAfter;

			return ret;
		}

		/// <summary>
		/// Set only by the constructor that takes an existing IOMI. Dispose then leaves m_omi
		/// unreleased, so the caller keeps control of it.
		/// </summary>
		private bool _keepOmiOpen = false;
		public const string OmrGUID = "2887E7D7-4780-11D4-879F-00C04F38F0DB";

		// METADATA CONSTANT
		public const string  WorkSpaceServerGUID    = "440196D4-90F0-11D0-9F41-00A024BB830C";
		/// <summary>
		/// These two identifiers have the same values as the ClassIdentifier literals in the
		/// GetMDLogicalServers search.
		/// </summary>
		public const string  StoredProcessServerGUID = "15931E31-667F-11D5-8804-00C04F35AC8C";
		/// <summary>
		/// Paired with the name 'BIP Service' in every folder and stored-process search, so results
		/// are limited to trees tied to that software component.
		/// </summary>
		public const string  BIPComponentGUID       = "E5F27790-2149-11D6-8828-AA0004006D06";
		/// <summary>
		/// Used only by GetDAVServers to select ServerComponent objects by ClassIdentifier.
		/// </summary>
		public const string  DAVComponentGUID		= "DAC0D7F0-10DA-11D6-8816-AA0004006D06";

		/// <summary>
		/// Namespace used by this object during metadata communication
		/// </summary>
		private const string m_namespace = "GARRETRA";

		/// <summary>
		/// Creates an instance of a MetadataRepository object using the default connection parameters.
		/// </summary>
		public MetadataRepository()
		{
			ObjectFactory of = new ObjectFactoryClass();
			// The factory supplies both the login and the server definition.
			// metadataRepositoryInit later replaces m_connectionLoginDef with a fresh
			// LoginDefClass built from the same user and password.
			m_connectionLoginDef = of.GetOMRLoginDef();
			ServerDef sd = of.GetOMRServerDef();
			// The repository name gets the "OMSOBJ:" prefix, so InitOmr matches it against
			// repository Ids rather than names.
			metadataRepositoryInit(sd, "OMSOBJ:" + of.SearchBase, m_connectionLoginDef.LoginName, m_connectionLoginDef.Password);
		}

		/// <summary>
		/// Create an instance of a MetadataRepository object using the specified connection parameters.
		/// </summary>
		/// <param name="serverDef"></param>
		/// <param name="repositoryName"></param>
		/// <param name="userid"></param>
		/// <param name="password"></param>
		public MetadataRepository(ServerDef serverDef, string repositoryName, string userid, string password)
		{
			// Copies the server definition, opens the connection and selects the repository; COM
			// connection errors reach the caller as COMException.
			metadataRepositoryInit(serverDef, repositoryName, userid, password);
		}

		/// <summary>
		/// This constructor allows you to use an existing IOMI object, this approach is suitable if your .NET code 
		/// is Web Enabled.
		/// 
		/// Note: that since .NET uses a MTA threading model it is advisable that the IOMI object also be MTA. Failure
		/// to do so will cause performance problems due to cross apartment marshalling.
		///
		/// Also since this object has other COM classes including OMI as part of it very close attention needs to
		/// be made to the release of COM objects using System.Runtime.InteropServices.Marshal.FinalReleaseComObject
		/// </summary>
		/// <param name="omi"></param>
		/// <param name="repositoryName"></param>
		public MetadataRepository(IOMI_1_1 omi, string repositoryName, string metaUserId)
		{
			// A borrowed connection carries no ServerDef, password or host. Only the identity and
			// repository lookups in InitOmr run against it.
			InitOmr(omi, repositoryName);
			CreateObjFact();
			// Replaces nothing set by InitOmr; MetaUser here is whatever the caller supplies, not
			// a name read from the server.
			m_metaUser = metaUserId;
			_keepOmiOpen = true;
		}

		/// <summary>
		/// Signature used to run CreateObjFact through BeginInvoke and EndInvoke in
		/// metadataRepositoryInit.
		/// </summary>
		private delegate void CreateObjFactDelegate();

		private void CreateObjFact()
		{
			m_objFact = new ObjectFactoryClass();
		}


		private void metadataRepositoryInit(ServerDef serverDef, string repositoryName, string userid, string password)
		{
			m_serverDef = CopyServerDef(serverDef);
			m_metaUser  = userid;
			m_password  = password;
			// Uses the caller's serverDef rather than the copy; the values are the same because
			// the copy was just made.
			m_host      = serverDef.MachineDNSName + ":" + serverDef.Port;

			m_connectionLoginDef = new LoginDefClass();
			m_connectionLoginDef.DomainName  = m_serverDef.DomainName;
			m_connectionLoginDef.LoginName   = userid;
			m_connectionLoginDef.Password    = password;

			try
			{
				// BeginInvoke runs CreateObjFact on a thread-pool thread, and the immediate
				// EndInvoke blocks until it finishes, rethrowing anything it raised. m_objFact is
				// therefore set before the next line uses it.
				CreateObjFactDelegate del = new CreateObjFactDelegate(CreateObjFact);
				IAsyncResult result = del.BeginInvoke(null, null);
				del.EndInvoke(result);

				// Opens the connection with the caller's original ServerDef and the plain
				// credentials; the result must support IOMI_1_1 for the cast to succeed.
				m_omi = (IOMI_1_1) m_objFact.CreateOMRConnection(serverDef, userid, password);
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				throw;
			}
			// Runs only after a successful connection, because InitOmr immediately uses the
			// connection for identity and repository calls.
			InitOmr(m_omi, repositoryName);
		}

		/// <summary>
		/// Fills in identity, person name, the repository table and the chosen repository from a
		/// live connection. Any result it cannot interpret ends in NotSupportedException. The order
		/// matters: the identity is read first, then repositories are listed, then one is selected
		/// by Id, by name or, for an empty name, by taking the first entry.
		/// </summary>
		private void InitOmr(IOMI_1_1 omi, string repositoryName)
		{
			if (omi == null)
			{
				throw new System.NotSupportedException(r("Connection the metadata repository failed for an unknown reason."));
			}
			m_omi = omi;
			XmlDocument xmlDoc = new XmlDocument();
			XmlNodeList nodes;
			XmlNode n;

			// getIdentity/GetPerson/etc
			ISecurity sec = (ISecurity) omi;
			string personUri;
			// An empty first argument asks the server for the identity of the connected caller,
			// returned as a URI such as "OMSOBJ:Person/A5X.AB000001".
			sec.GetIdentity("", out personUri);

			// The upper-cased copy is used only for the prefix tests; the Substring below still
			// reads the original casing.
			string personUriValue = personUri.ToUpper();
			if (personUriValue.StartsWith("UNKNOWN:"))
			{
				m_loginRef = "";
			}
			else if (personUriValue.StartsWith("OMSOBJ:PERSON/"))
			{
				// 14 is the length of "OMSOBJ:PERSON/", so "OMSOBJ:Person/A5X.AB000001" yields
				// "A5X.AB000001".
				m_loginRef = personUri.Substring(14);

				string outXML;
				// Asks only for the Person's Name attribute, using flag value 0.
				omi.GetMetadata("<Person id=\"" + m_loginRef + "\" Name=\"\"/>", out outXML, m_namespace, 0, "");
				xmlDoc.LoadXml(outXML);
				// The reply's first child is taken as the Person element; a missing Name attribute
				// would raise a NullReferenceException on the next line.
				n = xmlDoc.FirstChild;

				m_metaPerson = n.Attributes["Name"].Value;
			}
			else
			{
				// Any identity URI that is neither unknown nor a Person stops construction here.
				throw new System.NotSupportedException(string.Format(r("Unexpected metadata login reference information: '{0}'"), personUri));
			}

			// metadata repositories
			string repoXML;
			omi.GetRepositories(out repoXML, 0, "");

			xmlDoc.LoadXml(repoXML);

			// Only the first Repositories element is read. Each of its children must carry Id,
			// Name, Desc and DefaultNS attributes, or reading them throws.
			nodes = xmlDoc.GetElementsByTagName("Repositories");
			if (nodes.Count == 0)
			{
				throw new System.NotSupportedException(r("No Repository elements return from the metadata server"));
			}

			n = nodes[0].FirstChild;
			for(; n!= null;n=n.NextSibling)
			{
				MetadataRepositoryInfo mri  = new MetadataRepositoryInfo();
				mri.m_id      = n.Attributes["Id"].Value;
				mri.m_name    = n.Attributes["Name"].Value;
				mri.m_desc    = n.Attributes["Desc"].Value;
				mri.m_defaultNs = n.Attributes["DefaultNS"].Value;

				// Two repositories with the same Name would make this Add throw an
				// ArgumentException.
				m_repositories.Add(mri.m_name, mri);
			}

			if (m_repositories.Count == 0)
			{
				throw new System.NotSupportedException(r("OMR repositories missing, is OMR empty?"));
			}

			// 7 is the length of "OMSOBJ:", so "OMSOBJ:A0000001.A5ABCDEF" is compared against Id
			// "A0000001.A5ABCDEF". No exception is raised when nothing matches.
			if (repositoryName.StartsWith("OMSOBJ:"))
			{
				foreach (MetadataRepositoryInfo mri in m_repositories.Values)
				{
					if (mri.Id == repositoryName.Substring(7))
					{
						m_repoinfo = mri;
						break;
					}
				}
			}
			else
			{
				// Exact, case-sensitive name match against the Hashtable keys.
				if (m_repositories.Contains(repositoryName))
				{
					m_repoinfo = (MetadataRepositoryInfo) m_repositories[repositoryName];
				}
				else if (repositoryName.Length == 0)
				{
					foreach (MetadataRepositoryInfo mri in m_repositories.Values)
					{
						m_repoinfo = mri;
						break;
					}
				}
				else
				{
					throw new System.NotSupportedException(r("Bad repository name"));
				}
			}
		}

		/// <summary>
		/// Fetches one object by type and Id, e.g. type "Tree" and id "A5X.B0000001" sends &lt;Tree
		/// Id="A5X.B0000001" /&gt;, using flag value 8 and the object's namespace.
		/// </summary>
		internal string GetSingleMetadataObject(string type, string id)
		{
			string metadata;
			string mdOptions;
			mdOptions = "<" + type + " Id=\"" + id + "\" />";
			m_omi.GetMetadata(mdOptions, out metadata, m_namespace, 8, "");
			return metadata;
		}

		internal XmlDocument GetSingleMetadataObjectXmlDoc(string type, string id)
		{
			XmlDocument ret = new XmlDocument();
			ret.LoadXml(GetSingleMetadataObject(type, id));
			return ret;
		}

		/// <summary>
		/// The options string is the complete request XML and is passed to GetMetadata unchanged,
		/// with flags 8 + 2048 = 2056.
		/// </summary>
		internal string GetSimpleMetadataObjects(string type, string options)
		{
			string metadata;
			try
			{
				m_omi.GetMetadata(options, out metadata, m_namespace, 8 + 2048, "");
				return metadata;
			}
			catch
			{
				throw;
			}
		}

		internal XmlDocument GetSimpleMetadataObjectsXmlDoc(string type, string options)
		{
			XmlDocument ret = new XmlDocument();
			ret.LoadXml(GetSimpleMetadataObjects(type, options));
			return ret;
		}


		/// <summary>
		/// Queries objects of the given type inside the current repository; the template carries
		/// the XMLSELECT search and the Templates block. The flags sum to 4 + 128 + 256 + 2048 +
		/// 8192 = 10636. m_repoinfo must be set or this throws before reaching the server.
		/// </summary>
		internal string GetMetadataObjects(string type, string template)
		{
			string metadata;
			try
			{
				m_omi.GetMetadataObjects(m_repoinfo.Id, type, out metadata, m_namespace, 4 + 128 + 256 + 2048 + 8192, template);
				return metadata;
			}
			catch 
			{
				throw;
			}
		}

		internal XmlDocument GetMetadataObjectsXmlDoc(string type, string template)
		{
			XmlDocument ret = new XmlDocument();
			ret.LoadXml(GetMetadataObjects(type, template));
			return ret;
		}

		/// <summary>
		/// Adds XML to the named repository, or to the current one when repo is empty. For example,
		/// AddMDLogicalServerDirectory passes an explicit "A0000001." target. COM failures are
		/// rewrapped as AddMetadataException carrying only the message.
		/// </summary>
		internal string AddMetadata(string xml2add, string repo)
		{
			string newXML, addToRepo;
			try
			{
				if (repo.Length == 0)
				{
					addToRepo = m_repoinfo.Id;
				}
				else
				{
					addToRepo = repo;
				}
				// Flag 0x10000000 is the same value passed to UpdateMetadata and, combined with
				// 0x400, to DeleteMetadata.
				m_omi.AddMetadata(xml2add, addToRepo, out newXML, m_namespace, 0x10000000, "");
				return newXML;
			}
			catch (System.Runtime.InteropServices.COMException comEx)
			{
				throw new AddMetadataException(comEx.Message);
			}
		}

		/// <summary>
		/// The parsed reply is the newly added object; AddMDLogicalServerDirectory reads its
		/// /Directory root.
		/// </summary>
		internal XmlDocument AddMetadataXmlDoc(string xml2add, string repo)
		{
			XmlDocument ret = new XmlDocument();
			ret.LoadXml(AddMetadata(xml2add, repo));
			return ret;
		}

		/// <summary>
		/// Flags are 0x10000000 + 0x400 = 0x10000400; errors propagate unchanged, unlike
		/// AddMetadata and UpdateMetadata.
		/// </summary>
		internal string DeleteMetadata(string xml2delete)
		{
			string result;
			try
			{
				m_omi.DeleteMetadata(xml2delete, out result, m_namespace, 0x10000000 + 0x400, "");
				return result;
			}
			catch
			{
				throw;
			}
		}

		internal XmlDocument DeleteMetadataXmlDoc(string xml2delete)
		{
			XmlDocument ret = new XmlDocument();
			ret.LoadXml(DeleteMetadata(xml2delete));
			return ret;
		}

		/// <summary>
		/// COM failures are reported as AddMetadataException here too, so callers catch one
		/// exception type for both adds and updates.
		/// </summary>
		internal string UpdateMetadata(string xml2update)
		{
			string result;
			try
			{
				m_omi.UpdateMetadata(xml2update, out result, m_namespace, 0x10000000, "");
				return result;
			}
			catch (System.Runtime.InteropServices.COMException comEx)
			{
				throw new AddMetadataException(comEx.Message);
			}
		}

		internal XmlDocument UpdateMetadataXmlDoc(string xml2update)
		{
			XmlDocument ret = new XmlDocument();
			ret.LoadXml(UpdateMetadata(xml2update));
			return ret;
		}

		/// <summary>
		/// Makes sure the "Entity Property Types" group and its nine named property types exist.
		/// The repair then always discards the cache and reloads it, so the cached group mirrors
		/// the server afterwards.
		/// </summary>
		private void FixPropertyTypes()
		{
			if (m_properyTypeGroup == null)
			{
				LoadPropertyTypes();
			}
			string strXML;

			// "BROKEN" is the marker LoadPropertyTypes sets when no such group was found. The
			// whole group is then created with all nine types in one AddMetadata call.
			if (m_properyTypeGroup.m_groupId == "BROKEN")
			{
				strXML = 
					"<Group Name=\"Entity Property Types\" Desc=\"Missing Group repaired by .NET Stored Process API\">"+
					"<Members>"+
					"<PropertyType Name=\"Boolean\" Desc=\"Missing group/type repaired by .NET Stored Process API\" SQLType=\"16\"/>"+
					"<PropertyType Name=\"Color\" Desc=\"Missing group/type repaired by .NET Stored Process API\" SQLType=\"12\"/>"+
					"<PropertyType Name=\"Date\" Desc=\"Missing group/type repaired by .NET Stored Process API\" SQLType=\"91\"/>"+
					"<PropertyType Name=\"File Name\" Desc=\"Missing group/type repaired by .NET Stored Process API\" SQLType=\"12\"/>"+
					"<PropertyType Name=\"Float\" Desc=\"Missing group/type repaired by .NET Stored Process API\" SQLType=\"6\"/>"+
					"<PropertyType Name=\"GenericString\" Desc=\"Missing group/type repaired by .NET Stored Process API\" SQLType=\"12\"/>"+
					"<PropertyType Name=\"Integer\" Desc=\"Missing group/type repaired by .NET Stored Process API\" SQLType=\"4\"/>"+
					"<PropertyType Name=\"Multi-line Text\" Desc=\"Missing group/type repaired by .NET Stored Process API\" SQLType=\"-1\"/>"+
					"<PropertyType Name=\"String\" Desc=\"Missing group/type repaired by .NET Stored Process API\" SQLType=\"12\"/>"+
					"</Members>"+
					"</Group>";
				AddMetadata(strXML, "");
			}
			else
			{
				// With the group present, each missing type is added on its own and linked to the
				// group by ObjRef, so nine missing types mean nine separate add requests.
				if (m_properyTypeGroup.Contains("Boolean") == false)
				{
					strXML = "<PropertyType Name=\"Boolean\" Desc=\"Missing type repaired by .NET Stored Process API\" SQLType=\"16\" ><Groups><Group ObjRef=\"" + m_properyTypeGroup.m_groupId + "\" /></Groups></PropertyType>";
					AddMetadata(strXML, "");
				}
				if (m_properyTypeGroup.Contains("Color") == false)
				{
					strXML = "<PropertyType Name=\"Color\" Desc=\"Missing type repaired by .NET Stored Process API\" SQLType=\"12\" ><Groups><Group ObjRef=\"" + m_properyTypeGroup.m_groupId + "\" /></Groups></PropertyType>";
					AddMetadata(strXML, "");
				}
				if (m_properyTypeGroup.Contains("Date") == false)
				{
					strXML = "<PropertyType Name=\"Date\" Desc=\"Missing type repaired by .NET Stored Process API\" SQLType=\"91\" ><Groups><Group ObjRef=\"" + m_properyTypeGroup.m_groupId + "\" /></Groups></PropertyType>";
					AddMetadata(strXML, "");
				}
				if (m_properyTypeGroup.Contains("File Name") == false)
				{
					strXML = "<PropertyType Name=\"File Name\" Desc=\"Missing type repaired by .NET Stored Process API\" SQLType=\"12\" ><Groups><Group ObjRef=\"" + m_properyTypeGroup.m_groupId + "\" /></Groups></PropertyType>";
					AddMetadata(strXML, "");
				}
				if (m_properyTypeGroup.Contains("Float") == false)
				{
					strXML = "<PropertyType Name=\"Float\" Desc=\"Missing type repaired by .NET Stored Process API\" SQLType=\"6\" ><Groups><Group ObjRef=\"" + m_properyTypeGroup.m_groupId + "\" /></Groups></PropertyType>";
					AddMetadata(strXML, "");
				}
				if (m_properyTypeGroup.Contains("GenericString") == false)
				{
					strXML = "<PropertyType Name=\"GenericString\" Desc=\"Missing type repaired by .NET Stored Process API\" SQLType=\"12\" ><Groups><Group ObjRef=\"" + m_properyTypeGroup.m_groupId + "\" /></Groups></PropertyType>";
					AddMetadata(strXML, "");
				}
				if (m_properyTypeGroup.Contains("Integer") == false)
				{
					strXML = "<PropertyType Name=\"Integer\" Desc=\"Missing type repaired by .NET Stored Process API\" SQLType=\"4\" ><Groups><Group ObjRef=\"" + m_properyTypeGroup.m_groupId + "\" /></Groups></PropertyType>";
					AddMetadata(strXML, "");
				}
				if (m_properyTypeGroup.Contains("Multi-line Text") == false)
				{
					strXML = "<PropertyType Name=\"Multi-line Text\" Desc=\"Missing type repaired by .NET Stored Process API\" SQLType=\"-1\" ><Groups><Group ObjRef=\"" + m_properyTypeGroup.m_groupId + "\" /></Groups></PropertyType>";
					AddMetadata(strXML, "");
				}
				if (m_properyTypeGroup.Contains("String") == false)
				{
					strXML = "<PropertyType Name=\"String\" Desc=\"Missing type repaired by .NET Stored Process API\" SQLType=\"12\" ><Groups><Group ObjRef=\"" + m_properyTypeGroup.m_groupId + "\" /></Groups></PropertyType>";
					AddMetadata(strXML, "");
				}
			}

			// Clearing the cache first ensures LoadPropertyTypes builds a new group object that
			// includes the types just added.
			m_properyTypeGroup = null;
			LoadPropertyTypes();
		}

		/// <summary>
		/// Reads the first Group named "Entity Property Types" with its members into a new
		/// PropertyTypeGroup keyed by type name. Members that are not PropertyType elements are
		/// ignored.
		/// </summary>
		private void LoadPropertyTypes()
		{
			string tmpl = "<XMLSELECT Search=\"Group[@Name='Entity Property Types']\" />" + 
				"<Templates><Group Name=\"\"><Members/></Group><PropertyType Name=\"\" SQLType=\"\" /><Keywords/></Templates>";

			XmlDocument xmlDoc = GetMetadataObjectsXmlDoc("Group", tmpl);
			m_properyTypeGroup = new PropertyTypeGroup();

			// [1] takes the first matching group when the server returns several.
			XmlNode n = xmlDoc.SelectSingleNode("Objects/Group[1]");
			if (n != null)
			{
				m_properyTypeGroup.m_groupId = n.Attributes["Id"].Value;
			}
			else
			{
				m_properyTypeGroup.m_groupId = "BROKEN";
			}

			// When no group was found, this list is empty and the group keeps "BROKEN" with no
			// types.
			XmlNodeList nl = xmlDoc.SelectNodes("Objects/Group[1]/Members/*");

			for(int x=0;x < nl.Count; x++)
			{
				n = nl[x];
				if (n.LocalName == "PropertyType")
				{
					PropertyType pt = new PropertyType();
					pt.m_id = n.Attributes["Id"].Value;
					pt.m_name = n.Attributes["Name"].Value;
					pt.m_sqlType = n.Attributes["SQLType"].Value;
					// A repeated type name keeps the first occurrence; the Hashtable would
					// otherwise throw on Add.
					if (m_properyTypeGroup.m_types.Contains(pt.Name) == false)
					{
						m_properyTypeGroup.m_types.Add(pt.Name, pt);
					}
				}
			}
		}

		/// <summary>
		/// Because the cache is already filled, FixPropertyTypes skips its own initial load, adds
		/// what is missing and loads again. The first access therefore costs at least two queries.
		/// </summary>
		private void LoadAndFixPropertyTypes()
		{
			LoadPropertyTypes();
			FixPropertyTypes();
		}
	
		/// <summary>
		/// This object contains information about metadata Property Types.
		/// This object loads lazily because it can be expensive to load, so it is not loaded until your first access here.
		/// </summary>
		public PropertyTypeGroup PropertyTypeGroup
		{
			get
			{
				// Only the first access triggers the load and repair; later reads return the cache
				// until FixPropertyTypes resets it.
				if (m_properyTypeGroup == null)
				{
					LoadAndFixPropertyTypes();
				}
				return m_properyTypeGroup;
			}
		}

		/// <summary>
		/// Get the IOMI_1_1 object associated with this object.
		/// </summary>
		public IOMI_1_1 OMI
		{
			// For the borrowed-connection constructor this is the caller's own object, and Dispose
			// does not clear it.
			get {return m_omi;}
		}

		/// <summary>
		/// internal use only.
		/// </summary>
		public string Namespace
		{
			get {return m_namespace;}
		}

		/// <summary>
		/// The Host used to connect to metadata.
		/// </summary>
		public string Host
		{
			// Null when this object was built around an existing IOMI.
			get { return m_host; }
		}

		/// <summary>
		/// The name of the connected GARRETRA User.
		/// </summary>
		public string MetaUser
		{
			get { return m_metaUser; }
		}

		/// <summary>
		/// The name of the connected GARRETRA Person.
		/// </summary>
		public string MetaPerson
		{
			// Null unless the identity resolved in InitOmr was a Person.
			get { return m_metaPerson; }
		}

		/// <summary>
		/// The connected user's Identity, in most cases this will be the same as MetaPerson.
		/// </summary>
		public string LoginReference
		{
			// Empty when the server reported an unknown identity.
			get { return m_loginRef; }
		}

		/// <summary>
		/// The users default repository inforamtion.
		/// </summary>
		public MetadataRepositoryInfo RepoInfo
		{
			// Can be null only when an "OMSOBJ:" repository id matched nothing in InitOmr.
			get { return m_repoinfo; }
		}




		/// <summary>
		/// This function list the repositories found on this metadata server. These repositories can 
		/// be passed in the constructor for this object to create a connection to the specific repository.
		/// </summary>
		/// <returns></returns>
		public MetadataRepositoryInfo[] ListRepositories()
		{
			// A new array on each call, in Hashtable key order rather than server order.
			MetadataRepositoryInfo []ret = new MetadataRepositoryInfo[m_repositories.Count];
			int x=0;

			foreach (string key in m_repositories.Keys)
			{
				ret[x] = (MetadataRepositoryInfo) m_repositories[key];
				x++;
			}
			return ret;
		}

		/// <summary>
		/// Splits a folder path into its non-empty names. QuoteSpecials runs first, then the string
		/// is split only on whichever of '/' or '\\' appears first. For a path QuoteSpecials leaves
		/// unchanged, "/Reports/Sales/" gives ["Reports", "Sales"], while "a\\b/c" splits on '\\'
		/// into ["a", "b/c"].
		/// </summary>
		internal static string[] SplitPath(string path)
		{
			path = XmlHelp.QuoteSpecials(path);

			string [] parts0;
			int i = path.IndexOfAny(new char [] {'/', '\\'}, 0);
			if (i < 0)
			{
				// only one part
				parts0 = new string [1];
				parts0[0] = path;
			}
			else
			{
				// ToCharArray(i, 1) gives a one-character separator array holding exactly the
				// separator found at position i.
				parts0 = path.Split(path.ToCharArray(i, 1)); // use the specific '/' or '\\' at position i
			}

			// count the tokens that are not empty
			int c = 0;
			int j;
			for (j = 0; j < parts0.Length; j++)
			{
				if (parts0[j].Length != 0)
				{
					c++;
				}
			}

			string [] parts = new string [c];

			// now save the non-empty tokens
			c = 0;
			for (int k = 0; k < parts0.Length; k++)
			{
				if (parts0[k].Length != 0)
				{
					parts[c++] = parts0[k];
				}
			}

			return parts;
		}

		/// <summary>
		/// This method returns an array of MDBIPFolder objects.
		/// It returns information about the folder passed in, hence insuring that folder is the latest structure.
		/// </summary>
		/// <param name="folder"></param>
		/// <returns></returns>
		public MDBIPFolder[] GetMDBIPFolders(MDBIPFolder folder)
		{
			MDBIPFolder[] ret = null;
			if (folder != null)
			{
				string template = "<Tree Id=\"" + folder.Id + "\">" +
					"  <ParentTree/>" +
					"  <SubTrees/>" +
					"</Tree>";

				// GetSimpleMetadataObjects sends the template as the whole request, so the reply's
				// root is the Tree itself, hence the "/Tree/SubTrees/Tree" path.
				XmlDocument xml = GetSimpleMetadataObjectsXmlDoc("Tree", template);
				XmlNodeList list = xml.SelectNodes("/Tree/SubTrees/Tree");
				ret = new MDBIPFolder[list.Count];
				for (int x=0;x < list.Count;x++)
				{
					ret[x] = new MDBIPFolder(this, list[x], folder);
				}
			}
			return ret;
		}

		/// <summary>
		/// This method returns a MDBIPFolder object.
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public MDBIPFolder GetMDBIPFolder(string path)
		{

			MDBIPFolder ret = null;
			if (path != null && path.Length > 0)
			{
				int x = path.LastIndexOf('/');
				if (x != -1)
				{
					MDBIPFolder [] list = GetMDBIPFolders(path.Substring(0, x));
					foreach (MDBIPFolder f in list)
					{
						if (f.FullPath.ToLower() == path.ToLower())
						{
							ret = f;
							break;
						}
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// This method returns an array of MDBIPFolder objects given a path. The path can be empty which will return all
		/// BIP Folders regardless of the heirarchy.
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public MDBIPFolder[] GetMDBIPFolders(string path)
		{
			string template;
			XmlDocument xml;
			XmlNodeList list;
			MDBIPFolder[] ret = null;

			if (path == null || path.Length == 0)
			{
				template = "<XMLSELECT Search=\"Tree[@TreeType='BIP Folder']"+
					"[SoftwareComponents/SoftwareComponent" +
					"[@ClassIdentifier='" + BIPComponentGUID + "' and @Name='BIP Service']]\" />" +
					"<Templates>"+
					"<Tree Name=\"\" Desc=\"\" TreeType=\"\">" +
					"<SoftwareComponents/>" +
					"</Tree>" +
					"<SoftwareComponent Name=\"\" ClassIdentifier=\"\" />" +
					"</Templates>";

				xml = GetMetadataObjectsXmlDoc("Tree", template);
				list = xml.SelectNodes("/Objects/Tree");
				ret = new MDBIPFolder[list.Count];
				for (int x=0;x < list.Count;x++)
				{
					ret[x] = new MDBIPFolder(this, list[x]);
				}
			}
			else
			{
				string[] parts = SplitPath(path);
				
				// A path made only of separators, such as "/", leaves no names to search on.
				if (parts.Length < 1)
				{
					throw new System.ArgumentException(r("Bad path or empty path given"), "path");
				}

				template = "<XMLSELECT Search=\"Tree[@TreeType='BIP Folder']"+
					"[ParentTree/Tree[@Name='" + parts[parts.Length -1] + "']";

				// Walks the remaining names from the second-last back to the first, so each step
				// adds one more ancestor level.
				for (int x = parts.Length - 2; x >= 0; x--)
				{
					template = template + "/ParentTree/Tree[@Name='" + parts[x] + "']";;
				}
				template = template + "/SoftwareComponents/SoftwareComponent" +
					"[@ClassIdentifier='" + BIPComponentGUID + "' and @Name='BIP Service']]\" />" +
					"<Templates>"+
					"<Tree Name=\"\" Desc=\"\" TreeType=\"\">" +
					"<ParentTree/>" +
					"<SoftwareComponents/>" +
					"</Tree>" +
					"<SoftwareComponent Name=\"\" ClassIdentifier=\"\" />" +
					"</Templates>";
				xml = GetMetadataObjectsXmlDoc("Tree", template);
				list = xml.SelectNodes("/Objects/Tree");
				ret = new MDBIPFolder[list.Count];
				for (int x=0;x < list.Count;x++)
				{
					ret[x] = new MDBIPFolder(this, list[x]);
				}
			}
			return ret;
		}

		/// <summary>
		/// Lists the stored-process entries in a folder. It re-reads the Tree by Id with its
		/// Members filtered to TransformRole 'StoredProcess' and wraps each ClassifierMap with the
		/// folder as parent. A null folder gives an empty array.
		/// </summary>
		internal MDStoredProcessInfo[] GetMDStoredProcessInfos(MDBIPFolder parentFolder)
		{
			string templXml;
			XmlDocument xml;
			XmlNodeList list;
			MDStoredProcessInfo[] ret = null;

			if (parentFolder == null)
			{
				ret = new MDStoredProcessInfo[0];
			}
			else
			{
				templXml = "<XMLSELECT Search=\"Tree[@Id='" + parentFolder.Id + "']\" />" +
					"<Templates>"+
					"<Tree>"+
					"  <Members Search=\"@TransformRole='StoredProcess'\" />"+
					"</Tree>"+
					"<ClassifierMap Name=\"\" Desc=\"\" MetadataCreated=\"\" MetadataUpdated=\"\">" +
					"  <ClassifierTargets />" +
					"  <ComputeLocations />" +
					"  <Keywords />" +
					"</ClassifierMap>" +
					"<Report Name=\"\" ReportType=\"\" />"+
					"<LogicalServer Name=\"\" Desc=\"\" ClassIdentifier=\"\">" +
					"  <UsedByComponents />" +
					"</LogicalServer>" +
					"<ServerContext SoftwareVersion=\"\" />" +
					"<Keyword Name=\"\" />" +
					"</Templates>";

				xml = GetMetadataObjectsXmlDoc("Tree", templXml);
				list = xml.SelectNodes("/Objects/Tree/Members/ClassifierMap");
				ret = new MDStoredProcessInfo[list.Count];
				for (int x=0;x < list.Count;x++)
				{
					ret[x] = new MDStoredProcessInfo(this, list[x], parentFolder);
				}
			}
			return ret;
		}

		/// <summary>
		/// Converts a MDBIPFolder to a String.
		/// </summary>
		/// <param name="folder">The MDBIPFolder to convert.</param>
		/// <returns></returns>
		public static string MDBIPFolderToPathString(MDBIPFolder folder)
		{
			string folderString = "//" + folder.MetadataRepository.RepoInfo.Name + "/";
            System.Collections.ArrayList folders = new System.Collections.ArrayList();

            MDBIPFolder parent = folder;
            while (parent != null)
			{
               folders.Add(parent.Name);
               parent = parent.ParentFolder;
			}

            for (int i = folders.Count-1; i >= 0; i--)
            {
               folderString += (String)folders[i] + "/";
            }

            return folderString;
		}

		/// <summary>
		/// This method checks to see if a stored process exists.
		/// </summary>
		/// <param name="parentFolder"></param>
		/// <param name="spName"></param>
		/// <returns></returns>
		internal MDStoredProcessInfo CheckStoredProcess(MDBIPFolder parentFolder, String spName)
		{
			if (parentFolder == null)
			{
				return null;
			}

			String templXml;
			XmlDocument xml;
			MDBIPFolder pf;

			templXml = "<XMLSELECT Search=\"ClassifierMap" +
				"[@TransformRole='StoredProcess' AND @Name='" + XmlHelp.QuoteSpecials(spName) +
				"'][Trees/Tree[@Name='" + XmlHelp.QuoteSpecials(parentFolder.Name) +"']";
			
			// Adds one ParentTree step per ancestor, so a folder three levels deep adds two steps
			// before the component condition.
			pf = parentFolder.ParentFolder;
			while (pf != null)
			{
				templXml += "/ParentTree/Tree[@Name='" + XmlHelp.QuoteSpecials(pf.Name) + "']";
				pf = pf.ParentFolder;
			}
			templXml += "/SoftwareComponents/SoftwareComponent" +
				"[@ClassIdentifier='" + BIPComponentGUID + "' and @Name='BIP Service']]\" />" +
				"<Templates>"+
				"<ClassifierMap Name=\"\" Desc=\"\" MetadataCreated=\"\" MetadataUpdated=\"\">" +
				"<ClassifierTargets />" +
				"<ComputeLocations />" +
				"<Keywords />"+
				"<Trees />"+
				"</ClassifierMap>" +
				"<Report Name=\"\" ReportType=\"\" />"+
				"<LogicalServer Name=\"\" Desc=\"\" ClassIdentifier=\"\">" +
				"<UsedByComponents/>" +
				"</LogicalServer>" +
				"<ServerContext SoftwareVersion=\"\" />" +
				"<Keyword Name=\"\" />" +
				"<Tree Name=\"\" Desc=\"\" TreeType=\"\">" +
				"<ParentTree/>" +
				"</Tree>" +
				"</Templates>";

			xml = GetMetadataObjectsXmlDoc("ClassifierMap", templXml);

			MDStoredProcessInfo ret = null;
			// Only the first matching ClassifierMap is used when several exist.
			XmlNode n = xml.SelectSingleNode("/Objects/ClassifierMap");
			if (n != null)
			{
				ret = new MDStoredProcessInfo(this, n, parentFolder);
			}
			return ret;
		}

		/// <summary>
		/// Fetches what AddMDBIPFolder and DeleteMDBIPFolder check before writing. For null it
		/// fetches the BIP Service component with its top-level SoftwareTrees; otherwise it fetches
		/// the folder by Id with its parent, components, subtrees and members.
		/// </summary>
		private XmlDocument GetMDBIPFolderXmlDoc(MDBIPFolder folder)
		{
			// query the metadata repository for all folders which are not subfolders of other folders (ie. roots)
			if (folder == null)
			{
				string templXml = "<XMLSELECT Search=\"SoftwareComponent[@Name='BIP Service' AND @ClassIdentifier='" + BIPComponentGUID + "']\" />" +
					"<Templates>"+
					"<SoftwareComponent Name=\"\" ClassIdentifier=\"\" ><SoftwareTrees /></SoftwareComponent>" +
					"<Tree Name=\"\" TreeType=\"\" />" +
					"</Templates>";

				XmlDocument xml = GetMetadataObjectsXmlDoc("SoftwareComponent", templXml);
				return xml;
			}

			// ensure the folder being passed belongs to this repo
			if (folder.MetadataRepository != this)
			{
				throw new System.NotSupportedException(string.Format(r("Folder {0} doesn't belong to this repository object."), folder.Name));
			}

			// query the metadata repository for known folders by that given id
			{
				string templXml = "<XMLSELECT Search=\"Tree[@Id='" + folder.Id + "']\" />" +
					"<Templates>"+
					"<Tree Name=\"\" Desc=\"\" TreeType=\"\">" +
					"<ParentTree/>" +
					"<SoftwareComponents/>" +
					"<SubTrees/>" +
					"<Members/>" +
					"</Tree>" +
					"<SoftwareComponent Name=\"\" ClassIdentifier=\"\" />" +
					"</Templates>";

				XmlDocument xml = GetMetadataObjectsXmlDoc("Tree", templXml);
				return xml;
			}
		}
	
		/// <summary>
		/// This method Adds a BIP Folder to Metadata.
		/// </summary>
		/// <param name="parentFolder"></param>
		/// <param name="name"></param>
		/// <param name="description"></param>
		/// <returns></returns>
		public MDBIPFolder AddMDBIPFolder(MDBIPFolder parentFolder, string name, string description)
		{
			{
				string message = Validate.validateOMRString("name", name);
				if (message.Length > 0)
				{
					throw new System.ArgumentException(message);
				}
			}

			// check to see if this folder already exists
			XmlDocument xml = GetMDBIPFolderXmlDoc(parentFolder);

			string strXML;
			if (parentFolder == null)
			{
				XmlNodeList list = xml.SelectNodes("/Objects/SoftwareComponent/SoftwareTrees/Tree");

				for (int x=0; x < list.Count; x++)
				{
					// The duplicate check is exact and case-sensitive, while GetMDBIPFolder later
					// matches the full path without regard to case.
					if (list[x].Attributes["Name"].Value == name)
					{
						throw new System.NotSupportedException(r("The folder you are trying to create already exists"));
					}
				}
				// The first SoftwareComponent in the reply becomes the new root folder's link.
				XmlNode sc = xml.SelectSingleNode("/Objects/SoftwareComponent");
				if (sc == null)
				{
					throw new System.NotSupportedException(r("Missing BIP SoftwareComponent"));
				}

				// Only top-level folders are linked directly to the component; the subfolder XML
				// below links through ParentTree alone, which is what the path searches rely on.
				strXML = "<Tree Name=\"" + XmlHelp.QuoteSpecials(name) + "\" Desc=\"" + XmlHelp.QuoteSpecials(description) + "\" TreeType=\"BIP Folder\" ><SoftwareComponents>" +
					"<SoftwareComponent ObjRef=\"" + sc.Attributes["Id"].Value + "\" />" +
					"</SoftwareComponents></Tree>";
			}
			else
			{
				XmlNodeList list = xml.SelectNodes("/Objects/Tree/SubTrees/Tree");

				for (int x=0; x < list.Count; x++)
				{
					if (list[x].Attributes["Name"].Value == name)
					{
						throw new System.NotSupportedException(r("The folder you are trying to create already exists"));
					}
				}

				strXML = "<Tree Name=\"" + XmlHelp.QuoteSpecials(name) + "\" Desc=\"" + XmlHelp.QuoteSpecials(description) + "\" TreeType=\"BIP Folder\" ><ParentTree>" +
					"<Tree ObjRef=\"" + parentFolder.Id + "\" />"+
					"</ParentTree></Tree>";
			}


			xml = AddMetadataXmlDoc(strXML, "");
			MDBIPFolder ret = null;

			// The returned folder comes from a path lookup; e.g. parent FullPath "/Reports" and
			// name "Q1" looks up "/Reports/Q1". The result can be null if that lookup finds
			// nothing.
			if (parentFolder != null)
			{
				ret = GetMDBIPFolder(parentFolder.FullPath + "/" + name);
			}
			else
			{
				// "/" + name makes GetMDBIPFolder split at index 0 and search root-level folders
				// through GetMDBIPFolders("").
				ret = GetMDBIPFolder("/"+name);
			}
			if (parentFolder != null)
			{
				// Refresh lets the parent's cached children include the folder just added.
				parentFolder.Refresh();
			}
			return ret;
		}

		/// <summary>
		/// Deletes a MDBIPFolder object.
		/// </summary>
		/// <param name="folder"></param>
		public void DeleteMDBIPFolder(MDBIPFolder folder)
		{
			XmlDocument xml = GetMDBIPFolderXmlDoc(folder);

			XmlNodeList list = xml.SelectNodes("/Objects/Tree/SubTrees/Tree");
			if (list.Count > 0)
			{
				throw new System.NotSupportedException(string.Format(r("Cannot delete a folder that contains subfolders."), list.Count, list[0].Attributes["Name"].Value));
			}
			list = xml.SelectNodes("/Objects/Tree/Members/*");
			if (list.Count > 0)
			{
				throw new System.NotSupportedException(string.Format(r("Cannot delete a folder that contains sub members."), list.Count, list[0].Attributes["Name"].Value));
			}

			string deleteXml = "<Tree Id=\"" + folder.Id + "\" />";
			
			DeleteMetadata(deleteXml);
			if (folder.ParentFolder != null)
			{
				folder.ParentFolder.Refresh();
			}
		}

		/// <summary>
		/// This method creates a MDBIPFolder object given a metadata id for that folder.
		/// </summary>
		/// <param name="metadataId"></param>
		/// <returns></returns>
		public MDBIPFolder CreateFolderFromId(string metadataId)
		{
			string templXml = "<XMLSELECT Search=\"Tree[@Id='" + XmlHelp.QuoteSpecials(metadataId) + "']\" />" +
				"<Templates>"+
				"<Tree Name=\"\" Desc=\"\" TreeType=\"\">" +
				"<ParentTree/>" +
				"<SoftwareComponents/>" +
				"<SubTrees/>" +
				"</Tree>" +
				"<SoftwareComponent Name=\"\" ClassIdentifier=\"\" />" +
				"</Templates>";
			
			XmlDocument xml = GetMetadataObjectsXmlDoc("Tree", templXml);

			XmlNode n = xml.SelectSingleNode("/Objects/Tree");
			if (n == null)
			{
				throw new System.ArgumentException(string.Format(r("Folder with id of {0} can not be found in this repository ({1} {2})."), metadataId, Host, RepoInfo.Name));
			}

			MDBIPFolder mdf = new MDBIPFolder(this, n);
			return mdf;
		}

		/// <summary>
		/// This method can be used to return values from a MDLogicalServer object given an id.
		/// </summary>
		/// <param name="metadataId"></param>
		/// <returns></returns>
		public MDLogicalServer CreateLogicalServerFromId(string metadataId)
		{
			string templXml = "<XMLSELECT Search=\"LogicalServer[@Id='" + XmlHelp.QuoteSpecials(metadataId) + "']\" />" +
				"<Templates>"+
				"<LogicalServer Name=\"\" Desc=\"\" ClassIdentifier=\"\">" +
				"<UsedByComponents/>" +
				"</LogicalServer>" +
				"<ServerContext SoftwareVersion=\"\" ><DataPackages Search=\"@DirectoryName contains ''\" /></ServerContext>" +
				"<Directory Name=\"\" DirectoryName=\"\" ><Properties/></Directory>" +
				"<Property PropertyRole=\"\" />" +
				"</Templates>";

			XmlDocument xml = GetMetadataObjectsXmlDoc("LogicalServer", templXml);

			XmlNode n = xml.SelectSingleNode("/Objects/LogicalServer");
			if (n == null)
			{
				throw new System.ArgumentException(string.Format(r("LogicalServer with id of {0} can not be found in this repository ({1} {2})."), metadataId, Host, RepoInfo.Name));
			}
			MDLogicalServer mdls = new MDLogicalServer(this, n);

			if (mdls.broken)
			{
				return null;
			}
			return mdls;
		}

		/// <summary>
		/// This method returns an array of server contexts in the metadata.
		/// Servers which are broken are omitted from the array.
		/// </summary>
		/// <returns></returns>
		public MDLogicalServer[] GetMDLogicalServers()
		{
			string templXml = "<XMLSELECT Search=\"LogicalServer[@ClassIdentifier='440196D4-90F0-11D0-9F41-00A024BB830C' or @ClassIdentifier='15931E31-667F-11D5-8804-00C04F35AC8C']\" />" +
				"<Templates>"+
				"<LogicalServer Name=\"\" Desc=\"\" ClassIdentifier=\"\">" +
				"<UsedByComponents/>" +
				"</LogicalServer>" +
				"<ServerContext SoftwareVersion=\"\" ><DataPackages Search=\"@DirectoryName contains ''\" /></ServerContext>" +
				"<Directory Name=\"\" DirectoryName=\"\" ><Properties/></Directory>" +
				"<Property PropertyRole=\"\" />" +
				"</Templates>";

			XmlDocument xml = GetMetadataObjectsXmlDoc("LogicalServer", templXml);

			XmlNodeList nodes = xml.SelectNodes("/Objects/LogicalServer");
			System.Collections.ArrayList lst = new System.Collections.ArrayList();

			for (int x=0;x < nodes.Count; x++)
			{
				MDLogicalServer mdls = new MDLogicalServer(this, nodes[x]);
				if (mdls.broken == false)
				{
					lst.Add(mdls);
				}
			}

			MDLogicalServer[] mmmm = new MDLogicalServer[lst.Count];
			for (int x=0;x < lst.Count;x++)
			{
				mmmm[x] = (MDLogicalServer) lst[x];
			}
			return mmmm;
		}

		/// <summary>
		/// Adds a Directory deployed to the server's context, carrying one Property whose
		/// PropertyRole is dirType and which owns a new "SP Property Type". The call first refuses
		/// a directory with the same path and role already present on that context. The added
		/// Directory node is returned.
		/// </summary>
		internal XmlNode AddMDLogicalServerDirectory(MDLogicalServer parentServer, string name, string desc, string path, string dirType)
		{
			if (parentServer.MetadataRepository != this)
			{
				throw new System.NotSupportedException(r("ParentServer given doesn't belong to this repository"));
			}

			// query the metadata repository for known source directories by that given id
			{
				string templXml = "<XMLSELECT Search=\"ServerContext[@Id='" + parentServer.ServerContextId +
					"'][DataPackages/Directory[@DirectoryName='" + XmlHelp.QuoteSpecials(path) + "']" +
					"/Properties/Property[@PropertyRole='" + dirType + "']]\" />" +
					"<Templates>"+
					"<ServerContext><DataPackages Search=\"@DirectoryName contains ''\" /></ServerContext>" +
					"<Directory Name=\"\" DirectoryName=\"\" ><Properties/></Directory>" +
					"<Property PropertyRole=\"\" />" +
					"</Templates>";

				XmlDocument xml = GetMetadataObjectsXmlDoc("ServerContext", templXml);
				// Re-filters the reply locally, so only a Directory with this exact path and a
				// Property with this role counts as a duplicate.
				XmlNodeList list = xml.SelectNodes("/Objects/ServerContext/DataPackages/Directory[@DirectoryName='" + path + "']" +
					"/Properties/Property[@PropertyRole='" + dirType + "']");

				if (list.Count > 0)
				{
					throw new System.NotSupportedException(r("Metadata directory with that path already exists"));
				}

				// An empty name defaults to "SP Source Directory".
				if (name.Length == 0)
				{
					name = "SP Source Directory";
				}

				string strXML = "<Directory Name=\"" + XmlHelp.QuoteSpecials(name) + "\" Desc=\"" + XmlHelp.QuoteSpecials(desc) + "\" DirectoryName=\"" + XmlHelp.QuoteSpecials(path) + "\" IsRelative=\"0\"><DeployedComponents><ServerContext ObjRef=\"" +
					parentServer.ServerContextId + "\" /></DeployedComponents><Properties><Property Name=\"SP Source Directory\" PropertyRole=\"" +
					dirType + "\"><OwningType><PropertyType Name=\"SP Property Type\" SQLType=\"12\" /></OwningType></Property></Properties></Directory>";

				// The target repository is "A0000001." plus the first 8 characters of the server
				// Id. For example, "A5ABCDEF.AR000001" gives "A0000001.A5ABCDEF"; an Id shorter
				// than 8 characters throws here.
				xml = AddMetadataXmlDoc(strXML, "A0000001." + parentServer.Id.Substring(0, 8));
			
				XmlNode n = xml.SelectSingleNode("/Directory");
				if (n == null)
				{
					throw new System.NotSupportedException(string.Format(r("Add of logical server directory ({0}) failed"), path));
				}
				return n;
			}
		}

		/// <summary>
		/// Used to remove a MDLogicalServerArchiveDirectory or a  MDSourceCodeDirectory.
		/// </summary>
		/// <param name="parentServer"></param>
		/// <param name="dir"></param>
		/// <param name="dirType"></param>
		/// <returns></returns>
		internal string DeleteMDLogicalServerDirectory(MDLogicalServer parentServer, MDDirectory dir, string dirType)
		{
			string id;
			string propId;
			string ptId;
			XmlDocument xml;
			XmlNodeList nodeList;
			if (parentServer.MetadataRepository != this)
			{
				throw new System.NotSupportedException(r("ParentServer given doesn't belong to this repository"));
			}

			if (dir.MetadataRepository != this)
			{
				throw new System.NotSupportedException(r("Directory given doesn't belong to this repository"));
			}

			// Get info for proper deletes, also a little bit of integrity checks on the path we are about to remove.
			{
				string templateXML = "<XMLSELECT Search=\"Directory[@Id='" + dir.Id + "']" +
					"[DeployedComponents/ServerContext[@Id='" + parentServer.ServerContextId + "']]\" />" +
					"<Templates>"+
					"<Directory><DeployedComponents/><Files/><Properties/></Directory>"+
					"<ServerContext/>"+
					"<File/>"+
					"<Property PropertyRole=\"\"><OwningType/></Property>"+
					"<PropertyType Name=\"\"><Groups/><TypedProperties/></PropertyType>"+
					"<Group/>"+
					"<Property/>"+
					"</Templates>";

				xml = GetMetadataObjectsXmlDoc("Directory", templateXML);
				nodeList = xml.SelectNodes("/Objects/Directory/Files/File");

				if (nodeList.Count > 0)
				{
					throw new System.NotSupportedException(r("Metadata Directory is not empty"));
				}

				nodeList = xml.SelectNodes("/Objects/Directory[@Id=\"" + dir.Id + "\"]/Properties/Property[@PropertyRole=\"" + dirType + "\"]");

				if (nodeList.Count != 1)
				{
					throw new System.NotSupportedException(string.Format(r("Directory object has an unexpected number of associated Property objects '{0}'"), nodeList.Count.ToString()));
				}

				// If the Id attribute is missing, "NOT FOUND" is used and ends up in the delete
				// request.
				propId = XmlHelp.GetOptionalAttributeValue(nodeList[0], "Id", "NOT FOUND");

				nodeList = nodeList[0].SelectNodes("OwningType/PropertyType[@Name=\"SP Property Type\"]");
				if (nodeList.Count != 1)
				{
					throw new System.NotSupportedException(string.Format(r("Directory object has associated property with an unexpected number of associated PropertyType objects '{0}'"), nodeList.Count.ToString()));
				}

				ptId = XmlHelp.GetOptionalAttributeValue(nodeList[0], "Id", "NOT FOUND");

				nodeList = nodeList[0].SelectNodes("Groups/Group");
				// A PropertyType that belongs to any Group is never removed here; the whole delete
				// is refused instead.
				if (nodeList.Count != 0)
				{
					throw new System.NotSupportedException(r("Directory object has associated PropertyType with associated Group meaning this entry is not for BIStudio"));
				}
			}


			// Remove the Directory Object which is our SourceCodeRepository and everything associated with it.
			{
				// The three objects are removed in one DeleteMetadata request, in the order
				// directory, property, property type.
				string strXML = "<Directory Id=\"" + dir.Id + "\" /><Property Id=\"" + propId + "\" /><PropertyType Id=\"" + ptId + "\" />";
				return DeleteMetadata(strXML);
			}
		}

		/// <summary>
		/// This method adds a MDSourceCodeDirectory to metadata.
		/// This directory is where the GARRETRA(tm) System stored process source code may be stored and later retrieved by GARRETRA development tools and servers.
		/// </summary>
		/// <param name="parentServer"></param>
		/// <param name="name"></param>
		/// <param name="desc"></param>
		/// <param name="path"></param>
		/// <returns></returns>
		public MDSourceCodeDirectory AddMDLogicalServerSourceCodeDirectory(MDLogicalServer parentServer, string name, string desc, string path)
		{
			XmlNode n = AddMDLogicalServerDirectory(parentServer, name, desc, path, "SPSourceCodeRepository");
			if (n == null)
			{
				throw new System.NotSupportedException(string.Format(r("Add of logical server directory ({0}) failed"), path));
			}

			MDSourceCodeDirectory msd = new MDSourceCodeDirectory(this, n);
			parentServer.Refresh();
			return msd;
		}

		/// <summary>
		/// This method deletes a MDSourceCodeDirectory that's specific to a server object.
		/// </summary>
		/// <param name="parentServer"></param>
		/// <param name="dir"></param>
		public void DeleteMDLogicalServerSourceCodeDirectory(MDLogicalServer parentServer, MDSourceCodeDirectory dir)
		{
			// Removes the directory carrying the "SPSourceCodeRepository" role, then refreshes the
			// server's cached state.
			DeleteMDLogicalServerDirectory(parentServer, dir, "SPSourceCodeRepository");
			parentServer.Refresh();
		}

		/// <summary>
		/// This method adds a directory which is used to hold the stored process package.
		/// </summary>
		/// <param name="parentServer"></param>
		/// <param name="name"></param>
		/// <param name="desc"></param>
		/// <param name="path"></param>
		/// <returns></returns>
		public MDArchiveDirectory AddMDLogicalServerArchiveDirectory(MDLogicalServer parentServer, string name, string desc, string path)
		{
			if (path == null || path.Trim().Length == 0)
			{
				throw new System.ArgumentException(r("Variable must contain a valid file path"), "path");
			}
			XmlNode n = AddMDLogicalServerDirectory(parentServer, name, desc, path, "SPPackageFileRepository");
			if (n == null)
			{
				throw new System.NotSupportedException(string.Format(r("Add of logical server directory ({0}) failed"), path));
			}

			MDArchiveDirectory msd = new MDArchiveDirectory(this, n);
			parentServer.Refresh();

			return msd;
		}

		/// <summary>
		/// This method deletes a MDArchiveDirectory.
		/// </summary>
		/// <param name="parentServer"></param>
		/// <param name="dir"></param>
		public void DeleteMDLogicalServerArchiveDirectory(MDLogicalServer parentServer, MDArchiveDirectory dir)
		{
			// Removes the directory carrying the "SPPackageFileRepository" role, then refreshes
			// the server's cached state.
			DeleteMDLogicalServerDirectory(parentServer, dir, "SPPackageFileRepository");
			parentServer.Refresh();
		}

		/// <summary>
		/// This method returns an array of MDDAVServer objects.
		/// </summary>
		/// <returns></returns>
		public MDDAVServer[] GetDAVServers()
		{
			string templXml = "<XMLSELECT Search=\"ServerComponent[@ClassIdentifier='" + DAVComponentGUID + "']\" />" +
				"<Templates>" +
				"<ServerComponent Name=\"\" Desc=\"\" ClassIdentifier=\"\" >" +
				"<SourceConnections />" +
				"</ServerComponent>" +
				"<TCPIPConnection Name=\"\" HostName=\"\" Port=\"\" ApplicationProtocol=\"\" CommunicationProtocol=\"\">" +
				"<Domain />" +
				"<Properties />" +
				"</TCPIPConnection>" +
				"</Templates>";

			XmlDocument xml = GetMetadataObjectsXmlDoc("ServerComponent", templXml);

			XmlNodeList davServers = xml.SelectNodes("/Objects/ServerComponent");
			MDDAVServer[] svrArr = new MDDAVServer[davServers.Count];

			for (int x = 0; x < davServers.Count; x++)
			{
				MDDAVServer svr = new MDDAVServer(this, davServers[x]);
				svrArr[x] = svr;
			}

			return svrArr;
		}

		/// <summary>
		/// Returns a wrapper for each Directory of the DAV server that has a Property named
		/// SupportsWebDAV. A directory with two such properties appears twice.
		/// </summary>
		internal MDDAVBasePathDirectory[] GetDAVBasePaths(MDDAVServer davServer)
		{
			if (davServer.MetadataRepository != this)
			{
				throw new System.NotSupportedException(string.Format(r("DAV Server {0} doesn't belong to this repository object."), davServer.Name));
			}

			string templXml = "<XMLSELECT Search=\"ServerComponent[@Id='" + davServer.Id + "']\" />" +
				"<Templates>" +
				"<ServerComponent>" +
				"<DataPackages Search=\"@DirectoryName contains ''\" />" +
				"</ServerComponent>" +
				"<Directory Name=\"\" DirectoryName=\"\" >" +
				"<Properties/>" +
				"</Directory>" +
				"<Property PropertyName=\"\" />" +
				"</Templates>";

			XmlDocument xml = GetMetadataObjectsXmlDoc("ServerComponent", templXml);
			XmlNodeList nl = xml.SelectNodes("/Objects/ServerComponent/DataPackages/Directory/Properties/Property[@PropertyName='SupportsWebDAV']");

			MDDAVBasePathDirectory[] mdDirs = new MDDAVBasePathDirectory[nl.Count];
			
			for (int x = 0; x < nl.Count; x++)
			{
				// Two ParentNode steps climb from Property to Properties to Directory, so the node
				// handed to the wrapper is the Directory.
				XmlNode davServerNode = nl[x].ParentNode.ParentNode;
				MDDAVBasePathDirectory mdDir = new MDDAVBasePathDirectory(this, davServerNode);
				mdDirs[x] = mdDir;
			}
			return mdDirs;
		}

		#region IDisposable Members

		/// <summary>
		/// Because this object has COM objects attached to it a call to dispose or releasing all references is important
		/// to releasing the COM objects promptly and avoiding any unnecessary delay in metadata communication.
		/// </summary>
		public void Dispose()
		{
			if (m_serverDef != null)
			{
				// ReleaseComObject decrements the runtime wrapper's count once; the IsComObject
				// check skips objects that are not COM wrappers.
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_serverDef)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_serverDef);
				m_serverDef = null;
			}

			if (m_omi != null)
			{
				if (!_keepOmiOpen)
				{
					if (System.Runtime.InteropServices.Marshal.IsComObject(m_omi)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_omi);
					m_omi = null;
				}
			}

			if (m_objFact != null)
			{
				if (System.Runtime.InteropServices.Marshal.IsComObject(m_objFact)) System.Runtime.InteropServices.Marshal.ReleaseComObject(m_objFact);
				m_objFact = null;
			}
		}

		#endregion
	}
}
