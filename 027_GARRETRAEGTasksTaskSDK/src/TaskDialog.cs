using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.EG.Tasks.TaskSDK
{
	/// <summary>
	/// The dialog of a task: the list of its view's panels on the left, the chosen panel on the
	/// right, with Run and Cancel. Run is off while the task's code is not valid, the reason beside it.
	/// </summary>
	public class TaskDialog : Form
	{
		private TaskModel	_model;
		private TaskView	_view;
		private ListBox		_list = new ListBox();
		private Panel		_host = new Panel();
		private Label		_description = new Label();
		private Button		_run = new Button();
		private Button		_cancel = new Button();
		private Label		_reason = new Label();

		public TaskDialog(TaskModel model, TaskView view)
		{
			_model = model;
			_view = view;

			Text = model.FriendlyName;
			ClientSize = new Size(760, 500);
			MinimumSize = new Size(600, 400);
			StartPosition = FormStartPosition.CenterScreen;

			_list.Dock = DockStyle.Left;
			_list.Width = 180;
			_list.IntegralHeight = false;
			_list.SelectedIndexChanged += new EventHandler(List_SelectedIndexChanged);

			_description.Dock = DockStyle.Top;
			_description.Height = 36;
			_description.Padding = new Padding(6);

			_host.Dock = DockStyle.Fill;
			_host.AutoScroll = true;

			Panel buttons = new Panel();
			buttons.SetBounds(0, ClientSize.Height - 40, ClientSize.Width, 40);
			buttons.Dock = DockStyle.Bottom;
			_run.Text = TaskModel.TranslateSDK.GetString("Dialog.Run");
			_run.DialogResult = DialogResult.OK;
			_run.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
			_run.SetBounds(ClientSize.Width - 180, 8, 80, 24);
			_cancel.Text = TaskModel.TranslateSDK.GetString("Dialog.Cancel");
			_cancel.DialogResult = DialogResult.Cancel;
			_cancel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
			_cancel.SetBounds(ClientSize.Width - 92, 8, 80, 24);
			_reason.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
			_reason.SetBounds(8, 8, ClientSize.Width - 196, 24);
			_reason.TextAlign = ContentAlignment.MiddleLeft;
			buttons.Controls.Add(_reason);
			buttons.Controls.Add(_run);
			buttons.Controls.Add(_cancel);
			AcceptButton = _run;
			CancelButton = _cancel;

			Controls.Add(_host);
			Controls.Add(_description);
			Controls.Add(_list);
			Controls.Add(buttons);

			foreach (TaskPanel panel in view.Panels)
			{
				if (!panel.Hidden)
					panel.Model = model;
				panel.HiddenChanged += new EventHandler(Panel_HiddenChanged);
			}
			FillList(null);
			_model.StateChanged += new StateChangedEventHandler(Model_StateChanged);
			CheckValidity();
		}

		/// <summary>Asks the task whether its code can run: Run follows, and the host is told.</summary>
		private void CheckValidity()
		{
			bool valid;
			string reason;
			_model.GARRETRACodeValidity(out valid, out reason);
			_run.Enabled = valid;
			_reason.Text = valid ? string.Empty : reason;
			GARRETRA.Shared.AddIns.ISASTaskConsumer host = _model.Application;
			if (host != null && host.Supported(GARRETRA.Shared.AddIns.OptionalName.ValidStateChanged))
				host.ValidStateChanged(valid);
		}

		private void Model_StateChanged(object sender, StateChangedEventArgs e)
		{
			CheckValidity();
		}

		/// <summary>Lists the panels that are not hidden and selects the one given (else the first).</summary>
		private void FillList(TaskPanel select)
		{
			_list.Items.Clear();
			foreach (TaskPanel panel in _view.Panels)
			{
				if (panel.Hidden)
					continue;
				TaskPanel parent = _view.ParentOf(panel);
				_list.Items.Add(new Entry(panel, parent != null ? "    " + panel.Title : panel.Title));
				if (panel == select)
					_list.SelectedIndex = _list.Items.Count - 1;
			}
			if (_list.SelectedIndex < 0 && _list.Items.Count > 0)
				_list.SelectedIndex = 0;
		}

		/// <summary>A panel hidden or shown while the dialog is open (a task switches pages with its options).</summary>
		private void Panel_HiddenChanged(object sender, EventArgs e)
		{
			TaskPanel panel = (TaskPanel)sender;
			if (!panel.Hidden && panel.Model != _model)
				panel.Model = _model;
			Entry current = _list.SelectedItem as Entry;
			FillList(current != null ? current.Panel : null);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			foreach (TaskPanel panel in _view.Panels)
				panel.HiddenChanged -= new EventHandler(Panel_HiddenChanged);
			_model.StateChanged -= new StateChangedEventHandler(Model_StateChanged);
			base.OnFormClosed(e);
		}

		private void List_SelectedIndexChanged(object sender, EventArgs e)
		{
			Entry entry = _list.SelectedItem as Entry;
			if (entry == null)
				return;
			_host.Controls.Clear();
			// A page is hidden and shown again as it enters the dialog, so that its VisibleChanged
			// runs on every visit, as the pages expect (Mono raises it only on the first).
			entry.Panel.Visible = false;
			entry.Panel.Location = new Point(0, 0);
			_host.Controls.Add(entry.Panel);
			entry.Panel.Visible = true;
			// A panel first shown after the dialog opened lays out its docked controls only when asked (Mono).
			entry.Panel.PerformLayout();
			_description.Text = entry.Panel.PageDescription.Length > 0 ? entry.Panel.PageDescription : entry.Panel.Title;
		}

		private class Entry
		{
			public TaskPanel Panel;
			private string _text;

			public Entry(TaskPanel panel, string text)
			{
				Panel = panel;
				_text = text;
			}

			public override string ToString()
			{
				return _text;
			}
		}
	}
}
