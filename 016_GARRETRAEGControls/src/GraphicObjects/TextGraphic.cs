using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;

namespace GARRETRA.EG.Controls.GraphicObjects
{
	/// <summary>
	/// Summary description for TextGraphic.
	/// </summary>
	public class TextGraphic : GraphicObject
	{
		public const string TEXT_TAG = "TextGraphic";

		// Text rendering properties.
		protected Font m_Font = GenericSansSerif8Font;
		/// <summary>
		/// Starting empty keeps the Text setter's Trim and MaxCharWidth's Length check from meeting
		/// null.
		/// </summary>
		protected string m_Text = String.Empty;

		// Simple text wrapping properties.
		protected ArrayList m_DisplayText = new ArrayList();
		/// <summary>
		/// The two lines shown when not focused; a true ellipse flag means the line was cut and its
		/// last character is replaced with "...".
		/// </summary>
		protected string m_DisplayText1 = String.Empty;
		protected string m_DisplayText2 = String.Empty;
		protected bool m_DisplayEllipse1 = false;
		protected bool m_DisplayEllipse2 = false;
		/// <summary>
		/// Counts characters, not pixels; the wrapping in Text uses it as both the line length and
		/// the position limit for the break space.
		/// </summary>
		protected int m_MaxCharWidth = 10;
		protected Color m_Color = SystemColors.WindowText;
		protected LabelPosition m_LabelPosition = LabelPosition.Bottom;

		/// <summary>
		/// Default constructor
		/// </summary>
		public TextGraphic()
		{
		}

		public TextGraphic(XmlNode xNode)
			: base(xNode)
		{
		}

		public TextGraphic(string text)
		{
			Text = text;
		}

		public TextGraphic(int posX, int posY, string text)
		{
			SetPosition(new Point(posX, posY));
			Text = text;
		}

		public TextGraphic(Point graphicPosition, string text)
		{
			SetPosition(graphicPosition);
			Text = text;
		}

		public TextGraphic(Point graphicPosition, string text, Font textFont, Color textColor)
		{
			SetPosition(graphicPosition);
			// The font is set before the text, though wrapping counts characters and does not
			// depend on it.
			Font = textFont;
			Text = text;
			Color = textColor;
		}

		public TextGraphic(int posX, int posY, string text, Font textFont, Color textColor)
		{
			SetPosition(new Point(posX, posY));
			Font = textFont;
			Text = text;
			Color = textColor;
		}

		public TextGraphic(Point graphicPosition, string text, Font textFont, Color textColor, float Rotation)
		{
			SetPosition(graphicPosition);
			Font = textFont;
			Text = text;
			Color = textColor;
			this.Rotation = Rotation;
		}

		public TextGraphic(int posX, int posY, string text, Font textFont, Color textColor, float Rotation)
		{
			SetPosition(new Point(posX, posY));
			Font = textFont;
			Text = text;
			Color = textColor;
			this.Rotation = Rotation;
		}

		// Initialize properties for object construction
		protected override void Construct() 
		{
			base.Construct();
			m_fillColor = SystemColors.Highlight;
			m_Color = SystemColors.WindowText;
		}
			

		// Set shape type for serialization.
		internal override void SetType()
		{
			// Set type flag for serialization/deserialization.
			m_Type = GraphicType.Text;
		}

