/*
 * A wizard page for choosing the metadata folder that will hold a stored process, which also warns
 * when that folder already has a stored process of the same name. A folder change comes from the
 * path box's FolderChanged event or from the browse dialog. Either way it goes through
 * HandleFolderChange, which records the folder in m_sdsFolder and sets
 * StoredProcessApp.ParentMDBIPFolder. updateDuplicateWarningPanel then adds or removes the
 * DuplicateName validation rule, shows or hides the warning group, and fires UpdateButtons so the
 * host re-checks its navigation. The rename and unique-name helpers read m_sdsFolder without a
 * null check; their button sits inside the warning group, which is made visible only while
 * m_sdsFolder is non-null.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GARRETRA.Shared.AddIns;
using GARRETRA.EG.Utilities;
using GARRETRA.EG.SDS.Model;
using GARRETRA.EG.SDS.Views;
using GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs;
using GARRETRA.EG.StoredProcesses.UI.NotificationDialogs;
using GARRETRA.EG.SDS.Metadata;
using GARRETRA.EG.StoredProcessIntrNetCommon;

namespace GARRETRA.EG.StoredProcesses.UI.Pages {
    internal class MetadataLocation : BasePage {
        /// <summary>
        /// Set by HandleFolderChange to the resolved folder's ID, or to an empty string when no
        /// folder resolves; it stays null until the first change.
        /// </summary>
        private string m_currentFolderId = null;
        /// <summary>
        /// Parent folder captured when the page is built. updateDuplicateWarningPanel compares it
        /// with == against the current ParentMDBIPFolder to tell whether an existing stored process
        /// is still in its starting folder.
        /// </summary>
        private BI.StoredProcess.Metadata.MDBIPFolder m_originalMDBIPFolder = null;
        /// <summary>
        /// Folder whose StoredProcesses list drives the duplicate check, the rename dialog and the
        /// unique-name generator; null while the path box resolves no folder.
        /// </summary>
        private OMFolder m_sdsFolder;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.PictureBox pictIcon;
        private System.Windows.Forms.ImageList ilistIcons;
        private System.Windows.Forms.Label lblWarning;
        private System.Windows.Forms.CheckBox ckbxOverwrite;
        private System.Windows.Forms.Button btnChooseAnotherLocation;
        private System.Windows.Forms.Button btnRenameStoredProcess;
        private System.Windows.Forms.Button btnRefresh;
        private GARRETRA.EG.SDS.Views.PathEditBox sdsvwLocation;
        private System.Windows.Forms.GroupBox gbxDuplicateStoredProcessWarning;

        string r(string key) {
            return SR.GetString(key);
        }

        /// <summary>
        /// The base page gets both the Location and DuplicateName flags;
        /// updateDuplicateWarningPanel later adds or removes the DuplicateName rule.
        /// </summary>
        internal MetadataLocation( StpIntrnetCommon common ) :
            base(common, BI.StoredProcess.Validate.EValidationFlag.Location | BI.StoredProcess.Validate.EValidationFlag.DuplicateName ) {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            pictIcon.Image = ilistIcons.Images[0];

            // Hidden until updateDuplicateWarningPanel has checked a chosen folder.
            gbxDuplicateStoredProcessWarning.Visible = false;

            // added to properly handle the Parent folder settings for the given Stored Process
            m_originalMDBIPFolder = StoredProcessApp.ParentMDBIPFolder;

            // The CheckedChanged handler is already wired here, so if this value differs from the
            // designer default, ckbxOverwrite_CheckedChanged runs. With m_sdsFolder still null,
            // that only hides the warning and fires UpdateButtons.
            ckbxOverwrite.Checked = StoredProcessApp.AllowOverWriteExistingStoredProcess;
        }

        protected override void Dispose( bool disposing ) {
            if ( disposing ) {
                if ( components != null ) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        public override void BeforeDisplay() {
            string parentFolderId = string.Empty;
            string parentPath = string.Empty;

            // The path box is filled only while it is empty, so coming back to this page keeps the
            // folder the user already chose.
            if ( this.sdsvwLocation.Text.Length == 0 ) {

                if ( this.StoredProcessApp.ParentMDBIPFolder != null ) {
                    parentFolderId = this.StoredProcessApp.ParentMDBIPFolder.Id;

                    // The folder is rebuilt from its ID through the repository before its path
                    // string is produced.
                    BI.StoredProcess.Metadata.MDBIPFolder parentFolder =
                        this.StoredProcessApp.MetadataRepository.CreateFolderFromId( parentFolderId );

                    parentPath = BI.StoredProcess.Metadata.MetadataRepository.MDBIPFolderToPathString( parentFolder );

                    // A trailing slash is trimmed before the path is handed to RefreshData, e.g.
                    // "/A/B/" becomes "/A/B".
                    if ( parentPath.EndsWith( "/" ) ) {
                        parentPath = parentPath.Substring( 0, parentPath.Length - 1 );
                    }
                }
                // When there is no parent folder, parentPath stays empty and the box is refreshed
                // with an empty path.
                try {
                    this.sdsvwLocation.RefreshData( parentPath );
                }
                catch ( MetadataException me ) {
                    // Only a repository error is reported in a dialog, after which the page
                    // carries on; any other metadata error propagates to the caller.
                    if ( me.ErrorCode == eErrorCodes.Repository ) {
                        string explanation = SR.GetString("The metadata repository associated with this store" );
                        using ( ErrorDialog error = new ErrorDialog( SR.GetString("Enterprise Guide"),
                            SR.GetString("Metadata repository not defined."),
                            explanation, SharedUI.UtilErrorDialog.EButtons.OK, me ) ) {
                            error.ShowDialog();
                        }
                    }
                    else {
                        throw (me);
                    }
                }

            }

            // With an empty box, the warning group keeps whatever state it already had.
            if ( this.sdsvwLocation.Text.Length > 0 ) {
                updateDuplicateWarningPanel();
            }

            // After navigating back to this tab.
            // The text box's text gets highlighted
            // This is to unhighlight that text
            ActiveControl = sdsvwLocation;
            sdsvwLocation.SelectionStart = sdsvwLocation.Text.Length;
            sdsvwLocation.SelectionLength = 0;

            base.BeforeDisplay();
        }

        private void btnBrowse_Click( object sender, System.EventArgs e ) {
            chooseStoredProcessLocation();
        }

        private void btnChooseAnotherLocation_Click( object sender, System.EventArgs e ) {
            chooseStoredProcessLocation();
        }

        private void btnRenameStoredProcess_Click( object sender, System.EventArgs e ) {
            // The suggestion is computed before the dialog opens and is used as its starting name.
            string suggestedUniqueStoreProcessName = generateUniqueStoredProcessName();

            using ( RenameStoredProcessDialog renameStoreProcessDialog = new RenameStoredProcessDialog( m_sdsFolder.StoredProcesses, this.sdsvwLocation.Text ) ) {
                renameStoreProcessDialog.AppName = suggestedUniqueStoreProcessName;
                renameStoreProcessDialog.ShowDialog();

                // Only on OK is the name changed, after which the duplicate check runs again
                // against the same folder.
                if ( renameStoreProcessDialog.DialogResult == System.Windows.Forms.DialogResult.OK ) {
                    StoredProcessApp.Name = renameStoreProcessDialog.AppName;
                    updateDuplicateWarningPanel();
                }
            }
        }

        private void btnRefresh_Click( object sender, System.EventArgs e ) {
            // The success message appears only if RefreshData returns without throwing.
            sdsvwLocation.RefreshData( this.sdsvwLocation.Text );
            System.Windows.Forms.MessageBox.Show( SR.GetString( "The metadata locations have been successfully refr" ), SR.GetString("Enterprise Guide" ) );
        }

        private void ckbxOverwrite_CheckedChanged( object sender, System.EventArgs e ) {
            // The flag is stored first so that updateDuplicateWarningPanel sees the new value when
            // it chooses between removing and adding the DuplicateName rule.
            StoredProcessApp.AllowOverWriteExistingStoredProcess = this.ckbxOverwrite.Checked;
            updateDuplicateWarningPanel();
        }

        // event fired from the SDS View
        private void txtLocation_FolderChanged( object sender, OMFolder folder ) {
            HandleFolderChange( folder );
        }

        // helper method: used by several methods to update the panel accordingly
        private void HandleFolderChange( OMFolder folder ) {

            // Assigned before the try block. If CreateFolderFromId throws NotSupportedException,
            // m_sdsFolder still points at the new folder, ParentMDBIPFolder keeps its earlier
            // value, and neither the warning update nor UpdateButtons runs.
            this.m_sdsFolder = folder;

            try {
                if ( folder != null ) {
                    m_currentFolderId = folder.ID;

                    BI.StoredProcess.Metadata.MDBIPFolder newParentFolder =
                        this.StoredProcessApp.MetadataRepository.CreateFolderFromId( m_currentFolderId );

                    this.StoredProcessApp.ParentMDBIPFolder = newParentFolder;
                }
                else {
                    m_currentFolderId = string.Empty;
                    StoredProcessApp.ParentMDBIPFolder = null;
                }

                updateDuplicateWarningPanel();

                FireStateChanged( this, EPageStateChangeType.UpdateButtons );
            }
            catch ( NotSupportedException nsex ) {
                using ( ErrorDialog error = new ErrorDialog( SR.GetString("Enterprise Guide"), nsex.Message, nsex.Message ) ) {
                    error.ShowDialog();
                }
            }
        }

        // event fired from the SDS View
        private void txtLocation_SelectionChangeCommitted( object sender, System.EventArgs e ) {
            updateDuplicateWarningPanel();
        }

        // event fired from the SDS View
        private void txtLocation_Leave( object sender, System.EventArgs e ) {
            updateDuplicateWarningPanel();
        }

        private void OnHelpRequested( object sender, HelpEventArgs hlpevent ) {
            System.Type sType = this.GetType();
            GARRETRA.Shared.OnlineHelp.ShowTopic( this, sType );
            hlpevent.Handled = true;
        }

        /// <summary>
        /// Builds a path string by replacing the BI root name with "//" plus the active Foundation
        /// repository's name, then turning backslashes into forward slashes. With a root name R and
        /// repository Q, "R\A\B" becomes "//Q/A/B".
        /// </summary>
        private string getPath( string openName ) {
            Broker broker = new Broker();
            string repName = broker.MetadataManager.GetActiveRepository( GARRETRA.EG.SDS.Metadata.Repository.eType.Foundation ).RepName;

            return openName.Replace( OMFolder.BIRootName, "//" + repName ).Replace( "\\", "/" );
        }

        private void chooseStoredProcessLocation() {
            string selectedPath = string.Empty;

            // The browse dialog opens at the current folder when there is one, otherwise at an
            // empty selection.
            if ( m_sdsFolder != null ) {
                selectedPath = m_sdsFolder.FullName;
            }

            Broker broker = new Broker();

            using ( BrowserDialog dialog = new BrowserDialog( broker.Root.BIRoot, GARRETRA.EG.SDS.Views.View.eFilter.AllFolders, selectedPath ) ) {
                dialog.ShowDialog();

                // On cancel the box is refreshed with its own text, so HandleFolderChange still
                // runs with whatever folder the box resolves.
                string newLocation = dialog.DialogResult == DialogResult.OK ?
                    getPath( ( dialog.FullPath.SDSObject as OMFolder ).Path ) : this.sdsvwLocation.Text;

                sdsvwLocation.RefreshData( newLocation );
                HandleFolderChange( this.sdsvwLocation.OMFolder );
            }
        }

        private void updateDuplicateWarningPanel() {
            if ( m_sdsFolder != null ) {
                // The name test runs against the chosen folder's list of stored processes.
                if ( m_sdsFolder.StoredProcesses.Contains( StoredProcessApp.Name ) == true ) {

                    // An existing stored process that is still in its starting folder will always
                    // find its own name in that folder, so no warning is shown for it.
                    bool isUnchangedParentFolder = ( ( StoredProcessApp.IsNewStoredProcess == false ) &&
                        ( m_originalMDBIPFolder != null ) && ( m_originalMDBIPFolder == StoredProcessApp.ParentMDBIPFolder ) );

                    if ( isUnchangedParentFolder == true ) {
                        StoredProcessApp.RemoveValidationRule( BI.StoredProcess.Validate.EValidationFlag.DuplicateName );
                        gbxDuplicateStoredProcessWarning.Visible = false;
                    }
                    else {
                        gbxDuplicateStoredProcessWarning.Visible = true;
                        lblWarning.Text = string.Format( SR.GetString("A stored process with the name '{0}' already exist"), StoredProcessApp.Name );

                        // With overwrite allowed the warning stays visible, but the rule that
                        // would block the page is removed.
                        if ( StoredProcessApp.AllowOverWriteExistingStoredProcess == true ) {
                            StoredProcessApp.RemoveValidationRule( BI.StoredProcess.Validate.EValidationFlag.DuplicateName );
                        }
                        else {
                            StoredProcessApp.AddUpdateValidationRule( BI.StoredProcess.Validate.EValidationFlag.DuplicateName,
                                string.Format( SR.GetString("A duplicate stored process named {0} exists at thi"), StoredProcessApp.Name ) );
                        }
                    }
                }
                else {
                    StoredProcessApp.RemoveValidationRule( BI.StoredProcess.Validate.EValidationFlag.DuplicateName );
                    gbxDuplicateStoredProcessWarning.Visible = false;
                }
            }
            else {
                // With no folder the warning is hidden, but the DuplicateName rule is left as it
                // was.
                gbxDuplicateStoredProcessWarning.Visible = false;
            }

            FireStateChanged( this, EPageStateChangeType.UpdateButtons );
        }

        // private helper method: see method name. (this method is used when the user renames the stored process)
        private string generateUniqueStoredProcessName() {
            // Any "~" suffix is stripped and counting restarts at 1. For "Report~3", the
            // candidates are "Report~1", "Report~2" and so on, and the first one not already in
            // m_sdsFolder is returned. The loop always adds a suffix, even when the bare base name
            // is free.
            string uniqueName = StoredProcessApp.Name;

            if ( uniqueName.LastIndexOf( "~" ) != -1 ) {
                uniqueName = uniqueName.Substring( 0, uniqueName.LastIndexOf( "~" ) );
            }

            int count = 1;
            string validStoreProcessName = uniqueName;

            do {
                validStoreProcessName = String.Format( "{0}~{1}", uniqueName, count.ToString() );
                count++;
            } while ( m_sdsFolder.StoredProcesses.Contains( validStoreProcessName ) == true );

            return validStoreProcessName;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Every layout, text and accessibility property is read from the resource file for this
        /// type. The click, CheckedChanged, Leave, SelectionChangeCommitted, FolderChanged and
        /// HelpRequested handlers are wired here, before the constructor sets any control values.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MetadataLocation));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.sdsvwLocation = new GARRETRA.EG.SDS.Views.PathEditBox();
            this.pictIcon = new System.Windows.Forms.PictureBox();
            this.ilistIcons = new System.Windows.Forms.ImageList(this.components);
            this.lblWarning = new System.Windows.Forms.Label();
            this.ckbxOverwrite = new System.Windows.Forms.CheckBox();
            this.btnRenameStoredProcess = new System.Windows.Forms.Button();
            this.btnChooseAnotherLocation = new System.Windows.Forms.Button();
            this.gbxDuplicateStoredProcessWarning = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.gbxDuplicateStoredProcessWarning.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
            this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
            this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
            this.groupBox1.Controls.Add(this.btnRefresh);
            this.groupBox1.Controls.Add(this.btnBrowse);
            this.groupBox1.Controls.Add(this.sdsvwLocation);
            this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
            this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
            this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
            this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
            this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
            this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
            this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = resources.GetString("groupBox1.Text");
            this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
            // 
            // btnRefresh
            // 
            this.btnRefresh.AccessibleDescription = resources.GetString("btnRefresh.AccessibleDescription");
            this.btnRefresh.AccessibleName = resources.GetString("btnRefresh.AccessibleName");
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRefresh.Anchor")));
            this.btnRefresh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRefresh.BackgroundImage")));
            this.btnRefresh.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRefresh.Dock")));
            this.btnRefresh.Enabled = ((bool)(resources.GetObject("btnRefresh.Enabled")));
            this.btnRefresh.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnRefresh.FlatStyle")));
            this.btnRefresh.Font = ((System.Drawing.Font)(resources.GetObject("btnRefresh.Font")));
            this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
            this.btnRefresh.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRefresh.ImageAlign")));
            this.btnRefresh.ImageIndex = ((int)(resources.GetObject("btnRefresh.ImageIndex")));
            this.btnRefresh.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRefresh.ImeMode")));
            this.btnRefresh.Location = ((System.Drawing.Point)(resources.GetObject("btnRefresh.Location")));
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRefresh.RightToLeft")));
            this.btnRefresh.Size = ((System.Drawing.Size)(resources.GetObject("btnRefresh.Size")));
            this.btnRefresh.TabIndex = ((int)(resources.GetObject("btnRefresh.TabIndex")));
            this.btnRefresh.Text = resources.GetString("btnRefresh.Text");
            this.btnRefresh.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRefresh.TextAlign")));
            this.btnRefresh.Visible = ((bool)(resources.GetObject("btnRefresh.Visible")));
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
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
            // sdsvwLocation
            // 
            this.sdsvwLocation.AccessibleDescription = resources.GetString("sdsvwLocation.AccessibleDescription");
            this.sdsvwLocation.AccessibleName = resources.GetString("sdsvwLocation.AccessibleName");
            this.sdsvwLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("sdsvwLocation.Anchor")));
            this.sdsvwLocation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sdsvwLocation.BackgroundImage")));
            this.sdsvwLocation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("sdsvwLocation.Dock")));
            this.sdsvwLocation.Enabled = ((bool)(resources.GetObject("sdsvwLocation.Enabled")));
            this.sdsvwLocation.Font = ((System.Drawing.Font)(resources.GetObject("sdsvwLocation.Font")));
            this.sdsvwLocation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("sdsvwLocation.ImeMode")));
            this.sdsvwLocation.IntegralHeight = ((bool)(resources.GetObject("sdsvwLocation.IntegralHeight")));
            this.sdsvwLocation.ItemHeight = ((int)(resources.GetObject("sdsvwLocation.ItemHeight")));
            this.sdsvwLocation.Items.AddRange(new object[] {
            resources.GetString("sdsvwLocation.Items")});
            this.sdsvwLocation.Location = ((System.Drawing.Point)(resources.GetObject("sdsvwLocation.Location")));
            this.sdsvwLocation.MaxDropDownItems = ((int)(resources.GetObject("sdsvwLocation.MaxDropDownItems")));
            this.sdsvwLocation.MaxLength = ((int)(resources.GetObject("sdsvwLocation.MaxLength")));
            this.sdsvwLocation.Name = "sdsvwLocation";
            this.sdsvwLocation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("sdsvwLocation.RightToLeft")));
            this.sdsvwLocation.Size = ((System.Drawing.Size)(resources.GetObject("sdsvwLocation.Size")));
            this.sdsvwLocation.Sorted = true;
            this.sdsvwLocation.TabIndex = ((int)(resources.GetObject("sdsvwLocation.TabIndex")));
            this.sdsvwLocation.Text = resources.GetString("sdsvwLocation.Text");
            this.sdsvwLocation.Visible = ((bool)(resources.GetObject("sdsvwLocation.Visible")));
            this.sdsvwLocation.Leave += new System.EventHandler(this.txtLocation_Leave);
            this.sdsvwLocation.SelectionChangeCommitted += new System.EventHandler(this.txtLocation_SelectionChangeCommitted);
            this.sdsvwLocation.FolderChanged += new GARRETRA.EG.SDS.Views.PathEditBox.Folder_Changed(this.txtLocation_FolderChanged);
            // 
            // pictIcon
            // 
            this.pictIcon.AccessibleDescription = resources.GetString("pictIcon.AccessibleDescription");
            this.pictIcon.AccessibleName = resources.GetString("pictIcon.AccessibleName");
            this.pictIcon.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictIcon.Anchor")));
            this.pictIcon.BackColor = System.Drawing.Color.Transparent;
            this.pictIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictIcon.BackgroundImage")));
            this.pictIcon.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictIcon.Dock")));
            this.pictIcon.Enabled = ((bool)(resources.GetObject("pictIcon.Enabled")));
            this.pictIcon.Font = ((System.Drawing.Font)(resources.GetObject("pictIcon.Font")));
            this.pictIcon.Image = ((System.Drawing.Image)(resources.GetObject("pictIcon.Image")));
            this.pictIcon.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictIcon.ImeMode")));
            this.pictIcon.Location = ((System.Drawing.Point)(resources.GetObject("pictIcon.Location")));
            this.pictIcon.Name = "pictIcon";
            this.pictIcon.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictIcon.RightToLeft")));
            this.pictIcon.Size = ((System.Drawing.Size)(resources.GetObject("pictIcon.Size")));
            this.pictIcon.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictIcon.SizeMode")));
            this.pictIcon.TabIndex = ((int)(resources.GetObject("pictIcon.TabIndex")));
            this.pictIcon.TabStop = false;
            this.pictIcon.Text = resources.GetString("pictIcon.Text");
            this.pictIcon.Visible = ((bool)(resources.GetObject("pictIcon.Visible")));
            // 
            // ilistIcons
            // 
            this.ilistIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.ilistIcons.ImageSize = ((System.Drawing.Size)(resources.GetObject("ilistIcons.ImageSize")));
            this.ilistIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilistIcons.ImageStream")));
            this.ilistIcons.TransparentColor = System.Drawing.Color.FromArgb(239, 235, 222);
            // 
            // lblWarning
            // 
            this.lblWarning.AccessibleDescription = resources.GetString("lblWarning.AccessibleDescription");
            this.lblWarning.AccessibleName = resources.GetString("lblWarning.AccessibleName");
            this.lblWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblWarning.Anchor")));
            this.lblWarning.AutoSize = ((bool)(resources.GetObject("lblWarning.AutoSize")));
            this.lblWarning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblWarning.Dock")));
            this.lblWarning.Enabled = ((bool)(resources.GetObject("lblWarning.Enabled")));
            this.lblWarning.Font = ((System.Drawing.Font)(resources.GetObject("lblWarning.Font")));
            this.lblWarning.Image = ((System.Drawing.Image)(resources.GetObject("lblWarning.Image")));
            this.lblWarning.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWarning.ImageAlign")));
            this.lblWarning.ImageIndex = ((int)(resources.GetObject("lblWarning.ImageIndex")));
            this.lblWarning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblWarning.ImeMode")));
            this.lblWarning.Location = ((System.Drawing.Point)(resources.GetObject("lblWarning.Location")));
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblWarning.RightToLeft")));
            this.lblWarning.Size = ((System.Drawing.Size)(resources.GetObject("lblWarning.Size")));
            this.lblWarning.TabIndex = ((int)(resources.GetObject("lblWarning.TabIndex")));
            this.lblWarning.Text = resources.GetString("lblWarning.Text");
            this.lblWarning.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWarning.TextAlign")));
            this.lblWarning.Visible = ((bool)(resources.GetObject("lblWarning.Visible")));
            // 
            // ckbxOverwrite
            // 
            this.ckbxOverwrite.AccessibleDescription = resources.GetString("ckbxOverwrite.AccessibleDescription");
            this.ckbxOverwrite.AccessibleName = resources.GetString("ckbxOverwrite.AccessibleName");
            this.ckbxOverwrite.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckbxOverwrite.Anchor")));
            this.ckbxOverwrite.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckbxOverwrite.Appearance")));
            this.ckbxOverwrite.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckbxOverwrite.BackgroundImage")));
            this.ckbxOverwrite.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxOverwrite.CheckAlign")));
            this.ckbxOverwrite.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckbxOverwrite.Dock")));
            this.ckbxOverwrite.Enabled = ((bool)(resources.GetObject("ckbxOverwrite.Enabled")));
            this.ckbxOverwrite.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckbxOverwrite.FlatStyle")));
            this.ckbxOverwrite.Font = ((System.Drawing.Font)(resources.GetObject("ckbxOverwrite.Font")));
            this.ckbxOverwrite.Image = ((System.Drawing.Image)(resources.GetObject("ckbxOverwrite.Image")));
            this.ckbxOverwrite.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxOverwrite.ImageAlign")));
            this.ckbxOverwrite.ImageIndex = ((int)(resources.GetObject("ckbxOverwrite.ImageIndex")));
            this.ckbxOverwrite.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckbxOverwrite.ImeMode")));
            this.ckbxOverwrite.Location = ((System.Drawing.Point)(resources.GetObject("ckbxOverwrite.Location")));
            this.ckbxOverwrite.Name = "ckbxOverwrite";
            this.ckbxOverwrite.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckbxOverwrite.RightToLeft")));
            this.ckbxOverwrite.Size = ((System.Drawing.Size)(resources.GetObject("ckbxOverwrite.Size")));
            this.ckbxOverwrite.TabIndex = ((int)(resources.GetObject("ckbxOverwrite.TabIndex")));
            this.ckbxOverwrite.Text = resources.GetString("ckbxOverwrite.Text");
            this.ckbxOverwrite.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxOverwrite.TextAlign")));
            this.ckbxOverwrite.Visible = ((bool)(resources.GetObject("ckbxOverwrite.Visible")));
            this.ckbxOverwrite.CheckedChanged += new System.EventHandler(this.ckbxOverwrite_CheckedChanged);
            // 
            // btnRenameStoredProcess
            // 
            this.btnRenameStoredProcess.AccessibleDescription = resources.GetString("btnRenameStoredProcess.AccessibleDescription");
            this.btnRenameStoredProcess.AccessibleName = resources.GetString("btnRenameStoredProcess.AccessibleName");
            this.btnRenameStoredProcess.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRenameStoredProcess.Anchor")));
            this.btnRenameStoredProcess.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRenameStoredProcess.BackgroundImage")));
            this.btnRenameStoredProcess.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRenameStoredProcess.Dock")));
            this.btnRenameStoredProcess.Enabled = ((bool)(resources.GetObject("btnRenameStoredProcess.Enabled")));
            this.btnRenameStoredProcess.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnRenameStoredProcess.FlatStyle")));
            this.btnRenameStoredProcess.Font = ((System.Drawing.Font)(resources.GetObject("btnRenameStoredProcess.Font")));
            this.btnRenameStoredProcess.Image = ((System.Drawing.Image)(resources.GetObject("btnRenameStoredProcess.Image")));
            this.btnRenameStoredProcess.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRenameStoredProcess.ImageAlign")));
            this.btnRenameStoredProcess.ImageIndex = ((int)(resources.GetObject("btnRenameStoredProcess.ImageIndex")));
            this.btnRenameStoredProcess.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRenameStoredProcess.ImeMode")));
            this.btnRenameStoredProcess.Location = ((System.Drawing.Point)(resources.GetObject("btnRenameStoredProcess.Location")));
            this.btnRenameStoredProcess.Name = "btnRenameStoredProcess";
            this.btnRenameStoredProcess.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRenameStoredProcess.RightToLeft")));
            this.btnRenameStoredProcess.Size = ((System.Drawing.Size)(resources.GetObject("btnRenameStoredProcess.Size")));
            this.btnRenameStoredProcess.TabIndex = ((int)(resources.GetObject("btnRenameStoredProcess.TabIndex")));
            this.btnRenameStoredProcess.Text = resources.GetString("btnRenameStoredProcess.Text");
            this.btnRenameStoredProcess.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRenameStoredProcess.TextAlign")));
            this.btnRenameStoredProcess.Visible = ((bool)(resources.GetObject("btnRenameStoredProcess.Visible")));
            this.btnRenameStoredProcess.Click += new System.EventHandler(this.btnRenameStoredProcess_Click);
            // 
            // btnChooseAnotherLocation
            // 
            this.btnChooseAnotherLocation.AccessibleDescription = resources.GetString("btnChooseAnotherLocation.AccessibleDescription");
            this.btnChooseAnotherLocation.AccessibleName = resources.GetString("btnChooseAnotherLocation.AccessibleName");
            this.btnChooseAnotherLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnChooseAnotherLocation.Anchor")));
            this.btnChooseAnotherLocation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChooseAnotherLocation.BackgroundImage")));
            this.btnChooseAnotherLocation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnChooseAnotherLocation.Dock")));
            this.btnChooseAnotherLocation.Enabled = ((bool)(resources.GetObject("btnChooseAnotherLocation.Enabled")));
            this.btnChooseAnotherLocation.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnChooseAnotherLocation.FlatStyle")));
            this.btnChooseAnotherLocation.Font = ((System.Drawing.Font)(resources.GetObject("btnChooseAnotherLocation.Font")));
            this.btnChooseAnotherLocation.Image = ((System.Drawing.Image)(resources.GetObject("btnChooseAnotherLocation.Image")));
            this.btnChooseAnotherLocation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnChooseAnotherLocation.ImageAlign")));
            this.btnChooseAnotherLocation.ImageIndex = ((int)(resources.GetObject("btnChooseAnotherLocation.ImageIndex")));
            this.btnChooseAnotherLocation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnChooseAnotherLocation.ImeMode")));
            this.btnChooseAnotherLocation.Location = ((System.Drawing.Point)(resources.GetObject("btnChooseAnotherLocation.Location")));
            this.btnChooseAnotherLocation.Name = "btnChooseAnotherLocation";
            this.btnChooseAnotherLocation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnChooseAnotherLocation.RightToLeft")));
            this.btnChooseAnotherLocation.Size = ((System.Drawing.Size)(resources.GetObject("btnChooseAnotherLocation.Size")));
            this.btnChooseAnotherLocation.TabIndex = ((int)(resources.GetObject("btnChooseAnotherLocation.TabIndex")));
            this.btnChooseAnotherLocation.Text = resources.GetString("btnChooseAnotherLocation.Text");
            this.btnChooseAnotherLocation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnChooseAnotherLocation.TextAlign")));
            this.btnChooseAnotherLocation.Visible = ((bool)(resources.GetObject("btnChooseAnotherLocation.Visible")));
            this.btnChooseAnotherLocation.Click += new System.EventHandler(this.btnChooseAnotherLocation_Click);
            // 
            // gbxDuplicateStoredProcessWarning
            // 
            this.gbxDuplicateStoredProcessWarning.AccessibleDescription = resources.GetString("gbxDuplicateStoredProcessWarning.AccessibleDescription");
            this.gbxDuplicateStoredProcessWarning.AccessibleName = resources.GetString("gbxDuplicateStoredProcessWarning.AccessibleName");
            this.gbxDuplicateStoredProcessWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbxDuplicateStoredProcessWarning.Anchor")));
            this.gbxDuplicateStoredProcessWarning.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbxDuplicateStoredProcessWarning.BackgroundImage")));
            this.gbxDuplicateStoredProcessWarning.Controls.Add(this.lblWarning);
            this.gbxDuplicateStoredProcessWarning.Controls.Add(this.btnRenameStoredProcess);
            this.gbxDuplicateStoredProcessWarning.Controls.Add(this.pictIcon);
            this.gbxDuplicateStoredProcessWarning.Controls.Add(this.ckbxOverwrite);
            this.gbxDuplicateStoredProcessWarning.Controls.Add(this.btnChooseAnotherLocation);
            this.gbxDuplicateStoredProcessWarning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbxDuplicateStoredProcessWarning.Dock")));
            this.gbxDuplicateStoredProcessWarning.Enabled = ((bool)(resources.GetObject("gbxDuplicateStoredProcessWarning.Enabled")));
            this.gbxDuplicateStoredProcessWarning.Font = ((System.Drawing.Font)(resources.GetObject("gbxDuplicateStoredProcessWarning.Font")));
            this.gbxDuplicateStoredProcessWarning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbxDuplicateStoredProcessWarning.ImeMode")));
            this.gbxDuplicateStoredProcessWarning.Location = ((System.Drawing.Point)(resources.GetObject("gbxDuplicateStoredProcessWarning.Location")));
            this.gbxDuplicateStoredProcessWarning.Name = "gbxDuplicateStoredProcessWarning";
            this.gbxDuplicateStoredProcessWarning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbxDuplicateStoredProcessWarning.RightToLeft")));
            this.gbxDuplicateStoredProcessWarning.Size = ((System.Drawing.Size)(resources.GetObject("gbxDuplicateStoredProcessWarning.Size")));
            this.gbxDuplicateStoredProcessWarning.TabIndex = ((int)(resources.GetObject("gbxDuplicateStoredProcessWarning.TabIndex")));
            this.gbxDuplicateStoredProcessWarning.TabStop = false;
            this.gbxDuplicateStoredProcessWarning.Text = resources.GetString("gbxDuplicateStoredProcessWarning.Text");
            this.gbxDuplicateStoredProcessWarning.Visible = ((bool)(resources.GetObject("gbxDuplicateStoredProcessWarning.Visible")));
            // 
            // MetadataLocation
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.gbxDuplicateStoredProcessWarning);
            this.Controls.Add(this.groupBox1);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "MetadataLocation";
            this.PageDescription = resources.GetString("$this.PageDescription");
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Title = resources.GetString("$this.Title");
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.groupBox1.ResumeLayout(false);
            this.gbxDuplicateStoredProcessWarning.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
