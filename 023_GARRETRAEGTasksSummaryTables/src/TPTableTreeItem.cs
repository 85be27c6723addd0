using System;

namespace GARRETRA.EG.Tasks.SummaryTables
{
    #region TPTableTreeItem

    /// <summary>
    /// Item of TPTableTreeItemVect: a label for a layout class levels
    ///                              or the attributes of a variable
    /// </summary>
    public class TPTableTreeItem
    {
        #region Fields

        /// <summary>
        /// Type of item
        /// </summary>
        public TPTREENODE Type = TPTREENODE.Unknown;

        /// <summary>
        /// The occupant of this item (if Type is Variable, occupant is TPLayoutVariable instance)
        /// </summary>
        public object Occupant;

        /// <summary>
        /// The maximum child depth of the current node, only valid for var node
        /// </summary>
        public int MaxChildDepth = 0;

        /// <summary>
        /// The width of the current variable node including all its VarValueNode, only valid for var node
        /// </summary>
        public int ChildWidth = 0;

        /// <summary>
        /// The maximum text width in text unit for the child varValueNode
        /// </summary>
        public int MaxChildTextWidth = 0;

        /// <summary>
        /// The current TextWidth for the LayoutClassVar node
        /// </summary>
        public int TextWidth = 0;

        /// <summary>
        /// the total children text width of the each children nodes
        /// </summary>
        public int TotalChildrenTextWidth = 0;

        /// <summary>
        /// True if on the selected node path
        /// </summary>
        public bool Selected = false;

        /// <summary>
        /// True if node has focus
        /// </summary>
        public bool Focused = false;

        #region DataFormat Properties

        /// <summary>
        /// Format
        /// </summary>
        public string Format;

        /// <summary>
        /// TPFontProperty instance, the TPFontProperty of data value
        /// TPFontProperty Class implements font properties: Background color, foreground color and font style (bold, italic, underline 
        /// strikeout and none).
        /// </summary>
        public TPFontProperty FontProperty;

        /// <summary>
        /// True if the label is wrapped , false otherwise
        /// </summary>
        public bool WrapDataValue = true;
        #endregion

        #region Text and LabelWrap
        /// <summary>
        /// The text of the node
        /// </summary>
        public string Label;

        /// <summary>
        /// True if the node is wrapped, false if it can be clipped
        /// </summary>
        public bool WrapLabel = true;

        /// <summary>
        /// TPFontProperty instance, font property of the text associated with this node in header
        /// </summary>
        public TPFontProperty HeadingFontProperty;

        /// <summary>
        /// class level wrap label
        /// </summary>
        public bool ClassLevelWrapLabel = true;

        /// <summary>
        /// the class level font property
        /// </summary>
        public TPFontProperty ClassLevelFontProperty;
        #endregion
        #endregion

        #region Constructors

        /// <summary>
        ///  Creates a new instance of TPTableTreeItem
        /// </summary>
        public TPTableTreeItem()
        {
            Reset();
        }

        /// <summary>
        /// Creates a new instance of TPTableTreeItem
        /// </summary>
        /// <param name="source">source TPTableTreeItem object</param>
        public TPTableTreeItem(TPTableTreeItem source)
        {
            // Reset must run before Copy: it creates the three TPFontProperty instances that Copy
            // writes into, and without it Copy would fail on null font properties.
            Reset();
            Copy(source);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Copies every field from source into this item; source must be non-null and its three
        /// font properties must be non-null, since they are read through Copy calls. Occupant is
        /// shared by reference, not cloned, so both items point at the same occupant object.
        /// </summary>
        public void Copy(TPTableTreeItem source)
        {
            this.Type = source.Type;
            this.TextWidth = source.TextWidth;
            this.ChildWidth = source.ChildWidth;
            this.MaxChildDepth = source.MaxChildDepth;
            this.MaxChildTextWidth = source.MaxChildTextWidth;
            this.TotalChildrenTextWidth = source.TotalChildrenTextWidth;
            this.Occupant = source.Occupant;
            this.Selected = source.Selected;
            this.Focused = source.Focused;
            this.Format = source.Format;
            this.WrapDataValue = source.WrapDataValue;
            // Font properties are copied into this item's own instances rather than assigned, so
            // later edits to the source's fonts do not show up here. This relies on Reset having
            // created them first.
            this.FontProperty.Copy(source.FontProperty);
            this.Label = source.Label;
            this.WrapLabel = source.WrapLabel;
            this.HeadingFontProperty.Copy(source.HeadingFontProperty);
            this.ClassLevelWrapLabel = source.ClassLevelWrapLabel;
            this.ClassLevelFontProperty.Copy(source.ClassLevelFontProperty);
        }

        /// <summary>
        /// Returns the item to its default state: unknown type, no occupant, zero widths and depth,
        /// not selected or focused, empty format and label, wrapping on. It also replaces the three
        /// font properties with new instances, so any font objects handed out earlier are no longer
        /// tied to this item.
        /// </summary>
        public void Reset()
        {
            this.Type = TPTREENODE.Unknown;
            this.Occupant = null;
            this.MaxChildDepth = 0;
            this.ChildWidth = 0;
            this.MaxChildTextWidth = 0;
            this.TextWidth = 0;
            this.TotalChildrenTextWidth = 0;
            this.Selected = false;
            this.Focused = false;
            // New instances are made before the Reset calls further down, so those calls never run
            // on a null font property.
            this.FontProperty = new TPFontProperty();
            this.HeadingFontProperty = new TPFontProperty();
            this.ClassLevelFontProperty = new TPFontProperty();
            // Format and Label start as empty strings rather than null, so readers can use them
            // without a null check.
            this.Format = String.Empty;
            this.WrapDataValue = true;
            this.FontProperty.Reset();
            this.Label = String.Empty;
            this.WrapLabel = true;
            this.HeadingFontProperty.Reset();
            this.ClassLevelWrapLabel = true;
            this.ClassLevelFontProperty.Reset();
        }
        #endregion
    }
    #endregion
}
