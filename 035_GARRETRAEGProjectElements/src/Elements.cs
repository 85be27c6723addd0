using System;
using System.Collections;
using System.IO;
using System.Xml;
using GARRETRA.EG.JobManagement;
using GARRETRA.EG.QueryModel;
using GARRETRA.Shared;

namespace GARRETRA.EG.ProjectElements
{
	/// <summary>
	/// A container of elements: a process flow, a publish folder, a document, a report, a schedule
	/// folder or an ordered list.
	/// </summary>
	public class ContainerElement : Element
	{
		private ContainerType m_typeOfContainer;

		protected ContainerElement()
		{
		}

		public ContainerElement(string label, ContainerType type) : base(label, null)
		{
			m_typeOfContainer = type;
		}

		public override ElementType Type
		{
			get { return ElementType.Container; }
		}

		public ContainerType TypeOfContainer
		{
			get { return m_typeOfContainer; }
		}

		/// <summary>
		/// The elements of the container that run, in the order they run: an element runs after
		/// the elements of the container it hangs off.
		/// </summary>
		public virtual ArrayList GetProcessList()
		{
			return ProcessObject.Order(Project == null ? new ArrayList() : Project.GetAllElementsInContainer(ID));
		}

		protected override void WriteProperties(XmlElement el)
		{
			SetProperty(el, "TypeOfContainer", m_typeOfContainer);
		}

		protected override void ReadProperties(XmlElement el)
		{
			m_typeOfContainer = (ContainerType)Enum.Parse(typeof(ContainerType), GetProperty(el, "TypeOfContainer", "PFV"));
		}
	}

	/// <summary>
	/// An ordered list: elements that run one after the other in the order of the list.
	/// </summary>
	public class OrderList : ContainerElement
	{
		private ArrayList m_elementIds = new ArrayList();

		protected OrderList()
		{
		}

		public OrderList(string label) : base(label, ContainerType.ORDERLIST)
		{
		}

		public override ElementType Type
		{
			get { return ElementType.OrderList; }
		}

		public ArrayList GetElementList()
		{
			ArrayList list = new ArrayList();
			foreach (string id in m_elementIds)
			{
				Element element = Project == null ? null : Project.GetElement(id);
				if (element != null)
					list.Add(element);
			}
			return list;
		}

		public override ArrayList GetProcessList()
		{
			ArrayList list = new ArrayList();
			foreach (Element element in GetElementList())
				list.Add(new ProcessObject(element));
			return list;
		}

		protected override void WriteProperties(XmlElement el)
		{
			base.WriteProperties(el);
			SetList(el, "Item", m_elementIds);
		}

		protected override void ReadProperties(XmlElement el)
		{
			base.ReadProperties(el);
			GetList(el, "Item", m_elementIds);
		}
	}

	/// <summary>
	/// A program: code written by the user that runs on a server.
	/// </summary>
	public class CodeTask : SubmitableElement, IExportable
	{
		private string m_submitString = string.Empty;

		protected CodeTask()
		{
		}

		public CodeTask(string label, string containerId) : base(label, containerId)
		{
		}

		public override TaskType TypeOfTask
		{
			get { return TaskType.Code; }
		}

		public override string SubmitString
		{
			get { return m_submitString; }
			set { m_submitString = value == null ? string.Empty : value; }
		}

		public void Export(OpenName openName)
		{
			ExportText(openName, m_submitString);
		}

		protected override string ExportExtension
		{
			get { return ".garretra"; }
		}

		protected override void WriteProperties(XmlElement el)
		{
			base.WriteProperties(el);
			SetProperty(el, "SubmitString", m_submitString);
		}

		protected override void ReadProperties(XmlElement el)
		{
			base.ReadProperties(el);
			m_submitString = GetProperty(el, "SubmitString", string.Empty);
		}
	}

	/// <summary>
	/// A task of a registered task add-in.
	/// </summary>
	public class EGTask : SubmitableElement
	{
		private string m_addInName = string.Empty;
		private string m_submitString = string.Empty;

		protected EGTask()
		{
		}

		public EGTask(string label, string containerId, string addInName) : base(label, containerId)
		{
			m_addInName = addInName;
		}

		public override TaskType TypeOfTask
		{
			get { return TaskType.Task; }
		}

		/// <summary>The name the task's add-in is registered under.</summary>
		public string AddInName
		{
			get { return m_addInName; }
		}

		/// <summary>The code the task generated when it was last set up.</summary>
		public override string SubmitString
		{
			get { return m_submitString; }
			set { m_submitString = value == null ? string.Empty : value; }
		}

		/// <summary>
		/// Refuses a task whose add-in the application has not registered.
		/// </summary>
		public void ValidateTaskRegistration()
		{
			if (ProjectCollection.AddInReg != null && !ProjectCollection.AddInReg.Contains(m_addInName))
				throw new ElementException(string.Format("The task {0} needs the add-in {1}, which is not registered.", Label, m_addInName));
		}

