/*
 * Builds a task settings page with two groups: one for a scree plot and one for a principal
 * components plot with vectors, an ID variable and a dimension range. InitializeComponent creates
 * the controls and lays them out from localized resources. UpdateControlProperties then hands each
 * control a task state object from the model's property collection. The title is loaded from
 * resources during InitializeComponent and then replaced in the constructor.
 */
namespace GARRETRA.EG.Tasks.PrincipalComponents
{
    using System.Drawing;
    using System.Windows.Forms;
    using GARRETRA.EG.Tasks.TaskSDK;
    using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

    public class PlotsPanel : TaskSDK.TaskPanel
    {
        #region Variables
        private System.ComponentModel.IContainer components = null;
        private GroupBox ScreePlotGroupBox;
        private PictureBox ScreePictureBox;
        private GroupBox PrincipalComponentsPlotGroupBox;
        private GARRETRACheckBox ShowVectorsCheckBox;
        private GARRETRACheckBox CreatePrinCompPlotCheckBox;
        private PictureBox PrinCompPlotPictureBox;
        private GARRETRARadioButtonGroup CreateScreePlotRadioButtonGroup;
        private GARRETRALabel PrincipalComponentsNoteGarretraLabel;
        private GARRETRALabel VectorsNoteGarretraLabel;
        private GARRETRALabel DimensionsGarretraLabel;        
        private GARRETRALabel IdVariableGarretraLabel;
        private GARRETRALabel ToGarretraLabel;
        private GARRETRANumericUpDown MinDimensionGarretraNumericUpDown;
        private GARRETRANumericUpDown MaxDimensionGarretraNumericUpDown;
        private GARRETRAComboBox IdVariableGARRETRAComboBox;
        #endregion

        public PlotsPanel()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so the task string replaces the title
            // InitializeComponent loaded from resources.
            this.Title = this.TaskString("Title.Plots");
        }

