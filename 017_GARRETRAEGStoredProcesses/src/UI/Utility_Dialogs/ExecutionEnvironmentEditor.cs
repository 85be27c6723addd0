/*
 * A modal dialog that lets the user pick where a stored process's source code lives: a logical
 * execution server from the metadata repository, one of that server's source code directories, and
 * a file name. Each choice is written straight into the StoredProcess passed to the constructor as
 * the controls change. The constructor snapshots the original server, directory and file name, and
 * Cancel writes them back. Picking a directory starts an asynchronous server listing through
 * AsyncTools, whose completion event fills the file list with "garretra" entries. Load runs
 * setFields, whose server selection cascades into updateDirectoryList and the directory handler,
 * and Save stays disabled until a listing has succeeded.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;

using log4net;

using GARRETRA.Shared;
using GARRETRA.SharedUI;
using GARRETRA.SharedImages;

using GARRETRA.EG.Controls;
using GARRETRA.EG.Utilities;

using GARRETRA.EG.SDS.Dialogs;
using GARRETRA.EG.SDS.Model;
using GARRETRA.EG.SDS.Metadata.MetadataManager;
using GARRETRA.EG.StoredProcesses.UI.NotificationDialogs;
using GARRETRA.EG.DataAccess.Credentials;
using GARRETRA.EG.StoredProcesses.Misc;
using GARRETRA.BI.StoredProcess.Metadata;


namespace GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs
{
	/// <summary>
	/// Callers read the outcome from DialogResult; the edited values already sit on the
	/// StoredProcess object handed in, so they do not need to be copied out after the dialog
	/// closes.
	/// </summary>
	public class ExecutionEnvironmentEditor : System.Windows.Forms.Form
	{
		#region Constants

		// Deny illegal characters.
		internal static char[]	InvalidFilenameChars = new char [] {'?', '*', '\'', Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar, Path.VolumeSeparatorChar};

		#endregion

		#region Data

		// State data.
		//
		private GARRETRA.BI.StoredProcess.DesignTime.StoredProcess			m_commonApp = null;

		// What was the original value for the stored procedure source?
		//
		MDSourceCodeDirectory			m_archiveDirectory = null;
		/// <summary>
		/// Together with m_archiveDirectory these hold the caller's values from construction time,
		/// and btnCancel_Click writes all of them back.
		/// </summary>
		MDLogicalServer					m_archiveLogicalServer = null;
		string							m_archiveGARRETRACodeName = null;
		/// <summary>
		/// Set only the first time a workspace server swaps a Stream result for a TransientPackage,
		/// so later swaps keep the first Stream; null means no result was replaced and Cancel
		/// leaves Result alone.
		/// </summary>
		BI.StoredProcess.Results.Stream	m_archiveStreamResult = null;

		// Requires special care to ignore initial events.
		//
		bool							m_isInitializing = false;

		#endregion

		#region Controls

		private System.Windows.Forms.ListView lstvwExistingFiles;
		private System.Windows.Forms.ComboBox cbxFileLocations;
		private System.Windows.Forms.Label lblPath;
		private System.Windows.Forms.TextBox txtSourceFileName;
		private System.Windows.Forms.Label lblSourceFileName;
		private System.Windows.Forms.ComboBox cbxExecutionServer;
		private System.Windows.Forms.Label lblExeServer;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ImageList smallIconImageList;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Created in the constructor and added to smallIconImageList, where it is the image at
		/// index 0 used by every file list item; disposed separately in Dispose.
		/// </summary>
		private System.Drawing.Icon m_garretraCodeIcon = null;

		private System.Windows.Forms.Label lblFiliesAtDestination;
		/// <summary>
		/// Runs the directory listing and raises AsyncOperationsComplete; its visibility also
		/// serves as a busy indicator while a listing is pending.
		/// </summary>
		private AsyncTools m_asyncTools;
		private System.Windows.Forms.Button btnBrowse;

		/// <summary>
		/// Set by setFields; false when the repository returns no logical servers, which keeps Save
		/// disabled.
		/// </summary>
		private bool repositoryHasLogicalMDServers = false;

		/// <summary>
		/// Set by updateDirectoryList for the last server loaded; false when that server has no
		/// source code directories.
		/// </summary>
		private bool serverHasSourceDirectories = false;

		#endregion

		// accessibility
		private string r ( string key)
		{
			return SR.GetString(key);
		}

		#region Setup and Teardown

		/// <summary>
		/// openButton only relabels the Save button as Open; the click behaviour is the same. The
		/// initializing flag covers construction only, so by the time Load runs setFields it is
		/// false and the cascaded directory selection does start a listing.
		/// </summary>
		public ExecutionEnvironmentEditor(BI.StoredProcess.DesignTime.StoredProcess storedProcess, bool  openButton)
		{
			// Prevent bogus change events.
			//
			m_isInitializing = true;

			// Snapshot before any control event can write to the stored process.
			m_commonApp = storedProcess;
			m_archiveDirectory = m_commonApp.SourceCodeDirectory;
			m_archiveLogicalServer = m_commonApp.LogicalServer;
			m_archiveGARRETRACodeName = m_commonApp.SourceCodeFileName;
			InitializeComponent();

            // Add the GARRETRA Code icon to the system imagelist.
            //
            smallIconImageList.Images.Add( this.m_garretraCodeIcon = Images.GetIcon( Images.IMAGEID.SCPROCSOURCE_16, 16, 16 ) );
				
			if(openButton == true)
			{
				this.btnSave.Text = SR.GetString("&Open");
			}

			// Hiding the file list also keeps Save disabled, since IsSaveAllowed needs the list
			// visible.
			this.lstvwExistingFiles.Visible = false;
			this.m_asyncTools.Visible = false;
			this.lblFiliesAtDestination.Visible = false;

			m_isInitializing = false;
		}
 
		/// <summary>
		/// The icon is not part of the components container, so it is disposed on its own.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();

				if (this.m_garretraCodeIcon != null)
				{
					this.m_garretraCodeIcon.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Event Handlers

		private void ExecutionEnvironmentEditor_Load(object sender, System.EventArgs e)
		{
			setFields();
		}

		/// <summary>
		/// btnCancel has DialogResult.Cancel, so the form closes after this handler has undone
		/// every change the other handlers wrote into the stored process.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Restore the original state after a cancel is requested.
			//
			m_commonApp.SourceCodeDirectory = m_archiveDirectory;
			m_commonApp.LogicalServer = m_archiveLogicalServer;
			m_commonApp.SourceCodeFileName = m_archiveGARRETRACodeName;
			if (m_archiveStreamResult != null)
				m_commonApp.Result = m_archiveStreamResult;
		}


		/// <summary>
		/// Finds the broker server whose ID equals the logical server's ServerContextId, browses
		/// its folders, then either selects a matching directory already listed or, after
		/// confirmation, registers the folder in metadata and reloads the list.
		/// </summary>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			Broker broker = new Broker ();

			MDLogicalServer server = this.cbxExecutionServer.SelectedItem as MDLogicalServer;

			if (null == server)
				return;

			bool found = false;

			foreach (Server defaultServer in broker.Root.Servers)
			{
				if (((Base)defaultServer).ID == server.ServerContextId)
				{
					found = true;

					using (BrowseDlg  browseDialog = new BrowseDlg (defaultServer))
					{
						browseDialog.DisplayType = "folder";
		
						DialogResult rtn = browseDialog.ShowDialog (this);

						if (rtn != DialogResult.OK)
							return;

						// Check if the path is already registered in metadata.
						//
						foreach (MDSourceCodeDirectory directory in this.cbxFileLocations.Items)
						{
							// Case-insensitive match, so "C:\Src" selects an existing entry for
							// "c:\src" instead of adding a duplicate.
							if (directory.Path.ToLower() == browseDialog.Path.ToLower())
							{
								EGMessageBox.Show(string.Format(SR.GetString("A directory entry for {0} already exists in metada"), browseDialog.Path), SR.GetString("Enterprise Guide"), MessageBoxButtons.OK, MessageBoxIcon.Information);

								this.cbxFileLocations.SelectedItem = directory;

								return;
							}
						}

						DialogResult addResult;

						addResult = EGMessageBox.Show(string.Format(SR.GetString("Would you like to create a new path object in meta"), browseDialog.Path), SR.GetString("Enterprise Guide"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

						if (addResult != DialogResult.Yes)
							return;

						string name = string.Format(SR.GetString("Source code repository on {0}"), ((Base)defaultServer).Name);
						// The new directory is named after the broker server and registered
						// against the logical server; the combo is rebuilt from the server
						// afterwards.
						server.MetadataRepository.AddMDLogicalServerSourceCodeDirectory (server, name, SR.GetString("Source code directory added by Enterprise Guide"), browseDialog.Path);

						// updateDirectoryList selects the stored directory or the first one; the
						// loop below then moves the selection to the new path, firing the
						// directory handler again and starting a fresh listing.
						updateDirectoryList (server);

						// Select the corresponding MDSourceCodeDirectory object.
						//
						foreach (MDSourceCodeDirectory directory in this.cbxFileLocations.Items)
						{
							if (directory.Path.ToLower() == browseDialog.Path.ToLower())
							{
								this.cbxFileLocations.SelectedItem = directory;
							}
						}
					}
				}
			}

			// Reached when no broker server carries the logical server's context ID, so no browse
			// dialog was shown.
			if (!found)
				EGMessageBox.Show(SR.GetString("Enterprise Guide cannot connect to a corresponding"), SR.GetString("Enterprise Guide"), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void cbxExecutionServer_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.lblFiliesAtDestination.Visible = false;
			this.lstvwExistingFiles.Visible = false;

			// The "<no server selected>" string is not an MDLogicalServer, so choosing it clears
			// both lists instead.
			if (this.cbxExecutionServer.SelectedItem is MDLogicalServer)
			{
				m_commonApp.LogicalServer = (GARRETRA.BI.StoredProcess.Metadata.MDLogicalServer)this.cbxExecutionServer.SelectedItem;
				updateDirectoryList (m_commonApp.LogicalServer);

                // A workspace server cannot return a Stream result here, so a TransientPackage
                // replaces it; the first Stream seen is kept for Cancel.
                if ((m_commonApp.LogicalServer != null) && (m_commonApp.LogicalServer.ServerGUID == MetadataRepository.WorkSpaceServerGUID) && (m_commonApp.Result is BI.StoredProcess.Results.Stream))
                {
                    if (m_archiveStreamResult == null)
                        m_archiveStreamResult = m_commonApp.Result as BI.StoredProcess.Results.Stream;
                    m_commonApp.Result = new BI.StoredProcess.Results.TransientPackage();
                }
			}
			else
			{
				this.cbxFileLocations.Items.Clear ();
				this.lstvwExistingFiles.Items.Clear ();
			}

			updateSaveButton();

		}


		private void cbxFileLocations_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Selections made during construction only refresh the Save button and start no
			// listing.
			if (m_isInitializing)
			{
				updateSaveButton();
				return;
			}

			if (this.cbxFileLocations.SelectedItem is MDDirectory)
			{
				this.lstvwExistingFiles.Visible = false;
				this.lstvwExistingFiles.Items.Clear ();
				this.lblFiliesAtDestination.Visible = false;
				// Showing the progress control while the list is hidden keeps Save disabled until
				// the listing completes.
				this.m_asyncTools.Visible = true;

				updateSaveButton();

				m_commonApp.SourceCodeDirectory = this.cbxFileLocations.SelectedItem as MDSourceCodeDirectory;

				try
				{
					// Starts the listing; its result arrives in
					// m_asyncTools_AsyncOperationsComplete, while errors raised synchronously are
					// handled below.
					m_asyncTools.UpdateGARRETRACodeFilesList ((MDDirectory)this.cbxFileLocations.SelectedItem, (MDLogicalServer)this.cbxExecutionServer.SelectedItem, m_commonApp.MetadataRepository);
				}
				catch (System.Security.SecurityException)
				{
					if (!m_isInitializing)
					{
						// Selecting index 0 fires the server handler again before the lists are
						// cleared here.
						this.cbxExecutionServer.SelectedIndex = 0;
						this.cbxFileLocations.Items.Clear();
						this.lstvwExistingFiles.Items.Clear();
					}
				}
				// Just ignore if the user cancelled.
				catch (ApplicationUserCancelException)
				{}
				catch (CredentialException)
				{
					MessageBox.Show(SR.GetString("You must supply credentials in order to connect to"));
				}

			}
			else
			{
				// Make sure the list is cleared out.
				//
				this.lstvwExistingFiles.Items.Clear ();
			}
			updateSaveButton();
		}


		// Update the source code file name based on user input (valid file path/name only)
		private void txtSourceFileName_TextChanged(object sender, System.EventArgs e)
		{
			// Illegal text leaves the previous SourceCodeFileName in place; legal text is
			// normalized, e.g. "my report" is stored as "my report.garretra" and "\"job\"" as
			// "job".
			if (IsLegalFilename(this.txtSourceFileName.Text))
				m_commonApp.SourceCodeFileName = NormalizeFilename(this.txtSourceFileName.Text);

			updateSaveButton();
		}

		/// <summary>
		/// Opens the online help topic keyed by this form's type and marks the event handled.
		/// </summary>
		private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Type pc = GetType();
			OnlineHelp.ShowTopic(this, pc);
			hlpevent.Handled = true;
		}

		/// <summary>
		/// btnSave has DialogResult.OK, so this runs just before the form closes. When the server
		/// differs from the original and the result is an ArchivePackage, its destination becomes
		/// the new server's first archive directory, or null if it has none.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
            if (m_commonApp.LogicalServer != null && m_archiveLogicalServer != null && m_commonApp.LogicalServer.Id != m_archiveLogicalServer.Id)
            {
                BI.StoredProcess.Results.ArchivePackage transferResult = m_commonApp.Result as BI.StoredProcess.Results.ArchivePackage;

                if (transferResult != null)
                {
                    if (m_commonApp.LogicalServer.ArchiveDirectories.Length > 0)
                    {
                        transferResult.DestinationDirectory = m_commonApp.LogicalServer.ArchiveDirectories[0];
                    }
                    else
                    {
                        transferResult.DestinationDirectory = null;
                    }
                }
            }

        }

		private void lstvwExistingFiles_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.lstvwExistingFiles.SelectedItems.Count > 0)
			{
				// Copying the name into the text box raises TextChanged, which stores the
				// normalized name on the stored process.
				BI.StoredProcess.Metadata.Serializer.ServerFileEntry fileEntry = this.lstvwExistingFiles.SelectedItems[0].Tag as BI.StoredProcess.Metadata.Serializer.ServerFileEntry;

				if (fileEntry != null)
				{
					this.txtSourceFileName.Text = fileEntry.Name;
				}
			}

			updateSaveButton();
		}

		#endregion

		#region Service Functions

		private void m_asyncTools_AsyncOperationsComplete(object sender, AsyncOperationEventArgs args)
		{
			// Error branch: known exceptions are reported, the list widgets are hidden either way,
			// and anything unrecognized is rethrown once the widgets are reset.
			if (args.Exception != null)
			{
				bool handled = true;

				// Handle a few special exceptions in a little more satisfying manner
				//
				if (args.Exception is ApplicationUserCancelException ||
					args.Exception is CredentialException)
				{
					MessageBox.Show(SR.GetString("You must supply credentials in order to connect to"));
				}
				else if (args.Exception is BI.StoredProcess.ConnectionFailedException)
				{
					using (ErrorDialog ed = new ErrorDialog(SR.GetString("Enterprise Guide"), 
						SR.GetString("The connection attempt to the server has failed"), 
						args.Exception.Message,
						UtilErrorDialog.EButtons.OK,
						args.Exception))
					{
						ed.ShowDialog();
					}
				}
				else
				{
					handled = false;
				}

				// always clean up the widgets
				//
				this.lstvwExistingFiles.Visible = false;
				this.lblFiliesAtDestination.Visible = false;
				this.m_asyncTools.Visible = false;
				
				updateSaveButton();

				// handle anything we don't understand
				//
				if (!handled)
					throw args.Exception;
			}
			else 
			{
				try
				{
					lstvwExistingFiles.BeginUpdate ();

					lstvwExistingFiles.Items.Clear ();

					// Rebuilt from scratch on every completion; a null list leaves the view empty
					// but still visible.
					BI.StoredProcess.Metadata.Serializer.ServerFileEntries folderEntries = args.FileList;

					if (folderEntries != null)
					{
						for (int i = 0; i < folderEntries.Count; ++i)
						{
							BI.StoredProcess.Metadata.Serializer.ServerFileEntry fileEntry = folderEntries[i];

							// Only display executable, garretra type files.
							//
							if (fileEntry.TypeName.ToLower() == "garretra")
							{
								ListViewItem item = new ListViewItem (fileEntry.Name, 0);
								item.Tag = fileEntry;
								lstvwExistingFiles.Items.Add (item);
							}
						}
					}
				}
				catch(System.Exception ex)
				{
					throw ex;
				}
				finally
				{
					// Runs even when the loop throws, so the list and label always become visible
					// and Save may be enabled after any completion without an exception argument.
					lstvwExistingFiles.EndUpdate ();
					this.lstvwExistingFiles.Visible = true;
					this.lblFiliesAtDestination.Visible = true;
					this.m_asyncTools.Visible = false;
					this.updateSaveButton ();
				}
			}
		}

		/// <summary>
		/// Initialize display state.
		/// </summary>
		private void setFields()
		{
			if (m_commonApp.SourceCodeFileName != null)
			{
				// Quote the name if it came without an extension.
				//
				if (Path.HasExtension(m_commonApp.SourceCodeFileName))
				{
					this.txtSourceFileName.Text = m_commonApp.SourceCodeFileName;
				}
				else
				{
					// A name without an extension is shown in quotes so that NormalizeFilename
					// keeps it as typed. For example, "job" is shown as "\"job\"" and stored as
					// "job". Unquoted, it would become "job.garretra".
					this.txtSourceFileName.Text = "\"" + m_commonApp.SourceCodeFileName + "\"";
				}
			}

			// The placeholder is added first so a choice exists even when the repository has no
			// servers.
			MDLogicalServer[] mdlog = m_commonApp.MetadataRepository.GetMDLogicalServers();
			this.cbxExecutionServer.Items.Clear ();
			this.cbxExecutionServer.Items.Add(SR.GetString("<no server selected>"));

			if (mdlog != null && mdlog.Length > 0)
			{
				this.repositoryHasLogicalMDServers = true;

				for (int i = 0; i < mdlog.Length; i++)
				{
					this.cbxExecutionServer.Items.Add(mdlog[i]);
				}

				// Setting the selection fires cbxExecutionServer_SelectedIndexChanged, which loads
				// the directories and may start a listing; with no stored server the item at index
				// 1 is chosen.
				if (m_commonApp.LogicalServer != null && cbxExecutionServer.Items.Contains(m_commonApp.LogicalServer))
				{
					cbxExecutionServer.SelectedItem = m_commonApp.LogicalServer;
				}
				else if (cbxExecutionServer.Items.Count > 1)
				{
					cbxExecutionServer.SelectedIndex = 1;
				}
				else
				{
					cbxExecutionServer.SelectedIndex = 0;
					this.cbxFileLocations.Items.Clear ();
					this.lstvwExistingFiles.Items.Clear ();
				}
			}
			else
			{
				// Only the placeholder is listed, so Save stays disabled.
				this.repositoryHasLogicalMDServers = false;
			}

			this.updateSaveButton();
		}


		/// <summary>
		/// Rebuilds the directory combo for a server. Setting SelectedItem or SelectedIndex fires
		/// cbxFileLocations_SelectedIndexChanged, which starts a listing once initialization is
		/// over.
		/// </summary>
		private void updateDirectoryList (MDLogicalServer server)
		{
			this.cbxFileLocations.Items.Clear ();

			MDSourceCodeDirectory[] dirs = server.SourceCodeDirectories;

			if (dirs != null && dirs.Length > 0)
			{
				this.serverHasSourceDirectories = true;

				for (int i = 0; i < dirs.Length; ++i)
				{
					this.cbxFileLocations.Items.Add (dirs[i]);
				}

				if (m_commonApp.SourceCodeDirectory != null && this.cbxFileLocations.Items.Contains(m_commonApp.SourceCodeDirectory))
				{
					this.cbxFileLocations.SelectedItem = m_commonApp.SourceCodeDirectory;
				}
				else
				{
					this.cbxFileLocations.SelectedIndex = 0;
					// The fallback choice, the first directory in sorted order, is written back so
					// the stored process matches what is shown.
					m_commonApp.SourceCodeDirectory =(MDSourceCodeDirectory)this.cbxFileLocations.SelectedItem;
				}
			}
			else
			{
				// A server with no directories leaves the stored process with no source directory.
				m_commonApp.SourceCodeDirectory = null;
				this.serverHasSourceDirectories = false;
			}
		}

		private void updateSaveButton ()
		{
			this.btnSave.Enabled = this.IsSaveAllowed ();
		}

		/// <summary>
		/// All four conditions must hold; a visible file list means the last listing for the
		/// current directory completed.
		/// </summary>
		private bool IsSaveAllowed ()
		{
			// This method enables/disables the Save button based on changes to the
			// server, directory, and filename fields

			// If no source name or not a valid source name, disable the saved button
			//
			bool sourceNameOK = false;

			// Empty text fails here without calling IsLegalFilename.
			if (this.txtSourceFileName.Text.Length > 0)
			{
				sourceNameOK = IsLegalFilename (this.txtSourceFileName.Text);
			}

			return (	this.repositoryHasLogicalMDServers 
						&& this.serverHasSourceDirectories
						&& sourceNameOK
						&& this.lstvwExistingFiles.Visible
					);
		}

		#endregion

		#region Service Functions

		/// <summary>
		/// Parse filenames flexibly, based on either rules or syntax of quoted names.
		/// </summary>
		/// <returns>True if the string is a valid source code file name, false otherwise.</returns>
		//
		internal static bool IsLegalFilename(string filename)
		{
			// Outer quotes are stripped before checking, so "\"a b\"" is judged as a b.
			// Separators, wildcards and the apostrophe fail, as do the characters in
			// Path.InvalidPathChars, so "a/b" and "a*" are illegal.
			if (filename == null)
			{
				throw new ArgumentNullException("str");
			}

			string  raw = StripOuterQuotes(filename);
			return (raw.IndexOfAny(Path.InvalidPathChars) == -1 && raw.IndexOfAny(InvalidFilenameChars) == -1);
		}

		/// <summary>
		/// Check if the string has extra quotation marks around it.
		/// </summary>
		/// <returns>True if quotes were found at the beginning and end of the string, false otherwise.</returns>
		//
		private static bool IsQuotedString(string text)
		{
			// Simple test: must have at least two chars to contain the quote marks.
			//
			if (text.Length < 2)
			{
				return false;
			}

			// Both the first and last characters must be double quotes; a lone quote character is
			// not treated as quoted.
			return (text[0] == '\"' && text[text.Length - 1] == '\"');
		}


		/// <summary>
		/// Return the string, stripped of its outer quotation marks.
		/// </summary>
		//
		private static string StripOuterQuotes(string text)
		{
			if (text.Length < 2 || !IsQuotedString (text))
			{
				return text;
			}

			return text.Substring(1, text.Length - 2);
		}


		/// <summary>
		/// Quoting is checked before extensions, so "\"report\"" becomes "report" with no extension
		/// added, "data.v2" stays as typed, and "report" gets the default extension.
		/// </summary>
		private static string NormalizeFilename(string rawFilename)
		{
			// Quoted names retain their input form, to make it easier
			// to copy/paste long filenames that use long dir paths from the file system.
			//
			if (IsQuotedString(rawFilename))
			{
				return StripOuterQuotes(rawFilename);
			}

			// If an extension has been foolishly added, retain it.
			// Otherwise, complete it's definition.
			//
			if (Path.HasExtension(rawFilename))
			{
				return rawFilename;
			}

			// Adds the default extension, for example "report" becomes "report.garretra".
			return Path.ChangeExtension(rawFilename, ".garretra");
		}
		#endregion

		#region Generated Code
		/// <summary>
		/// Layout and text come from the form's resources; this also wires every event handler and
		/// makes btnSave the accept button.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ExecutionEnvironmentEditor));
			this.lstvwExistingFiles = new System.Windows.Forms.ListView();
			this.smallIconImageList = new System.Windows.Forms.ImageList(this.components);
			this.cbxFileLocations = new System.Windows.Forms.ComboBox();
			this.lblPath = new System.Windows.Forms.Label();
			this.txtSourceFileName = new System.Windows.Forms.TextBox();
			this.lblSourceFileName = new System.Windows.Forms.Label();
			this.cbxExecutionServer = new System.Windows.Forms.ComboBox();
			this.lblExeServer = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblFiliesAtDestination = new System.Windows.Forms.Label();
			this.m_asyncTools = new GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs.AsyncTools();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstvwExistingFiles
			// 
			this.lstvwExistingFiles.AccessibleDescription = resources.GetString("lstvwExistingFiles.AccessibleDescription");
			this.lstvwExistingFiles.AccessibleName = resources.GetString("lstvwExistingFiles.AccessibleName");
			this.lstvwExistingFiles.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lstvwExistingFiles.Alignment")));
			this.lstvwExistingFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lstvwExistingFiles.Anchor")));
			this.lstvwExistingFiles.BackColor = System.Drawing.SystemColors.Window;
			this.lstvwExistingFiles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lstvwExistingFiles.BackgroundImage")));
			this.lstvwExistingFiles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lstvwExistingFiles.Dock")));
			this.lstvwExistingFiles.Enabled = ((bool)(resources.GetObject("lstvwExistingFiles.Enabled")));
			this.lstvwExistingFiles.Font = ((System.Drawing.Font)(resources.GetObject("lstvwExistingFiles.Font")));
			this.lstvwExistingFiles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lstvwExistingFiles.ImeMode")));
			this.lstvwExistingFiles.LabelWrap = ((bool)(resources.GetObject("lstvwExistingFiles.LabelWrap")));
			this.lstvwExistingFiles.Location = ((System.Drawing.Point)(resources.GetObject("lstvwExistingFiles.Location")));
			this.lstvwExistingFiles.Name = "lstvwExistingFiles";
			this.lstvwExistingFiles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lstvwExistingFiles.RightToLeft")));
			this.lstvwExistingFiles.Size = ((System.Drawing.Size)(resources.GetObject("lstvwExistingFiles.Size")));
			this.lstvwExistingFiles.SmallImageList = this.smallIconImageList;
			this.lstvwExistingFiles.TabIndex = ((int)(resources.GetObject("lstvwExistingFiles.TabIndex")));
			this.lstvwExistingFiles.Text = resources.GetString("lstvwExistingFiles.Text");
			this.lstvwExistingFiles.View = System.Windows.Forms.View.List;
			this.lstvwExistingFiles.Visible = ((bool)(resources.GetObject("lstvwExistingFiles.Visible")));
			this.lstvwExistingFiles.SelectedIndexChanged += new System.EventHandler(this.lstvwExistingFiles_SelectedIndexChanged);
			// 
			// smallIconImageList
			// 
			this.smallIconImageList.ImageSize = ((System.Drawing.Size)(resources.GetObject("smallIconImageList.ImageSize")));
			this.smallIconImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// cbxFileLocations
			// 
			this.cbxFileLocations.AccessibleDescription = resources.GetString("cbxFileLocations.AccessibleDescription");
			this.cbxFileLocations.AccessibleName = resources.GetString("cbxFileLocations.AccessibleName");
			this.cbxFileLocations.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbxFileLocations.Anchor")));
			this.cbxFileLocations.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbxFileLocations.BackgroundImage")));
			this.cbxFileLocations.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbxFileLocations.Dock")));
			this.cbxFileLocations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxFileLocations.Enabled = ((bool)(resources.GetObject("cbxFileLocations.Enabled")));
			this.cbxFileLocations.Font = ((System.Drawing.Font)(resources.GetObject("cbxFileLocations.Font")));
			this.cbxFileLocations.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbxFileLocations.ImeMode")));
			this.cbxFileLocations.IntegralHeight = ((bool)(resources.GetObject("cbxFileLocations.IntegralHeight")));
			this.cbxFileLocations.ItemHeight = ((int)(resources.GetObject("cbxFileLocations.ItemHeight")));
			this.cbxFileLocations.Location = ((System.Drawing.Point)(resources.GetObject("cbxFileLocations.Location")));
			this.cbxFileLocations.MaxDropDownItems = ((int)(resources.GetObject("cbxFileLocations.MaxDropDownItems")));
			this.cbxFileLocations.MaxLength = ((int)(resources.GetObject("cbxFileLocations.MaxLength")));
			this.cbxFileLocations.Name = "cbxFileLocations";
			this.cbxFileLocations.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbxFileLocations.RightToLeft")));
			this.cbxFileLocations.Size = ((System.Drawing.Size)(resources.GetObject("cbxFileLocations.Size")));
			this.cbxFileLocations.Sorted = true;
			this.cbxFileLocations.TabIndex = ((int)(resources.GetObject("cbxFileLocations.TabIndex")));
			this.cbxFileLocations.Text = resources.GetString("cbxFileLocations.Text");
			this.cbxFileLocations.Visible = ((bool)(resources.GetObject("cbxFileLocations.Visible")));
			this.cbxFileLocations.SelectedIndexChanged += new System.EventHandler(this.cbxFileLocations_SelectedIndexChanged);
			// 
			// lblPath
			// 
			this.lblPath.AccessibleDescription = resources.GetString("lblPath.AccessibleDescription");
			this.lblPath.AccessibleName = resources.GetString("lblPath.AccessibleName");
			this.lblPath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPath.Anchor")));
			this.lblPath.AutoSize = ((bool)(resources.GetObject("lblPath.AutoSize")));
			this.lblPath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPath.Dock")));
			this.lblPath.Enabled = ((bool)(resources.GetObject("lblPath.Enabled")));
			this.lblPath.Font = ((System.Drawing.Font)(resources.GetObject("lblPath.Font")));
			this.lblPath.Image = ((System.Drawing.Image)(resources.GetObject("lblPath.Image")));
			this.lblPath.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPath.ImageAlign")));
			this.lblPath.ImageIndex = ((int)(resources.GetObject("lblPath.ImageIndex")));
			this.lblPath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPath.ImeMode")));
			this.lblPath.Location = ((System.Drawing.Point)(resources.GetObject("lblPath.Location")));
			this.lblPath.Name = "lblPath";
			this.lblPath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPath.RightToLeft")));
			this.lblPath.Size = ((System.Drawing.Size)(resources.GetObject("lblPath.Size")));
			this.lblPath.TabIndex = ((int)(resources.GetObject("lblPath.TabIndex")));
			this.lblPath.Text = resources.GetString("lblPath.Text");
			this.lblPath.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPath.TextAlign")));
			this.lblPath.Visible = ((bool)(resources.GetObject("lblPath.Visible")));
			// 
			// txtSourceFileName
			// 
			this.txtSourceFileName.AccessibleDescription = resources.GetString("txtSourceFileName.AccessibleDescription");
			this.txtSourceFileName.AccessibleName = resources.GetString("txtSourceFileName.AccessibleName");
			this.txtSourceFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtSourceFileName.Anchor")));
			this.txtSourceFileName.AutoSize = ((bool)(resources.GetObject("txtSourceFileName.AutoSize")));
			this.txtSourceFileName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtSourceFileName.BackgroundImage")));
			this.txtSourceFileName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtSourceFileName.Dock")));
			this.txtSourceFileName.Enabled = ((bool)(resources.GetObject("txtSourceFileName.Enabled")));
			this.txtSourceFileName.Font = ((System.Drawing.Font)(resources.GetObject("txtSourceFileName.Font")));
			this.txtSourceFileName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtSourceFileName.ImeMode")));
			this.txtSourceFileName.Location = ((System.Drawing.Point)(resources.GetObject("txtSourceFileName.Location")));
			this.txtSourceFileName.MaxLength = ((int)(resources.GetObject("txtSourceFileName.MaxLength")));
			this.txtSourceFileName.Multiline = ((bool)(resources.GetObject("txtSourceFileName.Multiline")));
			this.txtSourceFileName.Name = "txtSourceFileName";
			this.txtSourceFileName.PasswordChar = ((char)(resources.GetObject("txtSourceFileName.PasswordChar")));
			this.txtSourceFileName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtSourceFileName.RightToLeft")));
			this.txtSourceFileName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtSourceFileName.ScrollBars")));
			this.txtSourceFileName.Size = ((System.Drawing.Size)(resources.GetObject("txtSourceFileName.Size")));
			this.txtSourceFileName.TabIndex = ((int)(resources.GetObject("txtSourceFileName.TabIndex")));
			this.txtSourceFileName.Text = resources.GetString("txtSourceFileName.Text");
			this.txtSourceFileName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtSourceFileName.TextAlign")));
			this.txtSourceFileName.Visible = ((bool)(resources.GetObject("txtSourceFileName.Visible")));
			this.txtSourceFileName.WordWrap = ((bool)(resources.GetObject("txtSourceFileName.WordWrap")));
			this.txtSourceFileName.TextChanged += new System.EventHandler(this.txtSourceFileName_TextChanged);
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
			// cbxExecutionServer
			// 
			this.cbxExecutionServer.AccessibleDescription = resources.GetString("cbxExecutionServer.AccessibleDescription");
			this.cbxExecutionServer.AccessibleName = resources.GetString("cbxExecutionServer.AccessibleName");
			this.cbxExecutionServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbxExecutionServer.Anchor")));
			this.cbxExecutionServer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbxExecutionServer.BackgroundImage")));
			this.cbxExecutionServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbxExecutionServer.Dock")));
			this.cbxExecutionServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxExecutionServer.Enabled = ((bool)(resources.GetObject("cbxExecutionServer.Enabled")));
			this.cbxExecutionServer.Font = ((System.Drawing.Font)(resources.GetObject("cbxExecutionServer.Font")));
			this.cbxExecutionServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbxExecutionServer.ImeMode")));
			this.cbxExecutionServer.IntegralHeight = ((bool)(resources.GetObject("cbxExecutionServer.IntegralHeight")));
			this.cbxExecutionServer.ItemHeight = ((int)(resources.GetObject("cbxExecutionServer.ItemHeight")));
			this.cbxExecutionServer.Location = ((System.Drawing.Point)(resources.GetObject("cbxExecutionServer.Location")));
			this.cbxExecutionServer.MaxDropDownItems = ((int)(resources.GetObject("cbxExecutionServer.MaxDropDownItems")));
			this.cbxExecutionServer.MaxLength = ((int)(resources.GetObject("cbxExecutionServer.MaxLength")));
			this.cbxExecutionServer.Name = "cbxExecutionServer";
			this.cbxExecutionServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbxExecutionServer.RightToLeft")));
			this.cbxExecutionServer.Size = ((System.Drawing.Size)(resources.GetObject("cbxExecutionServer.Size")));
			this.cbxExecutionServer.Sorted = true;
			this.cbxExecutionServer.TabIndex = ((int)(resources.GetObject("cbxExecutionServer.TabIndex")));
			this.cbxExecutionServer.Text = resources.GetString("cbxExecutionServer.Text");
			this.cbxExecutionServer.Visible = ((bool)(resources.GetObject("cbxExecutionServer.Visible")));
			this.cbxExecutionServer.SelectedIndexChanged += new System.EventHandler(this.cbxExecutionServer_SelectedIndexChanged);
			// 
			// lblExeServer
			// 
			this.lblExeServer.AccessibleDescription = resources.GetString("lblExeServer.AccessibleDescription");
			this.lblExeServer.AccessibleName = resources.GetString("lblExeServer.AccessibleName");
			this.lblExeServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblExeServer.Anchor")));
			this.lblExeServer.AutoSize = ((bool)(resources.GetObject("lblExeServer.AutoSize")));
			this.lblExeServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblExeServer.Dock")));
			this.lblExeServer.Enabled = ((bool)(resources.GetObject("lblExeServer.Enabled")));
			this.lblExeServer.Font = ((System.Drawing.Font)(resources.GetObject("lblExeServer.Font")));
			this.lblExeServer.Image = ((System.Drawing.Image)(resources.GetObject("lblExeServer.Image")));
			this.lblExeServer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExeServer.ImageAlign")));
			this.lblExeServer.ImageIndex = ((int)(resources.GetObject("lblExeServer.ImageIndex")));
			this.lblExeServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblExeServer.ImeMode")));
			this.lblExeServer.Location = ((System.Drawing.Point)(resources.GetObject("lblExeServer.Location")));
			this.lblExeServer.Name = "lblExeServer";
			this.lblExeServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblExeServer.RightToLeft")));
			this.lblExeServer.Size = ((System.Drawing.Size)(resources.GetObject("lblExeServer.Size")));
			this.lblExeServer.TabIndex = ((int)(resources.GetObject("lblExeServer.TabIndex")));
			this.lblExeServer.Text = resources.GetString("lblExeServer.Text");
			this.lblExeServer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExeServer.TextAlign")));
			this.lblExeServer.Visible = ((bool)(resources.GetObject("lblExeServer.Visible")));
			// 
			// btnSave
			// 
			this.btnSave.AccessibleDescription = resources.GetString("btnSave.AccessibleDescription");
			this.btnSave.AccessibleName = resources.GetString("btnSave.AccessibleName");
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSave.Anchor")));
			this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
			this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSave.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSave.Dock")));
			this.btnSave.Enabled = ((bool)(resources.GetObject("btnSave.Enabled")));
			this.btnSave.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSave.FlatStyle")));
			this.btnSave.Font = ((System.Drawing.Font)(resources.GetObject("btnSave.Font")));
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSave.ImageAlign")));
			this.btnSave.ImageIndex = ((int)(resources.GetObject("btnSave.ImageIndex")));
			this.btnSave.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSave.ImeMode")));
			this.btnSave.Location = ((System.Drawing.Point)(resources.GetObject("btnSave.Location")));
			this.btnSave.Name = "btnSave";
			this.btnSave.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSave.RightToLeft")));
			this.btnSave.Size = ((System.Drawing.Size)(resources.GetObject("btnSave.Size")));
			this.btnSave.TabIndex = ((int)(resources.GetObject("btnSave.TabIndex")));
			this.btnSave.Text = resources.GetString("btnSave.Text");
			this.btnSave.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSave.TextAlign")));
			this.btnSave.Visible = ((bool)(resources.GetObject("btnSave.Visible")));
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = resources.GetString("btnCancel.AccessibleDescription");
			this.btnCancel.AccessibleName = resources.GetString("btnCancel.AccessibleName");
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
			this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
			this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
			this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
			this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
			this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
			this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
			this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
			this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
			this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
			this.btnCancel.Text = resources.GetString("btnCancel.Text");
			this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
			this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblFiliesAtDestination
			// 
			this.lblFiliesAtDestination.AccessibleDescription = resources.GetString("lblFiliesAtDestination.AccessibleDescription");
			this.lblFiliesAtDestination.AccessibleName = resources.GetString("lblFiliesAtDestination.AccessibleName");
			this.lblFiliesAtDestination.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFiliesAtDestination.Anchor")));
			this.lblFiliesAtDestination.AutoSize = ((bool)(resources.GetObject("lblFiliesAtDestination.AutoSize")));
			this.lblFiliesAtDestination.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFiliesAtDestination.Dock")));
			this.lblFiliesAtDestination.Enabled = ((bool)(resources.GetObject("lblFiliesAtDestination.Enabled")));
			this.lblFiliesAtDestination.Font = ((System.Drawing.Font)(resources.GetObject("lblFiliesAtDestination.Font")));
			this.lblFiliesAtDestination.Image = ((System.Drawing.Image)(resources.GetObject("lblFiliesAtDestination.Image")));
			this.lblFiliesAtDestination.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFiliesAtDestination.ImageAlign")));
			this.lblFiliesAtDestination.ImageIndex = ((int)(resources.GetObject("lblFiliesAtDestination.ImageIndex")));
			this.lblFiliesAtDestination.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFiliesAtDestination.ImeMode")));
			this.lblFiliesAtDestination.Location = ((System.Drawing.Point)(resources.GetObject("lblFiliesAtDestination.Location")));
			this.lblFiliesAtDestination.Name = "lblFiliesAtDestination";
			this.lblFiliesAtDestination.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFiliesAtDestination.RightToLeft")));
			this.lblFiliesAtDestination.Size = ((System.Drawing.Size)(resources.GetObject("lblFiliesAtDestination.Size")));
			this.lblFiliesAtDestination.TabIndex = ((int)(resources.GetObject("lblFiliesAtDestination.TabIndex")));
			this.lblFiliesAtDestination.Text = resources.GetString("lblFiliesAtDestination.Text");
			this.lblFiliesAtDestination.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFiliesAtDestination.TextAlign")));
			this.lblFiliesAtDestination.Visible = ((bool)(resources.GetObject("lblFiliesAtDestination.Visible")));
			// 
			// m_asyncTools
			// 
			this.m_asyncTools.AccessibleDescription = resources.GetString("m_asyncTools.AccessibleDescription");
			this.m_asyncTools.AccessibleName = resources.GetString("m_asyncTools.AccessibleName");
			this.m_asyncTools.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_asyncTools.Anchor")));
			this.m_asyncTools.AutoScroll = ((bool)(resources.GetObject("m_asyncTools.AutoScroll")));
			this.m_asyncTools.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_asyncTools.AutoScrollMargin")));
			this.m_asyncTools.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_asyncTools.AutoScrollMinSize")));
			this.m_asyncTools.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_asyncTools.BackgroundImage")));
			this.m_asyncTools.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_asyncTools.Dock")));
			this.m_asyncTools.Enabled = ((bool)(resources.GetObject("m_asyncTools.Enabled")));
			this.m_asyncTools.Font = ((System.Drawing.Font)(resources.GetObject("m_asyncTools.Font")));
			this.m_asyncTools.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_asyncTools.ImeMode")));
			this.m_asyncTools.Location = ((System.Drawing.Point)(resources.GetObject("m_asyncTools.Location")));
			this.m_asyncTools.Name = "m_asyncTools";
			this.m_asyncTools.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_asyncTools.RightToLeft")));
			this.m_asyncTools.Size = ((System.Drawing.Size)(resources.GetObject("m_asyncTools.Size")));
			this.m_asyncTools.TabIndex = ((int)(resources.GetObject("m_asyncTools.TabIndex")));
			this.m_asyncTools.Visible = ((bool)(resources.GetObject("m_asyncTools.Visible")));
			this.m_asyncTools.AsyncOperationsComplete += new GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs.AsyncTools.AsyncOperationsCompleteHandler(this.m_asyncTools_AsyncOperationsComplete);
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
			// ExecutionEnvironmentEditor
			// 
			this.AcceptButton = this.btnSave;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.lblPath);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.lstvwExistingFiles);
			this.Controls.Add(this.lblFiliesAtDestination);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.cbxFileLocations);
			this.Controls.Add(this.txtSourceFileName);
			this.Controls.Add(this.lblSourceFileName);
			this.Controls.Add(this.cbxExecutionServer);
			this.Controls.Add(this.lblExeServer);
			this.Controls.Add(this.m_asyncTools);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "ExecutionEnvironmentEditor";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.ExecutionEnvironmentEditor_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(OnHelpRequested);
			this.ResumeLayout(false);
		}
		#endregion

	}
}
