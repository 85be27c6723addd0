using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
namespace GARRETRA.EG.Controls.GraphicObjects {
	/// <summary>
	/// A GraphicObject that represents a GARRETRA Enterprise Guide task.
	/// </summary>
	[Serializable()]
	public class TaskGraphic : RectangleGraphic {
			/// <summary>
			/// XML tag used for TaskGraphic serialization. 
			/// </summary>
			public const string TASK_TAG = "TaskGraphic";
			/// <summary>
			/// Both images sit in 32 by 32 boxes at the origin and are moved to the task's corner
			/// on every draw; the null image draws nothing until one is set.
			/// </summary>
			protected EmbeddedImageGraphic m_ImageGraphic = new EmbeddedImageGraphic(0,0,32,32, null);
			protected EmbeddedImageGraphic m_ImageOverlayGraphic = new EmbeddedImageGraphic(0,0,32,32, null);			
			#region Public Methods
			#region Contructors
		 	public TaskGraphic() {
			}
		/// <summary>
		/// Initialize a new instance of the TaskGraphic class with a serialized XML node.
		/// </summary>
		/// <param name="xNode">XmlNode of a serialized Task object.</param>
		/// <remarks>This is used to rehydrate a task object from a serialized graphic string.</remarks>
		public TaskGraphic(XmlNode xNode) : base(xNode) {
		}
		/// <summary>
		/// Initialize a new instance of the TaskGraphic class with specified coordinates.
		/// </summary>
		/// <param name="graphicPosition">The position of the task.</param>
		public TaskGraphic(Point graphicPosition) {
			SetPosition(graphicPosition);
			// Set a default size for the TaskGraphic
			SetSize(new Size(36,36));
		}
		/// <summary>
		/// Initialize a new instance of the TaskGraphic class with specified coordinates.
		/// </summary>
		/// <param name="posX">The X position  of the task.</param>
		/// <param name="posY">The Y position of the task.</param>
		public TaskGraphic(int posX, int posY) {
			SetPosition(new Point(posX, posY));
			// Set a default size for the TaskGraphic
			SetSize(new Size(36,36));
		}
		/// <summary>
		/// Initialize a new instance of the TaskGraphic class with specified coordinates and size.
		/// </summary>
		/// <param name="graphicPosition">The position of the task.</param>
		/// <param name="graphicSize">The size of the task.</param>
		public TaskGraphic(Point graphicPosition, Size graphicSize) {
			SetPosition(graphicPosition);
			SetSize(graphicSize);
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the TaskGraphic class with specified coordinates and size.
		/// </summary>
		/// <param name="posX">The X position of the task.</param>
		/// <param name="posY">The Y position of the task.</param>
		/// <param name="graphicSize">The size of the task.</param>
		public TaskGraphic(int posX, int posY, Size graphicSize) {
			SetPosition(new Point(posX, posY));
			SetSize(graphicSize);
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the TaskGraphic class with specified parameters.
		/// </summary>
		/// <param name="posX">The X position of the task.</param>
		/// <param name="posY">The Y position of the task.</param>
		/// <param name="width">The width of the task.</param>
		/// <param name="height">The height of the task.</param>
		public TaskGraphic(int posX, int posY, int width, int height) {
			SetPosition(new Point(posX, posY));
			SetSize(new Size(width, height));
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the TaskGraphic class with specified parameters.
		/// </summary>
		/// <param name="graphicPosition">The position of the task.</param>
		/// <param name="Rotation">The rotation angle.</param>
		public TaskGraphic(Point graphicPosition, float Rotation) {
			SetPosition(graphicPosition);
			// This overload sets no size, so the box keeps the default size from construction
			// rather than the 36 by 36 used by the point-only overloads.
			AutoSize = false;
			this.Rotation = Rotation;
		}
		/// <summary>
		/// Initialize a new instance of the TaskGraphic class with specified parameters.
		/// </summary>
		/// <param name="posX">The X position of the task.</param>
		/// <param name="posY">The Y position of the task.</param>
		/// <param name="Rotation">The rotation angle.</param>
		public TaskGraphic(int posX, int posY, float Rotation) {
			SetPosition(new Point(posX, posY));
			// Set a default size for the TaskGraphic
			SetSize(new Size(36,36));
			AutoSize = false;
			this.Rotation = Rotation;
		}
		/// <summary>
		/// Initialize a new instance of the TaskGraphic class with specified parameters.
		/// </summary>
		/// <param name="graphicPosition">The position of the task.</param>
		/// <param name="graphicSize">The size of the task.</param>
		/// <param name="Rotation">The rotation angle.</param>
		public TaskGraphic(Point graphicPosition, Size graphicSize, float Rotation) {
			SetPosition(graphicPosition);
			SetSize(graphicSize);
			AutoSize = false;
			this.Rotation = Rotation;
		}
		/// <summary>
		/// Initialize a new instance of the TaskGraphic class with specified parameters.
		/// </summary>
		/// <param name="posX">The X position of the task.</param>
		/// <param name="posY">The Y position of the task.</param>
		/// <param name="graphicSize">The size of the task.</param>
		/// <param name="Rotation">The rotation angle.</param>
		public TaskGraphic(int posX, int posY, Size graphicSize, float Rotation) {
			SetPosition(new Point(posX, posY));
			SetSize(graphicSize);
			AutoSize = false;
			this.Rotation = Rotation;
		}
		/// <summary>
		/// Initialize a new instance of the TaskGraphic class with specified parameters.
		/// </summary>
		/// <param name="posX">The X position of the task.</param>
		/// <param name="posY">The Y position of the task.</param>
		/// <param name="width">The width of the task.</param>
		/// <param name="height">The height of the task.</param>
		/// <param name="Rotation">The rotation angle.</param>
		public TaskGraphic(int posX, int posY, int width, int height, float Rotation) {
			SetPosition(new Point(posX, posY));
			SetSize(new Size(width, height));
			AutoSize = false;
			this.Rotation = Rotation;
		}
		#endregion
		#region SetImage Methods
		/// <summary>
		/// Set the TaskGraphic's image to the image that the user has passed in
		/// </summary>
		/// <param name="image">The image that will be used for this task graphic's image</param>
		public virtual void SetImage(Image image) {
			m_ImageGraphic.DefaultImage = image;
		}
		/// <summary>
		/// Set the TaskGraphic's image to the icon that the user has passed in.
		/// </summary>
		/// <param name="icon">The icon that will be used for the base task's image.</param>
		public virtual void SetImage(System.Drawing.Icon icon) {
			// The icon is converted at its own size; the overlay overload instead forces 32 by 32.
			// A null icon throws here.
			m_ImageGraphic.DefaultImage = icon.ToBitmap();
		}
		/// <summary>
		/// Set the TaskGraphic's overlay image to an image the user has passed
		/// </summary>
		/// <param name="image">The image to use for this task's overlay image</param>
		/// <remarks>The overlay is used to draw to draw icons like cancel slashes.</remarks>
		public virtual void SetOverlayImage(Image image){
			m_ImageOverlayGraphic.DefaultImage = image;
		}
		/// <summary>
		/// Set the TaskGraphic's overlay image to an icon that the user has passed.
		/// </summary>
		/// <param name="icon">The icon to use for this task's overlay</param>
		/// <remarks>The icon will be converted to a 32 X 32 bitmap for drawing purposes</remarks>
		public virtual void SetOverlayImage(System.Drawing.Icon icon) {
			// A 32 by 32 copy of the icon is made so the overlay matches the image box; a null
			// icon throws.
			System.Drawing.Icon bmi = new System.Drawing.Icon(icon,32,32);
			m_ImageOverlayGraphic.DefaultImage = bmi.ToBitmap();
		}
		#endregion
		#endregion
		#region Internal Methods
		#region Constructors
		internal override void SetType() {
			m_Type = GraphicType.Task;
		}
		#endregion
		#region Drawing Methods
		protected override void DrawItem(Graphics g) {
			if (Visible) {
				// Draw the underlying rectangle
				base.DrawItem(g);
				// Draw the image and its overlay onto the rectangle
				m_ImageGraphic.X = X+2;
				m_ImageGraphic.Y = Y+2;
				// Passing Selected on makes the embedded image draw its darkened version while the
				// task is selected.
				m_ImageGraphic.Selected = this.Selected; 
				m_ImageGraphic.Draw(g, false, false, false, false);
				m_ImageOverlayGraphic.X = X+2;
				m_ImageOverlayGraphic.Y = Y+2;
				m_ImageOverlayGraphic.Selected = this.Selected; 
				// The overlay is drawn after the icon at the same spot so it covers it.
				m_ImageOverlayGraphic.Draw(g, false, false, false, false);
			}
		}
		protected override void Construct() {
			// The base setup runs first so the label exists before it is forced visible; a null
			// label is skipped.
			base.Construct ();
			// Always display the label for tasks if it has one
			if (Label != null) Label.Visible = true;
		}
		#endregion
		#region Serialization Methods
		/// <summary>
		/// Return a serialized string of the TaskGraphic
		/// </summary>
		/// <param name="xWriter">The XmlTextWriter with the serialized information.</param>
		/// <remarks>Not all property settings are serialized here. Just the important ones for this graphic.</remarks>
		public override void WriteSerializationString(XmlTextWriter xWriter) {
			// Tags are written in a fixed order; the reader that rehydrates a task expects these
			// elements, so adding or reordering must be matched there.
			xWriter.WriteStartElement(TASK_TAG);
				xWriter.WriteElementString(TYPE_TAG, this.m_Type.ToString());
				xWriter.WriteElementString(ID_TAG, this.m_GUID.ToString());
				// ToKnownColor gives 0 for a color with no known-color name, so custom colors are
				// not kept by their RGB value.
				xWriter.WriteElementString(LINECOLOR_TAG, this.m_lineColor.ToKnownColor().ToString());
				xWriter.WriteElementString(FILLCOLOR_TAG, this.m_fillColor.ToKnownColor().ToString());			
				xWriter.WriteElementString(LINEWIDTH_TAG, XmlConvert.ToString(this.m_lineWidth));
				xWriter.WriteElementString(FILL_TAG, XmlConvert.ToString(this.m_fill));
				xWriter.WriteElementString(POSX_TAG, XmlConvert.ToString(this.m_Position.X));
				xWriter.WriteElementString(POSY_TAG, XmlConvert.ToString(this.m_Position.Y));
				xWriter.WriteElementString(WIDTH_TAG, XmlConvert.ToString(this.m_Size.Width));
				xWriter.WriteElementString(HEIGHT_TAG, XmlConvert.ToString(this.m_Size.Height));
				xWriter.WriteElementString(ROTATION_TAG, XmlConvert.ToString(this.m_Rotation));
				xWriter.WriteElementString(VISIBLE_TAG, XmlConvert.ToString(this.m_Visible));
				xWriter.WriteElementString(BORDER_TAG, XmlConvert.ToString(this.m_Border));
				xWriter.WriteElementString(AUTOSIZE_TAG, XmlConvert.ToString(this.m_AutoSize));
				xWriter.WriteElementString(REMOVABLE_TAG, XmlConvert.ToString(this.m_Removable));
				xWriter.WriteElementString(CHILD_TAG, XmlConvert.ToString(this.m_Child));
				xWriter.WriteElementString(SELECTED_TAG, XmlConvert.ToString(this.m_Selected));											
				// A task with no label writes an empty label element.
				xWriter.WriteElementString(LABEL_TAG, (this.m_Label == null) ? string.Empty : this.m_Label.Text);
				string val = string.Empty;
				// A Tag that is not a string gives null from the as cast, so it is saved as an
				// empty string.
				if (m_Tag != null) val = m_Tag as string;
				xWriter.WriteElementString(ELEMENT_TAG, (val == null) ? string.Empty : val);
			xWriter.WriteEndElement();
		}
		#endregion
		#endregion
	}
}
