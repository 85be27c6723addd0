using System.Runtime.InteropServices;
using GARRETRA.EG.ProjectElements;

namespace GARRETRA.EG.Scripting
{
	/// <summary>
	/// Wraps an ordered run list; its items are filled only when a saved project is opened.
	/// </summary>
	[GuidAttribute("F75B3C92-733F-4cd9-BA96-F886A87E1F27"), ProgId(ScriptingConstants.CWP_ORDEREDLIST)]
	[ClassInterface(ClassInterfaceType.None)]
	public class OrderedList : Element, ISASEGOrderedList
	{
		private ProjectItems _items;

		internal OrderedList(object parent, GARRETRA.EG.ProjectElements.OrderList element) :
			base(parent, element)
		{
			type = SASEGItemType.egOrderedList;
			// Created empty so Items is never null, even if Init does not fill it.
			_items = new ProjectItems(this);
		}

		/// <summary>
		/// Initializes the object
		/// only used when a saved object is opened
		/// </summary>
		/// <param name="pc">Project collection</param>
		internal override void Init(ProjectCollection pc)
		{
			base.Init (pc);
			
			GARRETRA.EG.ProjectElements.OrderList olElem = element as GARRETRA.EG.ProjectElements.OrderList;
			if (null != olElem)
			{
				foreach (GARRETRA.EG.ProjectElements.SubmitableElement child in olElem.GetElementList())
				{
					// Elements with no proxy kind are skipped, so Items can hold fewer entries
					// than the list.
					Element childProxy = ElementProxyFactory.CreateProxy(this, child, false);
					if (null != childProxy)
					{
						_items.AddElement(childProxy);
					}
				}
			}
		}

		#region Properties
		public ISASEGProjectItems Items
		{
			get {return _items;}
		}
		#endregion

		/// <summary>
		/// Submits an ordered list just like the run all task button in the EG GUI
		/// </summary>
		public void Run()
		{
			GARRETRA.EG.ProjectElements.OrderList list = element as GARRETRA.EG.ProjectElements.OrderList;

			if (null != list)
			{
				// The run order comes from the process list, not from Items; the list label names
				// the run.
				System.Collections.ArrayList processList = list.GetProcessList();
				Application.RunProcessList(processList,list.Label);
			}
		}
	}
}
