using System;
using GARRETRA.BI.StoredProcess.Metadata;
using System.Runtime.InteropServices;

namespace GARRETRA.BI.StoredProcess.EventSupport
{
	/// <summary>
	/// CredentialsNeededEventArgs provide necessary authentication credentials, and
	/// may be used to return preference results.
	/// </summary>
	public class CredentialsNeededEventArgs
	{
		#region ServerOptions Enum

		/// <summary>
		/// Enumeration data type for specifying the type of server that credentials are needed for.
		/// </summary>
		public enum ServerOptions
		{
			/// <summary>
			/// Unknown is the starting value of m_servertype until the type is filled in.
			/// </summary>
			Unknown = 0,			// Undefined, or restricted
			WebDAV = 1,				// A WebDAV Server
			Workspace = 2,			// A Workspace Server
			StoredProcess = 3,		// A StoredProcess Server
			Metadata = 4			// The Metadata server
		}

		#endregion

		#region ErrorInformation Class

		/// <summary>
		/// ErrorInformation is used to provide details about the Error that caused
		/// the CredentialsNeededEvent.
		/// </summary>
		public class ErrorInformation
		{
			public ErrorInformation() 
			{
			}

			/// <summary>
			/// Every string field starts empty and only code inside the assembly fills them in.
			/// Handlers see String.Empty for anything not recorded.
			/// </summary>
			internal COMException m_error = null;
			/// <summary>
			/// Zero means no status was recorded; see Status.
			/// </summary>
			internal int m_status = 0;
			internal string m_saslogin = "";
			internal string m_sasmachinednsname = "";
			internal string m_sasport = "";
			internal string m_sasclassid = "";
			internal string m_sasprogid = "";
			internal string m_sasserver = "";
			internal string m_sasdomain = "";

			/// <summary>
			/// Underlying .NET Exception.  Will return null if a .NET Exception was not thrown.
			/// </summary>
			public COMException Error
			{
				get
				{
					return m_error;
				}
			}

			/// <summary>
			/// Error code reported by the server.  If a .NET version was not catch then Status
			/// is set to Error.ErrorCode by default.
			/// </summary>
			public int Status
			{
				get
				{
					// A zero status falls back to the COM exception's ErrorCode. With no
					// exception recorded, zero is returned.
					if (m_status == 0 && Error != null)
						return Error.ErrorCode;
					else
						return m_status;
				}
			}

			/// <summary>
			/// The login string that caused the exception, may be String.Empty.
			/// </summary>
			public string GARRETRALogin
			{
				get
				{
					return m_saslogin;
				}
			}

			/// <summary>
			/// The server DNS name that was used to invoke a COM service.  Will be String.Empty
			/// if the exception was not the result of calling a COM service, or if the dns name cannot be determined.
			/// </summary>
			public string GARRETRAMachineDNSName
			{
				get
				{
					return m_sasmachinednsname;
				}
			}

			/// <summary>
			/// The server port that was used.  Will be String.Empty if the exception was not
			/// a result of calling a COM service, or if the port number cannot be determined.
			/// </summary>
			public string GARRETRAPort
			{
				get
				{
					return m_sasport;
				}
			}

			/// <summary>
			/// The ClassId used to access a COM service.  May be String.Empty.
			/// </summary>
			public string GARRETRAClassId
			{
				get
				{
					return m_sasclassid;
				}
			}

			/// <summary>
			/// The object server used.  May be String.Empty or null.
			/// </summary>
			public string GARRETRAServer
			{
				get
				{
					return m_sasserver;
				}
			}

			/// <summary>
			/// The metadata domain used.  May be String.Empty or null.
			/// </summary>
			public string GARRETRADomain
			{
				get
				{
					return m_sasdomain;
				}
			}

		}

		#endregion

		#region Private Member Data Elements

		internal string m_serverName = "";
		internal ServerOptions m_servertype = ServerOptions.Unknown;
		/// <summary>
		/// Starts allocated, so the Error property is not null unless this field is replaced.
		/// </summary>
		internal ErrorInformation m_error = new ErrorInformation();
		/// <summary>
		/// Starts false; a handler that wants another attempt has to set it.
		/// </summary>
		private bool m_tryAgain = false;
		/// <summary>
		/// Only code inside the assembly changes the count. Handlers read it through TryCount to
		/// decide when to stop.
		/// </summary>
		internal int m_tryCount = 0;
		private GARRETRAObjectManager.LoginDef m_garretraCred = null;
		private GARRETRAObjectManager.LoginDef m_omrCred = null;
		/// <summary>
		/// Unlike the string fields above, this starts as null rather than empty.
		/// </summary>
		private string m_loginRef = null;

		#endregion

		#region Constructors

		public CredentialsNeededEventArgs()
		{
		}

		#endregion

		#region Access to Private Member Data Elements

		/// <summary>
		/// Name of the server that we need credentials for
		/// </summary>
		public string ServerName
		{
			get
			{
				return m_serverName;
			}
		}

		/// <summary>
		/// Type of server that we need credentials for
		/// </summary>
		public ServerOptions ServerType
		{
			get
			{
				return m_servertype;
			}
		}

		/// <summary>
		/// If populated, then ErrorInformation may help diagnose the problem.
		/// </summary>
		public ErrorInformation Error
		{
			get
			{
				return m_error;
			}
		}

		/// <summary>
		/// Applications should set TryAgain to false if they would like to abort trying to
		/// use the current set of credentials.  Typically you may want to attempt to access
		/// a service at least 3 times before giving up.  Use TryCount to see how many times
		/// we are trying to connect with the current server, and set TryAgain to false
		/// if TryCount goes above your threshold.
		/// </summary>
		public bool TryAgain
		{
			get
			{
				return m_tryAgain;
			}
			set
			{
				m_tryAgain = value;
			}
		}

		/// <summary>
		/// How many attempts have been made with the current set of credentials.
		/// </summary>
		public int TryCount
		{
			get
			{
				return m_tryCount;
			}
		}

		/// <summary>
		/// Credential information for accessing GARRETRA Workspace, and GARRETRA Stored Process
		/// Servers.
		/// </summary>
		public GARRETRAObjectManager.LoginDef GARRETRACredential
		{
			get
			{
				return m_garretraCred;
			}
			set
			{
				m_garretraCred = value;
			}
		}

		/// <summary>
		/// Credential information for accessing a metadata server.
		/// </summary>
		public GARRETRAObjectManager.LoginDef MetadataCredential
		{
			get
			{
				return m_omrCred;
			}
			set
			{
				m_omrCred = value;
			}
		}

		/// <summary>
		/// Credential information that can be passed by reference.  This allows the caller
		/// to set Credentials to null, or cause them to be unknown.
		/// </summary>
		public string LoginReference {
			// May be null, which is also its starting value.
			get { return m_loginRef; }
			set { m_loginRef = value; }
		}

		#endregion
	}
}
