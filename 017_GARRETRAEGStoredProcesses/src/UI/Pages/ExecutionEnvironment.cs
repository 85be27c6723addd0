/*
 * A wizard page that shows the stored process's execution server, source code file name and source
 * directory, and lets the user change them in an editor dialog. Before the page is shown,
 * updateDisplay derives a default file name from the stored process name when none is set, then
 * fills the labels. When the user leaves the page, OnDismissing may warn about SASUSER use. For
 * Finish or Next it also checks whether the file already exists on the server. The
 * AllowOverwriteExistingSourceCode flag on StoredProcessApp links these paths: the existence check
 * sets it once the user agrees to replace the file, and the click handler clears it when the name
 * changes.
 */
namespace GARRETRA.EG.StoredProcesses.UI.Pages
{
    using System;
    using System.IO;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;
    using GARRETRA.EG.StoredProcesses.UI;
    using GARRETRA.EG.StoredProcesses.Misc;
    using GARRETRA.BI.StoredProcess.Metadata;
    using static GARRETRA.BI.StoredProcess.Validate;
    using GARRETRA.EG.Utilities;
    using GARRETRA.Shared.AddIns;
    using GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs;

    /// <summary>
    /// Summary description for ExecutionEnvironment.
    /// </summary>
    internal class ExecutionEnvironment : BasePage
	{
        #region Resource Helper Methods
        /// <summary>
        /// Shorthand that looks up a localized string by key through SR.
        /// </summary>
        string r(string key)		{ return SR.GetString(key); }
        #endregion

        #region Private Class Data
        /// <summary>
        /// The labels without StaticText in their name show values written by updateDisplay. The
        /// StaticText labels, the group box and all layout come from the resource file in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Label lblSourceFileName;
        private System.Windows.Forms.Label lblSourceFileNameStaticText;
        private System.Windows.Forms.Label lblExecutionServer;
        private System.Windows.Forms.Label lblExecutionServerStaticText;
        private System.Windows.Forms.Label lblSourceFilePath;
        private System.Windows.Forms.Label lblSourceFilePathStaticText;
        private System.Windows.Forms.Button btnModifyExecutionEnvironment;
        private System.Windows.Forms.GroupBox gbxExecutionEnvironment;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion

