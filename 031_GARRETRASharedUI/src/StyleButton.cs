using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.SharedUI
{
	/// <summary>
	/// A button that can show a drop-down arrow at its right edge, for a button whose click opens
	/// a menu under it.
	/// </summary>
	public class StyleButton : Button
	{
		private const int ArrowWidth = 7;
		private bool m_DropDown;

		public StyleButton()
		{
		}

		/// <summary>Whether the button shows the drop-down arrow.</summary>
		[DefaultValue(false)]
		public bool DropDown
		{
			get { return m_DropDown; }
			set
			{
				m_DropDown = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!m_DropDown)
				return;
			int x = ClientSize.Width - ArrowWidth - 6;
			int y = (ClientSize.Height - 4) / 2;
			Point[] arrow = new Point[] {
				new Point(x, y), new Point(x + ArrowWidth, y), new Point(x + ArrowWidth / 2, y + 4) };
			using (Brush brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
				e.Graphics.FillPolygon(brush, arrow);
		}
	}
}
