using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
namespace GARRETRA.EG.Controls.GraphicObjects {
	/// <summary>
	/// A GraphicObject that represents an image.
	/// </summary>
	[Serializable()]
	public abstract class ImageGraphic : GraphicObject {
			/// <summary>
			/// XML tag used for ImageGraphic serialization. 
			/// </summary>
			public const string IMAGE_TAG = "ImageGraphic";
			#region Public Methods
			#region Constructors
		 	public ImageGraphic() {}
		/// <summary>
		/// Initialize a new instance of the ImageGraphic class with a serialized XML node.
		/// </summary>
		/// <param name="xNode">XmlElement of a serialized ImageGraphic object.</param>
		/// <remarks>This is used to rehydrate an image from a serialized graphic string.</remarks>
		protected ImageGraphic(XmlNode xNode) : base(xNode) {}
		#endregion
		#endregion
		#region Internal Methods
		#region Methods
		/// <summary>
		/// Each subclass returns a new image owned by the caller, who must dispose it; null means
		/// nothing to draw.
		/// </summary>
		internal abstract Image GetImage();
		#endregion
		#endregion
	}
}
