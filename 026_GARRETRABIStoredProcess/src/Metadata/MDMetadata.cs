using System;
using System.IO;
using System.Xml;
using System.Collections;

namespace GARRETRA.BI.StoredProcess.Metadata
{
	/// <summary>
	/// An MDBIPFolder is a folder in the BIP Service in the metadata server.
	/// </summary>
	public sealed class MDBIPFolder : MDItem
	{
		private MDBIPFolder m_parent = null;

		private MDStoredProcessInfo[] m_storedProcessInfo = null;

		private MDBIPFolder[] m_childFolders = null;

		/// <summary>
		/// Used when the parent is already known, such as when listing child folders; only the
		/// TreeType is checked here, not the enclosing BIP service.
		/// </summary>
		internal MDBIPFolder(MetadataRepository mdr, XmlNode n, MDBIPFolder parent)
			: base(mdr, n, "Tree")
		{
			/*
			 * This constructor doesn't verify that this folder is contained
			 * by a BIP service to avoid too many round trips to the metadata server.
			 */
			if (n.Attributes["TreeType"] == null 
				|| n.Attributes["TreeType"].Value != "BIP Folder" )
			{
				string name = "<empty>";
				if (n.Attributes["TreeType"] != null)
					name = n.Attributes["TreeType"].Value;
				throw new NotSupportedException("Folder " + this.Name + " is not a valid BIP folder.  TreeType should be 'BIP Folder', but it is " + name);
			}
			m_parent = parent;
		}

		/// <summary>
		/// Used when no parent is known: checks TreeType, walks up to the service, then builds
		/// every ancestor folder recursively, each of which repeats the same upward walk.
		/// </summary>
		internal MDBIPFolder(MetadataRepository mdr, XmlNode n)
			: base(mdr, n, "Tree") 
		{
			// n is reassigned during the upward walk, so the starting node is kept for locating
			// the direct parent afterwards.
			XmlNode nRoot = n;

			// make sure this tree is a BIP folder
			if (n.Attributes["TreeType"] == null 
				|| n.Attributes["TreeType"].Value != "BIP Folder" )
			{
				string name = "<empty>";
				if (n.Attributes["TreeType"] != null)
					name = n.Attributes["TreeType"].Value;
				throw new NotSupportedException("Folder " + this.Name + " is not a valid BIP folder.  TreeType should be 'BIP Folder', but it is " + name);
			}

			/*
			 * Find the top-level folder of this BIP folder chain.  The
			 * reliable way to do this is to look for SoftwareComponents,
			 * but we'll look for a BIP service and a ParentTree.
			 */

			XmlNode node = n;
			// The loop stops only by break or by throwing; each pass moves n up one level through
			// ParentTree, so the first ancestor that carries SoftwareComponents ends the walk with
			// node pointing at that element.
			while (node != null)
			{
				node = n.SelectSingleNode("SoftwareComponents");
				if (node != null)
					break;
				node = n.SelectSingleNode("ParentTree");
				if (node == null)
				{
					throw new NotSupportedException(string.Format(r("Folder {0} is not a valid BIP folder, it is not contained by any BIP service."), this.Name));
				}
				// Step to the parent Tree inside ParentTree; the next pass tests that ancestor.
				n = node.FirstChild;
			}
			/*
			 * Make sure that this top-level folder is indeed a BIP service.
			 */
			bool foundBIP = false;
			foreach (XmlNode x in node.SelectNodes("SoftwareComponent"))
			{
				// Both the component name and its class identifier must match; the identifier is
				// upper-cased first so a lower-case GUID in the metadata still matches.
				if (XmlHelp.GetOptionalAttributeValue(x, "Name", "") == "BIP Service"
					&& XmlHelp.GetOptionalAttributeValue(x, "ClassIdentifier", "").ToUpper() == MetadataRepository.BIPComponentGUID)
				{
					foundBIP = true;
				}
			}
			if (!foundBIP)
			{
				throw new NotSupportedException(string.Format(r("Folder {0} is not a valid BIP folder, it's not contained by any BIP service."), this.Name));
			}

			/*
			 * Lastly, setup the parent of this folder.
			 */
			node = nRoot.SelectSingleNode("ParentTree/Tree");
			/*
			 * If the node is null, then this is a top-level folder in a BIP service.
			 */
			if (node == null)
				m_parent = null;
			else
				m_parent = new MDBIPFolder(mdr, node);
		}

