/*
 * Drives a wizard-style property sheet that edits either a stored process or an IntrNet
 * application object passed to the constructor. The object's runtime type decides the help
 * resources, the window title, which pages are added, and the validation mode. Page state changes
 * arrive in OnPageStateChanged, which refreshes validation rules and the enabled state of the save
 * buttons, regenerates code and re-evaluates hidden pages. OK and Save and Run set a saveAndRun
 * flag on stored processes, then exitDialog checks the object before closing with DialogResult.OK.
 * A modeless messages dialog shows generated code or messages and reports its placement back
 * through the IMessagesDialog callback so a reopened dialog reuses it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using GARRETRA.EG.StoredProcesses.UI.Pages;

using GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs;

using GARRETRA.SharedUI;
using GARRETRA.SharedUI.Controls;
using GARRETRA.SharedUI.Panels;

using GARRETRA.BI.StoredProcess.BaseClasses;

using GARRETRA.BI.StoredProcess.DesignTime;

using static GARRETRA.BI.StoredProcess.Validate;


using GARRETRA.EG.StoredProcessIntrNetCommon;

namespace GARRETRA.EG.StoredProcesses.UI.PropertySheets
{
	/// <summary>
	/// A panel stack that implements the StoredProcess Properties and new StoredProcess
    /// Wizard.
	/// </summary>
	public class StoredProcessPropertySheet : GARRETRAPanelStack, IMessagesDialog
	{
        /// <summary>
        /// Returns the localized string for the key via SR; exitDialog uses it for its error dialog
        /// text.
        /// </summary>
        private String r(String key)
        {
            return SR.GetString(key);
        }
        #region PageMembers
        /// <summary>
        /// Page fields are created only for the application's type, so the rest stay null:
        /// stored-process pages versus IntrNet pages, TaskCodeOptions versus ProvideGARRETRACode,
        /// and m_Librefs only when libref data exists.
        /// </summary>
        private BasePage        m_NameAndDescription;
        private BasePage        m_ProvideGARRETRACode;
        private BasePage        m_MetadataLocation;
        private BasePage        m_ExecutionEnvironment;
        private BasePage        m_Librefs;
        private BasePage        m_Parameters;
        private BasePage        m_OutputOptions;
        private BasePage        m_Summary;
        private BasePage        m_GenerateHtmlUi;
        private BasePage        m_TaskCodeOptions;

        // IntrNet application pages
        private BasePage m_SourceCodeLocation;
        private BasePage m_AppDispatcher;
        #endregion

        /// <summary>
        /// The object being edited; type checks against it throughout choose pages, help,
        /// validation flags and save behaviour.
        /// </summary>
        private GARRETRA.EG.StoredProcessIntrNetCommon.StpIntrnetCommon m_commonApp;

		private System.Windows.Forms.Button btnSaveAndRun;
        private Image    m_garretraCodeImage;
        private Image    m_warningImage;

        /// <summary>
        /// Modeless dialog for code and messages; it is recreated whenever it is null or its window
        /// handle no longer exists.
        /// </summary>
        private MessagesDialog  m_messagesDialog;
        private ContextHelp     m_help;

        /// <summary>
        /// Last size and location reported by the messages dialog; both stay empty until the
        /// callback runs, and openMessageWindow treats empty as never set.
        /// </summary>
        private Size    m_size;
        private Point   m_desktopLocation;

        private GARRETRAImagePushButton btnShowWarnings;
        private GARRETRAImagePushButton btnShowCode;
        private Icon formIcon;
        
        // The required designer variable.
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Constructor takes the application that is created or edited
		/// </summary>
		public StoredProcessPropertySheet(StpIntrnetCommon commonApp)
		{
            // This call is required by the Windows Form Designer.
			InitializeComponent();
			base.TextOK = SR.GetString("Save");
			// Puts Save and Run to the left of OK, using the same gap as between OK and Cancel.
			// Example: OK.Left 310, OK.Right 390, Cancel.Left 400 and width 80 give a gap of 10
			// and a left edge of 310 - 80 - 10 = 220.
			btnSaveAndRun.Left = _OK.Left - btnSaveAndRun.Width - (_Cancel.Left - _OK.Right);
			// The icon and images are kept in fields so Dispose can release them.
			Icon = formIcon = GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.EG_Icon, 16, 16);
            btnShowCode.Image = m_garretraCodeImage = GARRETRA.SharedImages.Images.GetIconAsBitmap(GARRETRA.SharedImages.Images.IMAGEID.EG_Code_16, 16, 16);
            btnShowWarnings.Image = m_warningImage = GARRETRA.SharedImages.Images.GetIconAsBitmap(GARRETRA.SharedImages.Images.IMAGEID.EG_Warning, 16, 16);

            m_commonApp = commonApp;
			// IntrNet applications use the IntrNet help resource, with the stored-process help
			// resource registered as a secondary file.
			if (m_commonApp is GARRETRA.EG.IntrNet.API.IntrNetApp ) 
			{
                m_help = new ContextHelp(this, _ContextHelp,
                    System.Reflection.Assembly.GetExecutingAssembly(),
                    "ResIntrNetContextHelp",
                    @"StoredProcess\source\storedprocessui",
                    "GARRETRA.EG.StoredProcesses.UI");
                m_help.HelpRequested +=
                    new ContextHelp.HelpRequestedEventHandler(BaseWizardForm_HelpRequested);

                m_help.setSecondaryHelpFile("ResContextHelp",
                    System.Reflection.Assembly.GetExecutingAssembly(),
                    "GARRETRA.EG.StoredProcesses.UI");
                // This title is replaced further down by the application manager title, which is
                // set for every type that does not throw.
                this.Text = SR.GetString("Create New GARRETRA/IntrNet Application Wizard");
            }
            else
			{
                m_help = new ContextHelp(this, _ContextHelp, System.Reflection.Assembly.GetExecutingAssembly(),
                    "ResContextHelp", @"StoredProcess\source\storedprocessui", "GARRETRA.EG.StoredProcesses.UI",
                    "StoredProcessPages", "StoredProcessPropertySheet");
                m_help.HelpRequested +=
                    new ContextHelp.HelpRequestedEventHandler(BaseWizardForm_HelpRequested);
                this.Text = SR.GetString("Create New Stored Process Wizard");
            }

			m_NameAndDescription = new NameAndDescription(m_commonApp);
			m_Parameters = new Parameters(m_commonApp);
			m_Summary = new SummaryPage(m_commonApp);

			// Any type other than StoredProcess or IntrNetApp throws here, after help has already
			// been set up.
			if (m_commonApp is GARRETRA.EG.StoredProcesses.API.StoredProcess )
			{
				m_OutputOptions = new OutputOptions(m_commonApp);
				m_MetadataLocation = new MetadataLocation(m_commonApp);
				m_ExecutionEnvironment = new ExecutionEnvironment(m_commonApp);
				m_GenerateHtmlUi = new GenerateHTML(m_commonApp);
				Text = SR.GetString("Stored Process Manager");
			}
			else if ( m_commonApp is GARRETRA.EG.IntrNet.API.IntrNetApp )
			{
				m_SourceCodeLocation = new SourceCodeLocation(m_commonApp);
				m_AppDispatcher = new AppDispatcher(m_commonApp);
                Text = SR.GetString("GARRETRA/IntrNet Application Manager");
			}
			else
			{
				throw new NotSupportedException("An application type other than stored process or IntrNetApp was used");
			}

			bool isStoredProcess = m_commonApp is GARRETRA.EG.StoredProcesses.API.StoredProcess ;


            // The order of the AddPanel calls is the page order of the stack. Task-derived
            // applications get the task code options page instead of the code entry page.
            AddPanel(m_NameAndDescription);
            if (commonApp.IsDerivedFromTask)
            {
                m_TaskCodeOptions = new TaskCodeOptions(m_commonApp);
                AddPanel(m_TaskCodeOptions);
            }
            else
            {
                m_ProvideGARRETRACode = new ProvideGARRETRACode(m_commonApp);
                AddPanel(m_ProvideGARRETRACode);
            }
			if ( isStoredProcess )
			{
				AddPanel(m_MetadataLocation);
				AddPanel(m_ExecutionEnvironment);
			}
			else
			{
				AddPanel(m_SourceCodeLocation);
				AddPanel(m_AppDispatcher);
				// The dispatcher page starts hidden unless a web interface is requested;
				// OnPageStateChanged re-evaluates this on UpdatePageOrder.
				m_AppDispatcher.Hidden = !m_commonApp.Settings.CreateWebInterface;
			}
			// When LibrefData is null or empty, no libref page is added and m_Librefs stays null.
			if( commonApp.Settings.LibrefData != null &&
				commonApp.Settings.LibrefData.Count > 0 )
			{
				m_Librefs = new Libref(m_commonApp);
				AddPanel(m_Librefs);
			}
			AddPanel(m_Parameters);

			if ( isStoredProcess )
			{
				AddPanel(m_OutputOptions);
				AddPanel(m_GenerateHtmlUi);
				m_GenerateHtmlUi.Hidden = !m_commonApp.Settings.CreateWebInterface;
			}
			AddPanel(m_Summary);

			// This panel does not have the left hand list.  The left hand list
			// is actually another button bar.  
			_Splitter_a1b1_a1b2.Enabled = false;
            // Fixes the left column at 160 pixels because the splitter that would resize it is
            // disabled.
            _Panel_a1b1.Width = 160;
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			// The images and icon are disposed whatever the value of disposing, unlike the
			// designer components.
			if ( m_garretraCodeImage != null )
				m_garretraCodeImage.Dispose();

			if ( m_warningImage != null )
				m_warningImage.Dispose();

            if (formIcon != null)
                formIcon.Dispose();
			base.Dispose( disposing );
		}
        #region AddPanelOverloads
        /// <summary>
        /// Each page goes through this wrapper so context help gets mouse and keyboard events under
        /// the page's name. m_help must exist before the first call, which the constructor ensures
        /// by creating it first.
        /// </summary>
        private void AddPanel(BasePage page)
        {
            base.AddPanel(page);
            m_help.registerMouseAndKeyboardEvents( page.Name, page);
        }
		#endregion

#region WINDOWS CODE
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StoredProcessPropertySheet));
			this.btnSaveAndRun = new System.Windows.Forms.Button();
			this.btnShowWarnings = new GARRETRA.SharedUI.Controls.GARRETRAImagePushButton();
			this.btnShowCode = new GARRETRA.SharedUI.Controls.GARRETRAImagePushButton();
			this._Panel_a3.SuspendLayout();
			this._Panel_a3.Controls.Add(this.btnShowWarnings);
			this._Panel_a3.Controls.Add(this.btnShowCode);
			this._Panel_a3.Controls.Add(this.btnSaveAndRun);
			this._Panel_a3.Location = ((System.Drawing.Point)(resources.GetObject("_Panel_a3.Location")));
			this._Panel_a3.Name = "_Panel_a3";
			this._Panel_a3.Size = ((System.Drawing.Size)(resources.GetObject("_Panel_a3.Size")));
			this._Panel_a3.Controls.SetChildIndex(this.btnSaveAndRun, 0);
			this._Panel_a3.Controls.SetChildIndex(this._StatusBar, 0);
			this._Panel_a3.Controls.SetChildIndex(this._Apply, 0);
			this._Panel_a3.Controls.SetChildIndex(this._OK, 0);
			this._Panel_a3.Controls.SetChildIndex(this._Cancel, 0);
			this._Panel_a3.Controls.SetChildIndex(this.btnShowCode, 0);
			this._Panel_a3.Controls.SetChildIndex(this.btnShowWarnings, 0);
			this._Panel_a1b1.Name = "_Panel_a1b1";
			this._Panel_a1b1.Size = ((System.Drawing.Size)(resources.GetObject("_Panel_a1b1.Size")));
			this._Panel_a1b2.Name = "_Panel_a1b2";
			this._Panel_a1b2.Size = ((System.Drawing.Size)(resources.GetObject("_Panel_a1b2.Size")));
			this._Splitter_a1b1_a1b2.Name = "_Splitter_a1b1_a1b2";
			this._Splitter_a1b1_a1b2.Size = ((System.Drawing.Size)(resources.GetObject("_Splitter_a1b1_a1b2.Size")));
			this._StatusBar.Name = "_StatusBar";
			this._StatusBar.Size = ((System.Drawing.Size)(resources.GetObject("_StatusBar.Size")));
			this._Cancel.Location = ((System.Drawing.Point)(resources.GetObject("_Cancel.Location")));
			this._Cancel.Name = "_Cancel";
			this._Cancel.Size = ((System.Drawing.Size)(resources.GetObject("_Cancel.Size")));
			this._OK.DialogResult = System.Windows.Forms.DialogResult.None;
			this._OK.Location = ((System.Drawing.Point)(resources.GetObject("_OK.Location")));
			this._OK.Name = "_OK";
			this._OK.Size = ((System.Drawing.Size)(resources.GetObject("_OK.Size")));
			this._OK.Text = resources.GetString("_OK.Text");
			this._OK.Click += new System.EventHandler(this._OK_Click);
			this._Apply.Location = ((System.Drawing.Point)(resources.GetObject("_Apply.Location")));
			this._Apply.Name = "_Apply";
			this._ContextHelp.Name = "_ContextHelp";
			this._ContextHelp.Size = ((System.Drawing.Size)(resources.GetObject("_ContextHelp.Size")));
			this.btnSaveAndRun.AccessibleDescription = resources.GetString("btnSaveAndRun.AccessibleDescription");
			this.btnSaveAndRun.AccessibleName = resources.GetString("btnSaveAndRun.AccessibleName");
			this.btnSaveAndRun.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSaveAndRun.Anchor")));
			this.btnSaveAndRun.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSaveAndRun.BackgroundImage")));
			this.btnSaveAndRun.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSaveAndRun.Dock")));
			this.btnSaveAndRun.Enabled = ((bool)(resources.GetObject("btnSaveAndRun.Enabled")));
			this.btnSaveAndRun.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSaveAndRun.FlatStyle")));
			this.btnSaveAndRun.Font = ((System.Drawing.Font)(resources.GetObject("btnSaveAndRun.Font")));
			this.btnSaveAndRun.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveAndRun.Image")));
			this.btnSaveAndRun.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSaveAndRun.ImageAlign")));
			this.btnSaveAndRun.ImageIndex = ((int)(resources.GetObject("btnSaveAndRun.ImageIndex")));
			this.btnSaveAndRun.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSaveAndRun.ImeMode")));
			this.btnSaveAndRun.Location = ((System.Drawing.Point)(resources.GetObject("btnSaveAndRun.Location")));
			this.btnSaveAndRun.Name = "btnSaveAndRun";
			this.btnSaveAndRun.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSaveAndRun.RightToLeft")));
			this.btnSaveAndRun.Size = ((System.Drawing.Size)(resources.GetObject("btnSaveAndRun.Size")));
			this.btnSaveAndRun.TabIndex = ((int)(resources.GetObject("btnSaveAndRun.TabIndex")));
			this.btnSaveAndRun.Text = resources.GetString("btnSaveAndRun.Text");
			this.btnSaveAndRun.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSaveAndRun.TextAlign")));
			this.btnSaveAndRun.Visible = ((bool)(resources.GetObject("btnSaveAndRun.Visible")));
			this.btnSaveAndRun.Click += new System.EventHandler(this.btnSaveAndRun_Click);
			this.btnShowWarnings.AccessibleDescription = resources.GetString("btnShowWarnings.AccessibleDescription");
			this.btnShowWarnings.AccessibleName = resources.GetString("btnShowWarnings.AccessibleName");
			this.btnShowWarnings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnShowWarnings.Anchor")));
			this.btnShowWarnings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnShowWarnings.BackgroundImage")));
			this.btnShowWarnings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnShowWarnings.Dock")));
			this.btnShowWarnings.Enabled = ((bool)(resources.GetObject("btnShowWarnings.Enabled")));
			this.btnShowWarnings.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnShowWarnings.FlatStyle")));
			this.btnShowWarnings.Font = ((System.Drawing.Font)(resources.GetObject("btnShowWarnings.Font")));
			this.btnShowWarnings.Image = ((System.Drawing.Image)(resources.GetObject("btnShowWarnings.Image")));
			this.btnShowWarnings.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnShowWarnings.ImageAlign")));
			this.btnShowWarnings.ImageIndex = ((int)(resources.GetObject("btnShowWarnings.ImageIndex")));
			this.btnShowWarnings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnShowWarnings.ImeMode")));
			this.btnShowWarnings.Location = ((System.Drawing.Point)(resources.GetObject("btnShowWarnings.Location")));
			this.btnShowWarnings.Name = "btnShowWarnings";
			this.btnShowWarnings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnShowWarnings.RightToLeft")));
			this.btnShowWarnings.Size = ((System.Drawing.Size)(resources.GetObject("btnShowWarnings.Size")));
			this.btnShowWarnings.TabIndex = ((int)(resources.GetObject("btnShowWarnings.TabIndex")));
			this.btnShowWarnings.Text = resources.GetString("btnShowWarnings.Text");
			this.btnShowWarnings.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnShowWarnings.TextAlign")));
			this.btnShowWarnings.ThemesEnabled = true;
			this.btnShowWarnings.Visible = ((bool)(resources.GetObject("btnShowWarnings.Visible")));
			this.btnShowWarnings.Click += new System.EventHandler(this.showMessages_Click);
			this.btnShowCode.AccessibleDescription = resources.GetString("btnShowCode.AccessibleDescription");
			this.btnShowCode.AccessibleName = resources.GetString("btnShowCode.AccessibleName");
			this.btnShowCode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnShowCode.Anchor")));
			this.btnShowCode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnShowCode.BackgroundImage")));
			this.btnShowCode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnShowCode.Dock")));
			this.btnShowCode.Enabled = ((bool)(resources.GetObject("btnShowCode.Enabled")));
			this.btnShowCode.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnShowCode.FlatStyle")));
			this.btnShowCode.Font = ((System.Drawing.Font)(resources.GetObject("btnShowCode.Font")));
			this.btnShowCode.Image = ((System.Drawing.Image)(resources.GetObject("btnShowCode.Image")));
			this.btnShowCode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnShowCode.ImageAlign")));
			this.btnShowCode.ImageIndex = ((int)(resources.GetObject("btnShowCode.ImageIndex")));
			this.btnShowCode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnShowCode.ImeMode")));
			this.btnShowCode.Location = ((System.Drawing.Point)(resources.GetObject("btnShowCode.Location")));
			this.btnShowCode.Name = "btnShowCode";
			this.btnShowCode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnShowCode.RightToLeft")));
			this.btnShowCode.Size = ((System.Drawing.Size)(resources.GetObject("btnShowCode.Size")));
			this.btnShowCode.TabIndex = ((int)(resources.GetObject("btnShowCode.TabIndex")));
			this.btnShowCode.Text = resources.GetString("btnShowCode.Text");
			this.btnShowCode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnShowCode.TextAlign")));
			this.btnShowCode.ThemesEnabled = true;
			this.btnShowCode.Visible = ((bool)(resources.GetObject("btnShowCode.Visible")));
			this.btnShowCode.Click += new System.EventHandler(this.showMessages_Click);
			this.AcceptButton = null;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "StoredProcessPropertySheet";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowContextHelp = true;
			this.ShowStatusBar = true;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.BaseWizardForm_HelpRequested);
			this.ActivePanelChanged += new GARRETRA.SharedUI.Panels.GARRETRAPanelStack.ActivePanelChangedEventHandler(this.StoredProcessPropertySheet_ActivePanelChanged);
			this._Panel_a3.ResumeLayout(false);

		}
		#endregion
		#region EVENT_HANDLERS 
		/// <summary>
		/// Every panel in the stack must be a BasePage, or this cast throws InvalidCastException.
		/// </summary>
		private void StoredProcessPropertySheet_ActivePanelChanged(object sender, ActivePanelChangedEventArgs e)
		{
            // this is a stack of panels with only one panel showing at a time. when 
			// a new panel is activated it will call its page load.
			((BasePage)e.CurrentPanel).BeforeDisplay();
			
		}
        /// <summary>
        /// _OK has DialogResult None, so the form stays open unless exitDialog sets
        /// DialogResult.OK. For IntrNet applications no flag is set.
        /// </summary>
        private void _OK_Click(object sender, System.EventArgs e)
		{
			GARRETRA.EG.StoredProcesses.API.StoredProcess spClassObj = m_commonApp as GARRETRA.EG.StoredProcesses.API.StoredProcess;
			if (spClassObj != null)
				spClassObj.saveAndRun = false;
			exitDialog();
		}
		private void btnSaveAndRun_Click(object sender, System.EventArgs e)
		{
			GARRETRA.EG.StoredProcesses.API.StoredProcess spClassObj = m_commonApp as GARRETRA.EG.StoredProcesses.API.StoredProcess;
			if (spClassObj != null)
				spClassObj.saveAndRun = true;
			exitDialog();
		}
		/// <summary>
		/// For stored processes, CheckSP must succeed before DialogResult.OK closes the form. An
		/// inconsistent repository id shows a warning and a NotSupportedException shows an error
		/// dialog; either way the form stays open. Other exceptions propagate. Non-stored-process
		/// applications close without a check.
		/// </summary>
		private void exitDialog()
		{
			GARRETRA.EG.StoredProcesses.API.StoredProcess spClassObj = m_commonApp as GARRETRA.EG.StoredProcesses.API.StoredProcess;

			if ( spClassObj != null )
			{
				try
				{
					GARRETRA.BI.StoredProcess.Metadata.Serializer.CheckSP(spClassObj);
					this.DialogResult = DialogResult.OK;
                }
                catch (GARRETRA.BI.StoredProcess.InconsistentRepositoryIdException ex)
                {
                    // prompt to confirm
                    StoredProcessManager.WarnUserAboutCrossRepositoryAssociation(ex);
                }
				catch (NotSupportedException e)
				{
                    string summary, detail;
                    // When the message can be split, an empty summary gets the generic text and an
                    // empty detail reuses the summary. Otherwise the generic summary is paired
                    // with the raw exception message as detail.
                    if (Misc.Utilities.GetGarretraMessage(e.Message,
                        out summary, out detail))
                    {
                        if (summary.Length == 0)
                            summary = r("A problem was encountered while saving the stored");
                        if (detail.Length == 0)
                            detail = summary;
                    }
                    else
                    {
                        summary = r("A problem was encountered while saving the stored");
                        detail = e.Message;
                    }

					using (NotificationDialogs.ErrorDialog d = new NotificationDialogs.ErrorDialog(
                        r("Enterprise Guide"),
                        summary,
                        detail))
						d.ShowDialog();
				}
			}
			else 
			{
				this.DialogResult = DialogResult.OK;
			}

		}
		#endregion EVENT_HANDLERS 
        
        #region ImplementationOfOnPageStateChanged
        /// <summary>
        /// args.Parm must be an EPageStateChangeType; anything else throws ArgumentException. The
        /// value is a flag set, so button, code and page-order updates are each checked
        /// independently and run in that order.
        /// </summary>
        protected override void OnPageStateChanged(object sender, PageStateChangedEventArgs args)
		{
			// Stored processes validate in SP mode and everything else in APP mode.
			bool isSP =  m_commonApp is GARRETRA.EG.StoredProcesses.API.StoredProcess ;
			ESupportedTypes vm = ESupportedTypes.SP;
			if ( ! isSP )
				vm = ESupportedTypes.APP;

			if (args.Parm is BasePage.EPageStateChangeType )
			{
				BasePage.EPageStateChangeType changeType = (BasePage.EPageStateChangeType) args.Parm;
				if ((changeType & BasePage.EPageStateChangeType.UpdateButtons) != 0)
				{
					// The base flags are DEFAULT for stored processes and APP_ONLY otherwise. With
					// a web interface, the three web field flags are added so those rules take
					// part in ValidateMe.
					EValidationFlag flags = EValidationFlag.DEFAULT ;
					
					if ( ! isSP ) 
						flags =  EValidationFlag.APP_ONLY;

					// For each web field, a non-empty value removes its rule, while a null or
					// empty value adds or updates it with a message. For example, an empty
					// HTMLFileName registers the file name rule.
					if ( m_commonApp.Settings.CreateWebInterface  )
					{
						flags |= EValidationFlag.SP_WEBFILENAME_USER |
							EValidationFlag.SP_WEBFILEPATH_USER |
							EValidationFlag.SP_SERVICESURL_USER;

						// check the output HTML filename
						if ( m_commonApp.Settings.HTMLFileName != null &&
							m_commonApp.Settings.HTMLFileName.Length > 0 )
						{
							m_commonApp.RemoveValidationRule(EValidationFlag.SP_WEBFILENAME_USER);
						}
				
						else
						{
							m_commonApp.AddUpdateValidationRule(
								EValidationFlag.SP_WEBFILENAME_USER,
								SR.GetString("A file name for the HTML file must be provided whe") );
						}

						// check the output HTML path
						
						if ( m_commonApp.Settings.HTMLFilePath != null &&
							m_commonApp.Settings.HTMLFilePath.Length > 0 )
						{
							m_commonApp.RemoveValidationRule(EValidationFlag.SP_WEBFILEPATH_USER);
						}
						else
						{
							m_commonApp.AddUpdateValidationRule(
								EValidationFlag.SP_WEBFILEPATH_USER,
								SR.GetString("A path for the HTML file must be provided when the") );
						}
						
						// check the output HTML URL
						
						if ( m_commonApp.Settings.WebURL != null &&  
							m_commonApp.Settings.WebURL.Length > 0 )
						{
							m_commonApp.RemoveValidationRule(EValidationFlag.SP_SERVICESURL_USER);
						}
						else
						{
							m_commonApp.AddUpdateValidationRule(
								EValidationFlag.SP_SERVICESURL_USER,
								SR.GetString("A URL to the application broker must be provided w") );
						}
					}
				
				else
					{	// these rules are not needed when there's not
						// going to be a web interface.
						m_commonApp.RemoveValidationRule(EValidationFlag.SP_WEBFILENAME_USER);
						m_commonApp.RemoveValidationRule(EValidationFlag.SP_WEBFILEPATH_USER);
						m_commonApp.RemoveValidationRule(EValidationFlag.SP_SERVICESURL_USER);
					}


					// Save and Save and Run are always enabled or disabled together, following
					// ValidateMe.
					if ( m_commonApp.ValidateMe( flags, vm ) ) 
					{
						btnSaveAndRun.Enabled = true;
						_OK.Enabled = true;
					}
					else 
					{
						btnSaveAndRun.Enabled = false;
						_OK.Enabled = false;
					}
				}
				if ((changeType & BasePage.EPageStateChangeType.UpdateCode) != 0)
				{
					// The code is regenerated first. The open messages dialog is refreshed only if
					// its handle still exists; openMessageWindow reloads the code anyway when the
					// dialog is shown.
					m_commonApp.regenerateGarretraCode();
					if (m_messagesDialog != null && m_messagesDialog.IsHandleCreated )
					{
						m_messagesDialog.GARRETRACode = m_commonApp.SourceCode;
					}
				}

				if ((changeType & BasePage.EPageStateChangeType.UpdatePageOrder) != 0)
				{
					// Only the page that exists for this type is touched; the other page field is
					// null.
					if ( isSP )
					{
						m_GenerateHtmlUi.Hidden = !m_commonApp.Settings.CreateWebInterface;
					}
					else
					{
						m_AppDispatcher.Hidden = !m_commonApp.Settings.CreateWebInterface;
					}
				}
			}
			else throw new ArgumentException( "Illegal argument was passed to the OnPageStateChanged method" );
		}
        #endregion ImplementationOfOnPageStateChanged
        
        #region MessageDialogLauncherMethods
        /// <summary>
        /// Both image buttons share this handler. The warnings button opens the Messages tab, and
        /// any other sender opens the code tab.
        /// </summary>
        private void showMessages_Click(object sender, System.EventArgs e)
		{
            MessagesDialog.EShowTab show = MessagesDialog.EShowTab.GARRETRACode;
            if (sender.Equals(btnShowWarnings) )
                show = MessagesDialog.EShowTab.Messages;
			openMessageWindow(show);
		}
        /// <summary>
        /// An existing live dialog is reused, so showTab only affects a newly created one. Owner
        /// and code are refreshed on every call before Show.
        /// </summary>
        internal void openMessageWindow(MessagesDialog.EShowTab showTab)
		{
			if ( m_messagesDialog == null || !m_messagesDialog.IsHandleCreated )
			{
				m_messagesDialog = new MessagesDialog(this, showTab);

				m_messagesDialog.StartPosition = FormStartPosition.Manual;

				// With no saved location the dialog cascades 50 pixels down and right of this
				// form. A form at (100, 200) puts it at (150, 250). A saved location is reused as
				// is.
				Point pnt;
				// it was never set switch the default
				if ( m_desktopLocation.IsEmpty )
				{
					// make it have some cascade effect.
					pnt = new Point( DesktopLocation.X + 50, 
						DesktopLocation.Y + 50);
                }
                else
                    // reuse if relaunched
                    pnt = m_desktopLocation;
				
				// The size is applied only when a previous dialog has reported one; otherwise the
				// dialog keeps its own default.
				if ( ! m_size.IsEmpty )
					m_messagesDialog.Size = m_size;

				m_messagesDialog.Location = pnt;
			}

			m_messagesDialog.Owner = this; 
			m_messagesDialog.GARRETRACode = m_commonApp.SourceCode;
            m_messagesDialog.Show();
        }
        #region DialogEventHandler
        /// <summary>
        /// The messages dialog calls this to store its placement for the next time
        /// openMessageWindow creates it.
        /// </summary>
        void IMessagesDialog.saveCurrentCodeEditorLocation(Point location, Size size)
		{
			m_size = size;
			m_desktopLocation = location;
		}
        #endregion DialogEventHandler
        #endregion MessageDialogLauncherMethods

#region Help Launchers
		private void BaseWizardForm_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// For stored processes the topic is looked up from the current panel's type, or from
			// this form's type when no panel is active.
			if ( m_commonApp is GARRETRA.EG.StoredProcesses.API.StoredProcess )
			{
				System.Type t = GetType();
				if ( CurrentPanel != null )
					t = CurrentPanel.GetType();
                
				GARRETRA.Shared.OnlineHelp.ShowTopic(this, t);
				hlpevent.Handled = true; 
			}
            else if (m_commonApp is GARRETRA.EG.IntrNet.API.IntrNetApp)
            {
                int topicID = 200;

                // the post names in the intrnet contextHelp.config are sequential
                // starting with 210.  The 200 case is a just in case.
                if (CurrentPanel != null)
                {
                    // Each check is separate, so the last matching type sets the topic. A page
                    // matching none of them keeps 200.
                    object page = CurrentPanel;

                    if (page is GARRETRA.EG.StoredProcesses.UI.Pages.NameAndDescription)
                        topicID = 210;

                    if (page is GARRETRA.EG.StoredProcesses.UI.Pages.ProvideGARRETRACode)
                        topicID = 220;

                    if (page is GARRETRA.EG.StoredProcesses.UI.Pages.SourceCodeLocation)
                        topicID = 230;

                    if (page is GARRETRA.EG.StoredProcesses.UI.Pages.AppDispatcher)
                        topicID = 240;

                    if (page is GARRETRA.EG.StoredProcesses.UI.Pages.Parameters)
                        topicID = 250;

                    if (page is GARRETRA.EG.StoredProcesses.UI.Pages.SummaryPage)
                        topicID = 260;

                    if (page is GARRETRA.EG.StoredProcesses.UI.Pages.Libref)
                        topicID = 270;

                    if (page is GARRETRA.EG.StoredProcesses.UI.Pages.TaskCodeOptions)
                        topicID = 280;
                }

                GARRETRA.Shared.OnlineHelp.ShowTopic(this, topicID);
                // Marks the event handled so the default help handling does not also run.
                hlpevent.Handled = true;
            }
		}
#endregion Help Launchers

	}
}
