namespace GARRETRA.EG.StoredProcesses.UI
{
	/// <summary>
	/// Plain holder for server details; values are set only through the constructor.
	/// </summary>
	public class ServerInformation
	{
		private EServerType m_eServerType;
		private string m_logicalServerName;
		private string m_productName;
		private string m_softwareVersion;
		private string m_vendor;
		private string m_physicalMachine;
		/// <summary>
		/// Defines the logical server name
		/// </summary>
		public string LogicalServerName{ get{ return this.m_logicalServerName; } }
		/// <summary>
		/// Defines the name of the server's product
		/// </summary>
		public string ProductName{ get{ return this.m_productName; } }
		/// <summary>
		/// Defines the server's software version
		/// </summary>
		public string SoftwareVersion{ get{ return this.m_softwareVersion; } }
		/// <summary>
		/// Defines the server vendor
		/// </summary>
		public string Vendor{ get{ return this.m_vendor; } }
		/// <summary>
		/// Defines the type of LogicalServer, workspace or stored process
		/// </summary>
		public EServerType ServerType{ get{ return this.m_eServerType; } }
		/// <summary>
		/// Defined the physical server name
		/// </summary>
		public string PhysicalMachine {get{return m_physicalMachine;}}

		public ServerInformation(string name, EServerType serverType,
			string productName, string softwareVersion, string vendor,
			string physicalMachine)
		{
			this.m_logicalServerName = name;
			this.m_eServerType = serverType;
			this.m_productName = productName;
			this.m_softwareVersion = softwareVersion;
			this.m_vendor = vendor;
			this.m_physicalMachine = physicalMachine;
		}

		/// <summary>
		/// Leaves every field at its default: null strings and the zero EServerType value.
		/// </summary>
		public ServerInformation()
		{
		}
	}
}
