/*
 * Holds the user's options of the suite in fields whose initializers are the defaults, and exposes
 * each one through a read-write property. Load finds the options file in the folder
 * EGEnvironment.ApplicationDataFolder gives, then walks the children of its root element and
 * matches each element name to a public property by reflection. The element's text is turned into
 * the property's type by that type's TypeDescriptor converter with the invariant culture, so an
 * element named HtmlGenerate with the text false clears that option. The enums above are the types
 * the converters parse for the options that use them.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;

namespace GARRETRA.EG.Utilities
{
	/// <summary>The graph formats that results can be made in.</summary>
	public enum GarretraGraphDevice
	{
		Activex = 0,
		/// <summary>
		/// ActiveX is an alias with the same value as Activex (0), so Java follows at 1, and either
		/// spelling in the options file parses to the same option.
		/// </summary>
		ActiveX = Activex,
		Java,
		Jpeg,
		Gif,
		ActivexImage,
		/// <summary>
		/// ActiveXImage likewise shares ActivexImage's value of 4, which puts JavaImage at 5 and
		/// Emf at 6.
		/// </summary>
		ActiveXImage = ActivexImage,
		JavaImage,
		Emf
	}

	/// <summary>What a query makes of its result.</summary>
	public enum QueryOutputResultSet
	{
		Table = 0,
		View,
		Report
	}

	/// <summary>How files move between the client and a server.</summary>
	public enum FileTransferModes
	{
		Auto = 0,
		Rde
	}

	/// <summary>Where the credentials that users give are kept.</summary>
	public enum CredentialPersistMode
	{
		/// <summary>For the session only.</summary>
		None = 0,
		/// <summary>In the user's own data.</summary>
		Data
	}

	/// <summary>
	/// The user's options of the suite: results made, styles, task and code options, connections.
	/// Load reads them from EGOptions.xml in the application data folder, where each option is an
	/// element named after its property; options not in the file keep their defaults.
	/// </summary>
	public class EGOptions
	{
		/// <summary>The name of the options file in the application data folder.</summary>
		public const string FileName = "EGOptions.xml";

		/// <summary>
		/// These initializers are the defaults, and the constructor sets nothing more, so a new
		/// options object keeps them until Load overwrites the ones its file names.
		/// </summary>
		private GarretraGraphDevice m_GraphDevice = GarretraGraphDevice.Activex;
		private QueryOutputResultSet m_QueryOutputType = QueryOutputResultSet.Table;
		private string m_DefaultServer = "Local";
		private bool m_HtmlGenerate = true;
		private bool m_RtfGenerate = false;
		private bool m_PdfGenerate = false;
		private bool m_ShowOutput = false;
		private bool m_GarretraReportGenerate = false;
		private string m_PdfStyle = string.Empty;
		private string m_RtfStyle = string.Empty;
		private string m_HtmlStyleName = string.Empty;
		private string m_HtmlStyleUrl = string.Empty;
		private string m_HtmlStyleCategory = string.Empty;
		private string m_GarretraReportStyleName = string.Empty;
		private string m_GarretraReportStyleUrl = string.Empty;
		private string m_GarretraReportStyleCategory = string.Empty;
		private string m_TaskDefaultFootnote = string.Empty;
		private bool m_TaskSortUseProcSQL = false;
		private bool m_InsertGARRETRACodeBeforeTask = false;
		private bool m_InsertGARRETRACodeAfterTask = false;
		private bool m_InsertGARRETRACodeBeforeCode = false;
		private bool m_InsertGARRETRACodeAfterCode = false;
		private bool m_CodeDisplayGARRETRACode = false;
		private CredentialPersistMode m_CredentialPersistMode = CredentialPersistMode.None;
		private string m_CredentialsLocalAlgorithm = string.Empty;
		private FileTransferModes m_TransferMode = FileTransferModes.Auto;
		private bool m_GenerateLocalServer = false;

		public EGOptions()
		{
		}

		public GarretraGraphDevice GraphDevice { get { return m_GraphDevice; } set { m_GraphDevice = value; } }
		public QueryOutputResultSet QueryOutputType { get { return m_QueryOutputType; } set { m_QueryOutputType = value; } }
		public string DefaultServer { get { return m_DefaultServer; } set { m_DefaultServer = value; } }
		public bool HtmlGenerate { get { return m_HtmlGenerate; } set { m_HtmlGenerate = value; } }
		public bool RtfGenerate { get { return m_RtfGenerate; } set { m_RtfGenerate = value; } }
		public bool PdfGenerate { get { return m_PdfGenerate; } set { m_PdfGenerate = value; } }
		public bool ShowOutput { get { return m_ShowOutput; } set { m_ShowOutput = value; } }
		public bool GarretraReportGenerate { get { return m_GarretraReportGenerate; } set { m_GarretraReportGenerate = value; } }
		public string PdfStyle { get { return m_PdfStyle; } set { m_PdfStyle = value; } }
		public string RtfStyle { get { return m_RtfStyle; } set { m_RtfStyle = value; } }
		public string HtmlStyleName { get { return m_HtmlStyleName; } set { m_HtmlStyleName = value; } }
		public string HtmlStyleUrl { get { return m_HtmlStyleUrl; } set { m_HtmlStyleUrl = value; } }
		public string HtmlStyleCategory { get { return m_HtmlStyleCategory; } set { m_HtmlStyleCategory = value; } }
		public string GarretraReportStyleName { get { return m_GarretraReportStyleName; } set { m_GarretraReportStyleName = value; } }
		public string GarretraReportStyleUrl { get { return m_GarretraReportStyleUrl; } set { m_GarretraReportStyleUrl = value; } }
		public string GarretraReportStyleCategory { get { return m_GarretraReportStyleCategory; } set { m_GarretraReportStyleCategory = value; } }
		public string TaskDefaultFootnote { get { return m_TaskDefaultFootnote; } set { m_TaskDefaultFootnote = value; } }
		public bool TaskSortUseProcSQL { get { return m_TaskSortUseProcSQL; } set { m_TaskSortUseProcSQL = value; } }
		public bool InsertGARRETRACodeBeforeTask { get { return m_InsertGARRETRACodeBeforeTask; } set { m_InsertGARRETRACodeBeforeTask = value; } }
		public bool InsertGARRETRACodeAfterTask { get { return m_InsertGARRETRACodeAfterTask; } set { m_InsertGARRETRACodeAfterTask = value; } }
		public bool InsertGARRETRACodeBeforeCode { get { return m_InsertGARRETRACodeBeforeCode; } set { m_InsertGARRETRACodeBeforeCode = value; } }
		public bool InsertGARRETRACodeAfterCode { get { return m_InsertGARRETRACodeAfterCode; } set { m_InsertGARRETRACodeAfterCode = value; } }
		public bool CodeDisplayGARRETRACode { get { return m_CodeDisplayGARRETRACode; } set { m_CodeDisplayGARRETRACode = value; } }
		public CredentialPersistMode CredentialPersistMode { get { return m_CredentialPersistMode; } set { m_CredentialPersistMode = value; } }
		/// <summary>The name of the algorithm that encrypts credentials kept on this machine.</summary>
		public string CredentialsLocalAlgorithm { get { return m_CredentialsLocalAlgorithm; } set { m_CredentialsLocalAlgorithm = value; } }
		public FileTransferModes TransferMode { get { return m_TransferMode; } set { m_TransferMode = value; } }
		public bool GenerateLocalServer { get { return m_GenerateLocalServer; } set { m_GenerateLocalServer = value; } }

		/// <summary>Reads the options from the user's options file, when there is one.</summary>
		public void Load()
		{
			string path = Path.Combine(EGEnvironment.ApplicationDataFolder, FileName);
			// Without a file, Load returns and every option keeps its default; no file is created.
			if (!File.Exists(path))
				return;
			XmlDocument doc = new XmlDocument();
			// Malformed XML throws here, before any option has changed.
			doc.Load(path);
			foreach (XmlNode node in doc.DocumentElement.ChildNodes)
			{
				// Comments, text and whitespace between the option elements are skipped.
				if (node.NodeType != XmlNodeType.Element)
					continue;
				// The match is by exact, case-sensitive name against the public properties of the
				// runtime type, so the properties of a derived class can be loaded too. An element
				// that appears twice is set twice, and the later text wins.
				PropertyInfo prop = GetType().GetProperty(node.Name);
				// Unknown names and read-only properties are passed over without an error, so an
				// unrecognised element leaves the options unchanged.
				if (prop == null || !prop.CanWrite)
					continue;
				TypeConverter converter = TypeDescriptor.GetConverter(prop.PropertyType);
				// Text the converter cannot parse, such as yes for a bool or an unknown enum name,
				// throws out of Load, and the options read before it stay applied. A string option
				// takes the text as it is, including empty text.
				prop.SetValue(this, converter.ConvertFromString(null, CultureInfo.InvariantCulture, node.InnerText), null);
			}
		}
	}
}