		// Draw the text.
		protected override void DrawItem (Graphics g)
		{

			// Shortcut for being visible.
			if (Visible==false)
				return;

			// Start container for us to rotate.
			GraphicsContainer gContainer = g.BeginContainer();
			// A matrix's RotateAt appends to the current transform so zoom or scroll already set
			// on g stays in effect.
			Matrix gTransform = g.Transform;
			//Rotate #shape around its center.
			if (m_Rotation != 0)
			{
				gTransform.RotateAt(Rotation, Center, MatrixOrder.Append);
				g.Transform = gTransform;
			}

			// Draw text background.
			RectangleF rectText = GetTextBounds(g);

			// Draw highlight box.
			if (Selected == true)
			{
				using(SolidBrush brBackground = new SolidBrush(m_fillColor))
				{
					g.FillRectangle(brBackground, rectText);
				}
			}

			// Draw text box background.
			if(Fill)
			{
				using(SolidBrush brBackground = new SolidBrush(FillColor))
				{
					g.FillRectangle(brBackground, rectText);
				}
			}

			// Draw text border.
			if(Border)
			{
				using(Pen pLine = new Pen(LineColor, LineWidth))
				{
					g.DrawRectangle(pLine, rectText.X, rectText.Y, rectText.Width, rectText.Height);
				}
			}

			// Draw text.
			// Show one word per line in text box.
			if (AutoSize)
			{
				if (Focus)
				{
					int displayY = Y;
					foreach(string s in m_DisplayText)
					{
						//For Alignment
						SizeF stringSize = g.MeasureString(s, this.m_Font);
						// Lines are centered on the item's width; a negative offset means a wider
						// line is pushed left by half its overflow. For Width 60 and a 40 wide
						// line the offset is 10.
						float XRight = -(Width - stringSize.Width) / 2;
						if (stringSize.Width < Width)
						{
							XRight = (Width - stringSize.Width) / 2;
						}
						using (SolidBrush brush = new SolidBrush(m_Color))
						{
							g.DrawString(s, m_Font,brush, X+XRight,displayY);
						}
						// Line height is truncated to an int before adding, so lines may drift a
						// pixel compared with GetTextBounds.
						displayY += (int)stringSize.Height;
					}
				}
				else
				{
					//For Alignment
					string S1 = this.m_DisplayText1;
					if (m_DisplayEllipse1) 
					{
						// The last character is dropped and "..." added; the flag is only set on a
						// non-empty cut line, so Length-1 is not negative.
						S1 = m_DisplayText1.Substring(0,m_DisplayText1.Length-1);
						S1 += "...";
					}
					SizeF stringSize1 = g.MeasureString(S1, this.m_Font);
					float XRight1 = -(Width - stringSize1.Width) / 2;
					if (stringSize1.Width < Width)
					{
						XRight1 = (Width - stringSize1.Width) / 2;
					}
					//For Alignment
					string S2 = this.m_DisplayText2;
					float XRight2 = 0;
					if(m_DisplayText2 != string.Empty)
					{
						if (m_DisplayEllipse2) 
						{
							S2 = m_DisplayText2.Substring(0,m_DisplayText2.Length-1);
							S2 += "...";
						}
						SizeF stringSize2 = g.MeasureString(S2,this.m_Font);
						XRight2 = -(Width - stringSize2.Width) / 2;
						if (stringSize2.Width < Width)
						{
							XRight2 = (Width - stringSize2.Width) / 2;
						}
					}//else there is no second line.
					// Draw the lines.
					using (SolidBrush brush = new SolidBrush(m_Color))
					{
						// First line
						g.DrawString(S1, m_Font, brush, X + XRight1, Y);
						// Second line
						if(m_DisplayText2 != string.Empty)
							g.DrawString(S2, m_Font, brush, X + XRight2, Y + stringSize1.Height);
					}
				}
			}
			else
			{
				// Without AutoSize the whole text is wrapped by GDI+ inside the fixed box and the
				// short forms are unused.
				RectangleF textBounds = new RectangleF(X, Y, Width, Height);
				{
					using (SolidBrush brush = new SolidBrush(m_Color))
					{
						g.DrawString(m_Text, m_Font, brush, textBounds);
					}
				}
			}

			//End our container.
			g.EndContainer(gContainer);
		}

		//We don't draw a highlighted border as the background and text
		// background serve as a highlight border.
		protected override void DrawSelected (Graphics g)
		{
		}

		// Draw focus around the text.
		protected override void DrawFocused (Graphics g)
		{
			//Since it's shaped like a box, just draw a box.
			if (Focus == true && Visible == true)
			{
				RectangleF rectText = GetTextBounds(g);

				using(Pen p = new Pen(Color.Yellow, 1))
				{
					p.DashStyle = DashStyle.Solid;
					g.DrawRectangle(p, rectText.X, rectText.Y, rectText.Width, rectText.Height);
				}
				using(Pen p = new Pen(m_fillColor, 1))
				{
					p.DashStyle = DashStyle.Dot;
					p.LineJoin = LineJoin.Miter;
					g.DrawRectangle(p, rectText.X, rectText.Y, rectText.Width, rectText.Height);
				}
			}
		}

		// Call our size calculation.
		internal override void Calculate (Graphics g)
		{
			// A null owner keeps the item at its own position rather than moving it against a
			// shape.
			CalculateTextBounds(g, null);
		}

