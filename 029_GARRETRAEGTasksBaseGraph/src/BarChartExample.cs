/*
 * Draws a live preview of a bar chart inside the ChartExample base. Most setters store one option
 * and call Build() to redraw. DrawChart takes sample values and names from SampleData. It then
 * cuts the plot rectangle out of the area, leaving room for the axis labels that are switched on.
 * Next it draws reference lines, then bars, split into two equal stacks when SubgroupVar is set,
 * then data and category labels, the axes and ticks, and finally the axis titles. DrawBar renders
 * one bar segment in the shape set by m_BarType, and BarColorOf picks the segment's colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.EG.Tasks.BaseGraph
{
	/// <summary>
	/// The preview of a bar chart: bars of the chosen shape, width, spacing and orientation, in
	/// the scheme's colours (by bar, group or stack), with their axes and labels.
	/// </summary>
	public class BarChartExample : ChartExample
	{
		/// <summary>The shape of the bars. Spellings of one shape share a value.</summary>
		public enum EBarType
		{
			/// <summary>
			/// Aliases share value 0, so every spelling of the plain bar reaches the default case
			/// in DrawBar.
			/// </summary>
			Default = 0, NORMAL = Default, SIMPLE = Default, eSIMPLE = Default,
			CYLINDER,
			/// <summary>
			/// HEX and HEXAGON are one value, and DrawBar draws it the same as PRISM and STAR.
			/// </summary>
			HEXAGON, HEX = HEXAGON,
			PRISM,
			STAR
		}

		/// <summary>The direction of the bars. Spellings of one direction share a value.</summary>
		public enum EOrientation
		{
			/// <summary>
			/// DrawChart tests only for VERTICAL; any other value, including eHORIZONTAL, draws
			/// horizontal bars.
			/// </summary>
			VERTICAL = 0, Vertical = VERTICAL, eVERTICAL = VERTICAL,
			HORIZONTAL, eHORIZONTAL = HORIZONTAL
		}

		private EBarType m_BarType = EBarType.Default;
		private EOrientation m_Orientation = EOrientation.VERTICAL;
		private EColorByType m_StyleBy = EColorByType.eNONE;
		/// <summary>
		/// Shown as the response-axis title whenever m_ResponseLabel is empty.
		/// </summary>
		private string m_LabelStatistic = "Default";
		/// <summary>
		/// Space and width are relative weights, not pixels: a bar fills width/(width+space) of its
		/// slot, so the defaults give 25/37 of each slot.
		/// </summary>
		private int m_BarSpace = 12;
		private int m_BarWidth = 25;
		/// <summary>
		/// Empty means the colour comes from m_StyleBy and the scheme.
		/// </summary>
		private string m_BarColor = string.Empty;
		private string m_ResponseLabel = string.Empty;
		private string m_CategoryLabel = string.Empty;
		private string m_GroupLabel = string.Empty;
		private string m_SeriesLabel = string.Empty;
		private bool m_ShowCategoryLabel = true;
		private bool m_ShowCategoryValues = true;
		private bool m_ShowResponseLabel = true;
		private bool m_ShowGroupLabel = false;
		private bool m_ShowGroupValues = false;
		private bool m_ShowSeriesLabel = false;
		private bool m_ShowSeriesValues = false;
		/// <summary>
		/// Only gates drawing the series title; it does not change the bars.
		/// </summary>
		private bool m_SeriesVar = false;
		private bool m_TickMarks = true;
		private bool m_ReferenceLines = false;

		public EBarType BarType						{ set { m_BarType = value; Build(); } }
		public EOrientation Orientation				{ set { m_Orientation = value; Build(); } }
		public EColorByType StyleBy					{ set { m_StyleBy = value; Build(); } }
		/// <summary>The statistic the bars stand for (Sum, Mean, Frequency, ...), named on the response axis.</summary>
		public string LabelStatistic				{ set { m_LabelStatistic = value == null ? string.Empty : value; Build(); } }
		/// <summary>
		/// Clamped at 0 and BarWidth at 1, so the divisor width+space in DrawChart is always at
		/// least 1.
		/// </summary>
		public int BarSpace							{ set { m_BarSpace = Math.Max(0, value); Build(); } }
		public int BarWidth							{ set { m_BarWidth = Math.Max(1, value); Build(); } }
		/// <summary>One colour for every bar (a colour name or CXrrggbb); empty for the scheme's.</summary>
		public string BarColor						{ set { m_BarColor = value == null ? string.Empty : value; Build(); } }

		public void SetOutlineColor(string color)
		{
			// Null or empty gives black rather than being parsed, and this setter does not call
			// Build() itself.
			OutlineColor = color == null || color.Length == 0 ? Color.Black : GARRETRA.EG.Tasks.TaskSDK.PropertyColor.ParseColor(color);
		}

		public void UpdateResponseAxisLabel(string text)	{ m_ResponseLabel = text; Build(); }
		public void UpdateCategoryAxisLabel(string text)	{ m_CategoryLabel = text; Build(); }
		public void UpdateGroupByAxisLabel(string text)		{ m_GroupLabel = text; Build(); }
		public void UpdateSeriesAxisLabel(string text)		{ m_SeriesLabel = text; Build(); }
		public void ShowCategoryAxisLabel(bool show)		{ m_ShowCategoryLabel = show; Build(); }
		public void ShowCategoryAxisValues(bool show)		{ m_ShowCategoryValues = show; Build(); }
		public void ShowResponseAxisLabel(bool show)		{ m_ShowResponseLabel = show; Build(); }
		public void ShowGroupByAxisLabel(bool show)			{ m_ShowGroupLabel = show; Build(); }
		public void ShowGroupByAxisValues(bool show)		{ m_ShowGroupValues = show; Build(); }
		public void ShowSeriesAxisLabel(bool show)			{ m_ShowSeriesLabel = show; Build(); }
		public void ShowSeriesAxisValues(bool show)			{ m_ShowSeriesValues = show; Build(); }
		public void ShowTickMarks(bool show)				{ m_TickMarks = show; Build(); }
		public void ShowReferenceLines(bool show)			{ m_ReferenceLines = show; Build(); }
		/// <summary>Whether the sample is split by a series (depth) variable.</summary>
		public void SetSeriesVar(bool on)					{ m_SeriesVar = on; Build(); }

		/// <summary>
		/// A fixed BarColor wins only if it parses to a colour with non-zero alpha; otherwise the
		/// StyleBy mode picks a scheme index.
		/// </summary>
		private Color BarColorOf(int bar, int stack)
		{
			if (m_BarColor.Length > 0)
			{
				Color c = GARRETRA.EG.Tasks.TaskSDK.PropertyColor.ParseColor(m_BarColor);
				if (c.A != 0)
					return c;
			}
			switch (m_StyleBy)
			{
				case EColorByType.COLUMN:	return ColorOf(bar);
				// Integer halving pairs the bars: bars 0 and 1 take colour 0, bars 2 and 3 take
				// colour 1.
				case EColorByType.GROUP:	return ColorOf(bar / 2);
				case EColorByType.SUBGROUP:	return ColorOf(stack);
				// Same split as SUBGROUP but shifted by one, so stack 0 takes colour 1.
				case EColorByType.SERIES:	return ColorOf(stack + 1);
			}
			return ColorOf(0);
		}

		protected override void DrawChart(Graphics g, Rectangle area)
		{
			double[] values;
			string[] names;
			SampleData(out values, out names);
			bool vertical = m_Orientation == EOrientation.VERTICAL;
			// One text row; each label strip reserved below is this tall.
			int labelSpace = Font.Height + 2;

			// Axis labels take the room along the axes.
			Rectangle plot = area;
			// Vertical: the response title takes a strip on the left, while category values, the
			// category title and a shared group/series row take strips at the bottom. With
			// Font.Height 13 and default flags, the left edge moves in 19 px and the bottom moves
			// up 30.
			if (vertical)
				plot = Rectangle.FromLTRB(area.Left + (m_ShowResponseLabel ? labelSpace : 0) + 4, area.Top + 2, area.Right - 2,
					area.Bottom - (m_ShowCategoryValues ? labelSpace : 0) - (m_ShowCategoryLabel ? labelSpace : 0) - (m_ShowGroupLabel || m_ShowSeriesLabel ? labelSpace : 0));
			else
				plot = Rectangle.FromLTRB(area.Left + (m_ShowCategoryValues ? labelSpace : 0) + (m_ShowCategoryLabel ? labelSpace : 0) + 4, area.Top + 2, area.Right - 2,
					area.Bottom - (m_ShowResponseLabel ? labelSpace : 0) - 2);
			// Too small to draw into, so nothing is drawn, not even the axes.
			if (plot.Width < 10 || plot.Height < 10)
				return;

			double max = 0;
			foreach (double v in values)
				max = Math.Max(max, v);
			int n = values.Length;
			// With a subgroup, each bar is drawn as two stacked halves of its value.
			int stacks = SubgroupVar ? 2 : 1;
			// The category axis is split evenly: a width of 370 with 5 values gives slots of 74,
			// and the default weights then give bars 50 wide with 12 px of margin on each side.
			float slot = (vertical ? plot.Width : plot.Height) / (float)n;
			float thickness = Math.Max(2f, slot * m_BarWidth / (float)(m_BarWidth + m_BarSpace));
			// In 3D, 4 px are taken from both the bar thickness and the length scale to leave room
			// for the side face DrawBar adds.
			int depth = Is2D ? 0 : 4;

			using (Pen axis = new Pen(ForeColor))
			using (Pen outline = OutlinePen())
			{
				if (m_ReferenceLines)
				{
					using (Pen refPen = new Pen(Color.LightGray))
					{
						// Reference lines sit at 1/4, 2/4 and 3/4 of the response axis, using
						// integer division.
						for (int i = 1; i <= 3; i++)
						{
							if (vertical)
								g.DrawLine(refPen, plot.Left, plot.Bottom - plot.Height * i / 4, plot.Right, plot.Bottom - plot.Height * i / 4);
							else
								g.DrawLine(refPen, plot.Left + plot.Width * i / 4, plot.Top, plot.Left + plot.Width * i / 4, plot.Bottom);
						}
					}
				}
				for (int i = 0; i < n; i++)
				{
					// Offset along the category axis that centres the bar in its slot.
					float start = (vertical ? plot.Left : plot.Top) + i * slot + (slot - thickness) / 2;
					// Running total of the stacks already drawn, so each segment starts where the
					// previous one ended.
					double done = 0;
					for (int s = 0; s < stacks; s++)
					{
						double part = values[i] / stacks;
						// The largest value fills the axis less the depth. For a value of 40, max
						// 80, two stacks and height 204, each half is 50 px long, and the second
						// half starts at 50.
						float from = (float)(done / max * ((vertical ? plot.Height : plot.Width) - depth));
						float len = (float)(part / max * ((vertical ? plot.Height : plot.Width) - depth));
						done += part;
						// Vertical bars grow up from plot.Bottom; horizontal bars are pushed down
						// by depth so the top face drawn above them stays inside the slot.
						RectangleF bar = vertical
							? new RectangleF(start, plot.Bottom - from - len, thickness - depth, len)
							: new RectangleF(plot.Left + from, start + depth, len, thickness - depth);
						DrawBar(g, bar, BarColorOf(i, s), outline, depth, vertical);
					}
					// The value is written one text row above the full bar top, or 2 px past the
					// end of a horizontal bar.
					if (DataLabels)
						TextRenderer.DrawText(g, values[i].ToString(), Font, vertical ? new Point((int)start, plot.Bottom - (int)((vertical ? plot.Height : plot.Width) * values[i] / max) - labelSpace) : new Point(plot.Left + (int)(plot.Width * values[i] / max) + 2, (int)start), ForeColor);
					// Names are centred roughly under vertical bars, or placed one label strip
					// left of the plot for horizontal bars.
					if (m_ShowCategoryValues)
						TextRenderer.DrawText(g, names[i], Font, vertical ? new Point((int)(start + thickness / 2) - 4, plot.Bottom + 2) : new Point(plot.Left - labelSpace, (int)(start + thickness / 2) - labelSpace / 2), ForeColor);
				}
				// Axes are drawn after the bars so they lie on top of them.
				g.DrawLine(axis, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
				g.DrawLine(axis, plot.Left, plot.Top, plot.Left, plot.Bottom);
				if (m_TickMarks)
				{
					// Five ticks, at 0 to 4 quarters, line up with the reference lines; they sit
					// left of the axis when vertical and below it when horizontal.
					for (int i = 0; i <= 4; i++)
					{
						if (vertical)
							g.DrawLine(axis, plot.Left - 3, plot.Bottom - plot.Height * i / 4, plot.Left, plot.Bottom - plot.Height * i / 4);
						else
							g.DrawLine(axis, plot.Left + plot.Width * i / 4, plot.Bottom, plot.Left + plot.Width * i / 4, plot.Bottom + 3);
					}
				}
			}

			string response = m_ResponseLabel.Length > 0 ? m_ResponseLabel : m_LabelStatistic;
			if (m_ShowCategoryLabel && m_CategoryLabel.Length > 0)
				TextRenderer.DrawText(g, m_CategoryLabel, Font, vertical ? new Point(plot.Left + plot.Width / 2 - 10, area.Bottom - 2 * labelSpace) : new Point(area.Left, plot.Top), ForeColor);
			// Group and series titles share one bottom row; the group title wins when both apply.
			// ": 1 2" stands in for the sample values.
			if (m_ShowGroupLabel && m_GroupLabel.Length > 0 && GroupByVar)
				TextRenderer.DrawText(g, m_GroupLabel + (m_ShowGroupValues ? ": 1 2" : string.Empty), Font, new Point(plot.Left, area.Bottom - labelSpace), ForeColor);
			else if (m_ShowSeriesLabel && m_SeriesLabel.Length > 0 && m_SeriesVar)
				TextRenderer.DrawText(g, m_SeriesLabel + (m_ShowSeriesValues ? ": 1 2" : string.Empty), Font, new Point(plot.Left, area.Bottom - labelSpace), ForeColor);
			// Top-left when vertical, centred along the bottom when horizontal.
			if (m_ShowResponseLabel && response.Length > 0)
				TextRenderer.DrawText(g, response, Font, vertical ? new Point(area.Left, area.Top) : new Point(plot.Left + plot.Width / 2 - 10, area.Bottom - labelSpace), ForeColor);
		}

		private void DrawBar(Graphics g, RectangleF bar, Color color, Pen outline, int depth, bool vertical)
		{
			// Skips empty segments, such as a zero value or a 3D bar whose thickness is 4 px or
			// less.
			if (bar.Width <= 0 || bar.Height <= 0)
				return;
			// The darker brush paints the cylinder cap and the 3D side face.
			using (Brush fill = new SolidBrush(color))
			using (Brush side = new SolidBrush(ControlPaint.Dark(color)))
			{
				switch (m_BarType)
				{
					case EBarType.CYLINDER:
						if (vertical)
						{
							// The body is shortened by 2 px so the 4 px cap ellipse overlaps its
							// end.
							g.FillRectangle(fill, bar.X, bar.Y + 2, bar.Width, bar.Height - 2);
							g.FillEllipse(side, bar.X, bar.Y, bar.Width, 4);
						}
						else
						{
							g.FillRectangle(fill, bar.X, bar.Y, bar.Width - 2, bar.Height);
							g.FillEllipse(side, bar.Right - 4, bar.Y, 4, bar.Height);
						}
						break;
					case EBarType.HEXAGON:
					case EBarType.PRISM:
					case EBarType.STAR:
						// All three shapes share one pentagon with a 3 px point at the bar's far
						// end.
						PointF[] shape = vertical
							? new PointF[] { new PointF(bar.X, bar.Bottom), new PointF(bar.X, bar.Y + 3), new PointF(bar.X + bar.Width / 2, bar.Y), new PointF(bar.Right, bar.Y + 3), new PointF(bar.Right, bar.Bottom) }
							: new PointF[] { new PointF(bar.X, bar.Y), new PointF(bar.Right - 3, bar.Y), new PointF(bar.Right, bar.Y + bar.Height / 2), new PointF(bar.Right - 3, bar.Bottom), new PointF(bar.X, bar.Bottom) };
						g.FillPolygon(fill, shape);
						g.DrawPolygon(outline, shape);
						// Returns so the rectangle outline at the end is not drawn over the
						// pentagon.
						return;
					default:
						if (depth > 0)
						{
							// The side face is a parallelogram offset by depth up and right: on
							// the right edge of vertical bars and on the top of horizontal ones.
							// It is drawn before the front so the front covers the seam.
							g.FillPolygon(side, vertical
								? new PointF[] { new PointF(bar.Right, bar.Y), new PointF(bar.Right + depth, bar.Y - depth), new PointF(bar.Right + depth, bar.Bottom - depth), new PointF(bar.Right, bar.Bottom) }
								: new PointF[] { new PointF(bar.X, bar.Y), new PointF(bar.X + depth, bar.Y - depth), new PointF(bar.Right + depth, bar.Y - depth), new PointF(bar.Right, bar.Y) });
						}
						g.FillRectangle(fill, bar);
						break;
				}
				// Reached only by the plain and cylinder shapes.
				g.DrawRectangle(outline, bar.X, bar.Y, bar.Width, bar.Height);
			}
		}
	}
}
