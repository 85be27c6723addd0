using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.SharedUI.Panels
{
	/// <summary>The panel that a GARRETRAPanelStack has just shown.</summary>
	public class ActivePanelChangedEventArgs : EventArgs
	{
		private IPage m_CurrentPanel;

		public ActivePanelChangedEventArgs(IPage currentPanel)
		{
			m_CurrentPanel = currentPanel;
		}

		public IPage CurrentPanel
		{
			get { return m_CurrentPanel; }
		}
	}

	/// <summary>
	/// A dialog of panels: the list on the left names each panel (a panel may sit under another),
	/// the panel chosen fills the right, and OK, Cancel and Apply sit below with the help box and
	/// the status bar. Panels are kept in the order added; a hidden page is left out of the list
	/// until it is shown again. Choosing a panel in the list shows it and raises ActivePanelChanged.
	/// </summary>
	public class GARRETRAPanelStack : Form
	{
		public delegate void ActivePanelChangedEventHandler(object sender, ActivePanelChangedEventArgs e);

		/// <summary>Raised after another panel is shown.</summary>
		public event ActivePanelChangedEventHandler ActivePanelChanged;

		protected System.Windows.Forms.Panel _Panel_a1b1;
		protected System.Windows.Forms.Splitter _Splitter_a1b1_a1b2;
		protected System.Windows.Forms.Panel _Panel_a1b2;
		protected System.Windows.Forms.Panel _Panel_a3;
		protected System.Windows.Forms.Label _ContextHelp;
		protected System.Windows.Forms.StatusBar _StatusBar;
		protected System.Windows.Forms.Button _OK;
		protected System.Windows.Forms.Button _Cancel;
		protected System.Windows.Forms.Button _Apply;
		private System.Windows.Forms.TreeView m_PanelList;

		private PanelCollection m_Panels = new PanelCollection();
		/// <summary>The list's node of each panel shown in it.</summary>
		private Hashtable m_Nodes = new Hashtable();
		/// <summary>The parent of each panel (null at the top level).</summary>
		private Hashtable m_Parents = new Hashtable();
		private IPage m_CurrentPanel;
		private bool m_ShowContextHelp = true;
		private bool m_ShowStatusBar = true;

		public GARRETRAPanelStack()
		{
			InitializeComponent();
		}

		/// <summary>The panels, in the order added.</summary>
		[Browsable(false)]
		public PanelCollection Panels
		{
			get { return m_Panels; }
		}

		/// <summary>The panel shown; setting it shows the given panel.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IPage CurrentPanel
		{
			get { return m_CurrentPanel; }
			set { ShowPanel(value); }
		}

		/// <summary>The text of the OK button.</summary>
		[Localizable(true)]
		public string TextOK
		{
			get { return _OK.Text; }
			set { _OK.Text = value; }
		}

		/// <summary>Whether the help box is shown.</summary>
		[DefaultValue(true)]
		public bool ShowContextHelp
		{
			get { return m_ShowContextHelp; }
			set
			{
				m_ShowContextHelp = value;
				_ContextHelp.Visible = value;
			}
		}

		/// <summary>Whether the status bar is shown.</summary>
		[DefaultValue(true)]
		public bool ShowStatusBar
		{
			get { return m_ShowStatusBar; }
			set
			{
				m_ShowStatusBar = value;
				_StatusBar.Visible = value;
			}
		}

		/// <summary>Adds a panel at the top level of the list.</summary>
		public void AddPanel(IPage panel)
		{
			AddPanel(panel, null);
		}

		/// <summary>Adds a panel under the given one in the list (at the top level for null).</summary>
		public void AddPanel(IPage panel, IPage parent)
		{
			m_Panels.Add(panel);
			m_Parents[panel] = parent;
			Page page = panel as Page;
			if (page != null)
			{
				page.PageStateChanged += new PageStateChangedEventHandler(Page_StateChanged);
				page.HiddenChanged += new EventHandler(Page_HiddenChanged);
			}
			RebuildList();
		}

		private static bool IsHidden(IPage panel)
		{
			Page page = panel as Page;
			return page != null && page.Hidden;
		}

		/// <summary>
		/// Lays the list anew: each panel that is not hidden, under its parent (a panel under a
		/// hidden one is left out with it).
		/// </summary>
		private void RebuildList()
		{
			m_PanelList.BeginUpdate();
			m_PanelList.Nodes.Clear();
			m_Nodes.Clear();
			foreach (IPage panel in m_Panels)
			{
				if (IsHidden(panel))
					continue;
				IPage parent = (IPage)m_Parents[panel];
				TreeNode parentNode = parent == null ? null : (TreeNode)m_Nodes[parent];
				if (parent != null && parentNode == null)
					continue;
				TreeNode node = new TreeNode(panel.Title);
				node.Tag = panel;
				if (parentNode != null)
					parentNode.Nodes.Add(node);
				else
					m_PanelList.Nodes.Add(node);
				m_Nodes[panel] = node;
			}
			m_PanelList.ExpandAll();
			m_PanelList.EndUpdate();
			TreeNode current = m_CurrentPanel == null ? null : (TreeNode)m_Nodes[m_CurrentPanel];
			if (current != null)
				m_PanelList.SelectedNode = current;
		}

		private void Page_HiddenChanged(object sender, EventArgs e)
		{
			RebuildList();
			if (m_CurrentPanel != null && !m_Nodes.ContainsKey(m_CurrentPanel) && m_PanelList.Nodes.Count > 0)
				ShowPanel((IPage)m_PanelList.Nodes[0].Tag);
		}

		private void Page_StateChanged(object sender, PageStateChangedEventArgs args)
		{
			OnPageStateChanged(sender, args);
		}

		/// <summary>Called when a panel asks something of the stack (Page.FireStateChanged).</summary>
		protected virtual void OnPageStateChanged(object sender, PageStateChangedEventArgs args)
		{
		}

		private void ShowPanel(IPage panel)
		{
			if (panel == m_CurrentPanel)
				return;
			Control control = panel as Control;
			_Panel_a1b2.SuspendLayout();
			if (m_CurrentPanel != null)
				_Panel_a1b2.Controls.Remove((Control)m_CurrentPanel);
			m_CurrentPanel = panel;
			if (control != null)
			{
				control.Dock = DockStyle.Fill;
				_Panel_a1b2.Controls.Add(control);
				control.Visible = true;
			}
			_Panel_a1b2.ResumeLayout(true);
			TreeNode node = panel == null ? null : (TreeNode)m_Nodes[panel];
			if (node != null && m_PanelList.SelectedNode != node)
				m_PanelList.SelectedNode = node;
			OnActivePanelChanged(new ActivePanelChangedEventArgs(panel));
		}

		protected virtual void OnActivePanelChanged(ActivePanelChangedEventArgs e)
		{
			if (ActivePanelChanged != null)
				ActivePanelChanged(this, e);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (m_CurrentPanel == null && m_PanelList.Nodes.Count > 0)
				ShowPanel((IPage)m_PanelList.Nodes[0].Tag);
		}

		private void PanelList_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (e.Node != null && e.Node.Tag is IPage)
				ShowPanel((IPage)e.Node.Tag);
		}

		/// <summary>The panels of a GARRETRAPanelStack.</summary>
		public class PanelCollection : IEnumerable
		{
			private ArrayList m_List = new ArrayList();

			internal PanelCollection()
			{
			}

			internal void Add(IPage panel)
			{
				m_List.Add(panel);
			}

			public int Count
			{
				get { return m_List.Count; }
			}

			public IPage this[int index]
			{
				get { return (IPage)m_List[index]; }
			}

			public int IndexOf(IPage panel)
			{
				return m_List.IndexOf(panel);
			}

			public IEnumerator GetEnumerator()
			{
				return m_List.GetEnumerator();
			}
		}

		private void InitializeComponent()
		{
			this._Panel_a1b1 = new System.Windows.Forms.Panel();
			this.m_PanelList = new System.Windows.Forms.TreeView();
			this._Splitter_a1b1_a1b2 = new System.Windows.Forms.Splitter();
			this._Panel_a1b2 = new System.Windows.Forms.Panel();
			this._Panel_a3 = new System.Windows.Forms.Panel();
			this._ContextHelp = new System.Windows.Forms.Label();
			this._StatusBar = new System.Windows.Forms.StatusBar();
			this._OK = new System.Windows.Forms.Button();
			this._Cancel = new System.Windows.Forms.Button();
			this._Apply = new System.Windows.Forms.Button();
			this._Panel_a1b1.SuspendLayout();
			this._Panel_a3.SuspendLayout();
			this.SuspendLayout();
			// _Panel_a1b1: the list of panels
			this._Panel_a1b1.Controls.Add(this.m_PanelList);
			this._Panel_a1b1.Dock = DockStyle.Left;
			this._Panel_a1b1.Name = "_Panel_a1b1";
			this._Panel_a1b1.Size = new System.Drawing.Size(160, 360);
			this.m_PanelList.Dock = DockStyle.Fill;
			this.m_PanelList.HideSelection = false;
			this.m_PanelList.Name = "m_PanelList";
			this.m_PanelList.ShowLines = false;
			this.m_PanelList.ShowRootLines = false;
			this.m_PanelList.AfterSelect += new TreeViewEventHandler(this.PanelList_AfterSelect);
			// _Splitter_a1b1_a1b2
			this._Splitter_a1b1_a1b2.Dock = DockStyle.Left;
			this._Splitter_a1b1_a1b2.Name = "_Splitter_a1b1_a1b2";
			this._Splitter_a1b1_a1b2.Size = new System.Drawing.Size(3, 360);
			// _Panel_a1b2: the panel shown
			this._Panel_a1b2.Dock = DockStyle.Fill;
			this._Panel_a1b2.Name = "_Panel_a1b2";
			this._Panel_a1b2.Padding = new Padding(6);
			// _Panel_a3: help, status and buttons
			this._Panel_a3.Controls.Add(this._ContextHelp);
			this._Panel_a3.Controls.Add(this._OK);
			this._Panel_a3.Controls.Add(this._Cancel);
			this._Panel_a3.Controls.Add(this._Apply);
			this._Panel_a3.Controls.Add(this._StatusBar);
			this._Panel_a3.Dock = DockStyle.Bottom;
			this._Panel_a3.Name = "_Panel_a3";
			this._Panel_a3.Size = new System.Drawing.Size(600, 90);
			this._ContextHelp.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this._ContextHelp.BorderStyle = BorderStyle.Fixed3D;
			this._ContextHelp.Location = new System.Drawing.Point(6, 4);
			this._ContextHelp.Name = "_ContextHelp";
			this._ContextHelp.Size = new System.Drawing.Size(588, 36);
			this._StatusBar.Name = "_StatusBar";
			this._StatusBar.Size = new System.Drawing.Size(600, 20);
			this._OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this._OK.DialogResult = DialogResult.OK;
			this._OK.Location = new System.Drawing.Point(356, 44);
			this._OK.Name = "_OK";
			this._OK.Size = new System.Drawing.Size(75, 24);
			this._OK.TabIndex = 1;
			this._OK.Text = "OK";
			this._Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this._Cancel.DialogResult = DialogResult.Cancel;
			this._Cancel.Location = new System.Drawing.Point(437, 44);
			this._Cancel.Name = "_Cancel";
			this._Cancel.Size = new System.Drawing.Size(75, 24);
			this._Cancel.TabIndex = 2;
			this._Cancel.Text = "Cancel";
			this._Apply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this._Apply.Enabled = false;
			this._Apply.Location = new System.Drawing.Point(518, 44);
			this._Apply.Name = "_Apply";
			this._Apply.Size = new System.Drawing.Size(75, 24);
			this._Apply.TabIndex = 3;
			this._Apply.Text = "&Apply";
			// GARRETRAPanelStack
			this.AcceptButton = this._OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this._Cancel;
			this.ClientSize = new System.Drawing.Size(600, 450);
			this.Controls.Add(this._Panel_a1b2);
			this.Controls.Add(this._Splitter_a1b1_a1b2);
			this.Controls.Add(this._Panel_a1b1);
			this.Controls.Add(this._Panel_a3);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GARRETRAPanelStack";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this._Panel_a1b1.ResumeLayout(false);
			this._Panel_a3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
