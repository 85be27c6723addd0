using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.SharedUI
{
	/// <summary>
	/// A small window that shows a message and a bar of steps while work goes on. BarSize is the
	/// number of steps, BarLocation the step reached.
	/// </summary>
	public class ProgressDialog : Form
	{
		private Label m_Message;
		private ProgressBar m_Bar;

		public ProgressDialog()
		{
			Text = "Progress";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(360, 80);
			m_Message = new Label();
			m_Message.Location = new Point(12, 12);
			m_Message.Size = new Size(336, 28);
			m_Bar = new ProgressBar();
			m_Bar.Location = new Point(12, 46);
			m_Bar.Size = new Size(336, 20);
			m_Bar.Minimum = 0;
			m_Bar.Step = 1;
			Controls.Add(m_Message);
			Controls.Add(m_Bar);
		}

		public string Message
		{
			get { return m_Message.Text; }
			set { m_Message.Text = value; }
		}

		/// <summary>The number of steps of the bar.</summary>
		public int BarSize
		{
			get { return m_Bar.Maximum; }
			set
			{
				m_Bar.Maximum = Math.Max(value, 0);
				if (m_Bar.Value > m_Bar.Maximum)
					m_Bar.Value = m_Bar.Maximum;
			}
		}

		/// <summary>The step reached.</summary>
		public int BarLocation
		{
			get { return m_Bar.Value; }
			set { m_Bar.Value = Math.Max(m_Bar.Minimum, Math.Min(value, m_Bar.Maximum)); }
		}

		/// <summary>Moves the bar one step on.</summary>
		public void AdvanceBar()
		{
			if (m_Bar.Value < m_Bar.Maximum)
				m_Bar.PerformStep();
		}

		/// <summary>Fills the bar.</summary>
		public void FinishBar()
		{
			m_Bar.Value = m_Bar.Maximum;
		}
	}
}
