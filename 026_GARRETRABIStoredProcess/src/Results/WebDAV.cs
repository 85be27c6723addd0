/*
 * Describes a WebDAV destination for archived results: a server, a base path directory, a
 * collection path, credentials and a proxy URL. FullPath joins server, base path and collection
 * path into one address, and appends a generated unique name when NewOutputInstance is on.
 * Credentials start as a new Credential object, and the other references start null or empty.
 */
using System;
using GARRETRA.BI.StoredProcess.Metadata;
using GARRETRA.BI.StoredProcess.SupportClasses;

namespace GARRETRA.BI.StoredProcess.Results
{
	/// <summary>
	/// WebDAV is the package type used to archive files using server side caching
	/// </summary>
	public class WebDAV
	{
		#region Constructors

		public WebDAV()
		{
		}

		#endregion

		#region Acceess to Private Member Data Values

		internal string m_collectionPath = "";

		public GARRETRA.BI.StoredProcess.Metadata.MDDAVBasePathDirectory BasePath
		{
			get
			{
				return m_basePath;
			}
			set
			{
				m_basePath = value;
			}
		}

		public string CollectionPath
		{
			get
			{
				return m_collectionPath;
			}
			set
			{
				m_collectionPath = value;
			}
		}

		public string UniqueName
		{
			get
			{
				return m_uniqueName;
			}
		}

		public string FullPath
		{
			get
			{
				string hostPart;
				string basePath;
				string collectionPath;


				if (m_mdserver == null)
					hostPart = "";
				else
					hostPart = m_mdserver.ApplicationProtocol + "://" + m_mdserver.Host + ":" + m_mdserver.Port;

				if (m_basePath == null)
					basePath = "";
				else
				{
					// One trailing slash is dropped from each path so the joins below do not
					// double it; leading slashes are left as they are.
					if (m_basePath.m_path.EndsWith("/"))
						basePath = m_basePath.m_path.Substring(0, m_basePath.m_path.Length - 1);
					else
						basePath = m_basePath.m_path;
				}

				if (m_collectionPath == null)
					collectionPath = "";
				else
				{
					if (m_collectionPath.EndsWith("/"))
						collectionPath = m_collectionPath.Substring(0, m_collectionPath.Length - 1);
					else
						collectionPath = m_collectionPath;
				}

				if (m_newOutputInstance)
					return hostPart + "/" + basePath + "/" + collectionPath + "/" + m_uniqueName;
				else
					return hostPart + "/" + basePath + "/" + collectionPath;
			}
		}

		private GARRETRA.BI.StoredProcess.SupportClasses.Credential m_credentials = new Credential();

		public GARRETRA.BI.StoredProcess.SupportClasses.Credential Credentials
		{
			get
			{
				return m_credentials;
			}
			set
			{
				m_credentials = value;
			}
		}

		private GARRETRA.BI.StoredProcess.Metadata.MDDAVServer m_mdserver = null;

		public GARRETRA.BI.StoredProcess.Metadata.MDDAVServer Server
		{
			get
			{
				return m_mdserver;
			}
			set
			{
				m_mdserver = value;
			}
		}

		protected bool m_newOutputInstance = false;
		protected string m_uniqueName = "";

		public bool NewOutputInstance
		{
			get
			{
				return m_newOutputInstance;
			}
			set
			{
				// Acts only on a change of value; turning it off keeps the unique name, so turning
				// it back on reuses the same name.
				if (m_newOutputInstance != value)
				{
					m_newOutputInstance = value;
					if (m_newOutputInstance)
					{
						if (m_uniqueName == "")
						{
							string gs = System.Guid.NewGuid().ToString();
							string[] splitGUID = gs.Split('-');
							for (int i=0; i<splitGUID.Length; i++)
							{
								m_uniqueName += splitGUID[i];
							}
						}
					}
				}
			}
		}

		private GARRETRA.BI.StoredProcess.Metadata.MDDAVBasePathDirectory m_basePath = null;


		private string m_proxyURL = "";
		public string ProxyURL
		{
			get
			{
				return m_proxyURL;
			}
			set
			{
				m_proxyURL = value;
			}
		}

		#endregion
	}
}
