namespace GARRETRA.EG.Controls.GraphicObjects {
	/// <summary>
	/// Enumeration of types of GraphicObjects allowed
	/// </summary>
	public enum GraphicType {Unknown, Line, Ellipse, EmbeddedImage, LinkedImage, Rectangle, Arrow, Node, Text, Task, Control, Shape}
	/// <summary>
	/// Enumeration of line types allowed for LineGraphic objects.
	/// </summary>
	public enum LineType {Normal, Arrow}
	/// <summary>
	/// Enumeration of places to put a graphic's label
	/// </summary>
	public enum LabelPosition {Top = 1, Bottom, Left, Right}
	/// <summary>
	/// Enumeration of nodes used for control for resizing
	/// </summary>
	public enum NodeType { 
		/// <summary>
		/// None is first so an unset value means no node.
		/// </summary>
		None, Tail, Head, 
		TopLeft, TopRight, 
		BottomLeft, BottomRight, 
		LeftCenter, TopCenter, RightCenter, BottomCenter }
}
