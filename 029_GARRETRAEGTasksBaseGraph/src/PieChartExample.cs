/*
 * Draws the pie or donut preview from the base chart's sample values. DrawChart sums the values,
 * sizes and centres the pie, then walks the slices from the top (-90 degrees) in GDI+'s clockwise
 * direction: it fills each in ColorOf(i), outlines it and hands its middle angle to DrawSliceText.
 * Add sorts each enabled text into the inside or outside string. Each setter stores its option and
 * calls Build, so a change redraws the preview at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.EG.Tasks.BaseGraph
{
	/// <summary>
	/// The preview of a pie (or donut) chart: slices of the sample values in the scheme's
	/// colours, with their names, percentages and statistic where the options place them.
	/// </summary>
	public class PieChartExample : ChartExample
	{
		/// <summary>Where a slice text goes. Spellings of one place share a value.</summary>
		public enum ELabelPosition
		{
			NONE = 0, None = NONE,
			INSIDE, OnSlice = INSIDE,
			OUTSIDE, Outside = OUTSIDE,
			ARROWSLICE, ArrowOnSlice = ARROWSLICE
		}

		private ELabelPosition m_NamePosition = ELabelPosition.NONE;
		private ELabelPosition m_PercentPosition = ELabelPosition.NONE;
		private ELabelPosition m_StatisticPosition = ELabelPosition.NONE;
		private bool m_MatchSliceColors = false;
		private bool m_Donut = false;

		/// <summary>
		/// Write-only; NONE, the default, leaves that text off every slice.
		/// </summary>
		public ELabelPosition SliceNamePosition			{ set { m_NamePosition = value; Build(); } }
		public ELabelPosition SlicePercentPosition		{ set { m_PercentPosition = value; Build(); } }
		public ELabelPosition SliceStatisticPosition	{ set { m_StatisticPosition = value; Build(); } }
		/// <summary>True draws the slice texts in their slice's colour.</summary>
		public bool MatchSliceColors					{ set { m_MatchSliceColors = value; Build(); } }
		public bool Donut								{ set { m_Donut = value; Build(); } }

		protected override void DrawChart(Graphics g, Rectangle area)
		{
			double[] values;
			string[] names;
			SampleData(out values, out names);
			double total = 0;
			foreach (double v in values)
				total += v;
			int margin = Font.Height + 4;
			int size = Math.Min(area.Width, area.Height) - 2 * margin;
			if (size < 10)
				return;
			// The pie is a square less a font-high margin on each side, flattened to two thirds of
			// its height when not 2D; for a 200x150 area and a 13-pixel font, the margin is 17 and
			// size is 150-34=116.
			Rectangle pie = new Rectangle(area.Left + (area.Width - size) / 2, area.Top + (area.Height - size) / 2, size, Is2D ? size : size * 2 / 3);
			float angle = -90;
			using (Pen outline = OutlinePen())
			{
				for (int i = 0; i < values.Length; i++)
				{
					// Each slice's share of 360 degrees; values 30 and 70 give sweeps of 108 and
					// 252.
					float sweep = (float)(values[i] / total * 360);
					using (Brush b = new SolidBrush(ColorOf(i)))
						g.FillPie(b, pie, angle, sweep);
					g.DrawPie(outline, pie, angle, sweep);
					DrawSliceText(g, pie, angle + sweep / 2, names[i], values[i], total, ColorOf(i));
					angle += sweep;
				}
			}
			// The hole is painted in the background colour after the slices so it covers their
			// centres; shrinking each side by a quarter leaves half the pie's width and height.
			if (m_Donut)
			{
				Rectangle hole = pie;
				hole.Inflate(-pie.Width / 4, -pie.Height / 4);
				using (Brush b = new SolidBrush(BackColor))
					g.FillEllipse(b, hole);
			}
		}

		private void DrawSliceText(Graphics g, Rectangle pie, float middle, string name, double value, double total, Color color)
		{
			string inside = string.Empty, outside = string.Empty;
			Add(ref inside, ref outside, m_NamePosition, name);
			Add(ref inside, ref outside, m_PercentPosition, Math.Round(value / total * 100).ToString() + "%");
			Add(ref inside, ref outside, m_StatisticPosition, value.ToString());
			// Inside text sits a quarter of the pie's size from the centre, outside text 6 pixels
			// beyond its edge; the -6 nudges the drawing point back.
			double rad = middle * Math.PI / 180;
			Color text = m_MatchSliceColors ? color : ForeColor;
			if (inside.Length > 0)
				TextRenderer.DrawText(g, inside.Trim(), Font, new Point(pie.Left + pie.Width / 2 + (int)(Math.Cos(rad) * pie.Width / 4) - 6, pie.Top + pie.Height / 2 + (int)(Math.Sin(rad) * pie.Height / 4) - 6), text);
			if (outside.Length > 0)
				TextRenderer.DrawText(g, outside.Trim(), Font, new Point(pie.Left + pie.Width / 2 + (int)(Math.Cos(rad) * (pie.Width / 2 + 6)) - 6, pie.Top + pie.Height / 2 + (int)(Math.Sin(rad) * (pie.Height / 2 + 6)) - 6), text);
		}

		/// <summary>
		/// ARROWSLICE is drawn like OUTSIDE; NONE adds nothing. The leading space is trimmed when
		/// drawn.
		/// </summary>
		private static void Add(ref string inside, ref string outside, ELabelPosition position, string text)
		{
			if (position == ELabelPosition.INSIDE)
				inside += " " + text;
			else if (position == ELabelPosition.OUTSIDE || position == ELabelPosition.ARROWSLICE)
				outside += " " + text;
		}
	}
}
