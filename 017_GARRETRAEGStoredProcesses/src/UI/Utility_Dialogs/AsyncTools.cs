/*
 * A user control that runs one of two server calls on a background thread, either a file-existence
 * check or a file listing, while a timer animates a progress bar. The public methods store
 * directory, server, repository and operation type in fields, and processOperation reads them to
 * start the worker. The worker passes its result through Invoke to the UI thread, where
 * AsyncOperationsComplete is raised with an AsyncOperationEventArgs. Exceptions go to
 * handleException instead. Cancelling clears m_workerThread, so a worker still running fails its
 * identity check and its result is dropped.
 */
namespace GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs
{
    #region namespaces
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Data;
    using System.Threading;
    using GARRETRA.EG.StoredProcesses.UI.NotificationDialogs;
    using System.Xml;
    #endregion

	/// <summary>
	/// The public methods and the button handler set control text directly, so they must run on the
	/// UI thread.
	/// </summary>
	public class AsyncTools : System.Windows.Forms.UserControl
	{
        #region Fields
        private System.Windows.Forms.GroupBox gbxConnectionStatus;
        private System.Windows.Forms.Button btnCancelConnection;
        private System.Windows.Forms.Label lblConnectionAttempt;
        private System.Windows.Forms.ProgressBar pbarConnectProgress;
        private GARRETRA.BI.StoredProcess.Metadata.MDDirectory m_dir = null;
        /// <summary>
        /// This is the current worker. A worker delivers results only while it is still this
        /// thread, so replacing or clearing the field orphans the older worker.
        /// </summary>
        private System.Threading.Thread m_workerThread = null;
        /// <summary>
        /// A System.Timers.Timer raises Elapsed on a thread-pool thread, which is why its handler
        /// posts to the UI thread instead of touching the progress bar.
        /// </summary>
        private System.Timers.Timer m_timer = null;
        private GARRETRA.BI.StoredProcess.Metadata.MDLogicalServer m_server = null;
        private GARRETRA.BI.StoredProcess.Metadata.MetadataRepository m_repository = null;
        /// <summary>
        /// Only VerifyFileExists sets this field. A listing leaves the previous name in place.
        /// </summary>
        private string m_garretraCodeFilename;
        private EOperationType m_operationType;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// This event is raised with no null check, so a handler must be attached before an
        /// operation finishes.
        /// </summary>
        public event AsyncOperationsCompleteHandler AsyncOperationsComplete;

        private delegate void fireAsyncCompleteEventDelegate(object results);
        private delegate void handleExceptionDelegate(System.Exception ex);
        #endregion

        #region Constructor
        /// <summary>
        /// Only the child controls are built here. No server call starts until a public method runs
        /// or the button is clicked.
        /// </summary>
        public AsyncTools()
        {
            InitializeComponent();
        }
        #endregion

        #region Utility and Helper Functions
        /// <summary>
        /// Asynchronously checks to see if a physical file exists.
        /// </summary>
        public void VerifyFileExists(GARRETRA.BI.StoredProcess.Metadata.MDDirectory dir, GARRETRA.BI.StoredProcess.Metadata.MDLogicalServer server, GARRETRA.BI.StoredProcess.Metadata.MetadataRepository repository, string filename)
        {
            this.m_dir = dir;
            this.m_server = server;
            this.m_repository = repository;
            this.m_garretraCodeFilename = filename;
            this.m_operationType = EOperationType.FileExists;

            processOperation();
        }

        /// <summary>
        /// Asynchronously updates the publishing file list.
        /// </summary>
        public void UpdateGARRETRACodeFilesList(GARRETRA.BI.StoredProcess.Metadata.MDDirectory dir, GARRETRA.BI.StoredProcess.Metadata.MDLogicalServer server, GARRETRA.BI.StoredProcess.Metadata.MetadataRepository repository)
        {
            this.m_dir = dir;
            this.m_server = server;
            this.m_repository = repository;
            this.m_operationType = EOperationType.ListFiles;

            processOperation();
        }

        /// <summary>
        /// Process the operation based on the current state of the async operation.
        /// </summary>
        private void processOperation()
        {
            if (this.m_dir == null)
                return;

            // Any operation type other than ListFiles runs the existence check.
            switch (this.m_operationType)
            {
                case EOperationType.ListFiles:
                    this.m_workerThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.updateFileListAsync));
                    this.m_workerThread.Name = "List files thread";
                    break;

