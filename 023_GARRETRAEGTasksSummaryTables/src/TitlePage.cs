/*
 * A wizard page for the table title and the footnote, each edited in its own title editor, and
 * listed for the item store and results views. When the model changes, OnModelChanged binds the
 * "Table Titles" entry and the "Footnote" section of the model's title collection to the two
 * editors. Before it binds the footnote, it points the footnote description at an alternate
 * resource ID. With no model, both editors are cleared.
 */
using System;
using GARRETRA.Shared.AddIns;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.SummaryTables
{
	/// <summary>
	/// Summary description for TitlePage.
	/// </summary>
	public class TitlePage : TaskWizardPage
	{
		public ViewType[] ViewTypes 
		{
			get
			{
				// Each get returns a new two-element array.
				return new ViewType[] {ViewType.ITEM_STORE_VIEW, ViewType.RESULTS_VIEW};
			}
		}
 
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRATitleEditor _TableTitle;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRATitleEditor _Footnote;
        private System.ComponentModel.IContainer components = null;

		public TitlePage()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TitlePage));
			this._TableTitle = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRATitleEditor();
			this._Footnote = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRATitleEditor();
			this.SuspendLayout();
			// 
			// _TableTitle
			// 
			this._TableTitle.AccessibleDescription = ((string)(resources.GetObject("_TableTitle.AccessibleDescription")));
			this._TableTitle.AccessibleName = ((string)(resources.GetObject("_TableTitle.AccessibleName")));
			this._TableTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_TableTitle.Anchor")));
			this._TableTitle.AutoScroll = ((bool)(resources.GetObject("_TableTitle.AutoScroll")));
			this._TableTitle.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_TableTitle.AutoScrollMargin")));
			this._TableTitle.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_TableTitle.AutoScrollMinSize")));
			this._TableTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_TableTitle.BackgroundImage")));
			this._TableTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_TableTitle.Dock")));
			this._TableTitle.Enabled = ((bool)(resources.GetObject("_TableTitle.Enabled")));
			this._TableTitle.Font = ((System.Drawing.Font)(resources.GetObject("_TableTitle.Font")));
			this._TableTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_TableTitle.ImeMode")));
			this._TableTitle.Location = ((System.Drawing.Point)(resources.GetObject("_TableTitle.Location")));
			this._TableTitle.Name = "_TableTitle";
			this._TableTitle.ResetButtonText = resources.GetString("_TableTitle.ResetButtonText");
			this._TableTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_TableTitle.RightToLeft")));
			this._TableTitle.Size = ((System.Drawing.Size)(resources.GetObject("_TableTitle.Size")));
			this._TableTitle.TabIndex = ((int)(resources.GetObject("_TableTitle.TabIndex")));
			this._TableTitle.Visible = ((bool)(resources.GetObject("_TableTitle.Visible")));
			// 
			// _Footnote
			// 
			this._Footnote.AccessibleDescription = ((string)(resources.GetObject("_Footnote.AccessibleDescription")));
			this._Footnote.AccessibleName = ((string)(resources.GetObject("_Footnote.AccessibleName")));
			this._Footnote.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_Footnote.Anchor")));
			this._Footnote.AutoScroll = ((bool)(resources.GetObject("_Footnote.AutoScroll")));
			this._Footnote.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_Footnote.AutoScrollMargin")));
			this._Footnote.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_Footnote.AutoScrollMinSize")));
			this._Footnote.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_Footnote.BackgroundImage")));
			this._Footnote.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_Footnote.Dock")));
			this._Footnote.Enabled = ((bool)(resources.GetObject("_Footnote.Enabled")));
			this._Footnote.Font = ((System.Drawing.Font)(resources.GetObject("_Footnote.Font")));
			this._Footnote.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_Footnote.ImeMode")));
			this._Footnote.Location = ((System.Drawing.Point)(resources.GetObject("_Footnote.Location")));
			this._Footnote.Name = "_Footnote";
			this._Footnote.ResetButtonText = resources.GetString("_Footnote.ResetButtonText");
			this._Footnote.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_Footnote.RightToLeft")));
			this._Footnote.Size = ((System.Drawing.Size)(resources.GetObject("_Footnote.Size")));
			this._Footnote.TabIndex = ((int)(resources.GetObject("_Footnote.TabIndex")));
			this._Footnote.Visible = ((bool)(resources.GetObject("_Footnote.Visible")));
			// 
			// TitlePage
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this._Footnote);
			this.Controls.Add(this._TableTitle);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "TitlePage";
			this.PageDescription = resources.GetString("$this.PageDescription");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.ResumeLayout(false);

		}
		#endregion 

		protected override void OnModelChanged(EventArgs e)
		{
			base.OnModelChanged (e);
			if (this.Model != null)
			{
				TitleCollection titles = this.Model.State.Titles;

				_TableTitle.Property = titles["Table Titles"];

				// The cast throws InvalidCastException if the Footnote entry is not a
				// TitleSection.
				TitleSection footnoteSection = (TitleSection)(titles["Footnote"]);
				// The description ID is replaced before binding, so the editor shows the
				// description from this resource.
				footnoteSection.Description.ID = new ResourceID("DefaultFootnote_Description_AlternateAccessKey", TaskModel.TranslateSDK);
				_Footnote.Property = footnoteSection;
			}
			else
			{
				// Clearing both editors keeps them from holding on to a previous model's titles.
				_TableTitle.Property = null;
				_Footnote.Property = null;
			}
		}

	}
}
