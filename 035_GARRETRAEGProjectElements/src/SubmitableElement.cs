/*
 * Base for elements that run on a server. It holds the server, the ids of the Log and Code
 * elements its last run filled, the ids of its results and output data, a running flag and
 * overrides for the result options. Submitter raises JobStateChanged, calls SetupJobRecipe, then
 * resolves CodeID and LogID through the project and fills those elements with the submitted code
 * and the run's log. Each Effective property gives the application's option when UseGlobalOptions
 * is on and application options exist, and otherwise gives the matching override. The defaults
 * ReadProperties uses match the field initializers, so a property missing from the file gives the
 * same value a new element has.
 */
using System;
using System.Collections;
using System.Xml;
using GARRETRA.EG.Utilities;

namespace GARRETRA.EG.ProjectElements
{
	/// <summary>
	/// An element that runs on a server: its code, the server it runs on, the log, code and
	/// results of its last run, and the result options it uses (the application's, unless
	/// UseGlobalOptions is off and it overrides them).
	/// </summary>
	public abstract class SubmitableElement : Element
	{
		/// <summary>
		/// Submitter raises this with Running, then with Stopped even when the run throws.
		/// </summary>
		public event SubmitJobEventHandler JobStateChanged;

		/// <summary>
		/// Empty means the application's default server, which Submitter substitutes at run time.
		/// </summary>
		private string m_server = string.Empty;
		/// <summary>
		/// Ids, not references: they are resolved through ProjectCollection.GetElement, and both
		/// are null until the first SetupJobRecipe.
		/// </summary>
		private string m_logId;
		private string m_codeId;
		private ArrayList m_resultsList = new ArrayList();
		private ArrayList m_outputDataList = new ArrayList();
		private bool m_useGlobalOptions = true;
		/// <summary>
		/// Kept only in memory and never written to the project file.
		/// </summary>
		private bool m_running;

		private string m_htmlStyleNameOverride = string.Empty;
		private string m_htmlStyleCategoryOverride = string.Empty;
		private string m_htmlStyleUrlOverride = string.Empty;
		private string m_rtfStyleOverride = string.Empty;
		private string m_pdfStyleOverride = string.Empty;
		private string m_garretraReportStyleNameOverride = string.Empty;
		private string m_garretraReportStyleCategoryOverride = string.Empty;
		private string m_garretraReportStyleUrlOverride = string.Empty;
		/// <summary>
		/// Only HTML output is on by default.
		/// </summary>
		private bool m_htmlActiveOverride = true;
		private bool m_rtfActiveOverride;
		private bool m_pdfActiveOverride;
		private bool m_listingActiveOverride;
		private bool m_garretraReportActiveOverride;
		private GarretraGraphDevice m_graphDeviceOverride = GarretraGraphDevice.Activex;

		protected SubmitableElement()
		{
		}

		protected SubmitableElement(string label, string containerId) : base(label, containerId)
		{
		}

		public override ElementType Type
		{
			get { return ElementType.Task; }
		}

		public abstract TaskType TypeOfTask { get; }

		/// <summary>The server the element runs on; empty for the application's default server.</summary>
		public string Server
		{
			get { return m_server; }
			// Null is stored as empty, so readers only ever see the empty form.
			set { m_server = value == null ? string.Empty : value; }
		}

		/// <summary>The code that is submitted when the element runs.</summary>
		public virtual string SubmitString
		{
			// The base class submits nothing; subclasses supply the code that Submitter puts in
			// the Code element and runs.
			get { return string.Empty; }
			set { }
		}

		public bool HasSubmitString
		{
			// False for both null and empty code.
			get { return SubmitString != null && SubmitString.Length > 0; }
		}

		/// <summary>The id of the log of the last run; null before the first.</summary>
		public string LogID
		{
			get { return m_logId; }
			set { m_logId = value; }
		}

		/// <summary>The id of the code that the last run submitted.</summary>
		public string CodeID
		{
			get { return m_codeId; }
			set { m_codeId = value; }
		}

		/// <summary>The ids of the results of the last run.</summary>
		public ArrayList ResultsList
		{
			get { return m_resultsList; }
		}

		/// <summary>The ids of the output data of the last run.</summary>
		public ArrayList OutputDataList
		{
			get { return m_outputDataList; }
		}

		#region Running
		/// <summary>Marks the element as running, so it is not started twice.</summary>
		public void BeginTask()
		{
			// A second BeginTask before EndTask throws. EndTask only clears the flag, so it can be
			// called at any time.
			if (m_running)
				throw new ElementException(string.Format("{0} is already running.", Label));
			m_running = true;
		}

		public void EndTask()
		{
			m_running = false;
		}

		public bool HasResults()
		{
			// A log id alone counts as having results, even when that log is no longer in the
			// project.
			return m_logId != null || m_resultsList.Count > 0;
		}