        /// <summary>
        /// The three validation flags are passed to BasePage along with the shared common object
        /// this page reads through StoredProcessApp and m_commonApp.
        /// </summary>
        internal ExecutionEnvironment( GARRETRA.EG.StoredProcessIntrNetCommon.StpIntrnetCommon common ) : 
            base(common , 
                 EValidationFlag.Name |
                 EValidationFlag.Repository |
                 EValidationFlag.SourceCodeFileName) 
        {

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit Dispose, not during finalization;
			// base.Dispose runs in both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        private void btnModifyExecutionEnvironment_Click(object sender, System.EventArgs e)
        {
            // The name is captured before the editor opens, so that after OK the page can tell
            // whether the user changed it.
            var prevFileName = StoredProcessApp.SourceCodeFileName;
            using (var dlg = new ExecutionEnvironmentEditor(StoredProcessApp, false))
            {

                try
                {
                    // The page reads the outcome back from StoredProcessApp rather than from the
                    // dialog, which was handed that object.
                    dlg.ShowDialog();
                    if (dlg.DialogResult == DialogResult.OK)
                    {
                        // if user has modified the file name, reset the flag so that the new file is checked again
                        if (StoredProcessApp.SourceCodeFileName != prevFileName)
                        {
                            // Clearing the flag makes OnDismissing run the existence check again
                            // for the new name instead of reusing an earlier consent to overwrite.
                            StoredProcessApp.AllowOverwriteExistingSourceCode = false;
                        }
                        updateDisplay();
                        // The labels are refreshed first, so the wizard buttons are recomputed
                        // against the updated state.
                        this.FireStateChanged(this, EPageStateChangeType.UpdateButtons);
                    }
                }
                catch (GARRETRA.EG.StoredProcesses.Misc.ApplicationUserCancelException)
                {
                    // A user cancel inside the editor closes the whole parent wizard form with
                    // Cancel, not just the editor.
                    ParentForm.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                }
            }

        }

        /// <summary>
        /// Characters are stripped only when IsLegalFilename rejects the name. Each offending
        /// character is removed rather than replaced, so "a|b" becomes "ab". A name made only of
        /// such characters comes back empty.
        /// </summary>
        static private string MakeLegalSPFilename(string filename)
        {
            if (!ExecutionEnvironmentEditor.IsLegalFilename(filename))
            {
                // Remove all invalid Path chars
                foreach (char invalidChar in Path.InvalidPathChars)
                {
                    filename = filename.Replace(invalidChar.ToString(), string.Empty);
                }

                // Remove any illegal filename chars.
                foreach (char invalidChar in ExecutionEnvironmentEditor.InvalidFilenameChars)
                {
                    // The editor's filename list is applied after the path list, so a character in
                    // either list is removed.
                    filename = filename.Replace(invalidChar.ToString(), string.Empty);
                }
            }
            return filename;
        }

        private void updateDisplay()
        {
            // A default name is derived only when none is set. For example, "Sales Report" becomes
            // "Sales_Report.garretra". "Q1.GARRETRA" keeps its ending because the check is
            // case-insensitive.
            if (StoredProcessApp.SourceCodeFileName == null || StoredProcessApp.SourceCodeFileName.Length < 1)
            {
                string tmp = StoredProcessApp.Name;
                tmp = tmp.Replace(" ", "_");
                if (!tmp.ToLower().EndsWith(".garretra"))
                {
                    tmp += ".garretra";
                }
                // The name is sanitized after the extension is added, so any illegal character
                // that came from the stored process name is removed from the final file name.
                StoredProcessApp.SourceCodeFileName = ExecutionEnvironment.MakeLegalSPFilename(tmp);
            }

            // Each missing value falls back to the localized "<undefined>" text rather than
            // leaving a label blank.
            lblExecutionServer.Text = (StoredProcessApp.LogicalServer != null ? StoredProcessApp.LogicalServer.Name : SR.GetString("<undefined>"));
            lblSourceFileName.Text = (StoredProcessApp.SourceCodeFileName != null ? StoredProcessApp.SourceCodeFileName : SR.GetString("<undefined>"));
            lblSourceFilePath.Text = (StoredProcessApp.SourceCodeDirectory != null  ? StoredProcessApp.SourceCodeDirectory.Path : SR.GetString("<undefined>"));
        }

        public override void OnDismissing(GARRETRA.SharedUI.PageDismissingEventArgs e)
        {
            base.OnDismissing(e);

            // If the base page has already refused the navigation, no dialogs are shown.
            if (e.Cancel) return;

            // The SASUSER warning runs for every navigation direction. The file existence check
            // below runs only for Finish and Next.
            if (IsTaskUsingSasuserWithSPServer())
            {
                string msg = SR.GetString("Your stored process references the SASUSER library");
                // Answering No keeps the user on this page; Yes lets navigation continue to the
                // checks below.
                if (EGMessageBox.Show(msg, null, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }

            if (e.Navigation == GARRETRA.SharedUI.eNavigationType.Finish || e.Navigation == GARRETRA.SharedUI.eNavigationType.MoveNext)
            {
                // Attempt to check if the file exists if the user has not already accepted
                // replacement of an existing source code file
                if (StoredProcessApp.AllowOverwriteExistingSourceCode == false)
                {
                    // The check is skipped once the user has accepted overwriting, so they are
                    // asked only once per file name.
                    try
                    {
                        using (var dlg = new ConnectionDialog(StoredProcessApp.SourceCodeDirectory, StoredProcessApp.LogicalServer, StoredProcessApp.MetadataRepository, StoredProcessApp.SourceCodeFileName))
                        {
                            dlg.ShowDialog();
                            switch (dlg.DoesFileExist)
                            {
                                // None means the dialog produced no answer about the file, so
                                // navigation is blocked.
                                case ConnectionDialog.EResult.None:
                                    e.Cancel = true;
                                    return;
                                case ConnectionDialog.EResult.Yes:
                                    // The file exists and the user refused to replace it, so a
                                    // unique name is demanded and the page stays open.
                                    if (dlg.DoReplaceFile == ConnectionDialog.EResult.No)
                                    {
                                        string title = SR.GetString("You must supply a unique name for the GARRETRA code fil");
                                        string msg = string.Format(SR.GetString("The filename '{0}' already exists on the target se"), StoredProcessApp.SourceCodeFileName);
                                        using (var er = new GARRETRA.EG.StoredProcesses.UI.NotificationDialogs.ErrorDialog(SR.GetString("Enterprise Guide"), title, msg))
                                        {
                                            er.ShowDialog();
                                        }
                                        e.Cancel = true;
                                        return;
                                    }
                                    // otherwise the user wants to replace the file
                                    StoredProcessApp.AllowOverwriteExistingSourceCode = true;
                                    // Any other DoesFileExist value falls through without setting
                                    // the flag, so navigation proceeds and the check runs again
                                    // next time.
                                    break;
                            }
                        }
                    }
                    catch (GARRETRA.EG.StoredProcesses.Misc.ApplicationUserCancelException)
                    {
                        // A cancel while connecting is treated as missing credentials: an error is
                        // shown and navigation is blocked.
                        using (var er = new GARRETRA.EG.StoredProcesses.UI.NotificationDialogs.ErrorDialog(SR.GetString("Enterprise Guide"), SR.GetString("Credentials required"), SR.GetString("Credentials are required in order for you to save")))
                        {
                            er.ShowDialog();
                        }
                        e.Cancel = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only for a stored process derived from a task that targets the Stored
        /// Process Server (or has no server set) and uses SASUSER. The libref collection is checked
        /// first and returns as soon as a match is found; the task's output data is checked second.
        /// </summary>
        private bool IsTaskUsingSasuserWithSPServer()
        {
            // Return false if ...
            // the application is not derived from a task
            if (!m_commonApp.IsDerivedFromTask)
            {
                return false;
            }

            // Return false if the execution server is not a Stored Process Server
            if (m_commonApp.LogicalServer != null && m_commonApp.LogicalServer.ServerGUID != MetadataRepository.StoredProcessServerGUID)
            {
                // A null LogicalServer does not return here, so an application with no server
                // chosen is still checked for SASUSER use.
                return false;
            }

            // Check the Libref collection first
            bool sasuserFound = false;
            foreach (LibrefWrapper l in m_commonApp.LibrefData)
            {
                // Only built-in libraries count, and the name must match exactly apart from case.
                if (l.GARRETRABuiltInLibrary && l.Libname.ToUpper().Equals("SASUSER")) 
                {
                    return true;
                }
            }

            // Check the task output data
            if (m_commonApp.Task.OutputDataCount > 0)
            {
                for (int i = 0; i < m_commonApp.Task.OutputDataCount; i++)
                {
                    string libref;
                    string location;
                    OutputData type = m_commonApp.Task.OutputDataInfo(i, out libref, out location);
                    // Output libraries use a prefix match, so "sasuser" and "SASUSERX" both count.
                    if (type == OutputData.otnLIBRARY && libref.ToUpper().StartsWith("SASUSER"))
                    {
                        sasuserFound = true;
                        break;
                    }
                }
            }
            return sasuserFound;
        }

        public override void BeforeDisplay()
        {
            // The default file name and labels are refreshed each time the page is about to be
            // shown, before the base page's own handling.
            updateDisplay();
            base.BeforeDisplay();
        }

        #region Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ExecutionEnvironment));
            this.gbxExecutionEnvironment = new System.Windows.Forms.GroupBox();
            this.lblSourceFileName = new System.Windows.Forms.Label();
            this.lblSourceFileNameStaticText = new System.Windows.Forms.Label();
            this.lblExecutionServer = new System.Windows.Forms.Label();
            this.lblExecutionServerStaticText = new System.Windows.Forms.Label();
            this.lblSourceFilePath = new System.Windows.Forms.Label();
            this.lblSourceFilePathStaticText = new System.Windows.Forms.Label();
            this.btnModifyExecutionEnvironment = new System.Windows.Forms.Button();
            this.gbxExecutionEnvironment.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxExecutionEnvironment
            // 
            this.gbxExecutionEnvironment.AccessibleDescription = resources.GetString("gbxExecutionEnvironment.AccessibleDescription");
            this.gbxExecutionEnvironment.AccessibleName = resources.GetString("gbxExecutionEnvironment.AccessibleName");
            this.gbxExecutionEnvironment.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbxExecutionEnvironment.Anchor")));
            this.gbxExecutionEnvironment.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbxExecutionEnvironment.BackgroundImage")));
            this.gbxExecutionEnvironment.Controls.Add(this.lblSourceFileName);
            this.gbxExecutionEnvironment.Controls.Add(this.lblSourceFileNameStaticText);
            this.gbxExecutionEnvironment.Controls.Add(this.lblExecutionServer);
            this.gbxExecutionEnvironment.Controls.Add(this.lblExecutionServerStaticText);
            this.gbxExecutionEnvironment.Controls.Add(this.lblSourceFilePath);
            this.gbxExecutionEnvironment.Controls.Add(this.lblSourceFilePathStaticText);
            this.gbxExecutionEnvironment.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbxExecutionEnvironment.Dock")));
            this.gbxExecutionEnvironment.Enabled = ((bool)(resources.GetObject("gbxExecutionEnvironment.Enabled")));
            this.gbxExecutionEnvironment.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbxExecutionEnvironment.Font = ((System.Drawing.Font)(resources.GetObject("gbxExecutionEnvironment.Font")));
            this.gbxExecutionEnvironment.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbxExecutionEnvironment.ImeMode")));
            this.gbxExecutionEnvironment.Location = ((System.Drawing.Point)(resources.GetObject("gbxExecutionEnvironment.Location")));
            this.gbxExecutionEnvironment.Name = "gbxExecutionEnvironment";
            this.gbxExecutionEnvironment.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbxExecutionEnvironment.RightToLeft")));
            this.gbxExecutionEnvironment.Size = ((System.Drawing.Size)(resources.GetObject("gbxExecutionEnvironment.Size")));
            this.gbxExecutionEnvironment.TabIndex = ((int)(resources.GetObject("gbxExecutionEnvironment.TabIndex")));
            this.gbxExecutionEnvironment.TabStop = false;
            this.gbxExecutionEnvironment.Text = resources.GetString("gbxExecutionEnvironment.Text");
            this.gbxExecutionEnvironment.Visible = ((bool)(resources.GetObject("gbxExecutionEnvironment.Visible")));
            // 
            // lblSourceFileName
            // 
            this.lblSourceFileName.AccessibleDescription = resources.GetString("lblSourceFileName.AccessibleDescription");
            this.lblSourceFileName.AccessibleName = resources.GetString("lblSourceFileName.AccessibleName");
            this.lblSourceFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSourceFileName.Anchor")));
            this.lblSourceFileName.AutoSize = ((bool)(resources.GetObject("lblSourceFileName.AutoSize")));
            this.lblSourceFileName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSourceFileName.Dock")));
            this.lblSourceFileName.Enabled = ((bool)(resources.GetObject("lblSourceFileName.Enabled")));
            this.lblSourceFileName.Font = ((System.Drawing.Font)(resources.GetObject("lblSourceFileName.Font")));
            this.lblSourceFileName.Image = ((System.Drawing.Image)(resources.GetObject("lblSourceFileName.Image")));
            this.lblSourceFileName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSourceFileName.ImageAlign")));
            this.lblSourceFileName.ImageIndex = ((int)(resources.GetObject("lblSourceFileName.ImageIndex")));
            this.lblSourceFileName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSourceFileName.ImeMode")));
            this.lblSourceFileName.Location = ((System.Drawing.Point)(resources.GetObject("lblSourceFileName.Location")));
            this.lblSourceFileName.Name = "lblSourceFileName";
            this.lblSourceFileName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSourceFileName.RightToLeft")));
            this.lblSourceFileName.Size = ((System.Drawing.Size)(resources.GetObject("lblSourceFileName.Size")));
            this.lblSourceFileName.TabIndex = ((int)(resources.GetObject("lblSourceFileName.TabIndex")));
            this.lblSourceFileName.Text = resources.GetString("lblSourceFileName.Text");
            this.lblSourceFileName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSourceFileName.TextAlign")));
            this.lblSourceFileName.Visible = ((bool)(resources.GetObject("lblSourceFileName.Visible")));
            // 
            // lblSourceFileNameStaticText
            // 
            this.lblSourceFileNameStaticText.AccessibleDescription = resources.GetString("lblSourceFileNameStaticText.AccessibleDescription");
            this.lblSourceFileNameStaticText.AccessibleName = resources.GetString("lblSourceFileNameStaticText.AccessibleName");
            this.lblSourceFileNameStaticText.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSourceFileNameStaticText.Anchor")));
            this.lblSourceFileNameStaticText.AutoSize = ((bool)(resources.GetObject("lblSourceFileNameStaticText.AutoSize")));
            this.lblSourceFileNameStaticText.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSourceFileNameStaticText.Dock")));
            this.lblSourceFileNameStaticText.Enabled = ((bool)(resources.GetObject("lblSourceFileNameStaticText.Enabled")));
            this.lblSourceFileNameStaticText.Font = ((System.Drawing.Font)(resources.GetObject("lblSourceFileNameStaticText.Font")));
            this.lblSourceFileNameStaticText.Image = ((System.Drawing.Image)(resources.GetObject("lblSourceFileNameStaticText.Image")));
            this.lblSourceFileNameStaticText.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSourceFileNameStaticText.ImageAlign")));
            this.lblSourceFileNameStaticText.ImageIndex = ((int)(resources.GetObject("lblSourceFileNameStaticText.ImageIndex")));
            this.lblSourceFileNameStaticText.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSourceFileNameStaticText.ImeMode")));
            this.lblSourceFileNameStaticText.Location = ((System.Drawing.Point)(resources.GetObject("lblSourceFileNameStaticText.Location")));
            this.lblSourceFileNameStaticText.Name = "lblSourceFileNameStaticText";
            this.lblSourceFileNameStaticText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSourceFileNameStaticText.RightToLeft")));
            this.lblSourceFileNameStaticText.Size = ((System.Drawing.Size)(resources.GetObject("lblSourceFileNameStaticText.Size")));
            this.lblSourceFileNameStaticText.TabIndex = ((int)(resources.GetObject("lblSourceFileNameStaticText.TabIndex")));
            this.lblSourceFileNameStaticText.Text = resources.GetString("lblSourceFileNameStaticText.Text");
            this.lblSourceFileNameStaticText.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSourceFileNameStaticText.TextAlign")));
            this.lblSourceFileNameStaticText.Visible = ((bool)(resources.GetObject("lblSourceFileNameStaticText.Visible")));
            // 
            // lblExecutionServer
            // 
            this.lblExecutionServer.AccessibleDescription = resources.GetString("lblExecutionServer.AccessibleDescription");
            this.lblExecutionServer.AccessibleName = resources.GetString("lblExecutionServer.AccessibleName");
            this.lblExecutionServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblExecutionServer.Anchor")));
            this.lblExecutionServer.AutoSize = ((bool)(resources.GetObject("lblExecutionServer.AutoSize")));
            this.lblExecutionServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblExecutionServer.Dock")));
            this.lblExecutionServer.Enabled = ((bool)(resources.GetObject("lblExecutionServer.Enabled")));
            this.lblExecutionServer.Font = ((System.Drawing.Font)(resources.GetObject("lblExecutionServer.Font")));
            this.lblExecutionServer.Image = ((System.Drawing.Image)(resources.GetObject("lblExecutionServer.Image")));
            this.lblExecutionServer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExecutionServer.ImageAlign")));
            this.lblExecutionServer.ImageIndex = ((int)(resources.GetObject("lblExecutionServer.ImageIndex")));
            this.lblExecutionServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblExecutionServer.ImeMode")));
            this.lblExecutionServer.Location = ((System.Drawing.Point)(resources.GetObject("lblExecutionServer.Location")));
            this.lblExecutionServer.Name = "lblExecutionServer";
            this.lblExecutionServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblExecutionServer.RightToLeft")));
            this.lblExecutionServer.Size = ((System.Drawing.Size)(resources.GetObject("lblExecutionServer.Size")));
            this.lblExecutionServer.TabIndex = ((int)(resources.GetObject("lblExecutionServer.TabIndex")));
            this.lblExecutionServer.Text = resources.GetString("lblExecutionServer.Text");
            this.lblExecutionServer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExecutionServer.TextAlign")));
            this.lblExecutionServer.Visible = ((bool)(resources.GetObject("lblExecutionServer.Visible")));
            // 
            // lblExecutionServerStaticText
            // 
            this.lblExecutionServerStaticText.AccessibleDescription = resources.GetString("lblExecutionServerStaticText.AccessibleDescription");
            this.lblExecutionServerStaticText.AccessibleName = resources.GetString("lblExecutionServerStaticText.AccessibleName");
            this.lblExecutionServerStaticText.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblExecutionServerStaticText.Anchor")));
            this.lblExecutionServerStaticText.AutoSize = ((bool)(resources.GetObject("lblExecutionServerStaticText.AutoSize")));
            this.lblExecutionServerStaticText.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblExecutionServerStaticText.Dock")));
            this.lblExecutionServerStaticText.Enabled = ((bool)(resources.GetObject("lblExecutionServerStaticText.Enabled")));
            this.lblExecutionServerStaticText.Font = ((System.Drawing.Font)(resources.GetObject("lblExecutionServerStaticText.Font")));
            this.lblExecutionServerStaticText.Image = ((System.Drawing.Image)(resources.GetObject("lblExecutionServerStaticText.Image")));
            this.lblExecutionServerStaticText.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExecutionServerStaticText.ImageAlign")));
            this.lblExecutionServerStaticText.ImageIndex = ((int)(resources.GetObject("lblExecutionServerStaticText.ImageIndex")));
            this.lblExecutionServerStaticText.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblExecutionServerStaticText.ImeMode")));
            this.lblExecutionServerStaticText.Location = ((System.Drawing.Point)(resources.GetObject("lblExecutionServerStaticText.Location")));
            this.lblExecutionServerStaticText.Name = "lblExecutionServerStaticText";
            this.lblExecutionServerStaticText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblExecutionServerStaticText.RightToLeft")));
            this.lblExecutionServerStaticText.Size = ((System.Drawing.Size)(resources.GetObject("lblExecutionServerStaticText.Size")));
            this.lblExecutionServerStaticText.TabIndex = ((int)(resources.GetObject("lblExecutionServerStaticText.TabIndex")));
            this.lblExecutionServerStaticText.Text = resources.GetString("lblExecutionServerStaticText.Text");
            this.lblExecutionServerStaticText.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExecutionServerStaticText.TextAlign")));
            this.lblExecutionServerStaticText.Visible = ((bool)(resources.GetObject("lblExecutionServerStaticText.Visible")));
            // 
            // lblSourceFilePath
            // 
            this.lblSourceFilePath.AccessibleDescription = resources.GetString("lblSourceFilePath.AccessibleDescription");
            this.lblSourceFilePath.AccessibleName = resources.GetString("lblSourceFilePath.AccessibleName");
            this.lblSourceFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSourceFilePath.Anchor")));
            this.lblSourceFilePath.AutoSize = ((bool)(resources.GetObject("lblSourceFilePath.AutoSize")));
            this.lblSourceFilePath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSourceFilePath.Dock")));
            this.lblSourceFilePath.Enabled = ((bool)(resources.GetObject("lblSourceFilePath.Enabled")));
            this.lblSourceFilePath.Font = ((System.Drawing.Font)(resources.GetObject("lblSourceFilePath.Font")));
            this.lblSourceFilePath.Image = ((System.Drawing.Image)(resources.GetObject("lblSourceFilePath.Image")));
            this.lblSourceFilePath.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSourceFilePath.ImageAlign")));
            this.lblSourceFilePath.ImageIndex = ((int)(resources.GetObject("lblSourceFilePath.ImageIndex")));
            this.lblSourceFilePath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSourceFilePath.ImeMode")));
            this.lblSourceFilePath.Location = ((System.Drawing.Point)(resources.GetObject("lblSourceFilePath.Location")));
            this.lblSourceFilePath.Name = "lblSourceFilePath";
            this.lblSourceFilePath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSourceFilePath.RightToLeft")));
            this.lblSourceFilePath.Size = ((System.Drawing.Size)(resources.GetObject("lblSourceFilePath.Size")));
            this.lblSourceFilePath.TabIndex = ((int)(resources.GetObject("lblSourceFilePath.TabIndex")));
            this.lblSourceFilePath.Text = resources.GetString("lblSourceFilePath.Text");
            this.lblSourceFilePath.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSourceFilePath.TextAlign")));
            this.lblSourceFilePath.Visible = ((bool)(resources.GetObject("lblSourceFilePath.Visible")));
            // 
            // lblSourceFilePathStaticText
            // 
            this.lblSourceFilePathStaticText.AccessibleDescription = resources.GetString("lblSourceFilePathStaticText.AccessibleDescription");
            this.lblSourceFilePathStaticText.AccessibleName = resources.GetString("lblSourceFilePathStaticText.AccessibleName");
            this.lblSourceFilePathStaticText.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSourceFilePathStaticText.Anchor")));
            this.lblSourceFilePathStaticText.AutoSize = ((bool)(resources.GetObject("lblSourceFilePathStaticText.AutoSize")));
            this.lblSourceFilePathStaticText.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSourceFilePathStaticText.Dock")));
            this.lblSourceFilePathStaticText.Enabled = ((bool)(resources.GetObject("lblSourceFilePathStaticText.Enabled")));
            this.lblSourceFilePathStaticText.Font = ((System.Drawing.Font)(resources.GetObject("lblSourceFilePathStaticText.Font")));
            this.lblSourceFilePathStaticText.Image = ((System.Drawing.Image)(resources.GetObject("lblSourceFilePathStaticText.Image")));
            this.lblSourceFilePathStaticText.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSourceFilePathStaticText.ImageAlign")));
            this.lblSourceFilePathStaticText.ImageIndex = ((int)(resources.GetObject("lblSourceFilePathStaticText.ImageIndex")));
            this.lblSourceFilePathStaticText.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSourceFilePathStaticText.ImeMode")));
            this.lblSourceFilePathStaticText.Location = ((System.Drawing.Point)(resources.GetObject("lblSourceFilePathStaticText.Location")));
            this.lblSourceFilePathStaticText.Name = "lblSourceFilePathStaticText";
            this.lblSourceFilePathStaticText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSourceFilePathStaticText.RightToLeft")));
            this.lblSourceFilePathStaticText.Size = ((System.Drawing.Size)(resources.GetObject("lblSourceFilePathStaticText.Size")));
            this.lblSourceFilePathStaticText.TabIndex = ((int)(resources.GetObject("lblSourceFilePathStaticText.TabIndex")));
            this.lblSourceFilePathStaticText.Text = resources.GetString("lblSourceFilePathStaticText.Text");
            this.lblSourceFilePathStaticText.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSourceFilePathStaticText.TextAlign")));
            this.lblSourceFilePathStaticText.Visible = ((bool)(resources.GetObject("lblSourceFilePathStaticText.Visible")));
            // 
            // btnModifyExecutionEnvironment
            // 
            this.btnModifyExecutionEnvironment.AccessibleDescription = resources.GetString("btnModifyExecutionEnvironment.AccessibleDescription");
            this.btnModifyExecutionEnvironment.AccessibleName = resources.GetString("btnModifyExecutionEnvironment.AccessibleName");
            this.btnModifyExecutionEnvironment.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnModifyExecutionEnvironment.Anchor")));
            this.btnModifyExecutionEnvironment.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnModifyExecutionEnvironment.BackgroundImage")));
            this.btnModifyExecutionEnvironment.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnModifyExecutionEnvironment.Dock")));
            this.btnModifyExecutionEnvironment.Enabled = ((bool)(resources.GetObject("btnModifyExecutionEnvironment.Enabled")));
            this.btnModifyExecutionEnvironment.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnModifyExecutionEnvironment.FlatStyle")));
            this.btnModifyExecutionEnvironment.Font = ((System.Drawing.Font)(resources.GetObject("btnModifyExecutionEnvironment.Font")));
            this.btnModifyExecutionEnvironment.Image = ((System.Drawing.Image)(resources.GetObject("btnModifyExecutionEnvironment.Image")));
            this.btnModifyExecutionEnvironment.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnModifyExecutionEnvironment.ImageAlign")));
            this.btnModifyExecutionEnvironment.ImageIndex = ((int)(resources.GetObject("btnModifyExecutionEnvironment.ImageIndex")));
            this.btnModifyExecutionEnvironment.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnModifyExecutionEnvironment.ImeMode")));
            this.btnModifyExecutionEnvironment.Location = ((System.Drawing.Point)(resources.GetObject("btnModifyExecutionEnvironment.Location")));
            this.btnModifyExecutionEnvironment.Name = "btnModifyExecutionEnvironment";
            this.btnModifyExecutionEnvironment.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnModifyExecutionEnvironment.RightToLeft")));
            this.btnModifyExecutionEnvironment.Size = ((System.Drawing.Size)(resources.GetObject("btnModifyExecutionEnvironment.Size")));
            this.btnModifyExecutionEnvironment.TabIndex = ((int)(resources.GetObject("btnModifyExecutionEnvironment.TabIndex")));
            this.btnModifyExecutionEnvironment.Text = resources.GetString("btnModifyExecutionEnvironment.Text");
            this.btnModifyExecutionEnvironment.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnModifyExecutionEnvironment.TextAlign")));
            this.btnModifyExecutionEnvironment.Visible = ((bool)(resources.GetObject("btnModifyExecutionEnvironment.Visible")));
            this.btnModifyExecutionEnvironment.Click += new System.EventHandler(this.btnModifyExecutionEnvironment_Click);
            // 
            // ExecutionEnvironment
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.gbxExecutionEnvironment);
            this.Controls.Add(this.btnModifyExecutionEnvironment);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ExecutionEnvironment";
            this.PageDescription = resources.GetString("$this.PageDescription");
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Title = resources.GetString("$this.Title");
            this.gbxExecutionEnvironment.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
