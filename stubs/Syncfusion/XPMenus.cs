// Stand-in for the XPMenus popup menus (PopupMenu, ParentBarItem, BarItem) of a paid WinForms
// control library. Only the members that 017's pages and parameter editor set are here; a
// PopupMenu shows its items as a WinForms ContextMenuStrip and a click raises the item's Click.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
}

namespace Syncfusion.Windows.Forms.Tools
{
}

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
	public enum PaintStyle { Default }

	public enum ParentBarItemStyle { Default }

	/// <summary>A menu entry: text, image, shortcut, state and a Click event.</summary>
	public class MenuItemBase : Component
	{
		public string Text { get; set; } = String.Empty;
		public bool Enabled { get; set; } = true;
		public bool Visible { get; set; } = true;
		public bool Checked { get; set; }
		public int ImageIndex { get; set; } = -1;
		public ImageList ImageList { get; set; }
		public string ID { get; set; } = String.Empty;
		public int CategoryIndex { get; set; } = -1;
		public int MenuID { get; set; }
		public bool IsRecentlyUsedItem { get; set; } = true;
		public PaintStyle PaintStyle { get; set; }
		public Shortcut Shortcut { get; set; }
		public string ShortcutText { get; set; } = String.Empty;
		public string Tooltip { get; set; } = String.Empty;

		public event EventHandler Click;

		internal void PerformClick()
		{
			if (Click != null)
				Click(this, EventArgs.Empty);
		}

		/// <summary>The WinForms item that shows this entry.</summary>
		internal virtual ToolStripItem CreateItem()
		{
			ToolStripMenuItem item = new ToolStripMenuItem(Text);
			item.Enabled = Enabled;
			item.Visible = Visible;
			item.Checked = Checked;
			item.ToolTipText = Tooltip;
			item.ShortcutKeyDisplayString = ShortcutText;
			if (ImageList != null && ImageIndex >= 0 && ImageIndex < ImageList.Images.Count)
				item.Image = ImageList.Images[ImageIndex];
			item.Click += delegate { PerformClick(); };
			return item;
		}
	}

	public class BarItem : MenuItemBase
	{
	}

	/// <summary>An entry that holds other entries (Items or MenuItems); shown as a submenu.</summary>
	public class ParentBarItem : BarItem
	{
		public ArrayList Items { get; } = new ArrayList();
		public ArrayList MenuItems { get { return Items; } }
		/// <summary>Indexes of the items that a separator line comes before.</summary>
		public ArrayList SeparatorIndices { get; } = new ArrayList();
		public bool CloseOnClick { get; set; } = true;
		public ParentBarItemStyle ParentStyle { get; set; }
		public bool UsePartialMenus { get; set; }
		public Size PopupMenuSize { get; set; }

		internal void AddItemsTo(ToolStripItemCollection target)
		{
			for (int i = 0; i < Items.Count; i++)
			{
				if (SeparatorIndices.Contains(i) && i > 0)
					target.Add(new ToolStripSeparator());
				target.Add(((MenuItemBase)Items[i]).CreateItem());
			}
		}

		internal override ToolStripItem CreateItem()
		{
			ToolStripMenuItem item = (ToolStripMenuItem)base.CreateItem();
			AddItemsTo(item.DropDownItems);
			return item;
		}
	}

	/// <summary>A popup menu of the entries of its ParentBarItem (or of its MenuItems).</summary>
	public class PopupMenu : Component
	{
		public PopupMenu(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		public ParentBarItem ParentBarItem { get; set; }
		public ArrayList MenuItems { get; } = new ArrayList();
		public bool AutoSize { get; set; } = true;

		public void Show(Control control, Point location)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			if (ParentBarItem != null)
				ParentBarItem.AddItemsTo(menu.Items);
			foreach (MenuItemBase item in MenuItems)
			{
				// A parent entry put straight into the menu is the menu's root: its entries show.
				ParentBarItem parent = item as ParentBarItem;
				if (parent != null)
					parent.AddItemsTo(menu.Items);
				else
					menu.Items.Add(item.CreateItem());
			}
			menu.Closed += delegate { control.BeginInvoke((MethodInvoker)menu.Dispose); };
			menu.Show(control, location);
		}
	}
}
