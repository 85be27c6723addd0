using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.SharedUI
{
	/// <summary>
	/// Asks which drop positions an item takes. AllowedPositions starts with all of them; the
	/// handler removes those it refuses.
	/// </summary>
	public class QueryAllowedPositionsEventArgs : EventArgs
	{
		private TreeListViewItem m_HighlightNode;
		private TreeViewDropPositions m_AllowedPositions;

		public QueryAllowedPositionsEventArgs(TreeListViewItem highlightNode, TreeViewDropPositions allowedPositions)
		{
			m_HighlightNode = highlightNode;
			m_AllowedPositions = allowedPositions;
		}

		/// <summary>The item under the mouse.</summary>
		public TreeListViewItem HighlightNode
		{
			get { return m_HighlightNode; }
		}

		public TreeViewDropPositions AllowedPositions
		{
			get { return m_AllowedPositions; }
			set { m_AllowedPositions = value; }
		}
	}

	public delegate void QueryAllowedPositionsEventHandler(object sender, QueryAllowedPositionsEventArgs e);

	/// <summary>
	/// Shows, while something is dragged over a TreeListView, where it would land: a line above or
	/// below the item under the mouse, or the item itself highlighted for a drop into it. A point
	/// within EdgeSensitivityOnTop pixels of the item's top means above, within
	/// EdgeSensitivityAtBottom pixels of its bottom means below (-1 turns an edge off); anywhere
	/// else means into it. QueryAllowedPositionsForNode lets the owner refuse positions.
	/// </summary>
	public class TreeListViewDragHighlightTracker
	{
		private TreeListView m_Tree;
		private TreeListViewItem m_HighlightNode;
		private TreeViewDropPositions m_DropPosition = TreeViewDropPositions.None;
		private Color m_SavedBackColor;
		private Color m_SavedForeColor;
		private int m_EdgeSensitivityOnTop = 4;
		private int m_EdgeSensitivityAtBottom = 4;

		public event QueryAllowedPositionsEventHandler QueryAllowedPositionsForNode;

		public TreeListViewDragHighlightTracker(TreeListView tree)
		{
			m_Tree = tree;
			m_Tree.Paint += new PaintEventHandler(Tree_Paint);
		}

		public int EdgeSensitivityOnTop
		{
			get { return m_EdgeSensitivityOnTop; }
			set { m_EdgeSensitivityOnTop = value; }
		}

		public int EdgeSensitivityAtBottom
		{
			get { return m_EdgeSensitivityAtBottom; }
			set { m_EdgeSensitivityAtBottom = value; }
		}

		/// <summary>The item highlighted, or null.</summary>
		public TreeListViewItem HighlightNode
		{
			get { return m_HighlightNode; }
		}

		/// <summary>Where a drop would land on the highlighted item.</summary>
		public TreeViewDropPositions DropPosition
		{
			get { return m_DropPosition; }
		}

		/// <summary>
		/// Highlights the item for the point (client coordinates) and returns the position it
		/// gives, or 0 (None) when the item takes nothing there.
		/// </summary>
		public int SetHighlightNode(TreeListViewItem node, Point clientPoint)
		{
			if (node == null)
			{
				ClearHighlightNode();
				return 0;
			}
			QueryAllowedPositionsEventArgs e = new QueryAllowedPositionsEventArgs(node,
				TreeViewDropPositions.Top | TreeViewDropPositions.Bottom | TreeViewDropPositions.Inside);
			if (QueryAllowedPositionsForNode != null)
				QueryAllowedPositionsForNode(this, e);
			TreeViewDropPositions allowed = e.AllowedPositions;

			Rectangle bounds = node.Bounds;
			TreeViewDropPositions position = TreeViewDropPositions.None;
			if (m_EdgeSensitivityOnTop >= 0 && clientPoint.Y - bounds.Top < m_EdgeSensitivityOnTop
				&& (allowed & TreeViewDropPositions.Top) != 0)
				position = TreeViewDropPositions.Top;
			else if (m_EdgeSensitivityAtBottom >= 0 && bounds.Bottom - clientPoint.Y <= m_EdgeSensitivityAtBottom
				&& (allowed & TreeViewDropPositions.Bottom) != 0)
				position = TreeViewDropPositions.Bottom;
			else if ((allowed & TreeViewDropPositions.Inside) != 0)
				position = TreeViewDropPositions.Inside;

			if (position == TreeViewDropPositions.None)
			{
				ClearHighlightNode();
				return 0;
			}
			if (node != m_HighlightNode || position != m_DropPosition)
			{
				ClearHighlightNode();
				m_HighlightNode = node;
				m_DropPosition = position;
				if (position == TreeViewDropPositions.Inside)
				{
					m_SavedBackColor = node.BackColor;
					m_SavedForeColor = node.ForeColor;
					node.BackColor = SystemColors.Highlight;
					node.ForeColor = SystemColors.HighlightText;
				}
				m_Tree.Invalidate(bounds);
			}
			return (int)position;
		}

		/// <summary>Takes the highlight off.</summary>
		public void ClearHighlightNode()
		{
			if (m_HighlightNode == null)
				return;
			if (m_DropPosition == TreeViewDropPositions.Inside)
			{
				m_HighlightNode.BackColor = m_SavedBackColor;
				m_HighlightNode.ForeColor = m_SavedForeColor;
			}
			m_Tree.Invalidate(m_HighlightNode.Bounds);
			m_HighlightNode = null;
			m_DropPosition = TreeViewDropPositions.None;
		}

		/// <summary>Draws the line above or below the highlighted item.</summary>
		private void Tree_Paint(object sender, PaintEventArgs e)
		{
			if (m_HighlightNode == null || m_HighlightNode.TreeListView != m_Tree)
				return;
			Rectangle bounds = m_HighlightNode.Bounds;
			int y;
			if (m_DropPosition == TreeViewDropPositions.Top)
				y = bounds.Top;
			else if (m_DropPosition == TreeViewDropPositions.Bottom)
				y = bounds.Bottom - 1;
			else
				return;
			using (Pen pen = new Pen(SystemColors.WindowText, 2))
				e.Graphics.DrawLine(pen, bounds.Left, y, bounds.Right, y);
		}
	}
}
