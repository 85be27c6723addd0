/*
 * Implements a wizard page where the user chooses how a stored process returns its result and
 * lists the input streams it reads. Each choice writes a result object into the shared
 * m_commonApp.Result: Status for none, a Stream named _WEBOUT for streaming, a TransientPackage,
 * or one of three permanent kinds (ArchivePackage, WebDAV, WebDAVPR) picked by the index of
 * permanentTypesList. BeforeDisplay loads the controls from whatever Result already holds, with
 * m_initializingDisplay set so the handlers its assignments raise do not swap in new result
 * objects. Three per-kind caches let the user switch permanent kinds and come back to earlier
 * settings. The option handlers call FireStateChanged so the host wizard can refresh its buttons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs ;
using GARRETRA.BI.StoredProcess.Metadata;
using GARRETRA.EG.StoredProcesses.UI.Pages;
using GARRETRA.EG.StoredProcessIntrNetCommon;
using static GARRETRA.BI.StoredProcess.Validate;
using GARRETRA.BI.StoredProcess.BaseClasses;
using GARRETRA.BI.StoredProcess.SupportClasses;
using GARRETRA.BI.StoredProcess.Inputs;

namespace GARRETRA.EG.StoredProcesses.UI.Pages
{
    internal class OutputOptions : BasePage
        {
            /// <summary>
            /// Backing field for RM. It stays null until the first read of RM builds the manager,
            /// so pages that never look up a string never create one.
            /// </summary>
            private System.Resources.ResourceManager m_rm = null;
            /// <summary>
            /// Lazily built resource manager for string lookups. It reads the named resource set
            /// from the assembly that contains this code, and every later read returns the same
            /// instance.
            /// </summary>
            private System.Resources.ResourceManager RM
            {
                get {
                    // The null test makes creation happen once. After the first call m_rm is set
                    // and this branch is skipped.
                    if (m_rm == null)
                        m_rm = new System.Resources.ResourceManager("GARRETRA.EG.StoredProcesses.UI.Translate",
                            System.Reflection.Assembly.GetExecutingAssembly());
                   
                    return m_rm;
                }

            }
			/// <summary>
			/// Returns the string stored under key in RM's resource set for the current UI culture.
			/// ResourceManager.GetString gives null when no entry has that key, so callers get null
			/// rather than an exception for a missing key.
			/// </summary>
			string r(string key)
			{ return RM.GetString(key); }

        /// <summary>
        /// True only while BeforeDisplay runs. ProcessPermanentTypesDropdown reads it and, while it
        /// is set, only shows the existing result's settings and never replaces m_commonApp.Result.
        /// This matters because BeforeDisplay sets radio buttons and list indexes, and each
        /// assignment raises handlers that would otherwise build new result objects.
        /// </summary>
        private bool m_initializingDisplay;
        /// <summary>
        /// Last ArchivePackage seen by ProcessPermanentTypesDropdown. Choosing a different
        /// permanent kind replaces Result, but this reference is kept, so selecting the file system
        /// kind again restores the earlier destination directory and file name instead of starting
        /// from a new package.
        /// </summary>
        private GARRETRA.BI.StoredProcess.Results.ArchivePackage m_resultArchive;
        /// <summary>
        /// Last WebDAVPR result seen by ProcessPermanentTypesDropdown. It is put back into Result
        /// when the user returns to the personal repository kind, so an earlier collection path is
        /// not lost.
        /// </summary>
        private GARRETRA.BI.StoredProcess.Results.WebDAVPR m_resultPR;
        /// <summary>
        /// Last WebDAV result seen by ProcessPermanentTypesDropdown. It is put back into Result
        /// when the user returns to the WebDAV kind, keeping the server, base path and collection
        /// path chosen earlier.
        /// </summary>
        private GARRETRA.BI.StoredProcess.Results.WebDAV m_resultDAV;
	
        /// <summary>
        /// Container for designer components. InitializeComponent never assigns it, so Dispose
        /// disposes it only when it is non-null.
        /// </summary>
        private System.ComponentModel.Container components = null;		

        /// <summary>
        /// Initialize the page for collecting input for a generated program
        /// </summary>
        public OutputOptions(StpIntrnetCommon common) : base (common, EValidationFlag.VALIDATE_ONLINE) 
        {
            // Controls must exist before anything below touches them. Every control field is null
            // until InitializeComponent creates it.
            InitializeComponent();
            // Starts the permanent kind list on the file system entry so its index is never -1. A
            // -1 would fall into the default branch of ProcessPermanentTypesDropdown and trip its
            // assertion. The assignment can raise permanentTypesList_SelectedIndexChanged, which
            // does its work only while the list is enabled.
            permanentTypesList.SelectedIndex = 0;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed resources are released only when disposing is true. On the finalizer path
            // they may already have been collected, so they are left alone.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // Base cleanup always runs, whether disposing is true or false, so the base page
            // releases its own resources in both cases.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Set up the page before it is displayed
        /// </summary>
        public override void BeforeDisplay()
        {
            // Set before any control is touched, so every handler raised by the assignments below
            // leaves the existing result object in place. Example: Result is WebDAV and the list
            // still shows index 0. Checking btnPermanent runs ProcessPermanentTypesDropdown for
            // the archive kind, and only this flag stops it replacing the WebDAV object with a new
            // ArchivePackage.
            m_initializingDisplay = true;
            // Base setup runs while the flag is already set, so handlers it may trigger also see
            // the page as initializing.
            base.BeforeDisplay ();

            // position the stream list box and buttons
            lvwInputStreams.Left = lblInputStreams.Right;
            // Fills the gap between the label and the add button, less a 6 pixel margin. Example:
            // label right edge at 100 and add button left edge at 400 give a width of 400 - 100 -
            // 6 = 294.
            lvwInputStreams.Width = btnAddStream.Left - lblInputStreams.Right - 6;

            // See if streaming is supported by this server
            if (m_commonApp.LogicalServer != null && m_commonApp.LogicalServer.ServerGUID == MetadataRepository.WorkSpaceServerGUID)
            {
                // When the chosen execution server is the workspace server, streaming is not
                // offered. The button is disabled and any stream result is converted below.
                btnStreaming.Enabled = false; 
                // The test compares the exact runtime type name, so only an object whose class is
                // exactly Stream matches. Subclasses with other names do not.
                if (m_commonApp.Result != null && m_commonApp.Result.GetType().ToString() == "GARRETRA.BI.StoredProcess.Results.Stream")
                {
                    // A stream result cannot remain while streaming is disabled, so it becomes a
                    // transient package. The switch below then checks btnTransient instead of the
                    // disabled streaming button.
                    m_commonApp.Result = new GARRETRA.BI.StoredProcess.Results.TransientPackage();
                }
            }
            else
                btnStreaming.Enabled = true; 

            //Set the type of result
            if (m_commonApp.Result != null)
                switch (m_commonApp.Result.GetType().ToString())
                {
                    // Each case checks the radio button that matches the runtime type of the
                    // current result. Setting Checked raises that button's CheckedChanged handler
                    // whenever the value changes, so the handler's work runs here as well.
                    case "GARRETRA.BI.StoredProcess.Results.Stream":
                        // Checking this button runs btnStreaming_CheckedChanged when the value
                        // changes, which sets a Stream result named _WEBOUT and enables the web
                        // interface box.
                        btnStreaming.Checked = true;
                        // Restores the saved web interface choice. A changed value raises
                        // cbxHTML_CheckedChanged, which writes the same value back into Settings
                        // and asks the host to update its buttons and page order.
                        cbxHTML.Checked = m_commonApp.Settings.CreateWebInterface;
                        break;
                    case "GARRETRA.BI.StoredProcess.Results.TransientPackage":
                        // Runs btnTransient_CheckedChanged when the value changes. It puts a new
                        // TransientPackage into Result and hides the permanent option panels.
                        btnTransient.Checked = true;
                        break;
                    case "GARRETRA.BI.StoredProcess.Results.Status":
                        // Runs btnNone_CheckedChanged when the value changes. It puts a new Status
                        // into Result and hides the option panels.
                        btnNone.Checked = true;
                        break;
                    case "GARRETRA.BI.StoredProcess.Results.ArchivePackage":
                        // Runs btnPermanent_CheckedChanged when the value changes. That enables
                        // the kind list and calls ProcessPermanentTypesDropdown, which only loads
                        // the controls here because m_initializingDisplay is set.
                        btnPermanent.Checked = true;
                        // Index 0 is the file system archive kind in the switch of
                        // ProcessPermanentTypesDropdown.
                        permanentTypesList.SelectedIndex = 0;
                        // Refills the archive folder list and selects the package's destination
                        // directory. An explicit call is needed because the index assignment above
                        // raises no event when the index is already 0.
                        updateArchivePathListBox();
                        break;
                    case "GARRETRA.BI.StoredProcess.Results.WebDAV":
                        btnPermanent.Checked = true;
                        // Index 1 is the WebDAV kind. A changed index raises
                        // permanentTypesList_SelectedIndexChanged, which shows the WebDAV panel
                        // and loads its server list from the existing result.
                        permanentTypesList.SelectedIndex = 1;
                        break;
                    case "GARRETRA.BI.StoredProcess.Results.WebDAVPR":
                        btnPermanent.Checked = true;
                        // Index 2 is the personal repository kind. A changed index loads the
                        // collection path and new instance box from the existing WebDAVPR result.
                        permanentTypesList.SelectedIndex = 2;
                        break;
                    default:
                        // Any other result type is treated as an error. The exception carries the
                        // full type name and leaves m_initializingDisplay set, because the line
                        // that clears it is never reached.
                        throw new Exception(String.Format(SR.GetString("The result type '{0}' is not recognized as a valid"), m_commonApp.Result.GetType().ToString()));
                }

            // set up the views n the globals options
            updateStreamList();

            // Cleared only after all assignments above, so from now on the handlers may create or
            // swap result objects in response to the user.
            m_initializingDisplay = false;
        }

        /// <summary>
        /// Shows the option panel for the selected permanent kind and makes Result an object of
        /// that kind. Outside initialization, a Result of another kind is replaced by the cached
        /// object for the new kind, or by a new one if nothing is cached. The matching controls are
        /// then loaded from the object and the object is cached for later switches.
        /// </summary>
        private void ProcessPermanentTypesDropdown()
        {
            // All three panels are hidden first, so exactly one is visible after a valid index and
            // none after an invalid one.
            gbxDavOptions.Visible = false;
            gbxFileSystemOptions.Visible = false;
            gbxPersonalRepositoryOptions.Visible = false;

            // The index order must match the item order set in InitializeComponent and the indexes
            // BeforeDisplay assigns: 0 file system archive, 1 WebDAV, 2 personal repository.
            switch (permanentTypesList.SelectedIndex)
            {
                case (1):
                {
                    // gbxDavOptions holds the server list, base path list, collection path and new
                    // instance box for this kind.
                    gbxDavOptions.Visible = true;
                    // The as cast yields null whenever Result holds any other kind, which is the
                    // signal that a switch of kind is in progress.
                    GARRETRA.BI.StoredProcess.Results.WebDAV webDAV = m_commonApp.Result as GARRETRA.BI.StoredProcess.Results.WebDAV;
                    // create an object to hold distribution settings if one does not exist
                    if (webDAV == null && m_initializingDisplay == false)
                    {
                        // Reuses the object from an earlier visit so its server, base path and
                        // collection path survive a round trip through another kind.
                        if (m_resultDAV != null)
                            m_commonApp.Result = m_resultDAV;
                        else
                            m_commonApp.Result = webDAV = new GARRETRA.BI.StoredProcess.Results.WebDAV();
                    }

                    // Caches the object and loads the panel controls from it. Each assignment
                    // below can raise a handler that writes the value back into the same object.
                    if (webDAV != null)
                    {
                        m_resultDAV = webDAV;
                        ckbxCreateNewInstance_DAV.Checked = webDAV.NewOutputInstance;
                        cboxDAVServer.Items.Clear();
                        // -1 means no server in the list matches the result's saved server. It
                        // decides whether the first entry is picked as a default below.
                        int selectedServer = -1;
                        // The list is rebuilt from the metadata repository on every visit, so
                        // servers added elsewhere appear the next time the panel is shown.
                        MDDAVServer[] servers = m_commonApp.MetadataRepository.GetDAVServers();
                        for (int i = 0; i < servers.Length; i++)
                        {
                            // Items.Add returns the position of the new entry, which the match
                            // below needs in order to select it.
                            int index = cboxDAVServer.Items.Add(servers[i]);
                            if (webDAV.Server != null && webDAV.Server.Id == servers[i].Id)
                            {
                                // Items.Clear above left no selection, so this assignment changes
                                // the index and raises cboxDAVServer_SelectedIndexChanged. That
                                // handler stores the server in the result and fills the base path
                                // list for it.
                                cboxDAVServer.SelectedIndex = index;
                                selectedServer = index;
                            }
                        }
                        // With no saved server, or a saved server no longer listed, the first
                        // server becomes the default. The same handler then stores it in the
                        // result. An empty list leaves no selection.
                        if (cboxDAVServer.Items.Count > 0 && selectedServer == -1)
                            cboxDAVServer.SelectedIndex = 0;
                        // A changed value raises txtDAVCollectionPath_TextChanged, which writes
                        // the text back into CollectionPath.
                        txtDAVCollectionPath.Text = webDAV.CollectionPath;
                    }
                    break;
                }
                case (2):
                {
                    // gbxPersonalRepositoryOptions holds the collection path and new instance box
                    // for this kind.
                    gbxPersonalRepositoryOptions.Visible = true;
                    GARRETRA.BI.StoredProcess.Results.WebDAVPR webDAV = m_commonApp.Result as GARRETRA.BI.StoredProcess.Results.WebDAVPR;
                    // Same switch rule as the WebDAV branch: replace Result only when it holds
                    // another kind and the page is not initializing.
                    if (webDAV == null && m_initializingDisplay == false)
                    {
                        if (m_resultPR != null)
                            m_commonApp.Result = m_resultPR;
                        else
                            m_commonApp.Result = webDAV = new GARRETRA.BI.StoredProcess.Results.WebDAVPR();
                    }

                    if (webDAV != null)
                    {
                        // Caches the object and shows its settings. Setting the checkbox can raise
                        // ckbxCreateNewInstance_CheckedChanged, which enables or disables the
                        // collection path for this kind.
                        m_resultPR = webDAV;
                        txtCollectionPath_repository.Text = webDAV.CollectionPath;
                        ckbxCreateNewInstance_PersonalRepository.Checked = webDAV.NewOutputInstance;
                    }
                    break;
                }
                case (0):
                {
                    // gbxFileSystemOptions holds the archive folder list, the add folder button,
                    // the archive file name and the new instance box.
                    gbxFileSystemOptions.Visible = true;
                    GARRETRA.BI.StoredProcess.Results.ArchivePackage archivePackage = m_commonApp.Result as GARRETRA.BI.StoredProcess.Results.ArchivePackage;
                    // Same switch rule as the other branches, for the archive kind.
                    if (archivePackage == null && m_initializingDisplay == false)
                    {
                        if (m_resultArchive != null)
                            m_commonApp.Result = m_resultArchive;
                        else
                            m_commonApp.Result = archivePackage = new GARRETRA.BI.StoredProcess.Results.ArchivePackage();
                    }

                    if (archivePackage != null)
                    {
                        // Caches the package and refreshes the folder list, whose selection
                        // handler writes the chosen folder into DestinationDirectory.
                        m_resultArchive = archivePackage;
                        updateArchivePathListBox();
                        // A changed value raises ckbxCreateNewInstance_CheckedChanged, which
                        // clears the archive name box before the lines below set it.
                        ckbxCreateNewInstance_FileSystem.Checked = archivePackage.NewOutputInstance;
                        // A new output instance needs no fixed file name, so the name box is
                        // emptied and locked. Otherwise it shows the package's stored FileName and
                        // can be edited.
                        if (archivePackage.NewOutputInstance)
                        {
                            txtArchiveName.Enabled = false;
                            txtArchiveName.Text = string.Empty;
                        }
                        else
                        {
                            txtArchiveName.Enabled = true;
                            txtArchiveName.Text = archivePackage.FileName;
                        }
                    }
                    break;
                }
                default:
                {
                    // Reached only for an index outside 0 to 2. Trace.Assert reports the message
                    // when the condition is false. No panel stays visible and Result is left
                    // unchanged.
                    System.Diagnostics.Trace.Assert(false, "Permanent types list not properly initialized", "Please check to ensure that the list is properly initialized");
                    break;
                }
            }
        }

        /// <summary>
        /// Rebuilds the input stream list from m_commonApp.InputStreams, one row per stream, and
        /// then sets the modify and delete buttons. The add, edit and delete handlers call it after
        /// every change.
        /// </summary>
        private void updateStreamList()
        {
            // Every row is rebuilt, so the list never holds rows for streams that were removed.
            lvwInputStreams.Items.Clear();
            // InputStreams stays null until the first stream is added. The list is then left empty
            // and only the button state is updated.
            if (m_commonApp.InputStreams != null)
            {
                for (int j = 0; j < m_commonApp.InputStreams.Count; j++)
                {
                    GARRETRA.BI.StoredProcess.Inputs.Stream inputStream = m_commonApp.InputStreams[j];
                    // The three cells follow the column order set in InitializeComponent: name,
                    // multi-pass marker, description.
                    string[] strings = new string[3];
                    strings[0] = inputStream.Name;
                    // The middle cell shows the Yes text only for multi-pass streams and stays
                    // blank otherwise.
                    if (inputStream.MultiPass)
                        strings[1] = SR.GetString("Yes");
                    else
                        strings[1] = string.Empty;
                    strings[2] = inputStream.Description;
                    ListViewItem newItem = new ListViewItem(strings);
                    // The row keeps a reference to the stream object itself. The delete and edit
                    // handlers read it from Tag and find the stream by reference rather than by
                    // name.
                    newItem.Tag = inputStream;
                    
                    lvwInputStreams.Items.Add(newItem);
                }
                // Sorting happens after all rows are added, so row order can differ from the order
                // of InputStreams. The handlers never rely on row position for that reason.
                lvwInputStreams.Sort();
            }
            // Clearing the list removed any selection, so this normally disables the modify and
            // delete buttons until the user selects a row.
            setInputStreamButtons();
        }

        /// <summary>
        /// Fills the archive folder list from the execution server's archive directories and
        /// selects the package's destination directory. When no Id matches, it falls back to the
        /// first folder.
        /// </summary>
        private void updateArchivePathListBox()
        {
            // Null when Result is not an archive package. The list is then still filled, but no
            // saved folder is matched.
            GARRETRA.BI.StoredProcess.Results.ArchivePackage resultPackage = m_commonApp.Result as GARRETRA.BI.StoredProcess.Results.ArchivePackage;
            // Clearing leaves SelectedIndex at -1, which the fallback check below depends on.
            cbxArchivePath.Items.Clear();
            // A new stored process has no execution server until one is chosen, and so no folders.
            MDArchiveDirectory[] archiveDirectories = m_commonApp.LogicalServer != null ? m_commonApp.LogicalServer.ArchiveDirectories : new MDArchiveDirectory[0];
            for (int i = 0; i < archiveDirectories.Length; i++)
            {
                // Adding at the end returns the new entry's position, which is used to select it.
                int index = cbxArchivePath.Items.Add(archiveDirectories[i]);
                // Folders are matched by Id rather than by object reference, so a directory object
                // read again from metadata still matches the one saved in the package.
                if (resultPackage != null && resultPackage.DestinationDirectory != null && 
                    resultPackage.DestinationDirectory.Id == archiveDirectories[i].Id)
                    cbxArchivePath.SelectedIndex = index;
            }
            // Example: three folders and no saved match leave SelectedIndex at -1, so the first
            // folder is chosen. The selection handler then writes it into DestinationDirectory.
            // With no folders at all, nothing is selected.
            if (cbxArchivePath.Items.Count > 0 && cbxArchivePath.SelectedIndex == -1)
                cbxArchivePath.SelectedIndex = 0;
        }

        /// <summary>
        /// Hides every permanent option panel and sets the web interface box, which may be used
        /// only with streaming output.
        /// </summary>
        private void hideAllOptionsPanels()
        {
            gbxDavOptions.Visible = false;
            gbxFileSystemOptions.Visible = false;
            gbxPersonalRepositoryOptions.Visible = false;
            // Only the streaming result allows a web interface, so the box is enabled only while
            // that button is checked.
            if ( btnStreaming.Checked == true )
                cbxHTML.Enabled = true;
            else
            {
                cbxHTML.Enabled = false;
                // Unchecking raises cbxHTML_CheckedChanged when the value changes, which sets
                // Settings.CreateWebInterface to false. A web interface flag therefore never
                // outlives a switch away from streaming.
                cbxHTML.Checked = false;
            }
        }

        /// <summary>
        /// Radio buttons in one container raise CheckedChanged both when checked and when
        /// unchecked. The test below limits the work to the button being checked.
        /// </summary>
        private void btnNone_CheckedChanged(object sender, System.EventArgs e)
        {
            if (btnNone.Checked == true)
            {
                hideAllOptionsPanels();
                // A Status object stands for the choice of no output. Any earlier result object is
                // dropped from Result, though the permanent kinds stay in their caches.
                m_commonApp.Result = new GARRETRA.BI.StoredProcess.Results.Status();
                // Tells the host that the button state may have changed, since the new result can
                // alter whether the page validates.
                FireStateChanged(this, BasePage.EPageStateChangeType.UpdateButtons);
            }
        }

        /// <summary>
        /// Runs on both check and uncheck. Only checking builds a result.
        /// </summary>
        private void btnStreaming_CheckedChanged(object sender, System.EventArgs e)
        {
            if (btnStreaming.Checked == true)
            {
                // Runs before Result changes. With btnStreaming checked, hideAllOptionsPanels
                // enables the web interface box instead of clearing it.
                hideAllOptionsPanels();
                // A new Stream object is built on every check, so any earlier stream settings are
                // not kept.
                GARRETRA.BI.StoredProcess.Results.Stream resultStream = new GARRETRA.BI.StoredProcess.Results.Stream();
                // The result stream is always named _WEBOUT. Nothing on this page lets the user
                // change the name.
                resultStream.Name = "_WEBOUT";
                m_commonApp.Result = resultStream;
                FireStateChanged(this, BasePage.EPageStateChangeType.UpdateButtons);
            }
        }

        private void btnTransient_CheckedChanged(object sender, System.EventArgs e)
        {
            if (btnTransient.Checked == true)
            {
                // A new TransientPackage replaces the result on every check. Transient output has
                // no options, so no panel is shown.
                m_commonApp.Result = new GARRETRA.BI.StoredProcess.Results.TransientPackage();
                hideAllOptionsPanels();
                FireStateChanged(this, BasePage.EPageStateChangeType.UpdateButtons);
            }
        }

        /// <summary>
        /// Unlike the other radio handlers, this one also does work on uncheck: it disables the
        /// kind list and refreshes the navigation buttons.
        /// </summary>
        private void btnPermanent_CheckedChanged(object sender, System.EventArgs e)
        {
            // The kind list is enabled only while this button is checked.
            // permanentTypesList_SelectedIndexChanged relies on that, so changes to a disabled
            // list do not rebuild the result.
            permanentTypesList.Enabled = btnPermanent.Checked;
            if ( btnPermanent.Checked == true )
            {
                hideAllOptionsPanels();
                // Shows the panel for the kind already selected in the list and makes Result an
                // object of that kind, reusing a cached one when present.
                this.ProcessPermanentTypesDropdown(); 
            }

            // Runs for both check and uncheck, so the host updates its buttons after any change to
            // the permanent choice.
            setNavigationButtons();
        }

        /// <summary>
        /// Stores the web interface choice in the shared settings as soon as it changes.
        /// </summary>
        private void cbxHTML_CheckedChanged(object sender, System.EventArgs e)
        {
            m_commonApp.Settings.CreateWebInterface = cbxHTML.Checked;
            // Both flags are sent because this setting can change which pages follow, not only
            // whether the buttons are enabled.
            FireStateChanged(this, EPageStateChangeType.UpdateButtons | EPageStateChangeType.UpdatePageOrder);
        }

        /// <summary>
        /// Shared handler for the three new instance checkboxes. The object it updates is chosen by
        /// the runtime type of Result, not by which checkbox raised the event. It stores the flag
        /// and enables or disables the matching name or path field.
        /// </summary>
        private void ckbxCreateNewInstance_CheckedChanged(object sender, System.EventArgs e)
        {
            // The sender is one of the three checkboxes wired to this handler in
            // InitializeComponent, so the cast to CheckBox holds for those callers.
            bool bCreateNewInstance = ((CheckBox)sender).Checked ; 
            // Read once so all three type tests below see the same object.
            var aResultPackage = m_commonApp.Result;
            if (aResultPackage is GARRETRA.BI.StoredProcess.Results.ArchivePackage)
            {
                // Clearing the box raises txtArchiveName_TextChanged when the text changes, which
                // also sets the package's FileName to an empty string.
                txtArchiveName.Text = string.Empty; // coerce the user to only supply one if this option is not check
                ((GARRETRA.BI.StoredProcess.Results.ArchivePackage)aResultPackage).NewOutputInstance = bCreateNewInstance;
                // A new instance each run takes no fixed file name, so the name box and its label
                // are disabled. Unchecking enables both again.
                if (bCreateNewInstance == true)
                {
                    txtArchiveName.Enabled = false;
                    lblArchiveName.Enabled = false;
                }
                else
                {
                    txtArchiveName.Enabled = true;
					lblArchiveName.Enabled = true;
                }
            }
            // The personal repository result keeps its own flag. Its collection path is locked
            // while a new instance is requested and editable otherwise.
            if (aResultPackage is GARRETRA.BI.StoredProcess.Results.WebDAVPR)
            {
                ((GARRETRA.BI.StoredProcess.Results.WebDAVPR)aResultPackage).NewOutputInstance = bCreateNewInstance;
                if (bCreateNewInstance == true)
                {
                    txtCollectionPath_repository.Enabled = false;
                   lblCollectionPath2.Enabled = false;
                }
                else
                {
                    txtCollectionPath_repository.Enabled = true;
                   lblCollectionPath2.Enabled = true;
                }
            }
            // Same rule for the WebDAV result: its collection path and label follow the inverse of
            // the checkbox.
            if (aResultPackage is GARRETRA.BI.StoredProcess.Results.WebDAV)
            {
                ((GARRETRA.BI.StoredProcess.Results.WebDAV)aResultPackage).NewOutputInstance = bCreateNewInstance;
                if (bCreateNewInstance == true)
                {
                    txtDAVCollectionPath.Enabled = false;
                    lblCollectionPath.Enabled = false;
                }
                else
                {
                    txtDAVCollectionPath.Enabled = true;
                    lblCollectionPath.Enabled = true;
                }
            }
            // The host re-evaluates its buttons, since locking or unlocking a field can change
            // whether the page is complete.
            setNavigationButtons();
        }

        /// <summary>
        /// Single place where edits on this page ask the host to refresh only its buttons. Page
        /// order is not affected.
        /// </summary>
        private void setNavigationButtons()
        {
            FireStateChanged(this, EPageStateChangeType.UpdateButtons);
        }

        /// <summary>
        /// Double-clicking a row opens the same edit dialog as the modify button.
        /// </summary>
        private void lvwInputStreams_DoubleClick(object sender, System.EventArgs e)
        {
            editSelectedStream();
        }

        /// <summary>
        /// Keeps the three columns spanning the list width when the list is resized. Only the
        /// description column grows or shrinks.
        /// </summary>
        private void lvwInputStreams_SizeChanged(object sender, System.EventArgs e)
        {
            // when the list box is resized resize the columns as well
            int listWidth = lvwInputStreams.Width - 6;
            // Example: a 400 pixel wide list gives 394. With the name column at 100 and the
            // multi-pass column at 60, the description column becomes 394 - 160 = 234. A list
            // narrower than the first two columns yields a negative width.
            lvwInputStreams.Columns[2].Width = listWidth - (lvwInputStreams.Columns[0].Width + lvwInputStreams.Columns[1].Width);
        }

        /// <summary>
        /// Opens the stream dialog and, on OK, appends a new stream whose name differs from every
        /// existing one. A repeated name shows a message and adds nothing.
        /// </summary>
        private void btnAddStream_Click(object sender, System.EventArgs e)
        {
            // The using block disposes the dialog after it closes, including when the duplicate
            // check throws.
            using ( InputStreamDialog streamDlg = new InputStreamDialog() )
            {
                // Shown before the try block, so the dialog is already closed when the name is
                // checked. After a rejected name the user must reopen it and enter the values
                // again.
                DialogResult result = streamDlg.ShowDialog (); 
                try
                {
                    // Cancel or close leaves the stream list unchanged.
                    if (result == DialogResult.OK)
                    {
                        // The stream collection is created on first use, so a page that never adds
                        // a stream leaves InputStreams null.
                        if (m_commonApp.InputStreams == null)
                            m_commonApp.InputStreams = new StreamArray();

                        // the stream name must not be duplicate
                        for ( int j = 0; j < m_commonApp.InputStreams.Count; j++)
                        {
                            // Names are compared with string ==, which is ordinal and
                            // case-sensitive. Example: an existing stream named in1 blocks in1 but
                            // not IN1.
                            GARRETRA.BI.StoredProcess.Inputs.Stream compStream = m_commonApp.InputStreams[j];
                            if ( compStream.Name  == streamDlg.StreamName )
                            {
                                // The throw ends the loop and skips the add. The catch below then
                                // shows the message.
                                throw new ArgumentException();
                            }
                        }
                        // A new Stream object is built from the three dialog values, so no object
                        // is shared between the dialog and the list.
                        GARRETRA.BI.StoredProcess.Inputs.Stream inputStream = new GARRETRA.BI.StoredProcess.Inputs.Stream ();
                        inputStream.Name = streamDlg.StreamName;
                        inputStream.Description = streamDlg.StreamDescription;
                        inputStream.MultiPass = streamDlg.MultiPassReads;

                        // Appended after the check so InputStreams never holds two streams with
                        // the same name from this path. The list is rebuilt right after to show
                        // it.
                        m_commonApp.InputStreams.Add(inputStream);
                        updateStreamList();

                    }
                }
                catch (ArgumentException)
                {
                    // Reached for any ArgumentException raised inside the try block, including the
                    // duplicate name one above. The list is not rebuilt.
                    MessageBox.Show(SR.GetString("Please specify a unique stream name"), SR.GetString("Enterprise Guide"));
                }
            
            }
        }

        /// <summary>
        /// Removes the stream behind the first selected row from InputStreams and rebuilds the
        /// list.
        /// </summary>
        private void btnDeleteStream_Click(object sender, System.EventArgs e)
        {
            // With no selection nothing happens. The delete button is also disabled in that state
            // by setInputStreamButtons.
            if (lvwInputStreams.SelectedItems.Count > 0)
            {
                // Only the first selected row is used, even if more than one is selected.
                GARRETRA.BI.StoredProcess.Inputs.Stream selectedStream = (GARRETRA.BI.StoredProcess.Inputs.Stream)(lvwInputStreams.SelectedItems[0].Tag);
                // look for object in array
                for ( int j = 0; j < m_commonApp.InputStreams.Count; j++ )
                {
                    // Both sides are cast to object, so == compares references and cannot be
                    // changed by any operator the stream class defines. Two streams with equal
                    // fields are still told apart.
                    if ( (object)m_commonApp.InputStreams[j] == (object)selectedStream)
                    {
                        m_commonApp.InputStreams.RemoveAt(j);
                        // Stops after the first match, so at most one entry is removed.
                        break;
                    }
                }
                // The list is rebuilt, which also drops the selection and disables the modify and
                // delete buttons.
                updateStreamList();
            }
        }

        /// <summary>
        /// Same action as double-clicking a row.
        /// </summary>
        private void btnModifyStream_Click(object sender, System.EventArgs e)
        {
            editSelectedStream();
        }

        /// <summary>
        /// Opens the stream dialog for the first selected row, filled with the current values. On
        /// OK it writes them back into the same stream object, unless another stream already has
        /// the new name.
        /// </summary>
        private void editSelectedStream()
        {
            // With no selection there is nothing to edit, so the method returns without opening
            // the dialog.
            if (lvwInputStreams.SelectedItems.Count > 0)
            {
                GARRETRA.BI.StoredProcess.Inputs.Stream selectedStream = (GARRETRA.BI.StoredProcess.Inputs.Stream)(lvwInputStreams.SelectedItems[0].Tag);

                // The dialog starts with the stream's name, description and multi-pass flag, so
                // pressing OK without changes keeps them.
                using (InputStreamDialog streamDlg = new InputStreamDialog(selectedStream.Name, selectedStream.Description, selectedStream.MultiPass))
                {
                    DialogResult result = streamDlg.ShowDialog();
                    try
                    {
                        if (result == DialogResult.OK)
                        {
                            // the stream name must not be duplicate
                            for (int j = 0; j < m_commonApp.InputStreams.Count; j++)
                            {
                                GARRETRA.BI.StoredProcess.Inputs.Stream compStream = m_commonApp.InputStreams[j];
                                // The stream being edited is skipped by reference, so keeping its
                                // current name is allowed. Only a name used by another stream is
                                // rejected.
                                if ((object)compStream != (object)selectedStream && compStream.Name == streamDlg.StreamName)
                                {
                                    throw new ArgumentException();
                                }
                            }
                            // The object held in InputStreams is changed in place, because the
                            // row's Tag holds that same reference. No remove and re-add is needed.
                            selectedStream.Name = streamDlg.StreamName;
                            selectedStream.Description = streamDlg.StreamDescription;
                            selectedStream.MultiPass = streamDlg.MultiPassReads;

                            // Rebuilt so the row shows the new values and is sorted again.
                            updateStreamList();
                        }
                    }
                    catch (ArgumentException)
                    {
                        // The stream keeps its old values, since the throw came before any field
                        // was assigned.
                        MessageBox.Show(SR.GetString("Please specify a unique stream name"), SR.GetString("Enterprise Guide"));
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the modify and delete buttons in step with the list selection.
        /// </summary>
        private void lvwInputStreams_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            setInputStreamButtons();
        }

        /// <summary>
        /// Modify and delete are enabled only while at least one row is selected. The handlers for
        /// those buttons also check the selection themselves.
        /// </summary>
        private void setInputStreamButtons()
        {
            if (lvwInputStreams.SelectedItems.Count > 0)
            {
                btnModifyStream.Enabled = true;
                btnDeleteStream.Enabled = true;
            }
            else
            {
                btnModifyStream.Enabled = false;
                btnDeleteStream.Enabled = false;
            }
        }

        /// <summary>
        /// Writes the chosen folder into the archive package's DestinationDirectory. It is raised
        /// both by the user and by updateArchivePathListBox setting the index.
        /// </summary>
        private void cbxArchivePath_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            GARRETRA.BI.StoredProcess.Results.ArchivePackage resultPackage = m_commonApp.Result as GARRETRA.BI.StoredProcess.Results.ArchivePackage;
            // An index of -1 means no folder is chosen, and a non-archive result has no directory
            // to set. Both leave the result unchanged.
            if (resultPackage != null && cbxArchivePath.SelectedIndex >= 0)
            {
                // The item is the MDArchiveDirectory object added by updateArchivePathListBox, so
                // the cast gets the metadata object back.
                resultPackage.DestinationDirectory = (MDArchiveDirectory)cbxArchivePath.SelectedItem;
            }
            // Called even when nothing was written, so the host always re-checks its buttons.
            setNavigationButtons();
        }

        /// <summary>
        /// Copies the name box into the archive package's FileName on every text change, including
        /// the clearing done by the new instance checkbox.
        /// </summary>
        private void txtArchiveName_TextChanged(object sender, System.EventArgs e)
        {
            GARRETRA.BI.StoredProcess.Results.ArchivePackage resultPackage = m_commonApp.Result as GARRETRA.BI.StoredProcess.Results.ArchivePackage;
            if (resultPackage != null)
            {
                // Setting the box to empty gives an empty FileName, not null.
                resultPackage.FileName = txtArchiveName.Text;
            }
            setNavigationButtons();
        }

        // DIRECTORY STUFF - This is for the New Directory Dialog Box
        private void btnAddPath_Click(object sender, System.EventArgs e)
        {
            // The using block disposes the folder dialog whether or not a folder is created.
            using ( DirectoryEditor dirEd = new DirectoryEditor() )
            {
                // Manual start position makes the dialog use the DesktopLocation set below instead
                // of a default placement.
                dirEd.StartPosition = FormStartPosition.Manual;
                Form parent = this.ParentForm;
                // Offsets the dialog 70 pixels right of and below the parent form's corner.
                // Example: a parent at (200, 150) puts the dialog at (270, 220).
                Point p = new Point(parent.DesktopLocation.X + 70, parent.DesktopLocation.Y + 70);
                dirEd.DesktopLocation = p;

                DialogResult result = dirEd.ShowDialog();
                // A name made only of spaces counts as empty after Trim, so no directory is
                // created for it.
                if (result == DialogResult.OK && dirEd.DirectoryName.Trim().Length > 0)
                {
                    // create a source archive directory object
                    m_commonApp.MetadataRepository.AddMDLogicalServerArchiveDirectory(m_commonApp.LogicalServer,
                        "SP Archive Directory", dirEd.DirectoryDescription, dirEd.DirectoryName) ;
                    // Refreshes the folder list so the new directory appears. The saved
                    // destination is matched by Id, or the first folder is selected as the
                    // default.
                    updateArchivePathListBox();
                }
            }
        }

        /// <summary>
        /// Stores the chosen base path in the WebDAV result. It is raised by the user and by
        /// cboxDAVServer_SelectedIndexChanged when that handler picks a default.
        /// </summary>
        private void cboxDAVBasePath_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // An empty list or no selection leaves the result's base path as it was.
            if (cboxDAVBasePath.Items.Count > 0 && cboxDAVBasePath.SelectedItem != null)
            {
                GARRETRA.BI.StoredProcess.Results.WebDAV webDAV = m_commonApp.Result as GARRETRA.BI.StoredProcess.Results.WebDAV;
                if (webDAV != null)
                {
                    // The item is one of the server's MDDAVBasePathDirectory objects added by the
                    // server handler, so the cast gets it back.
                    webDAV.BasePath = (MDDAVBasePathDirectory)(cboxDAVBasePath.SelectedItem);
                    // Here the host is told only after a base path is stored. A selection change
                    // that stores nothing sends no notice.
                    setNavigationButtons();
                }
            }
        }

        /// <summary>
        /// Runs when the WebDAV server changes. It stores the server in the result and rebuilds the
        /// base path list for that server, selecting the saved base path or the first one.
        /// </summary>
        private void cboxDAVServer_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // clear out the list of possible webdav base paths
            cboxDAVBasePath.Items.Clear();
            // retrieve the new server object
            if (cboxDAVServer.Items.Count > 0 && cboxDAVServer.SelectedItem != null)
            {
                // The as cast yields null for any item that is not an MDDAVServer, which skips the
                // update.
                MDDAVServer server = cboxDAVServer.SelectedItem as MDDAVServer;
                if (server != null)
                {
                    // Only a WebDAV result takes a server. For other result kinds the base path
                    // list stays empty.
                    GARRETRA.BI.StoredProcess.Results.WebDAV webDAV = m_commonApp.Result as GARRETRA.BI.StoredProcess.Results.WebDAV;
                    if (webDAV != null)
                    {
                        // set the new server object
                        webDAV.Server = server;
                        // -1 records that no base path matched, which triggers the default
                        // selection below.
                        int indexSelected = -1;
                        // populate the list of possible assignments
                        for (int j = 0; j < server.BasePathDirectories.Length; j++)
                        {
                            // The list offers only the base path directories of the chosen server,
                            // so a base path from another server cannot be selected.
                            int index = cboxDAVBasePath.Items.Add(server.BasePathDirectories[j]);
                            // Matched by Id so a base path saved earlier is found again when the
                            // same server is chosen.
                            if (webDAV.BasePath != null && webDAV.BasePath.Id == server.BasePathDirectories[j].Id)
                            {
                                cboxDAVBasePath.SelectedIndex = index;
                                indexSelected = index;
                            }
                        }
                        // Without a match the first base path is selected. That raises
                        // cboxDAVBasePath_SelectedIndexChanged, which overwrites the result's
                        // BasePath with it.
                        if (indexSelected == -1 && cboxDAVBasePath.Items.Count > 0)
                            cboxDAVBasePath.SelectedIndex = 0;
                    }
                }
            }
            // Runs even when no server was stored, so the host re-checks its buttons after every
            // change of server.
            setNavigationButtons();
        }

        /// <summary>
        /// Copies the WebDAV collection path text into the result on every change.
        /// </summary>
        private void txtDAVCollectionPath_TextChanged(object sender, System.EventArgs e)
        {
            GARRETRA.BI.StoredProcess.Results.WebDAV webDAV = m_commonApp.Result as GARRETRA.BI.StoredProcess.Results.WebDAV;
            if (webDAV != null)
            {
                // The text is stored as typed. Nothing here trims or checks it.
                webDAV.CollectionPath = txtDAVCollectionPath.Text;
            }
            setNavigationButtons();
        }

        /// <summary>
        /// Copies the personal repository collection path into the WebDAVPR result on every change.
        /// </summary>
        private void txtCollectionPath_repository_TextChanged(object sender, System.EventArgs e)
        {
            GARRETRA.BI.StoredProcess.Results.WebDAVPR webDAV = m_commonApp.Result as GARRETRA.BI.StoredProcess.Results.WebDAVPR;
            if (webDAV != null)
            {
                // Stored as typed, with no trimming or checking.
                webDAV.CollectionPath = txtCollectionPath_repository.Text;
            }
            setNavigationButtons();
        }

        /// <summary>
        /// Runs when the permanent kind changes, including when the constructor and BeforeDisplay
        /// set the index.
        /// </summary>
        private void permanentTypesList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The list is enabled only while btnPermanent is checked, so index changes made while
            // another output type is chosen do not replace Result.
            if (permanentTypesList.Enabled)
                ProcessPermanentTypesDropdown(); 
            // The buttons are refreshed whether or not the kind was processed.
            setNavigationButtons();
        }

        /// <summary>
        /// Opens the online help topic for this page when the user asks for help.
        /// </summary>
        private void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // The topic is chosen by the runtime type, so a derived page would get its own topic.
            Type t = this.GetType();
            GARRETRA.Shared.OnlineHelp.ShowTopic(this, t);
            // Marking the event handled stops it from being passed on to parent controls, so only
            // one help topic opens.
            hlpevent.Handled = true;
        }

        #region Member vars
        #region Panel: None
        /// <summary>
        /// The four output type buttons are added straight to the page, so they form one group and
        /// checking one unchecks the others.
        /// </summary>
        private System.Windows.Forms.RadioButton btnStreaming;
        private System.Windows.Forms.RadioButton btnPermanent;
        private System.Windows.Forms.RadioButton btnTransient;
        private System.Windows.Forms.RadioButton btnNone;
        #endregion
        #region Panel: Permanent
        #region Panel: FileSystem
        /// <summary>
        /// Panel for the file system archive kind, shown by ProcessPermanentTypesDropdown for index
        /// 0.
        /// </summary>
        private System.Windows.Forms.GroupBox gbxFileSystemOptions;
        #endregion
        #region Panel: DAV
        /// <summary>
        /// Panel for the WebDAV kind, shown for index 1.
        /// </summary>
        private System.Windows.Forms.GroupBox gbxDavOptions;
        #endregion
        #region Panel: PersonalRepository
        /// <summary>
        /// Panel for the personal repository kind, shown for index 2.
        /// </summary>
        private System.Windows.Forms.GroupBox gbxPersonalRepositoryOptions;
        #endregion
        #region just leftovers
        /// <summary>
        /// Holds MDDAVServer objects. Its selection handler fills cboxDAVBasePath.
        /// </summary>
        private System.Windows.Forms.ComboBox cboxDAVServer;
        private System.Windows.Forms.ComboBox cboxDAVBasePath;
        private System.Windows.Forms.TextBox txtDAVCollectionPath;
        private System.Windows.Forms.Label lblCollectionPath;
        private System.Windows.Forms.Label lblBasePath;
        private System.Windows.Forms.Label lblServer;
        /// <summary>
        /// One of three new instance boxes that share ckbxCreateNewInstance_CheckedChanged.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbxCreateNewInstance_DAV;
        private System.Windows.Forms.Label lblArchivePath;
        private System.Windows.Forms.Label lblArchiveName;
        /// <summary>
        /// Archive file name, copied into the package's FileName on every change.
        /// </summary>
        private System.Windows.Forms.TextBox txtArchiveName;
        private System.Windows.Forms.Label lblCollectionPath2;
        private System.Windows.Forms.TextBox txtCollectionPath_repository;
        private System.Windows.Forms.CheckBox ckbxCreateNewInstance_PersonalRepository;
        /// <summary>
        /// Its handler clears and locks the archive name box while it is checked.
        /// </summary>
        private System.Windows.Forms.CheckBox ckbxCreateNewInstance_FileSystem;
        #endregion
        #endregion
        /// <summary>
        /// Opens the folder dialog that adds a new archive directory to the execution server.
        /// </summary>
        private System.Windows.Forms.Button btnAddPath;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Holds MDArchiveDirectory objects from the execution server. The selected one becomes the
        /// package's DestinationDirectory.
        /// </summary>
        private System.Windows.Forms.ComboBox cbxArchivePath;
        /// <summary>
        /// Its item order must stay file system, WebDAV, personal repository, matching the indexes
        /// in ProcessPermanentTypesDropdown and BeforeDisplay.
        /// </summary>
        private System.Windows.Forms.ComboBox permanentTypesList;
        #region other stuff
        /// <summary>
        /// Container for the three permanent option panels. Only one of them is visible at a time.
        /// </summary>
        private System.Windows.Forms.Panel pnlPermanentOptions;
        private System.Windows.Forms.Label lblOutputOptions;
        private System.Windows.Forms.Button btnModifyStream;
        private System.Windows.Forms.Button btnAddStream;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Each row's Tag holds the Stream object it shows.
        /// </summary>
        private System.Windows.Forms.ListView lvwInputStreams;
        private System.Windows.Forms.ColumnHeader clmName;
        private System.Windows.Forms.ColumnHeader clmDescription;
        private System.Windows.Forms.ColumnHeader clmMultiRead;
        private System.Windows.Forms.Button btnDeleteStream;
        private System.Windows.Forms.Label lblInputStreams;
        /// <summary>
        /// Enabled only while streaming is checked. Its value goes to Settings.CreateWebInterface.
        /// </summary>
        private System.Windows.Forms.CheckBox cbxHTML;
        #endregion
        #endregion

        /// <summary>
        /// Builds every control, reads most properties from the page's localized resources, nests
        /// the controls and wires the event handlers. The constructor calls it before anything else
        /// touches the controls.
        /// </summary>
        private void InitializeComponent ()
        {
            // Reads resources named after this class, so text, sizes and positions can differ per
            // UI culture without code changes.
            var resources = new System.Resources.ResourceManager (typeof (OutputOptions));
            // All controls are created before any are set up, because some setup steps add one
            // control to another.
            this.gbxPersonalRepositoryOptions = new System.Windows.Forms.GroupBox();
            this.ckbxCreateNewInstance_PersonalRepository = new System.Windows.Forms.CheckBox();
            this.lblCollectionPath2 = new System.Windows.Forms.Label();
            this.txtCollectionPath_repository = new System.Windows.Forms.TextBox();
            this.gbxDavOptions = new System.Windows.Forms.GroupBox();
            this.ckbxCreateNewInstance_DAV = new System.Windows.Forms.CheckBox();
            this.lblServer = new System.Windows.Forms.Label();
            this.lblBasePath = new System.Windows.Forms.Label();
            this.lblCollectionPath = new System.Windows.Forms.Label();
            this.txtDAVCollectionPath = new System.Windows.Forms.TextBox();
            this.cboxDAVBasePath = new System.Windows.Forms.ComboBox();
            this.cboxDAVServer = new System.Windows.Forms.ComboBox();
            this.gbxFileSystemOptions = new System.Windows.Forms.GroupBox();
            this.cbxArchivePath = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnAddPath = new System.Windows.Forms.Button();
            this.ckbxCreateNewInstance_FileSystem = new System.Windows.Forms.CheckBox();
            this.lblArchivePath = new System.Windows.Forms.Label();
            this.lblArchiveName = new System.Windows.Forms.Label();
            this.txtArchiveName = new System.Windows.Forms.TextBox();
            this.permanentTypesList = new System.Windows.Forms.ComboBox();
            this.btnPermanent = new System.Windows.Forms.RadioButton();
            this.btnTransient = new System.Windows.Forms.RadioButton();
            this.btnStreaming = new System.Windows.Forms.RadioButton();
            this.btnNone = new System.Windows.Forms.RadioButton();
            this.cbxHTML = new System.Windows.Forms.CheckBox();
            this.pnlPermanentOptions = new System.Windows.Forms.Panel();
            this.lblOutputOptions = new System.Windows.Forms.Label();
            this.btnModifyStream = new System.Windows.Forms.Button();
            this.btnAddStream = new System.Windows.Forms.Button();
            this.lvwInputStreams = new System.Windows.Forms.ListView();
            this.clmName = new System.Windows.Forms.ColumnHeader();
            this.clmMultiRead = new System.Windows.Forms.ColumnHeader();
            this.clmDescription = new System.Windows.Forms.ColumnHeader();
            this.lblInputStreams = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnDeleteStream = new System.Windows.Forms.Button();
            // Layout is suspended while properties are set so containers are not laid out again
            // after each assignment.
            this.gbxPersonalRepositoryOptions.SuspendLayout();
            this.gbxDavOptions.SuspendLayout();
            this.gbxFileSystemOptions.SuspendLayout();
            this.pnlPermanentOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxPersonalRepositoryOptions
            // 
            this.gbxPersonalRepositoryOptions.AccessibleDescription = resources.GetString("gbxPersonalRepositoryOptions.AccessibleDescription");
            // The panel's properties are read from resources. Its visibility is later driven by
            // ProcessPermanentTypesDropdown, not only by the value stored there.
            this.gbxPersonalRepositoryOptions.AccessibleName = resources.GetString("gbxPersonalRepositoryOptions.AccessibleName");
            this.gbxPersonalRepositoryOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbxPersonalRepositoryOptions.Anchor")));
            this.gbxPersonalRepositoryOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbxPersonalRepositoryOptions.BackgroundImage")));
            // The repository panel holds its new instance box, its label and its collection path
            // box.
            this.gbxPersonalRepositoryOptions.Controls.Add(this.ckbxCreateNewInstance_PersonalRepository);
            this.gbxPersonalRepositoryOptions.Controls.Add(this.lblCollectionPath2);
            this.gbxPersonalRepositoryOptions.Controls.Add(this.txtCollectionPath_repository);
            // Dock, anchor and location come from resources, so the three panels can share one
            // area of pnlPermanentOptions and be shown one at a time.
            this.gbxPersonalRepositoryOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbxPersonalRepositoryOptions.Dock")));
            this.gbxPersonalRepositoryOptions.Enabled = ((bool)(resources.GetObject("gbxPersonalRepositoryOptions.Enabled")));
            this.gbxPersonalRepositoryOptions.Font = ((System.Drawing.Font)(resources.GetObject("gbxPersonalRepositoryOptions.Font")));
            this.gbxPersonalRepositoryOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbxPersonalRepositoryOptions.ImeMode")));
            this.gbxPersonalRepositoryOptions.Location = ((System.Drawing.Point)(resources.GetObject("gbxPersonalRepositoryOptions.Location")));
            this.gbxPersonalRepositoryOptions.Name = "gbxPersonalRepositoryOptions";
            this.gbxPersonalRepositoryOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbxPersonalRepositoryOptions.RightToLeft")));
            this.gbxPersonalRepositoryOptions.Size = ((System.Drawing.Size)(resources.GetObject("gbxPersonalRepositoryOptions.Size")));
            this.gbxPersonalRepositoryOptions.TabIndex = ((int)(resources.GetObject("gbxPersonalRepositoryOptions.TabIndex")));
            this.gbxPersonalRepositoryOptions.TabStop = false;
            this.gbxPersonalRepositoryOptions.Text = resources.GetString("gbxPersonalRepositoryOptions.Text");
            // Starting visibility comes from resources. ProcessPermanentTypesDropdown and
            // hideAllOptionsPanels change it at run time.
            this.gbxPersonalRepositoryOptions.Visible = ((bool)(resources.GetObject("gbxPersonalRepositoryOptions.Visible")));
            // 
            // ckbxCreateNewInstance_PersonalRepository
            // 
            this.ckbxCreateNewInstance_PersonalRepository.AccessibleDescription = resources.GetString("ckbxCreateNewInstance_PersonalRepository.AccessibleDescription");
            this.ckbxCreateNewInstance_PersonalRepository.AccessibleName = resources.GetString("ckbxCreateNewInstance_PersonalRepository.AccessibleName");
            this.ckbxCreateNewInstance_PersonalRepository.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckbxCreateNewInstance_PersonalRepository.Anchor")));
            this.ckbxCreateNewInstance_PersonalRepository.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckbxCreateNewInstance_PersonalRepository.Appearance")));
            this.ckbxCreateNewInstance_PersonalRepository.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckbxCreateNewInstance_PersonalRepository.BackgroundImage")));
            this.ckbxCreateNewInstance_PersonalRepository.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxCreateNewInstance_PersonalRepository.CheckAlign")));
            this.ckbxCreateNewInstance_PersonalRepository.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckbxCreateNewInstance_PersonalRepository.Dock")));
            this.ckbxCreateNewInstance_PersonalRepository.Enabled = ((bool)(resources.GetObject("ckbxCreateNewInstance_PersonalRepository.Enabled")));
            this.ckbxCreateNewInstance_PersonalRepository.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckbxCreateNewInstance_PersonalRepository.FlatStyle")));
            this.ckbxCreateNewInstance_PersonalRepository.Font = ((System.Drawing.Font)(resources.GetObject("ckbxCreateNewInstance_PersonalRepository.Font")));
            this.ckbxCreateNewInstance_PersonalRepository.Image = ((System.Drawing.Image)(resources.GetObject("ckbxCreateNewInstance_PersonalRepository.Image")));
            this.ckbxCreateNewInstance_PersonalRepository.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxCreateNewInstance_PersonalRepository.ImageAlign")));
            this.ckbxCreateNewInstance_PersonalRepository.ImageIndex = ((int)(resources.GetObject("ckbxCreateNewInstance_PersonalRepository.ImageIndex")));
            this.ckbxCreateNewInstance_PersonalRepository.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckbxCreateNewInstance_PersonalRepository.ImeMode")));
            this.ckbxCreateNewInstance_PersonalRepository.Location = ((System.Drawing.Point)(resources.GetObject("ckbxCreateNewInstance_PersonalRepository.Location")));
            this.ckbxCreateNewInstance_PersonalRepository.Name = "ckbxCreateNewInstance_PersonalRepository";
            this.ckbxCreateNewInstance_PersonalRepository.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckbxCreateNewInstance_PersonalRepository.RightToLeft")));
            this.ckbxCreateNewInstance_PersonalRepository.Size = ((System.Drawing.Size)(resources.GetObject("ckbxCreateNewInstance_PersonalRepository.Size")));
            this.ckbxCreateNewInstance_PersonalRepository.TabIndex = ((int)(resources.GetObject("ckbxCreateNewInstance_PersonalRepository.TabIndex")));
            this.ckbxCreateNewInstance_PersonalRepository.Text = resources.GetString("ckbxCreateNewInstance_PersonalRepository.Text");
            this.ckbxCreateNewInstance_PersonalRepository.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxCreateNewInstance_PersonalRepository.TextAlign")));
            this.ckbxCreateNewInstance_PersonalRepository.Visible = ((bool)(resources.GetObject("ckbxCreateNewInstance_PersonalRepository.Visible")));
            // Wired to the shared new instance handler, which works out the target from the type
            // of Result.
            this.ckbxCreateNewInstance_PersonalRepository.CheckedChanged += new System.EventHandler(this.ckbxCreateNewInstance_CheckedChanged);
            // 
            // lblCollectionPath2
            // 
            this.lblCollectionPath2.AccessibleDescription = resources.GetString("lblCollectionPath2.AccessibleDescription");
            this.lblCollectionPath2.AccessibleName = resources.GetString("lblCollectionPath2.AccessibleName");
            this.lblCollectionPath2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCollectionPath2.Anchor")));
            this.lblCollectionPath2.AutoSize = ((bool)(resources.GetObject("lblCollectionPath2.AutoSize")));
            this.lblCollectionPath2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCollectionPath2.Dock")));
            this.lblCollectionPath2.Enabled = ((bool)(resources.GetObject("lblCollectionPath2.Enabled")));
            this.lblCollectionPath2.Font = ((System.Drawing.Font)(resources.GetObject("lblCollectionPath2.Font")));
            this.lblCollectionPath2.Image = ((System.Drawing.Image)(resources.GetObject("lblCollectionPath2.Image")));
            this.lblCollectionPath2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCollectionPath2.ImageAlign")));
            this.lblCollectionPath2.ImageIndex = ((int)(resources.GetObject("lblCollectionPath2.ImageIndex")));
            this.lblCollectionPath2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCollectionPath2.ImeMode")));
            this.lblCollectionPath2.Location = ((System.Drawing.Point)(resources.GetObject("lblCollectionPath2.Location")));
            this.lblCollectionPath2.Name = "lblCollectionPath2";
            this.lblCollectionPath2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCollectionPath2.RightToLeft")));
            this.lblCollectionPath2.Size = ((System.Drawing.Size)(resources.GetObject("lblCollectionPath2.Size")));
            this.lblCollectionPath2.TabIndex = ((int)(resources.GetObject("lblCollectionPath2.TabIndex")));
            this.lblCollectionPath2.Text = resources.GetString("lblCollectionPath2.Text");
            this.lblCollectionPath2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCollectionPath2.TextAlign")));
            this.lblCollectionPath2.Visible = ((bool)(resources.GetObject("lblCollectionPath2.Visible")));
            // 
            // txtCollectionPath_repository
            // 
            this.txtCollectionPath_repository.AccessibleDescription = resources.GetString("txtCollectionPath_repository.AccessibleDescription");
            this.txtCollectionPath_repository.AccessibleName = resources.GetString("txtCollectionPath_repository.AccessibleName");
            this.txtCollectionPath_repository.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtCollectionPath_repository.Anchor")));
            this.txtCollectionPath_repository.AutoSize = ((bool)(resources.GetObject("txtCollectionPath_repository.AutoSize")));
            this.txtCollectionPath_repository.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtCollectionPath_repository.BackgroundImage")));
            this.txtCollectionPath_repository.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtCollectionPath_repository.Dock")));
            this.txtCollectionPath_repository.Enabled = ((bool)(resources.GetObject("txtCollectionPath_repository.Enabled")));
            this.txtCollectionPath_repository.Font = ((System.Drawing.Font)(resources.GetObject("txtCollectionPath_repository.Font")));
            this.txtCollectionPath_repository.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtCollectionPath_repository.ImeMode")));
            this.txtCollectionPath_repository.Location = ((System.Drawing.Point)(resources.GetObject("txtCollectionPath_repository.Location")));
            // MaxLength from resources limits how long a collection path can be typed.
            this.txtCollectionPath_repository.MaxLength = ((int)(resources.GetObject("txtCollectionPath_repository.MaxLength")));
            this.txtCollectionPath_repository.Multiline = ((bool)(resources.GetObject("txtCollectionPath_repository.Multiline")));
            this.txtCollectionPath_repository.Name = "txtCollectionPath_repository";
            // PasswordChar comes from resources like the other properties. A non-zero character
            // would mask the typed text.
            this.txtCollectionPath_repository.PasswordChar = ((char)(resources.GetObject("txtCollectionPath_repository.PasswordChar")));
            this.txtCollectionPath_repository.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtCollectionPath_repository.RightToLeft")));
            this.txtCollectionPath_repository.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtCollectionPath_repository.ScrollBars")));
            this.txtCollectionPath_repository.Size = ((System.Drawing.Size)(resources.GetObject("txtCollectionPath_repository.Size")));
            this.txtCollectionPath_repository.TabIndex = ((int)(resources.GetObject("txtCollectionPath_repository.TabIndex")));
            this.txtCollectionPath_repository.Text = resources.GetString("txtCollectionPath_repository.Text");
            this.txtCollectionPath_repository.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtCollectionPath_repository.TextAlign")));
            this.txtCollectionPath_repository.Visible = ((bool)(resources.GetObject("txtCollectionPath_repository.Visible")));
            this.txtCollectionPath_repository.WordWrap = ((bool)(resources.GetObject("txtCollectionPath_repository.WordWrap")));
            // Each keystroke copies the text into the WebDAVPR result.
            this.txtCollectionPath_repository.TextChanged += new System.EventHandler(this.txtCollectionPath_repository_TextChanged);
            // 
            // gbxDavOptions
            // 
            this.gbxDavOptions.AccessibleDescription = resources.GetString("gbxDavOptions.AccessibleDescription");
            this.gbxDavOptions.AccessibleName = resources.GetString("gbxDavOptions.AccessibleName");
            this.gbxDavOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbxDavOptions.Anchor")));
            this.gbxDavOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbxDavOptions.BackgroundImage")));
            // The WebDAV panel holds the new instance box, three labels, the collection path box
            // and both combo boxes.
            this.gbxDavOptions.Controls.Add(this.ckbxCreateNewInstance_DAV);
            this.gbxDavOptions.Controls.Add(this.lblServer);
            this.gbxDavOptions.Controls.Add(this.lblBasePath);
            this.gbxDavOptions.Controls.Add(this.lblCollectionPath);
            this.gbxDavOptions.Controls.Add(this.txtDAVCollectionPath);
            this.gbxDavOptions.Controls.Add(this.cboxDAVBasePath);
            this.gbxDavOptions.Controls.Add(this.cboxDAVServer);
            this.gbxDavOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbxDavOptions.Dock")));
            this.gbxDavOptions.Enabled = ((bool)(resources.GetObject("gbxDavOptions.Enabled")));
            this.gbxDavOptions.Font = ((System.Drawing.Font)(resources.GetObject("gbxDavOptions.Font")));
            this.gbxDavOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbxDavOptions.ImeMode")));
            this.gbxDavOptions.Location = ((System.Drawing.Point)(resources.GetObject("gbxDavOptions.Location")));
            this.gbxDavOptions.Name = "gbxDavOptions";
            this.gbxDavOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbxDavOptions.RightToLeft")));
            this.gbxDavOptions.Size = ((System.Drawing.Size)(resources.GetObject("gbxDavOptions.Size")));
            this.gbxDavOptions.TabIndex = ((int)(resources.GetObject("gbxDavOptions.TabIndex")));
            this.gbxDavOptions.TabStop = false;
            this.gbxDavOptions.Text = resources.GetString("gbxDavOptions.Text");
            this.gbxDavOptions.Visible = ((bool)(resources.GetObject("gbxDavOptions.Visible")));
            // 
            // ckbxCreateNewInstance_DAV
            // 
            this.ckbxCreateNewInstance_DAV.AccessibleDescription = resources.GetString("ckbxCreateNewInstance_DAV.AccessibleDescription");
            this.ckbxCreateNewInstance_DAV.AccessibleName = resources.GetString("ckbxCreateNewInstance_DAV.AccessibleName");
            this.ckbxCreateNewInstance_DAV.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckbxCreateNewInstance_DAV.Anchor")));
            this.ckbxCreateNewInstance_DAV.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckbxCreateNewInstance_DAV.Appearance")));
            this.ckbxCreateNewInstance_DAV.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckbxCreateNewInstance_DAV.BackgroundImage")));
            this.ckbxCreateNewInstance_DAV.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxCreateNewInstance_DAV.CheckAlign")));
            this.ckbxCreateNewInstance_DAV.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckbxCreateNewInstance_DAV.Dock")));
            this.ckbxCreateNewInstance_DAV.Enabled = ((bool)(resources.GetObject("ckbxCreateNewInstance_DAV.Enabled")));
            this.ckbxCreateNewInstance_DAV.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckbxCreateNewInstance_DAV.FlatStyle")));
            this.ckbxCreateNewInstance_DAV.Font = ((System.Drawing.Font)(resources.GetObject("ckbxCreateNewInstance_DAV.Font")));
            this.ckbxCreateNewInstance_DAV.Image = ((System.Drawing.Image)(resources.GetObject("ckbxCreateNewInstance_DAV.Image")));
            this.ckbxCreateNewInstance_DAV.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxCreateNewInstance_DAV.ImageAlign")));
            this.ckbxCreateNewInstance_DAV.ImageIndex = ((int)(resources.GetObject("ckbxCreateNewInstance_DAV.ImageIndex")));
            this.ckbxCreateNewInstance_DAV.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckbxCreateNewInstance_DAV.ImeMode")));
            this.ckbxCreateNewInstance_DAV.Location = ((System.Drawing.Point)(resources.GetObject("ckbxCreateNewInstance_DAV.Location")));
            this.ckbxCreateNewInstance_DAV.Name = "ckbxCreateNewInstance_DAV";
            this.ckbxCreateNewInstance_DAV.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckbxCreateNewInstance_DAV.RightToLeft")));
            this.ckbxCreateNewInstance_DAV.Size = ((System.Drawing.Size)(resources.GetObject("ckbxCreateNewInstance_DAV.Size")));
            this.ckbxCreateNewInstance_DAV.TabIndex = ((int)(resources.GetObject("ckbxCreateNewInstance_DAV.TabIndex")));
            this.ckbxCreateNewInstance_DAV.Text = resources.GetString("ckbxCreateNewInstance_DAV.Text");
            this.ckbxCreateNewInstance_DAV.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxCreateNewInstance_DAV.TextAlign")));
            this.ckbxCreateNewInstance_DAV.Visible = ((bool)(resources.GetObject("ckbxCreateNewInstance_DAV.Visible")));
            // The second of the three checkboxes sharing the new instance handler.
            this.ckbxCreateNewInstance_DAV.CheckedChanged += new System.EventHandler(this.ckbxCreateNewInstance_CheckedChanged);
            // 
            // lblServer
            // 
            this.lblServer.AccessibleDescription = resources.GetString("lblServer.AccessibleDescription");
            this.lblServer.AccessibleName = resources.GetString("lblServer.AccessibleName");
            this.lblServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblServer.Anchor")));
            this.lblServer.AutoSize = ((bool)(resources.GetObject("lblServer.AutoSize")));
            this.lblServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblServer.Dock")));
            this.lblServer.Enabled = ((bool)(resources.GetObject("lblServer.Enabled")));
            this.lblServer.Font = ((System.Drawing.Font)(resources.GetObject("lblServer.Font")));
            this.lblServer.Image = ((System.Drawing.Image)(resources.GetObject("lblServer.Image")));
            this.lblServer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblServer.ImageAlign")));
            this.lblServer.ImageIndex = ((int)(resources.GetObject("lblServer.ImageIndex")));
            this.lblServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblServer.ImeMode")));
            this.lblServer.Location = ((System.Drawing.Point)(resources.GetObject("lblServer.Location")));
            this.lblServer.Name = "lblServer";
            this.lblServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblServer.RightToLeft")));
            this.lblServer.Size = ((System.Drawing.Size)(resources.GetObject("lblServer.Size")));
            this.lblServer.TabIndex = ((int)(resources.GetObject("lblServer.TabIndex")));
            this.lblServer.Text = resources.GetString("lblServer.Text");
            this.lblServer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblServer.TextAlign")));
            this.lblServer.Visible = ((bool)(resources.GetObject("lblServer.Visible")));
            // 
            // lblBasePath
            // 
            this.lblBasePath.AccessibleDescription = resources.GetString("lblBasePath.AccessibleDescription");
            this.lblBasePath.AccessibleName = resources.GetString("lblBasePath.AccessibleName");
            this.lblBasePath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblBasePath.Anchor")));
            this.lblBasePath.AutoSize = ((bool)(resources.GetObject("lblBasePath.AutoSize")));
            this.lblBasePath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblBasePath.Dock")));
            this.lblBasePath.Enabled = ((bool)(resources.GetObject("lblBasePath.Enabled")));
            this.lblBasePath.Font = ((System.Drawing.Font)(resources.GetObject("lblBasePath.Font")));
            this.lblBasePath.Image = ((System.Drawing.Image)(resources.GetObject("lblBasePath.Image")));
            this.lblBasePath.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBasePath.ImageAlign")));
            this.lblBasePath.ImageIndex = ((int)(resources.GetObject("lblBasePath.ImageIndex")));
            this.lblBasePath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblBasePath.ImeMode")));
            this.lblBasePath.Location = ((System.Drawing.Point)(resources.GetObject("lblBasePath.Location")));
            this.lblBasePath.Name = "lblBasePath";
            this.lblBasePath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblBasePath.RightToLeft")));
            this.lblBasePath.Size = ((System.Drawing.Size)(resources.GetObject("lblBasePath.Size")));
            this.lblBasePath.TabIndex = ((int)(resources.GetObject("lblBasePath.TabIndex")));
            this.lblBasePath.Text = resources.GetString("lblBasePath.Text");
            this.lblBasePath.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBasePath.TextAlign")));
            this.lblBasePath.Visible = ((bool)(resources.GetObject("lblBasePath.Visible")));
            // 
            // lblCollectionPath
            // 
            this.lblCollectionPath.AccessibleDescription = resources.GetString("lblCollectionPath.AccessibleDescription");
            this.lblCollectionPath.AccessibleName = resources.GetString("lblCollectionPath.AccessibleName");
            this.lblCollectionPath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCollectionPath.Anchor")));
            this.lblCollectionPath.AutoSize = ((bool)(resources.GetObject("lblCollectionPath.AutoSize")));
            this.lblCollectionPath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCollectionPath.Dock")));
            this.lblCollectionPath.Enabled = ((bool)(resources.GetObject("lblCollectionPath.Enabled")));
            this.lblCollectionPath.Font = ((System.Drawing.Font)(resources.GetObject("lblCollectionPath.Font")));
            this.lblCollectionPath.Image = ((System.Drawing.Image)(resources.GetObject("lblCollectionPath.Image")));
            this.lblCollectionPath.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCollectionPath.ImageAlign")));
            this.lblCollectionPath.ImageIndex = ((int)(resources.GetObject("lblCollectionPath.ImageIndex")));
            this.lblCollectionPath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCollectionPath.ImeMode")));
            this.lblCollectionPath.Location = ((System.Drawing.Point)(resources.GetObject("lblCollectionPath.Location")));
            this.lblCollectionPath.Name = "lblCollectionPath";
            this.lblCollectionPath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCollectionPath.RightToLeft")));
            this.lblCollectionPath.Size = ((System.Drawing.Size)(resources.GetObject("lblCollectionPath.Size")));
            this.lblCollectionPath.TabIndex = ((int)(resources.GetObject("lblCollectionPath.TabIndex")));
            this.lblCollectionPath.Text = resources.GetString("lblCollectionPath.Text");
            this.lblCollectionPath.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCollectionPath.TextAlign")));
            this.lblCollectionPath.Visible = ((bool)(resources.GetObject("lblCollectionPath.Visible")));
            // 
            // txtDAVCollectionPath
            // 
            this.txtDAVCollectionPath.AccessibleDescription = resources.GetString("txtDAVCollectionPath.AccessibleDescription");
            this.txtDAVCollectionPath.AccessibleName = resources.GetString("txtDAVCollectionPath.AccessibleName");
            this.txtDAVCollectionPath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtDAVCollectionPath.Anchor")));
            this.txtDAVCollectionPath.AutoSize = ((bool)(resources.GetObject("txtDAVCollectionPath.AutoSize")));
            this.txtDAVCollectionPath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtDAVCollectionPath.BackgroundImage")));
            this.txtDAVCollectionPath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtDAVCollectionPath.Dock")));
            this.txtDAVCollectionPath.Enabled = ((bool)(resources.GetObject("txtDAVCollectionPath.Enabled")));
            this.txtDAVCollectionPath.Font = ((System.Drawing.Font)(resources.GetObject("txtDAVCollectionPath.Font")));
            this.txtDAVCollectionPath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtDAVCollectionPath.ImeMode")));
            this.txtDAVCollectionPath.Location = ((System.Drawing.Point)(resources.GetObject("txtDAVCollectionPath.Location")));
            this.txtDAVCollectionPath.MaxLength = ((int)(resources.GetObject("txtDAVCollectionPath.MaxLength")));
            this.txtDAVCollectionPath.Multiline = ((bool)(resources.GetObject("txtDAVCollectionPath.Multiline")));
            this.txtDAVCollectionPath.Name = "txtDAVCollectionPath";
            this.txtDAVCollectionPath.PasswordChar = ((char)(resources.GetObject("txtDAVCollectionPath.PasswordChar")));
            this.txtDAVCollectionPath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtDAVCollectionPath.RightToLeft")));
            this.txtDAVCollectionPath.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtDAVCollectionPath.ScrollBars")));
            this.txtDAVCollectionPath.Size = ((System.Drawing.Size)(resources.GetObject("txtDAVCollectionPath.Size")));
            this.txtDAVCollectionPath.TabIndex = ((int)(resources.GetObject("txtDAVCollectionPath.TabIndex")));
            this.txtDAVCollectionPath.Text = resources.GetString("txtDAVCollectionPath.Text");
            this.txtDAVCollectionPath.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtDAVCollectionPath.TextAlign")));
            this.txtDAVCollectionPath.Visible = ((bool)(resources.GetObject("txtDAVCollectionPath.Visible")));
            this.txtDAVCollectionPath.WordWrap = ((bool)(resources.GetObject("txtDAVCollectionPath.WordWrap")));
            // Each keystroke copies the text into the WebDAV result's CollectionPath.
            this.txtDAVCollectionPath.TextChanged += new System.EventHandler(this.txtDAVCollectionPath_TextChanged);
            // 
            // cboxDAVBasePath
            // 
            this.cboxDAVBasePath.AccessibleDescription = resources.GetString("cboxDAVBasePath.AccessibleDescription");
            this.cboxDAVBasePath.AccessibleName = resources.GetString("cboxDAVBasePath.AccessibleName");
            this.cboxDAVBasePath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboxDAVBasePath.Anchor")));
            this.cboxDAVBasePath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboxDAVBasePath.BackgroundImage")));
            this.cboxDAVBasePath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboxDAVBasePath.Dock")));
            // DropDownList allows picking only listed base paths, so SelectedItem is always one of
            // the objects the server handler added.
            this.cboxDAVBasePath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxDAVBasePath.Enabled = ((bool)(resources.GetObject("cboxDAVBasePath.Enabled")));
            this.cboxDAVBasePath.Font = ((System.Drawing.Font)(resources.GetObject("cboxDAVBasePath.Font")));
            this.cboxDAVBasePath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboxDAVBasePath.ImeMode")));
            this.cboxDAVBasePath.IntegralHeight = ((bool)(resources.GetObject("cboxDAVBasePath.IntegralHeight")));
            this.cboxDAVBasePath.ItemHeight = ((int)(resources.GetObject("cboxDAVBasePath.ItemHeight")));
            this.cboxDAVBasePath.Location = ((System.Drawing.Point)(resources.GetObject("cboxDAVBasePath.Location")));
            this.cboxDAVBasePath.MaxDropDownItems = ((int)(resources.GetObject("cboxDAVBasePath.MaxDropDownItems")));
            this.cboxDAVBasePath.MaxLength = ((int)(resources.GetObject("cboxDAVBasePath.MaxLength")));
            this.cboxDAVBasePath.Name = "cboxDAVBasePath";
            this.cboxDAVBasePath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboxDAVBasePath.RightToLeft")));
            this.cboxDAVBasePath.Size = ((System.Drawing.Size)(resources.GetObject("cboxDAVBasePath.Size")));
            this.cboxDAVBasePath.TabIndex = ((int)(resources.GetObject("cboxDAVBasePath.TabIndex")));
            this.cboxDAVBasePath.Text = resources.GetString("cboxDAVBasePath.Text");
            this.cboxDAVBasePath.Visible = ((bool)(resources.GetObject("cboxDAVBasePath.Visible")));
            // Stores the chosen base path in the WebDAV result.
            this.cboxDAVBasePath.SelectedIndexChanged += new System.EventHandler(this.cboxDAVBasePath_SelectedIndexChanged);
            // 
            // cboxDAVServer
            // 
            this.cboxDAVServer.AccessibleDescription = resources.GetString("cboxDAVServer.AccessibleDescription");
            this.cboxDAVServer.AccessibleName = resources.GetString("cboxDAVServer.AccessibleName");
            this.cboxDAVServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboxDAVServer.Anchor")));
            this.cboxDAVServer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboxDAVServer.BackgroundImage")));
            this.cboxDAVServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboxDAVServer.Dock")));
            // DropDownList keeps the user from typing a server name, so the selection is always an
            // MDDAVServer added by ProcessPermanentTypesDropdown.
            this.cboxDAVServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxDAVServer.Enabled = ((bool)(resources.GetObject("cboxDAVServer.Enabled")));
            this.cboxDAVServer.Font = ((System.Drawing.Font)(resources.GetObject("cboxDAVServer.Font")));
            this.cboxDAVServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboxDAVServer.ImeMode")));
            this.cboxDAVServer.IntegralHeight = ((bool)(resources.GetObject("cboxDAVServer.IntegralHeight")));
            this.cboxDAVServer.ItemHeight = ((int)(resources.GetObject("cboxDAVServer.ItemHeight")));
            this.cboxDAVServer.Location = ((System.Drawing.Point)(resources.GetObject("cboxDAVServer.Location")));
            this.cboxDAVServer.MaxDropDownItems = ((int)(resources.GetObject("cboxDAVServer.MaxDropDownItems")));
            this.cboxDAVServer.MaxLength = ((int)(resources.GetObject("cboxDAVServer.MaxLength")));
            this.cboxDAVServer.Name = "cboxDAVServer";
            this.cboxDAVServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboxDAVServer.RightToLeft")));
            this.cboxDAVServer.Size = ((System.Drawing.Size)(resources.GetObject("cboxDAVServer.Size")));
            this.cboxDAVServer.TabIndex = ((int)(resources.GetObject("cboxDAVServer.TabIndex")));
            this.cboxDAVServer.Text = resources.GetString("cboxDAVServer.Text");
            this.cboxDAVServer.Visible = ((bool)(resources.GetObject("cboxDAVServer.Visible")));
            // A server change rebuilds the base path list and stores the server.
            this.cboxDAVServer.SelectedIndexChanged += new System.EventHandler(this.cboxDAVServer_SelectedIndexChanged);
            // 
            // gbxFileSystemOptions
            // 
            this.gbxFileSystemOptions.AccessibleDescription = resources.GetString("gbxFileSystemOptions.AccessibleDescription");
            this.gbxFileSystemOptions.AccessibleName = resources.GetString("gbxFileSystemOptions.AccessibleName");
            this.gbxFileSystemOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbxFileSystemOptions.Anchor")));
            this.gbxFileSystemOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbxFileSystemOptions.BackgroundImage")));
            // The file system panel holds the folder list, a group box, the add folder button, the
            // new instance box, two labels and the name box.
            this.gbxFileSystemOptions.Controls.Add(this.cbxArchivePath);
            this.gbxFileSystemOptions.Controls.Add(this.groupBox1);
            this.gbxFileSystemOptions.Controls.Add(this.btnAddPath);
            this.gbxFileSystemOptions.Controls.Add(this.ckbxCreateNewInstance_FileSystem);
            this.gbxFileSystemOptions.Controls.Add(this.lblArchivePath);
            this.gbxFileSystemOptions.Controls.Add(this.lblArchiveName);
            this.gbxFileSystemOptions.Controls.Add(this.txtArchiveName);
            this.gbxFileSystemOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbxFileSystemOptions.Dock")));
            this.gbxFileSystemOptions.Enabled = ((bool)(resources.GetObject("gbxFileSystemOptions.Enabled")));
            this.gbxFileSystemOptions.Font = ((System.Drawing.Font)(resources.GetObject("gbxFileSystemOptions.Font")));
            this.gbxFileSystemOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbxFileSystemOptions.ImeMode")));
            this.gbxFileSystemOptions.Location = ((System.Drawing.Point)(resources.GetObject("gbxFileSystemOptions.Location")));
            this.gbxFileSystemOptions.Name = "gbxFileSystemOptions";
            this.gbxFileSystemOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbxFileSystemOptions.RightToLeft")));
            this.gbxFileSystemOptions.Size = ((System.Drawing.Size)(resources.GetObject("gbxFileSystemOptions.Size")));
            this.gbxFileSystemOptions.TabIndex = ((int)(resources.GetObject("gbxFileSystemOptions.TabIndex")));
            this.gbxFileSystemOptions.TabStop = false;
            this.gbxFileSystemOptions.Text = resources.GetString("gbxFileSystemOptions.Text");
            this.gbxFileSystemOptions.Visible = ((bool)(resources.GetObject("gbxFileSystemOptions.Visible")));
            // 
            // cbxArchivePath
            // 
            this.cbxArchivePath.AccessibleDescription = resources.GetString("cbxArchivePath.AccessibleDescription");
            this.cbxArchivePath.AccessibleName = resources.GetString("cbxArchivePath.AccessibleName");
            this.cbxArchivePath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbxArchivePath.Anchor")));
            this.cbxArchivePath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbxArchivePath.BackgroundImage")));
            this.cbxArchivePath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbxArchivePath.Dock")));
            // DropDownList restricts the choice to the listed archive directories, so the cast in
            // the selection handler always gets an MDArchiveDirectory.
            this.cbxArchivePath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxArchivePath.Enabled = ((bool)(resources.GetObject("cbxArchivePath.Enabled")));
            this.cbxArchivePath.Font = ((System.Drawing.Font)(resources.GetObject("cbxArchivePath.Font")));
            this.cbxArchivePath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbxArchivePath.ImeMode")));
            this.cbxArchivePath.IntegralHeight = ((bool)(resources.GetObject("cbxArchivePath.IntegralHeight")));
            this.cbxArchivePath.ItemHeight = ((int)(resources.GetObject("cbxArchivePath.ItemHeight")));
            this.cbxArchivePath.Location = ((System.Drawing.Point)(resources.GetObject("cbxArchivePath.Location")));
            this.cbxArchivePath.MaxDropDownItems = ((int)(resources.GetObject("cbxArchivePath.MaxDropDownItems")));
            this.cbxArchivePath.MaxLength = ((int)(resources.GetObject("cbxArchivePath.MaxLength")));
            this.cbxArchivePath.Name = "cbxArchivePath";
            this.cbxArchivePath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbxArchivePath.RightToLeft")));
            this.cbxArchivePath.Size = ((System.Drawing.Size)(resources.GetObject("cbxArchivePath.Size")));
            this.cbxArchivePath.TabIndex = ((int)(resources.GetObject("cbxArchivePath.TabIndex")));
            this.cbxArchivePath.Text = resources.GetString("cbxArchivePath.Text");
            this.cbxArchivePath.Visible = ((bool)(resources.GetObject("cbxArchivePath.Visible")));
            // Writes the chosen folder into the archive package.
            this.cbxArchivePath.SelectedIndexChanged += new System.EventHandler(this.cbxArchivePath_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
            this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
            this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
            this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
            this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
            this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
            this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
            this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
            this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
            this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
            // Group boxes are not tab stops. Focus moves through the controls inside them instead.
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = resources.GetString("groupBox1.Text");
            this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
            // 
            // btnAddPath
            // 
            this.btnAddPath.AccessibleDescription = resources.GetString("btnAddPath.AccessibleDescription");
            this.btnAddPath.AccessibleName = resources.GetString("btnAddPath.AccessibleName");
            this.btnAddPath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAddPath.Anchor")));
            this.btnAddPath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddPath.BackgroundImage")));
            this.btnAddPath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAddPath.Dock")));
            this.btnAddPath.Enabled = ((bool)(resources.GetObject("btnAddPath.Enabled")));
            this.btnAddPath.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAddPath.FlatStyle")));
            this.btnAddPath.Font = ((System.Drawing.Font)(resources.GetObject("btnAddPath.Font")));
            this.btnAddPath.Image = ((System.Drawing.Image)(resources.GetObject("btnAddPath.Image")));
            this.btnAddPath.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddPath.ImageAlign")));
            this.btnAddPath.ImageIndex = ((int)(resources.GetObject("btnAddPath.ImageIndex")));
            this.btnAddPath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAddPath.ImeMode")));
            this.btnAddPath.Location = ((System.Drawing.Point)(resources.GetObject("btnAddPath.Location")));
            this.btnAddPath.Name = "btnAddPath";
            this.btnAddPath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAddPath.RightToLeft")));
            this.btnAddPath.Size = ((System.Drawing.Size)(resources.GetObject("btnAddPath.Size")));
            this.btnAddPath.TabIndex = ((int)(resources.GetObject("btnAddPath.TabIndex")));
            this.btnAddPath.Text = resources.GetString("btnAddPath.Text");
            this.btnAddPath.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddPath.TextAlign")));
            this.btnAddPath.Visible = ((bool)(resources.GetObject("btnAddPath.Visible")));
            // Opens the folder dialog and refreshes the folder list after a successful add.
            this.btnAddPath.Click += new System.EventHandler(this.btnAddPath_Click);
            // 
            // ckbxCreateNewInstance_FileSystem
            // 
            this.ckbxCreateNewInstance_FileSystem.AccessibleDescription = resources.GetString("ckbxCreateNewInstance_FileSystem.AccessibleDescription");
            this.ckbxCreateNewInstance_FileSystem.AccessibleName = resources.GetString("ckbxCreateNewInstance_FileSystem.AccessibleName");
            this.ckbxCreateNewInstance_FileSystem.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckbxCreateNewInstance_FileSystem.Anchor")));
            this.ckbxCreateNewInstance_FileSystem.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckbxCreateNewInstance_FileSystem.Appearance")));
            this.ckbxCreateNewInstance_FileSystem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckbxCreateNewInstance_FileSystem.BackgroundImage")));
            this.ckbxCreateNewInstance_FileSystem.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxCreateNewInstance_FileSystem.CheckAlign")));
            this.ckbxCreateNewInstance_FileSystem.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckbxCreateNewInstance_FileSystem.Dock")));
            this.ckbxCreateNewInstance_FileSystem.Enabled = ((bool)(resources.GetObject("ckbxCreateNewInstance_FileSystem.Enabled")));
            this.ckbxCreateNewInstance_FileSystem.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckbxCreateNewInstance_FileSystem.FlatStyle")));
            this.ckbxCreateNewInstance_FileSystem.Font = ((System.Drawing.Font)(resources.GetObject("ckbxCreateNewInstance_FileSystem.Font")));
            this.ckbxCreateNewInstance_FileSystem.Image = ((System.Drawing.Image)(resources.GetObject("ckbxCreateNewInstance_FileSystem.Image")));
            this.ckbxCreateNewInstance_FileSystem.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxCreateNewInstance_FileSystem.ImageAlign")));
            this.ckbxCreateNewInstance_FileSystem.ImageIndex = ((int)(resources.GetObject("ckbxCreateNewInstance_FileSystem.ImageIndex")));
            this.ckbxCreateNewInstance_FileSystem.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckbxCreateNewInstance_FileSystem.ImeMode")));
            this.ckbxCreateNewInstance_FileSystem.Location = ((System.Drawing.Point)(resources.GetObject("ckbxCreateNewInstance_FileSystem.Location")));
            this.ckbxCreateNewInstance_FileSystem.Name = "ckbxCreateNewInstance_FileSystem";
            this.ckbxCreateNewInstance_FileSystem.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckbxCreateNewInstance_FileSystem.RightToLeft")));
            this.ckbxCreateNewInstance_FileSystem.Size = ((System.Drawing.Size)(resources.GetObject("ckbxCreateNewInstance_FileSystem.Size")));
            this.ckbxCreateNewInstance_FileSystem.TabIndex = ((int)(resources.GetObject("ckbxCreateNewInstance_FileSystem.TabIndex")));
            this.ckbxCreateNewInstance_FileSystem.Text = resources.GetString("ckbxCreateNewInstance_FileSystem.Text");
            this.ckbxCreateNewInstance_FileSystem.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckbxCreateNewInstance_FileSystem.TextAlign")));
            this.ckbxCreateNewInstance_FileSystem.Visible = ((bool)(resources.GetObject("ckbxCreateNewInstance_FileSystem.Visible")));
            // The third checkbox sharing the new instance handler.
            this.ckbxCreateNewInstance_FileSystem.CheckedChanged += new System.EventHandler(this.ckbxCreateNewInstance_CheckedChanged);
            // 
            // lblArchivePath
            // 
            this.lblArchivePath.AccessibleDescription = resources.GetString("lblArchivePath.AccessibleDescription");
            this.lblArchivePath.AccessibleName = resources.GetString("lblArchivePath.AccessibleName");
            this.lblArchivePath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblArchivePath.Anchor")));
            this.lblArchivePath.AutoSize = ((bool)(resources.GetObject("lblArchivePath.AutoSize")));
            this.lblArchivePath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblArchivePath.Dock")));
            this.lblArchivePath.Enabled = ((bool)(resources.GetObject("lblArchivePath.Enabled")));
            this.lblArchivePath.Font = ((System.Drawing.Font)(resources.GetObject("lblArchivePath.Font")));
            this.lblArchivePath.Image = ((System.Drawing.Image)(resources.GetObject("lblArchivePath.Image")));
            this.lblArchivePath.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArchivePath.ImageAlign")));
            this.lblArchivePath.ImageIndex = ((int)(resources.GetObject("lblArchivePath.ImageIndex")));
            this.lblArchivePath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblArchivePath.ImeMode")));
            this.lblArchivePath.Location = ((System.Drawing.Point)(resources.GetObject("lblArchivePath.Location")));
            this.lblArchivePath.Name = "lblArchivePath";
            this.lblArchivePath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblArchivePath.RightToLeft")));
            this.lblArchivePath.Size = ((System.Drawing.Size)(resources.GetObject("lblArchivePath.Size")));
            this.lblArchivePath.TabIndex = ((int)(resources.GetObject("lblArchivePath.TabIndex")));
            this.lblArchivePath.Text = resources.GetString("lblArchivePath.Text");
            this.lblArchivePath.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArchivePath.TextAlign")));
            this.lblArchivePath.Visible = ((bool)(resources.GetObject("lblArchivePath.Visible")));
            // 
            // lblArchiveName
            // 
            this.lblArchiveName.AccessibleDescription = resources.GetString("lblArchiveName.AccessibleDescription");
            this.lblArchiveName.AccessibleName = resources.GetString("lblArchiveName.AccessibleName");
            this.lblArchiveName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblArchiveName.Anchor")));
            this.lblArchiveName.AutoSize = ((bool)(resources.GetObject("lblArchiveName.AutoSize")));
            this.lblArchiveName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblArchiveName.Dock")));
            this.lblArchiveName.Enabled = ((bool)(resources.GetObject("lblArchiveName.Enabled")));
            this.lblArchiveName.Font = ((System.Drawing.Font)(resources.GetObject("lblArchiveName.Font")));
            this.lblArchiveName.Image = ((System.Drawing.Image)(resources.GetObject("lblArchiveName.Image")));
            this.lblArchiveName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArchiveName.ImageAlign")));
            this.lblArchiveName.ImageIndex = ((int)(resources.GetObject("lblArchiveName.ImageIndex")));
            this.lblArchiveName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblArchiveName.ImeMode")));
            this.lblArchiveName.Location = ((System.Drawing.Point)(resources.GetObject("lblArchiveName.Location")));
            this.lblArchiveName.Name = "lblArchiveName";
            this.lblArchiveName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblArchiveName.RightToLeft")));
            this.lblArchiveName.Size = ((System.Drawing.Size)(resources.GetObject("lblArchiveName.Size")));
            this.lblArchiveName.TabIndex = ((int)(resources.GetObject("lblArchiveName.TabIndex")));
            this.lblArchiveName.Text = resources.GetString("lblArchiveName.Text");
            this.lblArchiveName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArchiveName.TextAlign")));
            this.lblArchiveName.Visible = ((bool)(resources.GetObject("lblArchiveName.Visible")));
            // 
            // txtArchiveName
            // 
            this.txtArchiveName.AccessibleDescription = resources.GetString("txtArchiveName.AccessibleDescription");
            this.txtArchiveName.AccessibleName = resources.GetString("txtArchiveName.AccessibleName");
            this.txtArchiveName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtArchiveName.Anchor")));
            this.txtArchiveName.AutoSize = ((bool)(resources.GetObject("txtArchiveName.AutoSize")));
            this.txtArchiveName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtArchiveName.BackgroundImage")));
            this.txtArchiveName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtArchiveName.Dock")));
            this.txtArchiveName.Enabled = ((bool)(resources.GetObject("txtArchiveName.Enabled")));
            this.txtArchiveName.Font = ((System.Drawing.Font)(resources.GetObject("txtArchiveName.Font")));
            this.txtArchiveName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtArchiveName.ImeMode")));
            this.txtArchiveName.Location = ((System.Drawing.Point)(resources.GetObject("txtArchiveName.Location")));
            this.txtArchiveName.MaxLength = ((int)(resources.GetObject("txtArchiveName.MaxLength")));
            this.txtArchiveName.Multiline = ((bool)(resources.GetObject("txtArchiveName.Multiline")));
            this.txtArchiveName.Name = "txtArchiveName";
            this.txtArchiveName.PasswordChar = ((char)(resources.GetObject("txtArchiveName.PasswordChar")));
            this.txtArchiveName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtArchiveName.RightToLeft")));
            this.txtArchiveName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtArchiveName.ScrollBars")));
            this.txtArchiveName.Size = ((System.Drawing.Size)(resources.GetObject("txtArchiveName.Size")));
            this.txtArchiveName.TabIndex = ((int)(resources.GetObject("txtArchiveName.TabIndex")));
            this.txtArchiveName.Text = resources.GetString("txtArchiveName.Text");
            this.txtArchiveName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtArchiveName.TextAlign")));
            this.txtArchiveName.Visible = ((bool)(resources.GetObject("txtArchiveName.Visible")));
            this.txtArchiveName.WordWrap = ((bool)(resources.GetObject("txtArchiveName.WordWrap")));
            // Each change copies the name into the archive package's FileName.
            this.txtArchiveName.TextChanged += new System.EventHandler(this.txtArchiveName_TextChanged);
            // 
            // permanentTypesList
            // 
            this.permanentTypesList.AccessibleDescription = resources.GetString("permanentTypesList.AccessibleDescription");
            this.permanentTypesList.AccessibleName = resources.GetString("permanentTypesList.AccessibleName");
            this.permanentTypesList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("permanentTypesList.Anchor")));
            this.permanentTypesList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("permanentTypesList.BackgroundImage")));
            this.permanentTypesList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("permanentTypesList.Dock")));
            // DropDownList allows only the three listed kinds, so the index always stays within
            // the cases handled by ProcessPermanentTypesDropdown once an item is selected.
            this.permanentTypesList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.permanentTypesList.Enabled = ((bool)(resources.GetObject("permanentTypesList.Enabled")));
            this.permanentTypesList.Font = ((System.Drawing.Font)(resources.GetObject("permanentTypesList.Font")));
            this.permanentTypesList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("permanentTypesList.ImeMode")));
            this.permanentTypesList.IntegralHeight = ((bool)(resources.GetObject("permanentTypesList.IntegralHeight")));
            this.permanentTypesList.ItemHeight = ((int)(resources.GetObject("permanentTypesList.ItemHeight")));
            // Three entries are added in this order, giving the indexes 0, 1 and 2 used by the
            // switch in ProcessPermanentTypesDropdown. Adding or reordering entries means changing
            // that switch and BeforeDisplay as well.
            this.permanentTypesList.Items.AddRange(new object[] {
            resources.GetString("permanentTypesList.Items"),
            resources.GetString("permanentTypesList.Items1"),
            resources.GetString("permanentTypesList.Items2")});
            this.permanentTypesList.Location = ((System.Drawing.Point)(resources.GetObject("permanentTypesList.Location")));
            this.permanentTypesList.MaxDropDownItems = ((int)(resources.GetObject("permanentTypesList.MaxDropDownItems")));
            this.permanentTypesList.MaxLength = ((int)(resources.GetObject("permanentTypesList.MaxLength")));
            this.permanentTypesList.Name = "permanentTypesList";
            this.permanentTypesList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("permanentTypesList.RightToLeft")));
            this.permanentTypesList.Size = ((System.Drawing.Size)(resources.GetObject("permanentTypesList.Size")));
            this.permanentTypesList.TabIndex = ((int)(resources.GetObject("permanentTypesList.TabIndex")));
            this.permanentTypesList.Text = resources.GetString("permanentTypesList.Text");
            this.permanentTypesList.Visible = ((bool)(resources.GetObject("permanentTypesList.Visible")));
            // Index changes run ProcessPermanentTypesDropdown while the list is enabled.
            this.permanentTypesList.SelectedIndexChanged += new System.EventHandler(this.permanentTypesList_SelectedIndexChanged);
            // 
            // btnPermanent
            // 
            this.btnPermanent.AccessibleDescription = resources.GetString("btnPermanent.AccessibleDescription");
            this.btnPermanent.AccessibleName = resources.GetString("btnPermanent.AccessibleName");
            this.btnPermanent.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnPermanent.Anchor")));
            this.btnPermanent.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("btnPermanent.Appearance")));
            this.btnPermanent.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPermanent.BackgroundImage")));
            this.btnPermanent.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPermanent.CheckAlign")));
            this.btnPermanent.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnPermanent.Dock")));
            this.btnPermanent.Enabled = ((bool)(resources.GetObject("btnPermanent.Enabled")));
            this.btnPermanent.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnPermanent.FlatStyle")));
            this.btnPermanent.Font = ((System.Drawing.Font)(resources.GetObject("btnPermanent.Font")));
            this.btnPermanent.Image = ((System.Drawing.Image)(resources.GetObject("btnPermanent.Image")));
            this.btnPermanent.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPermanent.ImageAlign")));
            this.btnPermanent.ImageIndex = ((int)(resources.GetObject("btnPermanent.ImageIndex")));
            this.btnPermanent.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnPermanent.ImeMode")));
            this.btnPermanent.Location = ((System.Drawing.Point)(resources.GetObject("btnPermanent.Location")));
            this.btnPermanent.Name = "btnPermanent";
            this.btnPermanent.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnPermanent.RightToLeft")));
            this.btnPermanent.Size = ((System.Drawing.Size)(resources.GetObject("btnPermanent.Size")));
            this.btnPermanent.TabIndex = ((int)(resources.GetObject("btnPermanent.TabIndex")));
            this.btnPermanent.Text = resources.GetString("btnPermanent.Text");
            this.btnPermanent.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPermanent.TextAlign")));
            this.btnPermanent.Visible = ((bool)(resources.GetObject("btnPermanent.Visible")));
            // Handles both check and uncheck of the permanent choice.
            this.btnPermanent.CheckedChanged += new System.EventHandler(this.btnPermanent_CheckedChanged);
            // 
            // btnTransient
            // 
            this.btnTransient.AccessibleDescription = resources.GetString("btnTransient.AccessibleDescription");
            this.btnTransient.AccessibleName = resources.GetString("btnTransient.AccessibleName");
            this.btnTransient.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnTransient.Anchor")));
            this.btnTransient.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("btnTransient.Appearance")));
            this.btnTransient.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTransient.BackgroundImage")));
            this.btnTransient.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnTransient.CheckAlign")));
            this.btnTransient.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnTransient.Dock")));
            this.btnTransient.Enabled = ((bool)(resources.GetObject("btnTransient.Enabled")));
            this.btnTransient.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnTransient.FlatStyle")));
            this.btnTransient.Font = ((System.Drawing.Font)(resources.GetObject("btnTransient.Font")));
            this.btnTransient.Image = ((System.Drawing.Image)(resources.GetObject("btnTransient.Image")));
            this.btnTransient.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnTransient.ImageAlign")));
            this.btnTransient.ImageIndex = ((int)(resources.GetObject("btnTransient.ImageIndex")));
            this.btnTransient.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnTransient.ImeMode")));
            this.btnTransient.Location = ((System.Drawing.Point)(resources.GetObject("btnTransient.Location")));
            this.btnTransient.Name = "btnTransient";
            this.btnTransient.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnTransient.RightToLeft")));
            this.btnTransient.Size = ((System.Drawing.Size)(resources.GetObject("btnTransient.Size")));
            this.btnTransient.TabIndex = ((int)(resources.GetObject("btnTransient.TabIndex")));
            this.btnTransient.Text = resources.GetString("btnTransient.Text");
            this.btnTransient.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnTransient.TextAlign")));
            this.btnTransient.Visible = ((bool)(resources.GetObject("btnTransient.Visible")));
            // Checking this button puts a new TransientPackage into Result.
            this.btnTransient.CheckedChanged += new System.EventHandler(this.btnTransient_CheckedChanged);
            // 
            // btnStreaming
            // 
            this.btnStreaming.AccessibleDescription = resources.GetString("btnStreaming.AccessibleDescription");
            this.btnStreaming.AccessibleName = resources.GetString("btnStreaming.AccessibleName");
            this.btnStreaming.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnStreaming.Anchor")));
            this.btnStreaming.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("btnStreaming.Appearance")));
            this.btnStreaming.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStreaming.BackgroundImage")));
            this.btnStreaming.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnStreaming.CheckAlign")));
            this.btnStreaming.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnStreaming.Dock")));
            this.btnStreaming.Enabled = ((bool)(resources.GetObject("btnStreaming.Enabled")));
            this.btnStreaming.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnStreaming.FlatStyle")));
            this.btnStreaming.Font = ((System.Drawing.Font)(resources.GetObject("btnStreaming.Font")));
            this.btnStreaming.Image = ((System.Drawing.Image)(resources.GetObject("btnStreaming.Image")));
            this.btnStreaming.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnStreaming.ImageAlign")));
            this.btnStreaming.ImageIndex = ((int)(resources.GetObject("btnStreaming.ImageIndex")));
            this.btnStreaming.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnStreaming.ImeMode")));
            this.btnStreaming.Location = ((System.Drawing.Point)(resources.GetObject("btnStreaming.Location")));
            this.btnStreaming.Name = "btnStreaming";
            this.btnStreaming.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnStreaming.RightToLeft")));
            this.btnStreaming.Size = ((System.Drawing.Size)(resources.GetObject("btnStreaming.Size")));
            this.btnStreaming.TabIndex = ((int)(resources.GetObject("btnStreaming.TabIndex")));
            this.btnStreaming.Text = resources.GetString("btnStreaming.Text");
            this.btnStreaming.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnStreaming.TextAlign")));
            this.btnStreaming.Visible = ((bool)(resources.GetObject("btnStreaming.Visible")));
            // Checking this button puts a new Stream named _WEBOUT into Result.
            this.btnStreaming.CheckedChanged += new System.EventHandler(this.btnStreaming_CheckedChanged);
            // 
            // btnNone
            // 
            this.btnNone.AccessibleDescription = resources.GetString("btnNone.AccessibleDescription");
            this.btnNone.AccessibleName = resources.GetString("btnNone.AccessibleName");
            this.btnNone.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnNone.Anchor")));
            this.btnNone.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("btnNone.Appearance")));
            this.btnNone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNone.BackgroundImage")));
            this.btnNone.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNone.CheckAlign")));
            this.btnNone.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnNone.Dock")));
            this.btnNone.Enabled = ((bool)(resources.GetObject("btnNone.Enabled")));
            this.btnNone.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnNone.FlatStyle")));
            this.btnNone.Font = ((System.Drawing.Font)(resources.GetObject("btnNone.Font")));
            this.btnNone.Image = ((System.Drawing.Image)(resources.GetObject("btnNone.Image")));
            this.btnNone.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNone.ImageAlign")));
            this.btnNone.ImageIndex = ((int)(resources.GetObject("btnNone.ImageIndex")));
            this.btnNone.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnNone.ImeMode")));
            this.btnNone.Location = ((System.Drawing.Point)(resources.GetObject("btnNone.Location")));
            this.btnNone.Name = "btnNone";
            this.btnNone.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnNone.RightToLeft")));
            this.btnNone.Size = ((System.Drawing.Size)(resources.GetObject("btnNone.Size")));
            this.btnNone.TabIndex = ((int)(resources.GetObject("btnNone.TabIndex")));
            this.btnNone.Text = resources.GetString("btnNone.Text");
            this.btnNone.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNone.TextAlign")));
            this.btnNone.Visible = ((bool)(resources.GetObject("btnNone.Visible")));
            // Checking this button puts a new Status into Result.
            this.btnNone.CheckedChanged += new System.EventHandler(this.btnNone_CheckedChanged);
            // 
            // cbxHTML
            // 
            this.cbxHTML.AccessibleDescription = resources.GetString("cbxHTML.AccessibleDescription");
            this.cbxHTML.AccessibleName = resources.GetString("cbxHTML.AccessibleName");
            this.cbxHTML.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbxHTML.Anchor")));
            this.cbxHTML.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("cbxHTML.Appearance")));
            this.cbxHTML.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbxHTML.BackgroundImage")));
            this.cbxHTML.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cbxHTML.CheckAlign")));
            this.cbxHTML.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbxHTML.Dock")));
            this.cbxHTML.Enabled = ((bool)(resources.GetObject("cbxHTML.Enabled")));
            this.cbxHTML.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cbxHTML.FlatStyle")));
            this.cbxHTML.Font = ((System.Drawing.Font)(resources.GetObject("cbxHTML.Font")));
            this.cbxHTML.Image = ((System.Drawing.Image)(resources.GetObject("cbxHTML.Image")));
            this.cbxHTML.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cbxHTML.ImageAlign")));
            this.cbxHTML.ImageIndex = ((int)(resources.GetObject("cbxHTML.ImageIndex")));
            this.cbxHTML.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbxHTML.ImeMode")));
            this.cbxHTML.Location = ((System.Drawing.Point)(resources.GetObject("cbxHTML.Location")));
            this.cbxHTML.Name = "cbxHTML";
            this.cbxHTML.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbxHTML.RightToLeft")));
            this.cbxHTML.Size = ((System.Drawing.Size)(resources.GetObject("cbxHTML.Size")));
            this.cbxHTML.TabIndex = ((int)(resources.GetObject("cbxHTML.TabIndex")));
            this.cbxHTML.Text = resources.GetString("cbxHTML.Text");
            this.cbxHTML.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cbxHTML.TextAlign")));
            this.cbxHTML.Visible = ((bool)(resources.GetObject("cbxHTML.Visible")));
            // Each change writes the web interface choice into the settings and asks for a page
            // order update.
            this.cbxHTML.CheckedChanged += new System.EventHandler(this.cbxHTML_CheckedChanged);
            // 
            // pnlPermanentOptions
            // 
            this.pnlPermanentOptions.AccessibleDescription = resources.GetString("pnlPermanentOptions.AccessibleDescription");
            this.pnlPermanentOptions.AccessibleName = resources.GetString("pnlPermanentOptions.AccessibleName");
            this.pnlPermanentOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlPermanentOptions.Anchor")));
            this.pnlPermanentOptions.AutoScroll = ((bool)(resources.GetObject("pnlPermanentOptions.AutoScroll")));
            this.pnlPermanentOptions.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlPermanentOptions.AutoScrollMargin")));
            this.pnlPermanentOptions.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlPermanentOptions.AutoScrollMinSize")));
            this.pnlPermanentOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlPermanentOptions.BackgroundImage")));
            // The three option panels are children of this panel. Visibility, not removal, decides
            // which one the user sees.
            this.pnlPermanentOptions.Controls.Add(this.gbxFileSystemOptions);
            this.pnlPermanentOptions.Controls.Add(this.gbxPersonalRepositoryOptions);
            this.pnlPermanentOptions.Controls.Add(this.gbxDavOptions);
            this.pnlPermanentOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlPermanentOptions.Dock")));
            this.pnlPermanentOptions.Enabled = ((bool)(resources.GetObject("pnlPermanentOptions.Enabled")));
            this.pnlPermanentOptions.Font = ((System.Drawing.Font)(resources.GetObject("pnlPermanentOptions.Font")));
            this.pnlPermanentOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlPermanentOptions.ImeMode")));
            this.pnlPermanentOptions.Location = ((System.Drawing.Point)(resources.GetObject("pnlPermanentOptions.Location")));
            this.pnlPermanentOptions.Name = "pnlPermanentOptions";
            this.pnlPermanentOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlPermanentOptions.RightToLeft")));
            this.pnlPermanentOptions.Size = ((System.Drawing.Size)(resources.GetObject("pnlPermanentOptions.Size")));
            this.pnlPermanentOptions.TabIndex = ((int)(resources.GetObject("pnlPermanentOptions.TabIndex")));
            this.pnlPermanentOptions.Text = resources.GetString("pnlPermanentOptions.Text");
            // Starting visibility comes from resources. The code in this page only changes the
            // visibility of the inner panels.
            this.pnlPermanentOptions.Visible = ((bool)(resources.GetObject("pnlPermanentOptions.Visible")));
            // 
            // lblOutputOptions
            // 
            this.lblOutputOptions.AccessibleDescription = resources.GetString("lblOutputOptions.AccessibleDescription");
            this.lblOutputOptions.AccessibleName = resources.GetString("lblOutputOptions.AccessibleName");
            this.lblOutputOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblOutputOptions.Anchor")));
            this.lblOutputOptions.AutoSize = ((bool)(resources.GetObject("lblOutputOptions.AutoSize")));
            this.lblOutputOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblOutputOptions.Dock")));
            this.lblOutputOptions.Enabled = ((bool)(resources.GetObject("lblOutputOptions.Enabled")));
            this.lblOutputOptions.Font = ((System.Drawing.Font)(resources.GetObject("lblOutputOptions.Font")));
            this.lblOutputOptions.Image = ((System.Drawing.Image)(resources.GetObject("lblOutputOptions.Image")));
            this.lblOutputOptions.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblOutputOptions.ImageAlign")));
            this.lblOutputOptions.ImageIndex = ((int)(resources.GetObject("lblOutputOptions.ImageIndex")));
            this.lblOutputOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblOutputOptions.ImeMode")));
            this.lblOutputOptions.Location = ((System.Drawing.Point)(resources.GetObject("lblOutputOptions.Location")));
            this.lblOutputOptions.Name = "lblOutputOptions";
            this.lblOutputOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblOutputOptions.RightToLeft")));
            this.lblOutputOptions.Size = ((System.Drawing.Size)(resources.GetObject("lblOutputOptions.Size")));
            this.lblOutputOptions.TabIndex = ((int)(resources.GetObject("lblOutputOptions.TabIndex")));
            this.lblOutputOptions.Text = resources.GetString("lblOutputOptions.Text");
            this.lblOutputOptions.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblOutputOptions.TextAlign")));
            // Static heading for the output options. No handler changes it.
            this.lblOutputOptions.Visible = ((bool)(resources.GetObject("lblOutputOptions.Visible")));
            // 
            // btnModifyStream
            // 
            this.btnModifyStream.AccessibleDescription = resources.GetString("btnModifyStream.AccessibleDescription");
            this.btnModifyStream.AccessibleName = resources.GetString("btnModifyStream.AccessibleName");
            this.btnModifyStream.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnModifyStream.Anchor")));
            this.btnModifyStream.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnModifyStream.BackgroundImage")));
            this.btnModifyStream.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnModifyStream.Dock")));
            this.btnModifyStream.Enabled = ((bool)(resources.GetObject("btnModifyStream.Enabled")));
            this.btnModifyStream.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnModifyStream.FlatStyle")));
            this.btnModifyStream.Font = ((System.Drawing.Font)(resources.GetObject("btnModifyStream.Font")));
            this.btnModifyStream.Image = ((System.Drawing.Image)(resources.GetObject("btnModifyStream.Image")));
            this.btnModifyStream.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnModifyStream.ImageAlign")));
            this.btnModifyStream.ImageIndex = ((int)(resources.GetObject("btnModifyStream.ImageIndex")));
            this.btnModifyStream.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnModifyStream.ImeMode")));
            this.btnModifyStream.Location = ((System.Drawing.Point)(resources.GetObject("btnModifyStream.Location")));
            this.btnModifyStream.Name = "btnModifyStream";
            this.btnModifyStream.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnModifyStream.RightToLeft")));
            this.btnModifyStream.Size = ((System.Drawing.Size)(resources.GetObject("btnModifyStream.Size")));
            this.btnModifyStream.TabIndex = ((int)(resources.GetObject("btnModifyStream.TabIndex")));
            this.btnModifyStream.Text = resources.GetString("btnModifyStream.Text");
            this.btnModifyStream.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnModifyStream.TextAlign")));
            this.btnModifyStream.Visible = ((bool)(resources.GetObject("btnModifyStream.Visible")));
            // Opens the edit dialog for the selected stream.
            this.btnModifyStream.Click += new System.EventHandler(this.btnModifyStream_Click);
            // 
            // btnAddStream
            // 
            this.btnAddStream.AccessibleDescription = resources.GetString("btnAddStream.AccessibleDescription");
            this.btnAddStream.AccessibleName = resources.GetString("btnAddStream.AccessibleName");
            this.btnAddStream.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAddStream.Anchor")));
            this.btnAddStream.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddStream.BackgroundImage")));
            this.btnAddStream.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAddStream.Dock")));
            this.btnAddStream.Enabled = ((bool)(resources.GetObject("btnAddStream.Enabled")));
            this.btnAddStream.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAddStream.FlatStyle")));
            this.btnAddStream.Font = ((System.Drawing.Font)(resources.GetObject("btnAddStream.Font")));
            this.btnAddStream.Image = ((System.Drawing.Image)(resources.GetObject("btnAddStream.Image")));
            this.btnAddStream.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddStream.ImageAlign")));
            this.btnAddStream.ImageIndex = ((int)(resources.GetObject("btnAddStream.ImageIndex")));
            this.btnAddStream.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAddStream.ImeMode")));
            this.btnAddStream.Location = ((System.Drawing.Point)(resources.GetObject("btnAddStream.Location")));
            this.btnAddStream.Name = "btnAddStream";
            this.btnAddStream.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAddStream.RightToLeft")));
            this.btnAddStream.Size = ((System.Drawing.Size)(resources.GetObject("btnAddStream.Size")));
            this.btnAddStream.TabIndex = ((int)(resources.GetObject("btnAddStream.TabIndex")));
            this.btnAddStream.Text = resources.GetString("btnAddStream.Text");
            this.btnAddStream.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddStream.TextAlign")));
            this.btnAddStream.Visible = ((bool)(resources.GetObject("btnAddStream.Visible")));
            // Opens the dialog for a new stream. BeforeDisplay also uses this button's left edge
            // to size the stream list.
            this.btnAddStream.Click += new System.EventHandler(this.btnAddStream_Click);
            // 
            // lvwInputStreams
            // 
            this.lvwInputStreams.AccessibleDescription = resources.GetString("lvwInputStreams.AccessibleDescription");
            this.lvwInputStreams.AccessibleName = resources.GetString("lvwInputStreams.AccessibleName");
            this.lvwInputStreams.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvwInputStreams.Alignment")));
            this.lvwInputStreams.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvwInputStreams.Anchor")));
            this.lvwInputStreams.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvwInputStreams.BackgroundImage")));
            // Column order is name, multi-pass, description. It must match the cell order built in
            // updateStreamList and the column index 2 resized in lvwInputStreams_SizeChanged.
            this.lvwInputStreams.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmName,
            this.clmMultiRead,
            this.clmDescription});
            this.lvwInputStreams.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvwInputStreams.Dock")));
            this.lvwInputStreams.Enabled = ((bool)(resources.GetObject("lvwInputStreams.Enabled")));
            this.lvwInputStreams.Font = ((System.Drawing.Font)(resources.GetObject("lvwInputStreams.Font")));
            // Full row select lets a click anywhere on a row select it, so the edit and delete
            // handlers get the row's Tag.
            this.lvwInputStreams.FullRowSelect = true;
            this.lvwInputStreams.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvwInputStreams.ImeMode")));
            this.lvwInputStreams.LabelWrap = ((bool)(resources.GetObject("lvwInputStreams.LabelWrap")));
            this.lvwInputStreams.Location = ((System.Drawing.Point)(resources.GetObject("lvwInputStreams.Location")));
            this.lvwInputStreams.Name = "lvwInputStreams";
            this.lvwInputStreams.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvwInputStreams.RightToLeft")));
            this.lvwInputStreams.Size = ((System.Drawing.Size)(resources.GetObject("lvwInputStreams.Size")));
            this.lvwInputStreams.TabIndex = ((int)(resources.GetObject("lvwInputStreams.TabIndex")));
            this.lvwInputStreams.Text = resources.GetString("lvwInputStreams.Text");
            // Details view is needed for the column headers and the three cells per row to show.
            this.lvwInputStreams.View = System.Windows.Forms.View.Details;
            this.lvwInputStreams.Visible = ((bool)(resources.GetObject("lvwInputStreams.Visible")));
            // Resizing keeps the description column filling the remaining width.
            this.lvwInputStreams.SizeChanged += new System.EventHandler(this.lvwInputStreams_SizeChanged);
            this.lvwInputStreams.DoubleClick += new System.EventHandler(this.lvwInputStreams_DoubleClick);
            this.lvwInputStreams.SelectedIndexChanged += new System.EventHandler(this.lvwInputStreams_SelectedIndexChanged);
            // 
            // clmName
            // 
            this.clmName.Text = resources.GetString("clmName.Text");
            this.clmName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("clmName.TextAlign")));
            // The name column width is part of the sum subtracted when the description column is
            // resized.
            this.clmName.Width = ((int)(resources.GetObject("clmName.Width")));
            // 
            // clmMultiRead
            // 
            this.clmMultiRead.Text = resources.GetString("clmMultiRead.Text");
            this.clmMultiRead.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("clmMultiRead.TextAlign")));
            // Also subtracted when the description column is resized.
            this.clmMultiRead.Width = ((int)(resources.GetObject("clmMultiRead.Width")));
            // 
            // clmDescription
            // 
            this.clmDescription.Text = resources.GetString("clmDescription.Text");
            this.clmDescription.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("clmDescription.TextAlign")));
            // The starting width from resources holds only until the list's first SizeChanged,
            // which recomputes it.
            this.clmDescription.Width = ((int)(resources.GetObject("clmDescription.Width")));
            // 
            // lblInputStreams
            // 
            this.lblInputStreams.AccessibleDescription = resources.GetString("lblInputStreams.AccessibleDescription");
            this.lblInputStreams.AccessibleName = resources.GetString("lblInputStreams.AccessibleName");
            this.lblInputStreams.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblInputStreams.Anchor")));
            this.lblInputStreams.AutoSize = ((bool)(resources.GetObject("lblInputStreams.AutoSize")));
            this.lblInputStreams.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblInputStreams.Dock")));
            this.lblInputStreams.Enabled = ((bool)(resources.GetObject("lblInputStreams.Enabled")));
            this.lblInputStreams.Font = ((System.Drawing.Font)(resources.GetObject("lblInputStreams.Font")));
            this.lblInputStreams.Image = ((System.Drawing.Image)(resources.GetObject("lblInputStreams.Image")));
            this.lblInputStreams.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInputStreams.ImageAlign")));
            this.lblInputStreams.ImageIndex = ((int)(resources.GetObject("lblInputStreams.ImageIndex")));
            this.lblInputStreams.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblInputStreams.ImeMode")));
            this.lblInputStreams.Location = ((System.Drawing.Point)(resources.GetObject("lblInputStreams.Location")));
            this.lblInputStreams.Name = "lblInputStreams";
            this.lblInputStreams.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblInputStreams.RightToLeft")));
            this.lblInputStreams.Size = ((System.Drawing.Size)(resources.GetObject("lblInputStreams.Size")));
            this.lblInputStreams.TabIndex = ((int)(resources.GetObject("lblInputStreams.TabIndex")));
            this.lblInputStreams.Text = resources.GetString("lblInputStreams.Text");
            this.lblInputStreams.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInputStreams.TextAlign")));
            this.lblInputStreams.Visible = ((bool)(resources.GetObject("lblInputStreams.Visible")));
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = resources.GetString("groupBox2.AccessibleDescription");
            this.groupBox2.AccessibleName = resources.GetString("groupBox2.AccessibleName");
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox2.Anchor")));
            this.groupBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox2.BackgroundImage")));
            this.groupBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox2.Dock")));
            this.groupBox2.Enabled = ((bool)(resources.GetObject("groupBox2.Enabled")));
            this.groupBox2.Font = ((System.Drawing.Font)(resources.GetObject("groupBox2.Font")));
            this.groupBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox2.ImeMode")));
            this.groupBox2.Location = ((System.Drawing.Point)(resources.GetObject("groupBox2.Location")));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox2.RightToLeft")));
            this.groupBox2.Size = ((System.Drawing.Size)(resources.GetObject("groupBox2.Size")));
            this.groupBox2.TabIndex = ((int)(resources.GetObject("groupBox2.TabIndex")));
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = resources.GetString("groupBox2.Text");
            // groupBox2 is given no child controls here. It is added to the page with its
            // properties read from resources.
            this.groupBox2.Visible = ((bool)(resources.GetObject("groupBox2.Visible")));
            // 
            // btnDeleteStream
            // 
            this.btnDeleteStream.AccessibleDescription = resources.GetString("btnDeleteStream.AccessibleDescription");
            this.btnDeleteStream.AccessibleName = resources.GetString("btnDeleteStream.AccessibleName");
            this.btnDeleteStream.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDeleteStream.Anchor")));
            this.btnDeleteStream.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDeleteStream.BackgroundImage")));
            this.btnDeleteStream.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnDeleteStream.Dock")));
            this.btnDeleteStream.Enabled = ((bool)(resources.GetObject("btnDeleteStream.Enabled")));
            this.btnDeleteStream.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnDeleteStream.FlatStyle")));
            this.btnDeleteStream.Font = ((System.Drawing.Font)(resources.GetObject("btnDeleteStream.Font")));
            this.btnDeleteStream.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteStream.Image")));
            this.btnDeleteStream.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDeleteStream.ImageAlign")));
            this.btnDeleteStream.ImageIndex = ((int)(resources.GetObject("btnDeleteStream.ImageIndex")));
            this.btnDeleteStream.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnDeleteStream.ImeMode")));
            this.btnDeleteStream.Location = ((System.Drawing.Point)(resources.GetObject("btnDeleteStream.Location")));
            this.btnDeleteStream.Name = "btnDeleteStream";
            this.btnDeleteStream.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnDeleteStream.RightToLeft")));
            this.btnDeleteStream.Size = ((System.Drawing.Size)(resources.GetObject("btnDeleteStream.Size")));
            this.btnDeleteStream.TabIndex = ((int)(resources.GetObject("btnDeleteStream.TabIndex")));
            this.btnDeleteStream.Text = resources.GetString("btnDeleteStream.Text");
            this.btnDeleteStream.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDeleteStream.TextAlign")));
            this.btnDeleteStream.Visible = ((bool)(resources.GetObject("btnDeleteStream.Visible")));
            // Removes the selected stream.
            this.btnDeleteStream.Click += new System.EventHandler(this.btnDeleteStream_Click);
            // 
            // OutputOptions
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            // The page's top-level controls, including the four output type buttons that form one
            // exclusive group. The option panels sit inside pnlPermanentOptions rather than here.
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnDeleteStream,
            this.btnModifyStream,
            this.btnAddStream,
            this.lvwInputStreams,
            this.lblInputStreams,
            this.groupBox2,
            this.lblOutputOptions,
            this.pnlPermanentOptions,
            this.cbxHTML,
            this.btnStreaming,
            this.btnNone,
            this.btnPermanent,
            this.permanentTypesList,
            this.btnTransient});
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "OutputOptions";
            // PageDescription and Title are properties of the base page, read from resources like
            // the rest.
            this.PageDescription = resources.GetString("$this.PageDescription");
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Title = resources.GetString("$this.Title");
            // F1 or another help request on the page opens the help topic for this type.
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            // Layout resumes innermost first. Passing false skips an immediate layout pass, and
            // the controls are laid out when the page is next shown.
            this.gbxPersonalRepositoryOptions.ResumeLayout(false);
            this.gbxDavOptions.ResumeLayout(false);
            this.gbxFileSystemOptions.ResumeLayout(false);
            this.pnlPermanentOptions.ResumeLayout(false);
            // Last resume restores layout for the page itself, matching the SuspendLayout made
            // before setup began.
            this.ResumeLayout(false);

        }
        }




}