		protected override void WriteProperties(XmlElement el)
		{
			base.WriteProperties(el);
			SetProperty(el, "AddInName", m_addInName);
			SetProperty(el, "SubmitString", m_submitString);
		}

		protected override void ReadProperties(XmlElement el)
		{
			base.ReadProperties(el);
			m_addInName = GetProperty(el, "AddInName", string.Empty);
			m_submitString = GetProperty(el, "SubmitString", string.Empty);
		}
	}

	/// <summary>
	/// A query of tables that makes a table, a view or a report.
	/// </summary>
	public class Query : SubmitableElement
	{
		private QUERY_OP_TYPE m_queryType = QUERY_OP_TYPE.USEAPPOPTION;
		private bool m_inObsEnabled;
		private int m_inObs;
		private bool m_outObsEnabled;
		private int m_outObs;
		private string m_library = "WORK";
		private string m_dataset = string.Empty;

		protected Query()
		{
		}

		public Query(string label, string containerId) : base(label, containerId)
		{
			m_dataset = label;
		}

		public override TaskType TypeOfTask
		{
			get { return TaskType.Query; }
		}

		public QUERY_OP_TYPE QueryType { get { return m_queryType; } set { m_queryType = value; SetModified(); } }
		public bool InObsEnabled { get { return m_inObsEnabled; } set { m_inObsEnabled = value; SetModified(); } }
		public int InObs { get { return m_inObs; } set { m_inObs = value; SetModified(); } }
		public bool OutObsEnabled { get { return m_outObsEnabled; } set { m_outObsEnabled = value; SetModified(); } }
		public int OutObs { get { return m_outObs; } set { m_outObs = value; SetModified(); } }

		/// <summary>The output table as library.member.</summary>
		public string LibrefString
		{
			get { return m_library + "." + m_dataset; }
		}

		public void SetLibRefString(string library, string dataset)
		{
			m_library = library;
			m_dataset = dataset;
			SetModified();
		}

		/// <summary>
		/// Checks the query can run; what is wrong is added to the log.
		/// </summary>
		public bool Validate(ref string log)
		{
			bool valid = true;
			if (m_dataset == null || m_dataset.Length == 0)
			{
				log += string.Format("The query {0} has no output table.\r\n", Label);
				valid = false;
			}
			if ((m_inObsEnabled && m_inObs <= 0) || (m_outObsEnabled && m_outObs <= 0))
			{
				log += string.Format("The query {0} limits its rows to a number below 1.\r\n", Label);
				valid = false;
			}
			return valid;
		}

		protected override void WriteProperties(XmlElement el)
		{
			base.WriteProperties(el);
			SetProperty(el, "QueryType", m_queryType);
			SetProperty(el, "InObsEnabled", m_inObsEnabled);
			SetProperty(el, "InObs", m_inObs);
			SetProperty(el, "OutObsEnabled", m_outObsEnabled);
			SetProperty(el, "OutObs", m_outObs);
			SetProperty(el, "Library", m_library);
			SetProperty(el, "Dataset", m_dataset);
		}

		protected override void ReadProperties(XmlElement el)
		{
			base.ReadProperties(el);
			m_queryType = (QUERY_OP_TYPE)Enum.Parse(typeof(QUERY_OP_TYPE), GetProperty(el, "QueryType", "USEAPPOPTION"));
			m_inObsEnabled = GetProperty(el, "InObsEnabled", false);
			m_inObs = GetProperty(el, "InObs", 0);
			m_outObsEnabled = GetProperty(el, "OutObsEnabled", false);
			m_outObs = GetProperty(el, "OutObs", 0);
			m_library = GetProperty(el, "Library", "WORK");
			m_dataset = GetProperty(el, "Dataset", string.Empty);
		}
	}

	/// <summary>
	/// Publishes the results of the element it hangs off to a channel.
	/// </summary>
	public class PublishAction : SubmitableElement
	{
		private string m_channel = string.Empty;
		private string m_server = string.Empty;
		private string m_title = string.Empty;
		private string m_abstract = string.Empty;
		private DateTime m_expirationDate = DateTime.MaxValue;

		protected PublishAction()
		{
		}

		public PublishAction(string label, string containerId) : base(label, containerId)
		{
		}

		public override TaskType TypeOfTask
		{
			get { return TaskType.PublishAction; }
		}

		public string Channel
		{
			get { return m_channel; }
			set
			{
				if (value == null || value.Trim().Length == 0)
					throw new ElementException("A channel needs a name.");
				m_channel = value;
				SetModified();
			}
		}

		public string GARRETRAServer
		{
			get { return m_server; }
			set
			{
				if (value == null || value.Trim().Length == 0)
					throw new ElementException("A metadata server needs a name.");
				m_server = value;
				SetModified();
			}
		}

		public string Title { get { return m_title; } set { m_title = value; SetModified(); } }
		public string Abstract { get { return m_abstract; } set { m_abstract = value; SetModified(); } }
		public DateTime ExpirationDate { get { return m_expirationDate; } set { m_expirationDate = value; SetModified(); } }