                default:
                    this.m_workerThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.verifyFileExistsAsync));
                    this.m_workerThread.Name = "Verify files thread";
                    break;
            }

            // A background thread does not keep the process alive when the application exits.
            this.m_workerThread.IsBackground = true;
            this.m_workerThread.Start();

            // The old timer is stopped and dropped first. The sender check in m_timer_Elapsed then
            // ignores any tick it still delivers.
            if (this.m_timer != null)
            {
                this.m_timer.Stop();
                this.m_timer = null;
            }
            // Ticks every 100 ms, and each tick advances the bar by one step.
            this.m_timer = new System.Timers.Timer(100.0);
            this.m_timer.Elapsed += new System.Timers.ElapsedEventHandler(m_timer_Elapsed);
            this.m_timer.Start();

            this.pbarConnectProgress.Value = 0;
            // The button now reads as a stop button, matching btnCancelConnection_Click, which
            // cancels while a worker is set.
            this.btnCancelConnection.Text = SR.GetString("Stop");
            this.lblConnectionAttempt.Text = String.Format(SR.GetString("Attempting to connect to {0}"), this.m_server.Name);            
        }

        /// <summary>
        /// Delegate Async operation to check if file exists at the specified target location.
        /// </summary>
        private void verifyFileExistsAsync()
        {
            try
            {
                try
                {
                    // All four inputs are required. Otherwise no result is sent, and only the
                    // finally block runs.
                    if (this.m_server != null && this.m_dir != null && this.m_repository != null && this.m_garretraCodeFilename != null && this.m_garretraCodeFilename.Length > 0)
                    {
                        bool result = false;

                        result = GARRETRA.BI.StoredProcess.Metadata.Serializer.ServerFileExists(this.m_repository, this.m_server, this.m_dir.Path, this.m_garretraCodeFilename, true);

                        // Invoke needs a window handle. The thread comparison discards the result
                        // if this worker was cancelled or replaced. Invoke also blocks until the
                        // UI-side handler returns.
                        if (this.IsHandleCreated && Thread.CurrentThread == this.m_workerThread)
                        {
                            object[] args = new object[1] { result };

                            this.Invoke(new fireAsyncCompleteEventDelegate(this.fireAsyncCompleteEvent), args);
                        }
                    }
                }
                catch (System.NotSupportedException notSupported)
                {
                    if (this.IsHandleCreated && Thread.CurrentThread == this.m_workerThread)
                    {
                        this.marshallExceptionsToMainThread(notSupported);
                    }
                }
                catch (System.Exception ex)
                {
                    if (this.IsHandleCreated && Thread.CurrentThread == this.m_workerThread)
                    {
                        this.marshallExceptionsToMainThread(ex);
                    }
                }
                finally
                {
                    // Stops the progress animation whether the check succeeded, failed or did
                    // nothing.
                    if (this.m_timer != null)
                    {
                        this.m_timer.Stop();
                        this.m_timer = null;
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Delegate Async operation to get a list of files at the publishing target directory.
        /// </summary>
        private void updateFileListAsync()
        {
            try
            {
                try
                {
                    if (this.m_repository != null && this.m_server != null && this.m_dir != null)
                    {
                        GARRETRA.BI.StoredProcess.Metadata.Serializer.ServerFileEntries list = null;

                        list = GARRETRA.BI.StoredProcess.Metadata.Serializer.ListServerFiles(this.m_repository, this.m_server, this.m_dir.Path);

                        if (this.IsHandleCreated && Thread.CurrentThread == this.m_workerThread)
                        {
                            object[] args = new object[1] { list };

                            this.Invoke(new fireAsyncCompleteEventDelegate(this.fireAsyncCompleteEvent), args);
                        }
                    }
                }
                catch (System.NotSupportedException notSupported)
                {
                    if (this.IsHandleCreated && Thread.CurrentThread == this.m_workerThread)
                    {
                        this.marshallExceptionsToMainThread(notSupported);
                    }
                }
                catch (System.Exception ex)
                {
                    if (this.IsHandleCreated && Thread.CurrentThread == this.m_workerThread)
                    {
                        this.marshallExceptionsToMainThread(ex);
                    }
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                if (this.m_timer != null)
                {
                    this.m_timer.Stop();
                    this.m_timer = null;
                }
            }
        }

        /// <summary>
        /// Runs handleException synchronously on the UI thread. Null exceptions, or a control
        /// without a handle, are dropped.
        /// </summary>
        private void marshallExceptionsToMainThread(System.Exception ex)
        {
            if (ex != null && this.IsHandleCreated)
            {
                object[] args = new object[1] { ex };
                System.Diagnostics.Trace.WriteLine("**** Exception handler invoked ****");

                this.Invoke(new handleExceptionDelegate(this.handleException), args);
            }
        }

        /// <summary>
        /// Timer event handler for updating progress bar.
        /// </summary>
        private void m_timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Ticks from a timer that has since been replaced are ignored.
            if (sender != this.m_timer)
                return;

            this.BeginInvoke(new ThreadStart(this.IncrementProgressBar));
            this.m_timer.Start();
        }

        /// <summary>
        /// Advances by one and wraps to 0 at Maximum. With the default Maximum of 100 and 100 ms
        /// ticks, the bar refills about every 10 seconds.
        /// </summary>
        private void IncrementProgressBar()
        {
            this.pbarConnectProgress.Increment(1);
            if (this.pbarConnectProgress.Value >= this.pbarConnectProgress.Maximum)
                this.pbarConnectProgress.Value = 0;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// The button toggles: while a worker is recorded it cancels, otherwise it restarts the
        /// last operation from the stored fields. After a normal completion the field still holds
        /// the finished thread, so the first click only resets the display to idle.
        /// </summary>
        private void btnCancelConnection_Click(object sender, System.EventArgs e)
        {
            if (this.m_workerThread != null)
            {
                cancelConnectionAttempt();
            }
            else
            {
                this.processOperation();
            }
        }

        /// <summary>
        /// Stop the async operation, and reset main thread's state.
        /// </summary>
        private void cancelConnectionAttempt()
        {
            this.m_workerThread = null;

            if (this.m_timer != null)
            {
                this.m_timer.Stop();
                this.m_timer = null;
            }

            this.lblConnectionAttempt.Text = SR.GetString("Idle");
            this.btnCancelConnection.Text = SR.GetString("Connect");
            this.pbarConnectProgress.Value = 0;
        }

        /// <summary>
        /// The result type decides which constructor is used: a ServerFileEntries result fills
        /// FileList, and any other result is unboxed as the file-exists bool.
        /// </summary>
        private void fireAsyncCompleteEvent(object results)
        {
            if (results is GARRETRA.BI.StoredProcess.Metadata.Serializer.ServerFileEntries)
                AsyncOperationsComplete(this, new AsyncOperationEventArgs((GARRETRA.BI.StoredProcess.Metadata.Serializer.ServerFileEntries)results));
            else
                AsyncOperationsComplete(this, new AsyncOperationEventArgs((bool)results));
        }

        /// <summary>
        /// Every path first resets the display to idle. After that, only exceptions that are not
        /// interrupts, NotSupported or COM errors reach subscribers through the event.
        /// </summary>
        private void handleException(System.Exception ex)
        {
            this.cancelConnectionAttempt();

            if (ex is System.Threading.ThreadInterruptedException)
            {
                // An interrupted worker is treated as a silent cancel.
                return;
            }
            else if (ex is System.NotSupportedException)
            {
                using (ErrorDialog dlg = new ErrorDialog(SR.GetString("Enterprise Guide"), SR.GetString("Error connecting to execution server"), ex.Message))
                {
                    dlg.ShowDialog();
                }
            }
            else if (ex is System.Runtime.InteropServices.COMException)
            {
                System.Xml.XmlDocument xmlErrorDoc = new XmlDocument();
                try
                {
                    string strShortTitle = null;
                    string strMessage = null;

                    // A COM error message is parsed as XML. If it is not valid XML, the
                    // XmlException handler shows the raw message instead.
                    xmlErrorDoc.LoadXml(ex.Message);
                    System.Xml.XmlNode node = xmlErrorDoc.SelectSingleNode("//GARRETRAMessage");
                    // A GARRETRAMessage node takes priority. Its text is then refined into a
                    // missing-file or not-a-directory message.
                    if (node != null && node.Name == "GARRETRAMessage")
                    {
                        strShortTitle = node.InnerText;
                        strMessage = node.InnerText;

                        // For a missing physical file, localized text is appended to the title,
                        // while the message stays the node's text.
                        if (node.InnerText.IndexOf("Physical file") != -1)
                        {
                            strShortTitle = node.InnerText + SR.GetString("The physical file or folder does not exist");
                        }
                        else if (node.InnerText.ToLower().IndexOf(SR.GetString("is not a directory")) != -1)
                        {
                            strMessage = SR.GetString("Possible error accessing the selected directory on");

                            // The directory path is included only when one is known.
                            if (this.m_dir != null && this.m_dir.Path != null && this.m_dir.Path.Length > 0)
                            {
                                strShortTitle = String.Format(SR.GetString("The following error was reported by the GARRETRA FileSe"), 
                                                              node.InnerText, this.m_dir.Path);
                            }
                            else
                            {
                                strShortTitle = String.Format(SR.GetString("The following error was reported by the GARRETRA FileSe~1"), node.InnerText);
                            }

                        }

                        using (ErrorDialog dlg = new ErrorDialog(SR.GetString("Enterprise Guide"), strMessage, strShortTitle))
                        {
                            dlg.ShowDialog();
                        }
                    }
                    else
                    {
                        // If neither GARRETRAMessage nor description is found, no dialog appears
                        // and the event is not raised, so the error is reported only by the idle
                        // reset.
                        node = xmlErrorDoc.SelectSingleNode("//description");
                        if (node != null && node.Name == "description")
                        {
                            string strSummary = node.InnerText;
                            using (ErrorDialog dlg = new ErrorDialog(SR.GetString("Enterprise Guide"), node.InnerText, strSummary))
                            {
                                dlg.ShowDialog();
                            }
                        }
                    }
                }
                catch (XmlException)
                {
                    // This overload also passes the exception itself to the dialog.
                    using (ErrorDialog dlg = new ErrorDialog(SR.GetString("Enterprise Guide"), ex.Message, ex.Message, GARRETRA.SharedUI.UtilErrorDialog.EButtons.OK, ex))
                    {
                        dlg.ShowDialog();
                    }
                }
            }
            else
            {
                // Other exception types reach subscribers in the event's Exception property,
                // leaving FileList null and FileExists false.
                AsyncOperationsComplete(this, new AsyncOperationEventArgs(ex));
            }
        }
        #endregion Event Handlers
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AsyncTools));
            this.gbxConnectionStatus = new System.Windows.Forms.GroupBox();
            this.btnCancelConnection = new System.Windows.Forms.Button();
            this.lblConnectionAttempt = new System.Windows.Forms.Label();
            this.pbarConnectProgress = new System.Windows.Forms.ProgressBar();
            this.gbxConnectionStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxConnectionStatus
            // 
            this.gbxConnectionStatus.AccessibleDescription = resources.GetString("gbxConnectionStatus.AccessibleDescription");
            this.gbxConnectionStatus.AccessibleName = resources.GetString("gbxConnectionStatus.AccessibleName");
            this.gbxConnectionStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbxConnectionStatus.Anchor")));
            this.gbxConnectionStatus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbxConnectionStatus.BackgroundImage")));
            this.gbxConnectionStatus.Controls.Add(this.btnCancelConnection);
            this.gbxConnectionStatus.Controls.Add(this.lblConnectionAttempt);
            this.gbxConnectionStatus.Controls.Add(this.pbarConnectProgress);
            this.gbxConnectionStatus.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbxConnectionStatus.Dock")));
            this.gbxConnectionStatus.Enabled = ((bool)(resources.GetObject("gbxConnectionStatus.Enabled")));
            this.gbxConnectionStatus.Font = ((System.Drawing.Font)(resources.GetObject("gbxConnectionStatus.Font")));
            this.gbxConnectionStatus.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbxConnectionStatus.ImeMode")));
            this.gbxConnectionStatus.Location = ((System.Drawing.Point)(resources.GetObject("gbxConnectionStatus.Location")));
            this.gbxConnectionStatus.Name = "gbxConnectionStatus";
            this.gbxConnectionStatus.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbxConnectionStatus.RightToLeft")));
            this.gbxConnectionStatus.Size = ((System.Drawing.Size)(resources.GetObject("gbxConnectionStatus.Size")));
            this.gbxConnectionStatus.TabIndex = ((int)(resources.GetObject("gbxConnectionStatus.TabIndex")));
            this.gbxConnectionStatus.TabStop = false;
            this.gbxConnectionStatus.Text = resources.GetString("gbxConnectionStatus.Text");
            this.gbxConnectionStatus.Visible = ((bool)(resources.GetObject("gbxConnectionStatus.Visible")));
            // 
            // btnCancelConnection
            // 
            this.btnCancelConnection.AccessibleDescription = resources.GetString("btnCancelConnection.AccessibleDescription");
            this.btnCancelConnection.AccessibleName = resources.GetString("btnCancelConnection.AccessibleName");
            this.btnCancelConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancelConnection.Anchor")));
            this.btnCancelConnection.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancelConnection.BackgroundImage")));
            this.btnCancelConnection.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancelConnection.Dock")));
            this.btnCancelConnection.Enabled = ((bool)(resources.GetObject("btnCancelConnection.Enabled")));
            this.btnCancelConnection.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancelConnection.FlatStyle")));
            this.btnCancelConnection.Font = ((System.Drawing.Font)(resources.GetObject("btnCancelConnection.Font")));
            this.btnCancelConnection.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelConnection.Image")));
            this.btnCancelConnection.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancelConnection.ImageAlign")));
            this.btnCancelConnection.ImageIndex = ((int)(resources.GetObject("btnCancelConnection.ImageIndex")));
            this.btnCancelConnection.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancelConnection.ImeMode")));
            this.btnCancelConnection.Location = ((System.Drawing.Point)(resources.GetObject("btnCancelConnection.Location")));
            this.btnCancelConnection.Name = "btnCancelConnection";
            this.btnCancelConnection.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancelConnection.RightToLeft")));
            this.btnCancelConnection.Size = ((System.Drawing.Size)(resources.GetObject("btnCancelConnection.Size")));
            this.btnCancelConnection.TabIndex = ((int)(resources.GetObject("btnCancelConnection.TabIndex")));
            this.btnCancelConnection.Text = resources.GetString("btnCancelConnection.Text");
            this.btnCancelConnection.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancelConnection.TextAlign")));
            this.btnCancelConnection.Visible = ((bool)(resources.GetObject("btnCancelConnection.Visible")));
            this.btnCancelConnection.Click += new System.EventHandler(this.btnCancelConnection_Click);
            // 
            // lblConnectionAttempt
            // 
            this.lblConnectionAttempt.AccessibleDescription = resources.GetString("lblConnectionAttempt.AccessibleDescription");
            this.lblConnectionAttempt.AccessibleName = resources.GetString("lblConnectionAttempt.AccessibleName");
            this.lblConnectionAttempt.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblConnectionAttempt.Anchor")));
            this.lblConnectionAttempt.AutoSize = ((bool)(resources.GetObject("lblConnectionAttempt.AutoSize")));
            this.lblConnectionAttempt.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblConnectionAttempt.Dock")));
            this.lblConnectionAttempt.Enabled = ((bool)(resources.GetObject("lblConnectionAttempt.Enabled")));
            this.lblConnectionAttempt.Font = ((System.Drawing.Font)(resources.GetObject("lblConnectionAttempt.Font")));
            this.lblConnectionAttempt.Image = ((System.Drawing.Image)(resources.GetObject("lblConnectionAttempt.Image")));
            this.lblConnectionAttempt.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblConnectionAttempt.ImageAlign")));
            this.lblConnectionAttempt.ImageIndex = ((int)(resources.GetObject("lblConnectionAttempt.ImageIndex")));
            this.lblConnectionAttempt.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblConnectionAttempt.ImeMode")));
            this.lblConnectionAttempt.Location = ((System.Drawing.Point)(resources.GetObject("lblConnectionAttempt.Location")));
            this.lblConnectionAttempt.Name = "lblConnectionAttempt";
            this.lblConnectionAttempt.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblConnectionAttempt.RightToLeft")));
            this.lblConnectionAttempt.Size = ((System.Drawing.Size)(resources.GetObject("lblConnectionAttempt.Size")));
            this.lblConnectionAttempt.TabIndex = ((int)(resources.GetObject("lblConnectionAttempt.TabIndex")));
            this.lblConnectionAttempt.Text = resources.GetString("lblConnectionAttempt.Text");
            this.lblConnectionAttempt.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblConnectionAttempt.TextAlign")));
            this.lblConnectionAttempt.Visible = ((bool)(resources.GetObject("lblConnectionAttempt.Visible")));
            // 
            // pbarConnectProgress
            // 
            this.pbarConnectProgress.AccessibleDescription = resources.GetString("pbarConnectProgress.AccessibleDescription");
            this.pbarConnectProgress.AccessibleName = resources.GetString("pbarConnectProgress.AccessibleName");
            this.pbarConnectProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbarConnectProgress.Anchor")));
            this.pbarConnectProgress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbarConnectProgress.BackgroundImage")));
            this.pbarConnectProgress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbarConnectProgress.Dock")));
            this.pbarConnectProgress.Enabled = ((bool)(resources.GetObject("pbarConnectProgress.Enabled")));
            this.pbarConnectProgress.Font = ((System.Drawing.Font)(resources.GetObject("pbarConnectProgress.Font")));
            this.pbarConnectProgress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbarConnectProgress.ImeMode")));
            this.pbarConnectProgress.Location = ((System.Drawing.Point)(resources.GetObject("pbarConnectProgress.Location")));
            this.pbarConnectProgress.Name = "pbarConnectProgress";
            this.pbarConnectProgress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbarConnectProgress.RightToLeft")));
            this.pbarConnectProgress.Size = ((System.Drawing.Size)(resources.GetObject("pbarConnectProgress.Size")));
            this.pbarConnectProgress.TabIndex = ((int)(resources.GetObject("pbarConnectProgress.TabIndex")));
            this.pbarConnectProgress.Text = resources.GetString("pbarConnectProgress.Text");
            this.pbarConnectProgress.Visible = ((bool)(resources.GetObject("pbarConnectProgress.Visible")));
            // 
            // AsyncTools
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.gbxConnectionStatus);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "AsyncTools";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.gbxConnectionStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		
        #region Dispose
		protected override void Dispose(bool disposing)
		{
			// Releases the designer container only on explicit disposal, then lets the base
			// control release its own resources.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose(disposing);
		}
        #endregion

        #region AsyncTools private types
        /// <summary>
        /// processOperation checks only for ListFiles, so FileExists is also the fallback.
        /// </summary>
        private enum EOperationType
        {
            ListFiles,
            FileExists
        }
        #endregion AsyncTools private types

        #region AsyncTools public types
        public delegate void AsyncOperationsCompleteHandler(object sender, AsyncOperationEventArgs args);
        #endregion AsyncTools public types
    }

    /// <summary>
    /// Each constructor sets exactly one value and leaves the others at null or false. A FileExists
    /// of false is also what list and error results carry, so check Exception and FileList first.
    /// </summary>
    public class AsyncOperationEventArgs : System.EventArgs
    {
        private GARRETRA.BI.StoredProcess.Metadata.Serializer.ServerFileEntries m_files;
        private bool m_fileExists;
        private System.Exception m_exception;

        public AsyncOperationEventArgs(GARRETRA.BI.StoredProcess.Metadata.Serializer.ServerFileEntries files)
        {
            this.m_files = files;
        }

        public AsyncOperationEventArgs(bool fileExists)
        {
            this.m_fileExists = fileExists;
        }

        public AsyncOperationEventArgs(System.Exception ex)
        {
            this.m_exception = ex;
        }

        public GARRETRA.BI.StoredProcess.Metadata.Serializer.ServerFileEntries FileList
        {
            get { return this.m_files; }
        }

        public bool FileExists
        {
            get { return this.m_fileExists; }
        }

        public System.Exception Exception
        {
            get { return this.m_exception; }
        }
    }
}
