using System;
using System.Collections;

namespace GARRETRA.Shared
{
	/// <summary>A node of a DataTree. Its data and links are reached through the tree.</summary>
	public class DataTreeNode
	{
		internal object Data;
		internal DataTreeNode Parent;
		internal ArrayList Children = new ArrayList();

		internal DataTreeNode(object data)
		{
			Data = data;
		}
	}

	/// <summary>
	/// A tree of data items, worked on through its nodes: insert, walk (first child, next sibling,
	/// parent), read the item and delete.
	/// </summary>
	public class DataTree
	{
		private ArrayList m_Roots = new ArrayList();

		public DataTree()
		{
		}

		/// <summary>Adds an item at the end of the top level.</summary>
		public DataTreeNode InsertItem(object data)
		{
			return InsertItem(data, null, null);
		}

		/// <summary>Adds an item at the end of the parent's children (the top level for null).</summary>
		public DataTreeNode InsertItem(object data, DataTreeNode parent)
		{
			return InsertItem(data, parent, null);
		}

		/// <summary>
		/// Adds an item under parent (the top level for null), just after insertAfter, or at the
		/// end when insertAfter is null.
		/// </summary>
		public DataTreeNode InsertItem(object data, DataTreeNode parent, DataTreeNode insertAfter)
		{
			DataTreeNode node = new DataTreeNode(data);
			node.Parent = parent;
			ArrayList siblings = SiblingsOf(parent);
			int index = insertAfter == null ? -1 : siblings.IndexOf(insertAfter);
			if (index < 0)
				siblings.Add(node);
			else
				siblings.Insert(index + 1, node);
			return node;
		}

		public object GetItemData(DataTreeNode node)
		{
			return node == null ? null : node.Data;
		}

		/// <summary>The first child of the node (the first top-level item for null), or null.</summary>
		public DataTreeNode GetChildItem(DataTreeNode node)
		{
			ArrayList children = SiblingsOf(node);
			if (children.Count == 0)
				return null;
			return (DataTreeNode)children[0];
		}

		/// <summary>The sibling after the node, or null.</summary>
		public DataTreeNode GetNextSiblingItem(DataTreeNode node)
		{
			if (node == null)
				return null;
			ArrayList siblings = SiblingsOf(node.Parent);
			int index = siblings.IndexOf(node);
			return index >= 0 && index + 1 < siblings.Count ? (DataTreeNode)siblings[index + 1] : null;
		}

		public DataTreeNode GetParentItem(DataTreeNode node)
		{
			return node == null ? null : node.Parent;
		}

		public bool ItemHasChildren(DataTreeNode node)
		{
			return node != null && node.Children.Count > 0;
		}

		public void DeleteAllItems()
		{
			m_Roots.Clear();
		}

		/// <summary>Deletes the node and puts its children in its place under its parent.</summary>
		public void DeleteParent(DataTreeNode node)
		{
			ArrayList siblings = SiblingsOf(node.Parent);
			int index = siblings.IndexOf(node);
			if (index < 0)
				return;
			siblings.RemoveAt(index);
			foreach (DataTreeNode child in node.Children)
				child.Parent = node.Parent;
			siblings.InsertRange(index, node.Children);
			node.Children = new ArrayList();
			node.Parent = null;
		}

		private ArrayList SiblingsOf(DataTreeNode parent)
		{
			return parent == null ? m_Roots : parent.Children;
		}
	}
}
