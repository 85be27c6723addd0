using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using GARRETRA.SharedUI ;
using GARRETRA.EG.Controls ;
using GARRETRA.EG.Utilities;
using GARRETRA.EG.StoredProcessIntrNetCommon;
using GARRETRA.EG.StoredProcesses.UI.NotificationDialogs;
using GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using GARRETRA.Shared;
using GARRETRA.BI.StoredProcess.Metadata;
using static GARRETRA.BI.StoredProcess.Validate;
using GARRETRA.BI.StoredProcess.DesignTime;
using GARRETRA.EG.DataAccess.OpenDialogs;

namespace GARRETRA.EG.StoredProcesses.UI.Pages
{
	/// <summary>
	/// Summary description for ProvideGARRETRACode.
	/// </summary>
	internal class ProvideGARRETRACode : BasePage
	{
        AxEDITORCONTROLLib.AxEditorControl garretraCodeEditor;
        private ParentBarItem parentBarItem1;
        private PopupMenu menuAddGarretraCode;
        private BarItem mitmFromMyComputer;
        private BarItem mitmFromGARRETRAServer;
        private BarItem mitmFromExecutionServer;
        private BarItem mitmFromThisProject;
        private ParentBarItem parentBarItem2;
        private PopupMenu menuIncludeCodeFor;
        private BarItem mitmIncludeStpMacros;
        private BarItem mitmIncludeGlobalMacroVars;
        private BarItem mitmIncludeLibrefs;
        private BarItem mitmPortabilityCode;
        private string originalCode;
        private ImageList menuImageList = new ImageList();
        private TempDisposableObjectManager ImagesToDispose = new TempDisposableObjectManager();
        private Panel panel1;
        private System.Windows.Forms.Button btnRestoreOriginal;
        private StyleButton btnIncludeCodeFor;
        private StyleButton btnAddGarretraCode;
        private System.Windows.Forms.Button btnClearCode;
        /// 
        /// Required designer variable.
        /// 
        private System.ComponentModel.IContainer components = null;

        private string r(string key)
        {
            return SR.GetString( key);
        }

		internal ProvideGARRETRACode( StpIntrnetCommon commonApp)
            : base(commonApp, EValidationFlag.SOURCECODE)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			menuImageList.Images.Add( ImagesToDispose.AddImage(GARRETRA.SharedImages.Images.GetIconAsBitmap(GARRETRA.SharedImages.Images.IMAGEID.vb_StoredProcessServerTable,16,16)));
			menuImageList.Images.Add( ImagesToDispose.AddImage(GARRETRA.SharedImages.Images.GetIconAsBitmap(GARRETRA.SharedImages.Images.IMAGEID.vb_GARRETRAServerServer,16,16)));
			menuImageList.Images.Add( ImagesToDispose.AddImage(GARRETRA.SharedImages.Images.GetIconAsBitmap(GARRETRA.SharedImages.Images.IMAGEID.vb_StoredProcessServerProcess,16,16)));
			menuImageList.Images.Add( ImagesToDispose.AddImage( GARRETRA.SharedImages.Images.GetIconAsBitmap( GARRETRA.SharedImages.Images.IMAGEID.vb_TasksServerProcessTask,16,16)));

			mitmFromMyComputer.ImageList = menuImageList;
			mitmFromMyComputer.ImageIndex = 0;

			mitmFromGARRETRAServer.ImageList = menuImageList;
			mitmFromGARRETRAServer.ImageIndex = 1;

			mitmFromExecutionServer.ImageList = menuImageList;
			mitmFromExecutionServer.ImageIndex = 2;

			mitmFromThisProject.ImageList = menuImageList;
			mitmFromThisProject.ImageIndex = 3;

			originalCode = garretraCodeEditor.Text = this.m_commonApp.ServerSideGARRETRACode;
			codeModified = false;
			garretraCodeEditor.SetModifiedFlag(false);
		}