		//Internal method for calculting the width and height of the text bounding box
		internal void CalculateTextBounds(Graphics g, GraphicObject owner)
		{
			int w = 0;
			int h = 0;
			int x = X;
			// Without an owner the item keeps its current position.
			int y = Y;

			if (AutoSize)
			{
				// Find our dimensions.
				if (Focus)
				{
					// Use the word wrapped lines.
					foreach(string s in m_DisplayText)
					{
						SizeF stringSize = g.MeasureString(s, this.m_Font);
						w=(w > (int)stringSize.Width) ? w : (int)stringSize.Width;
						h+=(int)stringSize.Height;
					}
				}
				else
				{
					// Return width and height details.
					SizeF stringSize1 = g.MeasureString(m_DisplayText1, this.m_Font);
					SizeF stringSize2 = g.MeasureString(m_DisplayText2, this.m_Font);
					// The short-form size is measured without the "..." that drawing adds, so an
					// ellipsed line can be drawn wider than w.
					w=((int)stringSize1.Width > (int)stringSize2.Width) ? (int)stringSize1.Width : (int)stringSize2.Width;
					h=((int)(stringSize1.Height+stringSize2.Height));
				}
			}
			else
			{
				// Return width and height details.
				SizeF newSize = g.MeasureString(m_Text, this.m_Font);
				w=(int)(newSize.Width);
				h=(int)newSize.Height;
			}

			//Owner will reposition us if we're a label
			if(owner!= null)
			{
				switch(m_LabelPosition)
				{
					case (LabelPosition.Left):
						// Left: right edge 3 pixels off the owner and vertically centered. Bottom:
						// centered 6 pixels below. Other positions keep x and y.
						x=owner.X - w - 3;
						y=owner.Y + owner.Height/2 - h/2;
						break;
					case (LabelPosition.Bottom):
						x=owner.Center.X - w/2;
						y=owner.Y + owner.Height + 6;
						break;
					default:
						break;
				}
			}

			SetPosition(new Point(x,y));
			SetSize(new Size(w,h));
		}

		//Internal method for getting the new size of the text bounds.
		internal RectangleF GetTextBounds(Graphics g)
		{
			// Get our current drawing bounds.
			int x = X;
			int y = Y;
			// Default to word wrapped lines.
			ArrayList stringList = m_DisplayText;
			// Not focused.  Show only words (quick text resizing).
			if (!Focus)
			{
				// Show width and height.
				stringList = new ArrayList();

				string displayString = m_DisplayText1;
				if(m_DisplayText1 != string.Empty)
				{
					if (m_DisplayEllipse1) 
					{
						displayString = m_DisplayText1.Substring(0,m_DisplayText1.Length-1);
						displayString += "...";
						stringList.Add(displayString);
					}
					else 
					{
						stringList.Add(displayString);
					}
				}

				string displayString2 = m_DisplayText2;
				if(m_DisplayText2 != string.Empty)
				{
					if (m_DisplayEllipse2) 
					{
						displayString2 = m_DisplayText2.Substring(0,m_DisplayText2.Length-1);
						displayString2 += "...";
						stringList.Add(displayString2);
					}
					else 
					{
						stringList.Add(displayString2);
					}
				}
			}

			RectangleF textBounds = new RectangleF(x, y, 0, 0);

			foreach(string s in stringList)
			{
				// Find out how big we need to figure.  tally to our calculated bounds
				SizeF stringSize = g.MeasureString(s, this.m_Font);

				//For Alignment
				float XRight = -(Width - stringSize.Width) / 2;
				// The same centering as in DrawItem, so the background covers the text as drawn.
				if (stringSize.Width < Width)
				{
					XRight = (Width - stringSize.Width) / 2;
				}
				
				// Width and height grow with each line and are rounded to whole pixels; X takes
				// the leftmost line start.
				textBounds = new RectangleF(Math.Min(textBounds.X,X + XRight), y,
					     (int)(Math.Max(textBounds.Width,  stringSize.Width) + .5f),
						(int)(textBounds.Height + stringSize.Height + .5f));
			}
			//Accounting for line thickness.
			textBounds.Inflate(0,2);
			return textBounds;
		}

		// Font used to render the text.
		public Font Font
		{
			get{ return m_Font; }
			set{ m_Font = value;}
		}

