// Stand-in for the OLAP cube viewer control (GARRETRA.RENLAREL.Viewer.CubeElementView), which
// queries the OLAP server and draws the cube's cells, graph, slicers, view manager and cube
// explorer. Neither the viewer nor the server can be had here: this control keeps the view state
// that its callers set (connection, MDX query, which parts show, graph options, button
// visibility), shows it in plain panes, and writes and reads it as view XML. Actions that need
// the cube's cells (filter, pivot, layout, print, exports) report that they did nothing.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace GARRETRA.RENLAREL.Viewer
{
	public class CubeElementView : UserControl
	{
		private string m_connectionString;
		private string m_mdx;
		private bool m_slicersVisible = true;
		private bool m_graphVisible = false;
		private bool m_viewManagerVisible = false;
		private bool m_cubeExplorerVisible = false;
		private int m_graphType = 0;
		private int m_groupBy = 0;
		private int m_groupOn = 0;
		// button name -> visible
		private Hashtable m_buttons = new Hashtable();

		private Label m_header;
		private TextBox m_query;
		private Label m_slicers;
		private Label m_graph;
		private Label m_viewManager;
		private Label m_cubeExplorer;

		public CubeElementView(string connectionString, string mdx)
		{
			m_connectionString = (connectionString == null) ? String.Empty : connectionString;
			m_mdx = (mdx == null) ? String.Empty : mdx;

			m_query = new TextBox();
			m_query.Multiline = true;
			m_query.ReadOnly = true;
			m_query.TabStop = false;
			m_query.Dock = DockStyle.Fill;
			m_query.Text = m_mdx;
			this.Controls.Add(m_query);
			m_header = AddPane(m_connectionString, DockStyle.Top, 24);
			m_graph = AddPane(String.Empty, DockStyle.Bottom, 80);
			m_viewManager = AddPane("View manager", DockStyle.Left, 130);
			m_cubeExplorer = AddPane("Cube explorer", DockStyle.Right, 150);
			m_slicers = AddPane("Slicers", DockStyle.Top, 28);
			UpdatePanes();
		}

		private Label AddPane(string text, DockStyle dock, int size)
		{
			Label pane = new Label();
			pane.Text = text;
			pane.Dock = dock;
			pane.Size = new Size(size, size);
			pane.BorderStyle = BorderStyle.FixedSingle;
			pane.TextAlign = ContentAlignment.TopLeft;
			this.Controls.Add(pane);
			return pane;
		}

		private void UpdatePanes()
		{
			m_slicers.Visible = m_slicersVisible;
			m_graph.Visible = m_graphVisible;
			m_viewManager.Visible = m_viewManagerVisible;
			m_cubeExplorer.Visible = m_cubeExplorerVisible;
			m_graph.Text = String.Format("Graph type {0}, group by {1} on {2}", m_graphType, m_groupBy, m_groupOn);
		}

		public Color ColunmHeaderColor
		{
			get { return m_header.BackColor; }
			set { m_header.BackColor = value; }
		}

		public bool SlicersVisible
		{
			get { return m_slicersVisible; }
			set { m_slicersVisible = value; UpdatePanes(); }
		}

		public bool GraphVisible
		{
			get { return m_graphVisible; }
			set { m_graphVisible = value; UpdatePanes(); }
		}

		public bool ViewManagerVisible
		{
			get { return m_viewManagerVisible; }
			set { m_viewManagerVisible = value; UpdatePanes(); }
		}

		public bool CubeExplorerVisible
		{
			get { return m_cubeExplorerVisible; }
		}

		public int TypeOfGraph
		{
			get { return m_graphType; }
			set { m_graphType = value; UpdatePanes(); }
		}

		public bool SetGraphOptions(int graphType, int groupBy, int groupOn)
		{
			m_graphType = graphType;
			m_groupBy = groupBy;
			m_groupOn = groupOn;
			UpdatePanes();
			return true;
		}

		public bool ShowCubeExplorer(bool bUseCurrentView)
		{
			m_cubeExplorerVisible = true;
			UpdatePanes();
			return true;
		}

		public void HideCubeExplorer()
		{
			m_cubeExplorerVisible = false;
			UpdatePanes();
		}

		public bool SetButtonVisible(string strButton, bool bVisible)
		{
			m_buttons[strButton] = bVisible;
			return true;
		}

		public bool ShowMdx()
		{
			MessageBox.Show(this, m_mdx, "MDX");
			return true;
		}

		// These need the cube's cells from the OLAP server.
		public bool Filter() { return false; }
		public bool Pivot() { return false; }
		public bool ShowLayout() { return false; }
		public bool Print() { return false; }
		public bool PrintPreview() { return false; }
		public bool ExportToExcel() { return false; }
		public string ExportCVSFile() { return String.Empty; }
		public string ExportGARRETRAReport() { return String.Empty; }

		public string GetViewXML()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement view = doc.CreateElement("CubeView");
			doc.AppendChild(view);
			view.SetAttribute("connection", m_connectionString);
			view.SetAttribute("mdx", m_mdx);
			view.SetAttribute("slicers", XmlConvert.ToString(m_slicersVisible));
			view.SetAttribute("graph", XmlConvert.ToString(m_graphVisible));
			view.SetAttribute("viewManager", XmlConvert.ToString(m_viewManagerVisible));
			view.SetAttribute("cubeExplorer", XmlConvert.ToString(m_cubeExplorerVisible));
			view.SetAttribute("graphType", XmlConvert.ToString(m_graphType));
			view.SetAttribute("groupBy", XmlConvert.ToString(m_groupBy));
			view.SetAttribute("groupOn", XmlConvert.ToString(m_groupOn));
			foreach (DictionaryEntry button in m_buttons)
			{
				XmlElement b = doc.CreateElement("Button");
				b.SetAttribute("name", (string)button.Key);
				b.SetAttribute("visible", XmlConvert.ToString((bool)button.Value));
				view.AppendChild(b);
			}
			return doc.OuterXml;
		}

		public void ReadSerializationData(XmlNode savedState)
		{
			XmlElement view = FindView(savedState);
			if (view == null)
				return;
			m_slicersVisible = XmlConvert.ToBoolean(view.GetAttribute("slicers"));
			m_graphVisible = XmlConvert.ToBoolean(view.GetAttribute("graph"));
			m_viewManagerVisible = XmlConvert.ToBoolean(view.GetAttribute("viewManager"));
			m_cubeExplorerVisible = XmlConvert.ToBoolean(view.GetAttribute("cubeExplorer"));
			m_graphType = XmlConvert.ToInt32(view.GetAttribute("graphType"));
			m_groupBy = XmlConvert.ToInt32(view.GetAttribute("groupBy"));
			m_groupOn = XmlConvert.ToInt32(view.GetAttribute("groupOn"));
			m_buttons.Clear();
			foreach (XmlElement b in view.SelectNodes("Button"))
				m_buttons[b.GetAttribute("name")] = XmlConvert.ToBoolean(b.GetAttribute("visible"));
			UpdatePanes();
		}

		public static bool GetSavedConnectionFromXml(XmlDocument doc, out string connectionString, out string mdx)
		{
			XmlElement view = FindView(doc);
			connectionString = (view == null) ? String.Empty : view.GetAttribute("connection");
			mdx = (view == null) ? String.Empty : view.GetAttribute("mdx");
			return connectionString.Length > 0;
		}

		private static XmlElement FindView(XmlNode node)
		{
			return (node == null) ? null : node.SelectSingleNode("descendant-or-self::CubeView") as XmlElement;
		}
	}
}
