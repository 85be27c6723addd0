/*
 * Turns a project element into the matching scripting proxy and initialises it. CreateProxy picks
 * the proxy class from the element type, handing tasks to CreateSubmitableElementProxy and reports
 * to CreateReportProxy, and then calls Init on the result. Several Init overrides call CreateProxy
 * again for their children, so a whole tree of proxies is built from the top down. The
 * onlyTopLevel flag drops the kinds of element that only exist under another element.
 */
using System.Collections;
using GARRETRA.EG.ProjectElements;

namespace GARRETRA.EG.Scripting
{
	/// <summary>
	/// Creates the scripting proxy for a project element
	/// </summary>
	internal sealed partial class ElementProxyFactory
	{
		/// <summary>
		/// No instances are made; the class is used only through its static methods.
		/// </summary>
		private ElementProxyFactory()
		{
		}

		internal static Element CreateProxy(Element parentProxy, GARRETRA.EG.ProjectElements.Element element, bool onlyTopLevel)
		{
			Element proxy = null;
			switch (element.Type)
			{
				// When onlyTopLevel is set, notes, task code, logs, results, output data and cube
				// children yield null. Containers, document builders, schedules, cubes, stored
				// processes, IntrNet apps, links and ordered lists are created whatever the flag.
				case ElementType.Note:
					if (!onlyTopLevel)
						proxy = new Note(parentProxy, (GARRETRA.EG.ProjectElements.Note) element);
					break;
				case ElementType.Code:
					if (!onlyTopLevel)
						proxy = new TaskCode(parentProxy, (GARRETRA.EG.ProjectElements.Code) element);
					break;
				case ElementType.Task:
					proxy = CreateSubmitableElementProxy(parentProxy, (GARRETRA.EG.ProjectElements.SubmitableElement) element, onlyTopLevel);
					break;
				case ElementType.Log:
					if (!onlyTopLevel)
						proxy = new Log(parentProxy, (GARRETRA.EG.ProjectElements.Log) element);
					break;
				case ElementType.Container:
					proxy = new Container(parentProxy, (ContainerElement) element);
					break;
				case ElementType.Result:
					if (!onlyTopLevel)
						proxy = new Result(parentProxy, (ODSResult) element);
					break;
				case ElementType.DocBuilder:
					proxy = new DocumentBuilder(parentProxy, (DocBuilderElement) element);
					break;
				case ElementType.Schedule:
					proxy = new Schedule(parentProxy, (ScheduleElement) element);
					break;
				case ElementType.OutputData:
					if (!onlyTopLevel)
						proxy = new OutputData(parentProxy, (GARRETRA.EG.ProjectElements.OutputData) element);
					break;
				case ElementType.Cube:
					proxy = new Cube(parentProxy, (GARRETRA.EG.ProjectElements.Cube) element);
					break;
				case ElementType.CubeChild:
					// The child type picks the proxy, as in the cube's own lists.
					if (!onlyTopLevel)
					{
						// Any child type other than Dimension becomes a CubeSlice.
						if (((GARRETRA.EG.ProjectElements.CubeChild) element).ChildType == GARRETRA.EG.ProjectElements.CubeChild.CHILDType.Dimension)
							proxy = new CubeDetail(parentProxy, (GARRETRA.EG.ProjectElements.CubeDetail) element);
						else
							proxy = new CubeSlice(parentProxy, (GARRETRA.EG.ProjectElements.CubeChild) element);
					}
					break;
				case ElementType.StoredProcess:
					proxy = new StoredProcess(parentProxy, (GARRETRA.EG.ProjectElements.StoredProcess) element);
					break;
				case ElementType.IntrNet:
					proxy = new IntrNetApp(parentProxy, (GARRETRA.EG.ProjectElements.IntrNet) element);
					break;
				case ElementType.ShortCut:
					proxy = CreateShortCutProxy(parentProxy, (ShortCutToElement) element);
					break;
				case ElementType.Link:
					proxy = new Link(parentProxy, (GARRETRA.EG.ProjectElements.Link) element);
					break;
				case ElementType.Report:
				case ElementType.ReportSnapshot:
					// The as-cast passes null for an element that is not a ReportBuilderElement,
					// and CreateReportProxy then returns null.
					proxy = CreateReportProxy(parentProxy, element as ReportBuilderElement);
					break;
				case ElementType.OrderList:
					proxy = new OrderedList(parentProxy, (GARRETRA.EG.ProjectElements.OrderList) element);
					break;
			}

			// Element types not listed here, and kinds dropped by onlyTopLevel, leave proxy null,
			// and null is returned without any Init call.
			if (null != proxy)
			{
				// Init runs only after the constructor has finished, so overrides such as those in
				// Cube and OrderedList can build their child proxies from the project collection.
				proxy.Init(element.Project);
			}
			return proxy;
		}

		private static Element CreateReportProxy(Element parentProxy, ReportBuilderElement shortCutToReport)
		{
			Element proxy = null;
			if (null != shortCutToReport)
			{
				// A snapshot and a live report use the same element class and are told apart only
				// by IsSnapshot.
				if (shortCutToReport.IsSnapshot)
				{
					proxy = new ReportSnapshot(parentProxy, shortCutToReport);
				}
				else
				{
					proxy = new Report(parentProxy, shortCutToReport);
				}
			}
			return proxy;
		}

		private static Element CreateSubmitableElementProxy(Element parentProxy, GARRETRA.EG.ProjectElements.SubmitableElement submitableElement, bool onlyTopLevel)
		{
			Element proxy = null;
			// Code and query tasks are created whatever onlyTopLevel says. General tasks and
			// publish actions go through ShouldCreateTask, and any other task type yields null.
			switch (submitableElement.TypeOfTask)
			{
				case TaskType.Task:
				case TaskType.Import:
				case TaskType.Export:
				case TaskType.AddIn:
				case TaskType.CustomTask:
					if (ShouldCreateTask(onlyTopLevel, submitableElement))
						proxy = new Task(parentProxy, submitableElement);
					break;
				case TaskType.Code:
					proxy = new Code(parentProxy, (CodeTask) submitableElement);
					break;
				case TaskType.Query:
					proxy = new Query(parentProxy, (GARRETRA.EG.ProjectElements.Query) submitableElement);
					break;
				case TaskType.PublishAction:
					if (ShouldCreateTask(onlyTopLevel, submitableElement))
						proxy = new PublishAction(parentProxy, (GARRETRA.EG.ProjectElements.PublishAction) submitableElement);
					break;
			}
			return proxy;
		}

		/// <summary>
		/// A task is created for top level lists only when it sits directly in
		/// a container or none of its parents share its container
		/// </summary>
		private static bool ShouldCreateTask(bool onlyTopLevel, GARRETRA.EG.ProjectElements.SubmitableElement submitableElement)
		{
			// Example with onlyTopLevel set: a task whose only parent is a container is kept. A
			// task with a parent in its own container is skipped. A task with no parents, or whose
			// parents all sit in other containers, is kept.
			if (!onlyTopLevel)
				return true;

			GARRETRA.EG.ProjectElements.Element taskElement = submitableElement;
			ArrayList parents = taskElement.GetParents();
			if (1 == parents.Count && parents[0] is ContainerElement)
				return true;

			foreach (GARRETRA.EG.ProjectElements.Element parent in parents)
			{
				if (parent.Container == taskElement.Container)
					return false;
			}
			return true;
		}
	}
}
