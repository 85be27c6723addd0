using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GARRETRA.EG.Controls.GraphicObjects
{
	/// <summary>
	/// The shapes of a GraphicView in drawing order: the last one is on top.
	/// </summary>
	[Serializable()]
	public class GraphicObjectCollection : CollectionBase
	{
		/// <summary>
		/// Width of the band along a shape's right edge where a press starts a connection.
		/// </summary>
		public const int ConnectWidth = 6;

		private int m_HorizontalResolution = 96;
		private int m_VerticalResolution = 96;

		public GraphicObjectCollection()
		{
		}

		public GraphicObject this[int index]
		{
			get { return (GraphicObject)List[index]; }
		}

		public int Add(GraphicObject graphic)
		{
			return List.Add(graphic);
		}

		public void Remove(GraphicObject graphic)
		{
			List.Remove(graphic);
		}

		public bool Contains(GraphicObject graphic)
		{
			return List.Contains(graphic);
		}

		// An object belongs to the first collection that takes it, not to lists such as a
		// view's selection.
		protected override void OnInsertComplete(int index, object value)
		{
			GraphicObject g = (GraphicObject)value;
			if (g.Container == null)
				g.Container = this;
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			GraphicObject g = (GraphicObject)value;
			if (g.Container == this)
				g.Container = null;
		}

		protected override void OnClear()
		{
			foreach (GraphicObject g in List)
			{
				if (g.Container == this)
					g.Container = null;
			}
		}

		public int HorizontalResolution
		{
			get { return m_HorizontalResolution; }
			set { m_HorizontalResolution = value; }
		}

		public int VerticalResolution
		{
			get { return m_VerticalResolution; }
			set { m_VerticalResolution = value; }
		}

		public GraphicObject FindObjectAtPoint(Point pt)
		{
			bool OnConnect = false;
			return FindObjectAtPoint(pt, ref OnConnect);
		}

		/// <summary>
		/// The topmost visible object under pt, counting the sizing handles of a selected object.
		/// OnConnect tells whether pt lies in the band along a shape's right edge where its
		/// outgoing arrows start.
		/// </summary>
		public GraphicObject FindObjectAtPoint(Point pt, ref bool OnConnect)
		{
			OnConnect = false;
			for (int i = List.Count - 1; i >= 0; i--)
			{
				GraphicObject g = (GraphicObject)List[i];
				if (!g.Visible)
					continue;
				if (g.HitTest(pt) || (g.Selected && g.Nodes && g.HitNode(pt)))
				{
					OnConnect = !(g is ArrowGraphic) && g.Bounds.Contains(pt) && pt.X >= g.X + g.Width - ConnectWidth;
					return g;
				}
			}
			return null;
		}

		/// <summary>
		/// Draws every object scaled by zoom and shifted by offset (surface units). Arrows that
		/// join two shapes are first laid from the right middle of the one to the left middle of
		/// the other, so they follow moved shapes.
		/// </summary>
		public void DrawObjects(Graphics g, float zoom, bool focused, float offset)
		{
			GraphicsContainer container = g.BeginContainer();
			g.ScaleTransform(zoom, zoom);
			g.TranslateTransform(offset, offset);

			foreach (GraphicObject obj in List)
			{
				ArrowGraphic arrow = obj as ArrowGraphic;
				if (arrow != null && arrow.ConnectFrom != null && arrow.ConnectTo != null)
				{
					GraphicObject from = arrow.ConnectFrom;
					GraphicObject to = arrow.ConnectTo;
					arrow.SetStartPosition(new Point(from.X + from.Width, from.Y + from.Height / 2));
					arrow.SetEndPosition(new Point(to.X, to.Y + to.Height / 2));
				}
			}
			foreach (GraphicObject obj in List)
			{
				obj.Draw(g, true, focused, focused, true);
			}

			g.EndContainer(container);
		}
	}
}