		/// <summary>
		/// Returns the parent folder, or null if this is the top-level folder
		/// </summary>
		public MDBIPFolder ParentFolder
		{
			get {
				return m_parent;
			}
		}
		/// <summary>
		/// Returns the full path to this BIP folder.
		/// </summary>
		public string FullPath
		{
			get {
				// Names are gathered from this folder up to the root, then joined in reverse so
				// the root comes first, e.g. "/Reports/Sales".
				MDBIPFolder f = this;
				ArrayList names = new ArrayList();
				while (f != null)
				{
					names.Add(f.Name);
					f = f.ParentFolder;
				}
				string s = "";
				for (int i = names.Count - 1; i >= 0; i--)
				{
					s += "/" + ((string)names[i]);
				}
				return s;
			}
		}

		/// <summary>
		/// Returns an array of MDStoredProcessInfo objects, one for each
		/// stored process in the current folder.
		/// </summary>
		public MDStoredProcessInfo[] StoredProcesses
		{
			get {
				// Loaded on first access and cached; later calls return the same array until
				// Refresh reloads it.
				if (m_storedProcessInfo == null)
					m_storedProcessInfo = this.MetadataRepository.GetMDStoredProcessInfos(this);

				return m_storedProcessInfo;
			}
		}

		/// <summary>
		/// Returns an array of BIPFolder objects, one for each child folder of this folder.
		/// </summary>
		public MDBIPFolder[] ChildFolders
		{
			get {
				if (m_childFolders == null)
					m_childFolders = this.MetadataRepository.GetMDBIPFolders(this);
				return m_childFolders;
			}
		}
		/// <summary>
		/// Updates this folder with the current information from the metadata server.
		/// </summary>
		public void Refresh()
		{
			MDBIPFolder f = this.MetadataRepository.CreateFolderFromId(Id);
			m_name = f.Name;
			m_description = f.Description;
			m_creationDate = f.CreationDate;
			m_updateDate = f.UpdateDate;
			// The parent comes from a freshly built folder, so it is a new object and not the
			// previous parent instance.
			m_parent = f.ParentFolder;
			// Only collections that were already loaded are reloaded, so a refresh does not
			// trigger fetches that lazy loading would have deferred.
			if (m_storedProcessInfo != null)	// if it was previously loaded
				m_storedProcessInfo = this.MetadataRepository.GetMDStoredProcessInfos(this);
			if (m_childFolders != null)
				m_childFolders = this.MetadataRepository.GetMDBIPFolders(this);
		}
	}

	/// <summary>
	/// A stored process is an GARRETRA program that has been registered in the metadata server
	/// in a BIP folder.
	/// </summary>
	public sealed class MDStoredProcessInfo : MDItem
	{
		private string m_logicalServerName = "";    // logical server name
		private string m_resultDesc = "";
		private string[] m_keywords = new string[0];
		private MDBIPFolder m_parentFolder = null;

