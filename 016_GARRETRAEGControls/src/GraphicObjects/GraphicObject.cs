using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;

namespace GARRETRA.EG.Controls.GraphicObjects
{
	/// <summary>
	/// Base of every shape on a GraphicView: position, size, colours, selection and focus,
	/// rotation, parent/child links, drawing passes, hit tests and the XML form.
	/// </summary>
	[Serializable()]
	public abstract class GraphicObject : IComparable
	{
		public const string TYPE_TAG = "Type";
		public const string ID_TAG = "ID";
		public const string LINECOLOR_TAG = "LineColor";
		public const string FILLCOLOR_TAG = "FillColor";
		public const string LINEWIDTH_TAG = "LineWidth";
		public const string FILL_TAG = "Fill";
		public const string POSX_TAG = "PosX";
		public const string POSY_TAG = "PosY";
		public const string WIDTH_TAG = "Width";
		public const string HEIGHT_TAG = "Height";
		public const string ROTATION_TAG = "Rotation";
		public const string VISIBLE_TAG = "Visible";
		public const string BORDER_TAG = "Border";
		public const string AUTOSIZE_TAG = "AutoSize";
		public const string REMOVABLE_TAG = "Removable";
		public const string CHILD_TAG = "Child";
		public const string SELECTED_TAG = "Selected";
		public const string ELEMENT_TAG = "Element";

		protected GraphicType m_Type = GraphicType.Unknown;
		protected Guid m_GUID = Guid.NewGuid();
		protected Point m_Position = new Point(0, 0);
		protected Size m_Size = new Size(32, 32);
		protected float m_Rotation = 0;
		protected Color m_lineColor = Color.Black;
		protected Color m_fillColor = Color.White;
		protected Color m_selectColor = SystemColors.Highlight;
		protected float m_lineWidth = 1;
		protected bool m_fill = false;
		protected bool m_Border = false;
		protected bool m_Visible = true;
		protected bool m_AutoSize = true;
		protected bool m_Removable = true;
		protected bool m_Child = false;
		protected bool m_Selected = false;
		protected bool m_Focus = false;
		protected bool m_Nodes = true;
		protected object m_Tag = null;
		protected ArrayList m_Parents = new ArrayList();
		protected ArrayList m_Children = new ArrayList();
		[NonSerialized()] protected GraphicObjectCollection m_Container = null;

		protected GraphicObject()
		{
			SetType();
			Construct();
		}

		/// <summary>
		/// Rehydrates the common properties that the XML form holds; a missing element keeps
		/// its default. The derived class then reads its own part in ReadSerializationString.
		/// </summary>
		protected GraphicObject(XmlNode xNode) : this()
		{
			XmlElement n;
			if ((n = xNode[ID_TAG]) != null) m_GUID = new Guid(n.InnerText);
			if ((n = xNode[LINECOLOR_TAG]) != null) m_lineColor = ReadColor(n.InnerText, m_lineColor);
			if ((n = xNode[FILLCOLOR_TAG]) != null) m_fillColor = ReadColor(n.InnerText, m_fillColor);
			if ((n = xNode[LINEWIDTH_TAG]) != null) m_lineWidth = XmlConvert.ToSingle(n.InnerText);
			if ((n = xNode[FILL_TAG]) != null) m_fill = XmlConvert.ToBoolean(n.InnerText);
			if ((n = xNode[POSX_TAG]) != null) m_Position.X = XmlConvert.ToInt32(n.InnerText);
			if ((n = xNode[POSY_TAG]) != null) m_Position.Y = XmlConvert.ToInt32(n.InnerText);
			if ((n = xNode[WIDTH_TAG]) != null) m_Size.Width = XmlConvert.ToInt32(n.InnerText);
			if ((n = xNode[HEIGHT_TAG]) != null) m_Size.Height = XmlConvert.ToInt32(n.InnerText);
			if ((n = xNode[ROTATION_TAG]) != null) m_Rotation = XmlConvert.ToSingle(n.InnerText);
			if ((n = xNode[VISIBLE_TAG]) != null) m_Visible = XmlConvert.ToBoolean(n.InnerText);
			if ((n = xNode[BORDER_TAG]) != null) m_Border = XmlConvert.ToBoolean(n.InnerText);
			if ((n = xNode[AUTOSIZE_TAG]) != null) m_AutoSize = XmlConvert.ToBoolean(n.InnerText);
			if ((n = xNode[REMOVABLE_TAG]) != null) m_Removable = XmlConvert.ToBoolean(n.InnerText);
			if ((n = xNode[CHILD_TAG]) != null) m_Child = XmlConvert.ToBoolean(n.InnerText);
			if ((n = xNode[SELECTED_TAG]) != null) m_Selected = XmlConvert.ToBoolean(n.InnerText);
			if ((n = xNode[ShapeGraphic.LABEL_TAG]) != null && Label != null) Label.Text = n.InnerText;
			if ((n = xNode[ELEMENT_TAG]) != null && n.InnerText.Length > 0) m_Tag = n.InnerText;
			ReadSerializationString(xNode);
		}

