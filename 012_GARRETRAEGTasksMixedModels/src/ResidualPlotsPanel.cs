/*
 * Shows two check box groups for residual and random-effect residual plots and ties each one to a
 * task property. InitializeComponent builds both groups from the panel's resources, and
 * UpdateControlProperties later attaches them to PropResidualPlots and PropRandomResidualPlots
 * from the panel's Property collection.
 */
#region Using directives

using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.EG.Tasks.CommonTaskClasses;
using GARRETRA.SharedUI.Controls;

#endregion

namespace GARRETRA.EG.Tasks.MixedModels
{
    #region ResidualPlotsPanel class

    /// <summary>
    /// Summary description for ResidualPlotsPanel.
    /// </summary>
    public class ResidualPlotsPanel : PlotsPanel
    {
        /// <summary>
        /// This group is tied to PropRandomResidualPlots only when UpdateControlProperties runs.
        /// </summary>
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup _RandomResidualPlots;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup _ResidualPlots;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region ResidualPlotsPanel constructors and dispose

        /// <summary>
        /// Constructor.
        /// </summary>
        public ResidualPlotsPanel()
        {
            // This only builds the controls; their property bindings are set later in
            // UpdateControlProperties.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it can still be null here, and the
            // check avoids calling Dispose on null.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region ResidualPlotsPanel Designer Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ResidualPlotsPanel));
            this._ResidualPlots = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup();
            this._RandomResidualPlots = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup();
            this.SuspendLayout();
            // 
            // _summaryImageList
            // 
            this._summaryImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_summaryImageList.ImageStream")));
            // 
            // _ResidualPlots
            // 
            this._ResidualPlots.AccessibleDescription = resources.GetString("_ResidualPlots.AccessibleDescription");
            this._ResidualPlots.AccessibleName = resources.GetString("_ResidualPlots.AccessibleName");
            this._ResidualPlots.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_ResidualPlots.Anchor")));
            this._ResidualPlots.AutoEnableDisable = false;
            this._ResidualPlots.AutoScroll = ((bool)(resources.GetObject("_ResidualPlots.AutoScroll")));
            this._ResidualPlots.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_ResidualPlots.AutoScrollMargin")));
            this._ResidualPlots.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_ResidualPlots.AutoScrollMinSize")));
            this._ResidualPlots.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_ResidualPlots.BackgroundImage")));
            this._ResidualPlots.Checked = true;
            this._ResidualPlots.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_ResidualPlots.Dock")));
            this._ResidualPlots.Enabled = ((bool)(resources.GetObject("_ResidualPlots.Enabled")));
            this._ResidualPlots.Font = ((System.Drawing.Font)(resources.GetObject("_ResidualPlots.Font")));
            this._ResidualPlots.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_ResidualPlots.ImeMode")));
            this._ResidualPlots.Location = ((System.Drawing.Point)(resources.GetObject("_ResidualPlots.Location")));
            this._ResidualPlots.Name = "_ResidualPlots";
            this._ResidualPlots.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_ResidualPlots.RightToLeft")));
            this._ResidualPlots.Size = ((System.Drawing.Size)(resources.GetObject("_ResidualPlots.Size")));
            this._ResidualPlots.SubLabel = resources.GetString("_ResidualPlots.SubLabel");
            this._ResidualPlots.TabIndex = ((int)(resources.GetObject("_ResidualPlots.TabIndex")));
            this._ResidualPlots.Text = resources.GetString("_ResidualPlots.Text");
            this._ResidualPlots.Visible = ((bool)(resources.GetObject("_ResidualPlots.Visible")));
            // 
            // _RandomResidualPlots
            // 
            this._RandomResidualPlots.AccessibleDescription = resources.GetString("_RandomResidualPlots.AccessibleDescription");
            this._RandomResidualPlots.AccessibleName = resources.GetString("_RandomResidualPlots.AccessibleName");
            this._RandomResidualPlots.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_RandomResidualPlots.Anchor")));
            this._RandomResidualPlots.AutoEnableDisable = false;
            this._RandomResidualPlots.AutoScroll = ((bool)(resources.GetObject("_RandomResidualPlots.AutoScroll")));
            this._RandomResidualPlots.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_RandomResidualPlots.AutoScrollMargin")));
            this._RandomResidualPlots.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_RandomResidualPlots.AutoScrollMinSize")));
            this._RandomResidualPlots.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_RandomResidualPlots.BackgroundImage")));
            this._RandomResidualPlots.Checked = true;
            this._RandomResidualPlots.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_RandomResidualPlots.Dock")));
            this._RandomResidualPlots.Enabled = ((bool)(resources.GetObject("_RandomResidualPlots.Enabled")));
            this._RandomResidualPlots.Font = ((System.Drawing.Font)(resources.GetObject("_RandomResidualPlots.Font")));
            this._RandomResidualPlots.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_RandomResidualPlots.ImeMode")));
            this._RandomResidualPlots.Location = ((System.Drawing.Point)(resources.GetObject("_RandomResidualPlots.Location")));
            this._RandomResidualPlots.Name = "_RandomResidualPlots";
            this._RandomResidualPlots.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_RandomResidualPlots.RightToLeft")));
            this._RandomResidualPlots.Size = ((System.Drawing.Size)(resources.GetObject("_RandomResidualPlots.Size")));
            this._RandomResidualPlots.SubLabel = resources.GetString("_RandomResidualPlots.SubLabel");
            this._RandomResidualPlots.TabIndex = ((int)(resources.GetObject("_RandomResidualPlots.TabIndex")));
            this._RandomResidualPlots.Text = resources.GetString("_RandomResidualPlots.Text");
            this._RandomResidualPlots.Visible = ((bool)(resources.GetObject("_RandomResidualPlots.Visible")));
            // 
            // ResidualPlotsPanel
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this._RandomResidualPlots);
            this.Controls.Add(this._ResidualPlots);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Image = ((System.Drawing.Image)(resources.GetObject("$this.Image")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ResidualPlotsPanel";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Title = resources.GetString("$this.Title");
            this.Controls.SetChildIndex(this._ResidualPlots, 0);
            this.Controls.SetChildIndex(this._RandomResidualPlots, 0);
            this.ResumeLayout(false);

        }
        #endregion

        #region ResidualPlotsPanel public methods

        /// <summary>
        /// Overloaded UpdateControlProperties inherited from GARRETRAPanel.
        /// Synchronizes the controls on the panel with the properties so
        /// the current state is shown. Called whenever the task is shown
        /// or refreshed.
        /// </summary>
        protected override void UpdateControlProperties()
        {
            // Both properties are looked up by name on every call, so the groups follow whatever
            // property objects the collection holds each time the panel is shown or refreshed.
            PropertyCollection props = Property.Properties;
            this._ResidualPlots.Property = (TaskStateObject)props["PropResidualPlots"];
            this._RandomResidualPlots.Property = (TaskStateObject)props["PropRandomResidualPlots"];
        }

        #endregion
    }

    #endregion
}