		internal MDStoredProcessInfo(MetadataRepository mdr, XmlNode n, MDBIPFolder parentFolder)
			: base(mdr, n, "ClassifierMap")
		{
			m_parentFolder = parentFolder;
			/*
			 * Determine the type of the result.
			 */
			XmlNode node = n.SelectSingleNode("ClassifierTargets/Report");
			// With no Report target the program produces no output package or stream, so its
			// result is reported as Status.
			if (node == null)
			{
				m_resultDesc = "Status";
			}
			else
			{
				string rt = XmlHelp.GetOptionalAttributeValue(node, "ReportType", "");
				if (rt == "SPResultsStream")
					m_resultDesc = "Stream";
				else if (rt == "SPResultsTransientPackage")
					m_resultDesc = "Transient Package";
				else if (rt == "SPResultsPermanentFilePackage")
					m_resultDesc = "Permanent Archive Package";
				else if (rt == "SPResultsPermanentWebdavPackage")
					m_resultDesc = "WebDAV Package";
				else if (rt == "SPResultsPermanentWebdavPRPackage")
					m_resultDesc = "WebDAV Personal Repository Package";
				else
					m_resultDesc = "Unknown Result Type";
			}
			node = n.SelectSingleNode("ComputeLocations/LogicalServer");
			// A program with no LogicalServer keeps an empty string as its server name.
			if (node != null)
				m_logicalServerName = node.Attributes["Name"].Value;

			/*
			 * Get an array of all keywords
			 */
			XmlNodeList nodes = n.SelectNodes("Keywords/Keyword");
			// Keywords keep their order in the metadata; with no Keyword nodes the array is empty,
			// not null.
			m_keywords = new string[nodes.Count];
			for (int i = 0; i < nodes.Count; i++)
			{
				m_keywords[i] = nodes[i].Attributes["Name"].Value;
			}
		}

		/// <summary>
		/// Returns the name of the logical server that contains the process.
		/// If this process is a test program, or if a logical server is not
		/// specified, this function returns an empty string.
		/// </summary>
		public string LogicalServerName
		{
			get {
				return m_logicalServerName;
			}
		}

		/// <summary>
		/// Returns a string that indicates what the stored process returns.
		/// It can be one of: "Stream", "Status", "Transient Package", 
		/// "Permanent Archive Package", "WebDAV Package", 
		/// "WebDAV Personal Repository Package, or "Unknown Result Type".
		/// This is for future expansion.
		/// If you are only interested if a stored process produces any
		/// output, use "Status".
		/// </summary>
		public string ResultDescription
		{
			get {
				return m_resultDesc;
			}
		}

		/// <summary>
		/// Returns an array of all keywords that are set for this stored process.
		/// </summary>
		public string[] Keywords
		{
			get {
				return m_keywords;
			}
		}

		/// <summary>
		/// Returns the BIP folder that contains this MDStoredProcessInfo, or null
		/// if the instance was not derived from a BIP folder.
		/// </summary>
		public MDBIPFolder ParentFolder
		{
			get {
				return m_parentFolder;
			}
		}
	}

	/// <summary>
	/// An instance of MDLogicalServer contains information about a logical server.
	/// A logical server is a sub-section of queue in the metadata server, whose
	/// attributes include a field specifying the GARRETRA server name and a field
	/// specifying the source code directory.
	/// </summary>
	public sealed class MDLogicalServer : MDItem
	{
		private string m_serverGUID = "";
		private string m_version = "";
		private string m_serverContextId = "";
		private MDSourceCodeDirectory[] m_sourceCodeDirectories = null;
		private MDArchiveDirectory[] m_archiveDirectories = null;

		internal bool broken = false;

