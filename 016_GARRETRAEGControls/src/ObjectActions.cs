namespace GARRETRA.EG.Controls {
	/// <summary>
	/// The types of auto alignment to place a Graphic's label within its container.
	/// </summary>
	public enum AutoAlignType {AlignNone, AlignTop}
	/// <summary>
	/// The types of update actions that can occur.
	/// </summary>
	public enum UpdateType {GraphicRotated, GraphicMoved, GraphicDeleted, GraphicActivate, GraphicRenamed, GraphicSelected, GraphicDeselected, GraphicCurrent}
}
