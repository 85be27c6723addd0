using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;

namespace GARRETRA.EG.Controls.GraphicObjects
{
	/// <summary>
	/// Summary description for ShapeGraphic.
	/// </summary>
	[Serializable()]
	public class ShapeGraphic : GraphicObject
	{
		public const string SHAPE_TAG = "ShapeGraphic";
		public const string LABEL_TAG = "Label";

		// Shape drawing segments/vertices
		protected NodeGraphic m_nodeInput         = new NodeGraphic(0, 0, 4, 4);
		protected NodeGraphic m_nodeTopLeft       = new NodeGraphic(0, 0, 4, 4);
		protected NodeGraphic m_nodeTopRight      = new NodeGraphic(0, 0, 4, 4);
		protected NodeGraphic m_nodeBottomLeft    = new NodeGraphic(0, 0, 4, 4);
		protected NodeGraphic m_nodeBottomRight   = new NodeGraphic(0, 0, 4, 4);
		protected NodeGraphic m_nodeTopCenter     = new NodeGraphic(0, 0, 4, 4);
		protected NodeGraphic m_nodeLeftCenter    = new NodeGraphic(0, 0, 4, 4);
		protected NodeGraphic m_nodeRightCenter   = new NodeGraphic(0, 0, 4, 4);
		protected NodeGraphic m_nodeBottomCenter  = new NodeGraphic(0, 0, 4, 4);
		protected TextGraphic m_Label             = new TextGraphic();
		protected TextGraphic m_Input             = new TextGraphic();

		/// <summary>
		/// Default constructor
		/// </summary>
		public ShapeGraphic()
		{
		}

		public ShapeGraphic(XmlNode xNode)
			: base(xNode)
		{
		}

		// Constructor with initial position.
		public ShapeGraphic(Point graphicPosition)
		{
			SetPosition(graphicPosition);
		}

		// Constructor with initial position.
		public ShapeGraphic(int posX, int posY)
		{
			SetPosition(new Point(posX, posY));
		}

		// Constructor with initial position and size.
		public ShapeGraphic(Point graphicPosition, Size graphicSize)
		{
			SetPosition(graphicPosition);
			SetSize(graphicSize);
			this.AutoSize = false;
		}

		// Constructor with initial position and size.
		public ShapeGraphic(int posX, int posY, Size graphicSize)
		{
			SetPosition(new Point(posX, posY));
			SetSize(graphicSize);
			this.AutoSize = false;
		}

		// Constructor with initial position, width, height.
		public ShapeGraphic(int posX, int posY, int width, int height)
		{
			SetPosition(new Point(posX, posY));
			SetSize(new Size(width, height));
			this.AutoSize = false;
		}

		// Constructor with initial position and rotation.
		public ShapeGraphic(Point graphicPosition, float Rotation)
		{
			SetPosition(graphicPosition);
			this.AutoSize = false;
			this.Rotation = Rotation;
		}

		// Constructor with initial position and rotation.
		public ShapeGraphic(int posX, int posY, float Rotation)
		{
			SetPosition(new Point(posX, posY));
			this.AutoSize = false;
			this.Rotation = Rotation;
		}

		// Constructor with initial position, size and rotation.
		public ShapeGraphic(Point graphicPosition, Size graphicSize, float Rotation)
		{
			SetPosition(graphicPosition);
			SetSize(graphicSize);
			this.AutoSize = false;
			this.Rotation = Rotation;
		}

		// Constructor with initial position, size and rotation.
		public ShapeGraphic(int posX, int posY, Size graphicSize, float Rotation)
		{
			SetPosition(new Point(posX, posY));
			SetSize(graphicSize);
			this.AutoSize = false;
			this.Rotation = Rotation;
		}

		// Constructor with initial position, width, height and rotation.
		public ShapeGraphic(int posX, int posY, int width, int height, float Rotation)
		{
			SetPosition(new Point(posX, posY));
			SetSize(new Size(width, height));
			this.AutoSize = false;
			this.Rotation = Rotation;
		}

		// Returns the NodeType for the node at the specified position.
		public override NodeType NodeAt(Point pt)
		{
			// It is intended to retrieve what node is
			// under the cursor for resizing.

			if (m_nodeTopLeft.HitTest(pt))
				return NodeType.TopLeft;

			// Corner handles are tested before edge-center handles, so where two handles overlap
			// on a very small shape the corner wins.
			if (m_nodeBottomLeft.HitTest(pt))
				return NodeType.BottomLeft;

			if (m_nodeTopRight.HitTest(pt))
				return NodeType.TopRight;

			if (m_nodeBottomRight.HitTest(pt))
				return NodeType.BottomRight;

			if (m_nodeRightCenter.HitTest(pt))
				return NodeType.RightCenter;

			if (m_nodeLeftCenter.HitTest(pt))
				return NodeType.LeftCenter;

			if (m_nodeBottomCenter.HitTest(pt))
				return NodeType.BottomCenter;

			if (m_nodeTopCenter.HitTest(pt))
				return NodeType.TopCenter;

			// None means the point is on no handle; handle positions are only refreshed in
			// DrawNodes, so this tests where they were last drawn.
			return NodeType.None;
		}

		// Object label.
		public override TextGraphic Label
		{
			get { return m_Label; }
			set
			{
				// A null assignment is ignored, so Label is never null once constructed.
				if (value != null)
					m_Label = value;
			}
		}

