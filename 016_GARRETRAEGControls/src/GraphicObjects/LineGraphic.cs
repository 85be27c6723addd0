/*
 * Plain line graphic: an ArrowGraphic whose Construct override sets the line type to Normal, so
 * the arrowhead fill in ArrowGraphic.DrawItem is skipped, and whose type is reported as Line.
 * Geometry, elbow drawing, handles, hit testing and serialization all come from ArrowGraphic.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;

namespace GARRETRA.EG.Controls.GraphicObjects
{
	/// <summary>
	/// Summary description for LineGraphic.
	/// </summary>
	[Serializable()]
	public class LineGraphic : ArrowGraphic
	{
		public const string LINE_TAG = "LineGraphic";
        #region "Class Members"
        #endregion
        #region "Class Constructors"
        public LineGraphic()
        {
        }

		public LineGraphic(XmlNode xNode) : base(xNode)
		{
		}

        public LineGraphic(Point startPosition)
		{
			SetStartPosition(startPosition);
		}

		public LineGraphic(int posX, int posY)
		{
			SetStartPosition(new Point(posX, posY));
		}

		public LineGraphic(Point startPosition, Point endPosition)
		{
			// Start before end, since SetEndPosition measures from the current position.
			SetStartPosition(startPosition);
			SetEndPosition(endPosition);
			AutoSize = false;
        }

		public LineGraphic(int startX, int startY, Point endPosition)
		{
			SetStartPosition(new Point(startX, startY));
			SetEndPosition(endPosition);
			AutoSize = false;
        }

		public LineGraphic(int startX, int startY, int endX, int endY)
		{
			SetStartPosition(new Point(startX, startY));
			SetEndPosition(new Point(endX, endY));
			AutoSize = false;
        }

		public LineGraphic(Point startPosition, Point endPosition, float lineWidth, Color lineColor)
		{
			SetStartPosition(startPosition);
			SetEndPosition(endPosition);
			LineWidth = lineWidth;
			LineColor = lineColor;
			AutoSize = false;
        }

		public LineGraphic(int startX, int startY, int endX, int endY, float lineWidth, Color lineColor)
		{
			SetStartPosition(new Point(startX, startY));
			SetEndPosition(new Point(endX, endY));
			LineWidth = lineWidth;
			LineColor = lineColor;
			AutoSize = false;
        }
        #endregion
        #region "Class GraphicObject Overrides"
        protected override void Construct()
        {
            base.Construct();
            // ArrowGraphic.DrawItem fills the arrowhead triangle only for LineType.Arrow, so
            // Normal draws a bare line.
            m_LineType = LineType.Normal;
        }

        internal override void SetType()
        {
            // Replaces the Arrow type set by ArrowGraphic.SetType; the inherited
            // WriteSerializationString writes this value.
            m_Type = GraphicType.Line;
        }
        #endregion
        #region "Class Methods"
        #endregion
        #region "Utility Methods"
        #endregion
    }
}
