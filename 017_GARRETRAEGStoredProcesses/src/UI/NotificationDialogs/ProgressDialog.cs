using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.EG.StoredProcesses.UI.NotificationDialogs
{
	/// <summary>
	/// A modeless window with a message and a progress bar of BarSize steps, for the manager's
	/// longer operations (step by step notifications of the stored process API).
	/// </summary>
	internal class ProgressDialog : Form
	{
		private Label lblMessage;
		private ProgressBar progressBar;

		internal ProgressDialog()
		{
			lblMessage = new Label();
			lblMessage.Location = new Point(12, 12);
			lblMessage.Size = new Size(336, 32);
			progressBar = new ProgressBar();
			progressBar.Location = new Point(12, 50);
			progressBar.Size = new Size(336, 20);
			progressBar.Step = 1;
			Controls.Add(lblMessage);
			Controls.Add(progressBar);
			ClientSize = new Size(360, 84);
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

		/// <summary>The number of steps.</summary>
		internal int BarSize
		{
			get { return progressBar.Maximum; }
			set { progressBar.Maximum = Math.Max(value, 0); }
		}

		/// <summary>The step reached.</summary>
		internal int BarLocation
		{
			get { return progressBar.Value; }
			set { progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(value, progressBar.Maximum)); }
		}

		internal void AdvanceBar()
		{
			if (progressBar.Value < progressBar.Maximum)
				progressBar.PerformStep();
		}

		internal void FinishBar()
		{
			progressBar.Value = progressBar.Maximum;
		}
	}
}