		internal MDLogicalServer(MetadataRepository mdr, XmlNode n)
			: base(mdr, n, "LogicalServer")
		{
			// Upper-cased so GUID comparisons do not depend on the case used in the metadata.
			m_serverGUID = n.Attributes["ClassIdentifier"].Value.ToUpper();
			/*
			 * Get version and server context ID
			 */
			XmlNode node1 = n.SelectSingleNode("UsedByComponents/ServerContext");
			// A logical server with no ServerContext returns early and is marked broken; its
			// version and context ID stay empty and both directory arrays stay null, not empty.
			if (node1 == null)
			{
				// this logical server has no server
				broken = true;
				return;
			}
			m_serverContextId = node1.Attributes["Id"].Value;
			m_version = XmlHelp.GetOptionalAttributeValue(node1, "SoftwareVersion", "");

			/*
			 * Get an array of all source code and archive directories
			 */
			if (!node1.HasChildNodes)
			{
				m_sourceCodeDirectories = new MDSourceCodeDirectory[0];
			}
			else
			{
				XmlNodeList listNodes1 = node1.SelectNodes("DataPackages/Directory/Properties/Property[@PropertyRole='SPSourceCodeRepository']");
				m_sourceCodeDirectories = new MDSourceCodeDirectory[listNodes1.Count];
				for (int i = 0; i < listNodes1.Count; i++)
				{
					// The matching Property sits under Directory/Properties, so two ParentNode
					// steps reach the Directory element that MDDirectory expects.
					XmlNode node2 = listNodes1[i].ParentNode.ParentNode;
					MDSourceCodeDirectory dir = new MDSourceCodeDirectory(this.MetadataRepository, node2);
					m_sourceCodeDirectories[i] = dir;
				}
			}

			if (!node1.HasChildNodes)
			{
				m_archiveDirectories = new MDArchiveDirectory[0];
			}
			else
			{
			    XmlNodeList listNodes1a;
					listNodes1a = node1.SelectNodes("DataPackages/Directory/Properties/Property[@PropertyRole='SPPackageFileRepository']");
				    MDArchiveDirectory[] outdirs = new MDArchiveDirectory[listNodes1a.Count];
                    int outdir_count = 0;
				    int i;
				    for (i = 0; i < listNodes1a.Count; i++)
				    {
					    // Same two-level climb from the Property back to its Directory element.
					    XmlNode node2 = listNodes1a[i].ParentNode.ParentNode;
                        // A directory without a DirectoryName raises MalformedMetadataException in
                        // MDDirectory and is skipped, so one bad entry does not fail the whole
                        // logical server.
                        try
                        {
					        MDArchiveDirectory dir = new MDArchiveDirectory(this.MetadataRepository, node2);
                            outdirs[outdir_count++] = dir;
                        }
                        catch (MalformedMetadataException)
                        {
                            // this directory is bogus, get rid of it
                        }
				    }
                    // When nothing was skipped, outdir_count equals the number of candidates and
                    // the full array is kept; otherwise the filled prefix is copied into a shorter
                    // one. For example, 3 candidates with 1 malformed entry give an array of 2.
                    if (outdir_count == i)
                    {
                        m_archiveDirectories = outdirs;
                    }
                    else
                    {
                        m_archiveDirectories = new MDArchiveDirectory[outdir_count];
                        Array.Copy(outdirs, 0, m_archiveDirectories, 0, outdir_count);
                    }
			}
		}

		public string ServerGUID
		{
			get 
			{
				return m_serverGUID;
			}
		}

		public string Version
		{
			get {
				return m_version;
			}
		}

		public string ServerContextId
		{
			get {
				return m_serverContextId;
			}
		}

		/// <summary>
		/// Returns all source code directories associated with this logical server.
		/// </summary>
		public MDSourceCodeDirectory[] SourceCodeDirectories
		{
			get {
				return m_sourceCodeDirectories;
			}
		}

		/// <summary>
		/// Returns all package directories associated with this logical server.
		/// </summary>
		public MDArchiveDirectory[] ArchiveDirectories
		{
			get {
				return m_archiveDirectories;
			}
		}
		/// <summary>
		/// Causes the MDLogicalServer to refresh its information from the metadata server.
		/// </summary>
		public void Refresh()
		{
			// All fields are copied from a newly built instance so this object keeps its identity
			// for callers that hold it; the broken flag is not copied.
			MDLogicalServer s = this.MetadataRepository.CreateLogicalServerFromId(Id);
			m_name = s.Name;
			m_description = s.Description;
			m_creationDate = s.CreationDate;
			m_updateDate = s.UpdateDate;
			m_serverGUID = s.ServerGUID;
			m_version = s.Version;
			m_serverContextId = s.ServerContextId;
			m_sourceCodeDirectories = s.SourceCodeDirectories;
			m_archiveDirectories = s.ArchiveDirectories;
		}
	}
	/// <summary>
	/// An MDDAVServer is a WebDAV server
	/// </summary>
	public sealed class MDDAVServer : MDItem
	{
		private int m_port;
		private MDDAVBasePathDirectory[] m_basePathDirectories = null; 
		private string m_serverGUID = "";
		private string m_host = "";
		private string m_appProto = "";
		private string m_commProto = "";
		