		//
		// Dispose of all the temporary objects...
		//
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				ImagesToDispose.Dispose();
			}
			base.Dispose( disposing );
		}


        public override void OnDismissing( PageDismissingEventArgs e )
        {
            //
            // Look for appropriate STPBEGIN/STPEND stuff
            //
            bool usesStpBegin = ( garretraCodeEditor.Text.ToLower().IndexOf( "%stpbegin" ) != -1 );
            bool usesStpEnd = ( garretraCodeEditor.Text.ToLower().IndexOf( "%stpend" ) != -1 );

            bool appendStp = m_commonApp.Settings.AppendSTPMacros;
            bool needsRefreshCode = false;
            if( ( usesStpBegin ) && ( usesStpEnd ) )
            {
                if( appendStp )
                {
                    using( ErrorDialog dlg = new ErrorDialog(
                        SR.GetString("STRING16_PRODUCT_IDENT"),
                        SR.GetString("ProvideGARRETRACode.AppendSTPSettingWarn"),
                        SR.GetString("ProvideGARRETRACode.AppendSTPSettingWarnDetail"),
                        ErrorDialog.EButtons.YesNo ) )
                    {
                        dlg.ShowDialog();
                        if( dlg.DialogResult == UtilErrorDialog.EDialogResult.Yes )
                        {
                            m_commonApp.Settings.AppendSTPMacros = false;
                        }
                        needsRefreshCode = true;
                    }
                }
            }

            // if code uses STPBEGIN/STPEND, but they are not there...then something's wrong with the install, or someone has messed with the code.
            if( ( ( usesStpBegin ) && ( ! usesStpEnd ) ) ||
                ( ( !usesStpBegin ) && ( usesStpEnd ) ) )
            {
                using( ErrorDialog dlg = new ErrorDialog(
                    SR.GetString("STRING16_PRODUCT_IDENT"),
                    SR.GetString("ProvideGarretraCode.BeginCodeOnly"),
                    SR.GetString("ProvideGarretraCode.BeginCodeOnlyDetail"),
                    ErrorDialog.EButtons.YesNo ) )
                {
                    dlg.ShowDialog();
                    if( dlg.DialogResult == UtilErrorDialog.EDialogResult.Yes )
                    {
                        e.Cancel = true;
                    }
                }
            }

            //
            // Check if append macros option is off...and if so, does the user *really* want to remove the
            // ends and the beginnings...(SP Creator should do this automatically if it CAN...)
            //
            if( ( !usesStpBegin ) && 
                ( !usesStpEnd ) && 
                ( !appendStp ) )
            {
                using ( ErrorDialog dlg = new ErrorDialog(
                    SR.GetString("STRING16_PRODUCT_IDENT"),
                    SR.GetString("ProvideGarretraCode.AppendOff"),
                    SR.GetString("ProvideGarretraCode.AppendOffDetail"),
                    ErrorDialog.EButtons.YesNo
                    ) )
                {
                    dlg.ShowDialog();
                    if( dlg.DialogResult == UtilErrorDialog.EDialogResult.Yes )
                    {
                        m_commonApp.Settings.AppendSTPMacros = true;
                    }
                    needsRefreshCode = true;
                }
            }

            if( needsRefreshCode )
            {
                FireStateChanged( this, EPageStateChangeType.UpdateCode );
            }

            base.OnDismissing( e );
        }

		public override void BeforeDisplay()
		{
			base.BeforeDisplay();

			mitmFromExecutionServer.Enabled = ( StoredProcessApp != null );
			mitmIncludeStpMacros.Enabled = ( StoredProcessApp != null );
			mitmPortabilityCode.Enabled = ( StoredProcessApp != null );

            btnRestoreOriginal.Visible = ( originalCode.Length > 0 );

            mitmIncludeStpMacros.Checked = mitmIncludeStpMacros.Enabled ? m_commonApp.Settings.AppendSTPMacros : false;
            mitmIncludeGlobalMacroVars.Checked = m_commonApp.Settings.AppendGlobals;
            mitmIncludeLibrefs.Checked = m_commonApp.Settings.AppendLibref;
            mitmPortabilityCode.Checked = mitmPortabilityCode.Enabled ?  m_commonApp.Settings.AppendSpPortabilityCode : false;

            UpdateResetButton();

            if (garretraCodeEditor.Text.Length > 0)
            {
                FireStateChanged(this, EPageStateChangeType.FocusNextButton);
            }
            else
            {
                garretraCodeEditor.Focus();
            }
		}

        private void btnRestoreOriginal_Click(object sender, System.EventArgs e)
        {
            if (OkayToLoseEdits())
            {
                garretraCodeEditor.Text = originalCode;
                codeModified = false;
                UpdateResetButton();
            }
        }

        private void btnClearCode_Click(object sender, System.EventArgs e)
        {
            garretraCodeEditor.ClearAll();					
            codeModified = true;
            UpdateResetButton();
        }

        private void btnAddGarretraCode_Click(object sender, EventArgs e)
		{
            ActiveControl = btnAddGarretraCode;			
            menuAddGarretraCode.Show(btnAddGarretraCode, new Point(0, btnAddGarretraCode.Height));	
		}

		private void btnIncludeCodeFor_Click(object sender, System.EventArgs e)
		{
            ActiveControl = btnIncludeCodeFor;			
            menuIncludeCodeFor.Show( btnIncludeCodeFor, new Point(0, btnIncludeCodeFor.Height));		
		}

        private void garretraCodeEditor_EditChange(object sender, System.EventArgs e)
        {
            bool bEnableBack = (m_commonApp.ServerSideGARRETRACode.Length == 0) != (garretraCodeEditor.Text.Length == 0);
            int nCodeDiff = Math.Abs( m_commonApp.ServerSideGARRETRACode.Length - garretraCodeEditor.Text.Length);
            if (nCodeDiff > 1) // user pasted code
            {
                if ((garretraCodeEditor.Text.IndexOf("*  Begin EG generated code (do not edit this line);") != -1 &&
                    garretraCodeEditor.Text.IndexOf("*  End EG generated code (do not edit this line);") != -1) ||
                    (garretraCodeEditor.Text.IndexOf("/* Begin EG generated code (do not edit this line) */") != -1 &&
                    garretraCodeEditor.Text.IndexOf("/* End EG generated code (do not edit this line) */") != -1) ||
                    (garretraCodeEditor.Text.IndexOf("* Begin EG generated code (do not edit this line);") != -1 &&
                    garretraCodeEditor.Text.IndexOf("* End EG generated code (do not edit this line);") != -1))
                {

                    using (ErrorDialog dlg = new ErrorDialog(
                        SR.GetString("STRING16_PRODUCT_IDENT"),
                        SR.GetString("ProvideGarretraCode.HeaderFooterError"),
                        SR.GetString("ProvideGarretraCode.HeaderFooterErrorDetail"),
                        ErrorDialog.EButtons.YesNo
                        ))
                    {
                        dlg.ShowDialog();
                        if (dlg.DialogResult == UtilErrorDialog.EDialogResult.Yes)
                        {
                            garretraCodeEditor.Text = StpIntrnetCommon.StripHeaders(garretraCodeEditor.Text);
                        }
                        else
                        {
                            garretraCodeEditor.Text = m_commonApp.ServerSideGARRETRACode;
                        }
                    }
                }
            }

            m_commonApp.ServerSideGARRETRACode = garretraCodeEditor.Text;
            codeModified = true;
            UpdateResetButton();
           
            EPageStateChangeType typeChange = EPageStateChangeType.UpdateCode;
            if( bEnableBack )
                typeChange |= EPageStateChangeType.UpdateButtons;
            FireStateChanged( this, typeChange );
        }

        private void showCodeWindow()
        {
            if( this.ParentForm is Wizards.StoredProcessWizard )
                ((Wizards.StoredProcessWizard)this.ParentForm).openMessageWindow(MessagesDialog.EShowTab.GARRETRACode);
            if( this.ParentForm is PropertySheets.StoredProcessPropertySheet )
                ((PropertySheets.StoredProcessPropertySheet)this.ParentForm).openMessageWindow(MessagesDialog.EShowTab.GARRETRACode);
        }

        private void mitmIncludeStpMacros_Click(object sender, System.EventArgs e)
        {
            mitmIncludeStpMacros.Checked = !mitmIncludeStpMacros.Checked;
            m_commonApp.Settings.AppendSTPMacros = mitmIncludeStpMacros.Checked;
            FireStateChanged( this, EPageStateChangeType.UpdateCode);
            this.showCodeWindow();
        }

        private void mitmIncludeGlobalMacroVars_Click(object sender, System.EventArgs e)
        {
            mitmIncludeGlobalMacroVars.Checked = !mitmIncludeGlobalMacroVars.Checked;
            m_commonApp.Settings.AppendGlobals = mitmIncludeGlobalMacroVars.Checked;
            FireStateChanged( this, EPageStateChangeType.UpdateCode);
            this.showCodeWindow();
        }

        private void mitmIncludeLibrefs_Click(object sender, System.EventArgs e)
        {
            mitmIncludeLibrefs.Checked = !mitmIncludeLibrefs.Checked;
            m_commonApp.Settings.AppendLibref = mitmIncludeLibrefs.Checked;
            FireStateChanged( this, EPageStateChangeType.UpdateCode);
            this.showCodeWindow();
        }
        private void mitmPortabilityCode_Click(object sender, System.EventArgs e)
        {
            mitmPortabilityCode.Checked = !mitmPortabilityCode.Checked;
            m_commonApp.Settings.AppendSpPortabilityCode = mitmPortabilityCode.Checked;
            FireStateChanged( this, EPageStateChangeType.UpdateCode);
            this.showCodeWindow();
        }

        private bool OkayToLoseEdits()
        {
            if (originalCode != m_commonApp.ServerSideGARRETRACode)
            {
                DialogResult result = EGMessageBox.Show(r("SqlAdapter.LOST_EDITS"), null, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (result == DialogResult.Yes)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        private void mitmFromExecutionServer_Click(object sender, System.EventArgs e)
        {
            if (!OkayToLoseEdits())
            {
                return;
            }
 
            ExecutionEnvironmentEditor executionEnvironmentEditor = null;

            // Need try-catch, try-finally.  FxCop dies on one.
            try
            {
                executionEnvironmentEditor = new ExecutionEnvironmentEditor(this.StoredProcessApp, true );
                
                DialogResult dlgResult = executionEnvironmentEditor.ShowDialog();
                if( dlgResult == DialogResult.OK )
                {
                    // After saving the Source file, the code is reloaded:

                    try 
                    {
                        Serializer.LoadSource( this.StoredProcessApp );
                        garretraCodeEditor.Text = StoredProcessApp.SourceCode;
                        codeModified = true ;
                        UpdateResetButton();
                        FireStateChanged(this, EPageStateChangeType.UpdateButtons);
                        StoredProcessApp.AllowOverwriteExistingSourceCode = true;
                    }
                    catch( System.Runtime.InteropServices.COMException ) 
                    {
                        string msgTemplate = SR.GetString( "SelectSource.ImportFromFile.UnableToLoadFromFile");
                        string msg = string.Format(msgTemplate, StoredProcessApp.SourceCodeFileName);
                        EGMessageBox.Show( this, msg, null);
                    }
                }
            }
            catch( GARRETRA.EG.StoredProcesses.Misc.ApplicationUserCancelException )
            {
                // bail if user cancelled
                this.ParentForm.DialogResult = DialogResult.Cancel;
            }
            finally
            {
                if( executionEnvironmentEditor != null )
                    executionEnvironmentEditor.Dispose();
		    }
        }

        private void mitmFromMyComputer_Click(object sender, System.EventArgs e)
        {
            getCodeFromFramework(FODType.LOCAL);
        }

        private void mitmFromGarretraServer_Click(object sender, System.EventArgs e)
        {
            getCodeFromFramework(FODType.SASSERVER);
        }

        private void mitmFromThisProject_Click(object sender, System.EventArgs e)
        {
            getCodeFromFramework(FODType.PROJECT);
        }

        private void getCodeFromFramework(FODType source)
        {
            if (!OkayToLoseEdits())
            {
                return;
            }

            if (StoredProcessManager.GetNewItemsCallback != null)
            {
                string code = string.Empty;
                DialogResult result = StoredProcessManager.GetNewItemsCallback(this, source, out code);
                if (result == DialogResult.OK)
                {
                    garretraCodeEditor.Text = code;
                    codeModified = true;
                    UpdateResetButton();
                }
            }
        }

        public bool codeModified = false;

        private void UpdateResetButton()
        {
            bool modified = garretraCodeEditor.IsModified();
            btnRestoreOriginal.Enabled = modified || codeModified;
        }

		#region Code Generated by the Designer

		/// 
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// 
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProvideGARRETRACode));
            this.garretraCodeEditor = new AxEDITORCONTROLLib.AxEditorControl();
            this.menuAddGarretraCode = new Syncfusion.Windows.Forms.Tools.XPMenus.PopupMenu(this.components);
            this.parentBarItem1 = new Syncfusion.Windows.Forms.Tools.XPMenus.ParentBarItem();
            this.mitmFromMyComputer = new Syncfusion.Windows.Forms.Tools.XPMenus.BarItem();
            this.mitmFromGARRETRAServer = new Syncfusion.Windows.Forms.Tools.XPMenus.BarItem();
            this.mitmFromExecutionServer = new Syncfusion.Windows.Forms.Tools.XPMenus.BarItem();
            this.mitmFromThisProject = new Syncfusion.Windows.Forms.Tools.XPMenus.BarItem();
            this.menuIncludeCodeFor = new Syncfusion.Windows.Forms.Tools.XPMenus.PopupMenu(this.components);
            this.parentBarItem2 = new Syncfusion.Windows.Forms.Tools.XPMenus.ParentBarItem();
            this.mitmIncludeStpMacros = new Syncfusion.Windows.Forms.Tools.XPMenus.BarItem();
            this.mitmIncludeGlobalMacroVars = new Syncfusion.Windows.Forms.Tools.XPMenus.BarItem();
            this.mitmIncludeLibrefs = new Syncfusion.Windows.Forms.Tools.XPMenus.BarItem();
            this.mitmPortabilityCode = new Syncfusion.Windows.Forms.Tools.XPMenus.BarItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnRestoreOriginal = new System.Windows.Forms.Button();
            this.btnIncludeCodeFor = new GARRETRA.SharedUI.StyleButton();
            this.btnAddGarretraCode = new GARRETRA.SharedUI.StyleButton();
            this.btnClearCode = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.garretraCodeEditor)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
			// 
			// garretraCodeEditor
			// 
            this.garretraCodeEditor.AccessibleDescription = resources.GetString("garretraCodeEditor.AccessibleDescription");
            this.garretraCodeEditor.AccessibleName = resources.GetString("garretraCodeEditor.AccessibleName");
            this.garretraCodeEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCodeEditor.Anchor")));
            this.garretraCodeEditor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCodeEditor.BackgroundImage")));
            this.garretraCodeEditor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCodeEditor.Dock")));
            this.garretraCodeEditor.Enabled = ((bool)(resources.GetObject("garretraCodeEditor.Enabled")));
            this.garretraCodeEditor.Font = ((System.Drawing.Font)(resources.GetObject("garretraCodeEditor.Font")));
            this.garretraCodeEditor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCodeEditor.ImeMode")));
            this.garretraCodeEditor.Location = ((System.Drawing.Point)(resources.GetObject("garretraCodeEditor.Location")));
            this.garretraCodeEditor.Name = "garretraCodeEditor";
            this.garretraCodeEditor.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("garretraCodeEditor.OcxState")));
            this.garretraCodeEditor.RightToLeft = ((bool)(resources.GetObject("garretraCodeEditor.RightToLeft")));
            this.garretraCodeEditor.Size = ((System.Drawing.Size)(resources.GetObject("garretraCodeEditor.Size")));
            this.garretraCodeEditor.TabIndex = ((int)(resources.GetObject("garretraCodeEditor.TabIndex")));
            this.garretraCodeEditor.Visible = ((bool)(resources.GetObject("garretraCodeEditor.Visible")));
            this.garretraCodeEditor.EditChange += new System.EventHandler(this.garretraCodeEditor_EditChange);
			// 
			// menuAddGarretraCode
			// 
            this.menuAddGarretraCode.ParentBarItem = this.parentBarItem1;
			// 
			// parentBarItem1
			// 
            this.parentBarItem1.CategoryIndex = -1;
            this.parentBarItem1.CloseOnClick = ((bool)(resources.GetObject("parentBarItem1.CloseOnClick")));
            this.parentBarItem1.Enabled = ((bool)(resources.GetObject("parentBarItem1.Enabled")));
            this.parentBarItem1.ID = "";
            this.parentBarItem1.ImageIndex = ((int)(resources.GetObject("parentBarItem1.ImageIndex")));
            this.parentBarItem1.IsRecentlyUsedItem = ((bool)(resources.GetObject("parentBarItem1.IsRecentlyUsedItem")));
            this.parentBarItem1.Items.AddRange(new Syncfusion.Windows.Forms.Tools.XPMenus.BarItem[] {
                                                                                                        this.mitmFromMyComputer,
                                                                                                        this.mitmFromGARRETRAServer,
                                                                                                        this.mitmFromExecutionServer,
                                                                                                        this.mitmFromThisProject});
            this.parentBarItem1.PaintStyle = ((Syncfusion.Windows.Forms.Tools.XPMenus.PaintStyle)(resources.GetObject("parentBarItem1.PaintStyle")));
            this.parentBarItem1.ParentStyle = ((Syncfusion.Windows.Forms.Tools.XPMenus.ParentBarItemStyle)(resources.GetObject("parentBarItem1.ParentStyle")));
            this.parentBarItem1.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("parentBarItem1.Shortcut")));
            this.parentBarItem1.ShortcutText = resources.GetString("parentBarItem1.ShortcutText");
            this.parentBarItem1.Text = resources.GetString("parentBarItem1.Text");
            this.parentBarItem1.Tooltip = resources.GetString("parentBarItem1.Tooltip");
            this.parentBarItem1.UsePartialMenus = ((bool)(resources.GetObject("parentBarItem1.UsePartialMenus")));
            this.parentBarItem1.Visible = ((bool)(resources.GetObject("parentBarItem1.Visible")));
			// 
			// mitmFromMyComputer
			// 
            this.mitmFromMyComputer.CategoryIndex = -1;
            this.mitmFromMyComputer.Enabled = ((bool)(resources.GetObject("mitmFromMyComputer.Enabled")));
            this.mitmFromMyComputer.ID = "From My Computer";
            this.mitmFromMyComputer.ImageIndex = ((int)(resources.GetObject("mitmFromMyComputer.ImageIndex")));
            this.mitmFromMyComputer.IsRecentlyUsedItem = ((bool)(resources.GetObject("mitmFromMyComputer.IsRecentlyUsedItem")));
            this.mitmFromMyComputer.PaintStyle = ((Syncfusion.Windows.Forms.Tools.XPMenus.PaintStyle)(resources.GetObject("mitmFromMyComputer.PaintStyle")));
            this.mitmFromMyComputer.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mitmFromMyComputer.Shortcut")));
            this.mitmFromMyComputer.ShortcutText = resources.GetString("mitmFromMyComputer.ShortcutText");
            this.mitmFromMyComputer.Text = resources.GetString("mitmFromMyComputer.Text");
            this.mitmFromMyComputer.Tooltip = resources.GetString("mitmFromMyComputer.Tooltip");
            this.mitmFromMyComputer.Visible = ((bool)(resources.GetObject("mitmFromMyComputer.Visible")));
            this.mitmFromMyComputer.Click += new System.EventHandler(this.mitmFromMyComputer_Click);
			// 
			// mitmFromGARRETRAServer
			// 
            this.mitmFromGARRETRAServer.CategoryIndex = -1;
            this.mitmFromGARRETRAServer.Enabled = ((bool)(resources.GetObject("mitmFromGARRETRAServer.Enabled")));
            this.mitmFromGARRETRAServer.ID = "From GARRETRA Server";
            this.mitmFromGARRETRAServer.ImageIndex = ((int)(resources.GetObject("mitmFromGARRETRAServer.ImageIndex")));
            this.mitmFromGARRETRAServer.IsRecentlyUsedItem = ((bool)(resources.GetObject("mitmFromGARRETRAServer.IsRecentlyUsedItem")));
            this.mitmFromGARRETRAServer.PaintStyle = ((Syncfusion.Windows.Forms.Tools.XPMenus.PaintStyle)(resources.GetObject("mitmFromGARRETRAServer.PaintStyle")));
            this.mitmFromGARRETRAServer.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mitmFromGARRETRAServer.Shortcut")));
            this.mitmFromGARRETRAServer.ShortcutText = resources.GetString("mitmFromGARRETRAServer.ShortcutText");
            this.mitmFromGARRETRAServer.Text = resources.GetString("mitmFromGARRETRAServer.Text");
            this.mitmFromGARRETRAServer.Tooltip = resources.GetString("mitmFromGARRETRAServer.Tooltip");
            this.mitmFromGARRETRAServer.Visible = ((bool)(resources.GetObject("mitmFromGARRETRAServer.Visible")));
            this.mitmFromGARRETRAServer.Click += new System.EventHandler(this.mitmFromGarretraServer_Click);
			// 
			// mitmFromExecutionServer
			// 
            this.mitmFromExecutionServer.CategoryIndex = -1;
            this.mitmFromExecutionServer.Enabled = ((bool)(resources.GetObject("mitmFromExecutionServer.Enabled")));
            this.mitmFromExecutionServer.ID = "From Execution Server";
            this.mitmFromExecutionServer.ImageIndex = ((int)(resources.GetObject("mitmFromExecutionServer.ImageIndex")));
            this.mitmFromExecutionServer.IsRecentlyUsedItem = ((bool)(resources.GetObject("mitmFromExecutionServer.IsRecentlyUsedItem")));
            this.mitmFromExecutionServer.PaintStyle = ((Syncfusion.Windows.Forms.Tools.XPMenus.PaintStyle)(resources.GetObject("mitmFromExecutionServer.PaintStyle")));
            this.mitmFromExecutionServer.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mitmFromExecutionServer.Shortcut")));
            this.mitmFromExecutionServer.ShortcutText = resources.GetString("mitmFromExecutionServer.ShortcutText");
            this.mitmFromExecutionServer.Text = resources.GetString("mitmFromExecutionServer.Text");
            this.mitmFromExecutionServer.Tooltip = resources.GetString("mitmFromExecutionServer.Tooltip");
            this.mitmFromExecutionServer.Visible = ((bool)(resources.GetObject("mitmFromExecutionServer.Visible")));
            this.mitmFromExecutionServer.Click += new System.EventHandler(this.mitmFromExecutionServer_Click);
			// 
			// mitmFromThisProject
			// 
            this.mitmFromThisProject.CategoryIndex = -1;
            this.mitmFromThisProject.Enabled = ((bool)(resources.GetObject("mitmFromThisProject.Enabled")));
            this.mitmFromThisProject.ID = "From ";
            this.mitmFromThisProject.ImageIndex = ((int)(resources.GetObject("mitmFromThisProject.ImageIndex")));
            this.mitmFromThisProject.IsRecentlyUsedItem = ((bool)(resources.GetObject("mitmFromThisProject.IsRecentlyUsedItem")));
            this.mitmFromThisProject.PaintStyle = ((Syncfusion.Windows.Forms.Tools.XPMenus.PaintStyle)(resources.GetObject("mitmFromThisProject.PaintStyle")));
            this.mitmFromThisProject.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mitmFromThisProject.Shortcut")));
            this.mitmFromThisProject.ShortcutText = resources.GetString("mitmFromThisProject.ShortcutText");
            this.mitmFromThisProject.Text = resources.GetString("mitmFromThisProject.Text");
            this.mitmFromThisProject.Tooltip = resources.GetString("mitmFromThisProject.Tooltip");
            this.mitmFromThisProject.Visible = ((bool)(resources.GetObject("mitmFromThisProject.Visible")));
            this.mitmFromThisProject.Click += new System.EventHandler(this.mitmFromThisProject_Click);
			// 
			// menuIncludeCodeFor
			// 
            this.menuIncludeCodeFor.ParentBarItem = this.parentBarItem2;
			// 
			// parentBarItem2
			// 
            this.parentBarItem2.CategoryIndex = -1;
            this.parentBarItem2.CloseOnClick = ((bool)(resources.GetObject("parentBarItem2.CloseOnClick")));
            this.parentBarItem2.Enabled = ((bool)(resources.GetObject("parentBarItem2.Enabled")));
            this.parentBarItem2.ID = "";
            this.parentBarItem2.ImageIndex = ((int)(resources.GetObject("parentBarItem2.ImageIndex")));
            this.parentBarItem2.IsRecentlyUsedItem = ((bool)(resources.GetObject("parentBarItem2.IsRecentlyUsedItem")));
            this.parentBarItem2.Items.AddRange(new Syncfusion.Windows.Forms.Tools.XPMenus.BarItem[] {
                                                                                                        this.mitmIncludeStpMacros,
                                                                                                        this.mitmIncludeGlobalMacroVars,
                                                                                                        this.mitmIncludeLibrefs,
                                                                                                        this.mitmPortabilityCode});
            this.parentBarItem2.PaintStyle = ((Syncfusion.Windows.Forms.Tools.XPMenus.PaintStyle)(resources.GetObject("parentBarItem2.PaintStyle")));
            this.parentBarItem2.ParentStyle = ((Syncfusion.Windows.Forms.Tools.XPMenus.ParentBarItemStyle)(resources.GetObject("parentBarItem2.ParentStyle")));
            this.parentBarItem2.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("parentBarItem2.Shortcut")));
            this.parentBarItem2.ShortcutText = resources.GetString("parentBarItem2.ShortcutText");
            this.parentBarItem2.Text = resources.GetString("parentBarItem2.Text");
            this.parentBarItem2.Tooltip = resources.GetString("parentBarItem2.Tooltip");
            this.parentBarItem2.UsePartialMenus = ((bool)(resources.GetObject("parentBarItem2.UsePartialMenus")));
            this.parentBarItem2.Visible = ((bool)(resources.GetObject("parentBarItem2.Visible")));
			// 
			// mitmIncludeStpMacros
			// 
            this.mitmIncludeStpMacros.CategoryIndex = -1;
            this.mitmIncludeStpMacros.Enabled = ((bool)(resources.GetObject("mitmIncludeStpMacros.Enabled")));
            this.mitmIncludeStpMacros.ID = "Stored process macros";
            this.mitmIncludeStpMacros.ImageIndex = ((int)(resources.GetObject("mitmIncludeStpMacros.ImageIndex")));
            this.mitmIncludeStpMacros.IsRecentlyUsedItem = ((bool)(resources.GetObject("mitmIncludeStpMacros.IsRecentlyUsedItem")));
            this.mitmIncludeStpMacros.PaintStyle = ((Syncfusion.Windows.Forms.Tools.XPMenus.PaintStyle)(resources.GetObject("mitmIncludeStpMacros.PaintStyle")));
            this.mitmIncludeStpMacros.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mitmIncludeStpMacros.Shortcut")));
            this.mitmIncludeStpMacros.ShortcutText = resources.GetString("mitmIncludeStpMacros.ShortcutText");
            this.mitmIncludeStpMacros.Text = resources.GetString("mitmIncludeStpMacros.Text");
            this.mitmIncludeStpMacros.Tooltip = resources.GetString("mitmIncludeStpMacros.Tooltip");
            this.mitmIncludeStpMacros.Visible = ((bool)(resources.GetObject("mitmIncludeStpMacros.Visible")));
            this.mitmIncludeStpMacros.Click += new System.EventHandler(this.mitmIncludeStpMacros_Click);
			// 
			// mitmIncludeGlobalMacroVars
			// 
            this.mitmIncludeGlobalMacroVars.CategoryIndex = -1;
            this.mitmIncludeGlobalMacroVars.Enabled = ((bool)(resources.GetObject("mitmIncludeGlobalMacroVars.Enabled")));
            this.mitmIncludeGlobalMacroVars.ID = "Global macro variables";
            this.mitmIncludeGlobalMacroVars.ImageIndex = ((int)(resources.GetObject("mitmIncludeGlobalMacroVars.ImageIndex")));
            this.mitmIncludeGlobalMacroVars.IsRecentlyUsedItem = ((bool)(resources.GetObject("mitmIncludeGlobalMacroVars.IsRecentlyUsedItem")));
            this.mitmIncludeGlobalMacroVars.PaintStyle = ((Syncfusion.Windows.Forms.Tools.XPMenus.PaintStyle)(resources.GetObject("mitmIncludeGlobalMacroVars.PaintStyle")));
            this.mitmIncludeGlobalMacroVars.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mitmIncludeGlobalMacroVars.Shortcut")));
            this.mitmIncludeGlobalMacroVars.ShortcutText = resources.GetString("mitmIncludeGlobalMacroVars.ShortcutText");
            this.mitmIncludeGlobalMacroVars.Text = resources.GetString("mitmIncludeGlobalMacroVars.Text");
            this.mitmIncludeGlobalMacroVars.Tooltip = resources.GetString("mitmIncludeGlobalMacroVars.Tooltip");
            this.mitmIncludeGlobalMacroVars.Visible = ((bool)(resources.GetObject("mitmIncludeGlobalMacroVars.Visible")));
            this.mitmIncludeGlobalMacroVars.Click += new System.EventHandler(this.mitmIncludeGlobalMacroVars_Click);
			// 
			// mitmIncludeLibrefs
			// 
            this.mitmIncludeLibrefs.CategoryIndex = -1;
            this.mitmIncludeLibrefs.Enabled = ((bool)(resources.GetObject("mitmIncludeLibrefs.Enabled")));
            this.mitmIncludeLibrefs.ID = "LIBNAME references";
            this.mitmIncludeLibrefs.ImageIndex = ((int)(resources.GetObject("mitmIncludeLibrefs.ImageIndex")));
            this.mitmIncludeLibrefs.IsRecentlyUsedItem = ((bool)(resources.GetObject("mitmIncludeLibrefs.IsRecentlyUsedItem")));
            this.mitmIncludeLibrefs.PaintStyle = ((Syncfusion.Windows.Forms.Tools.XPMenus.PaintStyle)(resources.GetObject("mitmIncludeLibrefs.PaintStyle")));
            this.mitmIncludeLibrefs.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mitmIncludeLibrefs.Shortcut")));
            this.mitmIncludeLibrefs.ShortcutText = resources.GetString("mitmIncludeLibrefs.ShortcutText");
            this.mitmIncludeLibrefs.Text = resources.GetString("mitmIncludeLibrefs.Text");
            this.mitmIncludeLibrefs.Tooltip = resources.GetString("mitmIncludeLibrefs.Tooltip");
            this.mitmIncludeLibrefs.Visible = ((bool)(resources.GetObject("mitmIncludeLibrefs.Visible")));
            this.mitmIncludeLibrefs.Click += new System.EventHandler(this.mitmIncludeLibrefs_Click);
			// 
			// mitmPortabilityCode
			// 
            this.mitmPortabilityCode.CategoryIndex = -1;
            this.mitmPortabilityCode.Enabled = ((bool)(resources.GetObject("mitmPortabilityCode.Enabled")));
            this.mitmPortabilityCode.ID = "Stored process definition";
            this.mitmPortabilityCode.ImageIndex = ((int)(resources.GetObject("mitmPortabilityCode.ImageIndex")));
            this.mitmPortabilityCode.IsRecentlyUsedItem = ((bool)(resources.GetObject("mitmPortabilityCode.IsRecentlyUsedItem")));
            this.mitmPortabilityCode.PaintStyle = ((Syncfusion.Windows.Forms.Tools.XPMenus.PaintStyle)(resources.GetObject("mitmPortabilityCode.PaintStyle")));
            this.mitmPortabilityCode.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("mitmPortabilityCode.Shortcut")));
            this.mitmPortabilityCode.ShortcutText = resources.GetString("mitmPortabilityCode.ShortcutText");
            this.mitmPortabilityCode.Text = resources.GetString("mitmPortabilityCode.Text");
            this.mitmPortabilityCode.Tooltip = resources.GetString("mitmPortabilityCode.Tooltip");
            this.mitmPortabilityCode.Visible = ((bool)(resources.GetObject("mitmPortabilityCode.Visible")));
            this.mitmPortabilityCode.Click += new System.EventHandler(this.mitmPortabilityCode_Click);
			// 
			// panel1
			// 
            this.panel1.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
            this.panel1.AccessibleName = resources.GetString("panel1.AccessibleName");
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
            this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
            this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
            this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.btnRestoreOriginal,
                                                                                 this.btnIncludeCodeFor,
                                                                                 this.btnAddGarretraCode,
                                                                                 this.btnClearCode});
            this.panel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel1.Dock")));
            this.panel1.Enabled = ((bool)(resources.GetObject("panel1.Enabled")));
            this.panel1.Font = ((System.Drawing.Font)(resources.GetObject("panel1.Font")));
            this.panel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel1.ImeMode")));
            this.panel1.Location = ((System.Drawing.Point)(resources.GetObject("panel1.Location")));
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel1.RightToLeft")));
            this.panel1.Size = ((System.Drawing.Size)(resources.GetObject("panel1.Size")));
            this.panel1.TabIndex = ((int)(resources.GetObject("panel1.TabIndex")));
            this.panel1.Text = resources.GetString("panel1.Text");
            this.panel1.Visible = ((bool)(resources.GetObject("panel1.Visible")));
			// 
			// btnRestoreOriginal
			// 
            this.btnRestoreOriginal.AccessibleDescription = resources.GetString("btnRestoreOriginal.AccessibleDescription");
            this.btnRestoreOriginal.AccessibleName = resources.GetString("btnRestoreOriginal.AccessibleName");
            this.btnRestoreOriginal.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRestoreOriginal.Anchor")));
            this.btnRestoreOriginal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRestoreOriginal.BackgroundImage")));
            this.btnRestoreOriginal.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRestoreOriginal.Dock")));
            this.btnRestoreOriginal.Enabled = ((bool)(resources.GetObject("btnRestoreOriginal.Enabled")));
            this.btnRestoreOriginal.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnRestoreOriginal.FlatStyle")));
            this.btnRestoreOriginal.Font = ((System.Drawing.Font)(resources.GetObject("btnRestoreOriginal.Font")));
            this.btnRestoreOriginal.Image = ((System.Drawing.Image)(resources.GetObject("btnRestoreOriginal.Image")));
            this.btnRestoreOriginal.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRestoreOriginal.ImageAlign")));
            this.btnRestoreOriginal.ImageIndex = ((int)(resources.GetObject("btnRestoreOriginal.ImageIndex")));
            this.btnRestoreOriginal.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRestoreOriginal.ImeMode")));
            this.btnRestoreOriginal.Location = ((System.Drawing.Point)(resources.GetObject("btnRestoreOriginal.Location")));
            this.btnRestoreOriginal.Name = "btnRestoreOriginal";
            this.btnRestoreOriginal.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRestoreOriginal.RightToLeft")));
            this.btnRestoreOriginal.Size = ((System.Drawing.Size)(resources.GetObject("btnRestoreOriginal.Size")));
            this.btnRestoreOriginal.TabIndex = ((int)(resources.GetObject("btnRestoreOriginal.TabIndex")));
            this.btnRestoreOriginal.Text = resources.GetString("btnRestoreOriginal.Text");
            this.btnRestoreOriginal.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRestoreOriginal.TextAlign")));
            this.btnRestoreOriginal.Visible = ((bool)(resources.GetObject("btnRestoreOriginal.Visible")));
            this.btnRestoreOriginal.Click += new System.EventHandler(this.btnRestoreOriginal_Click);
			// 
			// btnIncludeCodeFor
			// 
            this.btnIncludeCodeFor.AccessibleDescription = resources.GetString("btnIncludeCodeFor.AccessibleDescription");
            this.btnIncludeCodeFor.AccessibleName = resources.GetString("btnIncludeCodeFor.AccessibleName");
            this.btnIncludeCodeFor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnIncludeCodeFor.Anchor")));
            this.btnIncludeCodeFor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnIncludeCodeFor.BackgroundImage")));
            this.btnIncludeCodeFor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnIncludeCodeFor.Dock")));
            this.btnIncludeCodeFor.DropDown = true;
            this.btnIncludeCodeFor.Enabled = ((bool)(resources.GetObject("btnIncludeCodeFor.Enabled")));
            this.btnIncludeCodeFor.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnIncludeCodeFor.FlatStyle")));
            this.btnIncludeCodeFor.Font = ((System.Drawing.Font)(resources.GetObject("btnIncludeCodeFor.Font")));
            this.btnIncludeCodeFor.Image = ((System.Drawing.Image)(resources.GetObject("btnIncludeCodeFor.Image")));
            this.btnIncludeCodeFor.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnIncludeCodeFor.ImageAlign")));
            this.btnIncludeCodeFor.ImageIndex = ((int)(resources.GetObject("btnIncludeCodeFor.ImageIndex")));
            this.btnIncludeCodeFor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnIncludeCodeFor.ImeMode")));
            this.btnIncludeCodeFor.Location = ((System.Drawing.Point)(resources.GetObject("btnIncludeCodeFor.Location")));
            this.btnIncludeCodeFor.Name = "btnIncludeCodeFor";
            this.btnIncludeCodeFor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnIncludeCodeFor.RightToLeft")));
            this.btnIncludeCodeFor.Size = ((System.Drawing.Size)(resources.GetObject("btnIncludeCodeFor.Size")));
            this.btnIncludeCodeFor.TabIndex = ((int)(resources.GetObject("btnIncludeCodeFor.TabIndex")));
            this.btnIncludeCodeFor.Text = resources.GetString("btnIncludeCodeFor.Text");
            this.btnIncludeCodeFor.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnIncludeCodeFor.TextAlign")));
            this.btnIncludeCodeFor.Visible = ((bool)(resources.GetObject("btnIncludeCodeFor.Visible")));
            this.btnIncludeCodeFor.Click += new System.EventHandler(this.btnIncludeCodeFor_Click);
			// 
			// btnAddGarretraCode
			// 
            this.btnAddGarretraCode.AccessibleDescription = resources.GetString("btnAddGarretraCode.AccessibleDescription");
            this.btnAddGarretraCode.AccessibleName = resources.GetString("btnAddGarretraCode.AccessibleName");
            this.btnAddGarretraCode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAddGarretraCode.Anchor")));
            this.btnAddGarretraCode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddGarretraCode.BackgroundImage")));
            this.btnAddGarretraCode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAddGarretraCode.Dock")));
            this.btnAddGarretraCode.DropDown = true;
            this.btnAddGarretraCode.Enabled = ((bool)(resources.GetObject("btnAddGarretraCode.Enabled")));
            this.btnAddGarretraCode.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAddGarretraCode.FlatStyle")));
            this.btnAddGarretraCode.Font = ((System.Drawing.Font)(resources.GetObject("btnAddGarretraCode.Font")));
            this.btnAddGarretraCode.Image = ((System.Drawing.Image)(resources.GetObject("btnAddGarretraCode.Image")));
            this.btnAddGarretraCode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddGarretraCode.ImageAlign")));
            this.btnAddGarretraCode.ImageIndex = ((int)(resources.GetObject("btnAddGarretraCode.ImageIndex")));
            this.btnAddGarretraCode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAddGarretraCode.ImeMode")));
            this.btnAddGarretraCode.Location = ((System.Drawing.Point)(resources.GetObject("btnAddGarretraCode.Location")));
            this.btnAddGarretraCode.Name = "btnAddGarretraCode";
            this.btnAddGarretraCode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAddGarretraCode.RightToLeft")));
            this.btnAddGarretraCode.Size = ((System.Drawing.Size)(resources.GetObject("btnAddGarretraCode.Size")));
            this.btnAddGarretraCode.TabIndex = ((int)(resources.GetObject("btnAddGarretraCode.TabIndex")));
            this.btnAddGarretraCode.Text = resources.GetString("btnAddGarretraCode.Text");
            this.btnAddGarretraCode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddGarretraCode.TextAlign")));
            this.btnAddGarretraCode.Visible = ((bool)(resources.GetObject("btnAddGarretraCode.Visible")));
            this.btnAddGarretraCode.Click += new System.EventHandler(this.btnAddGarretraCode_Click);
			// 
			// btnClearCode
			// 
            this.btnClearCode.AccessibleDescription = resources.GetString("btnClearCode.AccessibleDescription");
            this.btnClearCode.AccessibleName = resources.GetString("btnClearCode.AccessibleName");
            this.btnClearCode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnClearCode.Anchor")));
            this.btnClearCode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnClearCode.BackgroundImage")));
            this.btnClearCode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnClearCode.Dock")));
            this.btnClearCode.Enabled = ((bool)(resources.GetObject("btnClearCode.Enabled")));
            this.btnClearCode.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnClearCode.FlatStyle")));
            this.btnClearCode.Font = ((System.Drawing.Font)(resources.GetObject("btnClearCode.Font")));
            this.btnClearCode.Image = ((System.Drawing.Image)(resources.GetObject("btnClearCode.Image")));
            this.btnClearCode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClearCode.ImageAlign")));
            this.btnClearCode.ImageIndex = ((int)(resources.GetObject("btnClearCode.ImageIndex")));
            this.btnClearCode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnClearCode.ImeMode")));
            this.btnClearCode.Location = ((System.Drawing.Point)(resources.GetObject("btnClearCode.Location")));
            this.btnClearCode.Name = "btnClearCode";
            this.btnClearCode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnClearCode.RightToLeft")));
            this.btnClearCode.Size = ((System.Drawing.Size)(resources.GetObject("btnClearCode.Size")));
            this.btnClearCode.TabIndex = ((int)(resources.GetObject("btnClearCode.TabIndex")));
            this.btnClearCode.Text = resources.GetString("btnClearCode.Text");
            this.btnClearCode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnClearCode.TextAlign")));
            this.btnClearCode.Visible = ((bool)(resources.GetObject("btnClearCode.Visible")));
            this.btnClearCode.Click += new System.EventHandler(this.btnClearCode_Click);
			// 
			// ProvideGARRETRACode
			// 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.garretraCodeEditor);
            this.Controls.Add(this.panel1);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ProvideGARRETRACode";
            this.PageDescription = resources.GetString("$this.PageDescription");
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Title = resources.GetString("$this.Title");
            ((System.ComponentModel.ISupportInitialize)(this.garretraCodeEditor)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
    }
}
