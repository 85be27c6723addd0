using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;

namespace GARRETRA.EG.Controls.GraphicObjects
{
	/// <summary>
	/// Summary description for ControlGraphic.
	/// </summary>
	[Serializable()]
	public class ControlGraphic : ShapeGraphic
	{
		public const string RECTANGLE_TAG = "ControlGraphic";

		/// <summary>
		/// The hosted control and the view are both needed; if either is null, only the rectangle
		/// and caption are drawn.
		/// </summary>
		protected Control m_Control = null;
		protected GraphicView m_View = null;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public ControlGraphic()
		{
		}

		public ControlGraphic(XmlNode xNode)
			: base(xNode)
		{
		}

		// Constructor with initial position.
		public ControlGraphic(Point graphicPosition, Control control, GraphicView view)
		{
			SetPosition(graphicPosition);
			// Without an explicit size the shape takes the control's current size; a null control
			// throws here.
			SetSize(control.Size);
			m_Control = control;
			m_View = view;
		}

		// Constructor with initial position.
		public ControlGraphic(int posX, int posY, Control control, GraphicView view)
		{
			SetPosition(new Point(posX, posY));
			SetSize(control.Size);
			m_Control = control;
			m_View = view;
		}

		// Constructor with initial position and size.
		public ControlGraphic(Point graphicPosition, Size graphicSize, Control control, GraphicView view)
		{
			SetPosition(graphicPosition);
			SetSize(graphicSize);
			this.AutoSize = false;
			m_Control = control;
			m_View = view;
		}

		// Constructor with initial position and size.
		public ControlGraphic(int posX, int posY, Size graphicSize, Control control, GraphicView view)
		{
			SetPosition(new Point(posX, posY));
			SetSize(graphicSize);
			this.AutoSize = false;
			m_Control = control;
			m_View = view;
		}

		// Constructor with initial position, width, height.
		public ControlGraphic(int posX, int posY, int width, int height, Control control, GraphicView view)
		{
			SetPosition(new Point(posX, posY));
			SetSize(new Size(width, height));
			this.AutoSize = false;
			m_Control = control;
			m_View = view;
		}

		// Constructor with initial position and rotation.
		public ControlGraphic(Point graphicPosition, float Rotation, Control control, GraphicView view)
		{
			SetPosition(graphicPosition);
			SetSize(control.Size);
			this.AutoSize = false;
			this.Rotation = Rotation;
			m_Control = control;
			m_View = view;
		}

		// Constructor with initial position and rotation.
		public ControlGraphic(int posX, int posY, float Rotation, Control control, GraphicView view)
		{
			SetPosition(new Point(posX, posY));
			SetSize(control.Size);
			this.AutoSize = false;
			this.Rotation = Rotation;
			m_Control = control;
			m_View = view;
		}

		// Constructor with initial position, size and rotation.
		public ControlGraphic(Point graphicPosition, Size graphicSize, float Rotation, Control control, GraphicView view)
		{
			SetPosition(graphicPosition);
			SetSize(graphicSize);
			this.AutoSize = false;
			this.Rotation = Rotation;
			m_Control = control;
			m_View = view;
		}

		// Constructor with initial position, size and rotation.
		public ControlGraphic(int posX, int posY, Size graphicSize, float Rotation, Control control, GraphicView view)
		{
			SetPosition(new Point(posX, posY));
			SetSize(graphicSize);
			this.AutoSize = false;
			this.Rotation = Rotation;
			m_Control = control;
			m_View = view;
		}

		// Constructor with initial position, width, height and rotation.
		public ControlGraphic(int posX, int posY, int width, int height, float Rotation, Control control, GraphicView view)
		{
			SetPosition(new Point(posX, posY));
			SetSize(new Size(width, height));
			this.AutoSize = false;
			this.Rotation = Rotation;
			m_Control = control;
			m_View = view;
		}

		// Set shape type for serialization.
		internal override void SetType()
		{
			// Set type flag for serialization/deserialization.
			m_Type = GraphicType.Control;
		}

		// Draw the rectangle.
		protected override void DrawItem (Graphics g)
		{
			// Draw filled rectangle
			if (this.Visible)
			{
				Rectangle rect = new Rectangle(X, Y, Width, Height);

				if(Fill)
				{
					using(SolidBrush brBackground = new SolidBrush(FillColor))
					{
						g.FillRectangle(brBackground, rect);
					}
				}

				// Draw border
				if(Border)
				{
					using(Pen pLine = new Pen(LineColor, LineWidth))
					{
						g.DrawRectangle(pLine, rect);
					}
				}

				if (m_Control != null && m_View != null)
				{
					// Layout is suspended while Location and Size change together so the control
					// is not laid out twice.
					m_Control.SuspendLayout();
					m_Control.Visible = this.Visible;

					// normalize floating around
					Point pts = m_View.ScrollPosition;
					// Canvas coordinates are turned into client coordinates: the scroll offset is
					// divided by zoom and the sum scaled back. For X=100, scroll 20, zoom 2 this
					// gives (100+3+10)*2 = 226.
					int x = (int)((X + 3 + pts.X / m_View.Zoom) * m_View.Zoom);
					int y = (int)((Y + 3 + pts.Y / m_View.Zoom) * m_View.Zoom);

					// With margins shown the view draws content shifted by mOffset, which is
					// scaled by zoom to match.
					if (m_View.ShowMargins)
						m_Control.Location = new Point(x + (int)(m_View.mOffset * m_View.Zoom), y + (int)(m_View.mOffset * m_View.Zoom));
					else
						m_Control.Location = new Point(x, y);
					
					// The control is kept 5 pixels smaller than the shape, matching the 3 pixel
					// inset, so the border stays visible around it; the size is not multiplied by
					// zoom.
					m_Control.Size = new Size(Width - 5, Height - 5);

					m_Control.ResumeLayout(false);
					// Update repaints the control now so it keeps pace with the canvas while
					// scrolling.
					m_Control.Update();
				}
				// The base draw runs after positioning, adding the caption and input marker over
				// the rectangle.
				base.DrawItem(g);
			}
		}

		// A hidden graphic is not drawn, so its control is hidden when the graphic is.
		public override bool Visible
		{
			get { return base.Visible; }
			set
			{
				base.Visible = value;
				if (!value && m_Control != null)
				{
					m_Control.Visible = false;
				}
			}
		}

		protected override void ReadSerializationString(XmlNode xNode)
		{
		}

		// Write object properties to XML writer.
		public override void WriteSerializationString(XmlTextWriter xWriter)
		{
		}
	}
}
