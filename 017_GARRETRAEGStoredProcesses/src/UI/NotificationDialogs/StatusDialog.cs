using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.EG.StoredProcesses.UI.NotificationDialogs
{
	/// <summary>
	/// A small modeless window that tells the user what the manager is doing (connecting,
	/// saving...) while the stored process API works.
	/// </summary>
	internal class StatusDialog : Form
	{
		private Label lblMessage;

		internal StatusDialog()
		{
			lblMessage = new Label();
			lblMessage.Dock = DockStyle.Fill;
			lblMessage.TextAlign = ContentAlignment.MiddleCenter;
			Controls.Add(lblMessage);
			ClientSize = new Size(360, 70);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = SR.GetString("Enterprise Guide");
		}

		internal string Message
		{
			get { return lblMessage.Text; }
			set { lblMessage.Text = value; }
		}
	}
}