        protected override void Dispose(bool disposing)
        {
            // Child components are released only on the disposing path; base.Dispose runs in both
            // cases.
            if (disposing && components != null)
            {
                components.Dispose();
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PlotsPanel));
            this.ScreePlotGroupBox = new System.Windows.Forms.GroupBox();
            this.CreateScreePlotRadioButtonGroup = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARadioButtonGroup();
            this.ScreePictureBox = new System.Windows.Forms.PictureBox();
            this.PrincipalComponentsPlotGroupBox = new System.Windows.Forms.GroupBox();
            this.MaxDimensionGarretraNumericUpDown = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown();
            this.MinDimensionGarretraNumericUpDown = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown();
            this.ToGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.DimensionsGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.VectorsNoteGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.IdVariableGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.IdVariableGARRETRAComboBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
            this.ShowVectorsCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
            this.CreatePrinCompPlotCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
            this.PrinCompPlotPictureBox = new System.Windows.Forms.PictureBox();
            this.PrincipalComponentsNoteGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.ScreePlotGroupBox.SuspendLayout();
            this.PrincipalComponentsPlotGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ScreePlotGroupBox
            // 
            this.ScreePlotGroupBox.AccessibleDescription = resources.GetString("ScreePlotGroupBox.AccessibleDescription");
            this.ScreePlotGroupBox.AccessibleName = resources.GetString("ScreePlotGroupBox.AccessibleName");
            this.ScreePlotGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ScreePlotGroupBox.Anchor")));
            this.ScreePlotGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ScreePlotGroupBox.BackgroundImage")));
            this.ScreePlotGroupBox.Controls.Add(this.CreateScreePlotRadioButtonGroup);
            this.ScreePlotGroupBox.Controls.Add(this.ScreePictureBox);
            this.ScreePlotGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ScreePlotGroupBox.Dock")));
            this.ScreePlotGroupBox.Enabled = ((bool)(resources.GetObject("ScreePlotGroupBox.Enabled")));
            this.ScreePlotGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("ScreePlotGroupBox.Font")));
            this.ScreePlotGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ScreePlotGroupBox.ImeMode")));
            this.ScreePlotGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("ScreePlotGroupBox.Location")));
            this.ScreePlotGroupBox.Name = "ScreePlotGroupBox";
            this.ScreePlotGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ScreePlotGroupBox.RightToLeft")));
            this.ScreePlotGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("ScreePlotGroupBox.Size")));
            this.ScreePlotGroupBox.TabIndex = ((int)(resources.GetObject("ScreePlotGroupBox.TabIndex")));
            this.ScreePlotGroupBox.TabStop = false;
            this.ScreePlotGroupBox.Text = resources.GetString("ScreePlotGroupBox.Text");
            this.ScreePlotGroupBox.Visible = ((bool)(resources.GetObject("ScreePlotGroupBox.Visible")));
            // 
            // CreateScreePlotRadioButtonGroup
            // 
            this.CreateScreePlotRadioButtonGroup.AccessibleDescription = resources.GetString("CreateScreePlotRadioButtonGroup.AccessibleDescription");
            this.CreateScreePlotRadioButtonGroup.AccessibleName = resources.GetString("CreateScreePlotRadioButtonGroup.AccessibleName");
            this.CreateScreePlotRadioButtonGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CreateScreePlotRadioButtonGroup.Anchor")));
            this.CreateScreePlotRadioButtonGroup.AutoEnableDisable = false;
            this.CreateScreePlotRadioButtonGroup.AutoScroll = ((bool)(resources.GetObject("CreateScreePlotRadioButtonGroup.AutoScroll")));
            this.CreateScreePlotRadioButtonGroup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("CreateScreePlotRadioButtonGroup.AutoScrollMargin")));
            this.CreateScreePlotRadioButtonGroup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("CreateScreePlotRadioButtonGroup.AutoScrollMinSize")));
            this.CreateScreePlotRadioButtonGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CreateScreePlotRadioButtonGroup.BackgroundImage")));
            this.CreateScreePlotRadioButtonGroup.Checked = true;
            this.CreateScreePlotRadioButtonGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CreateScreePlotRadioButtonGroup.Dock")));
            this.CreateScreePlotRadioButtonGroup.Enabled = ((bool)(resources.GetObject("CreateScreePlotRadioButtonGroup.Enabled")));
            this.CreateScreePlotRadioButtonGroup.Font = ((System.Drawing.Font)(resources.GetObject("CreateScreePlotRadioButtonGroup.Font")));
            this.CreateScreePlotRadioButtonGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CreateScreePlotRadioButtonGroup.ImeMode")));
            this.CreateScreePlotRadioButtonGroup.Location = ((System.Drawing.Point)(resources.GetObject("CreateScreePlotRadioButtonGroup.Location")));
            this.CreateScreePlotRadioButtonGroup.Name = "CreateScreePlotRadioButtonGroup";
            this.CreateScreePlotRadioButtonGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CreateScreePlotRadioButtonGroup.RightToLeft")));
            this.CreateScreePlotRadioButtonGroup.ShowCheckbox = true;
            this.CreateScreePlotRadioButtonGroup.Size = ((System.Drawing.Size)(resources.GetObject("CreateScreePlotRadioButtonGroup.Size")));
            this.CreateScreePlotRadioButtonGroup.SubLabel = resources.GetString("CreateScreePlotRadioButtonGroup.SubLabel");
            this.CreateScreePlotRadioButtonGroup.TabIndex = ((int)(resources.GetObject("CreateScreePlotRadioButtonGroup.TabIndex")));
            this.CreateScreePlotRadioButtonGroup.Text = resources.GetString("CreateScreePlotRadioButtonGroup.Text");
            this.CreateScreePlotRadioButtonGroup.Visible = ((bool)(resources.GetObject("CreateScreePlotRadioButtonGroup.Visible")));
            // 
            // ScreePictureBox
            // 
            this.ScreePictureBox.AccessibleDescription = resources.GetString("ScreePictureBox.AccessibleDescription");
            this.ScreePictureBox.AccessibleName = resources.GetString("ScreePictureBox.AccessibleName");
            this.ScreePictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ScreePictureBox.Anchor")));
            this.ScreePictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ScreePictureBox.BackgroundImage")));
            this.ScreePictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ScreePictureBox.Dock")));
            this.ScreePictureBox.Enabled = ((bool)(resources.GetObject("ScreePictureBox.Enabled")));
            this.ScreePictureBox.Font = ((System.Drawing.Font)(resources.GetObject("ScreePictureBox.Font")));
            this.ScreePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ScreePictureBox.Image")));
            this.ScreePictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ScreePictureBox.ImeMode")));
            this.ScreePictureBox.Location = ((System.Drawing.Point)(resources.GetObject("ScreePictureBox.Location")));
            this.ScreePictureBox.Name = "ScreePictureBox";
            this.ScreePictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ScreePictureBox.RightToLeft")));
            this.ScreePictureBox.Size = ((System.Drawing.Size)(resources.GetObject("ScreePictureBox.Size")));
            this.ScreePictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("ScreePictureBox.SizeMode")));
            this.ScreePictureBox.TabIndex = ((int)(resources.GetObject("ScreePictureBox.TabIndex")));
            this.ScreePictureBox.TabStop = false;
            this.ScreePictureBox.Text = resources.GetString("ScreePictureBox.Text");
            this.ScreePictureBox.Visible = ((bool)(resources.GetObject("ScreePictureBox.Visible")));
            // 
            // PrincipalComponentsPlotGroupBox
            // 
            this.PrincipalComponentsPlotGroupBox.AccessibleDescription = resources.GetString("PrincipalComponentsPlotGroupBox.AccessibleDescription");
            this.PrincipalComponentsPlotGroupBox.AccessibleName = resources.GetString("PrincipalComponentsPlotGroupBox.AccessibleName");
            this.PrincipalComponentsPlotGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PrincipalComponentsPlotGroupBox.Anchor")));
            this.PrincipalComponentsPlotGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PrincipalComponentsPlotGroupBox.BackgroundImage")));
            this.PrincipalComponentsPlotGroupBox.Controls.Add(this.MaxDimensionGarretraNumericUpDown);
            this.PrincipalComponentsPlotGroupBox.Controls.Add(this.MinDimensionGarretraNumericUpDown);
            this.PrincipalComponentsPlotGroupBox.Controls.Add(this.ToGarretraLabel);
            this.PrincipalComponentsPlotGroupBox.Controls.Add(this.DimensionsGarretraLabel);
            this.PrincipalComponentsPlotGroupBox.Controls.Add(this.VectorsNoteGarretraLabel);
            this.PrincipalComponentsPlotGroupBox.Controls.Add(this.IdVariableGarretraLabel);
            this.PrincipalComponentsPlotGroupBox.Controls.Add(this.IdVariableGARRETRAComboBox);
            this.PrincipalComponentsPlotGroupBox.Controls.Add(this.ShowVectorsCheckBox);
            this.PrincipalComponentsPlotGroupBox.Controls.Add(this.CreatePrinCompPlotCheckBox);
            this.PrincipalComponentsPlotGroupBox.Controls.Add(this.PrinCompPlotPictureBox);
            this.PrincipalComponentsPlotGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PrincipalComponentsPlotGroupBox.Dock")));
            this.PrincipalComponentsPlotGroupBox.Enabled = ((bool)(resources.GetObject("PrincipalComponentsPlotGroupBox.Enabled")));
            this.PrincipalComponentsPlotGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("PrincipalComponentsPlotGroupBox.Font")));
            this.PrincipalComponentsPlotGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PrincipalComponentsPlotGroupBox.ImeMode")));
            this.PrincipalComponentsPlotGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("PrincipalComponentsPlotGroupBox.Location")));
            this.PrincipalComponentsPlotGroupBox.Name = "PrincipalComponentsPlotGroupBox";
            this.PrincipalComponentsPlotGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PrincipalComponentsPlotGroupBox.RightToLeft")));
            this.PrincipalComponentsPlotGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("PrincipalComponentsPlotGroupBox.Size")));
            this.PrincipalComponentsPlotGroupBox.TabIndex = ((int)(resources.GetObject("PrincipalComponentsPlotGroupBox.TabIndex")));
            this.PrincipalComponentsPlotGroupBox.TabStop = false;
            this.PrincipalComponentsPlotGroupBox.Text = resources.GetString("PrincipalComponentsPlotGroupBox.Text");
            this.PrincipalComponentsPlotGroupBox.Visible = ((bool)(resources.GetObject("PrincipalComponentsPlotGroupBox.Visible")));
            // 
            // MaxDimensionGarretraNumericUpDown
            // 
            this.MaxDimensionGarretraNumericUpDown.AccessibleDescription = resources.GetString("MaxDimensionGarretraNumericUpDown.AccessibleDescription");
            this.MaxDimensionGarretraNumericUpDown.AccessibleName = resources.GetString("MaxDimensionGarretraNumericUpDown.AccessibleName");
            this.MaxDimensionGarretraNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("MaxDimensionGarretraNumericUpDown.Anchor")));
            this.MaxDimensionGarretraNumericUpDown.AutoScroll = ((bool)(resources.GetObject("MaxDimensionGarretraNumericUpDown.AutoScroll")));
            this.MaxDimensionGarretraNumericUpDown.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("MaxDimensionGarretraNumericUpDown.AutoScrollMargin")));
            this.MaxDimensionGarretraNumericUpDown.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("MaxDimensionGarretraNumericUpDown.AutoScrollMinSize")));
            this.MaxDimensionGarretraNumericUpDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MaxDimensionGarretraNumericUpDown.BackgroundImage")));
            this.MaxDimensionGarretraNumericUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("MaxDimensionGarretraNumericUpDown.Dock")));
            this.MaxDimensionGarretraNumericUpDown.Enabled = ((bool)(resources.GetObject("MaxDimensionGarretraNumericUpDown.Enabled")));
            this.MaxDimensionGarretraNumericUpDown.Font = ((System.Drawing.Font)(resources.GetObject("MaxDimensionGarretraNumericUpDown.Font")));
            this.MaxDimensionGarretraNumericUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("MaxDimensionGarretraNumericUpDown.ImeMode")));
            this.MaxDimensionGarretraNumericUpDown.Location = ((System.Drawing.Point)(resources.GetObject("MaxDimensionGarretraNumericUpDown.Location")));
            this.MaxDimensionGarretraNumericUpDown.Name = "MaxDimensionGarretraNumericUpDown";
            this.MaxDimensionGarretraNumericUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("MaxDimensionGarretraNumericUpDown.RightToLeft")));
            this.MaxDimensionGarretraNumericUpDown.Size = ((System.Drawing.Size)(resources.GetObject("MaxDimensionGarretraNumericUpDown.Size")));
            this.MaxDimensionGarretraNumericUpDown.TabIndex = ((int)(resources.GetObject("MaxDimensionGarretraNumericUpDown.TabIndex")));
            this.MaxDimensionGarretraNumericUpDown.Visible = ((bool)(resources.GetObject("MaxDimensionGarretraNumericUpDown.Visible")));
            // 
            // MinDimensionGarretraNumericUpDown
            // 
            this.MinDimensionGarretraNumericUpDown.AccessibleDescription = resources.GetString("MinDimensionGarretraNumericUpDown.AccessibleDescription");
            this.MinDimensionGarretraNumericUpDown.AccessibleName = resources.GetString("MinDimensionGarretraNumericUpDown.AccessibleName");
            this.MinDimensionGarretraNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("MinDimensionGarretraNumericUpDown.Anchor")));
            this.MinDimensionGarretraNumericUpDown.AutoScroll = ((bool)(resources.GetObject("MinDimensionGarretraNumericUpDown.AutoScroll")));
            this.MinDimensionGarretraNumericUpDown.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("MinDimensionGarretraNumericUpDown.AutoScrollMargin")));
            this.MinDimensionGarretraNumericUpDown.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("MinDimensionGarretraNumericUpDown.AutoScrollMinSize")));
            this.MinDimensionGarretraNumericUpDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MinDimensionGarretraNumericUpDown.BackgroundImage")));
            this.MinDimensionGarretraNumericUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("MinDimensionGarretraNumericUpDown.Dock")));
            this.MinDimensionGarretraNumericUpDown.Enabled = ((bool)(resources.GetObject("MinDimensionGarretraNumericUpDown.Enabled")));
            this.MinDimensionGarretraNumericUpDown.Font = ((System.Drawing.Font)(resources.GetObject("MinDimensionGarretraNumericUpDown.Font")));
            this.MinDimensionGarretraNumericUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("MinDimensionGarretraNumericUpDown.ImeMode")));
            this.MinDimensionGarretraNumericUpDown.Location = ((System.Drawing.Point)(resources.GetObject("MinDimensionGarretraNumericUpDown.Location")));
            this.MinDimensionGarretraNumericUpDown.Name = "MinDimensionGarretraNumericUpDown";
            this.MinDimensionGarretraNumericUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("MinDimensionGarretraNumericUpDown.RightToLeft")));
            this.MinDimensionGarretraNumericUpDown.Size = ((System.Drawing.Size)(resources.GetObject("MinDimensionGarretraNumericUpDown.Size")));
            this.MinDimensionGarretraNumericUpDown.TabIndex = ((int)(resources.GetObject("MinDimensionGarretraNumericUpDown.TabIndex")));
            this.MinDimensionGarretraNumericUpDown.Visible = ((bool)(resources.GetObject("MinDimensionGarretraNumericUpDown.Visible")));
            // 
            // ToGarretraLabel
            // 
            this.ToGarretraLabel.AccessibleDescription = resources.GetString("ToGarretraLabel.AccessibleDescription");
            this.ToGarretraLabel.AccessibleName = resources.GetString("ToGarretraLabel.AccessibleName");
            this.ToGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ToGarretraLabel.Anchor")));
            this.ToGarretraLabel.AutoScroll = ((bool)(resources.GetObject("ToGarretraLabel.AutoScroll")));
            this.ToGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ToGarretraLabel.AutoScrollMargin")));
            this.ToGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ToGarretraLabel.AutoScrollMinSize")));
            this.ToGarretraLabel.AutoTextMember = "";
            this.ToGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ToGarretraLabel.BackgroundImage")));
            this.ToGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ToGarretraLabel.Dock")));
            this.ToGarretraLabel.Enabled = ((bool)(resources.GetObject("ToGarretraLabel.Enabled")));
            this.ToGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("ToGarretraLabel.Font")));
            this.ToGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ToGarretraLabel.ImeMode")));
            this.ToGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("ToGarretraLabel.Location")));
            this.ToGarretraLabel.Name = "ToGarretraLabel";
            this.ToGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ToGarretraLabel.RightToLeft")));
            this.ToGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("ToGarretraLabel.Size")));
            this.ToGarretraLabel.TabIndex = ((int)(resources.GetObject("ToGarretraLabel.TabIndex")));
            this.ToGarretraLabel.Text = resources.GetString("ToGarretraLabel.Text");
            this.ToGarretraLabel.Visible = ((bool)(resources.GetObject("ToGarretraLabel.Visible")));
            // 
            // DimensionsGarretraLabel
            // 
            this.DimensionsGarretraLabel.AccessibleDescription = resources.GetString("DimensionsGarretraLabel.AccessibleDescription");
            this.DimensionsGarretraLabel.AccessibleName = resources.GetString("DimensionsGarretraLabel.AccessibleName");
            this.DimensionsGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DimensionsGarretraLabel.Anchor")));
            this.DimensionsGarretraLabel.AutoScroll = ((bool)(resources.GetObject("DimensionsGarretraLabel.AutoScroll")));
            this.DimensionsGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("DimensionsGarretraLabel.AutoScrollMargin")));
            this.DimensionsGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("DimensionsGarretraLabel.AutoScrollMinSize")));
            this.DimensionsGarretraLabel.AutoTextMember = "";
            this.DimensionsGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DimensionsGarretraLabel.BackgroundImage")));
            this.DimensionsGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DimensionsGarretraLabel.Dock")));
            this.DimensionsGarretraLabel.Enabled = ((bool)(resources.GetObject("DimensionsGarretraLabel.Enabled")));
            this.DimensionsGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("DimensionsGarretraLabel.Font")));
            this.DimensionsGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DimensionsGarretraLabel.ImeMode")));
            this.DimensionsGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("DimensionsGarretraLabel.Location")));
            this.DimensionsGarretraLabel.Name = "DimensionsGarretraLabel";
            this.DimensionsGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DimensionsGarretraLabel.RightToLeft")));
            this.DimensionsGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("DimensionsGarretraLabel.Size")));
            this.DimensionsGarretraLabel.TabIndex = ((int)(resources.GetObject("DimensionsGarretraLabel.TabIndex")));
            this.DimensionsGarretraLabel.Text = resources.GetString("DimensionsGarretraLabel.Text");
            this.DimensionsGarretraLabel.Visible = ((bool)(resources.GetObject("DimensionsGarretraLabel.Visible")));
            // 
            // VectorsNoteGarretraLabel
            // 
            this.VectorsNoteGarretraLabel.AccessibleDescription = resources.GetString("VectorsNoteGarretraLabel.AccessibleDescription");
            this.VectorsNoteGarretraLabel.AccessibleName = resources.GetString("VectorsNoteGarretraLabel.AccessibleName");
            this.VectorsNoteGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("VectorsNoteGarretraLabel.Anchor")));
            this.VectorsNoteGarretraLabel.AutoScroll = ((bool)(resources.GetObject("VectorsNoteGarretraLabel.AutoScroll")));
            this.VectorsNoteGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("VectorsNoteGarretraLabel.AutoScrollMargin")));
            this.VectorsNoteGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("VectorsNoteGarretraLabel.AutoScrollMinSize")));
            this.VectorsNoteGarretraLabel.AutoTextMember = "";
            this.VectorsNoteGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VectorsNoteGarretraLabel.BackgroundImage")));
            this.VectorsNoteGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("VectorsNoteGarretraLabel.Dock")));
            this.VectorsNoteGarretraLabel.Enabled = ((bool)(resources.GetObject("VectorsNoteGarretraLabel.Enabled")));
            this.VectorsNoteGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("VectorsNoteGarretraLabel.Font")));
            this.VectorsNoteGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("VectorsNoteGarretraLabel.ImeMode")));
            this.VectorsNoteGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("VectorsNoteGarretraLabel.Location")));
            this.VectorsNoteGarretraLabel.Name = "VectorsNoteGarretraLabel";
            this.VectorsNoteGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("VectorsNoteGarretraLabel.RightToLeft")));
            this.VectorsNoteGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("VectorsNoteGarretraLabel.Size")));
            this.VectorsNoteGarretraLabel.TabIndex = ((int)(resources.GetObject("VectorsNoteGarretraLabel.TabIndex")));
            this.VectorsNoteGarretraLabel.Text = resources.GetString("VectorsNoteGarretraLabel.Text");
            this.VectorsNoteGarretraLabel.Visible = ((bool)(resources.GetObject("VectorsNoteGarretraLabel.Visible")));
            // 
            // IdVariableGarretraLabel
            // 
            this.IdVariableGarretraLabel.AccessibleDescription = resources.GetString("IdVariableGarretraLabel.AccessibleDescription");
            this.IdVariableGarretraLabel.AccessibleName = resources.GetString("IdVariableGarretraLabel.AccessibleName");
            this.IdVariableGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("IdVariableGarretraLabel.Anchor")));
            this.IdVariableGarretraLabel.AutoScroll = ((bool)(resources.GetObject("IdVariableGarretraLabel.AutoScroll")));
            this.IdVariableGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("IdVariableGarretraLabel.AutoScrollMargin")));
            this.IdVariableGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("IdVariableGarretraLabel.AutoScrollMinSize")));
            this.IdVariableGarretraLabel.AutoTextMember = "";
            this.IdVariableGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("IdVariableGarretraLabel.BackgroundImage")));
            this.IdVariableGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("IdVariableGarretraLabel.Dock")));
            this.IdVariableGarretraLabel.Enabled = ((bool)(resources.GetObject("IdVariableGarretraLabel.Enabled")));
            this.IdVariableGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("IdVariableGarretraLabel.Font")));
            this.IdVariableGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("IdVariableGarretraLabel.ImeMode")));
            this.IdVariableGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("IdVariableGarretraLabel.Location")));
            this.IdVariableGarretraLabel.Name = "IdVariableGarretraLabel";
            this.IdVariableGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("IdVariableGarretraLabel.RightToLeft")));
            this.IdVariableGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("IdVariableGarretraLabel.Size")));
            this.IdVariableGarretraLabel.TabIndex = ((int)(resources.GetObject("IdVariableGarretraLabel.TabIndex")));
            this.IdVariableGarretraLabel.Text = resources.GetString("IdVariableGarretraLabel.Text");
            this.IdVariableGarretraLabel.Visible = ((bool)(resources.GetObject("IdVariableGarretraLabel.Visible")));
            // 
            // IdVariableGARRETRAComboBox
            // 
            this.IdVariableGARRETRAComboBox.AccessibleDescription = resources.GetString("IdVariableGARRETRAComboBox.AccessibleDescription");
            this.IdVariableGARRETRAComboBox.AccessibleName = resources.GetString("IdVariableGARRETRAComboBox.AccessibleName");
            this.IdVariableGARRETRAComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("IdVariableGARRETRAComboBox.Anchor")));
            this.IdVariableGARRETRAComboBox.AutoScroll = ((bool)(resources.GetObject("IdVariableGARRETRAComboBox.AutoScroll")));
            this.IdVariableGARRETRAComboBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("IdVariableGARRETRAComboBox.AutoScrollMargin")));
            this.IdVariableGARRETRAComboBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("IdVariableGARRETRAComboBox.AutoScrollMinSize")));
            this.IdVariableGARRETRAComboBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("IdVariableGARRETRAComboBox.BackgroundImage")));
            this.IdVariableGARRETRAComboBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("IdVariableGARRETRAComboBox.Dock")));
            this.IdVariableGARRETRAComboBox.Enabled = ((bool)(resources.GetObject("IdVariableGARRETRAComboBox.Enabled")));
            this.IdVariableGARRETRAComboBox.Font = ((System.Drawing.Font)(resources.GetObject("IdVariableGARRETRAComboBox.Font")));
            this.IdVariableGARRETRAComboBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("IdVariableGARRETRAComboBox.ImeMode")));
            this.IdVariableGARRETRAComboBox.Location = ((System.Drawing.Point)(resources.GetObject("IdVariableGARRETRAComboBox.Location")));
            this.IdVariableGARRETRAComboBox.Name = "IdVariableGARRETRAComboBox";
            this.IdVariableGARRETRAComboBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("IdVariableGARRETRAComboBox.RightToLeft")));
            this.IdVariableGARRETRAComboBox.Size = ((System.Drawing.Size)(resources.GetObject("IdVariableGARRETRAComboBox.Size")));
            this.IdVariableGARRETRAComboBox.TabIndex = ((int)(resources.GetObject("IdVariableGARRETRAComboBox.TabIndex")));
            this.IdVariableGARRETRAComboBox.Text = resources.GetString("IdVariableGARRETRAComboBox.Text");
            this.IdVariableGARRETRAComboBox.Visible = ((bool)(resources.GetObject("IdVariableGARRETRAComboBox.Visible")));
            // 
            // ShowVectorsCheckBox
            // 
            this.ShowVectorsCheckBox.AccessibleDescription = resources.GetString("ShowVectorsCheckBox.AccessibleDescription");
            this.ShowVectorsCheckBox.AccessibleName = resources.GetString("ShowVectorsCheckBox.AccessibleName");
            this.ShowVectorsCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ShowVectorsCheckBox.Anchor")));
            this.ShowVectorsCheckBox.AutoScroll = ((bool)(resources.GetObject("ShowVectorsCheckBox.AutoScroll")));
            this.ShowVectorsCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ShowVectorsCheckBox.AutoScrollMargin")));
            this.ShowVectorsCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ShowVectorsCheckBox.AutoScrollMinSize")));
            this.ShowVectorsCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ShowVectorsCheckBox.BackgroundImage")));
            this.ShowVectorsCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ShowVectorsCheckBox.Dock")));
            this.ShowVectorsCheckBox.Enabled = ((bool)(resources.GetObject("ShowVectorsCheckBox.Enabled")));
            this.ShowVectorsCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("ShowVectorsCheckBox.Font")));
            this.ShowVectorsCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ShowVectorsCheckBox.ImeMode")));
            this.ShowVectorsCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("ShowVectorsCheckBox.Location")));
            this.ShowVectorsCheckBox.Name = "ShowVectorsCheckBox";
            this.ShowVectorsCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ShowVectorsCheckBox.RightToLeft")));
            this.ShowVectorsCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("ShowVectorsCheckBox.Size")));
            this.ShowVectorsCheckBox.TabIndex = ((int)(resources.GetObject("ShowVectorsCheckBox.TabIndex")));
            this.ShowVectorsCheckBox.Text = resources.GetString("ShowVectorsCheckBox.Text");
            this.ShowVectorsCheckBox.ThemesEnabled = true;
            this.ShowVectorsCheckBox.Visible = ((bool)(resources.GetObject("ShowVectorsCheckBox.Visible")));
            // 
            // CreatePrinCompPlotCheckBox
            // 
            this.CreatePrinCompPlotCheckBox.AccessibleDescription = resources.GetString("CreatePrinCompPlotCheckBox.AccessibleDescription");
            this.CreatePrinCompPlotCheckBox.AccessibleName = resources.GetString("CreatePrinCompPlotCheckBox.AccessibleName");
            this.CreatePrinCompPlotCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CreatePrinCompPlotCheckBox.Anchor")));
            this.CreatePrinCompPlotCheckBox.AutoScroll = ((bool)(resources.GetObject("CreatePrinCompPlotCheckBox.AutoScroll")));
            this.CreatePrinCompPlotCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("CreatePrinCompPlotCheckBox.AutoScrollMargin")));
            this.CreatePrinCompPlotCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("CreatePrinCompPlotCheckBox.AutoScrollMinSize")));
            this.CreatePrinCompPlotCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CreatePrinCompPlotCheckBox.BackgroundImage")));
            this.CreatePrinCompPlotCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CreatePrinCompPlotCheckBox.Dock")));
            this.CreatePrinCompPlotCheckBox.Enabled = ((bool)(resources.GetObject("CreatePrinCompPlotCheckBox.Enabled")));
            this.CreatePrinCompPlotCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("CreatePrinCompPlotCheckBox.Font")));
            this.CreatePrinCompPlotCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CreatePrinCompPlotCheckBox.ImeMode")));
            this.CreatePrinCompPlotCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("CreatePrinCompPlotCheckBox.Location")));
            this.CreatePrinCompPlotCheckBox.Name = "CreatePrinCompPlotCheckBox";
            this.CreatePrinCompPlotCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CreatePrinCompPlotCheckBox.RightToLeft")));
            this.CreatePrinCompPlotCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("CreatePrinCompPlotCheckBox.Size")));
            this.CreatePrinCompPlotCheckBox.TabIndex = ((int)(resources.GetObject("CreatePrinCompPlotCheckBox.TabIndex")));
            this.CreatePrinCompPlotCheckBox.Text = resources.GetString("CreatePrinCompPlotCheckBox.Text");
            this.CreatePrinCompPlotCheckBox.ThemesEnabled = true;
            this.CreatePrinCompPlotCheckBox.Visible = ((bool)(resources.GetObject("CreatePrinCompPlotCheckBox.Visible")));
            // 
            // PrinCompPlotPictureBox
            // 
            this.PrinCompPlotPictureBox.AccessibleDescription = resources.GetString("PrinCompPlotPictureBox.AccessibleDescription");
            this.PrinCompPlotPictureBox.AccessibleName = resources.GetString("PrinCompPlotPictureBox.AccessibleName");
            this.PrinCompPlotPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PrinCompPlotPictureBox.Anchor")));
            this.PrinCompPlotPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PrinCompPlotPictureBox.BackgroundImage")));
            this.PrinCompPlotPictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PrinCompPlotPictureBox.Dock")));
            this.PrinCompPlotPictureBox.Enabled = ((bool)(resources.GetObject("PrinCompPlotPictureBox.Enabled")));
            this.PrinCompPlotPictureBox.Font = ((System.Drawing.Font)(resources.GetObject("PrinCompPlotPictureBox.Font")));
            this.PrinCompPlotPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("PrinCompPlotPictureBox.Image")));
            this.PrinCompPlotPictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PrinCompPlotPictureBox.ImeMode")));
            this.PrinCompPlotPictureBox.Location = ((System.Drawing.Point)(resources.GetObject("PrinCompPlotPictureBox.Location")));
            this.PrinCompPlotPictureBox.Name = "PrinCompPlotPictureBox";
            this.PrinCompPlotPictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PrinCompPlotPictureBox.RightToLeft")));
            this.PrinCompPlotPictureBox.Size = ((System.Drawing.Size)(resources.GetObject("PrinCompPlotPictureBox.Size")));
            this.PrinCompPlotPictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("PrinCompPlotPictureBox.SizeMode")));
            this.PrinCompPlotPictureBox.TabIndex = ((int)(resources.GetObject("PrinCompPlotPictureBox.TabIndex")));
            this.PrinCompPlotPictureBox.TabStop = false;
            this.PrinCompPlotPictureBox.Text = resources.GetString("PrinCompPlotPictureBox.Text");
            this.PrinCompPlotPictureBox.Visible = ((bool)(resources.GetObject("PrinCompPlotPictureBox.Visible")));
            // 
            // PrincipalComponentsNoteGarretraLabel
            // 
            this.PrincipalComponentsNoteGarretraLabel.AccessibleDescription = resources.GetString("PrincipalComponentsNoteGarretraLabel.AccessibleDescription");
            this.PrincipalComponentsNoteGarretraLabel.AccessibleName = resources.GetString("PrincipalComponentsNoteGarretraLabel.AccessibleName");
            this.PrincipalComponentsNoteGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PrincipalComponentsNoteGarretraLabel.Anchor")));
            this.PrincipalComponentsNoteGarretraLabel.AutoScroll = ((bool)(resources.GetObject("PrincipalComponentsNoteGarretraLabel.AutoScroll")));
            this.PrincipalComponentsNoteGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PrincipalComponentsNoteGarretraLabel.AutoScrollMargin")));
            this.PrincipalComponentsNoteGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PrincipalComponentsNoteGarretraLabel.AutoScrollMinSize")));
            this.PrincipalComponentsNoteGarretraLabel.AutoTextMember = "";
            this.PrincipalComponentsNoteGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PrincipalComponentsNoteGarretraLabel.BackgroundImage")));
            this.PrincipalComponentsNoteGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PrincipalComponentsNoteGarretraLabel.Dock")));
            this.PrincipalComponentsNoteGarretraLabel.Enabled = ((bool)(resources.GetObject("PrincipalComponentsNoteGarretraLabel.Enabled")));
            this.PrincipalComponentsNoteGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("PrincipalComponentsNoteGarretraLabel.Font")));
            this.PrincipalComponentsNoteGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PrincipalComponentsNoteGarretraLabel.ImeMode")));
            this.PrincipalComponentsNoteGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("PrincipalComponentsNoteGarretraLabel.Location")));
            this.PrincipalComponentsNoteGarretraLabel.Name = "PrincipalComponentsNoteGarretraLabel";
            this.PrincipalComponentsNoteGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PrincipalComponentsNoteGarretraLabel.RightToLeft")));
            this.PrincipalComponentsNoteGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("PrincipalComponentsNoteGarretraLabel.Size")));
            this.PrincipalComponentsNoteGarretraLabel.TabIndex = ((int)(resources.GetObject("PrincipalComponentsNoteGarretraLabel.TabIndex")));
            this.PrincipalComponentsNoteGarretraLabel.Text = resources.GetString("PrincipalComponentsNoteGarretraLabel.Text");
            this.PrincipalComponentsNoteGarretraLabel.Visible = ((bool)(resources.GetObject("PrincipalComponentsNoteGarretraLabel.Visible")));
            // 
            // PlotsPanel
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.PrincipalComponentsNoteGarretraLabel);
            this.Controls.Add(this.PrincipalComponentsPlotGroupBox);
            this.Controls.Add(this.ScreePlotGroupBox);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PlotsPanel";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Title = resources.GetString("$this.Title");
            this.ScreePlotGroupBox.ResumeLayout(false);
            this.PrincipalComponentsPlotGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Reads the property collection from the model's current state and assigns entries to
        /// controls by string key. Each direct cast to TaskStateObject throws if the entry under
        /// that key holds another type.
        /// </summary>
        protected override void UpdateControlProperties()
        {
            PropertyCollection properties = Model.State.Properties;

            // The scree group needs two bindings: CheckBoxProperty turns the scree plot on or off
            // through its PropertyBool, while Property holds which kind of scree plot is chosen.
            this.CreateScreePlotRadioButtonGroup.CheckBoxProperty = properties.GetPropertyBool("Properties_ShowScreePlot");
            this.CreateScreePlotRadioButtonGroup.Property = (TaskStateObject)properties["Properties_ScreePlotType"];
            this.CreatePrinCompPlotCheckBox.Property = (TaskStateObject)properties["Properties_ShowPrinCompPlot"];
            this.ShowVectorsCheckBox.Property = (TaskStateObject)properties["Properties_ShowVectors"];
            // Labels are bound the same way as the input controls, each to its own entry.
            this.VectorsNoteGarretraLabel.Property = (TaskStateObject)properties["Properties_VectorsNote"];
            this.DimensionsGarretraLabel.Property = (TaskStateObject)properties["Properties_DimensionsLabel"];
            this.ToGarretraLabel.Property = (TaskStateObject)properties["Properties_DimensionsToLabel"];
            this.IdVariableGarretraLabel.Property = (TaskStateObject)properties["Properties_IdVariableLabel"];
            this.IdVariableGARRETRAComboBox.Property = (TaskStateObject)properties["Properties_IdVariable"];
            // The two spinners bind to separate entries, so the low and high ends of the dimension
            // range are stored as two independent values.
            this.MinDimensionGarretraNumericUpDown.Property = (TaskStateObject)properties["Properties_MinDimension"];
            this.MaxDimensionGarretraNumericUpDown.Property = (TaskStateObject)properties["Properties_MaxDimension"];
        }
    }
}