		internal MDDAVServer(MetadataRepository mdr, XmlNode n)
			: base(mdr, n, "ServerComponent")
		{
			// Upper-cased like the logical server GUID so comparisons do not depend on case.
			m_serverGUID = n.Attributes["ClassIdentifier"].Value.ToUpper();

			XmlNode nConnection = n.SelectSingleNode("SourceConnections/TCPIPConnection");
			
			if (nConnection == null)
			{
				throw new NotSupportedException(
					string.Format(
					r("Missing TCPIPConnection node for WebDAV server: {0} ({1})"),
					this.Name, this.Id)
					);
			}

			m_host = nConnection.Attributes["HostName"].Value;
			// Convert.ToInt32 throws FormatException when the Port attribute is not a number.
			m_port = Convert.ToInt32(nConnection.Attributes["Port"].Value);
			m_appProto = nConnection.Attributes["ApplicationProtocol"].Value;
			m_commProto = nConnection.Attributes["CommunicationProtocol"].Value;
		}

		public MDDAVBasePathDirectory[] BasePathDirectories
		{
			get {
				// Base paths are fetched on first access and cached for the lifetime of this
				// object.
				if (m_basePathDirectories == null)
					m_basePathDirectories = this.MetadataRepository.GetDAVBasePaths(this);
				return m_basePathDirectories;
			}
		}

		public string ApplicationProtocol
		{
			get {
				return m_appProto;
			}
		}
		public string Host
		{
			get {
				return m_host;
			}
		}
		public int Port
		{
			get {
				return m_port;
			}
		}
	}
	abstract public class MDDirectory : MDItem
	{
		internal string m_path = "";

		internal MDDirectory(MetadataRepository mdr, XmlNode n)
			: base(mdr, n, "Directory")
		{
			// A missing DirectoryName attribute shows up as a NullReferenceException; it is turned
			// into MalformedMetadataException, which callers such as MDLogicalServer catch in
			// order to skip the directory.
			try {
				m_path = n.Attributes["DirectoryName"].Value;
			} catch (NullReferenceException) {
				throw new MalformedMetadataException(r("The metadata server contains a malformed directory") + n.OuterXml);
			}
		}

		public string Path
		{
			get {
				return m_path;
			}
		}
		/// <summary>
		/// Returns a string representation of the path to the directory.
		/// </summary>
		public override string ToString()
		{
			return Path;
		}
	}
	/// <summary>
	/// An MDSourceCodeDirectory encapsulates information about
	/// source code directories that are associated with logical servers.
	/// </summary>
	public sealed class MDSourceCodeDirectory : MDDirectory
	{
		internal MDSourceCodeDirectory(MetadataRepository mdr, XmlNode n)
			: base(mdr, n)
		{
		}
	}
	/// <summary>
	/// An MDArchiveDirectory encapsulates information about
	/// package directories that are associated with logical servers.
	/// </summary>
	public sealed class MDArchiveDirectory : MDDirectory
	{
		internal MDArchiveDirectory(MetadataRepository mdr, XmlNode n)
			: base(mdr, n)
		{
		}
	}
	/// <summary>
	/// An MDDAVBasePath is a base path directory associated with a DAV server
	/// </summary>
	public sealed class MDDAVBasePathDirectory : MDDirectory
	{
		internal MDDAVBasePathDirectory(MetadataRepository mdr, XmlNode n)
			: base(mdr, n)
		{
		}
	}
}