		/// <summary>
		/// Prepares a first run: the log and code elements the run fills are added to the project
		/// and hung off this element.
		/// </summary>
		public void SetupJobRecipe(ProjectCollection project)
		{
			// GetElement gives null for a null id and for a deleted log, so either case creates a
			// new log. Otherwise the existing log is kept and the next run overwrites its text.
			if (project.GetElement(m_logId) == null)
			{
				Log log = new Log(Label, ContainerID);
				log.AddParent(this);
				project.AddElement(log);
				m_logId = log.ID;
			}
			// The same rule holds for the code element; both new elements take this element's
			// label and container.
			if (project.GetElement(m_codeId) == null)
			{
				Code code = new Code(Label, ContainerID);
				code.AddParent(this);
				project.AddElement(code);
				m_codeId = code.ID;
			}
		}

		public void RaiseJobStateChanged(SubmitJobState state)
		{
			// The delegate is copied first, so a handler removed between the test and the call
			// cannot turn the call into a null dereference.
			SubmitJobEventHandler handler = JobStateChanged;
			if (handler != null)
				handler(this, new SubmitJobEventArgs(state));
		}
		#endregion

		#region Result options
		public bool UseGlobalOptions
		{
			get { return m_useGlobalOptions; }
			set { m_useGlobalOptions = value; SetModified(); }
		}

		/// <summary>
		/// With no application options loaded, the overrides apply even when UseGlobalOptions is
		/// on.
		/// </summary>
		private bool Global
		{
			get { return m_useGlobalOptions && ProjectCollection.AppOptions != null; }
		}

		private static EGOptions Options
		{
			get { return ProjectCollection.AppOptions; }
		}

		/// <summary>
		/// Each setter marks the element modified; an override only takes effect while Global is
		/// false.
		/// </summary>
		public string HtmlStyleNameOverride { get { return m_htmlStyleNameOverride; } set { m_htmlStyleNameOverride = value; SetModified(); } }
		public string HtmlStyleCategoryOverride { get { return m_htmlStyleCategoryOverride; } set { m_htmlStyleCategoryOverride = value; SetModified(); } }
		public string HtmlStyleUrlOverride { get { return m_htmlStyleUrlOverride; } set { m_htmlStyleUrlOverride = value; SetModified(); } }
		public string RtfStyleOverride { get { return m_rtfStyleOverride; } set { m_rtfStyleOverride = value; SetModified(); } }
		public string PdfStyleOverride { get { return m_pdfStyleOverride; } set { m_pdfStyleOverride = value; SetModified(); } }
		public string GarretraReportStyleNameOverride { get { return m_garretraReportStyleNameOverride; } set { m_garretraReportStyleNameOverride = value; SetModified(); } }
		public string GarretraReportStyleCategoryOverride { get { return m_garretraReportStyleCategoryOverride; } set { m_garretraReportStyleCategoryOverride = value; SetModified(); } }
		public string GarretraReportStyleUrlOverride { get { return m_garretraReportStyleUrlOverride; } set { m_garretraReportStyleUrlOverride = value; SetModified(); } }
		public bool HtmlActiveOverride { get { return m_htmlActiveOverride; } set { m_htmlActiveOverride = value; SetModified(); } }
		public bool RtfActiveOverride { get { return m_rtfActiveOverride; } set { m_rtfActiveOverride = value; SetModified(); } }
		public bool PdfActiveOverride { get { return m_pdfActiveOverride; } set { m_pdfActiveOverride = value; SetModified(); } }
		public bool ListingActiveOverride { get { return m_listingActiveOverride; } set { m_listingActiveOverride = value; SetModified(); } }
		public bool GarretraReportActiveOverride { get { return m_garretraReportActiveOverride; } set { m_garretraReportActiveOverride = value; SetModified(); } }
		public GarretraGraphDevice GraphDeviceOverride { get { return m_graphDeviceOverride; } set { m_graphDeviceOverride = value; SetModified(); } }

		/// <summary>
		/// With UseGlobalOptions on and application options loaded, the HTML style is the options'
		/// HtmlStyleName whatever the override holds. Turning UseGlobalOptions off gives
		/// m_htmlStyleNameOverride instead.
		/// </summary>
		public string HtmlStyleNameEffective { get { return Global ? Options.HtmlStyleName : m_htmlStyleNameOverride; } }
		public string RtfStyleEffective { get { return Global ? Options.RtfStyle : m_rtfStyleOverride; } }
		public string PdfStyleEffective { get { return Global ? Options.PdfStyle : m_pdfStyleOverride; } }
		public string GarretraReportStyleNameEffective { get { return Global ? Options.GarretraReportStyleName : m_garretraReportStyleNameOverride; } }
		public bool HtmlActiveEffective { get { return Global ? Options.HtmlGenerate : m_htmlActiveOverride; } }
		public bool RtfActiveEffective { get { return Global ? Options.RtfGenerate : m_rtfActiveOverride; } }
		public bool PdfActiveEffective { get { return Global ? Options.PdfGenerate : m_pdfActiveOverride; } }
		/// <summary>
		/// The listing follows the application's ShowOutput option.
		/// </summary>
		public bool ListingActiveEffective { get { return Global ? Options.ShowOutput : m_listingActiveOverride; } }
		public bool GarretraReportActiveEffective { get { return Global ? Options.GarretraReportGenerate : m_garretraReportActiveOverride; } }
		public GarretraGraphDevice GraphDeviceEffective { get { return Global ? Options.GraphDevice : m_graphDeviceOverride; } }
		#endregion

