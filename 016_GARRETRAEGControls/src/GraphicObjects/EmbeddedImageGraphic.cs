using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
namespace GARRETRA.EG.Controls.GraphicObjects {
	/// <summary>
	/// A GraphicObject that represents an embedded image.
	/// </summary>
	/// <remarks>An embedded image is an image that is held in memory rather than linked from the file system.</remarks>
	[Serializable()]
	public class EmbeddedImageGraphic : ImageGraphic {
			/// <summary>
			/// XML tag used for EmbeddedImageGraphic serialization. 
			/// </summary>
			public const string EMBEDDEDIMAGE_TAG = "EmbeddedImageGraphic";
			[NonSerialized()] protected Image m_DefaultImage;
			/// <summary>
			/// Neither image is serialized; after deserialization both are null until set again.
			/// </summary>
			[NonSerialized()] protected Image m_SelectedImage;
			#region Public Methods
			#region Constructors
		 	public EmbeddedImageGraphic() {}
		/// <summary>
		/// Initialize a new instance of the EmbeddedImageGraphic class with a serialized XML node.
		/// </summary>
		/// <param name="xNode">XmlNode of a serialized EmbeddedImageGraphic object.</param>
		/// <remarks>This is used to rehydrate an image from a serialized graphic string.</remarks>
		public EmbeddedImageGraphic(XmlNode xNode) : base(xNode) {}
		/// <summary>
		/// Initialize a new instance of the EmbeddedImageGraphic class with specified parameters.
		/// </summary>
		/// <param name="graphicPosition">The position of the embedded image</param>
		/// <param name="startingImage">The embedded image</param>
		public EmbeddedImageGraphic(Point graphicPosition, Image startingImage) {
			SetPosition(graphicPosition);
			// The caller's image is held by reference and not copied here; GetImage copies it for
			// each draw.
			m_DefaultImage = startingImage;
		}
		/// <summary>
		/// Initialize a new instance of the EmbeddedImageGraphic class with specified parameters.
		/// </summary>
		/// <param name="posX">The X position of the embedded image</param>
		/// <param name="posY">The Y position of the embedded image</param>
		/// <param name="startingImage">The embedded image</param>
		public EmbeddedImageGraphic(int posX, int posY, Image startingImage) {
			SetPosition(new Point(posX, posY));
			m_DefaultImage = startingImage;
		}
		/// <summary>
		/// Initialize a new instance of the EmbeddedImageGraphic class with specified parameters.
		/// </summary>
		/// <param name="graphicPosition">The position of the embedded image</param>
		/// <param name="graphicSize">The size of the embedded image</param>
		/// <param name="startingImage">The embedded image</param>
		public EmbeddedImageGraphic(Point graphicPosition, Size graphicSize, Image startingImage) {
			SetPosition(graphicPosition);
			SetSize(graphicSize);
			m_DefaultImage = startingImage;
			// An explicit size disables AutoSize so the given width and height are kept.
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the EmbeddedImageGraphic class with specified parameters.
		/// </summary>
		/// <param name="posX">The X position of the embedded image</param>
		/// <param name="posY">The Y position of the embedded image</param>
		/// <param name="graphicSize">The size of the embedded image</param>
		/// <param name="startingImage">The embedded image</param>
		public EmbeddedImageGraphic(int posX, int posY, Size graphicSize, Image startingImage) {
			SetPosition(new Point(posX, posY));
			SetSize(graphicSize);
			m_DefaultImage = startingImage;
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the EmbeddedImageGraphic class with specified parameters.
		/// </summary>
		/// <param name="posX">The X position of the embedded image</param>
		/// <param name="posY">The Y position of the embedded image</param>
		/// <param name="width">The width of the embedded image</param>
		/// <param name="height">The height of the embedded image</param>
		/// <param name="startingImage">The embedded image</param>
		public EmbeddedImageGraphic(int posX, int posY, int width, int height, Image startingImage) {
			SetPosition(new Point(posX, posY));
			SetSize(new Size(width, height));
			m_DefaultImage = startingImage;
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the EmbeddedImageGraphic class with specified parameters.
		/// </summary>
		/// <param name="grahicPosition">The position of the embedded image</param>
		/// <param name="Rotation">The embedded image's rotation angle</param>
		/// <param name="startingImage">The embedded image</param>
		public EmbeddedImageGraphic(Point grahicPosition, float Rotation, Image startingImage) {
			SetPosition(grahicPosition);
			this.Rotation = Rotation;
			m_DefaultImage = startingImage;
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the EmbeddedImageGraphic class with specified parameters.
		/// </summary>
		/// <param name="posX">The X position of the embedded image</param>
		/// <param name="posY">The Y position of the embedded image</param>
		/// <param name="Rotation">The embedded image's rotation angle</param>
		/// <param name="startingImage">The embedded image</param>
		public EmbeddedImageGraphic(int posX, int posY, float Rotation, Image startingImage) {
			SetPosition(new Point(posX, posY));
			this.Rotation = Rotation;
			m_DefaultImage = startingImage;
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the EmbeddedImageGraphic class with specified parameters.
		/// </summary>
		/// <param name="grahicPosition">The position of the embedded image</param>
		/// <param name="graphicSize">The size of the embedded image</param>
		/// <param name="Rotation">The embedded image's rotation angle</param>
		/// <param name="startingImage">The embedded image</param>
		public EmbeddedImageGraphic(Point grahicPosition, Size graphicSize, float Rotation, Image startingImage) {
			SetPosition(grahicPosition);
			SetSize(graphicSize);
			this.Rotation = Rotation;
			m_DefaultImage = startingImage;
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the EmbeddedImageGraphic class with specified parameters.
		/// </summary>
		/// <param name="posX">The X position of the embedded image</param>
		/// <param name="posY">The Y position of the embedded image</param>
		/// <param name="graphicSize">The size of the embedded image</param>
		/// <param name="Rotation">The embedded image's rotation angle</param>
		/// <param name="startingImage">The embedded image</param>
		public EmbeddedImageGraphic(int posX, int posY, Size graphicSize, float Rotation, Image startingImage) {
			SetPosition(new Point(posX, posY));
			SetSize(graphicSize);
			this.Rotation = Rotation;
			m_DefaultImage = startingImage;
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the EmbeddedImageGraphic class with specified parameters.
		/// </summary>
		/// <param name="posX">The X position of the embedded image</param>
		/// <param name="posY">The Y position of the embedded image</param>
		/// <param name="width">The width of the embedded image</param>
		/// <param name="height">The height of the embedded image</param>
		/// <param name="Rotation">The embedded image's rotation angle</param>
		/// <param name="startingImage">The embedded image</param>
		public EmbeddedImageGraphic(int posX, int posY, int width, int height, float Rotation, Image startingImage) {
			SetPosition(new Point(posX, posY));
			SetSize(new Size(width, height));
			this.Rotation = Rotation;
			m_DefaultImage = startingImage;
			AutoSize = false;
		}
		#endregion
		#endregion		
		#region Internal Methods
		#region Properties
		/// <summary>
		/// The bitmap object that represents the imagery of this object
		/// </summary>
		public Image DefaultImage {
			get {return m_DefaultImage;}
			set {m_DefaultImage = value;}
		}
		/// <summary>
		/// Method that creates a new image that is the "selected" image
		/// </summary>
		/// <param name="image">Image to create the selected image from</param>
		/// <returns>The selected image as a Bitmap</returns>
		internal Bitmap CreateSelectedImage(Image image) {
			if (image != null) {
				// Create a new temp object for modification
				Bitmap tmp = new Bitmap(image);
				// Darken the image than what was chosen
				for (int x=0; x < tmp.Width;x++) {
					for (int y=0; y < tmp.Height;y++) {
						Color c = tmp.GetPixel(x, y);
						// Each channel is lowered by 64 and clamped at 0, keeping alpha: (200,
						// 100, 30) becomes (136, 36, 0).
						tmp.SetPixel(x, y, Color.FromArgb(c.A, Math.Max(c.R-64, 0), 
							Math.Max(c.G-64, 0), Math.Max(c.B-64, 0)));
					}
				}
				return tmp;
			} else {
				// A null source gives null, so a selected graphic with no image draws nothing.
				return null;
			}
		}
		/// <summary>
		/// The bitmap object that represents the selected imagery of this object
		/// </summary>
		public Image SelectedImage {
			get {return m_SelectedImage;}
			set {m_SelectedImage = value;}
		}		
		#endregion
		#region Methods
		internal override void SetType() {
			m_Type = GraphicType.EmbeddedImage;
		}
		internal override Image GetImage() {
			// See if the object is in a selected state
			Image img = null;
			try {
				if (Selected) {					
					// A set SelectedImage is still darkened, not drawn as it is.
					if (m_SelectedImage != null) {														
						img = CreateSelectedImage(m_SelectedImage);
					} else {
						img = CreateSelectedImage(m_DefaultImage);
		          	}
				} else {
			  		if (m_DefaultImage != null) {			  			
			    		// A copy is returned so the caller can dispose it without destroying the
			    		// stored image.
			    		img = new Bitmap(m_DefaultImage);
			  		}
				}
			} catch (Exception e) {
				// Any failure, such as an image disposed elsewhere, is logged and gives null, so
				// nothing is drawn.
				System.Diagnostics.Trace.WriteLine(e.Message);
				img = null;
			}
			return img;
		}
		#endregion
		#region Drawing Methods
		protected override void DrawItem(Graphics g) {
			if (Visible) {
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
				using (Image img = GetImage()) {
					if (img != null) {
						#region Get Unscaled Image Dimensions
						// If the AutoSize flag is set to true, then we need to Determine the 
						// UNSCALED (Graphics Container's resolution dpi) image's dimensions
						// After these are determined, the drawing rectangle will be based on
						// these calculations.
						if (AutoSize) {
							// Get the resolutions of the image
							int width = (int) ((img.Width/img.HorizontalResolution) * Container.HorizontalResolution);
							int height = (int) ((img.Height/img.VerticalResolution) * Container.VerticalResolution);
							// Set the width/height properties to avoid distortion and 
							// viola, we have a drawing rectangle
							Height = height;
							Width = width;
						}
						#endregion
						// With AutoSize off the image is stretched to the graphic's Width and
						// Height.
						g.DrawImage(img, X, Y, Width, Height);
					}
				}
			}
		}
		#endregion
		#endregion
	}
}
