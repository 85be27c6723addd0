using System;
using System.Collections;
using System.Windows.Forms;

namespace GARRETRA.EG.Tasks.TaskSDK
{
	/// <summary>
	/// One way a task shows itself: an ordered list of panels (some under others), the standard
	/// panels it includes, and the controls shown for the variables of a role.
	/// </summary>
	public class TaskView
	{
		/// <summary>The framework's own panels. Spellings of one panel share a value.</summary>
		public enum StandardPanels
		{
			/// <summary>The columns of the data given to the task's roles.</summary>
			Data = 0,
			DataSourceSelect = Data,
			DataVariables = Data,
			AssignoRoleVarsPanels = Data,
			/// <summary>The TITLE and FOOTNOTE lines.</summary>
			Titles,
			/// <summary>The task's program as it stands.</summary>
			Code,
			CodePanel = Code,
			TitleAndCode,
			Results,
			Output,
			ODS,
			DisplayPanel,
			Options,
			About,
			ByVariables,
			TableViews
		}

		private ArrayList	_panels = new ArrayList();
		private ArrayList	_parents = new ArrayList();
		private Hashtable	_roleControls = new Hashtable();
		private Hashtable	_rolePseudos = new Hashtable();
		private Type		_columnsPanelType;
		private TaskWizard	_wizard;

		public TaskPanelList Panels
		{
			get { return new TaskPanelList(_panels); }
		}

		/// <summary>The panel under which a panel is listed, or null.</summary>
		public TaskPanel ParentOf(TaskPanel panel)
		{
			int i = _panels.IndexOf(panel);
			return i < 0 ? null : (TaskPanel)_parents[i];
		}

		public void AddPanel(TaskPanel panel)
		{
			AddPanel(panel, null);
		}

		/// <summary>Adds a panel listed under another.</summary>
		public void AddPanel(TaskPanel panel, TaskPanel parent)
		{
			panel.View = this;
			_panels.Add(panel);
			_parents.Add(parent);
		}

		/// <summary>Adds a page given as a page of the shared page framework (it is a task panel).</summary>
		public void AddPanel(GARRETRA.SharedUI.IPage page)
		{
			AddPanel((TaskPanel)page, null);
		}

		public void AddPanel(GARRETRA.SharedUI.IPage page, TaskPanel parent)
		{
			AddPanel((TaskPanel)page, parent);
		}

		public void AddPanel(StandardPanels panel)
		{
			AddPanel(panel, 0);
		}

		/// <summary>Adds a standard panel (with its help ID); panels the framework lacks are left out.</summary>
		public void AddPanel(StandardPanels panel, int helpID)
		{
			if (panel == StandardPanels.TitleAndCode)
			{
				AddPanel(StandardPanels.Titles, helpID);
				AddPanel(StandardPanels.Code, helpID);
				return;
			}
			TaskPanel p = StandardPanel(panel);
			if (p == null)
				return;
			p.HelpID = helpID;
			AddPanel(p);
		}

		private TaskPanel StandardPanel(StandardPanels panel)
		{
			switch (panel)
			{
				case StandardPanels.Data:
				case StandardPanels.TableViews:
				case StandardPanels.Options:
				case StandardPanels.About:
				case StandardPanels.DisplayPanel:	return new RolesPanel();
				case StandardPanels.Titles:
				case StandardPanels.Results:
				case StandardPanels.Output:
				case StandardPanels.ODS:		return new TitlesPanel();
				case StandardPanels.Code:		return new CodePreviewPanel();
			}
			return null;
		}

		/// <summary>The control shown for the variables of the role (e.g. their sort order).</summary>
		public void SetPropertyControlForRoleVariables(Role role, Control control)
		{
			_roleControls[role.Name] = control;
		}

		/// <summary>The control shown for the variables of the role, the pseudo variable the role may hold included.</summary>
		public void SetPropertyControlForRoleVariables(Role role, Variable pseudoVariable, Control control)
		{
			SetPropertyControlForRoleVariables(role, control);
			_rolePseudos[role.Name] = pseudoVariable;
		}

		/// <summary>The control for the role's variables; one given with a pseudo variable only while the role holds it.</summary>
		public Control PropertyControlForRoleVariables(Role role)
		{
			Variable pseudo = (Variable)_rolePseudos[role.Name];
			return pseudo == null || role.Variables.Contains(pseudo) ? (Control)_roleControls[role.Name] : null;
		}

		/// <summary>The wizard this view stands for, or null for a view of panels.</summary>
		public TaskWizard Wizard
		{
			get { return _wizard; }
			internal set { _wizard = value; }
		}

		/// <summary>The task's own columns dialog, if it has one.</summary>
		public Type TaskColumnsPanelType
		{
			get { return _columnsPanelType; }
			set { _columnsPanelType = value; }
		}
	}


	public struct TaskPanelList
	{
		private ArrayList _panels;

		internal TaskPanelList(ArrayList panels)
		{
			_panels = panels;
		}

		public TaskPanel this[int index]
		{
			get { return (TaskPanel)_panels[index]; }
		}

		public int Count
		{
			get { return _panels.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return _panels.GetEnumerator();
		}
	}


	/// <summary>The views of a task; the first added is the active one unless another is set.</summary>
	public class TaskViewCollection : IEnumerable
	{
		private ArrayList	_views = new ArrayList();
		private TaskView	_active;
		private TaskView	_wizard;

		public void Add(TaskView view)
		{
			_views.Add(view);
		}

		/// <summary>Adds a wizard (as its View); the first one added is the wizard view.</summary>
		public void Add(TaskWizard wizard)
		{
			Add(wizard.View);
			if (_wizard == null)
				_wizard = wizard.View;
		}

		public void Clear()
		{
			_views.Clear();
			_active = null;
			_wizard = null;
		}

		public int Count
		{
			get { return _views.Count; }
		}

		public TaskView this[int index]
		{
			get { return (TaskView)_views[index]; }
		}

		public TaskView ActiveView
		{
			get { return _active != null ? _active : (_views.Count > 0 ? (TaskView)_views[0] : null); }
			set { _active = value; }
		}

		public TaskView WizardView
		{
			get { return _wizard; }
			set { _wizard = value; }
		}

		public IEnumerator GetEnumerator()
		{
			return _views.GetEnumerator();
		}
	}
}
