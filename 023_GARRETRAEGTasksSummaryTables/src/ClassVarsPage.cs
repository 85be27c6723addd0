/*
 * Presents a wizard page where the user assigns variables to the column, row and page roles of a
 * summary table. It shows a preview image delivered through a static model event, and it checks
 * the model before letting the user move on. The constructor builds the controls and subscribes to
 * the preview event, and Dispose unsubscribes. OnModelChanged binds the role controls and info
 * widgets to the model's state objects. The button opens a modal options dialog and then asks the
 * model to refresh. OnDismissing blocks forward navigation when the model state fails either of
 * two checks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.SharedUI;

using GARRETRA.SharedImages;

namespace GARRETRA.EG.Tasks.SummaryTables
{
	public class ClassVarsPage : TaskWizardPage
    {
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton garretraButton1;
        /// <summary>
        /// These three role controls are bound to the RoleColumn, RoleRow and RolePageBY state
        /// objects in OnModelChanged and are cleared when the model becomes null.
        /// </summary>
        private RoleControl _Columns;
        private RoleControl _Rows;
        private RoleControl _Pages;
        private Panel _PreviewPanel;

        private PictureBox _PreviewBitmap;
        private GARRETRAPictureBox _InfoIcon;
        private GARRETRALabel _MoreDimensions;
        private Label label1;
        
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public ClassVarsPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // The handler is attached to a static event on SummaryTablesModel, so every page
            // instance stays subscribed and keeps receiving previews until it is disposed.
            SummaryTablesModel.PreviewEvent += new SummaryTablesModel.PreviewEventHandler(SummaryTablesModel_PreviewEvent);

            // The icons are assigned only after InitializeComponent, because the role controls do
            // not exist until that call creates them.
            _Columns.RoleIcon = Images.GetIcon(Images.IMAGEID.COORDS_COLROLE, 16, 16);
            _Rows.RoleIcon = Images.GetIcon(Images.IMAGEID.COORDS_ROWROLE, 16, 16);
            _Pages.RoleIcon = Images.GetIcon(Images.IMAGEID.COORDS_PAGEROLE, 16, 16);
		}

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A fresh delegate with the same target and method compares equal, so this removes
                // the handler added in the constructor and lets the static event release this
                // page.
                SummaryTablesModel.PreviewEvent -= new SummaryTablesModel.PreviewEventHandler(SummaryTablesModel_PreviewEvent);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ClassVarsPage));
            this.garretraButton1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton();
            this._Columns = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.RoleControl();
            this._Rows = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.RoleControl();
            this._Pages = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.RoleControl();
            this._PreviewPanel = new System.Windows.Forms.Panel();
            this._PreviewBitmap = new System.Windows.Forms.PictureBox();
            this._InfoIcon = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPictureBox();
            this._MoreDimensions = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.label1 = new System.Windows.Forms.Label();
            this._PreviewPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // garretraButton1
            // 
            this.garretraButton1.AccessibleDescription = resources.GetString("garretraButton1.AccessibleDescription");
            this.garretraButton1.AccessibleName = resources.GetString("garretraButton1.AccessibleName");
            this.garretraButton1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraButton1.Anchor")));
            this.garretraButton1.AutoScroll = ((bool)(resources.GetObject("garretraButton1.AutoScroll")));
            this.garretraButton1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraButton1.AutoScrollMargin")));
            this.garretraButton1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraButton1.AutoScrollMinSize")));
            this.garretraButton1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraButton1.BackgroundImage")));
            this.garretraButton1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraButton1.Dock")));
            this.garretraButton1.Enabled = ((bool)(resources.GetObject("garretraButton1.Enabled")));
            this.garretraButton1.Font = ((System.Drawing.Font)(resources.GetObject("garretraButton1.Font")));
            this.garretraButton1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraButton1.ImeMode")));
            this.garretraButton1.Location = ((System.Drawing.Point)(resources.GetObject("garretraButton1.Location")));
            this.garretraButton1.Name = "garretraButton1";
            this.garretraButton1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraButton1.RightToLeft")));
            this.garretraButton1.Size = ((System.Drawing.Size)(resources.GetObject("garretraButton1.Size")));
            this.garretraButton1.TabIndex = ((int)(resources.GetObject("garretraButton1.TabIndex")));
            this.garretraButton1.Text = resources.GetString("garretraButton1.Text");
            this.garretraButton1.Visible = ((bool)(resources.GetObject("garretraButton1.Visible")));
            this.garretraButton1.Click += new System.EventHandler(this.garretraButton1_Click);
            // 
            // _Columns
            // 
            this._Columns.AccessibleDescription = resources.GetString("_Columns.AccessibleDescription");
            this._Columns.AccessibleName = resources.GetString("_Columns.AccessibleName");
            this._Columns.AddButtonText = resources.GetString("_Columns.AddButtonText");
            this._Columns.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_Columns.Anchor")));
            this._Columns.AutoScroll = ((bool)(resources.GetObject("_Columns.AutoScroll")));
            this._Columns.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_Columns.AutoScrollMargin")));
            this._Columns.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_Columns.AutoScrollMinSize")));
            this._Columns.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_Columns.BackgroundImage")));
            this._Columns.DisplayVariableProperties = false;
            this._Columns.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_Columns.Dock")));
            this._Columns.Enabled = ((bool)(resources.GetObject("_Columns.Enabled")));
            this._Columns.Font = ((System.Drawing.Font)(resources.GetObject("_Columns.Font")));
            this._Columns.HintTextForEmptyList = resources.GetString("_Columns.HintTextForEmptyList");
            this._Columns.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_Columns.ImeMode")));
            this._Columns.Label = resources.GetString("_Columns.Label");
            this._Columns.Location = ((System.Drawing.Point)(resources.GetObject("_Columns.Location")));
            this._Columns.Name = "_Columns";
            this._Columns.Order = null;
            this._Columns.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_Columns.RightToLeft")));
            this._Columns.ShowHintTextForEmptyList = true;
            this._Columns.ShowRoleIcon = true;
            this._Columns.Size = ((System.Drawing.Size)(resources.GetObject("_Columns.Size")));
            this._Columns.StandAloneMode = true;
            this._Columns.TabIndex = ((int)(resources.GetObject("_Columns.TabIndex")));
            this._Columns.Visible = ((bool)(resources.GetObject("_Columns.Visible")));
            // 
            // _Rows
            // 
            this._Rows.AccessibleDescription = resources.GetString("_Rows.AccessibleDescription");
            this._Rows.AccessibleName = resources.GetString("_Rows.AccessibleName");
            this._Rows.AddButtonText = resources.GetString("_Rows.AddButtonText");
            this._Rows.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_Rows.Anchor")));
            this._Rows.AutoScroll = ((bool)(resources.GetObject("_Rows.AutoScroll")));
            this._Rows.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_Rows.AutoScrollMargin")));
            this._Rows.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_Rows.AutoScrollMinSize")));
            this._Rows.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_Rows.BackgroundImage")));
            this._Rows.DisplayVariableProperties = false;
            this._Rows.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_Rows.Dock")));
            this._Rows.Enabled = ((bool)(resources.GetObject("_Rows.Enabled")));
            this._Rows.Font = ((System.Drawing.Font)(resources.GetObject("_Rows.Font")));
            this._Rows.HintTextForEmptyList = resources.GetString("_Rows.HintTextForEmptyList");
            this._Rows.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_Rows.ImeMode")));
            this._Rows.Label = resources.GetString("_Rows.Label");
            this._Rows.Location = ((System.Drawing.Point)(resources.GetObject("_Rows.Location")));
            this._Rows.Name = "_Rows";
            this._Rows.Order = null;
            this._Rows.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_Rows.RightToLeft")));
            this._Rows.ShowHintTextForEmptyList = true;
            this._Rows.ShowRoleIcon = true;
            this._Rows.Size = ((System.Drawing.Size)(resources.GetObject("_Rows.Size")));
            this._Rows.StandAloneMode = true;
            this._Rows.TabIndex = ((int)(resources.GetObject("_Rows.TabIndex")));
            this._Rows.Visible = ((bool)(resources.GetObject("_Rows.Visible")));
            // 
            // _Pages
            // 
            this._Pages.AccessibleDescription = resources.GetString("_Pages.AccessibleDescription");
            this._Pages.AccessibleName = resources.GetString("_Pages.AccessibleName");
            this._Pages.AddButtonText = resources.GetString("_Pages.AddButtonText");
            this._Pages.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_Pages.Anchor")));
            this._Pages.AutoScroll = ((bool)(resources.GetObject("_Pages.AutoScroll")));
            this._Pages.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_Pages.AutoScrollMargin")));
            this._Pages.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_Pages.AutoScrollMinSize")));
            this._Pages.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_Pages.BackgroundImage")));
            this._Pages.DisplayVariableProperties = false;
            this._Pages.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_Pages.Dock")));
            this._Pages.Enabled = ((bool)(resources.GetObject("_Pages.Enabled")));
            this._Pages.Font = ((System.Drawing.Font)(resources.GetObject("_Pages.Font")));
            this._Pages.HintTextForEmptyList = resources.GetString("_Pages.HintTextForEmptyList");
            this._Pages.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_Pages.ImeMode")));
            this._Pages.Label = resources.GetString("_Pages.Label");
            this._Pages.Location = ((System.Drawing.Point)(resources.GetObject("_Pages.Location")));
            this._Pages.Name = "_Pages";
            this._Pages.Order = null;
            this._Pages.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_Pages.RightToLeft")));
            this._Pages.ShowHintTextForEmptyList = true;
            this._Pages.ShowRoleIcon = true;
            this._Pages.Size = ((System.Drawing.Size)(resources.GetObject("_Pages.Size")));
            this._Pages.StandAloneMode = true;
            this._Pages.TabIndex = ((int)(resources.GetObject("_Pages.TabIndex")));
            this._Pages.Visible = ((bool)(resources.GetObject("_Pages.Visible")));
            // 
            // _PreviewPanel
            // 
            this._PreviewPanel.AccessibleDescription = resources.GetString("_PreviewPanel.AccessibleDescription");
            this._PreviewPanel.AccessibleName = resources.GetString("_PreviewPanel.AccessibleName");
            this._PreviewPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_PreviewPanel.Anchor")));
            this._PreviewPanel.AutoScroll = ((bool)(resources.GetObject("_PreviewPanel.AutoScroll")));
            this._PreviewPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_PreviewPanel.AutoScrollMargin")));
            this._PreviewPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_PreviewPanel.AutoScrollMinSize")));
            this._PreviewPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_PreviewPanel.BackgroundImage")));
            this._PreviewPanel.Controls.Add(this._PreviewBitmap);
            this._PreviewPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_PreviewPanel.Dock")));
            this._PreviewPanel.Enabled = ((bool)(resources.GetObject("_PreviewPanel.Enabled")));
            this._PreviewPanel.Font = ((System.Drawing.Font)(resources.GetObject("_PreviewPanel.Font")));
            this._PreviewPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_PreviewPanel.ImeMode")));
            this._PreviewPanel.Location = ((System.Drawing.Point)(resources.GetObject("_PreviewPanel.Location")));
            this._PreviewPanel.Name = "_PreviewPanel";
            this._PreviewPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_PreviewPanel.RightToLeft")));
            this._PreviewPanel.Size = ((System.Drawing.Size)(resources.GetObject("_PreviewPanel.Size")));
            this._PreviewPanel.TabIndex = ((int)(resources.GetObject("_PreviewPanel.TabIndex")));
            this._PreviewPanel.Text = resources.GetString("_PreviewPanel.Text");
            this._PreviewPanel.Visible = ((bool)(resources.GetObject("_PreviewPanel.Visible")));
            // 
            // _PreviewBitmap
            // 
            this._PreviewBitmap.AccessibleDescription = resources.GetString("_PreviewBitmap.AccessibleDescription");
            this._PreviewBitmap.AccessibleName = resources.GetString("_PreviewBitmap.AccessibleName");
            this._PreviewBitmap.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_PreviewBitmap.Anchor")));
            this._PreviewBitmap.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_PreviewBitmap.BackgroundImage")));
            this._PreviewBitmap.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_PreviewBitmap.Dock")));
            this._PreviewBitmap.Enabled = ((bool)(resources.GetObject("_PreviewBitmap.Enabled")));
            this._PreviewBitmap.Font = ((System.Drawing.Font)(resources.GetObject("_PreviewBitmap.Font")));
            this._PreviewBitmap.Image = ((System.Drawing.Image)(resources.GetObject("_PreviewBitmap.Image")));
            this._PreviewBitmap.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_PreviewBitmap.ImeMode")));
            this._PreviewBitmap.Location = ((System.Drawing.Point)(resources.GetObject("_PreviewBitmap.Location")));
            this._PreviewBitmap.Name = "_PreviewBitmap";
            this._PreviewBitmap.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_PreviewBitmap.RightToLeft")));
            this._PreviewBitmap.Size = ((System.Drawing.Size)(resources.GetObject("_PreviewBitmap.Size")));
            this._PreviewBitmap.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("_PreviewBitmap.SizeMode")));
            this._PreviewBitmap.TabIndex = ((int)(resources.GetObject("_PreviewBitmap.TabIndex")));
            this._PreviewBitmap.TabStop = false;
            this._PreviewBitmap.Text = resources.GetString("_PreviewBitmap.Text");
            this._PreviewBitmap.Visible = ((bool)(resources.GetObject("_PreviewBitmap.Visible")));
            // 
            // _InfoIcon
            // 
            this._InfoIcon.AccessibleDescription = resources.GetString("_InfoIcon.AccessibleDescription");
            this._InfoIcon.AccessibleName = resources.GetString("_InfoIcon.AccessibleName");
            this._InfoIcon.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_InfoIcon.Anchor")));
            this._InfoIcon.AutoScroll = ((bool)(resources.GetObject("_InfoIcon.AutoScroll")));
            this._InfoIcon.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_InfoIcon.AutoScrollMargin")));
            this._InfoIcon.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_InfoIcon.AutoScrollMinSize")));
            this._InfoIcon.BackColor = System.Drawing.SystemColors.Control;
            this._InfoIcon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_InfoIcon.BackgroundImage")));
            this._InfoIcon.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_InfoIcon.Dock")));
            this._InfoIcon.Enabled = ((bool)(resources.GetObject("_InfoIcon.Enabled")));
            this._InfoIcon.Font = ((System.Drawing.Font)(resources.GetObject("_InfoIcon.Font")));
            this._InfoIcon.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_InfoIcon.ImeMode")));
            this._InfoIcon.Location = ((System.Drawing.Point)(resources.GetObject("_InfoIcon.Location")));
            this._InfoIcon.Name = "_InfoIcon";
            this._InfoIcon.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_InfoIcon.RightToLeft")));
            this._InfoIcon.Size = ((System.Drawing.Size)(resources.GetObject("_InfoIcon.Size")));
            this._InfoIcon.TabIndex = ((int)(resources.GetObject("_InfoIcon.TabIndex")));
            this._InfoIcon.Visible = ((bool)(resources.GetObject("_InfoIcon.Visible")));
            // 
            // _MoreDimensions
            // 
            this._MoreDimensions.AccessibleDescription = resources.GetString("_MoreDimensions.AccessibleDescription");
            this._MoreDimensions.AccessibleName = resources.GetString("_MoreDimensions.AccessibleName");
            this._MoreDimensions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_MoreDimensions.Anchor")));
            this._MoreDimensions.AutoScroll = ((bool)(resources.GetObject("_MoreDimensions.AutoScroll")));
            this._MoreDimensions.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_MoreDimensions.AutoScrollMargin")));
            this._MoreDimensions.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_MoreDimensions.AutoScrollMinSize")));
            this._MoreDimensions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_MoreDimensions.BackgroundImage")));
            this._MoreDimensions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_MoreDimensions.Dock")));
            this._MoreDimensions.Enabled = ((bool)(resources.GetObject("_MoreDimensions.Enabled")));
            this._MoreDimensions.Font = ((System.Drawing.Font)(resources.GetObject("_MoreDimensions.Font")));
            this._MoreDimensions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_MoreDimensions.ImeMode")));
            this._MoreDimensions.Location = ((System.Drawing.Point)(resources.GetObject("_MoreDimensions.Location")));
            this._MoreDimensions.Name = "_MoreDimensions";
            this._MoreDimensions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_MoreDimensions.RightToLeft")));
            this._MoreDimensions.Size = ((System.Drawing.Size)(resources.GetObject("_MoreDimensions.Size")));
            this._MoreDimensions.TabIndex = ((int)(resources.GetObject("_MoreDimensions.TabIndex")));
            this._MoreDimensions.TabStop = false;
            this._MoreDimensions.Text = resources.GetString("_MoreDimensions.Text");
            this._MoreDimensions.Visible = ((bool)(resources.GetObject("_MoreDimensions.Visible")));
            // 
            // label1
            // 
            this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
            this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
            this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
            this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
            this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
            this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
            this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
            this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
            this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
            this.label1.Name = "label1";
            this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
            this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
            this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
            this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
            // 
            // ClassVarsPage
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.label1);
            this.Controls.Add(this._MoreDimensions);
            this.Controls.Add(this._InfoIcon);
            this.Controls.Add(this._PreviewPanel);
            this.Controls.Add(this._Pages);
            this.Controls.Add(this._Rows);
            this.Controls.Add(this._Columns);
            this.Controls.Add(this.garretraButton1);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ClassVarsPage";
            this.PageDescription = resources.GetString("$this.PageDescription");
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Title = resources.GetString("$this.Title");
            this._PreviewPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Event Handlers

        private void garretraButton1_Click(object sender, System.EventArgs e)
        {
            ModalPopup modalPopup = new ModalPopup();
            MoreOptionsDlg mod = new MoreOptionsDlg();

            modalPopup.Model = base.Model;
            modalPopup.Text = "Test";
            modalPopup.Panel = mod;
            modalPopup.MinimumSize = new Size(300, 550);
            modalPopup.MaximumSize = new Size(350, 550);
            // ShowDialog blocks until the popup closes, so the refresh and state-change call below
            // run only after the user has finished with the options dialog.
            modalPopup.ShowDialog(this);

            Model.ForceCodeWindowRefresh();

            ((SummaryTablesModel)Model).WizardProp_StateChanged(this, new TaskSDK.StateChangedEventArgs());
        }

      protected override void OnModelChanged(EventArgs e)
      {
         base.OnModelChanged (e);
         // With no model, only the three role controls are unbound; the info icon and label keep
         // whatever property they last had.
         if (Model != null)
         {
            _Columns.Property = (TaskStateObject)Model.State.Roles["RoleColumn"];
            _Rows.Property = (TaskStateObject)Model.State.Roles["RoleRow"];
            _Pages.Property = (TaskStateObject)Model.State.Roles["RolePageBY"];

            _InfoIcon.Property = (TaskStateObject)Model.State.Properties["PropInfoPic2"];
            _MoreDimensions.Property = (TaskStateObject)Model.State.Properties["PropOppositeDimensionText"];

            _InfoIcon.AddPicture((Image)Images.GetIconAsBitmap(Images.IMAGEID.STUDIONOTICE, 32, 32), (TaskStateObject)Model.State.Properties["PropInfoPic"]);
         }
         else
         {
            _Columns.Property = null;
            _Rows.Property = null;
            _Pages.Property = null;
         }
      }

        private void SummaryTablesModel_PreviewEvent(object sender, PreviewChangedEventArgs pv)
        {
            // Because the event is static, this page shows the preview from any model that raises
            // it.
            _PreviewBitmap.Image = pv.Preview;
        }

        //For validation checking
        //Is the page a valid page?
        public override void OnDismissing(PageDismissingEventArgs e)
        {
            // Cancelling the wizard always succeeds without any validation.
            if (e.Navigation == eNavigationType.Cancel)
                return;
            
            // The page passes this check if either role holds at least one variable; for example,
            // zero RoleCLASS variables and two RoleVAR variables is accepted.
            if (((TaskStateObjectCollection)(Model.State.Roles["RoleCLASS"].Variables)).Count == 0 && ((TaskStateObjectCollection)(Model.State.Roles["RoleVAR"].Variables)).Count == 0 )
            {
                //Not valid
                e.Cancel = true;
                e.CancelMessage = Model.Translatable.GetString("GARRETRACodeValidity_Reason_OneOfTwoNeeded");
            }

            // This check runs only after the first one passes, so it never overwrites the first
            // cancel message; when PropMoreDimensions is false, the message is set but navigation
            // proceeds.
            if (!e.Cancel)
            {
                PropertyBool moreDims = Model.State.Properties["PropMoreDimensions"] as PropertyBool;
                e.CancelMessage = Model.Translatable.GetString("Reason.MoreDims");
                e.Cancel = moreDims.Value;
            }
        }
        #endregion
    }
}
