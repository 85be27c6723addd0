using System.Collections;
using System.Drawing;
using GARRETRA.EG.Controls.GraphicObjects;
using GARRETRA.EG.ProjectElements;

namespace GARRETRA.EG.Controls
{
	/// <summary>
	/// The process flow of a project: a GraphicView with a task shape for each element of the
	/// project's containers and an arrow from each element to the elements that hang off it.
	/// AddProject attaches a project, Flush draws what it holds now, RemoveProject detaches it.
	/// </summary>
	public class ProcessFlowView : GraphicView
	{
		private const int CellWidth = 160;
		private const int CellHeight = 110;

		private ProjectCollection m_project;

		public ProcessFlowView()
		{
		}

		public void AddProject(ProjectCollection project)
		{
			m_project = project;
			Flush();
		}

		/// <summary>
		/// Draws the project's elements: one row per container, the elements in the order the
		/// container runs them.
		/// </summary>
		public void Flush()
		{
			GraphicObjectCollection shapes = DrawingObjects;
			shapes.Clear();
			if (m_project == null)
				return;

			Hashtable shapeOf = new Hashtable();
			int row = 0;
			foreach (ContainerElement container in m_project.GetContainerList())
			{
				int column = 0;
				foreach (ProjectElements.Element element in m_project.GetAllElementsInContainer(container.ID))
				{
					if (element is Note || element is ProjectElements.Log || element is Code || element is Link)
						continue;
					TaskGraphic shape = new TaskGraphic(20 + column * CellWidth, 20 + row * CellHeight);
					shape.Label.Text = element.Label;
					shapes.Add(shape);
					shapeOf[element.ID] = shape;
					column++;
				}
				row++;
			}
			foreach (ProjectElements.Element element in m_project.GetAllElementsOfType(ElementType.Task))
			{
				TaskGraphic to = shapeOf[element.ID] as TaskGraphic;
				foreach (ProjectElements.Element parent in element.GetParents())
				{
					TaskGraphic from = shapeOf[parent.ID] as TaskGraphic;
					if (from != null && to != null)
						from.Connect(to);
				}
			}
			Invalidate();
		}

		public void RemoveProject()
		{
			m_project = null;
			DrawingObjects.Clear();
			Invalidate();
		}
	}
}
