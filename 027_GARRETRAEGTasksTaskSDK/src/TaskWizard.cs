using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GARRETRA.SharedUI;

namespace GARRETRA.EG.Tasks.TaskSDK
{
	/// <summary>
	/// A task's wizard: its pages, in the order they were added, walked with Back and Next. It
	/// stands among the task's views as its View; the model gives itself to the pages when the
	/// wizard is shown.
	/// </summary>
	public class TaskWizard : Wizard
	{
		private TaskModel	_model;
		private TaskView	_view;

		public TaskWizard()
		{
			_view = new TaskView();
			_view.Wizard = this;
		}

		/// <summary>The view that stands for the wizard in the task's views.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TaskView View
		{
			get { return _view; }
		}

		/// <summary>
		/// The task; setting it gives it to every page and names the wizard after it. Finish is off
		/// while the task's code is not valid, the reason above the buttons (as Run in TaskDialog).
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TaskModel Model
		{
			get { return _model; }
			set
			{
				if (_model != null)
					_model.StateChanged -= new StateChangedEventHandler(Model_StateChanged);
				_model = value;
				if (value != null)
					Text = value.WizardName;
				for (int i = 0; i < PageCount; i++)
				{
					TaskWizardPage page = GetPage(i) as TaskWizardPage;
					if (page != null)
						page.Model = value;
				}
				if (value != null)
				{
					value.StateChanged += new StateChangedEventHandler(Model_StateChanged);
					Model_StateChanged(value, null);
				}
			}
		}

		private void Model_StateChanged(object sender, StateChangedEventArgs e)
		{
			bool valid;
			string reason;
			_model.GARRETRACodeValidity(out valid, out reason);
			if (valid)
				EnableButtons(eButtons.Finish);
			else
				DisableButtons(eButtons.Finish);
			m_HelpBox.Text = valid ? string.Empty : reason;
		}

		/// <summary>The wizard grows to hold its largest page before the first page shows.</summary>
		protected override void OnLoad(EventArgs e)
		{
			Size largest = panelPlaceholder.Size;
			for (int i = 0; i < PageCount; i++)
			{
				Size page = GetPage(i).Size;
				largest = new Size(Math.Max(largest.Width, page.Width), Math.Max(largest.Height, page.Height));
			}
			ClientSize += largest - panelPlaceholder.Size;
			base.OnLoad(e);
		}
	}


	/// <summary>
	/// A page of a task's wizard. The wizard gives it the model; the page then binds its controls
	/// to the state (OnModelChanged, UpdateControlProperties).
	/// </summary>
	public class TaskWizardPage : Page
	{
		private TaskModel	_model;
		private int			_helpID = 0;

		public TaskWizardPage()
		{
		}

		/// <summary>
		/// The task whose state the page shows. OnModelChanging may keep the page on its model;
		/// otherwise OnModelChanged follows.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TaskModel Model
		{
			get { return _model; }
			set
			{
				CancelEventArgs e = new CancelEventArgs();
				OnModelChanging(e);
				if (e.Cancel)
					return;
				_model = value;
				OnModelChanged(EventArgs.Empty);
			}
		}

		public int HelpID
		{
			get { return _helpID; }
			set { _helpID = value; }
		}

		/// <summary>Binds the page's controls to the model's state.</summary>
		protected virtual void UpdateControlProperties()
		{
		}

		/// <summary>Called before the model is replaced (while Model is still the old one).</summary>
		protected virtual void OnModelChanging(CancelEventArgs e)
		{
		}

		protected virtual void OnModelChanged(EventArgs e)
		{
			if (_model != null)
				UpdateControlProperties();
		}
	}
}
