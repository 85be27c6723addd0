/*
 * A wizard page for the libraries the code uses. BeforeDisplay copies Settings.AppendLibref and
 * each LibrefWrapper in Settings.LibrefData into the check box and the checked list.
 * updateControls then shows the selected library's LIBNAME statement and whether it is the user's
 * own. Each handler writes one change straight back into the wrapper or the settings and fires
 * UpdateCode so the wizard regenerates the code. m_loading is raised while the page fills its own
 * controls, so the change events that filling raises write nothing back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GARRETRA.EG.StoredProcessIntrNetCommon;
using GARRETRA.EG.StoredProcesses.Misc;
using static GARRETRA.BI.StoredProcess.Validate;

namespace GARRETRA.EG.StoredProcesses.UI.Pages
{
	/// <summary>
	/// The libraries the code reads and writes (Settings.LibrefData). A checked library has its
	/// LIBNAME statement put in the code; the statement is the one the server gives, or one the
	/// user writes.
	/// </summary>
	internal class Libref : BasePage
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.CheckBox ckbxAppendLibrefs;
		private System.Windows.Forms.CheckedListBox lstLibrefs;
		private System.Windows.Forms.CheckBox ckbxUseCustomStatement;
		private System.Windows.Forms.TextBox txtStatement;
		/// <summary>
		/// True while the page sets its own controls; every handler except SelectedIndexChanged
		/// returns at once while it is set.
		/// </summary>
		private bool m_loading;

		string r(string key)
		{
			return SR.GetString(key);
		}

		internal Libref(StpIntrnetCommon commonApp) : base(commonApp, EValidationFlag.None)
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		public override void BeforeDisplay()
		{
			base.BeforeDisplay();

			m_loading = true;
			ckbxAppendLibrefs.Checked = m_commonApp.Settings.AppendLibref;
			lstLibrefs.Items.Clear();
			foreach (LibrefWrapper lw in m_commonApp.Settings.LibrefData)
			{
				lstLibrefs.Items.Add(lw, lw.IncludeLibref);
			}
			m_loading = false;
			// Selecting the first library runs updateControls through SelectedIndexChanged; the
			// call below also covers an empty list, where the statement box is cleared.
			if (lstLibrefs.Items.Count > 0)
				lstLibrefs.SelectedIndex = 0;
			updateControls();
		}

		private LibrefWrapper SelectedLibref
		{
			get { return lstLibrefs.SelectedItem as LibrefWrapper; }
		}

		private void updateControls()
		{
			m_loading = true;
			lstLibrefs.Enabled = ckbxAppendLibrefs.Checked;
			LibrefWrapper lw = SelectedLibref;
			// A built-in library never gets a custom statement, and nothing is editable while
			// appending is off.
			ckbxUseCustomStatement.Enabled = ckbxAppendLibrefs.Checked && lw != null && !lw.GARRETRABuiltInLibrary;
			ckbxUseCustomStatement.Checked = lw != null && lw.UseCustomLibnameStatement;
			txtStatement.ReadOnly = !ckbxUseCustomStatement.Checked || !ckbxUseCustomStatement.Enabled;
			txtStatement.Text = (lw == null || lw.LibnameStatement == null) ? String.Empty : lw.LibnameStatement;
			m_loading = false;
		}

		private void ckbxAppendLibrefs_CheckedChanged(object sender, EventArgs e)
		{
			if (m_loading)
				return;
			m_commonApp.Settings.AppendLibref = ckbxAppendLibrefs.Checked;
			updateControls();
			FireStateChanged(this, EPageStateChangeType.UpdateCode);
		}

		/// <summary>
		/// ItemCheck fires before the item's check state changes, so the new state is read from
		/// e.NewValue rather than from the list.
		/// </summary>
		private void lstLibrefs_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (m_loading)
				return;
			((LibrefWrapper)lstLibrefs.Items[e.Index]).IncludeLibref = (e.NewValue == CheckState.Checked);
			FireStateChanged(this, EPageStateChangeType.UpdateCode);
		}

		private void lstLibrefs_SelectedIndexChanged(object sender, EventArgs e)
		{
			updateControls();
		}

		private void ckbxUseCustomStatement_CheckedChanged(object sender, EventArgs e)
		{
			if (m_loading || SelectedLibref == null)
				return;
			SelectedLibref.UseCustomLibnameStatement = ckbxUseCustomStatement.Checked;
			updateControls();
			FireStateChanged(this, EPageStateChangeType.UpdateCode);
		}

		private void txtStatement_TextChanged(object sender, EventArgs e)
		{
			// Text is kept only while the selected library uses its custom statement.
			if (m_loading || SelectedLibref == null || !SelectedLibref.UseCustomLibnameStatement)
				return;
			SelectedLibref.CustomLibnameStatement = txtStatement.Text;
			FireStateChanged(this, EPageStateChangeType.UpdateCode);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ckbxAppendLibrefs = new System.Windows.Forms.CheckBox();
			this.lstLibrefs = new System.Windows.Forms.CheckedListBox();
			this.ckbxUseCustomStatement = new System.Windows.Forms.CheckBox();
			this.txtStatement = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// ckbxAppendLibrefs
			// 
			this.ckbxAppendLibrefs.Location = new System.Drawing.Point(8, 8);
			this.ckbxAppendLibrefs.Name = "ckbxAppendLibrefs";
			this.ckbxAppendLibrefs.Size = new System.Drawing.Size(440, 20);
			this.ckbxAppendLibrefs.TabIndex = 0;
			this.ckbxAppendLibrefs.Text = r("&Include LIBNAME statements for these libraries:");
			this.ckbxAppendLibrefs.CheckedChanged += new System.EventHandler(this.ckbxAppendLibrefs_CheckedChanged);
			// 
			// lstLibrefs
			// 
			this.lstLibrefs.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.lstLibrefs.CheckOnClick = true;
			this.lstLibrefs.Location = new System.Drawing.Point(8, 32);
			this.lstLibrefs.Name = "lstLibrefs";
			this.lstLibrefs.Size = new System.Drawing.Size(440, 120);
			this.lstLibrefs.TabIndex = 1;
			this.lstLibrefs.ItemCheck += new ItemCheckEventHandler(this.lstLibrefs_ItemCheck);
			this.lstLibrefs.SelectedIndexChanged += new System.EventHandler(this.lstLibrefs_SelectedIndexChanged);
			// 
			// ckbxUseCustomStatement
			// 
			this.ckbxUseCustomStatement.Location = new System.Drawing.Point(8, 160);
			this.ckbxUseCustomStatement.Name = "ckbxUseCustomStatement";
			this.ckbxUseCustomStatement.Size = new System.Drawing.Size(440, 20);
			this.ckbxUseCustomStatement.TabIndex = 2;
			this.ckbxUseCustomStatement.Text = r("&Use this LIBNAME statement:");
			this.ckbxUseCustomStatement.CheckedChanged += new System.EventHandler(this.ckbxUseCustomStatement_CheckedChanged);
			// 
			// txtStatement
			// 
			this.txtStatement.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.txtStatement.Location = new System.Drawing.Point(8, 184);
			this.txtStatement.Multiline = true;
			this.txtStatement.Name = "txtStatement";
			this.txtStatement.ScrollBars = ScrollBars.Vertical;
			this.txtStatement.Size = new System.Drawing.Size(440, 100);
			this.txtStatement.TabIndex = 3;
			this.txtStatement.TextChanged += new System.EventHandler(this.txtStatement_TextChanged);
			// 
			// Libref
			// 
			this.Controls.Add(this.ckbxAppendLibrefs);
			this.Controls.Add(this.lstLibrefs);
			this.Controls.Add(this.ckbxUseCustomStatement);
			this.Controls.Add(this.txtStatement);
			this.Name = "Libref";
			this.Size = new System.Drawing.Size(456, 296);
			this.Title = r("Libraries");
			this.PageDescription = r("Choose the LIBNAME statements that the code needs.");
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
