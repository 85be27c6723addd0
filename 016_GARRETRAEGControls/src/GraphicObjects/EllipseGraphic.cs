namespace GARRETRA.EG.Controls.GraphicObjects {
	using System;
	using System.Drawing;
	using System.Xml;
    /// <summary>
	/// A GraphicObject that represents an ellipse or circle.
	/// </summary>
	[Serializable()]
	public class EllipseGraphic : ShapeGraphic {
		/// <summary>
		/// XML tag used for EllipseGraphic serialization. 
		/// </summary>
		public const string Ellipse_TAG = "EllipseGraphic";
		#region Public Methods
		#region Constructors
		/// <summary>
		/// Initialize a new instance of the EllipseGraphic class with default parameters.
		/// </summary>
		public EllipseGraphic() {}
		/// <summary>
		/// Initialize a new instance of the EllipseGraphic class with a serialized XML node.
		/// </summary>
		/// <param name="xNode">XmlNode of serialized ellipse.</param>
		/// <remarks>This is used to rehydrate an ellipse from a serialized graphic string.</remarks>
		public EllipseGraphic(XmlNode xNode) : base(xNode) {}
		/// <summary>
		/// Initialize a new instance of the EllipseGraphic class with the specified coordinates.
		/// </summary>
		/// <param name="graphicPosition">Position of ellipse in pixels, relative to the top corner of the container.</param>
		public EllipseGraphic(System.Drawing.Point graphicPosition) { 
			SetPosition(graphicPosition);
		}
		/// <summary>
		/// Initialize a new instance of the EllipseGraphic class with the specified coordinates.
		/// </summary>
		/// <param name="posX">Position of X coordinate in pixels, relative to the top corner of the container.</param>
		/// <param name="posY">Position of Y coordinate in pixels, relative to the top corner of the container.</param>
		public EllipseGraphic(int posX, int posY) { 
			SetPosition(new Point(posX, posY));
		}
		/// <summary>
		/// Initialize a new instance of the EllipseGraphic class with the specified coordinates and size.
		/// </summary>
		/// <param name="graphicPosition">Position of ellipse in pixels, relative to the top corner of the container.</param>
		/// <param name="graphicSize">Size of ellipse in pixels.</param>
		public EllipseGraphic(System.Drawing.Point graphicPosition, System.Drawing.Size graphicSize) {
			SetPosition(graphicPosition);
			SetSize(graphicSize);
			// Passing an explicit size turns AutoSize off, so the caller's size is kept rather
			// than recomputed when drawn.
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the EllipseGraphic class with the specified X coordinate, Y coordinate, width and height.
		/// </summary>
		/// <param name="posX">Position of X coordinate in pixels, relative to the left corner of the container.</param>
		/// <param name="posY">Position of Y coordinate in pixels, relative to the left corner of the container.</param>
		/// <param name="graphicSize">Size of ellipse in pixels.</param>
		public EllipseGraphic(int posX, int posY, System.Drawing.Size graphicSize) {
			SetPosition(new Point(posX, posY));
			SetSize(graphicSize);
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the EllipseGraphic class with specified coordinates.
		/// </summary>
		/// <param name="posX">Position of X coordinate in pixels, relative to the left corner of the container.</param>
		/// <param name="posY">Position of Y coordinate in pixels, relative to the left corner of the container.</param>
		/// <param name="width">Width of ellise in pixels.</param>
		/// <param name="height">Height of ellise in pixels.</param>
		public EllipseGraphic(int posX, int posY, int width, int height) {
			SetPosition(new System.Drawing.Point(posX, posY));
			SetSize(new Size(width, height));
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the EllipseGraphic class with specified parameters.
		/// </summary>
		/// <param name="graphicPosition">The position of the ellipse.</param>
		/// <param name="Rotation">The ellipse's rotation angle.</param>
		public EllipseGraphic(System.Drawing.Point graphicPosition, float Rotation) {
			SetPosition(graphicPosition);
			AutoSize = false;
			// Rotation is assigned after the position so the stored position is not changed by the
			// rotation setter; the rotation is kept but this method draws the unrotated rectangle.
			this.Rotation = Rotation;
		}
		/// <summary>
		/// Initialize a new instance of the EllipseGraphic class with specified parameters.
		/// </summary>
		/// <param name="posX">The X coordinate of the ellipse.</param>
		/// <param name="posY">The Y coordinate of the ellipse.</param>
		/// <param name="Rotation">The ellipse's rotation angle.</param>
		public EllipseGraphic(int posX, int posY, float Rotation) {
			SetPosition(new Point(posX, posY));
			AutoSize = false;
			this.Rotation = Rotation;
		}
		/// <summary>
		/// Initialize a new instance of the EllipseGraphic class with specified parameters.
		/// </summary>
		/// <param name="graphicPosition">The position of the ellipse.</param>
		/// <param name="graphicSize">The size of the ellipse.</param>
		/// <param name="Rotation">The ellipse's rotation angle.</param>
		public EllipseGraphic(System.Drawing.Point graphicPosition, System.Drawing.Size graphicSize, float Rotation) {
			SetPosition(graphicPosition);
			SetSize(graphicSize);
			AutoSize = false;
			this.Rotation = Rotation;
		}
		/// <summary>
		/// Initialize a new instance of the EllipseGraphic class with specified parameters.
		/// </summary>
		/// <param name="posX">The X coordinate of the ellipse.</param>
		/// <param name="posY">The Y coordinate of the ellipse.</param>
		/// <param name="graphicSize">The size of the ellipse.</param>
		/// <param name="Rotation">The ellipse's rotation angle.</param>
		public EllipseGraphic(int posX, int posY, System.Drawing.Size graphicSize, float Rotation) {
			SetPosition(new Point(posX, posY));
			SetSize(graphicSize);
			AutoSize = false;
			this.Rotation = Rotation;
		}
		/// <summary>
		/// Initialize a new instance of the EllipseGraphic class with specified parameters.
		/// </summary>
		/// <param name="posX">The X coordinate of the ellipse.</param>
		/// <param name="posY">The Y coordinate of the ellipse.</param>
		/// <param name="width">The width of the ellipse.</param>
		/// <param name="height">The height of the ellipse.</param>
		/// <param name="Rotation">The ellipse's rotation angle.</param>
		public EllipseGraphic(int posX, int posY, int width, int height, float Rotation) {
			SetPosition(new Point(posX, posY));
			SetSize(new Size(width, height));
			AutoSize = false;
			this.Rotation = Rotation;
		}
		#endregion
		#endregion
		#region Internal Methods
		#region Constructors
		/// <summary>
		/// Called by the base class to record the type tag used when the object is serialized and
		/// identified; each subclass must set its own value or it keeps the inherited one.
		/// </summary>
		internal override void SetType() {
			m_Type = GraphicType.Ellipse;
		}
		#endregion
		#region Drawing Methods
		/// <summary>
		/// Fill is painted before the border so the outline stays visible on top; when Visible is
		/// false nothing is drawn, including whatever the base adds.
		/// </summary>
		protected override void DrawItem(Graphics g) {
			if (Visible) {
				// The bounding box runs from (X, Y) to (X+Width, Y+Height); a 40 by 20 box gives
				// an ellipse 40 wide and 20 tall, and equal sides give a circle.
				Rectangle rect = new Rectangle(X, Y, Width, Height);
				// Fill the ellipse with the fill color if set
				if (Fill) {
					using (SolidBrush sb = new SolidBrush(FillColor)) {
						g.FillEllipse(sb, rect);
					}
				}
				// Draw the outline with the currently set drawing pen
				if (Border) {
					// The pen and brush are created and disposed on each draw, so a change to
					// LineColor, LineWidth or FillColor shows on the next draw without any cache
					// to clear.
					using (Pen p = new Pen(LineColor, LineWidth)) {
						g.DrawEllipse(p, rect);
					}
				}
				// The base drawing runs last so anything it adds lies over the filled and outlined
				// shape.
				base.DrawItem(g);
			}
		}
		#endregion
		#endregion
	}
}
