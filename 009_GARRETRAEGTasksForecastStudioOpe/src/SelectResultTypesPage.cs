/*
 * Builds a wizard page where the user picks result types from a check list bound to the task's
 * "polResultType" option list, with a description label for each of seven options.
 * InitializeComponent creates the controls and loads their layout and text from the resources for
 * this type. When the model is set, OnModelChanged binds each control to a named property of the
 * model's state, and unbinds them all when the model becomes null. UpdateControlProperties then
 * links each description label to its option in the check list. That step reads
 * Model.State.Properties without a null check, so it depends on a model already being present.
 */
#region Import Namespaces

using System;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.SharedUI;


using GARRETRA.Shared.AddIns;
using GARRETRA.EG.Utilities;

#endregion

namespace GARRETRA.EG.Tasks.ForecastStudioOpen
{
    /// <summary>
    /// Summary description for SelectResultTypesPage.
    /// </summary>
    public class SelectResultTypesPage : GARRETRA.EG.Tasks.TaskSDK.TaskWizardPage
    {
        /// <summary>
        /// The check list is set in the designer to check an item on click when controls are linked
        /// to items, and to update linked controls on change.
        /// </summary>
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckListBox garretraCheckListBox1;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel garretraLabel1;
        /// <summary>
        /// Seven description labels, one for each option key FP, FT, MST, MPET, CT, SFT and FST.
        /// Each is bound to its own description property and linked to the matching check list
        /// item.
        /// </summary>
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel saslblDescriptionFP;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel saslblDescriptionFT;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel saslblDescriptionMST;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel saslblDescriptionMPET;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel saslblDescriptionCT;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel saslblDescriptionSFT;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel saslblDescriptionFST;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel garretraLabel2;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        public SelectResultTypesPage()
        {
            // Every control field stays null until this call, so it must run before OnModelChanged
            // assigns their Property values.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Child components are released only when disposing is true; the base call runs in
            // both cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SelectResultTypesPage));
            this.garretraCheckListBox1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckListBox();
            this.garretraLabel1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.saslblDescriptionFP = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.saslblDescriptionFT = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.saslblDescriptionMST = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.saslblDescriptionMPET = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.saslblDescriptionCT = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.saslblDescriptionSFT = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.saslblDescriptionFST = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.garretraLabel2 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.SuspendLayout();
            // 
            // garretraCheckListBox1
            // 
            this.garretraCheckListBox1.AccessibleDescription = resources.GetString("garretraCheckListBox1.AccessibleDescription");
            this.garretraCheckListBox1.AccessibleName = resources.GetString("garretraCheckListBox1.AccessibleName");
            this.garretraCheckListBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckListBox1.Anchor")));
            this.garretraCheckListBox1.AutoScroll = ((bool)(resources.GetObject("garretraCheckListBox1.AutoScroll")));
            this.garretraCheckListBox1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckListBox1.AutoScrollMargin")));
            this.garretraCheckListBox1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckListBox1.AutoScrollMinSize")));
            this.garretraCheckListBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckListBox1.BackgroundImage")));
            this.garretraCheckListBox1.CheckOnClickWhenControlsAssociatedWithItems = true;
            this.garretraCheckListBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckListBox1.Dock")));
            this.garretraCheckListBox1.Enabled = ((bool)(resources.GetObject("garretraCheckListBox1.Enabled")));
            this.garretraCheckListBox1.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckListBox1.Font")));
            this.garretraCheckListBox1.HintTextForEmptyList = resources.GetString("garretraCheckListBox1.HintTextForEmptyList");
            this.garretraCheckListBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckListBox1.ImeMode")));
            this.garretraCheckListBox1.ItemControlsUpdateBehavior = GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckListBox.ItemControlsUpdateType.OnChange;
            this.garretraCheckListBox1.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckListBox1.Location")));
            this.garretraCheckListBox1.Name = "garretraCheckListBox1";
            this.garretraCheckListBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckListBox1.RightToLeft")));
            this.garretraCheckListBox1.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckListBox1.Size")));
            this.garretraCheckListBox1.TabIndex = ((int)(resources.GetObject("garretraCheckListBox1.TabIndex")));
            this.garretraCheckListBox1.UseStandardContextHelp = false;
            this.garretraCheckListBox1.Visible = ((bool)(resources.GetObject("garretraCheckListBox1.Visible")));
            // 
            // garretraLabel1
            // 
            this.garretraLabel1.AccessibleDescription = resources.GetString("garretraLabel1.AccessibleDescription");
            this.garretraLabel1.AccessibleName = resources.GetString("garretraLabel1.AccessibleName");
            this.garretraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraLabel1.Anchor")));
            this.garretraLabel1.AutoScroll = ((bool)(resources.GetObject("garretraLabel1.AutoScroll")));
            this.garretraLabel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraLabel1.AutoScrollMargin")));
            this.garretraLabel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraLabel1.AutoScrollMinSize")));
            this.garretraLabel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraLabel1.BackgroundImage")));
            this.garretraLabel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraLabel1.Dock")));
            this.garretraLabel1.Enabled = ((bool)(resources.GetObject("garretraLabel1.Enabled")));
            this.garretraLabel1.Font = ((System.Drawing.Font)(resources.GetObject("garretraLabel1.Font")));
            this.garretraLabel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraLabel1.ImeMode")));
            this.garretraLabel1.Location = ((System.Drawing.Point)(resources.GetObject("garretraLabel1.Location")));
            this.garretraLabel1.Name = "garretraLabel1";
            this.garretraLabel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraLabel1.RightToLeft")));
            this.garretraLabel1.Size = ((System.Drawing.Size)(resources.GetObject("garretraLabel1.Size")));
            this.garretraLabel1.TabIndex = ((int)(resources.GetObject("garretraLabel1.TabIndex")));
            this.garretraLabel1.TabStop = false;
            this.garretraLabel1.Text = resources.GetString("garretraLabel1.Text");
            this.garretraLabel1.Visible = ((bool)(resources.GetObject("garretraLabel1.Visible")));
            // 
            // saslblDescriptionFP
            // 
            this.saslblDescriptionFP.AccessibleDescription = resources.GetString("saslblDescriptionFP.AccessibleDescription");
            this.saslblDescriptionFP.AccessibleName = resources.GetString("saslblDescriptionFP.AccessibleName");
            this.saslblDescriptionFP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("saslblDescriptionFP.Anchor")));
            this.saslblDescriptionFP.AutoScroll = ((bool)(resources.GetObject("saslblDescriptionFP.AutoScroll")));
            this.saslblDescriptionFP.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("saslblDescriptionFP.AutoScrollMargin")));
            this.saslblDescriptionFP.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("saslblDescriptionFP.AutoScrollMinSize")));
            this.saslblDescriptionFP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("saslblDescriptionFP.BackgroundImage")));
            this.saslblDescriptionFP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("saslblDescriptionFP.Dock")));
            this.saslblDescriptionFP.Enabled = ((bool)(resources.GetObject("saslblDescriptionFP.Enabled")));
            this.saslblDescriptionFP.Font = ((System.Drawing.Font)(resources.GetObject("saslblDescriptionFP.Font")));
            this.saslblDescriptionFP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("saslblDescriptionFP.ImeMode")));
            this.saslblDescriptionFP.Location = ((System.Drawing.Point)(resources.GetObject("saslblDescriptionFP.Location")));
            this.saslblDescriptionFP.Name = "saslblDescriptionFP";
            this.saslblDescriptionFP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("saslblDescriptionFP.RightToLeft")));
            this.saslblDescriptionFP.Size = ((System.Drawing.Size)(resources.GetObject("saslblDescriptionFP.Size")));
            this.saslblDescriptionFP.TabIndex = ((int)(resources.GetObject("saslblDescriptionFP.TabIndex")));
            this.saslblDescriptionFP.TabStop = false;
            this.saslblDescriptionFP.Text = resources.GetString("saslblDescriptionFP.Text");
            this.saslblDescriptionFP.Visible = ((bool)(resources.GetObject("saslblDescriptionFP.Visible")));
            // 
            // saslblDescriptionFT
            // 
            this.saslblDescriptionFT.AccessibleDescription = resources.GetString("saslblDescriptionFT.AccessibleDescription");
            this.saslblDescriptionFT.AccessibleName = resources.GetString("saslblDescriptionFT.AccessibleName");
            this.saslblDescriptionFT.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("saslblDescriptionFT.Anchor")));
            this.saslblDescriptionFT.AutoScroll = ((bool)(resources.GetObject("saslblDescriptionFT.AutoScroll")));
            this.saslblDescriptionFT.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("saslblDescriptionFT.AutoScrollMargin")));
            this.saslblDescriptionFT.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("saslblDescriptionFT.AutoScrollMinSize")));
            this.saslblDescriptionFT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("saslblDescriptionFT.BackgroundImage")));
            this.saslblDescriptionFT.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("saslblDescriptionFT.Dock")));
            this.saslblDescriptionFT.Enabled = ((bool)(resources.GetObject("saslblDescriptionFT.Enabled")));
            this.saslblDescriptionFT.Font = ((System.Drawing.Font)(resources.GetObject("saslblDescriptionFT.Font")));
            this.saslblDescriptionFT.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("saslblDescriptionFT.ImeMode")));
            this.saslblDescriptionFT.Location = ((System.Drawing.Point)(resources.GetObject("saslblDescriptionFT.Location")));
            this.saslblDescriptionFT.Name = "saslblDescriptionFT";
            this.saslblDescriptionFT.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("saslblDescriptionFT.RightToLeft")));
            this.saslblDescriptionFT.Size = ((System.Drawing.Size)(resources.GetObject("saslblDescriptionFT.Size")));
            this.saslblDescriptionFT.TabIndex = ((int)(resources.GetObject("saslblDescriptionFT.TabIndex")));
            this.saslblDescriptionFT.TabStop = false;
            this.saslblDescriptionFT.Text = resources.GetString("saslblDescriptionFT.Text");
            this.saslblDescriptionFT.Visible = ((bool)(resources.GetObject("saslblDescriptionFT.Visible")));
            // 
            // saslblDescriptionMST
            // 
            this.saslblDescriptionMST.AccessibleDescription = resources.GetString("saslblDescriptionMST.AccessibleDescription");
            this.saslblDescriptionMST.AccessibleName = resources.GetString("saslblDescriptionMST.AccessibleName");
            this.saslblDescriptionMST.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("saslblDescriptionMST.Anchor")));
            this.saslblDescriptionMST.AutoScroll = ((bool)(resources.GetObject("saslblDescriptionMST.AutoScroll")));
            this.saslblDescriptionMST.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("saslblDescriptionMST.AutoScrollMargin")));
            this.saslblDescriptionMST.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("saslblDescriptionMST.AutoScrollMinSize")));
            this.saslblDescriptionMST.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("saslblDescriptionMST.BackgroundImage")));
            this.saslblDescriptionMST.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("saslblDescriptionMST.Dock")));
            this.saslblDescriptionMST.Enabled = ((bool)(resources.GetObject("saslblDescriptionMST.Enabled")));
            this.saslblDescriptionMST.Font = ((System.Drawing.Font)(resources.GetObject("saslblDescriptionMST.Font")));
            this.saslblDescriptionMST.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("saslblDescriptionMST.ImeMode")));
            this.saslblDescriptionMST.Location = ((System.Drawing.Point)(resources.GetObject("saslblDescriptionMST.Location")));
            this.saslblDescriptionMST.Name = "saslblDescriptionMST";
            this.saslblDescriptionMST.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("saslblDescriptionMST.RightToLeft")));
            this.saslblDescriptionMST.Size = ((System.Drawing.Size)(resources.GetObject("saslblDescriptionMST.Size")));
            this.saslblDescriptionMST.TabIndex = ((int)(resources.GetObject("saslblDescriptionMST.TabIndex")));
            this.saslblDescriptionMST.TabStop = false;
            this.saslblDescriptionMST.Text = resources.GetString("saslblDescriptionMST.Text");
            this.saslblDescriptionMST.Visible = ((bool)(resources.GetObject("saslblDescriptionMST.Visible")));
            // 
            // saslblDescriptionMPET
            // 
            this.saslblDescriptionMPET.AccessibleDescription = resources.GetString("saslblDescriptionMPET.AccessibleDescription");
            this.saslblDescriptionMPET.AccessibleName = resources.GetString("saslblDescriptionMPET.AccessibleName");
            this.saslblDescriptionMPET.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("saslblDescriptionMPET.Anchor")));
            this.saslblDescriptionMPET.AutoScroll = ((bool)(resources.GetObject("saslblDescriptionMPET.AutoScroll")));
            this.saslblDescriptionMPET.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("saslblDescriptionMPET.AutoScrollMargin")));
            this.saslblDescriptionMPET.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("saslblDescriptionMPET.AutoScrollMinSize")));
            this.saslblDescriptionMPET.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("saslblDescriptionMPET.BackgroundImage")));
            this.saslblDescriptionMPET.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("saslblDescriptionMPET.Dock")));
            this.saslblDescriptionMPET.Enabled = ((bool)(resources.GetObject("saslblDescriptionMPET.Enabled")));
            this.saslblDescriptionMPET.Font = ((System.Drawing.Font)(resources.GetObject("saslblDescriptionMPET.Font")));
            this.saslblDescriptionMPET.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("saslblDescriptionMPET.ImeMode")));
            this.saslblDescriptionMPET.Location = ((System.Drawing.Point)(resources.GetObject("saslblDescriptionMPET.Location")));
            this.saslblDescriptionMPET.Name = "saslblDescriptionMPET";
            this.saslblDescriptionMPET.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("saslblDescriptionMPET.RightToLeft")));
            this.saslblDescriptionMPET.Size = ((System.Drawing.Size)(resources.GetObject("saslblDescriptionMPET.Size")));
            this.saslblDescriptionMPET.TabIndex = ((int)(resources.GetObject("saslblDescriptionMPET.TabIndex")));
            this.saslblDescriptionMPET.TabStop = false;
            this.saslblDescriptionMPET.Text = resources.GetString("saslblDescriptionMPET.Text");
            this.saslblDescriptionMPET.Visible = ((bool)(resources.GetObject("saslblDescriptionMPET.Visible")));
            // 
            // saslblDescriptionCT
            // 
            this.saslblDescriptionCT.AccessibleDescription = resources.GetString("saslblDescriptionCT.AccessibleDescription");
            this.saslblDescriptionCT.AccessibleName = resources.GetString("saslblDescriptionCT.AccessibleName");
            this.saslblDescriptionCT.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("saslblDescriptionCT.Anchor")));
            this.saslblDescriptionCT.AutoScroll = ((bool)(resources.GetObject("saslblDescriptionCT.AutoScroll")));
            this.saslblDescriptionCT.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("saslblDescriptionCT.AutoScrollMargin")));
            this.saslblDescriptionCT.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("saslblDescriptionCT.AutoScrollMinSize")));
            this.saslblDescriptionCT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("saslblDescriptionCT.BackgroundImage")));
            this.saslblDescriptionCT.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("saslblDescriptionCT.Dock")));
            this.saslblDescriptionCT.Enabled = ((bool)(resources.GetObject("saslblDescriptionCT.Enabled")));
            this.saslblDescriptionCT.Font = ((System.Drawing.Font)(resources.GetObject("saslblDescriptionCT.Font")));
            this.saslblDescriptionCT.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("saslblDescriptionCT.ImeMode")));
            this.saslblDescriptionCT.Location = ((System.Drawing.Point)(resources.GetObject("saslblDescriptionCT.Location")));
            this.saslblDescriptionCT.Name = "saslblDescriptionCT";
            this.saslblDescriptionCT.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("saslblDescriptionCT.RightToLeft")));
            this.saslblDescriptionCT.Size = ((System.Drawing.Size)(resources.GetObject("saslblDescriptionCT.Size")));
            this.saslblDescriptionCT.TabIndex = ((int)(resources.GetObject("saslblDescriptionCT.TabIndex")));
            this.saslblDescriptionCT.TabStop = false;
            this.saslblDescriptionCT.Text = resources.GetString("saslblDescriptionCT.Text");
            this.saslblDescriptionCT.Visible = ((bool)(resources.GetObject("saslblDescriptionCT.Visible")));
            // 
            // saslblDescriptionSFT
            // 
            this.saslblDescriptionSFT.AccessibleDescription = resources.GetString("saslblDescriptionSFT.AccessibleDescription");
            this.saslblDescriptionSFT.AccessibleName = resources.GetString("saslblDescriptionSFT.AccessibleName");
            this.saslblDescriptionSFT.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("saslblDescriptionSFT.Anchor")));
            this.saslblDescriptionSFT.AutoScroll = ((bool)(resources.GetObject("saslblDescriptionSFT.AutoScroll")));
            this.saslblDescriptionSFT.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("saslblDescriptionSFT.AutoScrollMargin")));
            this.saslblDescriptionSFT.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("saslblDescriptionSFT.AutoScrollMinSize")));
            this.saslblDescriptionSFT.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("saslblDescriptionSFT.BackgroundImage")));
            this.saslblDescriptionSFT.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("saslblDescriptionSFT.Dock")));
            this.saslblDescriptionSFT.Enabled = ((bool)(resources.GetObject("saslblDescriptionSFT.Enabled")));
            this.saslblDescriptionSFT.Font = ((System.Drawing.Font)(resources.GetObject("saslblDescriptionSFT.Font")));
            this.saslblDescriptionSFT.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("saslblDescriptionSFT.ImeMode")));
            this.saslblDescriptionSFT.Location = ((System.Drawing.Point)(resources.GetObject("saslblDescriptionSFT.Location")));
            this.saslblDescriptionSFT.Name = "saslblDescriptionSFT";
            this.saslblDescriptionSFT.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("saslblDescriptionSFT.RightToLeft")));
            this.saslblDescriptionSFT.Size = ((System.Drawing.Size)(resources.GetObject("saslblDescriptionSFT.Size")));
            this.saslblDescriptionSFT.TabIndex = ((int)(resources.GetObject("saslblDescriptionSFT.TabIndex")));
            this.saslblDescriptionSFT.TabStop = false;
            this.saslblDescriptionSFT.Text = resources.GetString("saslblDescriptionSFT.Text");
            this.saslblDescriptionSFT.Visible = ((bool)(resources.GetObject("saslblDescriptionSFT.Visible")));
            // 
            // saslblDescriptionFST
            // 
            this.saslblDescriptionFST.AccessibleDescription = resources.GetString("saslblDescriptionFST.AccessibleDescription");
            this.saslblDescriptionFST.AccessibleName = resources.GetString("saslblDescriptionFST.AccessibleName");
            this.saslblDescriptionFST.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("saslblDescriptionFST.Anchor")));
            this.saslblDescriptionFST.AutoScroll = ((bool)(resources.GetObject("saslblDescriptionFST.AutoScroll")));
            this.saslblDescriptionFST.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("saslblDescriptionFST.AutoScrollMargin")));
            this.saslblDescriptionFST.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("saslblDescriptionFST.AutoScrollMinSize")));
            this.saslblDescriptionFST.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("saslblDescriptionFST.BackgroundImage")));
            this.saslblDescriptionFST.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("saslblDescriptionFST.Dock")));
            this.saslblDescriptionFST.Enabled = ((bool)(resources.GetObject("saslblDescriptionFST.Enabled")));
            this.saslblDescriptionFST.Font = ((System.Drawing.Font)(resources.GetObject("saslblDescriptionFST.Font")));
            this.saslblDescriptionFST.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("saslblDescriptionFST.ImeMode")));
            this.saslblDescriptionFST.Location = ((System.Drawing.Point)(resources.GetObject("saslblDescriptionFST.Location")));
            this.saslblDescriptionFST.Name = "saslblDescriptionFST";
            this.saslblDescriptionFST.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("saslblDescriptionFST.RightToLeft")));
            this.saslblDescriptionFST.Size = ((System.Drawing.Size)(resources.GetObject("saslblDescriptionFST.Size")));
            this.saslblDescriptionFST.TabIndex = ((int)(resources.GetObject("saslblDescriptionFST.TabIndex")));
            this.saslblDescriptionFST.TabStop = false;
            this.saslblDescriptionFST.Text = resources.GetString("saslblDescriptionFST.Text");
            this.saslblDescriptionFST.Visible = ((bool)(resources.GetObject("saslblDescriptionFST.Visible")));
            // 
            // garretraLabel2
            // 
            this.garretraLabel2.AccessibleDescription = resources.GetString("garretraLabel2.AccessibleDescription");
            this.garretraLabel2.AccessibleName = resources.GetString("garretraLabel2.AccessibleName");
            this.garretraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraLabel2.Anchor")));
            this.garretraLabel2.AutoScroll = ((bool)(resources.GetObject("garretraLabel2.AutoScroll")));
            this.garretraLabel2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraLabel2.AutoScrollMargin")));
            this.garretraLabel2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraLabel2.AutoScrollMinSize")));
            this.garretraLabel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraLabel2.BackgroundImage")));
            this.garretraLabel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraLabel2.Dock")));
            this.garretraLabel2.Enabled = ((bool)(resources.GetObject("garretraLabel2.Enabled")));
            this.garretraLabel2.Font = ((System.Drawing.Font)(resources.GetObject("garretraLabel2.Font")));
            this.garretraLabel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraLabel2.ImeMode")));
            this.garretraLabel2.Location = ((System.Drawing.Point)(resources.GetObject("garretraLabel2.Location")));
            this.garretraLabel2.Name = "garretraLabel2";
            this.garretraLabel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraLabel2.RightToLeft")));
            this.garretraLabel2.Size = ((System.Drawing.Size)(resources.GetObject("garretraLabel2.Size")));
            this.garretraLabel2.TabIndex = ((int)(resources.GetObject("garretraLabel2.TabIndex")));
            this.garretraLabel2.TabStop = false;
            this.garretraLabel2.Text = resources.GetString("garretraLabel2.Text");
            this.garretraLabel2.Visible = ((bool)(resources.GetObject("garretraLabel2.Visible")));
            // 
            // SelectResultTypesPage
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.garretraLabel2);
            this.Controls.Add(this.saslblDescriptionFST);
            this.Controls.Add(this.saslblDescriptionSFT);
            this.Controls.Add(this.saslblDescriptionCT);
            this.Controls.Add(this.saslblDescriptionMPET);
            this.Controls.Add(this.saslblDescriptionMST);
            this.Controls.Add(this.saslblDescriptionFT);
            this.Controls.Add(this.saslblDescriptionFP);
            this.Controls.Add(this.garretraLabel1);
            this.Controls.Add(this.garretraCheckListBox1);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "SelectResultTypesPage";
            this.PageDescription = resources.GetString("$this.PageDescription");
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Title = resources.GetString("$this.Title");
            this.ResumeLayout(false);

        }
        #endregion

        protected override void OnModelChanged(EventArgs e)
        {
            // Base handling runs first, and the page then reads Model to decide whether to bind or
            // unbind.
            base.OnModelChanged (e);
            if (Model != null)
            {
                GARRETRA.EG.Tasks.TaskSDK.PropertyCollection Properties = Model.State.Properties;

                // The list box and garretraLabel2 are both bound to the same "polResultType" option
                // list, so a change to the selection is seen by both.
                this.garretraCheckListBox1.Property = (TaskStateObject) Properties["polResultType"];

                this.garretraLabel2.Property = (TaskStateObject) Properties["polResultType"];

                // The property keys pair with the option keys used in UpdateControlProperties; for
                // example, propDescriptionFP goes with option FP.
                this.saslblDescriptionFP.Property  = (TaskStateObject)Properties["propDescriptionFP"];
                this.saslblDescriptionFT.Property  = (TaskStateObject)Properties["propDescriptionFT"];
                this.saslblDescriptionMST.Property = (TaskStateObject)Properties["propDescriptionMST"];
                this.saslblDescriptionMPET.Property = (TaskStateObject)Properties["propDescriptionMPET"];
                this.saslblDescriptionCT.Property = (TaskStateObject)Properties["propDescriptionCT"];
                this.saslblDescriptionSFT.Property = (TaskStateObject)Properties["propDescriptionSFT"];
                this.saslblDescriptionFST.Property = (TaskStateObject)Properties["propDescriptionFST"];
            }
            else
            {
                // Unset all property settings if the model is changed to null
                this.garretraCheckListBox1.Property = null;

                this.garretraLabel2.Property = null;

                this.saslblDescriptionFP.Property = null;
                this.saslblDescriptionFT.Property = null;
                this.saslblDescriptionMST.Property = null;
                this.saslblDescriptionMPET.Property = null;
                this.saslblDescriptionCT.Property = null;
                this.saslblDescriptionSFT.Property = null;
                this.saslblDescriptionFST.Property = null;
           }
        }

        /// <summary>
        /// Links each option of "polResultType" to the label that describes it, so the check list
        /// can drive those labels.
        /// </summary>
        protected override void UpdateControlProperties()
        {
            try
            {
                // setup the context list for the checkbox with the label descriptions
                GARRETRA.EG.Tasks.TaskSDK.PropertyCollection Properties = Model.State.Properties;
                // This is the same option list the check list is bound to, so the Options keys
                // below match its items.
                GARRETRA.EG.Tasks.TaskSDK.PropertyOptionList multipleOptions = Properties.GetPropertyOptionList("polResultType");

                // If a key is missing from Options or Model is null, the exception goes to the
                // catch below. Any pairings made before the failing call stay in place.
                this.garretraCheckListBox1.AddControlForItem((TaskStateObject)multipleOptions.Options["FP"], this.saslblDescriptionFP);
                this.garretraCheckListBox1.AddControlForItem((TaskStateObject)multipleOptions.Options["FT"],  this.saslblDescriptionFT);
                this.garretraCheckListBox1.AddControlForItem((TaskStateObject)multipleOptions.Options["MST"], this.saslblDescriptionMST);
                this.garretraCheckListBox1.AddControlForItem((TaskStateObject)multipleOptions.Options["MPET"],  this.saslblDescriptionMPET);
                this.garretraCheckListBox1.AddControlForItem((TaskStateObject)multipleOptions.Options["CT"], this.saslblDescriptionCT);
                this.garretraCheckListBox1.AddControlForItem((TaskStateObject)multipleOptions.Options["SFT"], this.saslblDescriptionSFT);
                this.garretraCheckListBox1.AddControlForItem((TaskStateObject)multipleOptions.Options["FST"], this.saslblDescriptionFST);
            }
            catch (Exception exc)
            {
                // The full exception text, including the stack trace, is shown to the user. The
                // method then returns normally and does not rethrow.
                EGMessageBox.Show(exc.ToString());
            }

        }

    }
}