		#region Project file
		protected override void WriteProperties(XmlElement el)
		{
			SetProperty(el, "Server", m_server);
			SetProperty(el, "LogID", m_logId);
			SetProperty(el, "CodeID", m_codeId);
			// The list names used here must match those given to GetList in ReadProperties.
			SetList(el, "Result", m_resultsList);
			SetList(el, "OutputData", m_outputDataList);
			SetProperty(el, "UseGlobalOptions", m_useGlobalOptions);
			SetProperty(el, "HtmlStyleNameOverride", m_htmlStyleNameOverride);
			SetProperty(el, "HtmlStyleCategoryOverride", m_htmlStyleCategoryOverride);
			SetProperty(el, "HtmlStyleUrlOverride", m_htmlStyleUrlOverride);
			SetProperty(el, "RtfStyleOverride", m_rtfStyleOverride);
			SetProperty(el, "PdfStyleOverride", m_pdfStyleOverride);
			SetProperty(el, "GarretraReportStyleNameOverride", m_garretraReportStyleNameOverride);
			SetProperty(el, "GarretraReportStyleCategoryOverride", m_garretraReportStyleCategoryOverride);
			SetProperty(el, "GarretraReportStyleUrlOverride", m_garretraReportStyleUrlOverride);
			SetProperty(el, "HtmlActiveOverride", m_htmlActiveOverride);
			SetProperty(el, "RtfActiveOverride", m_rtfActiveOverride);
			SetProperty(el, "PdfActiveOverride", m_pdfActiveOverride);
			SetProperty(el, "ListingActiveOverride", m_listingActiveOverride);
			SetProperty(el, "GarretraReportActiveOverride", m_garretraReportActiveOverride);
			// Read back with Enum.Parse, so what is written has to parse as a GarretraGraphDevice
			// name or number.
			SetProperty(el, "GraphDeviceOverride", m_graphDeviceOverride);
		}

		protected override void ReadProperties(XmlElement el)
		{
			m_server = GetProperty(el, "Server", string.Empty);
			// Missing ids come back as null, so the next run creates a new log and code.
			m_logId = GetProperty(el, "LogID", (string)null);
			m_codeId = GetProperty(el, "CodeID", (string)null);
			GetList(el, "Result", m_resultsList);
			GetList(el, "OutputData", m_outputDataList);
			// A file without UseGlobalOptions reads it as on, as for a new element.
			m_useGlobalOptions = GetProperty(el, "UseGlobalOptions", true);
			m_htmlStyleNameOverride = GetProperty(el, "HtmlStyleNameOverride", string.Empty);
			m_htmlStyleCategoryOverride = GetProperty(el, "HtmlStyleCategoryOverride", string.Empty);
			m_htmlStyleUrlOverride = GetProperty(el, "HtmlStyleUrlOverride", string.Empty);
			m_rtfStyleOverride = GetProperty(el, "RtfStyleOverride", string.Empty);
			m_pdfStyleOverride = GetProperty(el, "PdfStyleOverride", string.Empty);
			m_garretraReportStyleNameOverride = GetProperty(el, "GarretraReportStyleNameOverride", string.Empty);
			m_garretraReportStyleCategoryOverride = GetProperty(el, "GarretraReportStyleCategoryOverride", string.Empty);
			m_garretraReportStyleUrlOverride = GetProperty(el, "GarretraReportStyleUrlOverride", string.Empty);
			m_htmlActiveOverride = GetProperty(el, "HtmlActiveOverride", true);
			m_rtfActiveOverride = GetProperty(el, "RtfActiveOverride", false);
			m_pdfActiveOverride = GetProperty(el, "PdfActiveOverride", false);
			m_listingActiveOverride = GetProperty(el, "ListingActiveOverride", false);
			m_garretraReportActiveOverride = GetProperty(el, "GarretraReportActiveOverride", false);
			// Enum.Parse is case-sensitive here and throws ArgumentException on a value it cannot
			// parse, which ends the read of this element.
			m_graphDeviceOverride = (GarretraGraphDevice)Enum.Parse(typeof(GarretraGraphDevice), GetProperty(el, "GraphDeviceOverride", "Activex"));
		}
		#endregion
	}
}
