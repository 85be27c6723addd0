/*
 * Draws a boxed text label that wraps its text into lines of at most m_MaxLineLength characters
 * and can size itself to fit. Setting Text rebuilds two derived forms: a full list of wrapped
 * lines, used for auto-sizing and for bounds when focused, and a short form of at most two lines
 * whose cut lines get an ellipsis, used for bounds when unfocused. DrawItem fits the size first
 * when AutoSize is on, then fills and outlines the box and draws the text inside it; Calculate
 * refits the size before the base calculation runs.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Xml;

namespace GARRETRA.EG.Controls.GraphicObjects
{
	/// <summary>
	/// Description: Represents a text GraphicObject.
	/// </summary>
	[Serializable()]
	public class LabelGraphic : ShapeGraphic
	{
        public const string STRING_TAG = "LabelGraphic";

        #region "Class members"
        protected Font m_Font = TextGraphic.GenericSansSerif8Font;
		protected string m_Text = string.Empty;
		/// <summary>
		/// Characters per line for both wrapped forms built by the Text setter.
		/// </summary>
		protected int m_MaxLineLength = 80;

		/// <summary>
		/// Full word-wrapped lines; drives auto-sizing and the focused bounds.
		/// </summary>
		protected ArrayList m_DisplayText = new ArrayList();
		/// <summary>
		/// Up to two lines for the unfocused bounds, with flags marking lines cut mid-text.
		/// </summary>
		protected string m_DisplayText1 = string.Empty;
		protected string m_DisplayText2 = string.Empty;

		protected bool m_DisplayEllipse1 = false;
		protected bool m_DisplayEllipse2 = false;

		protected Color m_Color = SystemColors.WindowText;

		protected LabelPosition m_LabelPosition = LabelPosition.Bottom;

        #endregion
        #region "Class Constructors"

        public LabelGraphic()
        {
        }

        public LabelGraphic(XmlNode xNode)
			: base(xNode)
		{
		}

		public LabelGraphic(string text)
		{
			Text = text;
		}

		public LabelGraphic(int posX, int posY, int width, int height, string text)
		{
			SetPosition(new Point(posX, posY));
			SetSize(new Size(width, height));
			Text = text;
		}

		public LabelGraphic(int posX, int posY, int width, int height, string text, Font textFont, Color textColor)
		{
			SetPosition(new Point(posX, posY));
			SetSize(new Size(width, height));
			Font = textFont;
			Text = text;
			Color = textColor;
		}

		public LabelGraphic(int posX, int posY, int width, int height, string text, Font textFont, Color textColor, float Rotation)
		{
			SetPosition(new Point(posX, posY));
			SetSize(new Size(width, height));
			Font = textFont;
			Text = text;
			Color = textColor;
			this.Rotation = Rotation;
		}

		public LabelGraphic(Point graphicPosition, Size graphicSize, string text)
		{
			SetPosition(graphicPosition);
			SetSize(graphicSize);
			Text = text;
		}

		public LabelGraphic(Point graphicPosition, Size graphicSize, string text, Font textFont, Color textColor)
		{
			SetPosition(graphicPosition);
			SetSize(graphicSize);
			Font = textFont;
			Text = text;
			Color = textColor;
		}

		public LabelGraphic(Point graphicPosition, Size graphicSize, string text, Font textFont, Color textColor, float Rotation)
		{
			SetPosition(graphicPosition);
			SetSize(graphicSize);
			Font = textFont;
			Text = text;
			Color = textColor;
			this.Rotation = Rotation;
		}
        #endregion
        #region "Class ShapeGraphic Overrides"

        /// <summary>
        /// Constructs member variables for this class
        /// </summary>
        protected override void Construct()
        {
            base.Construct();

            // Colours all nine handles light gray except the input node, which is alice blue; the
            // fill colour becomes the highlight colour.
            m_nodeInput.FillColor = Color.AliceBlue;
            m_nodeTopLeft.FillColor = Color.LightGray;
            m_nodeTopRight.FillColor = Color.LightGray;
            m_nodeBottomLeft.FillColor = Color.LightGray;
            m_nodeBottomRight.FillColor = Color.LightGray;
            m_nodeTopCenter.FillColor = Color.LightGray;
            m_nodeLeftCenter.FillColor = Color.LightGray;
            m_nodeRightCenter.FillColor = Color.LightGray;
            m_nodeBottomCenter.FillColor = Color.LightGray;

            m_nodeInput.Fill = true;
            m_nodeTopLeft.Fill = true;
            m_nodeTopRight.Fill = true;
            m_nodeBottomLeft.Fill = true;
            m_nodeBottomRight.Fill = true;
            m_nodeTopCenter.Fill = true;
            m_nodeLeftCenter.Fill = true;
            m_nodeRightCenter.Fill = true;
            m_nodeBottomCenter.Fill = true;

            m_fillColor = SystemColors.Highlight;
            m_Color = SystemColors.WindowText;
        }

        /// <summary>
        /// Sets member variable and values
        /// </summary>
        internal override void SetType()
        {
            m_Type = GraphicType.Text;
        }

        protected override void DrawItem(Graphics g)
        {
            if (Visible)
            {
                // Refits Width and Height to the wrapped lines when AutoSize is on, so the box
                // below uses the new size.
                CalculateTextBounds(g);

                // Draw the rectangle of the current string graphic
                // don't call the base.DrawItem(g) because it draws everything on a rectangle

                Rectangle graphic_rect = new Rectangle(this.X, this.Y, this.Width, this.Height);
                if (this.Fill)
                {
                    using (SolidBrush FillBrush = new SolidBrush(this.FillColor))
                    {
                        g.FillRectangle(FillBrush, graphic_rect);
                    }
                }

                using (Pen RectPen = new Pen(this.LineColor, this.LineWidth))
                {
                    g.DrawRectangle(RectPen, graphic_rect);
                }

                // Draw the string
                RectangleF textRect = new RectangleF(this.X + 1, this.Y + 1, this.Width + 1, this.Height + 1);

                using (SolidBrush textBrush = new SolidBrush(m_Color))
                {
                    g.DrawString(m_Text, m_Font, textBrush, textRect, StringFormat.GenericTypographic);
                }
            }
            // This call sits outside the Visible check, so it runs for hidden labels too.
            base.DrawItem(g);
        }
        internal override void Calculate(Graphics g)
        {
            // Text is fitted before base.Calculate so it sees the updated size.
            CalculateTextBounds(g);
            base.Calculate(g);
        }
        #endregion
        #region "Class Methods"

        /// <summary>
        /// Get the maximum string bounds for the text
        /// </summary>
        /// <param name="g"></param>
        /// <returns></returns>
        internal RectangleF GetTextBounds(Graphics g)
		{
			int x = this.X;
			int y = this.Y;

			// Focused labels measure every wrapped line; unfocused ones measure the short form,
			// where a cut line loses its last character and gains "...", e.g. an 80-character line
			// becomes 79 characters plus the ellipsis.
			ArrayList t = m_DisplayText;
			if (!Focus)
			{
				t = new ArrayList();
				string text1 = m_DisplayText1;
				if (m_DisplayText1 != string.Empty)
				{
					if (m_DisplayEllipse1)
					{
						text1 = m_DisplayText1.Substring(0, m_DisplayText1.Length - 1);
						text1 += "...";
						t.Add(text1);
					}
					else
					{
						t.Add(text1);
					}
				}

				string text2 = m_DisplayText2;
				if (m_DisplayText2 != string.Empty)
				{
					if (m_DisplayEllipse2)
					{
						text2 = m_DisplayText2.Substring(0, m_DisplayText2.Length - 1);
						text2 += "...";
						t.Add(text2);
					}
					else
					{
						t.Add(text2);
					}
				}
			}

			// Result width is the widest line and height the sum of line heights, each rounded,
			// starting at (X, Y); the left edge never moves right of X.
			RectangleF rect = new RectangleF(x, y, 0, 0);
			
			foreach (string s in t)
			{
				SizeF s_size = g.MeasureString(s, m_Font);
				int offset = (int)(-(this.Width - s_size.Width) / 2);
				if (s_size.Width < this.Width)
				{
					offset = (int)((this.Width - s_size.Width) / 2);
				}
				rect = new RectangleF(Math.Min(rect.X, this.X + offset), y, (int)(Math.Max(rect.Width, s_size.Width) + 0.5f), (int)(rect.Height + s_size.Height + 0.5f));
			}

			// Grows the result by one pixel above and below, e.g. two 12-pixel lines give height
			// 24, then 26 with Y one pixel smaller.
			rect.Inflate(0, 1);
			return rect;
		}

		/// <summary>
		/// Calculate the text area
		/// </summary>
		/// <param name="g">Graphics object used to render the graphic</param>
		internal void CalculateTextBounds(Graphics g)
		{
			if (AutoSize)
			{
				int y = this.Y;
				int height = 0;
				int width = 0;
				foreach (string s in m_DisplayText)
				{
					SizeF s_size = g.MeasureString(s, m_Font);
					width = Math.Max((int)s_size.Width, width);
				}
				foreach (string s in m_DisplayText)
				{
					SizeF s_size = g.MeasureString(s, m_Font);
					int offset = (int)(-(this.Width - s_size.Width) / 2);
					if (s_size.Width < this.Width)
					{
						offset = (int)((this.Width - s_size.Width) / 2);
					}
					height += (int)s_size.Height;
					y += (int)s_size.Height;
				}
				SetSize(new Size(width, height + 2));
			}
		}

        #endregion
        #region "ShapeGraphic Members"

		/// <summary>
		/// Gets or sets the Font for the text of the Label
		/// </summary>
		public Font Font
		{
			get
			{
				return m_Font;
			}
			set
			{
				m_Font = value;
			}
		}

		/// <summary>
		/// Gets or sets the text
		/// </summary>
		public string Text
		{
			get
			{
				return m_Text;
			}
			set
			{
				m_Text = value;
				m_DisplayText1 = string.Empty;
				m_DisplayText2 = string.Empty;
				m_DisplayEllipse1 = false;
				m_DisplayEllipse2 = false;

				string st = m_Text;
				// A null value throws a NullReferenceException here. After the loop below, max is
				// the last space at or before the limit, the first space if every space lies
				// beyond it, or -1 when there is none.
				st = st.Trim();

				int found = -1;
				int this_found = m_MaxLineLength;
				
				int max = st.IndexOf(" ", 0);
				found = st.IndexOf(" ", found + 1);
				while (found <= m_MaxLineLength && found != -1)
				{
					max = found;
					found = st.IndexOf(" ", found + 1);
				}

				// With limit 80, a 100-character text with spaces at 70 and 90 puts characters 0
				// to 69 on line one and the 29 after the space on line two, neither cut.
				if (max >= 0)
				{
					// The first word is longer than the limit, so line one is cut at the limit and
					// flagged.
					if (max > m_MaxLineLength)
					{
						m_DisplayText1 = st.Substring(0, m_MaxLineLength);
						m_DisplayText1 = m_DisplayText1.Trim();
						m_DisplayEllipse1 = true;
					}
					else
					{
						// Text shorter than the limit fits whole on line one.
						if (st.Length < m_MaxLineLength)
						{
							max = st.Length;
						}
						m_DisplayText1 = st.Substring(0, max);
						m_DisplayText1 = m_DisplayText1.Trim();
					}

					// Whatever follows the break space becomes line two, cut and flagged if still
					// longer than the limit.
					if (max < st.Length)
					{
						st = st.Substring(max + 1);
						st = st.Trim();
						if (st.Length > m_MaxLineLength)
						{
							m_DisplayText2 += st.Substring(0, m_MaxLineLength);
							m_DisplayText2 = m_DisplayText2.Trim();
							m_DisplayEllipse2 = true;
						}
						else if (st.Length > 0)
						{
							m_DisplayText2 += st;
							m_DisplayText2 = m_DisplayText2.Trim();
						}
					}
				}
				else if (st.Length > m_MaxLineLength)
				{
					m_DisplayText1 = st.Substring(0, m_MaxLineLength);
					m_DisplayText1 = m_DisplayText1.Trim();
					m_DisplayEllipse1 = true;
				}
				else
				{
					m_DisplayText1 = st;
					m_DisplayText1 = m_DisplayText1.Trim();
				}

				// Second pass wraps the untrimmed text into as many lines as needed, breaking at
				// the last space within the limit or cutting hard at the limit; index stays 0
				// because st is shortened after each line.
				st = m_Text;
				int index = 0;
				int length = 0;
				m_DisplayText.Clear();
				while (st.Length > 0)
				{
					found = -1;
					length = st.IndexOf(" ", 0);
					found = st.IndexOf(" ", found + 1);
					while (found <= m_MaxLineLength && found != -1)
					{
						length = found;
						found = st.IndexOf(" ", found + 1);
					}
					
					// A remainder that fits, or a first space beyond the limit, takes the limit,
					// and the check below clamps it to the remaining length, e.g. a final
					// 29-character remainder becomes 80, then 29.
					if (length > m_MaxLineLength || st.Length <= m_MaxLineLength)
					{
						length = m_MaxLineLength;
					}
					if (length > st.Length || length == -1)
					{
						length = Math.Min(m_MaxLineLength, st.Length);
					}
					string s_str = st.Substring(index, length);
					s_str = s_str.Trim();
					m_DisplayText.Add(s_str);

					// Trimming the rest drops the break space so the next line starts at a word.
					if (length >= st.Length)
					{
						st = string.Empty;
					}
					else
					{
						st = st.Substring(length);
						st = st.Trim();
					}
				}
			}
		}

		public LabelPosition Position
		{
			get
			{
				return m_LabelPosition;
			}
			set
			{
				m_LabelPosition = value;
			}
		}

		public Color Color
		{
			get
			{
				return m_Color;
			}
			set
			{
				m_Color = value;
			}
		}
        #endregion
    }
}