		// Colours are written as known-colour names; "0" (no known name) keeps the default.
		private static Color ReadColor(string text, Color defaultColor)
		{
			KnownColor kc = (KnownColor)Enum.Parse(typeof(KnownColor), text);
			return kc == 0 ? defaultColor : Color.FromKnownColor(kc);
		}

		// Set the GraphicType tag of the derived class.
		internal abstract void SetType();

		// Initialize properties for object construction.
		protected virtual void Construct()
		{
		}

		#region Position and size
		public int X
		{
			get { return m_Position.X; }
			set { m_Position.X = value; }
		}

		public int Y
		{
			get { return m_Position.Y; }
			set { m_Position.Y = value; }
		}

		public int Width
		{
			get { return m_Size.Width; }
			set { m_Size.Width = value; }
		}

		public int Height
		{
			get { return m_Size.Height; }
			set { m_Size.Height = value; }
		}

		public Point GetPosition()
		{
			return m_Position;
		}

		public void SetPosition(Point pt)
		{
			m_Position = pt;
		}

		public Size GetSize()
		{
			return m_Size;
		}

		public void SetSize(Size sz)
		{
			m_Size = sz;
		}

		public Point Center
		{
			get { return new Point(X + Width / 2, Y + Height / 2); }
		}

		public Rectangle Bounds
		{
			get { return new Rectangle(m_Position, m_Size); }
		}

		// Bounds together with the visible label, as last laid out.
		public Rectangle OuterBounds
		{
			get
			{
				if (Label != null && Label.Visible)
					return Rectangle.Union(Bounds, Label.Bounds);
				return Bounds;
			}
		}

		public float Rotation
		{
			get { return m_Rotation; }
			set { m_Rotation = value; }
		}
		#endregion

		#region Appearance and state
		public GraphicType Type
		{
			get { return m_Type; }
		}

		public Guid ID
		{
			get { return m_GUID; }
		}

		public object Tag
		{
			get { return m_Tag; }
			set { m_Tag = value; }
		}

		public Color LineColor
		{
			get { return m_lineColor; }
			set { m_lineColor = value; }
		}

		public Color FillColor
		{
			get { return m_fillColor; }
			set { m_fillColor = value; }
		}

		public Color SelectColor
		{
			get { return m_selectColor; }
			set { m_selectColor = value; }
		}

		public float LineWidth
		{
			get { return m_lineWidth; }
			set { m_lineWidth = value; }
		}

		public bool Fill
		{
			get { return m_fill; }
			set { m_fill = value; }
		}

		public bool Border
		{
			get { return m_Border; }
			set { m_Border = value; }
		}

		public virtual bool Visible
		{
			get { return m_Visible; }
			set { m_Visible = value; }
		}

		public bool AutoSize
		{
			get { return m_AutoSize; }
			set { m_AutoSize = value; }
		}

		// An object that takes an input: without parents it shows its input marker.
		public bool Child
		{
			get { return m_Child; }
			set { m_Child = value; }
		}

		public bool Selected
		{
			get { return m_Selected; }
			set { m_Selected = value; }
		}

		public bool Focus
		{
			get { return m_Focus; }
			set { m_Focus = value; }
		}

		// Whether the sizing handles are drawn and used.
		public bool Nodes
		{
			get { return m_Nodes; }
			set { m_Nodes = value; }
		}

		// The caption; null for objects without one.
		public virtual TextGraphic Label
		{
			get { return null; }
			set { }
		}

		// The collection that holds this object; it gives the drawing resolution.
		public GraphicObjectCollection Container
		{
			get { return m_Container; }
			set { m_Container = value; }
		}
		#endregion

		#region Parents and children
		public ArrayList GetParents()
		{
			return new ArrayList(m_Parents);
		}

		public ArrayList GetChildren()
		{
			return new ArrayList(m_Children);
		}

		public bool HasParents()
		{
			return m_Parents.Count > 0;
		}

		// True when graphic is reached through the children of this object.
		public bool IsDescendent(GraphicObject graphic)
		{
			ArrayList seen = new ArrayList();
			ArrayList open = new ArrayList(m_Children);
			while (open.Count > 0)
			{
				GraphicObject g = (GraphicObject)open[0];
				open.RemoveAt(0);
				if (g == graphic)
					return true;
				if (!seen.Contains(g))
				{
					seen.Add(g);
					open.AddRange(g.m_Children);
				}
			}
			return false;
		}

