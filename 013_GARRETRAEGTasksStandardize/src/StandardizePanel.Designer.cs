using GARRETRA.SharedUI.Controls;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.Standardize
{
    public class StandardizePanel : GARRETRA.EG.Tasks.TaskSDK.TaskPanel
    {
        private System.ComponentModel.Container components = null;
        
        public StandardizePanel()
        {
            InitializeComponent();

            this.Title = StandardizeModel._Translatable.GetString("Title.Standardize");
        }
        
        protected override void UpdateControlProperties()
        {
            // update check boxes
            PropertyCollection coll = this.Model.State.Properties;

            this._DoMean.Property = coll["DoMean"];
            this._NewMean.Property = coll["Mean"];

            this._DoStd.Property = coll["DoStd"];
            this._NewStd.Property = coll["Std"];

            this._Replace.Property = coll["Replace"];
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

        private GARRETRAPlainGroupBox _GroupBox;
        private GARRETRACheckBox _Replace;
        private GARRETRANumericEdit _NewStd;
        private GARRETRACheckBox _DoStd;
        private GARRETRANumericEdit _NewMean;
        private GARRETRACheckBox _DoMean;
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GARRETRA.EG.Tasks.Standardize.StandardizePanel));
            this._GroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
            this._NewMean = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericEdit();
            this._DoMean = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
            this._Replace = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
            this._NewStd = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericEdit();
            this._DoStd = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
            this._GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // _GroupBox
            // 
            this._GroupBox.AccessibleDescription = resources.GetString("_GroupBox.AccessibleDescription");
            this._GroupBox.AccessibleName = resources.GetString("_GroupBox.AccessibleName");
            this._GroupBox.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("_GroupBox.Anchor"));
            this._GroupBox.AutoEnableDisable = false;
            this._GroupBox.AutoScroll = (bool)(resources.GetObject("_GroupBox.AutoScroll"));
            this._GroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_GroupBox.AutoScrollMargin")));
            this._GroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_GroupBox.AutoScrollMinSize")));
            this._GroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_GroupBox.BackgroundImage")));
            this._GroupBox.Checked = true;
            this._GroupBox.Controls.Add(this._NewStd);
            this._GroupBox.Controls.Add(this._DoStd);
            this._GroupBox.Controls.Add(this._NewMean);
            this._GroupBox.Controls.Add(this._DoMean);
            this._GroupBox.Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("_GroupBox.Dock"));
            this._GroupBox.Enabled = (bool)(resources.GetObject("_GroupBox.Enabled"));
            this._GroupBox.Font = ((System.Drawing.Font)(resources.GetObject("_GroupBox.Font")));
            this._GroupBox.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("_GroupBox.ImeMode"));
            this._GroupBox.Location = ((System.Drawing.Point)(resources.GetObject("_GroupBox.Location")));
            this._GroupBox.Name = "_GroupBox";
            this._GroupBox.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("_GroupBox.RightToLeft"));
            this._GroupBox.Size = ((System.Drawing.Size)(resources.GetObject("_GroupBox.Size")));
            this._GroupBox.SubLabel = resources.GetString("_GroupBox.SubLabel");
            this._GroupBox.TabIndex = (int)(resources.GetObject("_GroupBox.TabIndex"));
            this._GroupBox.Text = resources.GetString("_GroupBox.Text");
            this._GroupBox.ThemesEnabled = true;
            this._GroupBox.Visible = (bool)(resources.GetObject("_GroupBox.Visible"));
            // 
            // _NewMean
            // 
            this._NewMean.AccessibleDescription = resources.GetString("_NewMean.AccessibleDescription");
            this._NewMean.AccessibleName = resources.GetString("_NewMean.AccessibleName");
            this._NewMean.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("_NewMean.Anchor"));
            this._NewMean.AutoScroll = (bool)(resources.GetObject("_NewMean.AutoScroll"));
            this._NewMean.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_NewMean.AutoScrollMargin")));
            this._NewMean.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_NewMean.AutoScrollMinSize")));
            this._NewMean.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_NewMean.BackgroundImage")));
            this._NewMean.Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("_NewMean.Dock"));
            this._NewMean.Enabled = (bool)(resources.GetObject("_NewMean.Enabled"));
            this._NewMean.Font = ((System.Drawing.Font)(resources.GetObject("_NewMean.Font")));
            this._NewMean.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("_NewMean.ImeMode"));
            this._NewMean.Location = ((System.Drawing.Point)(resources.GetObject("_NewMean.Location")));
            this._NewMean.Name = "_NewMean";
            this._NewMean.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("_NewMean.RightToLeft"));
            this._NewMean.Size = ((System.Drawing.Size)(resources.GetObject("_NewMean.Size")));
            this._NewMean.TabIndex = (int)(resources.GetObject("_NewMean.TabIndex"));
            this._NewMean.Visible = (bool)(resources.GetObject("_NewMean.Visible"));
            // 
            // _DoMean
            // 
            this._DoMean.AccessibleDescription = resources.GetString("_DoMean.AccessibleDescription");
            this._DoMean.AccessibleName = resources.GetString("_DoMean.AccessibleName");
            this._DoMean.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("_DoMean.Anchor"));
            this._DoMean.AutoScroll = (bool)(resources.GetObject("_DoMean.AutoScroll"));
            this._DoMean.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_DoMean.AutoScrollMargin")));
            this._DoMean.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_DoMean.AutoScrollMinSize")));
            this._DoMean.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_DoMean.BackgroundImage")));
            this._DoMean.Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("_DoMean.Dock"));
            this._DoMean.Enabled = (bool)(resources.GetObject("_DoMean.Enabled"));
            this._DoMean.Font = ((System.Drawing.Font)(resources.GetObject("_DoMean.Font")));
            this._DoMean.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("_DoMean.ImeMode"));
            this._DoMean.Location = ((System.Drawing.Point)(resources.GetObject("_DoMean.Location")));
            this._DoMean.Name = "_DoMean";
            this._DoMean.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("_DoMean.RightToLeft"));
            this._DoMean.Size = ((System.Drawing.Size)(resources.GetObject("_DoMean.Size")));
            this._DoMean.TabIndex = (int)(resources.GetObject("_DoMean.TabIndex"));
            this._DoMean.Text = resources.GetString("_DoMean.Text");
            this._DoMean.UsePropertyText = false;
            this._DoMean.Visible = (bool)(resources.GetObject("_DoMean.Visible"));
            // 
            // _Replace
            // 
            this._Replace.AccessibleDescription = resources.GetString("_Replace.AccessibleDescription");
            this._Replace.AccessibleName = resources.GetString("_Replace.AccessibleName");
            this._Replace.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("_Replace.Anchor"));
            this._Replace.AutoScroll = (bool)(resources.GetObject("_Replace.AutoScroll"));
            this._Replace.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_Replace.AutoScrollMargin")));
            this._Replace.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_Replace.AutoScrollMinSize")));
            this._Replace.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_Replace.BackgroundImage")));
            this._Replace.Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("_Replace.Dock"));
            this._Replace.Enabled = (bool)(resources.GetObject("_Replace.Enabled"));
            this._Replace.Font = ((System.Drawing.Font)(resources.GetObject("_Replace.Font")));
            this._Replace.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("_Replace.ImeMode"));
            this._Replace.Location = ((System.Drawing.Point)(resources.GetObject("_Replace.Location")));
            this._Replace.Name = "_Replace";
            this._Replace.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("_Replace.RightToLeft"));
            this._Replace.Size = ((System.Drawing.Size)(resources.GetObject("_Replace.Size")));
            this._Replace.TabIndex = (int)(resources.GetObject("_Replace.TabIndex"));
            this._Replace.Text = resources.GetString("_Replace.Text");
            this._Replace.UsePropertyText = false;
            this._Replace.Visible = (bool)(resources.GetObject("_Replace.Visible"));
            // 
            // _NewStd
            // 
            this._NewStd.AccessibleDescription = resources.GetString("_NewStd.AccessibleDescription");
            this._NewStd.AccessibleName = resources.GetString("_NewStd.AccessibleName");
            this._NewStd.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("_NewStd.Anchor"));
            this._NewStd.AutoScroll = (bool)(resources.GetObject("_NewStd.AutoScroll"));
            this._NewStd.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_NewStd.AutoScrollMargin")));
            this._NewStd.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_NewStd.AutoScrollMinSize")));
            this._NewStd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_NewStd.BackgroundImage")));
            this._NewStd.Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("_NewStd.Dock"));
            this._NewStd.Enabled = (bool)(resources.GetObject("_NewStd.Enabled"));
            this._NewStd.Font = ((System.Drawing.Font)(resources.GetObject("_NewStd.Font")));
            this._NewStd.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("_NewStd.ImeMode"));
            this._NewStd.Location = ((System.Drawing.Point)(resources.GetObject("_NewStd.Location")));
            this._NewStd.Name = "_NewStd";
            this._NewStd.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("_NewStd.RightToLeft"));
            this._NewStd.Size = ((System.Drawing.Size)(resources.GetObject("_NewStd.Size")));
            this._NewStd.TabIndex = (int)(resources.GetObject("_NewStd.TabIndex"));
            this._NewStd.Visible = (bool)(resources.GetObject("_NewStd.Visible"));
            // 
            // _DoStd
            // 
            this._DoStd.AccessibleDescription = resources.GetString("_DoStd.AccessibleDescription");
            this._DoStd.AccessibleName = resources.GetString("_DoStd.AccessibleName");
            this._DoStd.Anchor = (System.Windows.Forms.AnchorStyles)(resources.GetObject("_DoStd.Anchor"));
            this._DoStd.AutoScroll = (bool)(resources.GetObject("_DoStd.AutoScroll"));
            this._DoStd.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_DoStd.AutoScrollMargin")));
            this._DoStd.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_DoStd.AutoScrollMinSize")));
            this._DoStd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_DoStd.BackgroundImage")));
            this._DoStd.Dock = (System.Windows.Forms.DockStyle)(resources.GetObject("_DoStd.Dock"));
            this._DoStd.Enabled = (bool)(resources.GetObject("_DoStd.Enabled"));
            this._DoStd.Font = ((System.Drawing.Font)(resources.GetObject("_DoStd.Font")));
            this._DoStd.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("_DoStd.ImeMode"));
            this._DoStd.Location = ((System.Drawing.Point)(resources.GetObject("_DoStd.Location")));
            this._DoStd.Name = "_DoStd";
            this._DoStd.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("_DoStd.RightToLeft"));
            this._DoStd.Size = ((System.Drawing.Size)(resources.GetObject("_DoStd.Size")));
            this._DoStd.TabIndex = (int)(resources.GetObject("_DoStd.TabIndex"));
            this._DoStd.Text = resources.GetString("_DoStd.Text");
            this._DoStd.UsePropertyText = false;
            this._DoStd.Visible = (bool)(resources.GetObject("_DoStd.Visible"));
            // 
            // StandardizePanel
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = (bool)(resources.GetObject("$this.AutoScroll"));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this._Replace);
            this.Controls.Add(this._GroupBox);
            this.Enabled = (bool)(resources.GetObject("$this.Enabled"));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = (System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode"));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "StandardizePanel";
            this.PageDescription = resources.GetString("$this.PageDescription");
            this.RightToLeft = (System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft"));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Title = resources.GetString("$this.Title");
            this._GroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
