using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;

namespace GARRETRA.EG.Controls.GraphicObjects
{
	/// <summary>
	/// The shapes of a GraphicView in drawing order: the last one is on top.
	/// </summary>
	[Serializable()]
	public class GraphicObjectCollection : CollectionBase
	{
		public const string COLLECTION_TAG = "GraphicObjects";
		public const string LINK_TAG = "Link";

		/// <summary>
		/// Width of the band along a shape's right edge where a press starts a connection.
		/// </summary>
		public const int ConnectWidth = 6;

		private int m_HorizontalResolution = 96;
		private int m_VerticalResolution = 96;

		public GraphicObjectCollection()
		{
		}

		/// <summary>
		/// Loads the shapes written by WriteSerializationString and joins the linked ones again,
		/// which brings back their arrows.
		/// </summary>
		public GraphicObjectCollection(XmlNode xNode)
		{
			ArrayList links = new ArrayList();
			foreach (XmlNode n in xNode.ChildNodes)
			{
				if (!(n is XmlElement))
					continue;
				if (n.Name == LINK_TAG)
				{
					links.Add(n);
					continue;
				}
				GraphicObject g = CreateObject(n);
				if (g != null)
					Add(g);
			}
			foreach (XmlNode n in links)
			{
				GraphicObject from = FindObject(new Guid(n[ArrowGraphic.CONNECTFROM_TAG].InnerText));
				GraphicObject to = FindObject(new Guid(n[ArrowGraphic.CONNECTTO_TAG].InnerText));
				if (from != null)
					from.Connect(to);
			}
		}

		// The shapes that write themselves; the ShapeGraphic family other than tasks writes nothing.
		private static GraphicObject CreateObject(XmlNode n)
		{
			switch (n.Name)
			{
				case TaskGraphic.TASK_TAG: return new TaskGraphic(n);
				case ArrowGraphic.ARROW_TAG: return new ArrowGraphic(n);
				case TextGraphic.TEXT_TAG: return new TextGraphic(n);
				case NodeGraphic.NODE_TAG: return new NodeGraphic(n);
				case EmbeddedImageGraphic.EMBEDDEDIMAGE_TAG: return new EmbeddedImageGraphic(n);
				case LinkedImageGraphic.LINKEDIMAGE_TAG: return new LinkedImageGraphic(n);
			}
			return null;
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

		public GraphicObject FindObject(Guid id)
		{
			foreach (GraphicObject g in List)
			{
				if (g.ID == id)
					return g;
			}
			return null;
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

		/// <summary>
		/// Writes each object in its own XML form, then one Link per parent and child. Arrows that
		/// join two shapes are not written: loading the links brings them back.
		/// </summary>
		public void WriteSerializationString(XmlTextWriter xWriter)
		{
			xWriter.WriteStartElement(COLLECTION_TAG);
			foreach (GraphicObject g in List)
			{
				ArrowGraphic arrow = g as ArrowGraphic;
				if (arrow == null || arrow.ConnectFrom == null || arrow.ConnectTo == null)
					g.WriteSerializationString(xWriter);
			}
			foreach (GraphicObject g in List)
			{
				foreach (GraphicObject child in g.GetChildren())
				{
					xWriter.WriteStartElement(LINK_TAG);
					xWriter.WriteElementString(ArrowGraphic.CONNECTFROM_TAG, g.ID.ToString());
					xWriter.WriteElementString(ArrowGraphic.CONNECTTO_TAG, child.ID.ToString());
					xWriter.WriteEndElement();
				}
			}
			xWriter.WriteEndElement();
		}
	}
}
