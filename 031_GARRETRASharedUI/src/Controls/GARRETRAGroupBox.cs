using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.SharedUI.Controls
{
	/// <summary>
	/// A group frame with a label (Text) and a sub-label after it, drawn as a full frame or as a
	/// line along the top only. When AutoEnableDisable is set, the controls in it are enabled only
	/// while Checked is set.
	/// </summary>
	public class GARRETRAGroupBox : Panel
	{
		private const int LabelLeft = 6;
		private bool m_Checked = true;
		private string m_SubLabel = string.Empty;
		private bool m_ThemesEnabled;
		private bool m_AutoEnableDisable = true;
		private bool m_ShowTopBorderOnly;
		private bool m_ShowLabel = true;

		public event EventHandler CheckedChanged;

		public GARRETRAGroupBox()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
		}

		[Browsable(true)]
		[Localizable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get { return base.Text; }
			set
			{
				base.Text = value;
				Invalidate();
			}
		}

		/// <summary>Whether the group is on; with AutoEnableDisable its controls follow it.</summary>
		[DefaultValue(true)]
		public bool Checked
		{
			get { return m_Checked; }
			set
			{
				if (m_Checked == value)
					return;
				m_Checked = value;
				ApplyEnabled();
				OnCheckedChanged(EventArgs.Empty);
			}
		}

		/// <summary>The text drawn after the label, in the normal font.</summary>
		[Localizable(true)]
		public string SubLabel
		{
			get { return m_SubLabel; }
			set
			{
				m_SubLabel = value == null ? string.Empty : value;
				Invalidate();
			}
		}

		/// <summary>Whether the frame is drawn in the system's visual style.</summary>
		[DefaultValue(false)]
		public bool ThemesEnabled
		{
			get { return m_ThemesEnabled; }
			set
			{
				m_ThemesEnabled = value;
				Invalidate();
			}
		}

		/// <summary>Whether the controls in the group are enabled only while it is Checked.</summary>
		[DefaultValue(true)]
		public bool AutoEnableDisable
		{
			get { return m_AutoEnableDisable; }
			set
			{
				m_AutoEnableDisable = value;
				ApplyEnabled();
			}
		}

		/// <summary>Draws only a line along the top instead of the whole frame.</summary>
		[DefaultValue(false)]
		public bool ShowTopBorderOnly
		{
			get { return m_ShowTopBorderOnly; }
			set
			{
				m_ShowTopBorderOnly = value;
				Invalidate();
			}
		}

		/// <summary>Whether the label and sub-label are drawn.</summary>
		[DefaultValue(true)]
		public bool ShowLabel
		{
			get { return m_ShowLabel; }
			set
			{
				m_ShowLabel = value;
				Invalidate();
			}
		}

		protected virtual void OnCheckedChanged(EventArgs e)
		{
			if (CheckedChanged != null)
				CheckedChanged(this, e);
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (m_AutoEnableDisable)
				e.Control.Enabled = m_Checked;
		}

		private void ApplyEnabled()
		{
			if (!m_AutoEnableDisable)
				return;
			foreach (Control control in Controls)
				control.Enabled = m_Checked;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			int labelHeight = Font.Height;
			int lineY = labelHeight / 2;
			int textRight = 0;
			if (m_ShowLabel && Text.Length > 0)
			{
				using (Font bold = new Font(Font, FontStyle.Bold))
				{
					Size size = TextRenderer.MeasureText(g, Text, bold);
					TextRenderer.DrawText(g, Text, bold, new Point(LabelLeft, 0), Enabled ? ForeColor : SystemColors.GrayText);
					textRight = LabelLeft + size.Width;
				}
				if (m_SubLabel.Length > 0)
				{
					Size size = TextRenderer.MeasureText(g, m_SubLabel, Font);
					TextRenderer.DrawText(g, m_SubLabel, Font, new Point(textRight, 0), SystemColors.GrayText);
					textRight += size.Width;
				}
			}
			Color lineColor = m_ThemesEnabled ? SystemColors.ControlDark : SystemColors.ControlDarkDark;
			using (Pen pen = new Pen(lineColor))
			{
				int start = textRight > 0 ? textRight + 2 : 0;
				if (start < Width)
					g.DrawLine(pen, start, lineY, Width - 1, lineY);
				if (!m_ShowTopBorderOnly)
				{
					if (textRight > 0)
						g.DrawLine(pen, 0, lineY, LabelLeft - 2, lineY);
					g.DrawLine(pen, 0, lineY, 0, Height - 1);
					g.DrawLine(pen, 0, Height - 1, Width - 1, Height - 1);
					g.DrawLine(pen, Width - 1, lineY, Width - 1, Height - 1);
				}
			}
		}
	}
}
