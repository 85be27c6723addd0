/*
 * A wizard page that edits the application's name, description and keywords. BeforeDisplay copies
 * them into three text boxes with m_loading raised. Each TextChanged handler then writes its box
 * straight back to the application and fires UpdateCode, so the generated header follows every
 * keystroke. Only a name change also fires UpdateButtons, as the name is the field this page
 * validates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GARRETRA.EG.StoredProcessIntrNetCommon;
using static GARRETRA.BI.StoredProcess.Validate;

namespace GARRETRA.EG.StoredProcesses.UI.Pages
{
	/// <summary>
	/// The first page: the name, the description and the keywords (one a line) of the stored
	/// process or IntrNet application. Each edit is written to the application at once and the
	/// wizard is asked to update its buttons and the generated code header.
	/// </summary>
	internal class NameAndDescription : BasePage
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblKeywords;
		private System.Windows.Forms.TextBox txtKeywords;
		private bool m_loading;

		string r(string key)
		{
			return SR.GetString(key);
		}

		internal NameAndDescription(StpIntrnetCommon commonApp)
			: base(commonApp, EValidationFlag.Name)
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

			// Filling the boxes raises TextChanged; m_loading keeps that from writing back.
			m_loading = true;
			// A null name or description shows as an empty box.
			txtName.Text = (m_commonApp.Name == null) ? String.Empty : m_commonApp.Name;
			txtDescription.Text = (m_commonApp.Description == null) ? String.Empty : m_commonApp.Description;
			// Keywords are copied into a string array because the box's Lines takes one; a null
			// list gives no lines.
			string[] keywords = new string[m_commonApp.Keywords == null ? 0 : m_commonApp.Keywords.Count];
			for (int i = 0; i < keywords.Length; i++)
				keywords[i] = m_commonApp.Keywords[i];
			txtKeywords.Lines = keywords;
			m_loading = false;

			txtName.Focus();
		}

		private void txtName_TextChanged(object sender, EventArgs e)
		{
			if (m_loading)
				return;
			m_commonApp.Name = txtName.Text;
			FireStateChanged(this, EPageStateChangeType.UpdateButtons | EPageStateChangeType.UpdateCode);
		}

		private void txtDescription_TextChanged(object sender, EventArgs e)
		{
			if (m_loading)
				return;
			m_commonApp.Description = txtDescription.Text;
			FireStateChanged(this, EPageStateChangeType.UpdateCode);
		}

		/// <summary>
		/// Each non-blank line is one keyword.
		/// </summary>
		private void txtKeywords_TextChanged(object sender, EventArgs e)
		{
			if (m_loading)
				return;
			// The list is rebuilt from every line on each change, trimmed and without blank lines:
			// "  sales ", "", "report" gives sales and report.
			GARRETRA.BI.StoredProcess.SupportClasses.StringArray keywords = new GARRETRA.BI.StoredProcess.SupportClasses.StringArray();
			foreach (string line in txtKeywords.Lines)
			{
				if (line.Trim().Length > 0)
					keywords.Add(line.Trim());
			}
			m_commonApp.Keywords = keywords;
			FireStateChanged(this, EPageStateChangeType.UpdateCode);
		}

		/// <summary>
		/// The name box takes at most 60 characters; captions go through r, which looks each key up
		/// in SR.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblKeywords = new System.Windows.Forms.Label();
			this.txtKeywords = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(8, 8);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(400, 16);
			this.lblName.Text = r("&Name:");
			// 
			// txtName
			// 
			this.txtName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtName.Location = new System.Drawing.Point(8, 26);
			this.txtName.MaxLength = 60;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(440, 20);
			this.txtName.TabIndex = 1;
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(8, 56);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(400, 16);
			this.lblDescription.Text = r("&Description:");
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtDescription.Location = new System.Drawing.Point(8, 74);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = ScrollBars.Vertical;
			this.txtDescription.Size = new System.Drawing.Size(440, 80);
			this.txtDescription.TabIndex = 3;
			this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
			// 
			// lblKeywords
			// 
			this.lblKeywords.Location = new System.Drawing.Point(8, 164);
			this.lblKeywords.Name = "lblKeywords";
			this.lblKeywords.Size = new System.Drawing.Size(400, 16);
			this.lblKeywords.Text = r("&Keywords (one on each line):");
			// 
			// txtKeywords
			// 
			this.txtKeywords.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.txtKeywords.Location = new System.Drawing.Point(8, 182);
			this.txtKeywords.Multiline = true;
			this.txtKeywords.Name = "txtKeywords";
			this.txtKeywords.ScrollBars = ScrollBars.Vertical;
			this.txtKeywords.Size = new System.Drawing.Size(440, 100);
			this.txtKeywords.TabIndex = 5;
			this.txtKeywords.TextChanged += new System.EventHandler(this.txtKeywords_TextChanged);
			// 
			// NameAndDescription
			// 
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.lblKeywords);
			this.Controls.Add(this.txtKeywords);
			this.Name = "NameAndDescription";
			this.Size = new System.Drawing.Size(456, 296);
			this.Title = r("Name and Description");
			this.PageDescription = r("Specify a name and a description.");
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
