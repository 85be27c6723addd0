/*
 * Builds a task panel with a radio button group that holds a seasonal lag spinner, an
 * autoregressive orders text box, their labels and a separator. Each control's layout and text
 * come from the class's embedded resources. UpdateControlProperties ties every control to a named
 * entry in the state properties of base.Model.
 */
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.EG.Utilities;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace GARRETRA.EG.Tasks.ARIMAForecasting
{
    public class IdentificationStationarityTestsPanel : TaskPanel
    {
        private GARRETRARadioButtonGroup StationarityTestsGarretraRadioButtonGroup;

        private GARRETRALabel SeasonalLagGarretraLabel;

        private GARRETRANumericUpDown SeasonalLagGarretraNumericUpDown;

        private GARRETRALabel AutoregressiveOrdersGarretraLabel;

        private GARRETRAStringEdit AutoregressiveOrdersGarretraStringEdit;

        private GARRETRAPlainGroupBox SeparatorGarretraPlainGroupBox;

        private GARRETRALabel AutoregressiveOrdersExampleGarretraLabel;

        private IContainer components = null;

        public IdentificationStationarityTestsPanel()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so it replaces the title that
            // InitializeComponent read from resources.
            base.Title = base.TaskString("Title.StationarityTests");
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IdentificationStationarityTestsPanel));
            this.StationarityTestsGarretraRadioButtonGroup = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARadioButtonGroup();
            this.SeparatorGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
            this.AutoregressiveOrdersGarretraStringEdit = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAStringEdit();
            this.AutoregressiveOrdersExampleGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.AutoregressiveOrdersGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.SeasonalLagGarretraNumericUpDown = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown();
            this.SeasonalLagGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            ((System.Windows.Forms.Control)this.StationarityTestsGarretraRadioButtonGroup).SuspendLayout();
            base.SuspendLayout();
            this.StationarityTestsGarretraRadioButtonGroup.AccessibleDescription = resources.GetString("StationarityTestsGarretraRadioButtonGroup.AccessibleDescription");
            this.StationarityTestsGarretraRadioButtonGroup.AccessibleName = resources.GetString("StationarityTestsGarretraRadioButtonGroup.AccessibleName");
            this.StationarityTestsGarretraRadioButtonGroup.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("StationarityTestsGarretraRadioButtonGroup.Anchor");
            this.StationarityTestsGarretraRadioButtonGroup.AutoEnableDisable = false;
            this.StationarityTestsGarretraRadioButtonGroup.AutoScroll = (bool)resources.GetObject("StationarityTestsGarretraRadioButtonGroup.AutoScroll");
            this.StationarityTestsGarretraRadioButtonGroup.AutoScrollMargin = (System.Drawing.Size)resources.GetObject("StationarityTestsGarretraRadioButtonGroup.AutoScrollMargin");
            this.StationarityTestsGarretraRadioButtonGroup.AutoScrollMinSize = (System.Drawing.Size)resources.GetObject("StationarityTestsGarretraRadioButtonGroup.AutoScrollMinSize");
            this.StationarityTestsGarretraRadioButtonGroup.BackgroundImage = (System.Drawing.Image)resources.GetObject("StationarityTestsGarretraRadioButtonGroup.BackgroundImage");
            this.StationarityTestsGarretraRadioButtonGroup.Checked = true;
            this.StationarityTestsGarretraRadioButtonGroup.Controls.Add((System.Windows.Forms.Control)this.SeparatorGarretraPlainGroupBox);
            this.StationarityTestsGarretraRadioButtonGroup.Controls.Add((System.Windows.Forms.Control)this.AutoregressiveOrdersGarretraStringEdit);
            this.StationarityTestsGarretraRadioButtonGroup.Controls.Add((System.Windows.Forms.Control)this.AutoregressiveOrdersExampleGarretraLabel);
            this.StationarityTestsGarretraRadioButtonGroup.Controls.Add((System.Windows.Forms.Control)this.AutoregressiveOrdersGarretraLabel);
            this.StationarityTestsGarretraRadioButtonGroup.Controls.Add((System.Windows.Forms.Control)this.SeasonalLagGarretraNumericUpDown);
            this.StationarityTestsGarretraRadioButtonGroup.Controls.Add((System.Windows.Forms.Control)this.SeasonalLagGarretraLabel);
            this.StationarityTestsGarretraRadioButtonGroup.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("StationarityTestsGarretraRadioButtonGroup.Dock");
            this.StationarityTestsGarretraRadioButtonGroup.Enabled = (bool)resources.GetObject("StationarityTestsGarretraRadioButtonGroup.Enabled");
            this.StationarityTestsGarretraRadioButtonGroup.Font = (System.Drawing.Font)resources.GetObject("StationarityTestsGarretraRadioButtonGroup.Font");
            this.StationarityTestsGarretraRadioButtonGroup.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("StationarityTestsGarretraRadioButtonGroup.ImeMode");
            this.StationarityTestsGarretraRadioButtonGroup.Location = (System.Drawing.Point)resources.GetObject("StationarityTestsGarretraRadioButtonGroup.Location");
            this.StationarityTestsGarretraRadioButtonGroup.Name = "StationarityTestsGarretraRadioButtonGroup";
            this.StationarityTestsGarretraRadioButtonGroup.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("StationarityTestsGarretraRadioButtonGroup.RightToLeft");
            this.StationarityTestsGarretraRadioButtonGroup.ShowImages = true;
            this.StationarityTestsGarretraRadioButtonGroup.Size = (System.Drawing.Size)resources.GetObject("StationarityTestsGarretraRadioButtonGroup.Size");
            this.StationarityTestsGarretraRadioButtonGroup.SubLabel = resources.GetString("StationarityTestsGarretraRadioButtonGroup.SubLabel");
            this.StationarityTestsGarretraRadioButtonGroup.TabIndex = (int)resources.GetObject("StationarityTestsGarretraRadioButtonGroup.TabIndex");
            this.StationarityTestsGarretraRadioButtonGroup.Text = resources.GetString("StationarityTestsGarretraRadioButtonGroup.Text");
            this.StationarityTestsGarretraRadioButtonGroup.ThemesEnabled = true;
            this.StationarityTestsGarretraRadioButtonGroup.Visible = (bool)resources.GetObject("StationarityTestsGarretraRadioButtonGroup.Visible");
            this.SeparatorGarretraPlainGroupBox.AccessibleDescription = resources.GetString("SeparatorGarretraPlainGroupBox.AccessibleDescription");
            this.SeparatorGarretraPlainGroupBox.AccessibleName = resources.GetString("SeparatorGarretraPlainGroupBox.AccessibleName");
            this.SeparatorGarretraPlainGroupBox.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("SeparatorGarretraPlainGroupBox.Anchor");
            this.SeparatorGarretraPlainGroupBox.AutoEnableDisable = false;
            this.SeparatorGarretraPlainGroupBox.AutoScroll = (bool)resources.GetObject("SeparatorGarretraPlainGroupBox.AutoScroll");
            this.SeparatorGarretraPlainGroupBox.AutoScrollMargin = (System.Drawing.Size)resources.GetObject("SeparatorGarretraPlainGroupBox.AutoScrollMargin");
            this.SeparatorGarretraPlainGroupBox.AutoScrollMinSize = (System.Drawing.Size)resources.GetObject("SeparatorGarretraPlainGroupBox.AutoScrollMinSize");
            this.SeparatorGarretraPlainGroupBox.BackgroundImage = (System.Drawing.Image)resources.GetObject("SeparatorGarretraPlainGroupBox.BackgroundImage");
            this.SeparatorGarretraPlainGroupBox.Checked = true;
            this.SeparatorGarretraPlainGroupBox.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("SeparatorGarretraPlainGroupBox.Dock");
            this.SeparatorGarretraPlainGroupBox.Enabled = (bool)resources.GetObject("SeparatorGarretraPlainGroupBox.Enabled");
            this.SeparatorGarretraPlainGroupBox.Font = (System.Drawing.Font)resources.GetObject("SeparatorGarretraPlainGroupBox.Font");
            this.SeparatorGarretraPlainGroupBox.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("SeparatorGarretraPlainGroupBox.ImeMode");
            this.SeparatorGarretraPlainGroupBox.Location = (System.Drawing.Point)resources.GetObject("SeparatorGarretraPlainGroupBox.Location");
            this.SeparatorGarretraPlainGroupBox.Name = "SeparatorGarretraPlainGroupBox";
            this.SeparatorGarretraPlainGroupBox.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("SeparatorGarretraPlainGroupBox.RightToLeft");
            this.SeparatorGarretraPlainGroupBox.Size = (System.Drawing.Size)resources.GetObject("SeparatorGarretraPlainGroupBox.Size");
            this.SeparatorGarretraPlainGroupBox.SubLabel = resources.GetString("SeparatorGarretraPlainGroupBox.SubLabel");
            this.SeparatorGarretraPlainGroupBox.TabIndex = (int)resources.GetObject("SeparatorGarretraPlainGroupBox.TabIndex");
            this.SeparatorGarretraPlainGroupBox.Text = resources.GetString("SeparatorGarretraPlainGroupBox.Text");
            this.SeparatorGarretraPlainGroupBox.ThemesEnabled = true;
            this.SeparatorGarretraPlainGroupBox.Visible = (bool)resources.GetObject("SeparatorGarretraPlainGroupBox.Visible");
            this.AutoregressiveOrdersGarretraStringEdit.AccessibleDescription = resources.GetString("AutoregressiveOrdersGarretraStringEdit.AccessibleDescription");
            this.AutoregressiveOrdersGarretraStringEdit.AccessibleName = resources.GetString("AutoregressiveOrdersGarretraStringEdit.AccessibleName");
            this.AutoregressiveOrdersGarretraStringEdit.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("AutoregressiveOrdersGarretraStringEdit.Anchor");
            this.AutoregressiveOrdersGarretraStringEdit.AutoScroll = (bool)resources.GetObject("AutoregressiveOrdersGarretraStringEdit.AutoScroll");
            this.AutoregressiveOrdersGarretraStringEdit.AutoScrollMargin = (System.Drawing.Size)resources.GetObject("AutoregressiveOrdersGarretraStringEdit.AutoScrollMargin");
            this.AutoregressiveOrdersGarretraStringEdit.AutoScrollMinSize = (System.Drawing.Size)resources.GetObject("AutoregressiveOrdersGarretraStringEdit.AutoScrollMinSize");
            this.AutoregressiveOrdersGarretraStringEdit.BackgroundImage = (System.Drawing.Image)resources.GetObject("AutoregressiveOrdersGarretraStringEdit.BackgroundImage");
            this.AutoregressiveOrdersGarretraStringEdit.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("AutoregressiveOrdersGarretraStringEdit.Dock");
            this.AutoregressiveOrdersGarretraStringEdit.Enabled = (bool)resources.GetObject("AutoregressiveOrdersGarretraStringEdit.Enabled");
            this.AutoregressiveOrdersGarretraStringEdit.Font = (System.Drawing.Font)resources.GetObject("AutoregressiveOrdersGarretraStringEdit.Font");
            this.AutoregressiveOrdersGarretraStringEdit.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("AutoregressiveOrdersGarretraStringEdit.ImeMode");
            this.AutoregressiveOrdersGarretraStringEdit.Location = (System.Drawing.Point)resources.GetObject("AutoregressiveOrdersGarretraStringEdit.Location");
            this.AutoregressiveOrdersGarretraStringEdit.Name = "AutoregressiveOrdersGarretraStringEdit";
            this.AutoregressiveOrdersGarretraStringEdit.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("AutoregressiveOrdersGarretraStringEdit.RightToLeft");
            this.AutoregressiveOrdersGarretraStringEdit.Size = (System.Drawing.Size)resources.GetObject("AutoregressiveOrdersGarretraStringEdit.Size");
            this.AutoregressiveOrdersGarretraStringEdit.TabIndex = (int)resources.GetObject("AutoregressiveOrdersGarretraStringEdit.TabIndex");
            this.AutoregressiveOrdersGarretraStringEdit.Visible = (bool)resources.GetObject("AutoregressiveOrdersGarretraStringEdit.Visible");
            this.AutoregressiveOrdersExampleGarretraLabel.AccessibleDescription = resources.GetString("AutoregressiveOrdersExampleGarretraLabel.AccessibleDescription");
            this.AutoregressiveOrdersExampleGarretraLabel.AccessibleName = resources.GetString("AutoregressiveOrdersExampleGarretraLabel.AccessibleName");
            this.AutoregressiveOrdersExampleGarretraLabel.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("AutoregressiveOrdersExampleGarretraLabel.Anchor");
            this.AutoregressiveOrdersExampleGarretraLabel.AutoScroll = (bool)resources.GetObject("AutoregressiveOrdersExampleGarretraLabel.AutoScroll");
            this.AutoregressiveOrdersExampleGarretraLabel.AutoScrollMargin = (System.Drawing.Size)resources.GetObject("AutoregressiveOrdersExampleGarretraLabel.AutoScrollMargin");
            this.AutoregressiveOrdersExampleGarretraLabel.AutoScrollMinSize = (System.Drawing.Size)resources.GetObject("AutoregressiveOrdersExampleGarretraLabel.AutoScrollMinSize");
            this.AutoregressiveOrdersExampleGarretraLabel.BackgroundImage = (System.Drawing.Image)resources.GetObject("AutoregressiveOrdersExampleGarretraLabel.BackgroundImage");
            this.AutoregressiveOrdersExampleGarretraLabel.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("AutoregressiveOrdersExampleGarretraLabel.Dock");
            this.AutoregressiveOrdersExampleGarretraLabel.Enabled = (bool)resources.GetObject("AutoregressiveOrdersExampleGarretraLabel.Enabled");
            this.AutoregressiveOrdersExampleGarretraLabel.Font = (System.Drawing.Font)resources.GetObject("AutoregressiveOrdersExampleGarretraLabel.Font");
            this.AutoregressiveOrdersExampleGarretraLabel.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("AutoregressiveOrdersExampleGarretraLabel.ImeMode");
            this.AutoregressiveOrdersExampleGarretraLabel.Location = (System.Drawing.Point)resources.GetObject("AutoregressiveOrdersExampleGarretraLabel.Location");
            this.AutoregressiveOrdersExampleGarretraLabel.Name = "AutoregressiveOrdersExampleGarretraLabel";
            this.AutoregressiveOrdersExampleGarretraLabel.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("AutoregressiveOrdersExampleGarretraLabel.RightToLeft");
            this.AutoregressiveOrdersExampleGarretraLabel.Size = (System.Drawing.Size)resources.GetObject("AutoregressiveOrdersExampleGarretraLabel.Size");
            this.AutoregressiveOrdersExampleGarretraLabel.TabIndex = (int)resources.GetObject("AutoregressiveOrdersExampleGarretraLabel.TabIndex");
            this.AutoregressiveOrdersExampleGarretraLabel.TabStop = false;
            this.AutoregressiveOrdersExampleGarretraLabel.Text = resources.GetString("AutoregressiveOrdersExampleGarretraLabel.Text");
            this.AutoregressiveOrdersExampleGarretraLabel.UsePropertyText = false;
            this.AutoregressiveOrdersExampleGarretraLabel.Visible = (bool)resources.GetObject("AutoregressiveOrdersExampleGarretraLabel.Visible");
            this.AutoregressiveOrdersGarretraLabel.AccessibleDescription = resources.GetString("AutoregressiveOrdersGarretraLabel.AccessibleDescription");
            this.AutoregressiveOrdersGarretraLabel.AccessibleName = resources.GetString("AutoregressiveOrdersGarretraLabel.AccessibleName");
            this.AutoregressiveOrdersGarretraLabel.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("AutoregressiveOrdersGarretraLabel.Anchor");
            this.AutoregressiveOrdersGarretraLabel.AutoScroll = (bool)resources.GetObject("AutoregressiveOrdersGarretraLabel.AutoScroll");
            this.AutoregressiveOrdersGarretraLabel.AutoScrollMargin = (System.Drawing.Size)resources.GetObject("AutoregressiveOrdersGarretraLabel.AutoScrollMargin");
            this.AutoregressiveOrdersGarretraLabel.AutoScrollMinSize = (System.Drawing.Size)resources.GetObject("AutoregressiveOrdersGarretraLabel.AutoScrollMinSize");
            this.AutoregressiveOrdersGarretraLabel.BackgroundImage = (System.Drawing.Image)resources.GetObject("AutoregressiveOrdersGarretraLabel.BackgroundImage");
            this.AutoregressiveOrdersGarretraLabel.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("AutoregressiveOrdersGarretraLabel.Dock");
            this.AutoregressiveOrdersGarretraLabel.Enabled = (bool)resources.GetObject("AutoregressiveOrdersGarretraLabel.Enabled");
            this.AutoregressiveOrdersGarretraLabel.Font = (System.Drawing.Font)resources.GetObject("AutoregressiveOrdersGarretraLabel.Font");
            this.AutoregressiveOrdersGarretraLabel.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("AutoregressiveOrdersGarretraLabel.ImeMode");
            this.AutoregressiveOrdersGarretraLabel.Location = (System.Drawing.Point)resources.GetObject("AutoregressiveOrdersGarretraLabel.Location");
            this.AutoregressiveOrdersGarretraLabel.Name = "AutoregressiveOrdersGarretraLabel";
            this.AutoregressiveOrdersGarretraLabel.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("AutoregressiveOrdersGarretraLabel.RightToLeft");
            this.AutoregressiveOrdersGarretraLabel.Size = (System.Drawing.Size)resources.GetObject("AutoregressiveOrdersGarretraLabel.Size");
            this.AutoregressiveOrdersGarretraLabel.TabIndex = (int)resources.GetObject("AutoregressiveOrdersGarretraLabel.TabIndex");
            this.AutoregressiveOrdersGarretraLabel.TabStop = false;
            this.AutoregressiveOrdersGarretraLabel.Text = resources.GetString("AutoregressiveOrdersGarretraLabel.Text");
            this.AutoregressiveOrdersGarretraLabel.Visible = (bool)resources.GetObject("AutoregressiveOrdersGarretraLabel.Visible");
            this.SeasonalLagGarretraNumericUpDown.AccessibleDescription = resources.GetString("SeasonalLagGarretraNumericUpDown.AccessibleDescription");
            this.SeasonalLagGarretraNumericUpDown.AccessibleName = resources.GetString("SeasonalLagGarretraNumericUpDown.AccessibleName");
            this.SeasonalLagGarretraNumericUpDown.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("SeasonalLagGarretraNumericUpDown.Anchor");
            this.SeasonalLagGarretraNumericUpDown.AutoScroll = (bool)resources.GetObject("SeasonalLagGarretraNumericUpDown.AutoScroll");
            this.SeasonalLagGarretraNumericUpDown.AutoScrollMargin = (System.Drawing.Size)resources.GetObject("SeasonalLagGarretraNumericUpDown.AutoScrollMargin");
            this.SeasonalLagGarretraNumericUpDown.AutoScrollMinSize = (System.Drawing.Size)resources.GetObject("SeasonalLagGarretraNumericUpDown.AutoScrollMinSize");
            this.SeasonalLagGarretraNumericUpDown.BackgroundImage = (System.Drawing.Image)resources.GetObject("SeasonalLagGarretraNumericUpDown.BackgroundImage");
            this.SeasonalLagGarretraNumericUpDown.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("SeasonalLagGarretraNumericUpDown.Dock");
            this.SeasonalLagGarretraNumericUpDown.Enabled = (bool)resources.GetObject("SeasonalLagGarretraNumericUpDown.Enabled");
            this.SeasonalLagGarretraNumericUpDown.Font = (System.Drawing.Font)resources.GetObject("SeasonalLagGarretraNumericUpDown.Font");
            this.SeasonalLagGarretraNumericUpDown.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("SeasonalLagGarretraNumericUpDown.ImeMode");
            this.SeasonalLagGarretraNumericUpDown.Location = (System.Drawing.Point)resources.GetObject("SeasonalLagGarretraNumericUpDown.Location");
            this.SeasonalLagGarretraNumericUpDown.Name = "SeasonalLagGarretraNumericUpDown";
            this.SeasonalLagGarretraNumericUpDown.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("SeasonalLagGarretraNumericUpDown.RightToLeft");
            this.SeasonalLagGarretraNumericUpDown.Size = (System.Drawing.Size)resources.GetObject("SeasonalLagGarretraNumericUpDown.Size");
            this.SeasonalLagGarretraNumericUpDown.TabIndex = (int)resources.GetObject("SeasonalLagGarretraNumericUpDown.TabIndex");
            this.SeasonalLagGarretraNumericUpDown.Visible = (bool)resources.GetObject("SeasonalLagGarretraNumericUpDown.Visible");
            this.SeasonalLagGarretraLabel.AccessibleDescription = resources.GetString("SeasonalLagGarretraLabel.AccessibleDescription");
            this.SeasonalLagGarretraLabel.AccessibleName = resources.GetString("SeasonalLagGarretraLabel.AccessibleName");
            this.SeasonalLagGarretraLabel.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("SeasonalLagGarretraLabel.Anchor");
            this.SeasonalLagGarretraLabel.AutoScroll = (bool)resources.GetObject("SeasonalLagGarretraLabel.AutoScroll");
            this.SeasonalLagGarretraLabel.AutoScrollMargin = (System.Drawing.Size)resources.GetObject("SeasonalLagGarretraLabel.AutoScrollMargin");
            this.SeasonalLagGarretraLabel.AutoScrollMinSize = (System.Drawing.Size)resources.GetObject("SeasonalLagGarretraLabel.AutoScrollMinSize");
            this.SeasonalLagGarretraLabel.BackgroundImage = (System.Drawing.Image)resources.GetObject("SeasonalLagGarretraLabel.BackgroundImage");
            this.SeasonalLagGarretraLabel.Dock = (System.Windows.Forms.DockStyle)resources.GetObject("SeasonalLagGarretraLabel.Dock");
            this.SeasonalLagGarretraLabel.Enabled = (bool)resources.GetObject("SeasonalLagGarretraLabel.Enabled");
            this.SeasonalLagGarretraLabel.Font = (System.Drawing.Font)resources.GetObject("SeasonalLagGarretraLabel.Font");
            this.SeasonalLagGarretraLabel.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("SeasonalLagGarretraLabel.ImeMode");
            this.SeasonalLagGarretraLabel.Location = (System.Drawing.Point)resources.GetObject("SeasonalLagGarretraLabel.Location");
            this.SeasonalLagGarretraLabel.Name = "SeasonalLagGarretraLabel";
            this.SeasonalLagGarretraLabel.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("SeasonalLagGarretraLabel.RightToLeft");
            this.SeasonalLagGarretraLabel.Size = (System.Drawing.Size)resources.GetObject("SeasonalLagGarretraLabel.Size");
            this.SeasonalLagGarretraLabel.TabIndex = (int)resources.GetObject("SeasonalLagGarretraLabel.TabIndex");
            this.SeasonalLagGarretraLabel.TabStop = false;
            this.SeasonalLagGarretraLabel.Text = resources.GetString("SeasonalLagGarretraLabel.Text");
            this.SeasonalLagGarretraLabel.Visible = (bool)resources.GetObject("SeasonalLagGarretraLabel.Visible");
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = (bool)resources.GetObject("$this.AutoScroll");
            this.AutoScrollMargin = (System.Drawing.Size)resources.GetObject("$this.AutoScrollMargin");
            this.AutoScrollMinSize = (System.Drawing.Size)resources.GetObject("$this.AutoScrollMinSize");
            this.BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
            base.Controls.Add((System.Windows.Forms.Control)this.StationarityTestsGarretraRadioButtonGroup);
            base.Enabled = (bool)resources.GetObject("$this.Enabled");
            this.Font = (System.Drawing.Font)resources.GetObject("$this.Font");
            base.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("$this.ImeMode");
            base.Location = (System.Drawing.Point)resources.GetObject("$this.Location");
            base.Name = "IdentificationStationarityTestsPanel";
            base.PageDescription = resources.GetString("$this.PageDescription");
            this.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("$this.RightToLeft");
            base.Size = (System.Drawing.Size)resources.GetObject("$this.Size");
            base.Title = resources.GetString("$this.Title");
            ((System.Windows.Forms.Control)this.StationarityTestsGarretraRadioButtonGroup).ResumeLayout(false);
            base.ResumeLayout(false);
        }

        protected override void UpdateControlProperties()
        {
            PropertyCollection properties = base.Model.State.Properties;
            // Labels are bound through their own property keys as well as the editing controls.
            StationarityTestsGarretraRadioButtonGroup.Property = (TaskStateObject)properties["Properties_StationarityTests"];
            SeasonalLagGarretraLabel.Property = (TaskStateObject)properties["Properties_SeasonalLagGarretraLabel"];
            SeasonalLagGarretraNumericUpDown.Property = (TaskStateObject)properties["Properties_SeasonalLag"];
            AutoregressiveOrdersGarretraLabel.Property = (TaskStateObject)properties["Properties_AutoregressiveOrdersGarretraLabel"];
            AutoregressiveOrdersGarretraStringEdit.Property = (TaskStateObject)properties["Properties_AutoregressiveOrders"];
            AutoregressiveOrdersExampleGarretraLabel.Property = (TaskStateObject)properties["Properties_AutoregressiveOrdersExampleGarretraLabel"];
        }
    }
}
