/*
 * Defines the project element kinds that are not tasks: cubes and their two kinds of view,
 * document and report builders, schedules, intranet applications, links and stored processes, plus
 * the project's prompt parameters and their dialog. Each element reports its kind through Type.
 * Cube, CubeChild, ReportBuilderElement, Link and StoredProcess write their own fields into the
 * element's XML in WriteProperties and read them back in ReadProperties, under the same property
 * names. Cube views reach their cube only through the parent link set when they are made. Stored
 * process parameters are written as child Parameter nodes and come back as wrappers that read
 * those nodes on each access.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using GARRETRA.Shared.Parameters;

namespace GARRETRA.EG.ProjectElements
{
	/// <summary>
	/// An OLAP cube on a cube server.
	/// </summary>
	public class Cube : Element
	{
		/// <summary>
		/// Empty until set by the constructor or read from the file, where a missing CubeServer
		/// property also gives empty.
		/// </summary>
		private string m_cubeServer = string.Empty;

		/// <summary>
		/// The project file reader creates elements through Activator.CreateInstance with
		/// non-public access, so this protected constructor is the one used on open, and the fields
		/// then come from ReadProperties.
		/// </summary>
		protected Cube()
		{
		}

		public Cube(string label, string containerId, string cubeServer) : base(label, containerId)
		{
			m_cubeServer = cubeServer;
		}

		public override ElementType Type
		{
			get { return ElementType.Cube; }
		}

		public string CubeServer
		{
			get { return m_cubeServer; }
		}

		protected override void WriteProperties(XmlElement el)
		{
			SetProperty(el, "CubeServer", m_cubeServer);
		}

		protected override void ReadProperties(XmlElement el)
		{
			m_cubeServer = GetProperty(el, "CubeServer", string.Empty);
		}
	}

	/// <summary>
	/// A view of a cube: a dimension (detail) or a slice, given by its MDX query.
	/// </summary>
	public abstract class CubeChild : Element
	{
		/// <summary>
		/// Dimension is returned by CubeDetail and Slice by CubeSlice; both report
		/// ElementType.CubeChild, so GetCubeChildren filters on this value to tell them apart.
		/// </summary>
		public enum CHILDType
		{
			Dimension,
			Slice
		}

		private string m_mdx = string.Empty;

		protected CubeChild()
		{
		}

		/// <summary>
		/// The view goes into the cube's container and hangs off the cube, and CubeServer finds the
		/// server only through that parent link. A null cube throws here, when cube.ContainerID is
		/// read.
		/// </summary>
		protected CubeChild(string label, Cube cube, string mdx) : base(label, cube.ContainerID)
		{
			AddParent(cube);
			m_mdx = mdx;
		}

		public override ElementType Type
		{
			get { return ElementType.CubeChild; }
		}

		public abstract CHILDType ChildType { get; }

		public string MDX
		{
			get { return m_mdx; }
		}

		/// <summary>The server of the cube this view is of.</summary>
		public string CubeServer
		{
			get
			{
				// The first parent that is a Cube gives the server; with no Cube parent the result
				// is an empty string, not null.
				foreach (Element parent in GetParents())
				{
					if (parent is Cube)
						return ((Cube)parent).CubeServer;
				}
				return string.Empty;
			}
		}

		protected override void WriteProperties(XmlElement el)
		{
			SetProperty(el, "MDX", m_mdx);
		}

		protected override void ReadProperties(XmlElement el)
		{
			m_mdx = GetProperty(el, "MDX", string.Empty);
		}
	}

	public class CubeDetail : CubeChild
	{
		protected CubeDetail()
		{
		}

		public CubeDetail(string label, Cube cube, string mdx) : base(label, cube, mdx)
		{
		}

		public override CHILDType ChildType
		{
			get { return CHILDType.Dimension; }
		}
	}

	public class CubeSlice : CubeChild
	{
		protected CubeSlice()
		{
		}

		public CubeSlice(string label, Cube cube, string mdx) : base(label, cube, mdx)
		{
		}

		public override CHILDType ChildType
		{
			get { return CHILDType.Slice; }
		}
	}

	/// <summary>
	/// A document built from results, laid out in a style.
	/// </summary>
	public class DocBuilderElement : Element
	{
		private IDocumentStyle m_style;

		protected DocBuilderElement()
		{
		}

		public DocBuilderElement(string label, string containerId) : base(label, containerId)
		{
		}

		public override ElementType Type
		{
			get { return ElementType.DocBuilder; }
		}

		public IDocumentStyle Style
		{
			get { return m_style; }
			// Setting the style marks the element modified.
			set { m_style = value; SetModified(); }
		}
	}

	/// <summary>
	/// A report, or a snapshot of one, styled by a client style file.
	/// </summary>
	public class ReportBuilderElement : Element, IClientStyleCommands
	{
		/// <summary>
		/// Fixed at construction or read from the file; it decides whether Type reports
		/// ReportSnapshot or Report.
		/// </summary>
		private bool m_isSnapshot;
		private string m_styleReference = string.Empty;

		protected ReportBuilderElement()
		{
		}

		public ReportBuilderElement(string label, string containerId, bool isSnapshot) : base(label, containerId)
		{
			m_isSnapshot = isSnapshot;
		}

		public override ElementType Type
		{
			get { return m_isSnapshot ? ElementType.ReportSnapshot : ElementType.Report; }
		}

		public bool IsSnapshot
		{
			get { return m_isSnapshot; }
		}

		public bool SupportsClientStyle
		{
			// Always true for reports.
			get { return true; }
		}

		public string StyleReference
		{
			get { return m_styleReference; }
			set { m_styleReference = value; SetModified(); }
		}

		protected override void WriteProperties(XmlElement el)
		{
			SetProperty(el, "IsSnapshot", m_isSnapshot);
			SetProperty(el, "StyleReference", m_styleReference);
		}

		protected override void ReadProperties(XmlElement el)
		{
			// A file without IsSnapshot reads the element back as a plain report.
			m_isSnapshot = GetProperty(el, "IsSnapshot", false);
			m_styleReference = GetProperty(el, "StyleReference", string.Empty);
		}
	}

	public class ScheduleElement : Element
	{
		protected ScheduleElement()
		{
		}

		public ScheduleElement(string label, string containerId) : base(label, containerId)
		{
		}

		public override ElementType Type
		{
			get { return ElementType.Schedule; }
		}
	}

	/// <summary>
	/// An application of the intranet server.
	/// </summary>
	public class IntrNet : Element
	{
		protected IntrNet()
		{
		}

		public IntrNet(string label, string containerId) : base(label, containerId)
		{
		}

		public override ElementType Type
		{
			get { return ElementType.IntrNet; }
		}
	}

	/// <summary>
	/// A link drawn from one element to another.
	/// </summary>
	public class Link : Element
	{
		private string m_fromId;
		private string m_toId;

		protected Link()
		{
		}

		/// <summary>
		/// The link has no label, sits in the container of the element it starts from, and keeps
		/// only the two ids. Both elements must be non-null. Ids are resolved later through the
		/// project, so a link still resolves after the project is saved and opened again.
		/// </summary>
		public Link(Element from, Element to) : base(null, from.ContainerID)
		{
			m_fromId = from.ID;
			m_toId = to.ID;
		}

		public override ElementType Type
		{
			get { return ElementType.Link; }
		}

		public string FromID
		{
			get { return m_fromId; }
		}

		public string ToID
		{
			get { return m_toId; }
		}

		protected override void WriteProperties(XmlElement el)
		{
			SetProperty(el, "FromID", m_fromId);
			SetProperty(el, "ToID", m_toId);
		}

		protected override void ReadProperties(XmlElement el)
		{
			// Missing ids read back as null, not empty.
			m_fromId = GetProperty(el, "FromID", (string)null);
			m_toId = GetProperty(el, "ToID", (string)null);
		}
	}

	/// <summary>
	/// A stored process in the project: a program kept on a server that runs with parameters.
	/// </summary>
	public class StoredProcess : Element
	{
		/// <summary>
		/// Submitter raises this with Running before the stored process runs and with Stopped
		/// afterwards, even when the run throws.
		/// </summary>
		public event SubmitJobEventHandler JobStateChanged;

		private string m_server = string.Empty;
		private string m_sourceCode = string.Empty;
		/// <summary>
		/// Null means no parameters. After ReadProperties it is never null: a file with no
		/// Parameter nodes gives an empty collection.
		/// </summary>
		private GARRETRAMetadata.IPropertyCollection m_parameters;

		protected StoredProcess()
		{
		}

		/// <summary>
		/// parameters: those of the stored process's metadata definition (as an EntityClass reads
		/// them with GetPropertiesRecursive), or null for none.
		/// </summary>
		public StoredProcess(string label, string containerId, string server, string sourceCode, GARRETRAMetadata.IPropertyCollection parameters) : base(label, containerId)
		{
			m_server = server;
			m_sourceCode = sourceCode;
			m_parameters = parameters;
		}

		public override ElementType Type
		{
			get { return ElementType.StoredProcess; }
		}

		public string Server
		{
			get { return m_server; }
		}

		/// <summary>The program the stored process runs.</summary>
		public string SourceCode
		{
			get { return m_sourceCode; }
		}

		/// <summary>
		/// The parameters the stored process's metadata defines, kept in the project file with the
		/// values set on them; null for none.
		/// </summary>
		public GARRETRAMetadata.IPropertyCollection Parameters
		{
			get { return m_parameters; }
		}

		public void RaiseJobStateChanged(SubmitJobState state)
		{
			// The delegate is copied first, so a handler removed between the test and the call
			// cannot turn the call into a null dereference.
			SubmitJobEventHandler handler = JobStateChanged;
			if (handler != null)
				handler(this, new SubmitJobEventArgs(state));
		}

		protected override void WriteProperties(XmlElement el)
		{
			SetProperty(el, "Server", m_server);
			SetProperty(el, "SourceCode", m_sourceCode);
			// With no parameters only Server and SourceCode are written.
			if (m_parameters == null)
				return;
			// Each parameter becomes one Parameter child node holding its current Value next to
			// its DefaultValue. The flags are written with bool.ToString, which gives "True" or
			// "False", the form SavedParameter compares with when it reads them back.
			foreach (GARRETRAMetadata.IProperty p in m_parameters)
			{
				XmlElement x = el.OwnerDocument.CreateElement("Parameter");
				x.SetAttribute("Name", p.Name);
				x.SetAttribute("Label", p.Label);
				x.SetAttribute("Description", p.Description);
				x.SetAttribute("DefaultValue", p.DefaultValue);
				x.SetAttribute("Value", p.Value);
				x.SetAttribute("Type", p.Type);
				x.SetAttribute("Expert", p.Expert.ToString());
				x.SetAttribute("Required", p.Required.ToString());
				x.SetAttribute("Modifiable", p.Modifiable.ToString());
				x.SetAttribute("Visible", p.Visible.ToString());
				el.AppendChild(x);
			}
		}

		protected override void ReadProperties(XmlElement el)
		{
			m_server = GetProperty(el, "Server", string.Empty);
			m_sourceCode = GetProperty(el, "SourceCode", string.Empty);
			// Only Parameter nodes directly under this element are read, in document order, each
			// wrapped as a SavedParameter.
			SavedParameters parameters = new SavedParameters();
			foreach (XmlElement x in el.SelectNodes("Parameter"))
				parameters.Add(new SavedParameter(x));
			m_parameters = parameters;
		}

		/// <summary>
		/// The ArrayList holds the SavedParameter items and supplies the enumeration that the
		/// collection interface is used through.
		/// </summary>
		private class SavedParameters : ArrayList, GARRETRAMetadata.IPropertyCollection
		{
		}

		/// <summary>A parameter as the project file keeps it.</summary>
		private class SavedParameter : GARRETRAMetadata.IProperty
		{
			/// <summary>
			/// The node belongs to the loaded project document. Every getter reads its attribute on
			/// each call, and setting Value writes the attribute back, so a changed value is part
			/// of that node.
			/// </summary>
			private readonly XmlElement m_xml;

			public SavedParameter(XmlElement xml)
			{
				m_xml = xml;
			}

			public string Name { get { return m_xml.GetAttribute("Name"); } }
			public string Label { get { return m_xml.GetAttribute("Label"); } }
			public string Description { get { return m_xml.GetAttribute("Description"); } }
			public string DefaultValue { get { return m_xml.GetAttribute("DefaultValue"); } }
			public string Value { get { return m_xml.GetAttribute("Value"); } set { m_xml.SetAttribute("Value", value); } }
			public string Type { get { return m_xml.GetAttribute("Type"); } }
			/// <summary>
			/// A flag is true only when the attribute is exactly bool.TrueString, "True". A missing
			/// attribute reads as an empty string, so it gives false.
			/// </summary>
			public bool Expert { get { return m_xml.GetAttribute("Expert") == bool.TrueString; } }
			public bool Required { get { return m_xml.GetAttribute("Required") == bool.TrueString; } }
			public bool Modifiable { get { return m_xml.GetAttribute("Modifiable") == bool.TrueString; } }
			public bool Visible { get { return m_xml.GetAttribute("Visible") == bool.TrueString; } }
		}
	}

	/// <summary>
	/// The prompt parameters of a project.
	/// </summary>
	public class ProjectParameterCollection
	{
		/// <summary>
		/// Holds Parameter objects; PromptForParameters casts every entry to Parameter.
		/// </summary>
		private ArrayList m_values = new ArrayList();

		public ICollection Values
		{
			get { return m_values; }
		}

		/// <summary>
		/// Asks the user for the values of the parameters that prompt for one. False when there is
		/// nothing to ask or the user cancels; OK sets their current values.
		/// </summary>
		public bool PromptForParameters(IWin32Window owner)
		{
			// Only parameters with PromptForValue set are shown. Their order in the list sets the
			// order of the rows in the dialog.
			ArrayList prompted = new ArrayList();
			foreach (Parameter p in m_values)
			{
				if (p.PromptForValue)
					prompted.Add(p);
			}
			// No dialog is shown when no parameter prompts.
			if (prompted.Count == 0)
				return false;

			// The using block disposes the form and the controls it owns, on the Cancel path as
			// well.
			using (Form form = new Form())
			{
				form.Text = "Project parameters";
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterParent;
				// Each row takes 30 pixels, plus 50 for the buttons and margins; with 3 prompted
				// parameters the client area is 360 by 140.
				form.ClientSize = new Size(360, 30 * prompted.Count + 50);
				TextBox[] boxes = new TextBox[prompted.Count];
				for (int i = 0; i < prompted.Count; i++)
				{
					Parameter p = (Parameter)prompted[i];
					Label label = new Label();
					label.Text = p.Label;
					// Row i puts its label at y = 13 + 30i and its box at y = 10 + 30i; row 2 has
					// its label at 73 and its box at 70.
					label.SetBounds(10, 13 + 30 * i, 140, 20);
					boxes[i] = new TextBox();
					boxes[i].Text = p.CurrentValue;
					// A password parameter's value is shown masked.
					boxes[i].UseSystemPasswordChar = p.IsPassword;
					boxes[i].SetBounds(155, 10 + 30 * i, 195, 20);
					form.Controls.Add(label);
					form.Controls.Add(boxes[i]);
				}
				Button ok = new Button();
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				// The buttons sit under the last row at y = 30n + 15. With n = 3 they start at 105
				// and end at 130, inside the 140-pixel form.
				ok.SetBounds(194, 30 * prompted.Count + 15, 75, 25);
				Button cancel = new Button();
				cancel.Text = "Cancel";
				cancel.DialogResult = DialogResult.Cancel;
				cancel.SetBounds(275, 30 * prompted.Count + 15, 75, 25);
				form.Controls.Add(ok);
				form.Controls.Add(cancel);
				// Enter presses OK and Escape presses Cancel.
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				// Cancel, or closing the dialog, leaves every CurrentValue as it was.
				if (form.ShowDialog(owner) != DialogResult.OK)
					return false;
				// boxes[i] was made for prompted[i], so each value goes back to the parameter its
				// row showed.
				for (int i = 0; i < prompted.Count; i++)
					((Parameter)prompted[i]).CurrentValue = boxes[i].Text;
			}
			return true;
		}
	}
}
