/*
 * Builds a task panel with a checked group box and a plain group box holding three labels, taking
 * text, layout and accessibility values from the resource manager. The constructor lays out the
 * controls first, then sets the title. When the model updates the panel, the checked group box is
 * bound to the perform-forecast-step entry of the model's state properties.
 */
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

using System;

namespace GARRETRA.EG.Tasks.ARIMAForecasting
{
    /// <summary>
    /// The panel for the Forecasting Enablement.
    /// </summary>
    public class ForecastingEnablementPanel : TaskPanel
    {
        /// <summary>
        /// Starts checked in InitializeComponent; its Property is replaced on each model-to-control
        /// update.
        /// </summary>
        private GARRETRACheckedGroupBox PerformForecastingStepGarretraCheckedGroupBox;
        private GARRETRALabel EstimationInformationalTextGarretraLabel;
        private GARRETRAPlainGroupBox garretraPlainGroupBox1;
        private GARRETRALabel garretraLabel2;
        private GARRETRALabel garretraLabel3;


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructs an instance of this class.
        /// </summary>
        public ForecastingEnablementPanel()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so this title replaces the one loaded from
            // "$this.Title".
            this.Title = this.TaskString("Title.EnableForecastingSteps");

        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">flag to dispose</param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on explicit disposal; the base class is disposed
            // either way.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region COMPONENT DESIGNER GENERATED