		// Hit nodes testing.
		public override bool HitNode (Point pt)
		{
			bool hit = false;

			// Both the path and the matrix are disposed at the end of the block; the result is
			// copied to hit before that.
			using(GraphicsPath gp = new GraphicsPath())
			using(Matrix m = new Matrix())
			{
				//Build path that includes all nodes for this object.
				gp.AddRectangle(new Rectangle(m_nodeTopLeft.GetPosition(), m_nodeTopLeft.GetSize()));
				gp.AddRectangle(new Rectangle(m_nodeTopRight.GetPosition(), m_nodeTopRight.GetSize()));
				gp.AddRectangle(new Rectangle(m_nodeBottomLeft.GetPosition(), m_nodeBottomLeft.GetSize()));
				gp.AddRectangle(new Rectangle(m_nodeBottomRight.GetPosition(), m_nodeBottomRight.GetSize()));
				gp.AddRectangle(new Rectangle(m_nodeTopCenter.GetPosition(), m_nodeTopCenter.GetSize()));
				gp.AddRectangle(new Rectangle(m_nodeLeftCenter.GetPosition(), m_nodeLeftCenter.GetSize()));
				gp.AddRectangle(new Rectangle(m_nodeRightCenter.GetPosition(), m_nodeRightCenter.GetSize()));
				gp.AddRectangle(new Rectangle(m_nodeBottomCenter.GetPosition(), m_nodeBottomCenter.GetSize()));

				//If rotated, rotate the path around the center.
				if (Rotation != 0)
				{
					// The handles are laid out unrotated in DrawNodes, so the same rotation about
					// Center is applied here to test against where they appear.
					m.RotateAt(Rotation, Center, MatrixOrder.Append);
				}

				// With Rotation 0 the matrix stays identity and the transform leaves the path
				// unchanged.
				gp.Transform(m);

				//Search for point in nodes.
				hit = gp.IsVisible(pt);
			}

			return hit;
		}

		// Initialize properties for object construction
		protected override void Construct() 
		{
			base.Construct();
			// The caption sits below the shape and the input text to its left; CalculateTextBounds
			// uses these positions to place them against this shape.
			m_Label.Position = LabelPosition.Bottom;
			m_Input.Position = LabelPosition.Left;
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
		}

		// Set shape type for serialization.
		internal override void SetType()
		{
			// Set type flag for serialization/deserialization.
			m_Type = GraphicType.Shape;
		}

		// Draw the shape.
		protected override void DrawItem(Graphics g)
		{
			//Draw label
			if (m_Label != null)
			{
				//Sync focus and selected with main container.
				m_Label.Selected = this.Selected;
				// The label copies selection and focus each draw, which also decides whether it
				// lays out wrapped lines or the two short lines.
				m_Label.Focus = this.Focus;
				// Bounds must be computed against this shape before drawing, because the label's
				// position is taken from the owner's current bounds.
				m_Label.CalculateTextBounds(g, this);
				m_Label.Draw(g);

				//Show input label if not parent
				if (!HasParents() && Child)
				{
					if (m_nodeInput != null)
					{
						// A 4x4 marker offset by 3 sits mostly outside the left edge, centered
						// vertically; for Y=100, Height=40 it goes to Y 117.
						m_nodeInput.X = X-3;
						m_nodeInput.Y = Y+Height/2-3;
						m_nodeInput.Draw(g);
					}

					if (m_Input != null)
					{
						m_Input.CalculateTextBounds(g,this);
						m_Input.Draw(g);
					}
				}
			}
		}

		// Draw highlight around shape border.
		protected override void DrawSelected(Graphics g)
		{
			if (Selected == true)
			{
				using(HatchBrush hb = new HatchBrush(HatchStyle.LightDownwardDiagonal, SystemColors.Window, SelectColor))
				using(Pen p = new Pen(hb, 1))
				{
					g.DrawRectangle(p, X, Y, Width, Height);
				}
			}
		}

		// Draw sizing nodes on shape borders.
		protected override void DrawNodes(Graphics g)
		{
			// Handles are moved only while they are drawn, so HitNode and NodeAt see positions
			// from the last focused paint.
			if (Nodes == true && Focus == true)
			{
				// Set the size/location of the node container that was originally
				// created in the constructor.
				m_nodeTopLeft.X = X-2;
				// The -2 offset centers each 4x4 handle on its corner or edge point; for X=10 the
				// top-left handle spans 8 to 12.
				m_nodeTopLeft.Y = Y-2;
				m_nodeTopLeft.Draw(g);

				m_nodeTopRight.X = X-2 + Width;
				m_nodeTopRight.Y = Y-2;
				m_nodeTopRight.Draw(g);

				m_nodeBottomLeft.X = X-2;
				m_nodeBottomLeft.Y = Y-2 + Height;
				m_nodeBottomLeft.Draw(g);

				m_nodeBottomRight.X = X-2 + Width;
				m_nodeBottomRight.Y = Y-2 + Height;
				m_nodeBottomRight.Draw(g);

				// Width/2 is integer division, so with an odd width the center handle sits half a
				// pixel left of the true center.
				m_nodeTopCenter.X = X-2 + Width/2;
				m_nodeTopCenter.Y = Y-2 ;
				m_nodeTopCenter.Draw(g);

				m_nodeLeftCenter.X = X-2;
				m_nodeLeftCenter.Y = Y-2 + Height/2;
				m_nodeLeftCenter.Draw(g);

				m_nodeRightCenter.X = X-2 + Width;
				m_nodeRightCenter.Y = Y-2 + Height/2;
				m_nodeRightCenter.Draw(g);

				m_nodeBottomCenter.X = X-2 + Width/2;
				m_nodeBottomCenter.Y = Y-2 + Height;
				m_nodeBottomCenter.Draw(g);
			}
		}

		/// <summary>
		/// Nothing is read or written here, so the handles, caption and input text are not part of
		/// the XML form.
		/// </summary>
		protected override void ReadSerializationString(XmlNode xNode)
		{
		}

		// Write object properties to XML writer.
		public override void WriteSerializationString(XmlTextWriter xWriter)
		{
		}
	}
}
