/*
 * Draws a connector between two points as a line with an optional filled arrowhead, and answers
 * hit tests for it. The start point is the inherited position and the end point is position plus
 * size, so Width and Height may be negative; drawing, handle placement and hit testing all derive
 * from those four numbers. With a positive LineStep the connector becomes an elbow, with a short
 * horizontal lead at each end joined by a diagonal; otherwise it is one straight segment whose
 * arrowhead is rotated to match. Selection draws wider strokes underneath the line, and the two
 * end handles are positioned during DrawNodes, which HitNode and NodeAt then read.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using System.Windows.Forms;

namespace GARRETRA.EG.Controls.GraphicObjects
{
	/// <summary>
	/// Summary description for Arrow.
	/// </summary>
	[Serializable()]
	public class ArrowGraphic : GraphicObject
	{
		/// <summary>
		/// Element name written by WriteSerializationString around the serialized type.
		/// </summary>
		public const string ARROW_TAG = "ArrowGraphic";
		public const string CONNECTFROM_TAG = "ConnectFrom";
		public const string CONNECTTO_TAG = "ConnectTo";

        #region "Class Members"
        /// <summary>
        /// Length in pixels of the horizontal lead at each end; any value above zero switches
        /// drawing and hit testing to the elbow shape, and zero or less gives a single straight
        /// segment.
        /// </summary>
        protected int m_LineStep = 12;
		protected bool m_LineDash = false;
		protected bool m_LineLogical = false;
		protected LineType m_LineType = LineType.Arrow;
		/// <summary>
		/// Graphics this arrow links, set and read through ConnectFrom and ConnectTo.
		/// </summary>
		protected GraphicObject m_GraphicTail = null;
		protected GraphicObject m_GraphicHead = null;

		/// <summary>
		/// End handles, 4 by 4 pixels; their coordinates are set in DrawNodes and read by HitNode
		/// and NodeAt, so they reflect the last focused draw.
		/// </summary>
		protected NodeGraphic m_nodeTail = new NodeGraphic(0, 0, 4, 4);
		protected NodeGraphic m_nodeHead = new NodeGraphic(0, 0, 4, 4);
		/// <summary>
		/// Caption drawn ahead of the line in each DrawItem pass; the Label setter keeps it
		/// non-null.
		/// </summary>
		protected TextGraphic m_Label = new TextGraphic();

        #endregion
        #region "Class Constructor"
        public ArrowGraphic()
        {
        }

		public ArrowGraphic(XmlNode xNode) : base(xNode)
		{
		}

        public ArrowGraphic(Point startPosition)
		{
			SetStartPosition(startPosition);
		}

		public ArrowGraphic(int posX, int posY)
		{
			SetStartPosition(new Point(posX, posY));
		}

		/// <summary>
		/// The start must be set first because SetEndPosition stores the end relative to the
		/// current position.
		/// </summary>
		public ArrowGraphic(Point startPosition, Point endPosition)
		{
			SetStartPosition(startPosition);
			SetEndPosition(endPosition);
			AutoSize = false;
        }

		public ArrowGraphic(int startX, int startY, Point endPosition)
		{
			SetStartPosition(new Point(startX, startY));
			SetEndPosition(endPosition);
			AutoSize = false;
        }

		public ArrowGraphic(int startX, int startY, int endX, int endY)
		{
			SetStartPosition(new Point(startX, startY));
			SetEndPosition(new Point(endX, endY));
			AutoSize = false;
        }

		public ArrowGraphic(Point startPosition, Point endPosition, float lineWidth, Color lineColor)
		{
			SetStartPosition(startPosition);
			SetEndPosition(endPosition);
			LineWidth = lineWidth;
			LineColor = lineColor;
			AutoSize = false;
        }

		public ArrowGraphic(int startX, int startY, int endX, int endY, float lineWidth, Color lineColor)
		{
			SetStartPosition(new Point(startX, startY));
			SetEndPosition(new Point(endX, endY));
			LineWidth = lineWidth;
			LineColor = lineColor;
			AutoSize = false;
        }

		public Point GetStartPosition()
		{
			return GetPosition();
		}

		public void SetStartPosition(Point Value)
		{
			SetPosition(Value);
		}

		/// <summary>
		/// Rebuilds the end as position plus size, e.g. position (10, 20) with size (-5, 30) gives
		/// (5, 50).
		/// </summary>
		public Point GetEndPosition()
		{
			Point pt = new Point(m_Position.X, m_Position.Y);
			pt.X += m_Size.Width;
			pt.Y += m_Size.Height;
			return pt;
		}

		/// <summary>
		/// Stores the end as an offset from the current start; an end left of or above the start
		/// gives a negative width or height.
		/// </summary>
		public void SetEndPosition(Point Value)
		{
			m_Size.Width = Value.X - m_Position.X;
			m_Size.Height = Value.Y - m_Position.Y;
        }

		public GraphicObject ConnectFrom
		{
			get { return m_GraphicTail; }
			set {m_GraphicTail = value; }
		}

		public GraphicObject ConnectTo
		{
			get { return m_GraphicHead; }
			set { m_GraphicHead = value; }
        }

		public bool LineDash
		{
			get { return m_LineDash; }
			set { m_LineDash = value; }
		}

		public int LineStep
		{
			get { return m_LineStep; }
			set { m_LineStep = value; }
        }

		public bool LineLogical
		{
			get { return m_LineLogical; }
			set { m_LineLogical = value; }
        }

		public LineType LineType
		{
			get { return m_LineType; }
			set { m_LineType = value; }
        }
        #endregion
        #region "Class Methods"
        /// <summary>
        /// Paints label, line and arrowhead with the given settings; backcolor is the stroke colour
        /// for solid lines, lead stubs and arrowhead, while forecolor only appears as the hatch
        /// foreground of dashed lines. The overrides call it with different widths and colours to
        /// layer the normal and selected looks.
        /// </summary>
        protected void DrawItem(Graphics g, Color forecolor, Color backcolor, float linewidth, bool linedash)
		{
			if (Visible)
			{
				if (m_Label != null)
				{
					m_Label.Selected = this.Selected;
					m_Label.Focus = this.Focus;
					m_Label.CalculateTextBounds(g, this);
					m_Label.Draw(g);
				}

				// The container lets the arrowhead rotation below change g.Transform temporarily;
				// EndContainer restores the caller's transform.
				GraphicsContainer graph_cont = g.BeginContainer();
				Matrix mat = g.Transform;
                
				int height_pow_2 = this.Height * this.Height;
				int width_pow_2 = (this.Width * this.Width);

				double length = Math.Sqrt(height_pow_2 + width_pow_2);
				// Angle in degrees from start to end, e.g. Width 101 and Height 100 give
				// atan2(100, 100) = 45.
				float angle = (float)(Math.Atan2(this.Height, this.Width -1) / (Math.PI / 180));

				if (linedash)
				{
					HatchStyle hs = HatchStyle.LightHorizontal;
					// Lines within 45 degrees of horizontal use vertical hatching so the stripes
					// cross the stroke and read as dashes; steeper lines use horizontal hatching.
					if ((angle >= -45 && angle <= 45) || (angle >= 135 && angle <= 180) || (angle >= -180 && angle <= -135))
					{
						hs = HatchStyle.LightVertical;
					}
					using (HatchBrush hatchBrush = new HatchBrush(hs, forecolor, backcolor))
					{
						using (Pen hatchPen = new Pen(hatchBrush, linewidth))
						{
							if (m_LineStep > 0)
							{
								// The diagonal runs from just past the start lead to just before
								// the end lead, e.g. X 0, Width 100, LineStep 12 gives x from 10
								// to 86.
								g.DrawLine(hatchPen, X + m_LineStep - 2, Y, X + this.Width - m_LineStep - 2, Y + this.Height);
							}
							else
							{
								g.DrawLine(hatchPen, X, Y, X + this.Width - 1, Y + this.Height);
							}
						}
					}

					if (m_LineStep > 0)
					{
						// Both leads are horizontal, so they always take the vertical hatch.
						using (HatchBrush hatchBrush = new HatchBrush(HatchStyle.LightVertical, forecolor, backcolor))
						{
							using(Pen hatchPen = new Pen(hatchBrush, linewidth))
							{
								g.DrawLine(hatchPen, X, Y, X + m_LineStep - 3, Y);
								g.DrawLine(hatchPen, X + this.Width - m_LineStep - 2, Y + this.Height, X + this.Width - 1, Y + this.Height);
							}
						}
					}
				}
				else
				{
					using (Pen backPen = new Pen(backcolor, linewidth))
					{
						// Solid elbow: start lead, diagonal, end lead, each meeting the next
						// within a pixel.
						if (m_LineStep > 0)
						{
							g.DrawLine(backPen, X, Y, X + m_LineStep - 3, Y);
							g.DrawLine(backPen, X + m_LineStep - 2, Y, X + this.Width - m_LineStep - 2, Y + this.Height);
							g.DrawLine(backPen, X + this.Width - m_LineStep - 2, Y + this.Height, X + this.Width - 1, Y + this.Height);
						}
						else
						{
							g.DrawLine(backPen, X, Y, X + this.Width - 1, Y + this.Height);
						}
					}
				}

				// Two extra strokes offset by LineWidth above and below the start lead thicken the
				// tail of an elbow; they are solid even when the line is dashed.
				using (Pen linePen = new Pen(backcolor, linewidth))
				{
					if (m_LineStep > 0)
					{
						g.DrawLine(linePen, (float)X, (float)Y, (float)(X + m_LineStep - 2.5), (float)Y);
						g.DrawLine(linePen, (float)X, (float)(Y - LineWidth), (float)(X + m_LineStep - 3.5), (float)(Y - LineWidth));
						g.DrawLine(linePen, (float)X, (float)(Y + LineWidth), (float)(X + m_LineStep - 3.5), (float)(Y + LineWidth));
					}
				}

				// Only the straight form rotates: the triangle below is defined pointing along +X,
				// so it is turned about the end point by the line angle, while the elbow ends
				// horizontally and needs no turn.
				if (m_LineStep <= 0)
				{
					Point pt = new Point(this.X + this.Width - 1, this.Y + this.Height);
					angle = (float)(Math.Atan2(this.Height, this.Width - 1) / (Math.PI / 180));
					mat.RotateAt(angle, pt, MatrixOrder.Append);
					g.Transform = mat;
				}

				if (m_LineType == LineType.Arrow)
				{
					// Tip at the end point, base 7.5 pixels behind it and 7.5 pixels tall.
					PointF[] arrow_pt = new PointF[3];
					arrow_pt[0] = new PointF(this.X + this.Width - 1, this.Y + this.Height);
					arrow_pt[1] = new PointF(this.X + this.Width - 1 - 7.5f, this.Y + this.Height - 3.75f);
					arrow_pt[2] = new PointF(this.X + this.Width - 1 - 7.5f, this.Y + this.Height + 3.75f);

					using (SolidBrush br = new SolidBrush(backcolor))
					{
						g.FillPolygon(br, arrow_pt);
					}
				}

				g.EndContainer(graph_cont);
			}
		}

		/// <summary>
		/// Outlines a 6-pixel-tall band of the given length starting at (x, y), rotated by angle
		/// about that point, with a hatched pen in window colours.
		/// </summary>
		protected void DrawSelected(Graphics g, int x, int y, int length, float angle)
		{
			if(Selected)
			{
				GraphicsContainer graph_cont = g.BeginContainer();
				Matrix mat = g.Transform;
				Rectangle selrect = new Rectangle(x, y - 3, length, 6);

				mat.RotateAt(angle, new Point(x, y), MatrixOrder.Append);
				g.Transform = mat;
				
				// create hatch
				HatchStyle hs = HatchStyle.LightHorizontal;
				// if dashing in horizontal or vertical, use the LightVertical hatch style
				if ((angle >= -45 && angle <= 45) || (angle >= 135 && angle <= 180) || (angle >= -180 && angle <= -135))
				{
					hs = HatchStyle.LightVertical;
				}
				// Exact axis angles override the choice above with a diagonal hatch.
				if (angle == -90 || angle == 0 || angle == 90 || angle == 180)
				{
					hs = HatchStyle.LightDownwardDiagonal;
				}
				using (HatchBrush hatchBrush = new HatchBrush(hs, SystemColors.Window, SystemColors.WindowText))
				{
					using (Pen hatchPen = new Pen(hatchBrush, 1.0f))
					{
						g.DrawRectangle(hatchPen, selrect.X, selrect.Y, selrect.Width, selrect.Height);
					}
				}

				g.EndContainer(graph_cont);
			}
		}
        #endregion
        #region GraphicObject methods
        protected override void Construct()
        {
            base.Construct();

            m_nodeTail.FillColor = Color.LightGray;
			m_nodeHead.FillColor = Color.LightGray;
			
			m_nodeTail.Fill = true;
			m_nodeHead.Fill = true;
		}

        protected override void DrawItem(Graphics g)
        {
            // Normal look: the line is stroked in LineColor, passed as backcolor, and dashed lines
            // hatch it against the window colour.
            DrawItem(g, SystemColors.Window, LineColor, LineWidth, m_LineDash);
        }

        protected override void DrawSelected(Graphics g)
        {
            // Halo drawn widest first so each narrower pass lies on top: a light yellow stroke 4
            // pixels wider when focused, a control-colour stroke 2 pixels wider, then the normal
            // line; the label is redrawn in each pass.
            if (Selected)
            {
                if (Focus)
                {
                    DrawItem(g, LineColor, Color.LightYellow, LineWidth + 4f, false);
                }

                DrawItem(g, LineColor, SystemColors.Control, LineWidth + 2f, false);
                DrawItem(g);
            }
        }

        protected override void DrawNodes(Graphics g)
        {
            if (Nodes && Focus)
            {
                // Offsetting by 2 centres the 4-pixel handles on the start and end points.
                m_nodeTail.X = this.X - 2;
                m_nodeTail.Y = this.Y - 2;
                m_nodeTail.Draw(g);

                m_nodeHead.X = this.X + this.Width - 2;
                m_nodeHead.Y = this.Y + this.Height - 2;
                m_nodeHead.Draw(g);
            }
        }

        public override bool HitTest(Point pt)
		{
			int x = this.X;
			int y = this.Y;
			int height = this.Height;
			int width = this.Width;
			// For an elbow, x and width are narrowed to the diagonal alone, e.g. X 0, Width 100,
			// LineStep 12 gives x 11 and width 75, ending at 86 as DrawItem does.
			if (m_LineStep > 0)
			{
				x = x + m_LineStep - 1;
				width = width - 2 * m_LineStep - 1;
			}

			bool rtnValue = false;

			using (GraphicsPath gpi = new GraphicsPath())
			{
				using (Matrix globalMatrix = new Matrix())
				{
					using (Pen thick_pen = new Pen(LineColor, LineWidth + 2))
					{
						if (m_LineStep > 0)
						{
							// Both leads are added before the diagonal so a click on either also
							// counts.
							gpi.AddLine(this.X, this.Y, this.X + m_LineStep, this.Y); 
							gpi.AddLine(this.X + this.Width - m_LineStep, this.Y + this.Height, this.X + this.Width, this.Y + this.Height);
						}
						gpi.AddLine(x, y, x + width, y + height);
						gpi.Transform(globalMatrix);
						// The point hits when it falls on the path outline stroked with a pen two
						// pixels wider than the line, which gives a small tolerance.
						rtnValue = gpi.IsOutlineVisible(pt, thick_pen);
					}
				}
			}
			return rtnValue;
		}

		public override bool HitNode(Point pt)
		{
			bool rtnValue = false;

			using (GraphicsPath gpi = new GraphicsPath())
			{
				using (Matrix globalMatrix = new Matrix())
				{
					// Handles are tested where DrawNodes last placed them, so the result depends
					// on DrawNodes having run with Nodes and Focus set.
					gpi.AddRectangle(new Rectangle(m_nodeTail.GetPosition(), m_nodeTail.GetSize()));
					gpi.AddRectangle(new Rectangle(m_nodeHead.GetPosition(), m_nodeHead.GetSize()));
					rtnValue = gpi.IsVisible(pt);
				}
			}

			return rtnValue;
		}

		public override NodeType NodeAt(Point pt)
		{
			// A 2 by 2 pixel box around the point is matched against the handles; the tail is
			// tested first, so it wins when both overlap on a very short arrow.
			Rectangle r = Rectangle.FromLTRB(pt.X - 1, pt.Y - 1, pt.X + 1, pt.Y + 1);

			if(m_nodeTail.Bounds.IntersectsWith(r))
				return NodeType.Tail;
			
			if(m_nodeHead.Bounds.IntersectsWith(r))
				return NodeType.Head;
			
			return NodeType.None;
		}

		public override TextGraphic Label 
		{
			get
			{
				return m_Label;
			}

			set
			{
				// A null assignment is ignored, so the current label stays.
				if (value != null)
				{
					m_Label = value;
				}
			}
		}

		protected override void ReadSerializationString(XmlNode xNode)
		{
			// Only the type element is read; Enum.Parse throws if its text names no GraphicType
			// member, and a missing element leaves m_Type unchanged.
			XmlElement n = xNode[TYPE_TAG];
			if(n != null)
			{
				m_Type =(GraphicType) Enum.Parse(typeof(GraphicType), n.InnerText);
			}
		}

		public override void WriteSerializationString(XmlTextWriter xWriter)
		{
			// Writes an ArrowGraphic element holding just the type, matching what
			// ReadSerializationString reads.
			xWriter.WriteStartElement(ARROW_TAG);
			xWriter.WriteElementString(TYPE_TAG, m_Type.ToString());
			xWriter.WriteEndElement();
		}

		public override bool HitTest(Rectangle rect)
		{
			// Tests only the diagonal part, trimmed as in HitTest(Point), against each rectangle
			// edge; the first crossing returns true.
			int x = this.X;
			int y = this.Y;
			int height = this.Height;
			int width = this.Width;
			if (m_LineStep > 0)
			{
				x = x + m_LineStep - 1;
				width = width - 2 * m_LineStep - 1;
			}

			// since we cannot use GraphicsPath object, we have to do it a hard way
			// create 4 lines from the rectangle corners
			Point intersection = new Point(0, 0);
			// deal only with "real" line
			Point linePoint1 = new Point(x, y);
			Point linePoint2 = new Point(x + width, y + height);
			
			Point linePoint3;
			Point linePoint4;

			// test if the the line intersects with the rectangle
			// test against bottom
			linePoint3 = new Point(rect.Left, rect.Bottom);
			linePoint4 = new Point(rect.Right, rect.Bottom);
			if (this.Intersects(linePoint1, linePoint2, linePoint3, linePoint4, ref intersection))
			{
				return true;
			}

			// test against top
			linePoint3 = new Point(rect.Left, rect.Top);
			linePoint4 = new Point(rect.Right, rect.Top);
			if (this.Intersects(linePoint1, linePoint2, linePoint3, linePoint4, ref intersection))
			{
				return true;
			}

			// test against left
			linePoint3 = new Point(rect.Left, rect.Top);
			linePoint4 = new Point(rect.Left, rect.Bottom);
			if (this.Intersects(linePoint1, linePoint2, linePoint3, linePoint4, ref intersection))
			{
				return true;
			}

			// test against right
			linePoint3 = new Point(rect.Right, rect.Top);
			linePoint4 = new Point(rect.Right, rect.Bottom);
			if (this.Intersects(linePoint1, linePoint2, linePoint3, linePoint4, ref intersection))
			{
				return true;
			}

			// A diagonal crossing no edge lies wholly inside or outside, and containment of Bounds
			// then decides.
			return rect.Contains(Bounds);
		}

		internal override void SetType()
		{
			m_Type = GraphicType.Arrow;
		}
        #endregion
        #region "Utility Methods"
        /// <summary>
        /// Segment intersection: a is the fraction along the first segment and b along the second
        /// where the lines meet, and both must lie in [0, 1]. E.g. (0,0)-(10,10) against
        /// (0,10)-(10,0): numerator -100, denominator -200, a = b = 0.5, intersection (5, 5).
        /// </summary>
        private bool Intersects(Point line1Point1, Point line1Point2, Point line2Point1, Point line2Point2, ref Point intersection)
		{
			// from Graphics Gem 3, intersection of 2 lines
			float numerator;
			float denominator;
			float a;
			float b;

			numerator = (line1Point1.Y - line2Point1.Y) * (line2Point2.X - line2Point1.X) - (line1Point1.X - line2Point1.X) * (line2Point2.Y - line2Point1.Y);
			denominator = (line1Point2.X - line1Point1.X) * (line2Point2.Y - line2Point1.Y) - (line1Point2.Y - line1Point1.Y) * (line2Point2.X - line2Point1.X);
			// A zero denominator means parallel lines, so collinear overlapping segments also
			// report no crossing.
			if (denominator == 0) return false;		// parallel lines
			
			a = numerator / denominator;

			numerator = (line1Point1.Y - line2Point1.Y) * (line1Point2.X - line1Point1.X) - (line1Point1.X - line2Point1.X) * (line1Point2.Y - line1Point1.Y);

			b = numerator / denominator;

			if ((a < 0) || (a > 1) || (b < 0) || (b > 1))
				return false;

			// Adding 0.5 before truncating rounds a non-negative offset to the nearest pixel.
			intersection.X = line1Point1.X + (int)(0.5f + a * (line1Point2.X - line1Point1.X));
			intersection.Y = line1Point1.Y + (int)(0.5f + a * (line1Point2.Y - line1Point1.Y));
			return true;
		}
        #endregion
    }
}
