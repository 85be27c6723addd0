using System.Drawing;
using System.ComponentModel;
using GARRETRA.SharedUI;
using GARRETRA.SharedUI.Controls;
using GARRETRA.Shared.AddIns; 
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.Standardize
{
    public class ResultsPanel : GARRETRA.EG.Tasks.TaskSDK.TaskPanel
    {
        private System.ComponentModel.Container components = null;
        public ResultsPanel()
        {
            this.InitializeComponent();
            this.Title =  StandardizeModel._Translatable.GetString("Title.Results");
        }
        
        protected override void UpdateControlProperties()
        {
            this._StandardizeVarsGroup.Property = this.Model.State.Properties["AddVars"];
            this._DatasetSel.Dataset = this.Model.State.OutputData["Out"];
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private System.Windows.Forms.GroupBox groupBox;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector _DatasetSel;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARadioButtonGroup _StandardizeVarsGroup;
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GARRETRA.EG.Tasks.Standardize.ResultsPanel));
            this.groupBox = new System.Windows.Forms.GroupBox();
            this._DatasetSel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector();
            this._StandardizeVarsGroup = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARadioButtonGroup();
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.AccessibleDescription = resources.GetString("groupBox.AccessibleDescription");
            this.groupBox.AccessibleName = resources.GetString("groupBox.AccessibleName");
            this.groupBox.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox.Anchor"));
            this.groupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox.BackgroundImage")));
            this.groupBox.Controls.Add(_DatasetSel);
            this.groupBox.Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("groupBox.Dock"));
            this.groupBox.Enabled = (bool)(resources.GetObject("groupBox.Enabled"));
            this.groupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox.Font = ((System.Drawing.Font)(resources.GetObject("groupBox.Font")));
            this.groupBox.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("groupBox.ImeMode"));
            this.groupBox.Location = ((System.Drawing.Point)(resources.GetObject("groupBox.Location")));
            this.groupBox.Name = "groupBox";
            this.groupBox.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox.RightToLeft"));
            this.groupBox.Size = ((System.Drawing.Size)(resources.GetObject("groupBox.Size")));
            this.groupBox.TabIndex = (int)(resources.GetObject("groupBox.TabIndex"));
            this.groupBox.TabStop = false;
            this.groupBox.Text = resources.GetString("groupBox.Text");
            this.groupBox.Visible = (bool)(resources.GetObject("groupBox.Visible"));
            // 
            // _DatasetSel
            // 
            this._DatasetSel.AccessibleDescription = resources.GetString("_DatasetSel.AccessibleDescription");
            this._DatasetSel.AccessibleName = resources.GetString("_DatasetSel.AccessibleName");
            this._DatasetSel.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("_DatasetSel.Anchor"));
            this._DatasetSel.AutoScroll = (bool)(resources.GetObject("_DatasetSel.AutoScroll"));
            this._DatasetSel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_DatasetSel.AutoScrollMargin")));
            this._DatasetSel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_DatasetSel.AutoScrollMinSize")));
            this._DatasetSel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_DatasetSel.BackgroundImage")));
            this._DatasetSel.BrowseButtonText = resources.GetString("_DatasetSel.BrowseButtonText");
            this._DatasetSel.Dataset = null;
            this._DatasetSel.Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("_DatasetSel.Dock"));
            this._DatasetSel.Enabled = (bool)(resources.GetObject("_DatasetSel.Enabled"));
            this._DatasetSel.Font = ((System.Drawing.Font)(resources.GetObject("_DatasetSel.Font")));
            this._DatasetSel.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("_DatasetSel.ImeMode"));
            this._DatasetSel.Location = ((System.Drawing.Point)(resources.GetObject("_DatasetSel.Location")));
            this._DatasetSel.Name = "_DatasetSel";            
            this._DatasetSel.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("_DatasetSel.RightToLeft"));
            this._DatasetSel.Size = ((System.Drawing.Size)(resources.GetObject("_DatasetSel.Size")));
            this._DatasetSel.TabIndex = (int)(resources.GetObject("_DatasetSel.TabIndex"));
            this._DatasetSel.Visible = (bool)(resources.GetObject("_DatasetSel.Visible"));
            // 
            // _StandardizeVarsGroup
            // 
            this._StandardizeVarsGroup.AccessibleDescription = resources.GetString("_StandardizeVarsGroup.AccessibleDescription");
            this._StandardizeVarsGroup.AccessibleName = resources.GetString("_StandardizeVarsGroup.AccessibleName");
            this._StandardizeVarsGroup.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("_StandardizeVarsGroup.Anchor"));
            this._StandardizeVarsGroup.AutoEnableDisable = false;
            this._StandardizeVarsGroup.AutoScroll = (bool)(resources.GetObject("_StandardizeVarsGroup.AutoScroll"));
            this._StandardizeVarsGroup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_StandardizeVarsGroup.AutoScrollMargin")));
            this._StandardizeVarsGroup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_StandardizeVarsGroup.AutoScrollMinSize")));
            this._StandardizeVarsGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_StandardizeVarsGroup.BackgroundImage")));
            this._StandardizeVarsGroup.Checked = true;
            this._StandardizeVarsGroup.Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("_StandardizeVarsGroup.Dock"));
            this._StandardizeVarsGroup.Enabled = (bool)(resources.GetObject("_StandardizeVarsGroup.Enabled"));
            this._StandardizeVarsGroup.Font = ((System.Drawing.Font)(resources.GetObject("_StandardizeVarsGroup.Font")));
            this._StandardizeVarsGroup.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("_StandardizeVarsGroup.ImeMode"));
            this._StandardizeVarsGroup.Location = ((System.Drawing.Point)(resources.GetObject("_StandardizeVarsGroup.Location")));
            this._StandardizeVarsGroup.Name = "_StandardizeVarsGroup";
            this._StandardizeVarsGroup.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("_StandardizeVarsGroup.RightToLeft"));
            this._StandardizeVarsGroup.ShowBorder = false;
            this._StandardizeVarsGroup.Size = ((System.Drawing.Size)(resources.GetObject("_StandardizeVarsGroup.Size")));
            this._StandardizeVarsGroup.SubLabel = resources.GetString("_StandardizeVarsGroup.SubLabel");
            this._StandardizeVarsGroup.TabIndex = (int)(resources.GetObject("_StandardizeVarsGroup.TabIndex"));
            this._StandardizeVarsGroup.Text = resources.GetString("_StandardizeVarsGroup.Text");
            this._StandardizeVarsGroup.ThemesEnabled = true;
            this._StandardizeVarsGroup.Visible = (bool)(resources.GetObject("_StandardizeVarsGroup.Visible"));
            // 
            // ResultsPanel
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = (bool)(resources.GetObject("$this.AutoScroll"));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this._StandardizeVarsGroup);
            this.Controls.Add(this.groupBox);
            this.Enabled = (bool)(resources.GetObject("$this.Enabled"));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode"));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ResultsPanel";
            this.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft"));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Title = resources.GetString("$this.Title");
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
