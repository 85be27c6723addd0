namespace GARRETRA.EG.Controls.GraphicObjects {
	using System;
	using System.Drawing;
	using System.Xml;
	
	/// <summary>
	/// A GraphicObject that represents a rectangle. This is the base class for TaskGraphic because
	/// a task's container is the underlying rectangle.
	/// </summary>
	[Serializable()]
	public class RectangleGraphic : ShapeGraphic {
		/// <summary>
		/// XML tag used for RectangleGraphic serialization. 
		/// </summary>
		public const string RECTANGLE_TAG = "RectangleGraphic";
		#region Public Methods
		#region Constructors
		/// <summary>
		/// Initialize a new instance of the RectangleGraphic class with default parameter values.
		/// </summary>
		public RectangleGraphic() {
		}
		/// <summary>
		/// Initialize a new instance of the RectangleGraphic class with a serialized XML node.
		/// </summary>
		/// <param name="xNode">XmlNode of serialized rectangle.</param>
		/// <remarks>This is used to rehydrate a rectangle from a serialized graphic string.</remarks>
		public RectangleGraphic(XmlNode xNode) : base(xNode) {
		}
		/// <summary>
		/// Initialize a new instance of the RectangleGraphic class with the specified coordinates.
		/// </summary>
		/// <param name="graphicPosition">The position of the rectangle.</param>
		public RectangleGraphic(System.Drawing.Point graphicPosition) {
			SetPosition(graphicPosition);
		}
		/// <summary>
		/// Initialize a new instance of the RectangleGraphic class with the specified coordinates.
		/// </summary>
		/// <param name="posX">The X position of the rectangle.</param>
		/// <param name="posY">The Y position of the rectangle.</param>
		public RectangleGraphic(int posX, int posY) {
			SetPosition(new Point(posX, posY));
		}
		/// <summary>
		/// Initialize a new instance of the RectangleGraphic class with the specified coordinates and size.
		/// </summary>
		/// <param name="graphicPosition">The position of the rectangle.</param>
		/// <param name="graphicSize">The size of the rectangle</param>
		public RectangleGraphic(System.Drawing.Point graphicPosition, System.Drawing.Size graphicSize) {
			SetPosition(graphicPosition);
			SetSize(graphicSize);
			// An explicit size disables AutoSize so the given width and height are kept.
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the RectangleGraphic class with the specified X coordinate, Y coordinate, width and height.
		/// </summary>
		/// <param name="posX">The X position of the rectangle.</param>
		/// <param name="posY">The X position of the rectangle.</param>
		/// <param name="graphicSize">The size of the rectangle</param>
		public RectangleGraphic(int posX, int posY, System.Drawing.Size graphicSize) {
			SetPosition(new Point(posX, posY));
			SetSize(graphicSize);
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the RectangleGraphic class with specified coordinates.
		/// </summary>
		/// <param name="posX">The X position of the rectangle.</param>
		/// <param name="posY">The Y position of the rectangle.</param>
		/// <param name="width">The width of the rectangle.</param>
		/// <param name="height">The height of the rectangle.</param>
		public RectangleGraphic(int posX, int posY, int width, int height) {
			SetPosition(new Point(posX, posY));
			SetSize(new Size(width, height));
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the RectangleGraphic class with specified parameters.
		/// </summary>
		/// <param name="graphicPosition">The position of the rectangle.</param>
		/// <param name="Rotation">The rotation angle.</param>
		public RectangleGraphic(System.Drawing.Point graphicPosition, float Rotation) {
			SetPosition(graphicPosition);
			AutoSize = false;
			this.Rotation = Rotation;
		}
		/// <summary>
		/// Initialize a new instance of the RectangleGraphic class with specified parameters
		/// </summary>
		/// <param name="posX">The X coordinate of the rectangle.</param>
		/// <param name="posY">The Y coordinate of the rectangle.</param>
		/// <param name="Rotation">The rotation angle.</param>
		public RectangleGraphic(int posX, int posY, float Rotation) {
			SetPosition(new Point(posX, posY));
			AutoSize = false;
			this.Rotation = Rotation;
		}
		/// <summary>
		/// Initialize a new instance of the RectangleGraphic class with specified parameters
		/// </summary>
		/// <param name="graphicPosition">The position of the rectangle.</param>
		/// <param name="graphicSize">The size of the rectangle.</param>
		/// <param name="Rotation">The rotation angle.</param>
		public RectangleGraphic(System.Drawing.Point graphicPosition, System.Drawing.Size graphicSize, float Rotation) {
			SetPosition(graphicPosition);
			SetSize(graphicSize);
			AutoSize = false;
			this.Rotation = Rotation;
		}
		/// <summary>
		/// Initialize a new instance of the RectangleGraphic class with specified parameters
		/// </summary>
		/// <param name="posX">The X coordinate of the rectangle.</param>
		/// <param name="posY">The Y coordinate of the rectangle.</param>
		/// <param name="graphicSize">The size of the rectangle.</param>
		/// <param name="Rotation">The rotation angle.</param>
		public RectangleGraphic(int posX, int posY, System.Drawing.Size graphicSize, float Rotation) {
			SetPosition(new Point(posX, posY));
			SetSize(graphicSize);
			AutoSize = false;
			this.Rotation = Rotation;
		}
		/// <summary>
		/// Initialize a new instance of the RectangleGraphic class with specified parameters
		/// </summary>
		/// <param name="posX">The X coordinate of the rectangle.</param>
		/// <param name="posY">The Y coordinate of the rectangle.</param>
		/// <param name="width">The width of the rectangle.</param>
		/// <param name="height">The height of the rectangle.</param>
		/// <param name="Rotation">The rotation angle.</param>
		public RectangleGraphic(int posX, int posY, int width, int height, float Rotation) {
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
		/// Records the Rectangle type tag; TaskGraphic overrides this again, so a task is never
		/// tagged as a plain rectangle.
		/// </summary>
		internal override void SetType() {
			m_Type = GraphicType.Rectangle;
		}
		#endregion
		#region Drawing Methods
		protected override void DrawItem(Graphics g) {
			if (Visible) {
				// DrawRectangle draws a border one pixel wider and taller than FillRectangle
				// covers for the same rectangle, so the outline sits just outside the fill on the
				// right and bottom.
				Rectangle rect = new Rectangle(X, Y, Width, Height);
				// Fill the rectangle with the fill color if set
				if (Fill) {
					using (SolidBrush sb = new SolidBrush(FillColor)) {
						g.FillRectangle(sb, rect);
					}
				}
				// Draw the outline with the currently set drawing pen
				if (Border) {
					using (Pen p = new Pen(LineColor, LineWidth)) {
						g.DrawRectangle(p, rect);
					}
				}
				// The base drawing runs after fill and border so whatever it adds is layered on
				// top; TaskGraphic relies on this method to draw its box before its images.
				base.DrawItem(g);
			}
		}
		/// <summary>
		/// Set the derived properties from a serialized string.
		/// </summary>
		/// <param name="xNode">The node that is used to instantiate the derived shape.</param>
		/// <remarks>Derived classes should override this method to set any custom values.</remarks>
		protected override void ReadSerializationString(XmlNode xNode) {
		}
		/// <summary>
		/// Write the properties that are required to rehydrate the rectangle.
		/// </summary>
		/// <param name="xWriter">The XmlTextWriter with the serialized information.</param>
		/// <remarks>Derived classes should override this method to write out their own properties.</remarks>
		public override void WriteSerializationString(XmlTextWriter xWriter) {
		}
		#endregion
		#endregion
	}
}
