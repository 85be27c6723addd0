namespace GARRETRA.EG.ProjectElements
{
	/// <summary>
	/// The kinds of element a project holds. Callers of different ages spell some kinds two ways;
	/// each spelling is an alias of one value.
	/// </summary>
	public enum ElementType
	{
		Project,
		Container,
		Content = Container,
		Task,
		Code,
		Log,
		Note,
		Result,
		OutputData,
		ShortCut,
		Data = ShortCut,
		DocBuilder,
		DocumentBuilder = DocBuilder,
		Schedule,
		Cube,
		Cubes = Cube,
		CubeChild,
		StoredProcess,
		IntrNet,
		Link,
		Report,
		ReportSnapshot,
		OrderList
	}

	/// <summary>
	/// The kinds of submitable element (tasks).
	/// </summary>
	public enum TaskType
	{
		Task,
		EGTask = Task,
		Import,
		Export,
		AddIn,
		CustomTask,
		Code,
		CodeBuilder = Code,
		Query,
		QueryBuilder = Query,
		PublishAction
	}

	/// <summary>
	/// The kinds of container: a process flow (regular), a publish folder, a document, a report,
	/// a schedule folder, an ordered list.
	/// </summary>
	public enum ContainerType
	{
		PFV,
		Regular = PFV,
		PUBLISH,
		DOCUMENT,
		REPORT,
		SCHEDULEFOLDER,
		ORDERLIST
	}

	/// <summary>
	/// The formats of a result, as scripts see them.
	/// </summary>
	public enum SASEGResultType
	{
		EG_R_UNASSIGNED = 0,
		EG_R_HTML = 1,
		EG_R_RTF = 2,
		EG_R_PDF = 3,
		EG_R_PS = 4
	}

	/// <summary>
	/// The states a submitted job goes through.
	/// </summary>
	public enum SubmitJobState
	{
		Queued,
		Running,
		Stopped
	}

	public delegate void SubmitJobEventHandler(object sender, SubmitJobEventArgs e);

	public class SubmitJobEventArgs : System.EventArgs
	{
		private SubmitJobState m_state;

		public SubmitJobEventArgs(SubmitJobState state)
		{
			m_state = state;
		}

		public SubmitJobState State
		{
			get { return m_state; }
		}
	}

	/// <summary>
	/// An element that can be written to a file (or a data set) of its own.
	/// </summary>
	public interface IExportable
	{
		void Export(GARRETRA.Shared.OpenName openName);
	}

	/// <summary>
	/// An element whose look follows a client style (a report).
	/// </summary>
	public interface IClientStyleCommands
	{
		bool SupportsClientStyle { get; }
		string StyleReference { get; set; }
	}

	/// <summary>
	/// A style that a document is laid out in.
	/// </summary>
	public interface IDocumentStyle
	{
		string Name { get; }
	}

	/// <summary>
	/// An element refused a value or an operation.
	/// </summary>
	public class ElementException : System.ApplicationException
	{
		public ElementException(string message) : base(message)
		{
		}
	}
}