		// Text of the shape.
		public string Text
		{
			get {return m_Text; }
			set 
			{
				m_Text = value;
				// reset text.
				m_DisplayText1 = String.Empty;
				m_DisplayText2 = String.Empty;
				m_DisplayEllipse1 = false;
				m_DisplayEllipse2 = false;

				// Word wrap our text at this time.  We'll observe the width and height 
				// if we'd like, to wrap inside the bounds.
				string s = m_Text;

				// Clean up.
				s = s.Trim();

				// Need to build full words and stay within our max size.
				// Tokenize the text.  Find a space.
				int n = -1;
				// The first space at or before position MaxCharWidth becomes the last line break;
				// past that, the line is cut at MaxCharWidth with an ellipse. A null value throws
				// at Trim.
				int s1Index = MaxCharWidth;
				int s2Index = s.IndexOf(" ", 0);
				n = s.IndexOf(" ", n + 1);
				while(n <= MaxCharWidth && n >= 0)
				{
					s2Index = n;
					n = s.IndexOf(" ", n + 1);
				} 
				if(s2Index >= 0) 
				{
					if (s2Index >s1Index)
					{
						m_DisplayText1 = s.Substring(0, s1Index);
						m_DisplayText1 = m_DisplayText1.Trim();
						m_DisplayEllipse1 = true;
					}
					else
					{
						// With no space after the first word, a short text takes its full length
						// as line one.
						if (s.Length < s1Index)
						{
							s2Index = s.Length;
						}
						m_DisplayText1 = s.Substring(0, s2Index);
						m_DisplayText1 = m_DisplayText1.Trim();
					}

					// Grab the next token.  Truncate the string.
					if ((s2Index) < s.Length)
					{
						// The remainder after the break space forms line two, cut to MaxCharWidth
						// with an ellipse if longer; anything after that is only kept in the full
						// list.
						s = s.Substring(s2Index+1);
						s = s.Trim();
						// We've already found the first space.  Let's find the next.
						if (s.Length > s1Index) 
						{
							m_DisplayText2 += s.Substring(0, s1Index);
							m_DisplayText2 = m_DisplayText2.Trim();
							m_DisplayEllipse2 = true;
						}
						else if (s.Length > 0)
						{
							m_DisplayText2 += s;
							m_DisplayText2 = m_DisplayText2.Trim();
						}
					}

				}
				else
				{
					// Greater than width, truncate, hint for there is more
					if (s.Length > s1Index) 
					{
						m_DisplayText1 = s.Substring(0, s1Index);
						m_DisplayText1 = m_DisplayText1.Trim();
						m_DisplayEllipse1 = true;
					}
					// Less than, no need for truncate.
					else
					{
						m_DisplayText1 = s;
						m_DisplayText1 = m_DisplayText1.Trim();
					}
				}

				// Build full group of lines.  Continue until no more strings
				// are left.
				s = m_Text;
				int lastIndex = 0;
				int nextIndex = 0;

				m_DisplayText.Clear();
				while (s.Length > 0)
				{
					n = -1;
					nextIndex = s.IndexOf(" ", 0);
					n = s.IndexOf(" ", n + 1);
					// Picks the last space at or before MaxCharWidth; with MaxCharWidth 10, "alpha
					// beta gamma" breaks at 10, giving "alpha beta" and "gamma".
					while(n <= MaxCharWidth && n >= 0)
					{
						nextIndex = n;
						n = s.IndexOf(" ", n + 1);
					} 
					// A far first space or a short remainder forces a cut at MaxCharWidth, so long
					// words are split mid-word.
					if (nextIndex > MaxCharWidth || s.Length <= MaxCharWidth)
					{
						nextIndex = MaxCharWidth;
					}

					// If no space, take the rest up to the maximum width.
					if ((nextIndex > s.Length) || (nextIndex == -1))
					{
						// Keeps the cut inside the string once the remainder is shorter than
						// MaxCharWidth.
						nextIndex = Math.Min(MaxCharWidth, s.Length);
						// No need to search since there's no other space
						// available.
					}

					// Add the next line.
					string newTextLine = s.Substring(lastIndex, nextIndex);
					newTextLine = newTextLine.Trim();
					m_DisplayText.Add(newTextLine);

					// Adjust our section of text to roll through.
					if (nextIndex >= s.Length)
					{
						s = String.Empty;
					}
					else
					{
						s = s.Substring(nextIndex);
						s = s.Trim();
					}
				}
			}
		}

		//Position of the textbox
		public LabelPosition Position
		{
			get{ return m_LabelPosition; }
			set{ m_LabelPosition = value;}
		}

		// Maximum character width for text rendering.
		public int MaxCharWidth
		{
			get 
			{
				return m_MaxCharWidth;
			}
			set 
			{
				// Rewrapping happens only for non-empty text and a changed width, since the Text
				// setter rebuilds all three line forms.
				bool b = false;

				// Re-wrap our text.  Maximum text line character count has changed.
				if ((m_Text.Length > 0) && (m_MaxCharWidth != value))
				{
					b = true;
				}
				m_MaxCharWidth = value; 

				if (b == true)
					Text = m_Text;
			}
		}

		// Text rendering color.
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

		// Static generic default font.
		public static Font GenericSansSerif8Font = new Font(FontFamily.GenericSansSerif, 8);
	}
}
