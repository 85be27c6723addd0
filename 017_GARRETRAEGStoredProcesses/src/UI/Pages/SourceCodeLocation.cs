/*
 * Wizard page where the user picks a folder and file name for the generated source and chooses
 * whether to create a web interface. Each time the page is shown, BeforeDisplay builds a new
 * WebCtrlSerializer, reloads the path combo from its stored list and fills the controls from
 * m_commonApp.Settings. The text and selection handlers write each edit straight back to the
 * settings and ask the wizard to refresh its buttons. OnDismissing makes sure the typed path is in
 * the list, saves the list and last path to disk, then copies path and name to the settings.
 * BeforeDisplay must run before OnDismissing or the browse button, since it creates m_serializer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using GARRETRA.SharedUI;
using GARRETRA.EG.StoredProcesses.Misc;
using GARRETRA.EG.Utilities;

namespace GARRETRA.EG.StoredProcesses.UI.Pages
{
	/// <summary>
	/// Wizard page for choosing where the generated source code is saved.
	/// </summary>
	internal class SourceCodeLocation : BasePage
	{
		#region Class members
		private System.Windows.Forms.Label lblHTMLfilePath;
		private System.Windows.Forms.Label lblHTMLfileName;
		/// <summary>
		/// Path and file name held in the settings when the page was constructed, before any edit
		/// on this page.
		/// </summary>
		private string m_originalPath;
		private string m_originalFileName;
		private System.Windows.Forms.GroupBox gbxSaveToHtmlLocation;
		private System.Windows.Forms.ComboBox cbxPath;
		private System.Windows.Forms.TextBox tbxName;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.CheckBox ckbxCreateHtmlUi;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Created again on every BeforeDisplay and null before the first one; it holds the stored
		/// path list and the last used path.
		/// </summary>
		private GARRETRA.EG.StoredProcesses.Misc.WebCtrlSerializer m_serializer;
		#endregion
		#region Constructor, destructor
		
		internal SourceCodeLocation(GARRETRA.EG.StoredProcessIntrNetCommon.StpIntrnetCommon commonApp) 
			: base(commonApp, GARRETRA.BI.StoredProcess.Validate.EValidationFlag.PageNameExecute | GARRETRA.BI.StoredProcess.Validate.EValidationFlag.PageExecWhenUsed)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_originalPath = m_commonApp.Settings.IntrNetPathToGarretraFile;
			m_originalFileName = m_commonApp.Settings.IntrNetGarretraFileName;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region overrides
		/// <summary>
		/// gets called on every page everytime it's supposed to be displayed (even subsequent times)
		/// this allows the page to take action (such as setting focus)
		/// </summary>
		public override void BeforeDisplay()
		{
			base.BeforeDisplay();

			// treat combo box
			m_serializer = new WebCtrlSerializer();
			// Fills the combo with the saved path list; the combo is passed by reference.
			m_serializer.LoadSASsourcePaths(ref cbxPath);
			// The index is declared outside the loop so that, when no item matches, it ends equal
			// to Items.Count, which the next check relies on.
			int i = 0;
			for(; i<cbxPath.Items.Count; i++)
			{
				if( (cbxPath.Items[i] as string) == m_commonApp.Settings.IntrNetPathToGarretraFile)
				{
					cbxPath.SelectedIndex = i;
					break;
				}
			}
			// if we hit nothing, add it to the combo
			if(i == cbxPath.Items.Count && m_commonApp.Settings.IntrNetPathToGarretraFile != null && m_commonApp.Settings.IntrNetPathToGarretraFile != "" )
			{
				// Add returns the new item's index; selecting it raises SelectedIndexChanged,
				// which writes the same path back to the settings. A null or empty stored path is
				// not added and leaves the selection as it was.
				cbxPath.SelectedIndex = cbxPath.Items.Add(m_commonApp.Settings.IntrNetPathToGarretraFile);
			}

			// treat checkbox
			ckbxCreateHtmlUi.Checked = m_commonApp.Settings.CreateWebInterface;

			// treat filename textbox
			if (m_commonApp.Settings.IntrNetGarretraFileName != null 
				&& m_commonApp.Settings.IntrNetGarretraFileName.Length > 0)
			{
				tbxName.Text = m_commonApp.Settings.IntrNetGarretraFileName;
			}
			else
			{
				// With no stored name, the default comes from the app name; "Sales" gives
				// "Sales.garretra". TextChanged then writes it to the settings.
				tbxName.Text = m_commonApp.Name + ".garretra";
			}
		}
		/// <summary>
		/// before leaving a page, call this method to let it know we are ready to leave.
		/// Saves the path list and stores the chosen path and file name in the settings.
		/// </summary>
		public override void OnDismissing(PageDismissingEventArgs e)
		{
			// before leaving get our combo box values to be correct
			int i = 0;
			// Same search as in BeforeDisplay, but on the typed text; typing "C:\out" when it is
			// not listed appends it as a new item and selects it.
			for(; i<cbxPath.Items.Count; i++)
			{
				if( (cbxPath.Items[i] as string) == cbxPath.Text)
				{
					cbxPath.SelectedIndex = i;
					break;
				}
			}
			// if we hit nothing, add it to the combo
			if(i >= cbxPath.Items.Count)
			{
				cbxPath.SelectedIndex = cbxPath.Items.Add(cbxPath.Text.Trim());
			}
			// The order matters: the typed path must already be in the combo and selected before
			// the list is saved and LastIntrSrcPath is read from SelectedItem, and both must be
			// set before Serialize2Disk writes them out.
			m_serializer.SaveSASsourcePaths(cbxPath);
			m_serializer.LastIntrSrcPath = (string) cbxPath.SelectedItem;
			m_serializer.Serialize2Disk();

			// The settings get the combo text as typed, not trimmed.
			m_commonApp.Settings.IntrNetPathToGarretraFile = cbxPath.Text;
			m_commonApp.Settings.IntrNetGarretraFileName = tbxName.Text;
		}

		#endregion
		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SourceCodeLocation));
			this.lblHTMLfilePath = new System.Windows.Forms.Label();
			this.lblHTMLfileName = new System.Windows.Forms.Label();
			this.cbxPath = new System.Windows.Forms.ComboBox();
			this.tbxName = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.gbxSaveToHtmlLocation = new System.Windows.Forms.GroupBox();
			this.ckbxCreateHtmlUi = new System.Windows.Forms.CheckBox();
			this.gbxSaveToHtmlLocation.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblHTMLfilePath
			// 
			this.lblHTMLfilePath.AccessibleDescription = resources.GetString("lblHTMLfilePath.AccessibleDescription");
			this.lblHTMLfilePath.AccessibleName = resources.GetString("lblHTMLfilePath.AccessibleName");
			this.lblHTMLfilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblHTMLfilePath.Anchor")));
			this.lblHTMLfilePath.AutoSize = ((bool)(resources.GetObject("lblHTMLfilePath.AutoSize")));
			this.lblHTMLfilePath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblHTMLfilePath.Dock")));
			this.lblHTMLfilePath.Enabled = ((bool)(resources.GetObject("lblHTMLfilePath.Enabled")));
			this.lblHTMLfilePath.Font = ((System.Drawing.Font)(resources.GetObject("lblHTMLfilePath.Font")));
			this.lblHTMLfilePath.Image = ((System.Drawing.Image)(resources.GetObject("lblHTMLfilePath.Image")));
			this.lblHTMLfilePath.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHTMLfilePath.ImageAlign")));
			this.lblHTMLfilePath.ImageIndex = ((int)(resources.GetObject("lblHTMLfilePath.ImageIndex")));
			this.lblHTMLfilePath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblHTMLfilePath.ImeMode")));
			this.lblHTMLfilePath.Location = ((System.Drawing.Point)(resources.GetObject("lblHTMLfilePath.Location")));
			this.lblHTMLfilePath.Name = "lblHTMLfilePath";
			this.lblHTMLfilePath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblHTMLfilePath.RightToLeft")));
			this.lblHTMLfilePath.Size = ((System.Drawing.Size)(resources.GetObject("lblHTMLfilePath.Size")));
			this.lblHTMLfilePath.TabIndex = ((int)(resources.GetObject("lblHTMLfilePath.TabIndex")));
			this.lblHTMLfilePath.Text = resources.GetString("lblHTMLfilePath.Text");
			this.lblHTMLfilePath.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHTMLfilePath.TextAlign")));
			this.lblHTMLfilePath.Visible = ((bool)(resources.GetObject("lblHTMLfilePath.Visible")));
			// 
			// lblHTMLfileName
			// 
			this.lblHTMLfileName.AccessibleDescription = resources.GetString("lblHTMLfileName.AccessibleDescription");
			this.lblHTMLfileName.AccessibleName = resources.GetString("lblHTMLfileName.AccessibleName");
			this.lblHTMLfileName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblHTMLfileName.Anchor")));
			this.lblHTMLfileName.AutoSize = ((bool)(resources.GetObject("lblHTMLfileName.AutoSize")));
			this.lblHTMLfileName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblHTMLfileName.Dock")));
			this.lblHTMLfileName.Enabled = ((bool)(resources.GetObject("lblHTMLfileName.Enabled")));
			this.lblHTMLfileName.Font = ((System.Drawing.Font)(resources.GetObject("lblHTMLfileName.Font")));
			this.lblHTMLfileName.Image = ((System.Drawing.Image)(resources.GetObject("lblHTMLfileName.Image")));
			this.lblHTMLfileName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHTMLfileName.ImageAlign")));
			this.lblHTMLfileName.ImageIndex = ((int)(resources.GetObject("lblHTMLfileName.ImageIndex")));
			this.lblHTMLfileName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblHTMLfileName.ImeMode")));
			this.lblHTMLfileName.Location = ((System.Drawing.Point)(resources.GetObject("lblHTMLfileName.Location")));
			this.lblHTMLfileName.Name = "lblHTMLfileName";
			this.lblHTMLfileName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblHTMLfileName.RightToLeft")));
			this.lblHTMLfileName.Size = ((System.Drawing.Size)(resources.GetObject("lblHTMLfileName.Size")));
			this.lblHTMLfileName.TabIndex = ((int)(resources.GetObject("lblHTMLfileName.TabIndex")));
			this.lblHTMLfileName.Text = resources.GetString("lblHTMLfileName.Text");
			this.lblHTMLfileName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHTMLfileName.TextAlign")));
			this.lblHTMLfileName.Visible = ((bool)(resources.GetObject("lblHTMLfileName.Visible")));
			// 
			// cbxPath
			// 
			this.cbxPath.AccessibleDescription = resources.GetString("cbxPath.AccessibleDescription");
			this.cbxPath.AccessibleName = resources.GetString("cbxPath.AccessibleName");
			this.cbxPath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbxPath.Anchor")));
			this.cbxPath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbxPath.BackgroundImage")));
			this.cbxPath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbxPath.Dock")));
			this.cbxPath.Enabled = ((bool)(resources.GetObject("cbxPath.Enabled")));
			this.cbxPath.Font = ((System.Drawing.Font)(resources.GetObject("cbxPath.Font")));
			this.cbxPath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbxPath.ImeMode")));
			this.cbxPath.IntegralHeight = ((bool)(resources.GetObject("cbxPath.IntegralHeight")));
			this.cbxPath.ItemHeight = ((int)(resources.GetObject("cbxPath.ItemHeight")));
			this.cbxPath.Location = ((System.Drawing.Point)(resources.GetObject("cbxPath.Location")));
			this.cbxPath.MaxDropDownItems = ((int)(resources.GetObject("cbxPath.MaxDropDownItems")));
			this.cbxPath.MaxLength = ((int)(resources.GetObject("cbxPath.MaxLength")));
			this.cbxPath.Name = "cbxPath";
			this.cbxPath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbxPath.RightToLeft")));
			this.cbxPath.Size = ((System.Drawing.Size)(resources.GetObject("cbxPath.Size")));
			this.cbxPath.TabIndex = ((int)(resources.GetObject("cbxPath.TabIndex")));
			this.cbxPath.Text = resources.GetString("cbxPath.Text");
			this.cbxPath.Visible = ((bool)(resources.GetObject("cbxPath.Visible")));
			this.cbxPath.TextChanged += new System.EventHandler(this.cbxPath_TextChanged);
			this.cbxPath.SelectedIndexChanged += new System.EventHandler(this.cbxPath_SelectedIndexChanged);
			this.cbxPath.Leave += new System.EventHandler(this.cbxPath_Leave);
			// 
			// tbxName
			// 
			this.tbxName.AccessibleDescription = resources.GetString("tbxName.AccessibleDescription");
			this.tbxName.AccessibleName = resources.GetString("tbxName.AccessibleName");
			this.tbxName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbxName.Anchor")));
			this.tbxName.AutoSize = ((bool)(resources.GetObject("tbxName.AutoSize")));
			this.tbxName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbxName.BackgroundImage")));
			this.tbxName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbxName.Dock")));
			this.tbxName.Enabled = ((bool)(resources.GetObject("tbxName.Enabled")));
			this.tbxName.Font = ((System.Drawing.Font)(resources.GetObject("tbxName.Font")));
			this.tbxName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbxName.ImeMode")));
			this.tbxName.Location = ((System.Drawing.Point)(resources.GetObject("tbxName.Location")));
			this.tbxName.MaxLength = ((int)(resources.GetObject("tbxName.MaxLength")));
			this.tbxName.Multiline = ((bool)(resources.GetObject("tbxName.Multiline")));
			this.tbxName.Name = "tbxName";
			this.tbxName.PasswordChar = ((char)(resources.GetObject("tbxName.PasswordChar")));
			this.tbxName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbxName.RightToLeft")));
			this.tbxName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbxName.ScrollBars")));
			this.tbxName.Size = ((System.Drawing.Size)(resources.GetObject("tbxName.Size")));
			this.tbxName.TabIndex = ((int)(resources.GetObject("tbxName.TabIndex")));
			this.tbxName.Text = resources.GetString("tbxName.Text");
			this.tbxName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbxName.TextAlign")));
			this.tbxName.Visible = ((bool)(resources.GetObject("tbxName.Visible")));
			this.tbxName.WordWrap = ((bool)(resources.GetObject("tbxName.WordWrap")));
			this.tbxName.TextChanged += new System.EventHandler(this.tbxName_TextChanged);
			// 
			// btnBrowse
			// 
			this.btnBrowse.AccessibleDescription = resources.GetString("btnBrowse.AccessibleDescription");
			this.btnBrowse.AccessibleName = resources.GetString("btnBrowse.AccessibleName");
			this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnBrowse.Anchor")));
			this.btnBrowse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBrowse.BackgroundImage")));
			this.btnBrowse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnBrowse.Dock")));
			this.btnBrowse.Enabled = ((bool)(resources.GetObject("btnBrowse.Enabled")));
			this.btnBrowse.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnBrowse.FlatStyle")));
			this.btnBrowse.Font = ((System.Drawing.Font)(resources.GetObject("btnBrowse.Font")));
			this.btnBrowse.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowse.Image")));
			this.btnBrowse.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnBrowse.ImageAlign")));
			this.btnBrowse.ImageIndex = ((int)(resources.GetObject("btnBrowse.ImageIndex")));
			this.btnBrowse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnBrowse.ImeMode")));
			this.btnBrowse.Location = ((System.Drawing.Point)(resources.GetObject("btnBrowse.Location")));
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnBrowse.RightToLeft")));
			this.btnBrowse.Size = ((System.Drawing.Size)(resources.GetObject("btnBrowse.Size")));
			this.btnBrowse.TabIndex = ((int)(resources.GetObject("btnBrowse.TabIndex")));
			this.btnBrowse.Text = resources.GetString("btnBrowse.Text");
			this.btnBrowse.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnBrowse.TextAlign")));
			this.btnBrowse.Visible = ((bool)(resources.GetObject("btnBrowse.Visible")));
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// gbxSaveToHtmlLocation
			// 
			this.gbxSaveToHtmlLocation.AccessibleDescription = resources.GetString("gbxSaveToHtmlLocation.AccessibleDescription");
			this.gbxSaveToHtmlLocation.AccessibleName = resources.GetString("gbxSaveToHtmlLocation.AccessibleName");
			this.gbxSaveToHtmlLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbxSaveToHtmlLocation.Anchor")));
			this.gbxSaveToHtmlLocation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbxSaveToHtmlLocation.BackgroundImage")));
			this.gbxSaveToHtmlLocation.Controls.Add(this.tbxName);
			this.gbxSaveToHtmlLocation.Controls.Add(this.lblHTMLfileName);
			this.gbxSaveToHtmlLocation.Controls.Add(this.lblHTMLfilePath);
			this.gbxSaveToHtmlLocation.Controls.Add(this.btnBrowse);
			this.gbxSaveToHtmlLocation.Controls.Add(this.cbxPath);
			this.gbxSaveToHtmlLocation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbxSaveToHtmlLocation.Dock")));
			this.gbxSaveToHtmlLocation.Enabled = ((bool)(resources.GetObject("gbxSaveToHtmlLocation.Enabled")));
			this.gbxSaveToHtmlLocation.Font = ((System.Drawing.Font)(resources.GetObject("gbxSaveToHtmlLocation.Font")));
			this.gbxSaveToHtmlLocation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbxSaveToHtmlLocation.ImeMode")));
			this.gbxSaveToHtmlLocation.Location = ((System.Drawing.Point)(resources.GetObject("gbxSaveToHtmlLocation.Location")));
			this.gbxSaveToHtmlLocation.Name = "gbxSaveToHtmlLocation";
			this.gbxSaveToHtmlLocation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbxSaveToHtmlLocation.RightToLeft")));
			this.gbxSaveToHtmlLocation.Size = ((System.Drawing.Size)(resources.GetObject("gbxSaveToHtmlLocation.Size")));
			this.gbxSaveToHtmlLocation.TabIndex = ((int)(resources.GetObject("gbxSaveToHtmlLocation.TabIndex")));
			this.gbxSaveToHtmlLocation.TabStop = false;
			this.gbxSaveToHtmlLocation.Text = resources.GetString("gbxSaveToHtmlLocation.Text");
			this.gbxSaveToHtmlLocation.Visible = ((bool)(resources.GetObject("gbxSaveToHtmlLocation.Visible")));
			// 
			// ckbxCreateHtmlUi
			// 
			this.ckbxCreateHtmlUi.AccessibleDescription = resources.GetString("ckbxCreateHtmlUi.AccessibleDescription");
			this.ckbxCreateHtmlUi.AccessibleName = resources.GetString("ckbxCreateHtmlUi.AccessibleName");
			this.ckbxCreateHtmlUi.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckbxCreateHtmlUi.Anchor")));
			this.ckbxCreateHtmlUi.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckbxCreateHtmlUi.Appearance")));
			this.ckbxCreateHtmlUi.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckbxCreateHtmlUi.BackgroundImage")));
			this.ckbxCreateHtmlUi.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxCreateHtmlUi.CheckAlign")));
			this.ckbxCreateHtmlUi.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckbxCreateHtmlUi.Dock")));
			this.ckbxCreateHtmlUi.Enabled = ((bool)(resources.GetObject("ckbxCreateHtmlUi.Enabled")));
			this.ckbxCreateHtmlUi.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckbxCreateHtmlUi.FlatStyle")));
			this.ckbxCreateHtmlUi.Font = ((System.Drawing.Font)(resources.GetObject("ckbxCreateHtmlUi.Font")));
			this.ckbxCreateHtmlUi.Image = ((System.Drawing.Image)(resources.GetObject("ckbxCreateHtmlUi.Image")));
			this.ckbxCreateHtmlUi.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxCreateHtmlUi.ImageAlign")));
			this.ckbxCreateHtmlUi.ImageIndex = ((int)(resources.GetObject("ckbxCreateHtmlUi.ImageIndex")));
			this.ckbxCreateHtmlUi.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckbxCreateHtmlUi.ImeMode")));
			this.ckbxCreateHtmlUi.Location = ((System.Drawing.Point)(resources.GetObject("ckbxCreateHtmlUi.Location")));
			this.ckbxCreateHtmlUi.Name = "ckbxCreateHtmlUi";
			this.ckbxCreateHtmlUi.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckbxCreateHtmlUi.RightToLeft")));
			this.ckbxCreateHtmlUi.Size = ((System.Drawing.Size)(resources.GetObject("ckbxCreateHtmlUi.Size")));
			this.ckbxCreateHtmlUi.TabIndex = ((int)(resources.GetObject("ckbxCreateHtmlUi.TabIndex")));
			this.ckbxCreateHtmlUi.Text = resources.GetString("ckbxCreateHtmlUi.Text");
			this.ckbxCreateHtmlUi.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxCreateHtmlUi.TextAlign")));
			this.ckbxCreateHtmlUi.Visible = ((bool)(resources.GetObject("ckbxCreateHtmlUi.Visible")));
			this.ckbxCreateHtmlUi.CheckedChanged += new System.EventHandler(this.ckbxCreateHtmlUi_CheckedChanged);
			// 
			// SourceCodeLocation
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.ckbxCreateHtmlUi);
			this.Controls.Add(this.gbxSaveToHtmlLocation);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SourceCodeLocation";
			this.PageDescription = resources.GetString("$this.PageDescription");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.gbxSaveToHtmlLocation.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Event Handler for when the browse button is clicked.  Launches the
		/// Save as File dialog.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			// Uses a save file dialog to let user supply the location and
			// file name of where to save the source code.
			using (SaveFileDialog saveFileDialog = new SaveFileDialog())
			{
                // The chosen file need not exist, but its folder must; no prompt is shown when the
                // file is already there.
                saveFileDialog.CheckFileExists = false;
                saveFileDialog.CheckPathExists = true;
                saveFileDialog.OverwritePrompt = false; // we want to overwrite without asking
                saveFileDialog.ValidateNames = true;
				saveFileDialog.Filter = SR.GetString("GARRETRA files (*.garretra)|*.garretra;");
                saveFileDialog.FilterIndex = 1;

				// The dialog opens in the typed path if there is one, otherwise in the last saved
				// path; this reads m_serializer, so the page must have been displayed first.
				if (cbxPath.Text.Trim() != "")
				{
					saveFileDialog.InitialDirectory = cbxPath.Text.Trim();
				}
				else if (m_serializer.LastIntrSrcPath != null)
				{
					saveFileDialog.InitialDirectory = m_serializer.LastIntrSrcPath;
				}
				if (tbxName.Text.Trim() != "")
				{
					saveFileDialog.FileName = tbxName.Text.Trim();
				}

				DialogResult dialogResult = saveFileDialog.ShowDialog();
                
				// Get the validated path + filename
				if (dialogResult == DialogResult.OK)
				{
					string filename;
					string path;

					// Splits at the last backslash, so "C:\out\a.garretra" gives path "C:\out" and
					// file name "a.garretra".
					int index = saveFileDialog.FileName.LastIndexOf("\\");
					if (index >= 0)
					{
						filename = saveFileDialog.FileName.Substring(index+1);
						path = saveFileDialog.FileName.Substring(0, index);
					}
					else // should not fall here
					{
						// With no backslash the whole string is taken as the file name and the
						// path becomes a single backslash.
						filename = saveFileDialog.FileName;
						path = "\\";
					}

					// The chosen folder is added if missing and then selected; selecting it raises
					// the combo events that write the path to the settings.
					if(!cbxPath.Items.Contains(path))
					{
						cbxPath.Items.Add(path);
					}
					for (index = 0; index < cbxPath.Items.Count; index ++)
					{
						if ((cbxPath.Items[index] as string) == path)
						{
							cbxPath.SelectedIndex = index;
							break;
						}
					}
					
					// Assigning the text raises tbxName_TextChanged, which stores the file name in
					// the settings.
					tbxName.Text = filename;										
				}
			}
		}

		/// <summary>
		/// Event Handler for when the location combo is left.  Adds the combo's text
		/// to the combo's drop down list if it's not already there.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbxPath_Leave(object sender, System.EventArgs e)
		{
			// Blank or whitespace-only text leaves the list untouched.
			if (cbxPath.Text.Trim() == "")
				return; // do not add anything into combo

			// Contains compares the trimmed text, so "C:\out " matches an existing "C:\out" item
			// and adds nothing.
			if(!cbxPath.Items.Contains(cbxPath.Text.Trim()) )
			{
				cbxPath.SelectedIndex = cbxPath.Items.Add(cbxPath.Text.Trim());
			}
		}

		/// <summary>
		/// Event handler for when the file name text is changed.  Sets the
		/// source file name in the settings.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbxName_TextChanged(object sender, System.EventArgs e)
		{
			m_commonApp.Settings.IntrNetGarretraFileName = tbxName.Text;
			// The wizard re-evaluates its navigation buttons against the new name on each
			// keystroke.
			this.FireStateChanged(this, EPageStateChangeType.UpdateButtons);
		}

		/// <summary>
		/// Event handler for when the location combo text is changed.  Sets the
		/// source file path in the settings.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbxPath_TextChanged(object sender, System.EventArgs e)
		{
			// Raised on every keystroke as well as on selection, so the settings always follow the
			// combo text.
			m_commonApp.Settings.IntrNetPathToGarretraFile = cbxPath.Text;
			this.FireStateChanged(this, EPageStateChangeType.UpdateButtons);
		}

		/// <summary>
		/// Event Handler for when the location combo selection is changed.
		/// Updates the source file path in the settings.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbxPath_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			m_commonApp.Settings.IntrNetPathToGarretraFile = cbxPath.Text;
			this.FireStateChanged(this, EPageStateChangeType.UpdateButtons);
		}

		/// <summary>
		/// Event Handler for when the create web interface box is toggled.
		/// Updates the setting and makes the page fire a state change event
		/// so the wizard updates its page order.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ckbxCreateHtmlUi_CheckedChanged(object sender, System.EventArgs e)
		{
			m_commonApp.Settings.CreateWebInterface = ckbxCreateHtmlUi.Checked;
			// UpdatePageOrder is sent here instead of UpdateButtons because this setting changes
			// which pages follow.
			this.FireStateChanged(this, EPageStateChangeType.UpdatePageOrder);
		}

    }
}