		/// <summary>
		/// Makes child a child of this object and joins them with an arrow, added to this
		/// object's collection when it has one. Null, itself or an existing child gives null.
		/// </summary>
		public ArrowGraphic Connect(GraphicObject child)
		{
			if (child == null || child == this || m_Children.Contains(child))
				return null;

			m_Children.Add(child);
			child.m_Parents.Add(this);

			ArrowGraphic arrow = new ArrowGraphic();
			arrow.ConnectFrom = this;
			arrow.ConnectTo = child;
			if (m_Container != null)
				m_Container.Add(arrow);
			return arrow;
		}

		// Sort order: top to bottom, then left to right.
		public int CompareTo(object obj)
		{
			GraphicObject g = (GraphicObject)obj;
			if (Y != g.Y)
				return Y.CompareTo(g.Y);
			if (X != g.X)
				return X.CompareTo(g.X);
			return m_GUID.CompareTo(g.m_GUID);
		}
		#endregion

		#region Drawing
		public void Draw(Graphics g)
		{
			Draw(g, true, true, true, true);
		}

		/// <summary>
		/// Draws the item, then the selection, focus and sizing-handle passes; with rotate these
		/// passes are turned by Rotation about Center, where HitNode looks for the handles.
		/// </summary>
		public void Draw(Graphics g, bool drawSelected, bool drawFocused, bool drawNodes, bool rotate)
		{
			if (!Visible)
				return;

			DrawItem(g);

			GraphicsContainer container = g.BeginContainer();
			if (rotate && m_Rotation != 0)
			{
				Matrix m = g.Transform;
				m.RotateAt(m_Rotation, Center, MatrixOrder.Prepend);
				g.Transform = m;
			}
			if (drawSelected)
				DrawSelected(g);
			if (drawFocused)
				DrawFocused(g);
			if (drawNodes)
				DrawNodes(g);
			g.EndContainer(container);
		}

		protected abstract void DrawItem(Graphics g);

		protected virtual void DrawSelected(Graphics g)
		{
		}

		protected virtual void DrawFocused(Graphics g)
		{
		}

		protected virtual void DrawNodes(Graphics g)
		{
		}

		// Lays out the label against this object as it would be drawn with the current focus.
		internal virtual void Calculate(Graphics g)
		{
			if (Label != null)
			{
				Label.Focus = Focus;
				Label.CalculateTextBounds(g, this);
			}
		}
		#endregion

		#region Hit testing
		// On the object or on its visible label.
		public virtual bool HitTest(Point pt)
		{
			if (Bounds.Contains(pt))
				return true;
			return Label != null && Label.Visible && Label.Bounds.Contains(pt);
		}

		// Touched by the rectangle (rubber band).
		public virtual bool HitTest(Rectangle rect)
		{
			return rect.IntersectsWith(Bounds);
		}

		public virtual bool HitNode(Point pt)
		{
			return false;
		}

		public virtual NodeType NodeAt(Point pt)
		{
			return NodeType.None;
		}
		#endregion

		#region Serialization
		// Derived classes read their own values here.
		protected virtual void ReadSerializationString(XmlNode xNode)
		{
		}

		// Writes the element of this object, named after its class, with the common values.
		public virtual void WriteSerializationString(XmlTextWriter xWriter)
		{
			xWriter.WriteStartElement(GetType().Name);
			xWriter.WriteElementString(TYPE_TAG, m_Type.ToString());
			xWriter.WriteElementString(ID_TAG, m_GUID.ToString());
			xWriter.WriteElementString(LINECOLOR_TAG, m_lineColor.ToKnownColor().ToString());
			xWriter.WriteElementString(FILLCOLOR_TAG, m_fillColor.ToKnownColor().ToString());
			xWriter.WriteElementString(LINEWIDTH_TAG, XmlConvert.ToString(m_lineWidth));
			xWriter.WriteElementString(FILL_TAG, XmlConvert.ToString(m_fill));
			xWriter.WriteElementString(POSX_TAG, XmlConvert.ToString(m_Position.X));
			xWriter.WriteElementString(POSY_TAG, XmlConvert.ToString(m_Position.Y));
			xWriter.WriteElementString(WIDTH_TAG, XmlConvert.ToString(m_Size.Width));
			xWriter.WriteElementString(HEIGHT_TAG, XmlConvert.ToString(m_Size.Height));
			xWriter.WriteElementString(ROTATION_TAG, XmlConvert.ToString(m_Rotation));
			xWriter.WriteElementString(VISIBLE_TAG, XmlConvert.ToString(m_Visible));
			xWriter.WriteElementString(BORDER_TAG, XmlConvert.ToString(m_Border));
			xWriter.WriteElementString(AUTOSIZE_TAG, XmlConvert.ToString(m_AutoSize));
			xWriter.WriteElementString(REMOVABLE_TAG, XmlConvert.ToString(m_Removable));
			xWriter.WriteElementString(CHILD_TAG, XmlConvert.ToString(m_Child));
			xWriter.WriteElementString(SELECTED_TAG, XmlConvert.ToString(m_Selected));
			xWriter.WriteEndElement();
		}
		#endregion
	}
}
