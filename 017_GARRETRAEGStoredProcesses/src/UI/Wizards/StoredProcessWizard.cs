/*
 * Runs a multi-page wizard that builds either a stored process or an IntrNet application around
 * one StpIntrnetCommon object, which every page receives in its constructor. The constructor picks
 * the pages from the object's runtime type and from whether it comes from a task. It hides the
 * web-interface pages when no web interface is requested. Pages report changes through
 * OnPageStateChanged, which gathers validation flags, updates conditional validation rules and
 * calls setButtons to enable Next and Finish. Validation messages and generated code go to a
 * MessagesDialog that is created on demand and reopens at the position and size it last reported
 * through IMessagesDialog.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using GARRETRA.Shared;
using GARRETRA.SharedUI;
using GARRETRA.SharedUI.Controls;
using GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs;
using GARRETRA.EG.StoredProcesses.UI.Pages;
using GARRETRA.EG.StoredProcesses.API;
using GARRETRA.EG.StoredProcesses.UI;
using GARRETRA.EG.StoredProcesses.UI.NotificationDialogs;
using GARRETRA.EG.IntrNet.API;
using GARRETRA.SharedImages;
using GARRETRA.EG.StoredProcessIntrNetCommon;
using GARRETRA.EG.StoredProcesses.Misc;
using GARRETRA.EG.StoredProcesses.UI.NotificationDialogs;
using GARRETRA.EG.StoredProcesses.UI;
using GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs;
using GARRETRA.BI.StoredProcess;
using static GARRETRA.BI.StoredProcess.Validate;
using GARRETRA.BI.StoredProcess.Metadata;
using GARRETRA.EG.StoredProcesses.UI.Pages;

namespace GARRETRA.EG.StoredProcesses.UI.Wizards {
	public class StoredProcessWizard : Wizard , IMessagesDialog{		
		#region Controlls & Child .Net Forms
		// <summary> The stored proc NameAndDescription page </summary>
		private BasePage												m_NameAndDescription;
		// <summary> Enter your own stored process source code </summary>
		private BasePage												m_ProvideGARRETRACode;
		// <summary> The stored proc MetadataLocation page </summary>
		private BasePage												m_MetadataLocation;
		//<summary> the stored proc execution environment page </summary>
		private BasePage												m_ExecutionEnvironment;
		// <summary> the stored proc LibrefData page </summary>
		private BasePage												m_Librefs;
		// <summary> the stored proc Parameters page </summary>
		private BasePage												m_Parameters;
		// <summary> the stored proc OutputOptions page </summary>
		private BasePage												m_OutputOptions;
		// <summary> the stored proc Summary page </summary>
		private BasePage												m_Summary;
		// <summary> the stored proc GenerateHtmlUi page </summary>
		private BasePage												m_GenerateHtmlUi;
		// <summary> the stored proc SourceCodeLocation page </summary>
		private BasePage												m_SourceCodeLocation;
		// <summary> the stored proc TaskCodeOptions page </summary>
		private BasePage												m_TaskCodeOptions;
		// <summary> the stored proc AppDispatcher page </summary>
		private BasePage												m_AppDispatcher;
		/// <summary>
		/// Shared application model. Its runtime type, StoredProcess or IntrNetApp, decides which
		/// pages, help files, validation flags and finish path are used.
		/// </summary>
		private StpIntrnetCommon										m_commonApp;
		/// <summary>
		/// Created in the constructor before any page is added, because AddPage registers each page
		/// with it.
		/// </summary>
		GARRETRA.SharedUI.ContextHelp										m_help;
		#endregion Controlls & Child .Net Forms

		#region Member Variables
		// <summary> stores all the most current messages about this stored process </summary>
		private Hashtable												m_currentMessages;
		// <summary> the messages dialog used by this wizard, created lazily </summary>
		private MessagesDialog											m_messagesDialog;
		/// <summary>
		/// Size and location reported through saveCurrentCodeEditorLocation. They stay empty until
		/// then, and openMessageWindow falls back to defaults while they are empty.
		/// </summary>
		private Size													m_size;
		private Point													m_desktopLocation;
		private GARRETRAImagePushButton btnShowCode;
		private GARRETRAImagePushButton btnShowWarnings;
		private System.ComponentModel.IContainer components;
		Icon formIcon;
		Image m_garretraCodeImage;
		Image m_warningImage;
		#endregion Member Variables

		/// <summary>
		/// Looks up the given key through SR.GetString.
		/// </summary>
		string r(string key){
			return SR.GetString(key);
		}

		/// <summary>
		/// For a stored process, help is shown by the type of the active page, or of the wizard if
		/// no page is active. For an IntrNet application, the page type is mapped to a numeric help
		/// ID that defaults to 201. For example, an active Libref page gives 270. The checks are
		/// separate ifs, so a page matching several types gets the last match. For any other type
		/// the event is left unhandled.
		/// </summary>
		private void BaseWizardForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			if(m_commonApp is StoredProcess)
			{
				Type tp = this.GetType();
				if(base.ActivePage != null)
					tp = ActivePage.GetType();
				OnlineHelp.ShowTopic(this, tp);
				hlpevent.Handled = true;
				return;
			}
			else if(m_commonApp is IntrNetApp) 
			{
				int helpID = 201;
				if(base.ActivePage != null)
				{
					object page = base.ActivePage;
					if(page is NameAndDescription)
						helpID = 210;
					if(page is ProvideGARRETRACode)
						helpID = 220;
					if(page is SourceCodeLocation)
						helpID = 230;
					if(page is AppDispatcher)
						helpID = 240;
					if(page is Parameters)
						helpID = 250;
					if(page is SummaryPage)
						helpID = 260;
					if(page is TaskCodeOptions)
						helpID = 280;
					if(page is Libref)
						helpID = 270;
				}
				OnlineHelp.ShowTopic(this, helpID);
				hlpevent.Handled = true;
				return;
			}
		}

		public StoredProcessWizard(StpIntrnetCommon commonApp)
		{					
			m_help = null;
			components = null;
			m_garretraCodeImage = null;
			m_warningImage = null;
			InitializeComponent();

			// Set after InitializeComponent so it replaces the size loaded from resources.
			this.Size = new Size(600, 519);
			// The icon and bitmaps replace the designer images and are kept in fields so Dispose
			// can free them.
			this.Icon = formIcon = Images.GetIcon(Images.IMAGEID.SASFORM_WINDOW, 16, 16);
			btnShowCode.Image = m_garretraCodeImage = Images.GetIconAsBitmap(Images.IMAGEID.EDITOR_CLOSED, 16, 16);
			btnShowWarnings.Image = m_warningImage = Images.GetIconAsBitmap(Images.IMAGEID.MESSAGE_WARNING, 16, 16);
			
			m_commonApp = commonApp;
			// IntrNet help uses its own resource plus ResContextHelp as a secondary file.
			// Stored-process help uses ResContextHelp alone. Both route help requests to
			// BaseWizardForm_HelpRequested.
			if(m_commonApp is IntrNetApp){
				m_help = new GARRETRA.SharedUI.ContextHelp(this, m_HelpBox, 
					System.Reflection.Assembly.GetExecutingAssembly(), 
					"ResIntrNetContextHelp", 
					"StoredProcess\\source\\storedprocessui", "GARRETRA.EG.StoredProcesses.UI");
				m_help.HelpRequested += new ContextHelp.HelpRequestedEventHandler(this.BaseWizardForm_HelpRequested);
				m_help.setSecondaryHelpFile( "ResContextHelp", System.Reflection.Assembly.GetExecutingAssembly(), "GARRETRA.EG.StoredProcesses.UI" );
			}
			else{
				m_help = new GARRETRA.SharedUI.ContextHelp(this, m_HelpBox, 
					System.Reflection.Assembly.GetExecutingAssembly(), 
					"ResContextHelp", 
					"StoredProcess\\source\\storedprocessui", "GARRETRA.EG.StoredProcesses.UI", "StoredProcessPages", "StoredProcessWizard");
				m_help.HelpRequested += new ContextHelp.HelpRequestedEventHandler(this.BaseWizardForm_HelpRequested);
			}
			m_help.removeHelpFromControl(panelPlaceholder);

			// Only the pages for the detected type are created, and the else branch throws. So the
			// constructor accepts only StoredProcess or IntrNetApp, and the other type's page
			// fields stay null.
			m_NameAndDescription = new NameAndDescription(m_commonApp);
			m_Parameters = new Parameters(m_commonApp);
			m_Summary = new SummaryPage(m_commonApp);
			if(m_commonApp is StoredProcess){
				m_OutputOptions = new OutputOptions(m_commonApp);
				m_MetadataLocation = new MetadataLocation(m_commonApp);
				m_ExecutionEnvironment = new ExecutionEnvironment(m_commonApp);
				m_GenerateHtmlUi = new GenerateHTML(m_commonApp);
				this.Text = SR.GetString("Create New GARRETRA Stored Process Wizard");
			}
			else if(m_commonApp is IntrNetApp){
				m_SourceCodeLocation = new SourceCodeLocation(m_commonApp);
				m_AppDispatcher = new AppDispatcher(m_commonApp);
				this.Text = SR.GetString("Create New GARRETRA/IntrNet Application Wizard");
			}
			else{
				throw new System.NotSupportedException("An application type other than stored process or IntrNetApp was used");
			}
			bool isSP = (m_commonApp is StoredProcess);


			// Page order is NameAndDescription, then TaskCodeOptions or ProvideGARRETRACode, then
			// the type-specific pair, then Libref, Parameters, the stored-process output pages and
			// Summary. This order matters because OnPageStateChanged gathers flags by page index
			// up to the sender.
			AddPage(m_NameAndDescription);
			if(commonApp.IsDerivedFromTask){
				m_TaskCodeOptions = new TaskCodeOptions(m_commonApp);
				AddPage(m_TaskCodeOptions);
			}
			else{
				m_ProvideGARRETRACode = new ProvideGARRETRACode(m_commonApp);
				AddPage(m_ProvideGARRETRACode);
			}
			if(isSP){			
				AddPage(m_MetadataLocation);
				AddPage(m_ExecutionEnvironment);
			}
			else{
				AddPage(m_SourceCodeLocation);
				AddPage(m_AppDispatcher);
				// The dispatcher page, like GenerateHtmlUi below, is hidden unless a web interface
				// is requested. UpdatePageOrder refreshes both.
				m_AppDispatcher.Hidden = (!m_commonApp.Settings.CreateWebInterface);
			}
			// The Libref page is added only when librefs exist. It is never added later, so
			// m_Librefs may be null.
			if(commonApp.Settings.LibrefData != null && commonApp.Settings.LibrefData.Count > 0){
				m_Librefs = new Libref(m_commonApp);
				AddPage(m_Librefs);
			}
			AddPage(m_Parameters);
			if(isSP){
				AddPage(m_OutputOptions);
				AddPage(m_GenerateHtmlUi);
				m_GenerateHtmlUi.Hidden = (!m_commonApp.Settings.CreateWebInterface);
			}
			AddPage(m_Summary);
			
			m_commonApp.CheckForHtmlOverwrite = true;
			// The starting flags equal the finish flags without the web ones. So Next starts
			// enabled only if name, code and repository are valid, plus execution environment for
			// a stored process.
			EValidationFlag flags = ( EValidationFlag.HasGarretraCode | EValidationFlag.HasName | EValidationFlag.HasRepository | EValidationFlag.HasExecutionEnvironment );     
			if(m_commonApp is IntrNetApp)
				flags = ( EValidationFlag.HasGarretraCode | EValidationFlag.HasName | EValidationFlag.HasRepository );
			setButtons(flags);
		}

		//<summary>
		//Clean up any resources being used.
		//</summary>
		protected override void Dispose(bool disposing){
			// Besides the container, this frees the icon and the two bitmaps created in the
			// constructor.
			if(disposing){
				if(components != null)
					components.Dispose();
				if(formIcon != null)
					formIcon.Dispose();
				if(m_garretraCodeImage != null)
					m_garretraCodeImage.Dispose();
				if(m_warningImage != null)
					m_warningImage.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>respond to change of state from one of the pages change of state from one of the pages</summary>
		/// <param name="args">PageStateChangedEventArgs.Parm will be a BasePage.EPageStateChangeType
		///	which indicates what the page wishes the wizard to do</param>
		protected override void OnPageStateChanged(object sender, PageStateChangedEventArgs args){			
			// Parm must be an EPageStateChangeType, or ArgumentException is thrown. It is a bit
			// set, so one call can run several actions in this order: buttons, code, page order,
			// focus.
			bool isSP = (m_commonApp is StoredProcess);
			EValidationFlag fileprpFlags = (EValidationFlag) 0;
			if(args.Parm is BasePage.EPageStateChangeType){
				BasePage.EPageStateChangeType theChanges = (BasePage.EPageStateChangeType) (args.Parm);
				if((theChanges & BasePage.EPageStateChangeType.UpdateButtons) != 0){
					// Combines FieldsToValidate of non-hidden pages in index order and stops at
					// the sender. For example, if the sender is page 2 and page 1 is hidden, the
					// flags of pages 0 and 2 are combined. A hidden sender contributes nothing but
					// still ends the loop. A sender that is not a page lets all pages contribute.
					for(int i = 0; i < this.PageCount; i++){
						BasePage p = (BasePage) this.GetPage(i);
						if(!p.Hidden)
							fileprpFlags = fileprpFlags | p.FieldsToValidate;
						if(p == sender){ // we only want the fields to validate to include all pages up to and including current one
							break;
						}
					}
					// Each web field adds a rule with its message when it is null or empty and
					// removes the rule when filled. Without a web interface all three rules are
					// removed, so old rules cannot block the buttons.
					if(m_commonApp.Settings.CreateWebInterface){
						if(m_commonApp.Settings.HTMLFileName != null && m_commonApp.Settings.HTMLFileName.Length > 0){
							m_commonApp.RemoveValidationRule(EValidationFlag.HasWebHtmlName);
						}
						else{
							m_commonApp.AddUpdateValidationRule(EValidationFlag.HasWebHtmlName, SR.GetString("A file name for the HTML file must be provided whe~1"));
						}
						if(m_commonApp.Settings.HTMLFilePath != null && m_commonApp.Settings.HTMLFilePath.Length > 0){
							m_commonApp.RemoveValidationRule(EValidationFlag.HasWebHtmlPath);
						}
						else{
							m_commonApp.AddUpdateValidationRule(EValidationFlag.HasWebHtmlPath, SR.GetString("A path for the HTML file must be provided when the~1"));
						}
						if(m_commonApp.Settings.WebURL != null && m_commonApp.Settings.WebURL.Length > 0){
							m_commonApp.RemoveValidationRule(EValidationFlag.HasWebUrlToBroker);
						}
						else{
							m_commonApp.AddUpdateValidationRule(EValidationFlag.HasWebUrlToBroker, SR.GetString("A URL to the application broker must be provided w"));
						}
					}
					else{
						m_commonApp.RemoveValidationRule(EValidationFlag.HasWebHtmlName);
						m_commonApp.RemoveValidationRule(EValidationFlag.HasWebHtmlPath);
						m_commonApp.RemoveValidationRule(EValidationFlag.HasWebUrlToBroker);

					}
					// IntrNet applications also need a save path and a file name for their code
					// file, handled the same add-or-remove way.
					if(!isSP){
						if(m_commonApp.Settings.IntrNetPathToGarretraFile != null && m_commonApp.Settings.IntrNetPathToGarretraFile.Length > 0){
							m_commonApp.RemoveValidationRule(EValidationFlag.HasAppSaveFilePath);
						}
						else{
							m_commonApp.AddUpdateValidationRule(EValidationFlag.HasAppSaveFilePath, SR.GetString("A path indicate where to save the GARRETRA file is requ"));
						}
						if(m_commonApp.Settings.IntrNetGarretraFileName != null && m_commonApp.Settings.IntrNetGarretraFileName.Length > 0){
							m_commonApp.RemoveValidationRule(EValidationFlag.HasAppSaveFilename);
						}
						else{
							m_commonApp.AddUpdateValidationRule(EValidationFlag.HasAppSaveFilename, SR.GetString("Please supply a name for the GARRETRA code file associa"));
						}
					}
					// Called after the rules are updated so validation sees the current rule set.
					setButtons(fileprpFlags);
				}
				// The code is regenerated before the dialog is refreshed, so the dialog shows the
				// new source.
				if((theChanges & BasePage.EPageStateChangeType.UpdateCode) != 0){
					if(m_commonApp != null){
						m_commonApp.regenerateGarretraCode();
					}
					updateMessages();
				}
				// Null checks are needed because only one of these pages exists for a given type.
				// This runs after the UpdateButtons pass, so within one call that pass used the
				// earlier hidden states.
				if((theChanges & BasePage.EPageStateChangeType.UpdatePageOrder) != 0){
					if(m_GenerateHtmlUi != null)
						m_GenerateHtmlUi.Hidden = !m_commonApp.Settings.CreateWebInterface;
					if(m_AppDispatcher != null)
						m_AppDispatcher.Hidden = !m_commonApp.Settings.CreateWebInterface;
				}
				if((theChanges & BasePage.EPageStateChangeType.FocusNextButton) != 0){
					m_NextBtn.Focus();
				}
                if ((theChanges & BasePage.EPageStateChangeType.FocusFinishButton) != 0)
                {
					m_FinishBtn.Focus();
				}
			}
			else
				throw new ArgumentException("Illegal argument was passed to the OnPageStateChanged method");
		}

		protected override void OnBack() {
			base.OnBack();
		}

		protected override void OnNext(){
			base.OnNext();			
		}
	
		/// <summary>
		/// Validation has two stages sharing one message table. The validateItems flags, covering
		/// the pages so far, gate Next. The finish flags gate Finish and are checked only when the
		/// first stage passes; if it fails, both buttons are disabled.
		/// </summary>
		private void setButtons(EValidationFlag validateItems){
			if (m_commonApp == null)
				return;
			
			EValidationFlag finishOnlyFlags = ( EValidationFlag.HasGarretraCode | EValidationFlag.HasName | EValidationFlag.HasRepository | EValidationFlag.HasExecutionEnvironment );
			ESupportedTypes apptype = ESupportedTypes.STP_ONLY;
			if(m_commonApp is IntrNetApp){
				finishOnlyFlags = ( EValidationFlag.HasGarretraCode | EValidationFlag.HasName | EValidationFlag.HasRepository );
				apptype = ESupportedTypes.INTR_ONLY;
			}
			// With a web interface, Finish also needs the broker URL and the HTML path and name.
			// For example, an IntrNet application then needs six flags.
			if(m_commonApp.Settings.CreateWebInterface){
				finishOnlyFlags = finishOnlyFlags | EValidationFlag.HasWebUrlToBroker | EValidationFlag.HasWebHtmlPath | EValidationFlag.HasWebHtmlName;
			}
            
			if(m_currentMessages == null)
				m_currentMessages = new Hashtable();
			// The table is cleared on every call, so it holds only this pass's messages.
			m_currentMessages.Clear();

			if(m_commonApp.ValidateMe(validateItems, m_currentMessages, apptype)){
				base.EnableButtons(GARRETRA.SharedUI.eButtons.Next);
				if(m_commonApp.ValidateMe(finishOnlyFlags, m_currentMessages, apptype))
					base.EnableButtons(GARRETRA.SharedUI.eButtons.Finish);
				else
					base.DisableButtons(GARRETRA.SharedUI.eButtons.Finish);
			}
			else{
				base.DisableButtons(GARRETRA.SharedUI.eButtons.Finish | GARRETRA.SharedUI.eButtons.Next);
			}
			// An empty table gets one success message, so the dialog never shows a blank message
			// list. Add cannot hit a duplicate key here because the table is empty.
			if(m_currentMessages.Count == 0){
				// we want to make sure something is in there
				string str = SR.GetString("This stored process has all necessary information"); 
				m_currentMessages.Add(str, str);
			}
			updateMessages();
		}

		/// <summary>called when the user successfully finishes. Compile and save the stored process</summary>
		protected override void OnFinish(){
			// Only a stored process is checked by Serializer.CheckSP before finishing. Other types
			// go straight to base.OnFinish.
			StoredProcess sp = m_commonApp as StoredProcesses.API.StoredProcess;
			if(sp != null){
				// base.OnFinish is inside the try, so these handlers also catch its exceptions.
				// After a caught exception base.OnFinish is skipped. Other exception types
				// propagate.
				try{
					Serializer.CheckSP(sp); // this will throw exception right away if they haven't selected all the information
					base.OnFinish();
				}
				catch(InconsistentRepositoryIdException ie){
					StoredProcessManager.WarnUserAboutCrossRepositoryAssociation(ie);
				}
				catch(System.NotSupportedException mex){
					string dialogMessage, dialogDetails;
					// If the exception text yields a message and details, empty parts are filled:
					// a generic message, or the message reused as the details. Otherwise the
					// generic message is shown with the raw exception text as the details.
					if(Misc.Utilities.GetGarretraMessage(mex.Message, out dialogMessage, out dialogDetails)){
						if(dialogMessage.Length == 0)
							dialogMessage = SR.GetString("A problem was encountered while saving the stored");
						if(dialogDetails.Length == 0)
							dialogDetails = dialogMessage;
					}
					else{
						dialogMessage = SR.GetString("A problem was encountered while saving the stored");
						dialogDetails = mex.Message;
					}
					using(ErrorDialog dlg = new ErrorDialog(SR.GetString("Enterprise Guide"), 
						dialogMessage, dialogDetails)){
						dlg.ShowDialog();
					}
				}
			}
			else{
				base.OnFinish();
			}
		}

		/// <summary>
		/// This method is required for Windows Form Designer support- do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager rm = new System.Resources.ResourceManager(typeof(StoredProcessWizard));
			this.btnShowCode = new GARRETRAImagePushButton();
			this.btnShowWarnings = new GARRETRAImagePushButton();
			this.panelTitle.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_DropBackBtn
			// 
			this.m_DropBackBtn.Location = (System.Drawing.Point)(rm.GetObject("m_DropBackBtn.Location"));
			this.m_DropBackBtn.Name = "m_DropBackBtn";
			// 
			// m_NextBtn
			// 
			this.m_NextBtn.Location = (System.Drawing.Point)(rm.GetObject("m_NextBtn.Location"));
			this.m_NextBtn.Name = "m_NextBtn";
			// 
			// m_BackBtn
			// 
			this.m_BackBtn.Location = (System.Drawing.Point)(rm.GetObject("m_BackBtn.Location"));
			this.m_BackBtn.Name = "m_BackBtn";
			// 
			// m_FinishBtn
			// 
			this.m_FinishBtn.Location = (System.Drawing.Point)(rm.GetObject("m_FinishBtn.Location"));
			this.m_FinishBtn.Name = "m_FinishBtn";
			this.m_FinishBtn.Click += new System.EventHandler(this.m_FinishBtn_Click);
			// 
			// m_CancelBtn
			// 
			this.m_CancelBtn.Location = (System.Drawing.Point)(rm.GetObject("m_CancelBtn.Location"));
			this.m_CancelBtn.Name = "m_CancelBtn";
			// 
			// m_HelpBtn
			// 
			this.m_HelpBtn.Enabled = (bool)(rm.GetObject("m_HelpBtn.Enabled"));
			this.m_HelpBtn.Location = (System.Drawing.Point)(rm.GetObject("m_HelpBtn.Location"));
			this.m_HelpBtn.Name = "m_HelpBtn";
			this.m_HelpBtn.Size = (System.Drawing.Size)(rm.GetObject("m_HelpBtn.Size"));
			this.m_HelpBtn.Visible = (bool)(rm.GetObject("m_HelpBtn.Visible"));
			// 
			// m_PageDesc
			// 
			this.m_PageDesc.Name = "m_PageDesc";
			this.m_PageDesc.Size = (System.Drawing.Size)(rm.GetObject("m_PageDesc.Size"));
			// 
			// panelTitle
			// 
			this.panelTitle.Name = "panelTitle";
			this.panelTitle.Size = (System.Drawing.Size)(rm.GetObject("panelTitle.Size"));
			// 
			// panelPlaceholder
			// 
			this.panelPlaceholder.Name = "panelPlaceholder";
			this.panelPlaceholder.Size = (System.Drawing.Size)(rm.GetObject("panelPlaceholder.Size"));
			// 
			// m_HelpBox
			// 
			this.m_HelpBox.Location = (System.Drawing.Point)(rm.GetObject("m_HelpBox.Location"));
			this.m_HelpBox.Name = "m_HelpBox";
			this.m_HelpBox.Size = (System.Drawing.Size)(rm.GetObject("m_HelpBox.Size"));
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = (System.Drawing.Point)(rm.GetObject("pictureBox1.Location"));
			this.pictureBox1.Name = "pictureBox1";
			// 
			// imgBanner
			// 
			this.imgBanner.Location = (System.Drawing.Point)(rm.GetObject("imgBanner.Location"));
			this.imgBanner.Name = "imgBanner";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = (System.Drawing.Point)(rm.GetObject("groupBox1.Location"));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = (System.Drawing.Size)(rm.GetObject("groupBox1.Size"));
			// 
			// groupBox3
			// 
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = (System.Drawing.Size)(rm.GetObject("groupBox3.Size"));
			// 
			// m_Cnt1
			// 
			this.m_Cnt1.Name = "m_Cnt1";
			// 
			// m_Cnt2
			// 
			this.m_Cnt2.Name = "m_Cnt2";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)(rm.GetObject("imageList1.ImageStream"));
			// 
			// btnShowCode
			// 
			this.btnShowCode.AccessibleDescription = rm.GetString("btnShowCode.AccessibleDescription");
			this.btnShowCode.AccessibleName = rm.GetString("btnShowCode.AccessibleName");
			this.btnShowCode.Anchor = ((System.Windows.Forms.AnchorStyles)(rm.GetObject("btnShowCode.Anchor")));
			this.btnShowCode.BackgroundImage = ((System.Drawing.Image)(rm.GetObject("btnShowCode.BackgroundImage")));
			this.btnShowCode.Dock = ((System.Windows.Forms.DockStyle)(rm.GetObject("btnShowCode.Dock")));
			this.btnShowCode.Enabled = ((bool)(rm.GetObject("btnShowCode.Enabled")));
			this.btnShowCode.FlatStyle = ((System.Windows.Forms.FlatStyle)(rm.GetObject("btnShowCode.FlatStyle")));
			this.btnShowCode.Font = ((System.Drawing.Font)(rm.GetObject("btnShowCode.Font")));
			this.btnShowCode.Image = ((System.Drawing.Image)(rm.GetObject("btnShowCode.Image")));
			this.btnShowCode.ImageAlign = ((System.Drawing.ContentAlignment)(rm.GetObject("btnShowCode.ImageAlign")));
			this.btnShowCode.ImageIndex = ((int)(rm.GetObject("btnShowCode.ImageIndex")));
			this.btnShowCode.ImeMode = ((System.Windows.Forms.ImeMode)(rm.GetObject("btnShowCode.ImeMode")));
			this.btnShowCode.Location = ((System.Drawing.Point)(rm.GetObject("btnShowCode.Location")));
			this.btnShowCode.Name = "btnShowCode";
			this.btnShowCode.RightToLeft = ((System.Windows.Forms.RightToLeft)(rm.GetObject("btnShowCode.RightToLeft")));
			this.btnShowCode.Size = ((System.Drawing.Size)(rm.GetObject("btnShowCode.Size")));
			this.btnShowCode.TabIndex = ((int)(rm.GetObject("btnShowCode.TabIndex")));
			this.btnShowCode.Text = rm.GetString("btnShowCode.Text");
			this.btnShowCode.TextAlign = ((System.Drawing.ContentAlignment)(rm.GetObject("btnShowCode.TextAlign")));
			this.btnShowCode.ThemesEnabled = true;
			this.btnShowCode.Visible = ((bool)(rm.GetObject("btnShowCode.Visible")));
			this.btnShowCode.Click += new System.EventHandler(this.showMessages_Click);
			// 
			// btnShowWarnings
			// 
			this.btnShowWarnings.AccessibleDescription = rm.GetString("btnShowWarnings.AccessibleDescription");
			this.btnShowWarnings.AccessibleName = rm.GetString("btnShowWarnings.AccessibleName");
			this.btnShowWarnings.Anchor = ((System.Windows.Forms.AnchorStyles)(rm.GetObject("btnShowWarnings.Anchor")));
			this.btnShowWarnings.BackgroundImage = ((System.Drawing.Image)(rm.GetObject("btnShowWarnings.BackgroundImage")));
			this.btnShowWarnings.Dock = ((System.Windows.Forms.DockStyle)(rm.GetObject("btnShowWarnings.Dock")));
			this.btnShowWarnings.Enabled = ((bool)(rm.GetObject("btnShowWarnings.Enabled")));
			this.btnShowWarnings.FlatStyle = ((System.Windows.Forms.FlatStyle)(rm.GetObject("btnShowWarnings.FlatStyle")));
			this.btnShowWarnings.Font = ((System.Drawing.Font)(rm.GetObject("btnShowWarnings.Font")));
			this.btnShowWarnings.Image = ((System.Drawing.Image)(rm.GetObject("btnShowWarnings.Image")));
			this.btnShowWarnings.ImageAlign = ((System.Drawing.ContentAlignment)(rm.GetObject("btnShowWarnings.ImageAlign")));
			this.btnShowWarnings.ImageIndex = ((int)(rm.GetObject("btnShowWarnings.ImageIndex")));
			this.btnShowWarnings.ImeMode = ((System.Windows.Forms.ImeMode)(rm.GetObject("btnShowWarnings.ImeMode")));
			this.btnShowWarnings.Location = ((System.Drawing.Point)(rm.GetObject("btnShowWarnings.Location")));
			this.btnShowWarnings.Name = "btnShowWarnings";
			this.btnShowWarnings.RightToLeft = ((System.Windows.Forms.RightToLeft)(rm.GetObject("btnShowWarnings.RightToLeft")));
			this.btnShowWarnings.Size = ((System.Drawing.Size)(rm.GetObject("btnShowWarnings.Size")));
			this.btnShowWarnings.TabIndex = ((int)(rm.GetObject("btnShowWarnings.TabIndex")));
			this.btnShowWarnings.Text = rm.GetString("btnShowWarnings.Text");
			this.btnShowWarnings.TextAlign = ((System.Drawing.ContentAlignment)(rm.GetObject("btnShowWarnings.TextAlign")));
			this.btnShowWarnings.ThemesEnabled = true;
			this.btnShowWarnings.Visible = ((bool)(rm.GetObject("btnShowWarnings.Visible")));
			this.btnShowWarnings.Click += new System.EventHandler(this.showMessages_Click);
			// 
			// StoredProcessWizard
			// 
			this.AcceptButton = this.m_NextBtn;
			this.AccessibleDescription = rm.GetString("$this.AccessibleDescription");
			this.AccessibleName = rm.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(rm.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(rm.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(rm.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(rm.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(rm.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(rm.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btnShowWarnings);
			this.Controls.Add(this.btnShowCode);
			this.Enabled = ((bool)(rm.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(rm.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(rm.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(rm.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(rm.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(rm.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(rm.GetObject("$this.MinimumSize")));
			this.Name = "StoredProcessWizard";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(rm.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(rm.GetObject("$this.StartPosition")));
			this.Text = rm.GetString("$this.Text");
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.BaseWizardForm_HelpRequested);
			this.Controls.SetChildIndex(this.m_CancelBtn, 0);
			this.Controls.SetChildIndex(this.m_BackBtn, 0);
			this.Controls.SetChildIndex(this.m_NextBtn, 0);
			this.Controls.SetChildIndex(this.panelPlaceholder, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.Controls.SetChildIndex(this.m_HelpBox, 0);
			this.Controls.SetChildIndex(this.imgBanner, 0);
			this.Controls.SetChildIndex(this.groupBox3, 0);
			this.Controls.SetChildIndex(this.m_FinishBtn, 0);
			this.Controls.SetChildIndex(this.m_HelpBtn, 0);
			this.Controls.SetChildIndex(this.m_DropBackBtn, 0);
			this.Controls.SetChildIndex(this.btnShowCode, 0);
			this.Controls.SetChildIndex(this.panelTitle, 0);
			this.Controls.SetChildIndex(this.btnShowWarnings, 0);
			this.panelTitle.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Both buttons share this handler. The warnings button opens the Messages tab, and any
		/// other sender opens the code tab.
		/// </summary>
		private void showMessages_Click(object sender, System.EventArgs e){
			MessagesDialog.EShowTab tabToShow = MessagesDialog.EShowTab.GARRETRACode;
			if(sender.Equals(this.btnShowWarnings)){
				tabToShow = MessagesDialog.EShowTab.Messages;
			}
			openMessageWindow(tabToShow);
		}

		private void m_FinishBtn_Click(object sender, System.EventArgs e){			
		}

		/// <summary>
		/// Hides the base AddPage so each page is also registered with context help under its Name.
		/// m_help must already exist.
		/// </summary>
		private void AddPage(BasePage page){
			base.AddPage(page);
			m_help.registerMouseAndKeyboardEvents(page.Name, page);

		}

		internal void openMessageWindow(MessagesDialog.EShowTab showTab){
			// A new dialog is built when none exists or its window handle is gone. Otherwise the
			// existing one is shown again.
			if(m_messagesDialog == null || !m_messagesDialog.IsHandleCreated){
				m_messagesDialog = new MessagesDialog(this, showTab);
				m_messagesDialog.StartPosition = FormStartPosition.Manual;
				Point loc;
				// Without a saved location the dialog is offset 50 pixels from the wizard. For
				// example, a wizard at (100, 80) puts it at (150, 130). A saved size is applied
				// only if one was reported.
				if(m_desktopLocation.IsEmpty){
					loc = new Point(this.DesktopLocation.X + 50, this.DesktopLocation.Y + 50);
				}
				else{
					loc = m_desktopLocation;
				}
				if(!m_size.IsEmpty){
					m_messagesDialog.Size = m_size;
				}
				m_messagesDialog.Location = loc;
			}
			m_messagesDialog.Owner = this;
			m_messagesDialog.Show();
			// Content is filled after Show, since updateMessages writes only to a dialog whose
			// handle exists.
			updateMessages();
		}

		private void updateMessages(){
			if(m_commonApp == null)
				return;
			// Does nothing while the dialog is absent or has no handle. The latest content is
			// pushed the next time openMessageWindow runs.
			if(m_messagesDialog != null && m_messagesDialog.IsHandleCreated){
				m_messagesDialog.GARRETRACode = m_commonApp.SourceCode;
				if(m_currentMessages != null && m_currentMessages.Count > 0){
					// Messages are joined with CRLF. Hashtable key order is not defined, so their
					// order can vary between calls.
					StringBuilder sbldr = new StringBuilder();
					foreach(object key in m_currentMessages.Keys){ // the API keys its messages by validation flag
						sbldr.Append(m_currentMessages[key]);
						sbldr.Append("\r\n");
					}
					m_messagesDialog.Messages = sbldr.ToString();
				}
				else
					m_messagesDialog.Messages = string.Empty;
			}
		}

		#region IMessagesDialog Members
		/// <summary>
		/// Stores the reported size and location, which openMessageWindow applies the next time it
		/// creates a dialog.
		/// </summary>
		void IMessagesDialog.saveCurrentCodeEditorLocation(Point location, Size size){
			m_size = size;
			m_desktopLocation = location;
		}
		#endregion IMessagesDialog Members
	}
}
