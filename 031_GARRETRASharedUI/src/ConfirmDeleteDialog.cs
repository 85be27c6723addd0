/*
 * Builds a fixed-size dialog that lists the selected tree items with all their descendants,
 * indented by depth. The Yes and No buttons carry the DialogResult that closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.SharedUI
{
	/// <summary>
	/// Asks whether the items selected in a TreeListView are to be deleted, listing them (with the
	/// items under them). Closes with Yes or No.
	/// </summary>
	public class ConfirmDeleteDialog : Form
	{
		public ConfirmDeleteDialog(SelectedTreeListViewItemCollection items)
		{
			Text = "Confirm Delete";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(360, 240);

			Label question = new Label();
			question.Location = new Point(12, 12);
			question.Size = new Size(336, 20);
			question.Text = "Are you sure you want to delete the following items?";

			ListBox list = new ListBox();
			list.Location = new Point(12, 36);
			list.Size = new Size(336, 160);
			// Each selected item starts at depth 0, and AddItem adds its subtree.
			foreach (TreeListViewItem item in items)
				AddItem(list, item, 0);

			Button yes = new Button();
			yes.Text = "&Yes";
			yes.DialogResult = DialogResult.Yes;
			yes.Location = new Point(192, 206);
			yes.Size = new Size(75, 24);
			Button no = new Button();
			no.Text = "&No";
			no.DialogResult = DialogResult.No;
			no.Location = new Point(273, 206);
			no.Size = new Size(75, 24);

			Controls.Add(question);
			Controls.Add(list);
			Controls.Add(yes);
			Controls.Add(no);
			// Enter answers Yes and Escape answers No.
			AcceptButton = yes;
			CancelButton = no;
		}

		/// <summary>
		/// Adds the item and then recurses depth-first into its children, indenting four spaces per
		/// level, so a grandchild of a selected item gets eight.
		/// </summary>
		private static void AddItem(ListBox list, TreeListViewItem item, int level)
		{
			list.Items.Add(new string(' ', level * 4) + item.Text);
			foreach (TreeListViewItem child in item.Items)
				AddItem(list, child, level + 1);
		}
	}
}
