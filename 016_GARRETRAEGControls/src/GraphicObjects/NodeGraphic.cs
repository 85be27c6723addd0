namespace GARRETRA.EG.Controls.GraphicObjects {
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.Xml;
	
	/// <summary>
	/// A Graphic Object that represents a node, used for process flows and node-to-node linking with ArrowGraphics.
	/// </summary>
	[Serializable()]
	public class NodeGraphic : GraphicObject {
		/// <summary>
		/// XML tag used for NodeGraphic serialization. 
		/// </summary>
		public const string NODE_TAG = "NodeGraphic";
		#region Public Methods
		#region Constructors
		/// <summary>
		/// Initialize a new instance of the NodeGraphic class with default parameters.
		/// </summary>
		public NodeGraphic() {
		}
		/// <summary>
		/// Initialize a new instance of the NodeGraphic class with a serialized XMLNode.
		/// </summary>
		/// <param name="xNode">The XmlNode representing a serialized NodeGraphic.</param>
		/// <remarks>This is used to rehydrate a NodeGraphic from a serialized graphic string.</remarks>
		public NodeGraphic(XmlNode xNode) : base(xNode) {
		}
		/// <summary>
		/// Initialize a new instance of the NodeGraphic class with the specified coordinates.
		/// </summary>
		/// <param name="graphicPosition">The position of the node.</param>
		public NodeGraphic(System.Drawing.Point graphicPosition) { 
			SetPosition(graphicPosition);
		}
		/// <summary>
		/// Initialize a new instance of the NodeGraphic class with the specified coordinates.
		/// </summary>
		/// <param name="posX">The X position of the node.</param>
		/// <param name="posY">The Y position of the node.</param>
		public NodeGraphic(int posX, int posY) { 
			SetPosition(new Point(posX, posY));
		}
		/// <summary>
		/// Initialize a new instance of the NodeGraphic class with the specified coordinates and size.
		/// </summary>
		/// <param name="graphicPosition">The position of the node.</param>
		/// <param name="graphicSize">The size of the node.</param>
		public NodeGraphic(System.Drawing.Point graphicPosition, System.Drawing.Size graphicSize) {
			SetPosition(graphicPosition);
			SetSize(graphicSize);
			// An explicit size disables AutoSize so the given width and height are kept.
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the NodeGraphic class with the specified coordinates and size.
		/// </summary>
		/// <param name="posX">The X position of the node</param>
		/// <param name="posY">The Y position of the node.</param>
		/// <param name="graphicSize">The size of the node.</param>
		public NodeGraphic(int posX, int posY, System.Drawing.Size graphicSize) {
			SetPosition(new Point(posX, posY));
			SetSize(graphicSize);
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the NodeGraphic class with specified parameters.
		/// </summary>
		/// <param name="posX">The X position of the node.</param>
		/// <param name="posY">The Y position of the node.</param>
		/// <param name="width">The width of the node.</param>
		/// <param name="height">The height of the node.</param>
		public NodeGraphic(int posX, int posY, int width, int height) {
			SetPosition(new Point(posX, posY));
			SetSize(new Size(width, height));
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the NodeGraphic class with the specified parameters.
		/// </summary>
		/// <param name="graphicPosition">The position of the node.</param>
		/// <param name="Rotation">The rotation angle.</param>
		public NodeGraphic(System.Drawing.Point graphicPosition, float Rotation) {
			SetPosition(graphicPosition);
			AutoSize = false;
			this.Rotation = Rotation;
		}
		/// <summary>
		/// Initialize a new instance of the NodeGraphic class with the specified parameters.
		/// </summary>
		/// <param name="posX">The X position of the node.</param>
		/// <param name="posY">The Y position of the node.</param>
		/// <param name="Rotation">The rotation angle.</param>
		public NodeGraphic(int posX, int posY, float Rotation) {
			SetPosition(new Point(posX, posY));
			AutoSize = false;
			this.Rotation = Rotation;
		}
		/// <summary>
		/// Initialize a new instance of the NodeGraphic class with the specified parameters.
		/// </summary>
		/// <param name="graphicPosition">The position of the node.</param>
		/// <param name="graphicSize">The size of the node.</param>
		/// <param name="Rotation">The rotation angle.</param>
		public NodeGraphic(System.Drawing.Point graphicPosition, System.Drawing.Size graphicSize, float Rotation) {
			SetPosition(graphicPosition);
			SetSize(graphicSize);
			AutoSize = false;
			this.Rotation = Rotation;
		}
		/// <summary>
		/// Initialize a new instance of the NodeGraphic class with the specified parameters.
		/// </summary>
		/// <param name="posX">The X position of the node.</param>
		/// <param name="posY">The Y position of the node.</param>
		/// <param name="graphicSize">The size of the node.</param>
		/// <param name="Rotation">The rotation angle.</param>
		public NodeGraphic(int posX, int posY, System.Drawing.Size graphicSize, float Rotation) {
			SetPosition(new Point(posX, posY));
			SetSize(graphicSize);
			AutoSize = false;
			this.Rotation = Rotation;
		}
		/// <summary>
		/// Initialize a new instance of the NodeGraphic class with the specified parameters.
		/// </summary>
		/// <param name="posX">The X position of the node.</param>
		/// <param name="posY">The Y position of the node.</param>
		/// <param name="width">The width of the node.</param>
		/// <param name="height">The height of the node.</param>
		/// <param name="Rotation">The rotation angle.</param>
		public NodeGraphic(int posX, int posY, int width, int height, float Rotation) {
			SetPosition(new Point(posX, posY));
			SetSize(new Size(width, height));
			AutoSize = false;
			this.Rotation = Rotation;
		}
		#endregion
		#region Methods
		/// <summary>
		/// Method to determine whether the point passed in is contained within the object.
		/// </summary>
		/// <param name="pt">The coordinates that should be tested against the object.</param>
		/// <returns>True if the point is whithin the bounds of the object; False otherwise.</returns>
		public override bool HitTest(System.Drawing.Point pt) {
			// Hit-testing uses the bounding rectangle rather than the drawn ellipse, so a point in
			// a corner outside the circle still counts as a hit.
			bool ht = false;
			using (GraphicsPath gPath = new GraphicsPath()) {
				using (Matrix m = new Matrix()) {
					gPath.AddRectangle(new Rectangle(X, Y, Width, Height));
					// Apply the node's rotation around its center
					if (Rotation != 0f) {
						// RotateAt turns the path about Center, so a 90 degree turn of a 40 by 20
						// node gives a 20 by 40 hit area around the same center.
						m.RotateAt(Rotation, Center, MatrixOrder.Append);
					}
					// The identity matrix is still applied when Rotation is zero, leaving the path
					// unchanged.
					gPath.Transform(m);
					// IsVisible tests the path's interior, so points exactly on the edge may or
					// may not count.
					ht = gPath.IsVisible(pt);
				}
			}
			return ht;
		}
		#endregion
		#endregion
		#region Internal Methods
		#region Drawing Methods
		/// <summary>
		/// Unlike the shapes, a node always draws its outline whatever Border says, and it does not
		/// call the base drawing.
		/// </summary>
		protected override void DrawItem(Graphics g) {
			if (Visible) {
				Rectangle rect = new Rectangle(X, Y, Width, Height);
				// Fill the circle with the fill color if set
				if (Fill) {
					using (SolidBrush sb = new SolidBrush(FillColor)) {
						g.FillEllipse(sb, rect);
					}
				}
				// Draw the outline with the currently set drawing pen
				using (Pen p = new Pen(LineColor, LineWidth)) {
					g.DrawEllipse(p, rect);
				}
			}
		}
		#endregion
		#region Constructors
		internal override void SetType() {
			m_Type = GraphicType.Node;
		}
		#endregion
		#endregion
	}
	
}
