using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
namespace GARRETRA.EG.Controls.GraphicObjects {
	/// <summary>
	/// A GraphicObject that represents a linked image.
	/// </summary>
	/// <remarks>A linked image is where the binary of the image exists somewhere in the file system. Only the path is saved in the XmlNode for the serialized string to save space.</remarks>
	[Serializable()]
	public class LinkedImageGraphic : ImageGraphic {
			/// <summary>
			/// XML tag used for LinkedImageGraphic serialization. 
			/// </summary>
			public const string LINKEDIMAGE_TAG = "LinkedImageGraphic";
			protected string m_ImagePath;
			/// <summary>
			/// The image is not serialized; only the path is kept, and the image is loaded again
			/// when needed.
			/// </summary>
			[NonSerialized()] protected Image m_DefaultImage;
			
			#region Public Members
			#region Constructors
		 	public LinkedImageGraphic() {}
		/// <summary>
		/// Initialize a new instance of the LinkedImageGraphic class with a serialized XML node.
		/// </summary>
		/// <param name="xNode">XmlNode of a serialized node.</param>
		/// <remarks>This is used to rehydrate a linked image from a serialized graphic string.</remarks>
		public LinkedImageGraphic(XmlNode xNode) : base(xNode) {
		}
		/// <summary>
		/// Initialize a new instance of the LinkedImageGraphic class with specified parameters.
		/// </summary>
		/// <param name="graphicPosition">The position of the linked image</param>
		/// <param name="ImagePath">The path to an image on the file system</param>
		public LinkedImageGraphic(Point graphicPosition, String ImagePath) { 
	            SetPosition(graphicPosition);
			this.ImagePath = ImagePath;
		}
		/// <summary>
		/// Initialize a new instance of the LinkedImageGraphic class with specified parameters.
		/// </summary>
		/// <param name="posX">The X position of the linked image</param>
		/// <param name="posY">The Y position of the linked image</param>
		/// <param name="ImagePath">The path to an image on the file system</param>
		public LinkedImageGraphic(int posX, int posY, String ImagePath) { 
			SetPosition(new Point(posX, posY));
			this.ImagePath = ImagePath;
		}
		/// <summary>
		/// Initialize a new instance of the LinkedImageGraphic class with specified parameters.
		/// </summary>
		/// <param name="graphicPosition">The position of the linked image</param>
		/// <param name="graphicSize">The size of the linked image</param>
		/// <param name="ImagePath">The path to an image on the file system</param>
		public LinkedImageGraphic(Point graphicPosition, Size graphicSize, String ImagePath) {
			SetPosition(graphicPosition);
			SetSize(graphicSize);
			this.ImagePath = ImagePath;
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the LinkedImageGraphic class with specified parameters.
		/// </summary>
		/// <param name="posX">The X position of the linked image</param>
		/// <param name="posY">The Y position of the linked image</param>
		/// <param name="graphicSize">The size of the linked image</param>
		/// <param name="ImagePath">The path to an image on the file system</param>
		public LinkedImageGraphic(int posX, int posY, Size graphicSize, String ImagePath) {
			SetPosition(new Point(posX, posY));
			SetSize(graphicSize);
			this.ImagePath = ImagePath;
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the LinkedImageGraphic class with specified parameters.
		/// </summary>
		/// <param name="posX">The X position of the linked image</param>
		/// <param name="posY">The Y position of the linked image</param>
		/// <param name="width">The width of the linked image</param>
		/// <param name="height">The height of the linked image</param>
		/// <param name="ImagePath">The path to an image on the file system</param>
		public LinkedImageGraphic(int posX, int posY, int width, int height, String ImagePath) {
			SetPosition(new Point(posX, posY));
			SetSize(new Size(width, height));
			this.ImagePath = ImagePath;
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the LinkedImageGraphic class with specified parameters.
		/// </summary>
		/// <param name="grahicPosition">The position of the linked image</param>
		/// <param name="Rotation">The Linked image's rotation angle</param>
		/// <param name="ImagePath">The path to an image on the file system</param>
		public LinkedImageGraphic(Point grahicPosition, float Rotation, String ImagePath) {
			SetPosition(grahicPosition);
			this.Rotation = Rotation;
			this.ImagePath = ImagePath;
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the LinkedImageGraphic class with specified parameters.
		/// </summary>
		/// <param name="posX">The X position of the linked image</param>
		/// <param name="posY">The Y position of the linked image</param>
		/// <param name="Rotation">The Linked image's rotation angle</param>
		/// <param name="ImagePath">The path to an image on the file system</param>
		public LinkedImageGraphic(int posX, int posY, float Rotation, String ImagePath) {
			SetPosition(new Point(posX, posY));
			this.Rotation = Rotation;
			this.ImagePath = ImagePath;
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the LinkedImageGraphic class with specified parameters.
		/// </summary>
		/// <param name="grahicPosition">The position of the linked image</param>
		/// <param name="graphicSize">The size of the linked image</param>
		/// <param name="Rotation">The Linked image's rotation angle</param>
		/// <param name="ImagePath">The path to an image on the file system</param>
		public LinkedImageGraphic(Point grahicPosition, Size graphicSize, float Rotation, String ImagePath) {
			SetPosition(grahicPosition);
			SetSize(graphicSize);
			this.Rotation = Rotation;
			this.ImagePath = ImagePath;
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the LinkedImageGraphic class with specified parameters.
		/// </summary>
		/// <param name="posX">The X position of the linked image</param>
		/// <param name="posY">The Y position of the linked image</param>
		/// <param name="graphicSize">The size of the linked image</param>
		/// <param name="Rotation">The Linked image's rotation angle</param>
		/// <param name="ImagePath">The path to an image on the file system</param>
		public LinkedImageGraphic(int posX, int posY, Size graphicSize, float Rotation, String ImagePath) {
			SetPosition(new Point(posX, posY));
			SetSize(graphicSize);
			this.Rotation = Rotation;
			this.ImagePath = ImagePath;
			AutoSize = false;
		}
		/// <summary>
		/// Initialize a new instance of the LinkedImageGraphic class with specified parameters.
		/// </summary>
		/// <param name="posX">The X position of the linked image</param>
		/// <param name="posY">The Y position of the linked image</param>
		/// <param name="width">The width of the linked image</param>
		/// <param name="height">The height of the linked image</param>
		/// <param name="Rotation">The Linked image's rotation angle</param>
		/// <param name="ImagePath">The path to an image on the file system</param>
		public LinkedImageGraphic(int posX, int posY, int width, int height, float Rotation, String ImagePath) {
			SetPosition(new Point(posX, posY));
			SetSize(new Size(width, height));
			this.Rotation = Rotation;
			this.ImagePath = ImagePath;
			AutoSize = false;
		}
		#endregion
		#endregion		
		#region Internal Methods
 		#region Propeties
 		public string ImagePath {
 			get { return m_ImagePath; }
 			set {
				  // A changed path clears the cached image so the next draw reads the new file;
				  // setting the same path keeps it.
				  if(value != m_ImagePath){
				    m_ImagePath = value;
				    m_DefaultImage = null;
				  }
				}
 		}
		#endregion
		#region Methods
		internal override void SetType() {
			m_Type = GraphicType.LinkedImage;
		}
		internal override Image GetImage() {
			Image img = null;
			try {
				// With no cached image the file is read on every draw; the cache is only ever
				// cleared in this file, never filled.
				if (m_DefaultImage == null) {
					// Get the base Image					
					img = new Bitmap(m_ImagePath);
				} else {
					img = new Bitmap(m_DefaultImage);
				}
			} catch (Exception e) {
				// A missing or unreadable file is logged and gives null, so the image is simply
				// not drawn.
				System.Diagnostics.Trace.WriteLine(e.Message);
				img = null;
			}	
			return img;
		}
		#endregion
		#region Drawing Methods
		protected override void DrawItem(Graphics g) {
			if (Visible) {
				using (Image img = GetImage()) {
					if (img != null) {
						# region Get Unscaled Image Dimensions
						// If the AutoSize flag is set to true, then we need to Determine the 
						// UNSCALED (Graphics Container's resolution dpi) image's dimensions
						// After these are determined, the drawing rectangle will be based on
						// these calculations.
						if (AutoSize) {
							// Get the resolutions of the image
							int width = (int) ((img.Width/img.HorizontalResolution)
                  * Container.HorizontalResolution);
							int height = (int) ((img.Height/img.VerticalResolution) 
                  * Container.VerticalResolution);
							// Set the width/height properties to avoid distortion and 
							// viola, we have a drawing rectangle
							Height = height;
							Width = width;
						}
						# endregion
						// The extra pixel on width and height is added on top of the box size;
						// EmbeddedImageGraphic draws without it.
						g.DrawImage(img, X, Y, Width+1, Height+1);
					}
				}
			}
		}
		#endregion
		#endregion
	}
}
