using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.EG.SDS.Dialogs
{
	/// <summary>
	/// Shows an error as soon as it is made: the title as caption, the message (the exception's
	/// own message when none is given) and the exception's full text.
	/// </summary>
	public class ErrorMessageBox : Form
	{
		private Label m_lblMessage;
		private TextBox m_txtDetails;
		private Button m_btnOK;

		public ErrorMessageBox(string title, string message, Exception exception)
		{
			if (message == null && exception != null)
				message = exception.Message;

			this.Text = title;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ClientSize = new Size(480, 300);
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.ShowInTaskbar = false;

			m_lblMessage = new Label();
			m_lblMessage.Text = message;
			m_lblMessage.Dock = DockStyle.Top;
			m_lblMessage.Height = 64;
			m_lblMessage.Padding = new Padding(8);

			m_txtDetails = new TextBox();
			m_txtDetails.Multiline = true;
			m_txtDetails.ReadOnly = true;
			m_txtDetails.ScrollBars = ScrollBars.Both;
			m_txtDetails.WordWrap = false;
			m_txtDetails.Dock = DockStyle.Fill;
			m_txtDetails.Text = exception == null ? string.Empty : exception.ToString();

			m_btnOK = new Button();
			m_btnOK.Text = "OK";
			m_btnOK.DialogResult = DialogResult.OK;
			m_btnOK.Dock = DockStyle.Bottom;

			this.Controls.Add(m_txtDetails);
			this.Controls.Add(m_lblMessage);
			this.Controls.Add(m_btnOK);
			this.AcceptButton = m_btnOK;
			this.CancelButton = m_btnOK;
			this.ActiveControl = m_btnOK;

			this.ShowDialog();
			this.Dispose();
		}
	}
}
