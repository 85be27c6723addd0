using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.SharedUI
{
	/// <summary>Where a dragged item may land on an item of a TreeListView.</summary>
	[Flags]
	public enum TreeViewDropPositions
	{
		None = 0,
		/// <summary>Above the item, as its sibling.</summary>
		Top = 0x1,
		/// <summary>Below the item, as its sibling.</summary>
		Bottom = 0x2,
		/// <summary>Into the item, as its child.</summary>
		Inside = 0x4
	}

	/// <summary>Handed to BeforeExpand and BeforeCollapse; Cancel keeps the item as it is.</summary>
	public class TreeListViewCancelEventArgs : CancelEventArgs
	{
	}

	public delegate void TreeListViewCancelEventHandler(object sender, TreeListViewCancelEventArgs e);

	/// <summary>
	/// A list view in details view whose rows form a tree: each TreeListViewItem holds child items,
	/// shown indented under it while it is expanded. Items holds the top-level items; the rows of
	/// the list are the items that are visible (whose parents are all expanded), in tree order.
	/// Clicking an item's image, or the Left/Right keys, collapse and expand it.
	/// </summary>
	public class TreeListView : ListView
	{
		private TreeListViewItemCollection m_Items;
		private int m_UpdateCount;
		private bool m_RowsDirty;

		public event TreeListViewCancelEventHandler BeforeExpand;
		public event TreeListViewCancelEventHandler BeforeCollapse;

		public TreeListView()
		{
			m_Items = new TreeListViewItemCollection(this, null);
			View = View.Details;
			FullRowSelect = true;
		}

		/// <summary>The top-level items of the tree.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new TreeListViewItemCollection Items
		{
			get { return m_Items; }
		}

		/// <summary>The number of rows shown: the items that are visible.</summary>
		[Browsable(false)]
		public int ItemsCount
		{
			get { return base.Items.Count; }
		}

		/// <summary>The item of the row at the given index.</summary>
		public TreeListViewItem GetTreeListViewItemFromIndex(int index)
		{
			return (TreeListViewItem)base.Items[index];
		}

		/// <summary>The item of the row at the given point (client coordinates), or null.</summary>
		public TreeListViewItem GetItemAt(Point point)
		{
			return base.GetItemAt(point.X, point.Y) as TreeListViewItem;
		}

		/// <summary>The items of the rows selected, in row order.</summary>
		[Browsable(false)]
		public new SelectedTreeListViewItemCollection SelectedItems
		{
			get
			{
				ArrayList list = new ArrayList();
				foreach (ListViewItem item in base.SelectedItems)
					list.Add(item);
				return new SelectedTreeListViewItemCollection(list);
			}
		}

		/// <summary>Holds back the rows until EndUpdate, while many items are added.</summary>
		public new void BeginUpdate()
		{
			m_UpdateCount++;
			base.BeginUpdate();
		}

		public new void EndUpdate()
		{
			if (m_UpdateCount > 0)
				m_UpdateCount--;
			if (m_UpdateCount == 0 && m_RowsDirty)
				RebuildRows();
			base.EndUpdate();
		}

		/// <summary>Lays the rows anew from the tree after it changed.</summary>
		internal void TreeChanged()
		{
			m_RowsDirty = true;
			if (m_UpdateCount == 0)
				RebuildRows();
		}

		private void RebuildRows()
		{
			m_RowsDirty = false;
			ArrayList rows = new ArrayList();
			foreach (TreeListViewItem item in m_Items)
				AddVisible(item, 0, rows);
			base.BeginUpdate();
			try
			{
				base.Items.Clear();
				base.Items.AddRange((ListViewItem[])rows.ToArray(typeof(ListViewItem)));
			}
			finally
			{
				base.EndUpdate();
			}
		}

		private static void AddVisible(TreeListViewItem item, int level, ArrayList rows)
		{
			item.IndentCount = level;
			rows.Add(item);
			if (!item.IsExpanded)
				return;
			foreach (TreeListViewItem child in item.Items)
				AddVisible(child, level + 1, rows);
		}

		/// <summary>Raises BeforeExpand or BeforeCollapse; false when a handler cancels.</summary>
		internal bool RaiseBeforeToggle(bool expand)
		{
			TreeListViewCancelEventArgs e = new TreeListViewCancelEventArgs();
			TreeListViewCancelEventHandler handler = expand ? BeforeExpand : BeforeCollapse;
			if (handler != null)
				handler(this, e);
			return !e.Cancel;
		}

		/// <summary>A click on the image or indent of an item with children toggles it.</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			TreeListViewItem item = GetItemAt(new Point(e.X, e.Y));
			if (item == null || item.ChildrenCount == 0 || e.Button != MouseButtons.Left)
				return;
			int imageWidth = SmallImageList != null ? SmallImageList.ImageSize.Width : 16;
			int glyphRight = item.Bounds.Left + (item.IndentCount + 1) * imageWidth;
			if (e.X < glyphRight)
				item.IsExpanded = !item.IsExpanded;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (base.SelectedItems.Count != 1)
				return;
			TreeListViewItem item = (TreeListViewItem)base.SelectedItems[0];
			if ((e.KeyCode == Keys.Right || e.KeyCode == Keys.Add) && !item.IsExpanded && item.ChildrenCount > 0)
			{
				item.Expand();
				e.Handled = true;
			}
			else if ((e.KeyCode == Keys.Left || e.KeyCode == Keys.Subtract) && item.IsExpanded)
			{
				item.Collapse();
				e.Handled = true;
			}
		}
	}

	/// <summary>An item of a TreeListView, with child items of its own.</summary>
	public class TreeListViewItem : ListViewItem
	{
		private TreeListViewItemCollection m_Items;
		private TreeListViewItem m_Parent;
		private TreeListView m_Owner;
		private bool m_IsExpanded;

		public TreeListViewItem(string text) : base(text)
		{
			m_Items = new TreeListViewItemCollection(null, this);
		}

		public TreeListViewItem(string text, int imageIndex) : base(text, imageIndex)
		{
			m_Items = new TreeListViewItemCollection(null, this);
		}

		/// <summary>The child items.</summary>
		public TreeListViewItemCollection Items
		{
			get { return m_Items; }
		}

		/// <summary>The item that holds this one, or null for a top-level item.</summary>
		public TreeListViewItem Parent
		{
			get { return m_Parent; }
		}

		/// <summary>The tree that holds this item, or null while it is in none.</summary>
		public TreeListView TreeListView
		{
			get { return m_Owner; }
		}

		/// <summary>The number of child items.</summary>
		public int ChildrenCount
		{
			get { return m_Items.Count; }
		}

		/// <summary>Whether the child items are shown.</summary>
		public bool IsExpanded
		{
			get { return m_IsExpanded; }
			set
			{
				if (m_IsExpanded == value)
					return;
				if (m_Owner != null && !m_Owner.RaiseBeforeToggle(value))
					return;
				m_IsExpanded = value;
				if (m_Owner != null)
					m_Owner.TreeChanged();
			}
		}

		public void Expand()
		{
			IsExpanded = true;
		}

		public void Collapse()
		{
			IsExpanded = false;
		}

		/// <summary>The item of the row below this one, or null.</summary>
		public TreeListViewItem NextVisibleItem
		{
			get
			{
				if (m_Owner == null || Index < 0 || Index + 1 >= m_Owner.ItemsCount)
					return null;
				return m_Owner.GetTreeListViewItemFromIndex(Index + 1);
			}
		}

		/// <summary>Whether this item holds the given one, directly or further down.</summary>
		public bool IsAParentOf(TreeListViewItem item)
		{
			for (TreeListViewItem p = item == null ? null : item.Parent; p != null; p = p.Parent)
				if (p == this)
					return true;
			return false;
		}

		internal void Attach(TreeListView owner, TreeListViewItem parent)
		{
			m_Parent = parent;
			SetOwner(owner);
		}

		internal void SetOwner(TreeListView owner)
		{
			m_Owner = owner;
			foreach (TreeListViewItem child in m_Items)
				child.SetOwner(owner);
		}
	}

	/// <summary>The child items of a TreeListView or of one of its items.</summary>
	public class TreeListViewItemCollection : IEnumerable
	{
		private ArrayList m_List = new ArrayList();
		private TreeListView m_Tree;
		private TreeListViewItem m_ParentItem;

		internal TreeListViewItemCollection(TreeListView tree, TreeListViewItem parentItem)
		{
			m_Tree = tree;
			m_ParentItem = parentItem;
		}

		private TreeListView Owner
		{
			get { return m_ParentItem != null ? m_ParentItem.TreeListView : m_Tree; }
		}

		public int Count
		{
			get { return m_List.Count; }
		}

		public TreeListViewItem this[int index]
		{
			get { return (TreeListViewItem)m_List[index]; }
		}

		public int Add(TreeListViewItem item)
		{
			int index = m_List.Add(item);
			item.Attach(Owner, m_ParentItem);
			Changed();
			return index;
		}

		public void Clear()
		{
			foreach (TreeListViewItem item in m_List)
				item.Attach(null, null);
			m_List.Clear();
			Changed();
		}

		public IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}

		private void Changed()
		{
			TreeListView owner = Owner;
			if (owner != null)
				owner.TreeChanged();
		}
	}

	/// <summary>The items selected in a TreeListView when it was asked; it is also the data of a drag.</summary>
	public class SelectedTreeListViewItemCollection : IEnumerable
	{
		private ArrayList m_List;

		internal SelectedTreeListViewItemCollection(ArrayList list)
		{
			m_List = list;
		}

		public int Count
		{
			get { return m_List.Count; }
		}

		public TreeListViewItem this[int index]
		{
			get { return (TreeListViewItem)m_List[index]; }
		}

		public bool Contains(TreeListViewItem item)
		{
			return m_List.Contains(item);
		}

		public IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}
	}
}
