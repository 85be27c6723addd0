using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GARRETRA.EG.Tasks.TaskSDK
{
	/// <summary>
	/// A page of a task's dialog. The dialog gives it the model; the panel then binds its
	/// controls to the state in UpdateControlProperties.
	/// </summary>
	public class TaskPanel : UserControl, GARRETRA.SharedUI.IPage
	{
		private TaskModel	_model;
		private string		_title = string.Empty;
		private string		_pageDescription = string.Empty;
		private bool		_hidden = false;
		private int			_helpID = 0;
		private TaskView	_view;

		public TaskPanel()
		{
		}

		public TaskPanel(string title)
		{
			_title = title;
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TaskModel Model
		{
			get { return _model; }
			set
			{
				_model = value;
				OnModelChanged(EventArgs.Empty);
			}
		}

		/// <summary>The panel's name in the dialog's list.</summary>
		public string Title
		{
			get { return _title; }
			set { _title = value == null ? string.Empty : value; }
		}

		/// <summary>A line that says what the panel is for, shown above it.</summary>
		public string PageDescription
		{
			get { return _pageDescription; }
			set { _pageDescription = value == null ? string.Empty : value; }
		}

		/// <summary>Raised when the panel is hidden or shown again (the dialog's list follows).</summary>
		public event EventHandler HiddenChanged;

		/// <summary>True keeps the panel out of the dialog's list.</summary>
		public bool Hidden
		{
			get { return _hidden; }
			set
			{
				if (_hidden == value)
					return;
				_hidden = value;
				if (HiddenChanged != null)
					HiddenChanged(this, EventArgs.Empty);
			}
		}

		public int HelpID
		{
			get { return _helpID; }
			set { _helpID = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TaskView View
		{
			get { return _view; }
			set { _view = value; }
		}

		/// <summary>
		/// A string of the task; a panel made before it has a model (in DefineViews) reads the
		/// Translate resources of its own assembly.
		/// </summary>
		public string TaskString(string key)
		{
			if (_model != null)
				return _model.TaskString(key);
			System.Reflection.Assembly assembly = GetType().Assembly;
			return TaskResourceManager.GetResourceManager(assembly.GetName().Name + ".Translate", assembly).GetString(key);
		}

		/// <summary>Binds the panel's controls to the model's state.</summary>
		protected virtual void UpdateControlProperties()
		{
		}

		protected virtual void OnModelChanged(EventArgs e)
		{
			if (_model != null)
				UpdateControlProperties();
		}
	}
}
