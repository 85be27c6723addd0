/*
 * Fills a modal form from the edited group and its place in the tree, then returns the user's
 * choices through properties that are read after OK. The constructor builds the parent list once.
 * With nesting, it walks the tree depth first from the top group and indents each entry by its
 * depth. Without nesting, the list holds only the top group and stays disabled. OK stays disabled
 * until the name has a non-blank character.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using GARRETRA.BI.StoredProcess.Parameters.DesignTime;
using GARRETRA.EG.StoredProcessIntrNetCommon;

namespace GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs
{
	/// <summary>
	/// Names a parameter group, says whether users see it and whether it is for experts, and,
	/// when groups may nest, picks the group it goes in (never the edited group or one inside it).
	/// </summary>
	internal class GroupEditor : Form
	{
		private TextBox txtName;
		private ComboBox cbxParent;
		private CheckBox ckbxVisible;
		private CheckBox ckbxExpert;
		private Button btnOK;

		internal GroupEditor(StpIntrnetCommon commonApp, ParameterGroup parentGroup, ParameterGroup editGroup, bool isNewGroup, bool allowNesting)
		{
			Label lblName = new Label();
			lblName.Text = SR.GetString("&Group name:");
			lblName.SetBounds(12, 12, 336, 16);
			txtName = new TextBox();
			txtName.SetBounds(12, 30, 336, 20);
			// A blank or all-space name keeps OK disabled. Setting GroupName to a non-blank name
			// after construction also runs this handler, so a prefilled name enables OK.
			txtName.TextChanged += delegate { btnOK.Enabled = txtName.Text.Trim().Length > 0; };
			Label lblParent = new Label();
			lblParent.Text = SR.GetString("&Parent group:");
			lblParent.SetBounds(12, 58, 336, 16);
			cbxParent = new ComboBox();
			cbxParent.DropDownStyle = ComboBoxStyle.DropDownList;
			cbxParent.SetBounds(12, 76, 336, 21);
			ckbxVisible = new CheckBox();
			ckbxVisible.Text = SR.GetString("&Visible");
			ckbxVisible.SetBounds(12, 106, 160, 20);
			ckbxVisible.Checked = true;
			ckbxExpert = new CheckBox();
			ckbxExpert.Text = SR.GetString("&Expert");
			ckbxExpert.SetBounds(180, 106, 160, 20);
			btnOK = new Button();
			btnOK.Text = SR.GetString("OK");
			btnOK.DialogResult = DialogResult.OK;
			btnOK.SetBounds(192, 140, 75, 24);
			btnOK.Enabled = false;
			Button btnCancel = new Button();
			btnCancel.Text = SR.GetString("Cancel");
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.SetBounds(273, 140, 75, 24);
			Controls.AddRange(new Control[] { lblName, txtName, lblParent, cbxParent, ckbxVisible, ckbxExpert, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(360, 176);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = SR.GetString(isNewGroup ? "New Group" : "Edit Group");

			// Without nesting every group sits in the top group.
			ParameterGroup root = commonApp.ParameterGroup;
			// addGroups returns at editGroup before visiting its children, so the edited group's
			// whole subtree is left out. Example: with top T holding A, and A holding B, editing A
			// lists only T, so a group can never be placed inside itself.
			if (allowNesting)
				addGroups(root, editGroup, 0);
			else
				cbxParent.Items.Add(new GroupItem(root, 0));
			foreach (GroupItem item in cbxParent.Items)
			{
				// Items are matched by reference. The top group is the target unless nesting is on
				// and a parent was given. If the wanted parent is not in the list, nothing is
				// selected, and the next step falls back to the first item.
				if (item.Group == (allowNesting && parentGroup != null ? parentGroup : root))
					cbxParent.SelectedItem = item;
			}
			if (cbxParent.SelectedIndex < 0 && cbxParent.Items.Count > 0)
				cbxParent.SelectedIndex = 0;
			// The list is enabled only when nesting is allowed and there is more than one choice.
			cbxParent.Enabled = allowNesting && cbxParent.Items.Count > 1;
		}

		private void addGroups(ParameterGroup group, ParameterGroup excluded, int level)
		{
			if (group == excluded)
				return;
			cbxParent.Items.Add(new GroupItem(group, level));
			for (int i = 0; i < group.ParameterGroups.Count; i++)
				addGroups(group.ParameterGroups[i], excluded, level + 1);
		}

		internal string GroupName
		{
			get { return txtName.Text.Trim(); }
			set { txtName.Text = value; }
		}

		internal bool IsVisible
		{
			get { return ckbxVisible.Checked; }
			set { ckbxVisible.Checked = value; }
		}

		internal bool IsExpert
		{
			get { return ckbxExpert.Checked; }
			set { ckbxExpert.Checked = value; }
		}

		/// <summary>
		/// Null when nothing is selected, which happens when the list is empty.
		/// </summary>
		internal ParameterGroup ParentGroup
		{
			get { return cbxParent.SelectedItem == null ? null : ((GroupItem)cbxParent.SelectedItem).Group; }
		}

		private sealed class GroupItem
		{
			internal readonly ParameterGroup Group;
			private readonly int m_level;

			internal GroupItem(ParameterGroup group, int level)
			{
				Group = group;
				m_level = level;
			}

			public override string ToString()
			{
				// Uses four spaces per level, so a group two levels below the top shows eight
				// spaces before its label.
				return new String(' ', 4 * m_level) + Group.Label;
			}
		}
	}
}
