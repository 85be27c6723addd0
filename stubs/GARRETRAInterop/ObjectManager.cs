// Stand-in for the object manager (GARRETRAObjectManager): server and login definitions come from
// settings, the metadata connection is the local XML store, and logical servers are created as
// the local stored-process and workspace stand-ins.
using System;
using System.Runtime.InteropServices;
using System.Xml;
using GARRETRA.Interop;

namespace GARRETRAObjectManager
{
	public class ServerDef
	{
		public string BridgeEncryptionAlgorithm { get; set; }
		public string BridgeEncryptionLevel { get; set; }
		public string ClassIdentifier { get; set; }
		public int DCOMAuthenticationLevel { get; set; }
		public int DCOMSecurityService { get; set; }
		public string Description { get; set; }
		public string DomainName { get; set; }
		public string LogicalName { get; set; }
		public string MachineDNSName { get; set; }
		public int MaxPerObjectPool { get; set; }
		public string Name { get; set; }
		public int Port { get; set; }
		public string ProgID { get; set; }
		public int Protocol { get; set; }
		public int RecycleActivationLimit { get; set; }
		public bool RunForever { get; set; }
		public string ServiceName { get; set; }
		public int ShutdownAfter { get; set; }
	}

	public class ServerDefClass : ServerDef { }

	public class LoginDef
	{
		public string DomainName { get; set; }
		public string LoginName { get; set; }
		public string Password { get; set; }
	}

	public class LoginDefClass : LoginDef { }

	public class ObjectFactory
	{
		public const string OmrGUID = "2887E7D7-4780-11D4-879F-00C04F38F0DB";

		public bool UseXMLInErrorInfo { get; set; }

		/// <summary>The metadata server's definition: GARRETRA.MetadataHost and GARRETRA.MetadataPort.</summary>
		public ServerDef GetOMRServerDef()
		{
			ServerDef sd = new ServerDefClass();
			sd.Name = "Metadata Server";
			sd.ClassIdentifier = OmrGUID;
			sd.MachineDNSName = Settings.Get("GARRETRA.MetadataHost", "localhost");
			sd.Port = int.Parse(Settings.Get("GARRETRA.MetadataPort", "8561"));
			sd.DomainName = Settings.Get("GARRETRA.Domain", "");
			return sd;
		}

		/// <summary>The login: GARRETRA.User and GARRETRA.Password.</summary>
		public LoginDef GetOMRLoginDef()
		{
			LoginDef ld = new LoginDefClass();
			ld.LoginName = Settings.Get("GARRETRA.User", Environment.UserName);
			ld.Password = Settings.Get("GARRETRA.Password", "");
			ld.DomainName = Settings.Get("GARRETRA.Domain", "");
			return ld;
		}

		/// <summary>The repository searched by default: GARRETRA.SearchBase, else the store's first one.</summary>
		public string SearchBase
		{
			get
			{
				string sb = Settings.Get("GARRETRA.SearchBase", "");
				if (sb.Length > 0)
					return sb;
				XmlNode r = SASOMI.MetadataServer.Open(Settings.MetadataStore).Document.SelectSingleNode("/Metadata/Repositories/Repository");
				return r == null ? "" : r.Attributes["Id"].Value;
			}
		}

		/// <summary>Connects to the metadata store; only this machine is served.</summary>
		public object CreateOMRConnection(ServerDef serverDef, string user, string password)
		{
			CheckLocal(serverDef.MachineDNSName);
			return new SASOMI.MetadataServer(SASOMI.MetadataServer.Open(Settings.MetadataStore), user);
		}

		/// <summary>
		/// Creates the server that the named logical server stands for: a stored-process server or a
		/// workspace, by its ClassIdentifier.
		/// </summary>
		public object CreateObjectByLogicalNameAndLogins(string name, bool synchronous, object omi, string repository, string logicalName, string loginReference, LoginDef metadataLogin, LoginDef login)
		{
			SASOMI.MetadataServer md = (SASOMI.MetadataServer)omi;
			XmlElement ls = md.Store.FindByName("LogicalServer", logicalName);
			if (ls == null)
				throw new COMException("Logical server " + logicalName + " not found", unchecked((int)0x80042002));
			string cls = ls.GetAttribute("ClassIdentifier").ToUpper();
			if (cls == "15931E31-667F-11D5-8804-00C04F35AC8C")
				return new GARRETRAStoredProcess.StoredProcessServer(logicalName);
			if (cls == "440196D4-90F0-11D0-9F41-00A024BB830C")
				return new GARRETRA.Workspace(logicalName);
			throw new COMException("Logical server " + logicalName + " has an unknown class " + cls, unchecked((int)0x80042002));
		}

		internal static void CheckLocal(string host)
		{
			string h = (host ?? "").ToLower();
			if (h != "" && h != "localhost" && h != "127.0.0.1" && h != "::1" && h != Environment.MachineName.ToLower())
				throw new COMException("Only this machine is served here, not " + host, unchecked((int)0x800706BA));
		}
	}

	public class ObjectFactoryClass : ObjectFactory { }
}