		protected override void WriteProperties(XmlElement el)
		{
			base.WriteProperties(el);
			SetProperty(el, "Channel", m_channel);
			SetProperty(el, "GARRETRAServer", m_server);
			SetProperty(el, "Title", m_title);
			SetProperty(el, "Abstract", m_abstract);
			SetProperty(el, "ExpirationDate", m_expirationDate.Ticks);
		}

		protected override void ReadProperties(XmlElement el)
		{
			base.ReadProperties(el);
			m_channel = GetProperty(el, "Channel", string.Empty);
			m_server = GetProperty(el, "GARRETRAServer", string.Empty);
			m_title = GetProperty(el, "Title", string.Empty);
			m_abstract = GetProperty(el, "Abstract", string.Empty);
			m_expirationDate = new DateTime(long.Parse(GetProperty(el, "ExpirationDate", DateTime.MaxValue.Ticks.ToString())));
		}
	}

	/// <summary>
	/// Text kept with an element: a note, a log, code. Saved to a file of its own by Export.
	/// </summary>
	public abstract class TextElement : Element, IExportable
	{
		private string m_text = string.Empty;

		protected TextElement()
		{
		}

		protected TextElement(string label, string containerId) : base(label, containerId)
		{
		}

		public string Text
		{
			get { return m_text; }
			set { m_text = value == null ? string.Empty : value; SetModified(); }
		}

		public void Export(OpenName openName)
		{
			ExportText(openName, m_text);
		}

		protected override void WriteProperties(XmlElement el)
		{
			SetProperty(el, "Text", m_text);
		}

		protected override void ReadProperties(XmlElement el)
		{
			m_text = GetProperty(el, "Text", string.Empty);
		}
	}

	public class Note : TextElement
	{
		protected Note()
		{
		}

		public Note(string label, string containerId) : base(label, containerId)
		{
		}

		public override ElementType Type
		{
			get { return ElementType.Note; }
		}
	}

	/// <summary>
	/// The log of a run, as the server wrote it.
	/// </summary>
	public class Log : TextElement
	{
		protected Log()
		{
		}

		public Log(string label, string containerId) : base(label, containerId)
		{
		}

		public override ElementType Type
		{
			get { return ElementType.Log; }
		}

		/// <summary>The log's text without its formatting (the log is kept as plain text).</summary>
		public string UnformattedText
		{
			get { return Text; }
		}

		protected override string ExportExtension
		{
			get { return ".log"; }
		}
	}

	/// <summary>
	/// The code that a run submitted.
	/// </summary>
	public class Code : TextElement
	{
		protected Code()
		{
		}

		public Code(string label, string containerId) : base(label, containerId)
		{
		}

		public override ElementType Type
		{
			get { return ElementType.Code; }
		}

		protected override string ExportExtension
		{
			get { return ".garretra"; }
		}
	}

	/// <summary>
	/// A result of a run in one output format, kept as a local file.
	/// </summary>
	public class ODSResult : Element, IExportable
	{
		public enum ODSResultTypes
		{
			UNASSIGNED,
			HTML,
			RTF,
			PDF,
			PS,
			LISTING
		}

		private ODSResultTypes m_resultType;
		private string m_fileName = string.Empty;
		private string m_clientStyleName = string.Empty;

		protected ODSResult()
		{
		}

		public ODSResult(string label, string containerId, ODSResultTypes resultType, string fileName) : base(label, containerId)
		{
			m_resultType = resultType;
			m_fileName = fileName;
		}

		public override ElementType Type
		{
			get { return ElementType.Result; }
		}

		public ODSResultTypes ResultType
		{
			get { return m_resultType; }
		}

		public string FileName
		{
			get { return m_fileName; }
		}

		/// <summary>
		/// The style the result is shown in. Only HTML results are styled on the client.
		/// </summary>
		public string ClientStyleName
		{
			get { return m_clientStyleName; }
			set
			{
				if (m_resultType != ODSResultTypes.HTML)
					throw new NotSupportedException(string.Format("A {0} result has no client style.", m_resultType));
				if (value == null || value.Length == 0)
					throw new ArgumentOutOfRangeException("value");
				m_clientStyleName = value;
				SetModified();
			}
		}

		public void Export(OpenName openName)
		{
			File.Copy(m_fileName, openName.FilePath, true);
		}

		protected override void WriteProperties(XmlElement el)
		{
			SetProperty(el, "ResultType", m_resultType);
			SetProperty(el, "FileName", m_fileName);
			SetProperty(el, "ClientStyleName", m_clientStyleName);
		}

		protected override void ReadProperties(XmlElement el)
		{
			m_resultType = (ODSResultTypes)Enum.Parse(typeof(ODSResultTypes), GetProperty(el, "ResultType", "UNASSIGNED"));
			m_fileName = GetProperty(el, "FileName", string.Empty);
			m_clientStyleName = GetProperty(el, "ClientStyleName", string.Empty);
		}
	}
}