        /// <summary>
        /// Required method for Designer support - do not modify the contents
        /// of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ForecastingEnablementPanel));
            this.PerformForecastingStepGarretraCheckedGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
            this.EstimationInformationalTextGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.garretraPlainGroupBox1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
            this.garretraLabel2 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.garretraLabel3 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.garretraPlainGroupBox1.SuspendLayout();
            this.SuspendLayout();
            this.PerformForecastingStepGarretraCheckedGroupBox.AccessibleDescription = resources.GetString("PerformForecastingStepGarretraCheckedGroupBox.AccessibleDescription");
            this.PerformForecastingStepGarretraCheckedGroupBox.AccessibleName = resources.GetString("PerformForecastingStepGarretraCheckedGroupBox.AccessibleName");
            this.PerformForecastingStepGarretraCheckedGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PerformForecastingStepGarretraCheckedGroupBox.Anchor")));
            this.PerformForecastingStepGarretraCheckedGroupBox.AutoEnableDisable = false;
            this.PerformForecastingStepGarretraCheckedGroupBox.AutoScroll = ((bool)(resources.GetObject("PerformForecastingStepGarretraCheckedGroupBox.AutoScroll")));
            this.PerformForecastingStepGarretraCheckedGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PerformForecastingStepGarretraCheckedGroupBox.AutoScrollMargin")));
            this.PerformForecastingStepGarretraCheckedGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PerformForecastingStepGarretraCheckedGroupBox.AutoScrollMinSize")));
            this.PerformForecastingStepGarretraCheckedGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PerformForecastingStepGarretraCheckedGroupBox.BackgroundImage")));
            this.PerformForecastingStepGarretraCheckedGroupBox.Checked = true;
            this.PerformForecastingStepGarretraCheckedGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PerformForecastingStepGarretraCheckedGroupBox.Dock")));
            this.PerformForecastingStepGarretraCheckedGroupBox.Enabled = ((bool)(resources.GetObject("PerformForecastingStepGarretraCheckedGroupBox.Enabled")));
            this.PerformForecastingStepGarretraCheckedGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("PerformForecastingStepGarretraCheckedGroupBox.Font")));
            this.PerformForecastingStepGarretraCheckedGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PerformForecastingStepGarretraCheckedGroupBox.ImeMode")));
            this.PerformForecastingStepGarretraCheckedGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("PerformForecastingStepGarretraCheckedGroupBox.Location")));
            this.PerformForecastingStepGarretraCheckedGroupBox.Name = "PerformForecastingStepGarretraCheckedGroupBox";
            this.PerformForecastingStepGarretraCheckedGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PerformForecastingStepGarretraCheckedGroupBox.RightToLeft")));
            this.PerformForecastingStepGarretraCheckedGroupBox.ShowTopBorderOnly = true;
            this.PerformForecastingStepGarretraCheckedGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("PerformForecastingStepGarretraCheckedGroupBox.Size")));
            this.PerformForecastingStepGarretraCheckedGroupBox.SubLabel = resources.GetString("PerformForecastingStepGarretraCheckedGroupBox.SubLabel");
            this.PerformForecastingStepGarretraCheckedGroupBox.TabIndex = ((int)(resources.GetObject("PerformForecastingStepGarretraCheckedGroupBox.TabIndex")));
            this.PerformForecastingStepGarretraCheckedGroupBox.Text = resources.GetString("PerformForecastingStepGarretraCheckedGroupBox.Text");
            this.PerformForecastingStepGarretraCheckedGroupBox.Visible = ((bool)(resources.GetObject("PerformForecastingStepGarretraCheckedGroupBox.Visible")));
            this.EstimationInformationalTextGarretraLabel.AccessibleDescription = resources.GetString("EstimationInformationalTextGarretraLabel.AccessibleDescription");
            this.EstimationInformationalTextGarretraLabel.AccessibleName = resources.GetString("EstimationInformationalTextGarretraLabel.AccessibleName");
            this.EstimationInformationalTextGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EstimationInformationalTextGarretraLabel.Anchor")));
            this.EstimationInformationalTextGarretraLabel.AutoScroll = ((bool)(resources.GetObject("EstimationInformationalTextGarretraLabel.AutoScroll")));
            this.EstimationInformationalTextGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("EstimationInformationalTextGarretraLabel.AutoScrollMargin")));
            this.EstimationInformationalTextGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("EstimationInformationalTextGarretraLabel.AutoScrollMinSize")));
            this.EstimationInformationalTextGarretraLabel.AutoTextMember = "";
            this.EstimationInformationalTextGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EstimationInformationalTextGarretraLabel.BackgroundImage")));
            this.EstimationInformationalTextGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EstimationInformationalTextGarretraLabel.Dock")));
            this.EstimationInformationalTextGarretraLabel.Enabled = ((bool)(resources.GetObject("EstimationInformationalTextGarretraLabel.Enabled")));
            this.EstimationInformationalTextGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("EstimationInformationalTextGarretraLabel.Font")));
            this.EstimationInformationalTextGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EstimationInformationalTextGarretraLabel.ImeMode")));
            this.EstimationInformationalTextGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("EstimationInformationalTextGarretraLabel.Location")));
            this.EstimationInformationalTextGarretraLabel.Name = "EstimationInformationalTextGarretraLabel";
            this.EstimationInformationalTextGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EstimationInformationalTextGarretraLabel.RightToLeft")));
            this.EstimationInformationalTextGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("EstimationInformationalTextGarretraLabel.Size")));
            this.EstimationInformationalTextGarretraLabel.TabIndex = ((int)(resources.GetObject("EstimationInformationalTextGarretraLabel.TabIndex")));
            this.EstimationInformationalTextGarretraLabel.Text = resources.GetString("EstimationInformationalTextGarretraLabel.Text");
            this.EstimationInformationalTextGarretraLabel.Visible = ((bool)(resources.GetObject("EstimationInformationalTextGarretraLabel.Visible")));
            this.garretraPlainGroupBox1.AccessibleDescription = resources.GetString("garretraPlainGroupBox1.AccessibleDescription");
            this.garretraPlainGroupBox1.AccessibleName = resources.GetString("garretraPlainGroupBox1.AccessibleName");
            this.garretraPlainGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraPlainGroupBox1.Anchor")));
            this.garretraPlainGroupBox1.AutoEnableDisable = false;
            this.garretraPlainGroupBox1.AutoScroll = ((bool)(resources.GetObject("garretraPlainGroupBox1.AutoScroll")));
            this.garretraPlainGroupBox1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraPlainGroupBox1.AutoScrollMargin")));
            this.garretraPlainGroupBox1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraPlainGroupBox1.AutoScrollMinSize")));
            this.garretraPlainGroupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraPlainGroupBox1.BackgroundImage")));
            this.garretraPlainGroupBox1.Checked = true;
            this.garretraPlainGroupBox1.Controls.Add(this.EstimationInformationalTextGarretraLabel);
            this.garretraPlainGroupBox1.Controls.Add(this.garretraLabel2);
            this.garretraPlainGroupBox1.Controls.Add(this.garretraLabel3);
            this.garretraPlainGroupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraPlainGroupBox1.Dock")));
            this.garretraPlainGroupBox1.Enabled = ((bool)(resources.GetObject("garretraPlainGroupBox1.Enabled")));
            this.garretraPlainGroupBox1.Font = ((System.Drawing.Font)(resources.GetObject("garretraPlainGroupBox1.Font")));
            this.garretraPlainGroupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraPlainGroupBox1.ImeMode")));
            this.garretraPlainGroupBox1.Location = ((System.Drawing.Point)(resources.GetObject("garretraPlainGroupBox1.Location")));
            this.garretraPlainGroupBox1.Name = "garretraPlainGroupBox1";
            this.garretraPlainGroupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraPlainGroupBox1.RightToLeft")));
            this.garretraPlainGroupBox1.Size = ((System.Drawing.Size)(resources.GetObject("garretraPlainGroupBox1.Size")));
            this.garretraPlainGroupBox1.SubLabel = resources.GetString("garretraPlainGroupBox1.SubLabel");
            this.garretraPlainGroupBox1.TabIndex = ((int)(resources.GetObject("garretraPlainGroupBox1.TabIndex")));
            this.garretraPlainGroupBox1.Text = resources.GetString("garretraPlainGroupBox1.Text");
            this.garretraPlainGroupBox1.Visible = ((bool)(resources.GetObject("garretraPlainGroupBox1.Visible")));
            this.garretraLabel2.AccessibleDescription = resources.GetString("garretraLabel2.AccessibleDescription");
            this.garretraLabel2.AccessibleName = resources.GetString("garretraLabel2.AccessibleName");
            this.garretraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraLabel2.Anchor")));
            this.garretraLabel2.AutoScroll = ((bool)(resources.GetObject("garretraLabel2.AutoScroll")));
            this.garretraLabel2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraLabel2.AutoScrollMargin")));
            this.garretraLabel2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraLabel2.AutoScrollMinSize")));
            this.garretraLabel2.AutoTextMember = "";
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
            this.garretraLabel2.Text = resources.GetString("garretraLabel2.Text");
            this.garretraLabel2.Visible = ((bool)(resources.GetObject("garretraLabel2.Visible")));
            this.garretraLabel3.AccessibleDescription = resources.GetString("garretraLabel3.AccessibleDescription");
            this.garretraLabel3.AccessibleName = resources.GetString("garretraLabel3.AccessibleName");
            this.garretraLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraLabel3.Anchor")));
            this.garretraLabel3.AutoScroll = ((bool)(resources.GetObject("garretraLabel3.AutoScroll")));
            this.garretraLabel3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraLabel3.AutoScrollMargin")));
            this.garretraLabel3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraLabel3.AutoScrollMinSize")));
            this.garretraLabel3.AutoTextMember = "";
            this.garretraLabel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraLabel3.BackgroundImage")));
            this.garretraLabel3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraLabel3.Dock")));
            this.garretraLabel3.Enabled = ((bool)(resources.GetObject("garretraLabel3.Enabled")));
            this.garretraLabel3.Font = ((System.Drawing.Font)(resources.GetObject("garretraLabel3.Font")));
            this.garretraLabel3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraLabel3.ImeMode")));
            this.garretraLabel3.Location = ((System.Drawing.Point)(resources.GetObject("garretraLabel3.Location")));
            this.garretraLabel3.Name = "garretraLabel3";
            this.garretraLabel3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraLabel3.RightToLeft")));
            this.garretraLabel3.Size = ((System.Drawing.Size)(resources.GetObject("garretraLabel3.Size")));
            this.garretraLabel3.TabIndex = ((int)(resources.GetObject("garretraLabel3.TabIndex")));
            this.garretraLabel3.Text = resources.GetString("garretraLabel3.Text");
            this.garretraLabel3.Visible = ((bool)(resources.GetObject("garretraLabel3.Visible")));
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.garretraPlainGroupBox1);
            this.Controls.Add(this.PerformForecastingStepGarretraCheckedGroupBox);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ForecastingEnablementPanel";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Title = resources.GetString("$this.Title");
            this.Load += new System.EventHandler(this.ForecastingEnablementPanel_Load);
            this.garretraPlainGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion CONTROL DESIGNER GENERATED

        /// <summary>
        /// Called whenever the panel is updated (Model->Control)
        /// </summary>
        protected override void UpdateControlProperties()
        {
            PropertyCollection properties = this.Model.State.Properties;
            
            // The explicit cast throws InvalidCastException if the stored entry is not a
            // TaskStateObject.
            this.PerformForecastingStepGarretraCheckedGroupBox.Property = (TaskStateObject)properties["Properties_PerformForecastStep"];

        }

        private void ForecastingEnablementPanel_Load(object sender, EventArgs e)
        {

        }

       
    }
}
