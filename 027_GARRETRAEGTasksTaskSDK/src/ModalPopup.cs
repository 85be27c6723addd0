using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GARRETRA.SharedUI;

namespace GARRETRA.EG.Tasks.TaskSDK
{
	/// <summary>
	/// A small dialog that shows one panel or page over the task's dialog, with OK and Cancel.
	/// The panel is given the model; what it changes stays in the state.
	/// </summary>
	public class ModalPopup : Form
	{
		private TaskModel	_model;
		private Control		_panel;
		private Panel		_host = new Panel();
		private Button		_ok = new Button();
		private Button		_cancel = new Button();

		public ModalPopup()
		{
			ClientSize = new Size(480, 400);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			_host.Dock = DockStyle.Fill;
			_host.AutoScroll = true;
			Panel buttons = new Panel();
			buttons.SetBounds(0, ClientSize.Height - 40, ClientSize.Width, 40);
			buttons.Dock = DockStyle.Bottom;
			_ok.Text = TaskModel.TranslateSDK.GetString("Dialog.OK");
			_ok.DialogResult = DialogResult.OK;
			_ok.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
			_ok.SetBounds(ClientSize.Width - 180, 8, 80, 24);
			_cancel.Text = TaskModel.TranslateSDK.GetString("Dialog.Cancel");
			_cancel.DialogResult = DialogResult.Cancel;
			_cancel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
			_cancel.SetBounds(ClientSize.Width - 92, 8, 80, 24);
			buttons.Controls.Add(_ok);
			buttons.Controls.Add(_cancel);
			AcceptButton = _ok;
			CancelButton = _cancel;
			Controls.Add(_host);
			Controls.Add(buttons);
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TaskModel Model
		{
			get { return _model; }
			set
			{
				_model = value;
				BindPanel();
			}
		}

		/// <summary>The panel shown (a TaskPanel or a TaskWizardPage); the popup takes its size.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Control Panel
		{
			get { return _panel; }
			set
			{
				_host.Controls.Clear();
				_panel = value;
				if (_panel == null)
					return;
				ClientSize = new Size(Math.Max(ClientSize.Width, _panel.Width), _panel.Height + 40);
				_panel.Dock = DockStyle.Fill;
				_host.Controls.Add(_panel);
				BindPanel();
			}
		}

		private void BindPanel()
		{
			if (_panel is TaskPanel)
				((TaskPanel)_panel).Model = _model;
			else if (_panel is TaskWizardPage)
				((TaskWizardPage)_panel).Model = _model;
		}

		/// <summary>OK asks a page whether it may be left, as the wizard does.</summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (DialogResult != DialogResult.OK || !(_panel is Page))
				return;
			PageDismissingEventArgs dismissing = new PageDismissingEventArgs(eNavigationType.Finish);
			((Page)_panel).OnDismissing(dismissing);
			if (!dismissing.Cancel)
				return;
			e.Cancel = true;
			if (dismissing.CancelMessage != null && dismissing.CancelMessage.Length > 0)
				MessageBox.Show(this, dismissing.CancelMessage, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
	}
}
