/*
 * Shows a small fixed window, centred on screen and without a control box, whose single label
 * shows the text the caller sets through Message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.SharedUI
{
	/// <summary>A small window that tells the user what is being done.</summary>
	public class StatusDialog : Form
	{
		private Label m_Message;

		public StatusDialog()
		{
			Text = "Status";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(360, 56);
			m_Message = new Label();
			m_Message.Location = new Point(12, 12);
			// The label leaves a 12-pixel margin on each side of the client area: 12 + 336 + 12 =
			// 360 wide and 12 + 32 + 12 = 56 high.
			m_Message.Size = new Size(336, 32);
			Controls.Add(m_Message);
		}

		public string Message
		{
			get { return m_Message.Text; }
			set { m_Message.Text = value; }
		}
	}
}
