/*
 * Holds a project as a flat list of elements; containers, parents and container ids give it its
 * shape. The queries scan that list and filter it by kind, task type, parent or container. Opening
 * reads an XML file: the root gives the project's own properties, then each Element node names a
 * class that is created, filled by its Read and attached to the project. Saving writes the same
 * layout in list order. IsDirty is set by adding, removing or renaming an element and cleared by a
 * successful open or save. The static fields are shared by the whole application.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Xml;
using GARRETRA.EG.Utilities;
using GARRETRA.Shared;
using GARRETRA.Shared.AddIns.Management;

namespace GARRETRA.EG.ProjectElements
{
	/// <summary>
	/// A project: its containers (process flows and the like) and every element in them. It is
	/// saved to and opened from a project file, an XML document whose root is
	/// &lt;GARRETRAProject&gt; and which holds one &lt;Element&gt; per element.
	/// </summary>
	public class ProjectCollection : Element, IDisposable
	{
		/// <summary>
		/// Open refuses any file whose root has another name; Save writes this root.
		/// </summary>
		public const string RootName = "GARRETRAProject";
		/// <summary>
		/// Written as the root's version attribute; Open does not check it.
		/// </summary>
		public const string FileVersion = "1";

		/// <summary>The task add-ins the application has registered.</summary>
		public static AddInRegistry AddInReg;

		/// <summary>The application's options, which elements use unless they override them.</summary>
		public static EGOptions AppOptions;

		/// <summary>The object that project work needing the UI thread is marshalled through.</summary>
		public static ISynchronizeInvoke SynchronizingObject;

		/// <summary>
		/// The project itself is not in this list; GetElement matches its id separately.
		/// </summary>
		private ArrayList m_elements = new ArrayList();
		private OpenName m_openName;
		private bool m_isDirty;
		private ProjectParameterCollection m_parameters;

		public ProjectCollection()
		{
			Label = "Project";
			// The project points to itself, as every element in the list points to it once added.
			m_project = this;
		}

		public override ElementType Type
		{
			get { return ElementType.Project; }
		}

		public OpenName OpenName
		{
			get { return m_openName; }
		}

		public bool IsDirty
		{
			get { return m_isDirty; }
			set { m_isDirty = value; }
		}

		/// <summary>The project's prompt parameters; null when it has none.</summary>
		public ProjectParameterCollection Parameters
		{
			get { return m_parameters; }
		}

		#region Elements
		public void AddElement(Element element)
		{
			// The element's back-reference is set before it is listed. The list is not checked for
			// the element, so adding it twice lists it twice.
			element.m_project = this;
			m_elements.Add(element);
			m_isDirty = true;
		}

		public void RemoveElement(Element element)
		{
			// Removing an element the project does not hold changes nothing, not even IsDirty.
			if (m_elements.Contains(element))
			{
				m_elements.Remove(element);
				element.m_project = null;
				m_isDirty = true;
			}
		}

		public void RenameElement(Element element, string label)
		{
			element.Label = label;
			m_isDirty = true;
		}

		public Element GetElement(string id)
		{
			// A null or empty id finds nothing; SetupJobRecipe relies on this to create the log
			// and code on a first run, when their ids are still null.
			if (id == null || id.Length == 0)
				return null;
			if (id == ID)
				return this;
			// Linear search; the first element with the id wins.
			foreach (Element element in m_elements)
			{
				if (element.ID == id)
					return element;
			}
			return null;
		}

		public ArrayList GetAllElementsOfType(ElementType type)
		{
			ArrayList list = new ArrayList();
			foreach (Element element in m_elements)
			{
				if (element.Type == type)
					list.Add(element);
			}
			return list;
		}

		public ArrayList GetAllTasksOfTaskType(TaskType type)
		{
			ArrayList list = new ArrayList();
			foreach (Element element in m_elements)
			{
				SubmitableElement se = element as SubmitableElement;
				// Only submitable elements have a task type; all others are passed over.
				if (se != null && se.TypeOfTask == type)
					list.Add(se);
			}
			return list;
		}

		/// <summary>The elements that hang off the given one.</summary>
		public ArrayList GetChildren(Element parent)
		{
			return ChildrenOfKind(parent, typeof(Element));
		}

		public ArrayList GetElementNotes(Element element)
		{
			return ChildrenOfKind(element, typeof(Note));
		}

		public ArrayList GetPublishChildren(Element element)
		{
			return ChildrenOfKind(element, typeof(PublishAction));
		}

		public ArrayList GetStoredProcessChildren(StoredProcess storedProcess)
		{
			ArrayList list = new ArrayList();
			foreach (Element element in m_elements)
			{
				// Only Log and ODSResult children count; Submitter adds a new Log under the stored
				// process on each run.
				if (element.HasParent(storedProcess.ID) && (element is Log || element is ODSResult))
					list.Add(element);
			}
			return list;
		}

		/// <summary>Drops the log and results of a stored process's last run.</summary>
		public void DeleteStoredProcessChildren(StoredProcess storedProcess)
		{
			// The loop walks a new list, so RemoveElement changing m_elements does not disturb it.
			foreach (Element child in GetStoredProcessChildren(storedProcess))
				RemoveElement(child);
		}

		public ArrayList GetCubeChildren(Cube cube, CubeChild.CHILDType childType)
		{
			ArrayList list = new ArrayList();
			foreach (Element element in m_elements)
			{
				CubeChild child = element as CubeChild;
				if (child != null && child.HasParent(cube.ID) && child.ChildType == childType)
					list.Add(child);
			}
			return list;
		}

		public ArrayList GetAllElementsInContainer(string containerId)
		{
			ArrayList list = new ArrayList();
			foreach (Element element in m_elements)
			{
				// The container itself is left out when its own container id equals its id.
				if (element.ContainerID == containerId && element.ID != containerId)
					list.Add(element);
			}
			return list;
		}

		private ArrayList ChildrenOfKind(Element parent, Type kind)
		{
			ArrayList list = new ArrayList();
			foreach (Element element in m_elements)
			{
				// IsInstanceOfType also matches subclasses, so typeof(Element) matches every
				// element.
				if (kind.IsInstanceOfType(element) && element.HasParent(parent.ID))
					list.Add(element);
			}
			return list;
		}

		/// <summary>A label of the kind not yet used in the project: Code, Code1, ...</summary>
		public string GetDefaultElementName(ElementType type)
		{
			// The kind's enum name is the stem. With Code taken the result is Code1; with Code and
			// Code1 taken it is Code2. Labels of every kind are compared, and the loop ends
			// because the list is finite.
			string stem = type.ToString();
			for (int i = 0; ; i++)
			{
				string name = i == 0 ? stem : stem + i.ToString();
				bool used = false;
				foreach (Element element in m_elements)
				{
					if (element.Label == name)
					{
						used = true;
						break;
					}
				}
				if (!used)
					return name;
			}
		}
		#endregion

		#region Containers
		public ArrayList GetContainerList()
		{
			return GetAllElementsOfType(ElementType.Container);
		}

		public ContainerElement GetDefaultContainer(ContainerType type)
		{
			// The first container of the type in list order, or null when there is none.
			foreach (ContainerElement container in GetContainerList())
			{
				if (container.TypeOfContainer == type)
					return container;
			}
			return null;
		}

		public ContainerElement AddContainer(ContainerType type)
		{
			// Only PFV gets a label of its own; every other type is labelled with its enum name.
			string label = type == ContainerType.PFV ? "Process Flow" : type.ToString();
			ContainerElement container = new ContainerElement(label, type);
			AddElement(container);
			return container;
		}
		#endregion

		#region Project file
		/// <summary>
		/// Reads the project from its file. A file that is not a project file is refused with an
		/// ElementException.
		/// </summary>
		public void OpenProjectViaAutomation(OpenName openName)
		{
			XmlDocument doc = new XmlDocument();
			try
			{
				// Malformed XML is turned into an ElementException. Other failures, such as a
				// missing file, propagate as they are. Both happen before the list is cleared.
				doc.Load(openName.FilePath);
			}
			catch (XmlException ex)
			{
				throw new ElementException(string.Format("{0} is not a project file: {1}", openName, ex.Message));
			}
			if (doc.DocumentElement.Name != RootName)
				throw new ElementException(string.Format("{0} is not a project file.", openName));

			// From here on a failure leaves the project holding only the elements read so far.
			m_elements.Clear();
			// The project reads its own properties from the root node.
			Read(doc.DocumentElement);
			foreach (XmlElement el in doc.DocumentElement.SelectNodes("Element"))
			{
				// The class attribute is looked up in the assembly that defines Element; the false
				// argument gives null for an unknown name instead of throwing.
				Type type = typeof(Element).Assembly.GetType(el.GetAttribute("class"), false);
				// Only Element subclasses are accepted, and a nested project is refused.
				if (type == null || !typeof(Element).IsAssignableFrom(type) || type == typeof(ProjectCollection))
					throw new ElementException(string.Format("{0} holds an element of unknown kind {1}.", openName, el.GetAttribute("class")));
				// The true argument allows the protected parameterless constructors the element
				// classes declare.
				Element element = (Element)Activator.CreateInstance(type, true);
				element.Read(el);
				element.m_project = this;
				m_elements.Add(element);
			}
			m_openName = openName;
			// The label becomes the file name without its extension; Sales.egp gives Sales.
			Label = Path.GetFileNameWithoutExtension(openName.FilePath);
			m_isDirty = false;
		}

		public void Save()
		{
			// A project that has never been opened or saved has no file name yet and has to go
			// through SaveAs.
			if (m_openName == null)
				throw new ElementException("The project has no file name yet; save it with SaveAs.");
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement(RootName);
			root.SetAttribute("version", FileVersion);
			doc.AppendChild(root);
			Write(root);
			foreach (Element element in m_elements)
			{
				XmlElement el = doc.CreateElement("Element");
				element.Write(el);
				root.AppendChild(el);
			}
			// Overwrites the file at that path.
			doc.Save(m_openName.FilePath);
			m_isDirty = false;
		}

		public void SaveAs(OpenName openName)
		{
			// The previous name is put back when the save fails, so the project does not point at
			// a file it never wrote. The label changes only after the save succeeds.
			OpenName previous = m_openName;
			m_openName = openName;
			try
			{
				Save();
			}
			catch
			{
				m_openName = previous;
				throw;
			}
			Label = Path.GetFileNameWithoutExtension(openName.FilePath);
		}
		#endregion

		public void Dispose()
		{
			// Only empties the element list.
			m_elements.Clear();
		}
	}
}
