using System.Windows.Forms;
using GARRETRA.SharedUI;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.ARIMAForecasting
{
    public class EstimationModelDefinitionPanel : TaskPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public EstimationModelDefinitionPanel()
        {
            InitializeComponent();
            Title = TaskString("Title.ModelDefinition");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EstimationModelDefinitionPanel));
            this.ModelDefinitionGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
            this.AutoregressiveGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
            this.garretraListEditControl1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAListEditControl();
            this.FactorsForARModelGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.AutoregressiveNoteGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.ARSelectedFactorExampleGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.MovingAverageGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
            this._NumberBarsListEdit = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAListEditControl();
            this.MASelectedFactorExampleGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.FactorsForMAModelGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.MovingAvgNoteGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.ModelDefinitionGarretraPlainGroupBox.SuspendLayout();
            this.AutoregressiveGarretraPlainGroupBox.SuspendLayout();
            this.MovingAverageGarretraPlainGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ModelDefinitionGarretraPlainGroupBox
            // 
            this.ModelDefinitionGarretraPlainGroupBox.AccessibleDescription = resources.GetString("ModelDefinitionGarretraPlainGroupBox.AccessibleDescription");
            this.ModelDefinitionGarretraPlainGroupBox.AccessibleName = resources.GetString("ModelDefinitionGarretraPlainGroupBox.AccessibleName");
            this.ModelDefinitionGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ModelDefinitionGarretraPlainGroupBox.Anchor")));
            this.ModelDefinitionGarretraPlainGroupBox.AutoEnableDisable = false;
            this.ModelDefinitionGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("ModelDefinitionGarretraPlainGroupBox.AutoScroll")));
            this.ModelDefinitionGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ModelDefinitionGarretraPlainGroupBox.AutoScrollMargin")));
            this.ModelDefinitionGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ModelDefinitionGarretraPlainGroupBox.AutoScrollMinSize")));
            this.ModelDefinitionGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ModelDefinitionGarretraPlainGroupBox.BackgroundImage")));
            this.ModelDefinitionGarretraPlainGroupBox.Checked = true;
            this.ModelDefinitionGarretraPlainGroupBox.Controls.Add(this.AutoregressiveGarretraPlainGroupBox);
            this.ModelDefinitionGarretraPlainGroupBox.Controls.Add(this.MovingAverageGarretraPlainGroupBox);
            this.ModelDefinitionGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ModelDefinitionGarretraPlainGroupBox.Dock")));
            this.ModelDefinitionGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("ModelDefinitionGarretraPlainGroupBox.Enabled")));
            this.ModelDefinitionGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("ModelDefinitionGarretraPlainGroupBox.Font")));
            this.ModelDefinitionGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ModelDefinitionGarretraPlainGroupBox.ImeMode")));
            this.ModelDefinitionGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("ModelDefinitionGarretraPlainGroupBox.Location")));
            this.ModelDefinitionGarretraPlainGroupBox.Name = "ModelDefinitionGarretraPlainGroupBox";
            this.ModelDefinitionGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ModelDefinitionGarretraPlainGroupBox.RightToLeft")));
            this.ModelDefinitionGarretraPlainGroupBox.ShowTopBorderOnly = true;
            this.ModelDefinitionGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("ModelDefinitionGarretraPlainGroupBox.Size")));
            this.ModelDefinitionGarretraPlainGroupBox.SubLabel = resources.GetString("ModelDefinitionGarretraPlainGroupBox.SubLabel");
            this.ModelDefinitionGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("ModelDefinitionGarretraPlainGroupBox.TabIndex")));
            this.ModelDefinitionGarretraPlainGroupBox.Text = resources.GetString("ModelDefinitionGarretraPlainGroupBox.Text");
            this.ModelDefinitionGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("ModelDefinitionGarretraPlainGroupBox.Visible")));
            // 
            // AutoregressiveGarretraPlainGroupBox
            // 
            this.AutoregressiveGarretraPlainGroupBox.AccessibleDescription = resources.GetString("AutoregressiveGarretraPlainGroupBox.AccessibleDescription");
            this.AutoregressiveGarretraPlainGroupBox.AccessibleName = resources.GetString("AutoregressiveGarretraPlainGroupBox.AccessibleName");
            this.AutoregressiveGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AutoregressiveGarretraPlainGroupBox.Anchor")));
            this.AutoregressiveGarretraPlainGroupBox.AutoEnableDisable = false;
            this.AutoregressiveGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("AutoregressiveGarretraPlainGroupBox.AutoScroll")));
            this.AutoregressiveGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("AutoregressiveGarretraPlainGroupBox.AutoScrollMargin")));
            this.AutoregressiveGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("AutoregressiveGarretraPlainGroupBox.AutoScrollMinSize")));
            this.AutoregressiveGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AutoregressiveGarretraPlainGroupBox.BackgroundImage")));
            this.AutoregressiveGarretraPlainGroupBox.Checked = true;
            this.AutoregressiveGarretraPlainGroupBox.Controls.Add(this.garretraListEditControl1);
            this.AutoregressiveGarretraPlainGroupBox.Controls.Add(this.FactorsForARModelGarretraLabel);
            this.AutoregressiveGarretraPlainGroupBox.Controls.Add(this.AutoregressiveNoteGarretraLabel);
            this.AutoregressiveGarretraPlainGroupBox.Controls.Add(this.ARSelectedFactorExampleGarretraLabel);
            this.AutoregressiveGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AutoregressiveGarretraPlainGroupBox.Dock")));
            this.AutoregressiveGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("AutoregressiveGarretraPlainGroupBox.Enabled")));
            this.AutoregressiveGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("AutoregressiveGarretraPlainGroupBox.Font")));
            this.AutoregressiveGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AutoregressiveGarretraPlainGroupBox.ImeMode")));
            this.AutoregressiveGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("AutoregressiveGarretraPlainGroupBox.Location")));
            this.AutoregressiveGarretraPlainGroupBox.Name = "AutoregressiveGarretraPlainGroupBox";
            this.AutoregressiveGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AutoregressiveGarretraPlainGroupBox.RightToLeft")));
            this.AutoregressiveGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("AutoregressiveGarretraPlainGroupBox.Size")));
            this.AutoregressiveGarretraPlainGroupBox.SubLabel = resources.GetString("AutoregressiveGarretraPlainGroupBox.SubLabel");
            this.AutoregressiveGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("AutoregressiveGarretraPlainGroupBox.TabIndex")));
            this.AutoregressiveGarretraPlainGroupBox.Text = resources.GetString("AutoregressiveGarretraPlainGroupBox.Text");
            this.AutoregressiveGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("AutoregressiveGarretraPlainGroupBox.Visible")));
            // 
            // garretraListEditControl1
            // 
            this.garretraListEditControl1.AccessibleDescription = resources.GetString("garretraListEditControl1.AccessibleDescription");
            this.garretraListEditControl1.AccessibleName = resources.GetString("garretraListEditControl1.AccessibleName");
            this.garretraListEditControl1.AddButtonText = resources.GetString("garretraListEditControl1.AddButtonText");
            this.garretraListEditControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraListEditControl1.Anchor")));
            this.garretraListEditControl1.AutoScroll = ((bool)(resources.GetObject("garretraListEditControl1.AutoScroll")));
            this.garretraListEditControl1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraListEditControl1.AutoScrollMargin")));
            this.garretraListEditControl1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraListEditControl1.AutoScrollMinSize")));
            this.garretraListEditControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraListEditControl1.BackgroundImage")));
            this.garretraListEditControl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraListEditControl1.Dock")));
            this.garretraListEditControl1.Enabled = ((bool)(resources.GetObject("garretraListEditControl1.Enabled")));
            this.garretraListEditControl1.Font = ((System.Drawing.Font)(resources.GetObject("garretraListEditControl1.Font")));
            this.garretraListEditControl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraListEditControl1.ImeMode")));
            this.garretraListEditControl1.Location = ((System.Drawing.Point)(resources.GetObject("garretraListEditControl1.Location")));
            this.garretraListEditControl1.Name = "garretraListEditControl1";
            this.garretraListEditControl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraListEditControl1.RightToLeft")));
            this.garretraListEditControl1.SaveButtonText = resources.GetString("garretraListEditControl1.SaveButtonText");
            this.garretraListEditControl1.Size = ((System.Drawing.Size)(resources.GetObject("garretraListEditControl1.Size")));
            this.garretraListEditControl1.TabIndex = ((int)(resources.GetObject("garretraListEditControl1.TabIndex")));
            this.garretraListEditControl1.UseStandardContextHelp = false;
            this.garretraListEditControl1.Visible = ((bool)(resources.GetObject("garretraListEditControl1.Visible")));
            // 
            // FactorsForARModelGarretraLabel
            // 
            this.FactorsForARModelGarretraLabel.AccessibleDescription = resources.GetString("FactorsForARModelGarretraLabel.AccessibleDescription");
            this.FactorsForARModelGarretraLabel.AccessibleName = resources.GetString("FactorsForARModelGarretraLabel.AccessibleName");
            this.FactorsForARModelGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FactorsForARModelGarretraLabel.Anchor")));
            this.FactorsForARModelGarretraLabel.AutoScroll = ((bool)(resources.GetObject("FactorsForARModelGarretraLabel.AutoScroll")));
            this.FactorsForARModelGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("FactorsForARModelGarretraLabel.AutoScrollMargin")));
            this.FactorsForARModelGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("FactorsForARModelGarretraLabel.AutoScrollMinSize")));
            this.FactorsForARModelGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FactorsForARModelGarretraLabel.BackgroundImage")));
            this.FactorsForARModelGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FactorsForARModelGarretraLabel.Dock")));
            this.FactorsForARModelGarretraLabel.Enabled = ((bool)(resources.GetObject("FactorsForARModelGarretraLabel.Enabled")));
            this.FactorsForARModelGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("FactorsForARModelGarretraLabel.Font")));
            this.FactorsForARModelGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FactorsForARModelGarretraLabel.ImeMode")));
            this.FactorsForARModelGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("FactorsForARModelGarretraLabel.Location")));
            this.FactorsForARModelGarretraLabel.Name = "FactorsForARModelGarretraLabel";
            this.FactorsForARModelGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FactorsForARModelGarretraLabel.RightToLeft")));
            this.FactorsForARModelGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("FactorsForARModelGarretraLabel.Size")));
            this.FactorsForARModelGarretraLabel.TabIndex = ((int)(resources.GetObject("FactorsForARModelGarretraLabel.TabIndex")));
            this.FactorsForARModelGarretraLabel.TabStop = false;
            this.FactorsForARModelGarretraLabel.Text = resources.GetString("FactorsForARModelGarretraLabel.Text");
            this.FactorsForARModelGarretraLabel.Visible = ((bool)(resources.GetObject("FactorsForARModelGarretraLabel.Visible")));
            // 
            // AutoregressiveNoteGarretraLabel
            // 
            this.AutoregressiveNoteGarretraLabel.AccessibleDescription = resources.GetString("AutoregressiveNoteGarretraLabel.AccessibleDescription");
            this.AutoregressiveNoteGarretraLabel.AccessibleName = resources.GetString("AutoregressiveNoteGarretraLabel.AccessibleName");
            this.AutoregressiveNoteGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AutoregressiveNoteGarretraLabel.Anchor")));
            this.AutoregressiveNoteGarretraLabel.AutoScroll = ((bool)(resources.GetObject("AutoregressiveNoteGarretraLabel.AutoScroll")));
            this.AutoregressiveNoteGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("AutoregressiveNoteGarretraLabel.AutoScrollMargin")));
            this.AutoregressiveNoteGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("AutoregressiveNoteGarretraLabel.AutoScrollMinSize")));
            this.AutoregressiveNoteGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AutoregressiveNoteGarretraLabel.BackgroundImage")));
            this.AutoregressiveNoteGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AutoregressiveNoteGarretraLabel.Dock")));
            this.AutoregressiveNoteGarretraLabel.Enabled = ((bool)(resources.GetObject("AutoregressiveNoteGarretraLabel.Enabled")));
            this.AutoregressiveNoteGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("AutoregressiveNoteGarretraLabel.Font")));
            this.AutoregressiveNoteGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AutoregressiveNoteGarretraLabel.ImeMode")));
            this.AutoregressiveNoteGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("AutoregressiveNoteGarretraLabel.Location")));
            this.AutoregressiveNoteGarretraLabel.Name = "AutoregressiveNoteGarretraLabel";
            this.AutoregressiveNoteGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AutoregressiveNoteGarretraLabel.RightToLeft")));
            this.AutoregressiveNoteGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("AutoregressiveNoteGarretraLabel.Size")));
            this.AutoregressiveNoteGarretraLabel.TabIndex = ((int)(resources.GetObject("AutoregressiveNoteGarretraLabel.TabIndex")));
            this.AutoregressiveNoteGarretraLabel.TabStop = false;
            this.AutoregressiveNoteGarretraLabel.Text = resources.GetString("AutoregressiveNoteGarretraLabel.Text");
            this.AutoregressiveNoteGarretraLabel.Visible = ((bool)(resources.GetObject("AutoregressiveNoteGarretraLabel.Visible")));
            // 
            // ARSelectedFactorExampleGarretraLabel
            // 
            this.ARSelectedFactorExampleGarretraLabel.AccessibleDescription = resources.GetString("ARSelectedFactorExampleGarretraLabel.AccessibleDescription");
            this.ARSelectedFactorExampleGarretraLabel.AccessibleName = resources.GetString("ARSelectedFactorExampleGarretraLabel.AccessibleName");
            this.ARSelectedFactorExampleGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ARSelectedFactorExampleGarretraLabel.Anchor")));
            this.ARSelectedFactorExampleGarretraLabel.AutoScroll = ((bool)(resources.GetObject("ARSelectedFactorExampleGarretraLabel.AutoScroll")));
            this.ARSelectedFactorExampleGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ARSelectedFactorExampleGarretraLabel.AutoScrollMargin")));
            this.ARSelectedFactorExampleGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ARSelectedFactorExampleGarretraLabel.AutoScrollMinSize")));
            this.ARSelectedFactorExampleGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ARSelectedFactorExampleGarretraLabel.BackgroundImage")));
            this.ARSelectedFactorExampleGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ARSelectedFactorExampleGarretraLabel.Dock")));
            this.ARSelectedFactorExampleGarretraLabel.Enabled = ((bool)(resources.GetObject("ARSelectedFactorExampleGarretraLabel.Enabled")));
            this.ARSelectedFactorExampleGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("ARSelectedFactorExampleGarretraLabel.Font")));
            this.ARSelectedFactorExampleGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ARSelectedFactorExampleGarretraLabel.ImeMode")));
            this.ARSelectedFactorExampleGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("ARSelectedFactorExampleGarretraLabel.Location")));
            this.ARSelectedFactorExampleGarretraLabel.Name = "ARSelectedFactorExampleGarretraLabel";
            this.ARSelectedFactorExampleGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ARSelectedFactorExampleGarretraLabel.RightToLeft")));
            this.ARSelectedFactorExampleGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("ARSelectedFactorExampleGarretraLabel.Size")));
            this.ARSelectedFactorExampleGarretraLabel.TabIndex = ((int)(resources.GetObject("ARSelectedFactorExampleGarretraLabel.TabIndex")));
            this.ARSelectedFactorExampleGarretraLabel.TabStop = false;
            this.ARSelectedFactorExampleGarretraLabel.Text = resources.GetString("ARSelectedFactorExampleGarretraLabel.Text");
            this.ARSelectedFactorExampleGarretraLabel.Visible = ((bool)(resources.GetObject("ARSelectedFactorExampleGarretraLabel.Visible")));
            // 
            // MovingAverageGarretraPlainGroupBox
            // 
            this.MovingAverageGarretraPlainGroupBox.AccessibleDescription = resources.GetString("MovingAverageGarretraPlainGroupBox.AccessibleDescription");
            this.MovingAverageGarretraPlainGroupBox.AccessibleName = resources.GetString("MovingAverageGarretraPlainGroupBox.AccessibleName");
            this.MovingAverageGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("MovingAverageGarretraPlainGroupBox.Anchor")));
            this.MovingAverageGarretraPlainGroupBox.AutoEnableDisable = false;
            this.MovingAverageGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("MovingAverageGarretraPlainGroupBox.AutoScroll")));
            this.MovingAverageGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("MovingAverageGarretraPlainGroupBox.AutoScrollMargin")));
            this.MovingAverageGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("MovingAverageGarretraPlainGroupBox.AutoScrollMinSize")));
            this.MovingAverageGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MovingAverageGarretraPlainGroupBox.BackgroundImage")));
            this.MovingAverageGarretraPlainGroupBox.Checked = true;
            this.MovingAverageGarretraPlainGroupBox.Controls.Add(this._NumberBarsListEdit);
            this.MovingAverageGarretraPlainGroupBox.Controls.Add(this.MASelectedFactorExampleGarretraLabel);
            this.MovingAverageGarretraPlainGroupBox.Controls.Add(this.FactorsForMAModelGarretraLabel);
            this.MovingAverageGarretraPlainGroupBox.Controls.Add(this.MovingAvgNoteGarretraLabel);
            this.MovingAverageGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("MovingAverageGarretraPlainGroupBox.Dock")));
            this.MovingAverageGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("MovingAverageGarretraPlainGroupBox.Enabled")));
            this.MovingAverageGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("MovingAverageGarretraPlainGroupBox.Font")));
            this.MovingAverageGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("MovingAverageGarretraPlainGroupBox.ImeMode")));
            this.MovingAverageGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("MovingAverageGarretraPlainGroupBox.Location")));
            this.MovingAverageGarretraPlainGroupBox.Name = "MovingAverageGarretraPlainGroupBox";
            this.MovingAverageGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("MovingAverageGarretraPlainGroupBox.RightToLeft")));
            this.MovingAverageGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("MovingAverageGarretraPlainGroupBox.Size")));
            this.MovingAverageGarretraPlainGroupBox.SubLabel = resources.GetString("MovingAverageGarretraPlainGroupBox.SubLabel");
            this.MovingAverageGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("MovingAverageGarretraPlainGroupBox.TabIndex")));
            this.MovingAverageGarretraPlainGroupBox.Text = resources.GetString("MovingAverageGarretraPlainGroupBox.Text");
            this.MovingAverageGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("MovingAverageGarretraPlainGroupBox.Visible")));
            // 
            // _NumberBarsListEdit
            // 
            this._NumberBarsListEdit.AccessibleDescription = resources.GetString("_NumberBarsListEdit.AccessibleDescription");
            this._NumberBarsListEdit.AccessibleName = resources.GetString("_NumberBarsListEdit.AccessibleName");
            this._NumberBarsListEdit.AddButtonText = resources.GetString("_NumberBarsListEdit.AddButtonText");
            this._NumberBarsListEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_NumberBarsListEdit.Anchor")));
            this._NumberBarsListEdit.AutoScroll = ((bool)(resources.GetObject("_NumberBarsListEdit.AutoScroll")));
            this._NumberBarsListEdit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_NumberBarsListEdit.AutoScrollMargin")));
            this._NumberBarsListEdit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_NumberBarsListEdit.AutoScrollMinSize")));
            this._NumberBarsListEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_NumberBarsListEdit.BackgroundImage")));
            this._NumberBarsListEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_NumberBarsListEdit.Dock")));
            this._NumberBarsListEdit.Enabled = ((bool)(resources.GetObject("_NumberBarsListEdit.Enabled")));
            this._NumberBarsListEdit.Font = ((System.Drawing.Font)(resources.GetObject("_NumberBarsListEdit.Font")));
            this._NumberBarsListEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_NumberBarsListEdit.ImeMode")));
            this._NumberBarsListEdit.Location = ((System.Drawing.Point)(resources.GetObject("_NumberBarsListEdit.Location")));
            this._NumberBarsListEdit.Name = "_NumberBarsListEdit";
            this._NumberBarsListEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_NumberBarsListEdit.RightToLeft")));
            this._NumberBarsListEdit.SaveButtonText = resources.GetString("_NumberBarsListEdit.SaveButtonText");
            this._NumberBarsListEdit.Size = ((System.Drawing.Size)(resources.GetObject("_NumberBarsListEdit.Size")));
            this._NumberBarsListEdit.TabIndex = ((int)(resources.GetObject("_NumberBarsListEdit.TabIndex")));
            this._NumberBarsListEdit.UseStandardContextHelp = false;
            this._NumberBarsListEdit.Visible = ((bool)(resources.GetObject("_NumberBarsListEdit.Visible")));
            // 
            // MASelectedFactorExampleGarretraLabel
            // 
            this.MASelectedFactorExampleGarretraLabel.AccessibleDescription = resources.GetString("MASelectedFactorExampleGarretraLabel.AccessibleDescription");
            this.MASelectedFactorExampleGarretraLabel.AccessibleName = resources.GetString("MASelectedFactorExampleGarretraLabel.AccessibleName");
            this.MASelectedFactorExampleGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("MASelectedFactorExampleGarretraLabel.Anchor")));
            this.MASelectedFactorExampleGarretraLabel.AutoScroll = ((bool)(resources.GetObject("MASelectedFactorExampleGarretraLabel.AutoScroll")));
            this.MASelectedFactorExampleGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("MASelectedFactorExampleGarretraLabel.AutoScrollMargin")));
            this.MASelectedFactorExampleGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("MASelectedFactorExampleGarretraLabel.AutoScrollMinSize")));
            this.MASelectedFactorExampleGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MASelectedFactorExampleGarretraLabel.BackgroundImage")));
            this.MASelectedFactorExampleGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("MASelectedFactorExampleGarretraLabel.Dock")));
            this.MASelectedFactorExampleGarretraLabel.Enabled = ((bool)(resources.GetObject("MASelectedFactorExampleGarretraLabel.Enabled")));
            this.MASelectedFactorExampleGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("MASelectedFactorExampleGarretraLabel.Font")));
            this.MASelectedFactorExampleGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("MASelectedFactorExampleGarretraLabel.ImeMode")));
            this.MASelectedFactorExampleGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("MASelectedFactorExampleGarretraLabel.Location")));
            this.MASelectedFactorExampleGarretraLabel.Name = "MASelectedFactorExampleGarretraLabel";
            this.MASelectedFactorExampleGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("MASelectedFactorExampleGarretraLabel.RightToLeft")));
            this.MASelectedFactorExampleGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("MASelectedFactorExampleGarretraLabel.Size")));
            this.MASelectedFactorExampleGarretraLabel.TabIndex = ((int)(resources.GetObject("MASelectedFactorExampleGarretraLabel.TabIndex")));
            this.MASelectedFactorExampleGarretraLabel.TabStop = false;
            this.MASelectedFactorExampleGarretraLabel.Text = resources.GetString("MASelectedFactorExampleGarretraLabel.Text");
            this.MASelectedFactorExampleGarretraLabel.Visible = ((bool)(resources.GetObject("MASelectedFactorExampleGarretraLabel.Visible")));
            // 
            // FactorsForMAModelGarretraLabel
            // 
            this.FactorsForMAModelGarretraLabel.AccessibleDescription = resources.GetString("FactorsForMAModelGarretraLabel.AccessibleDescription");
            this.FactorsForMAModelGarretraLabel.AccessibleName = resources.GetString("FactorsForMAModelGarretraLabel.AccessibleName");
            this.FactorsForMAModelGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FactorsForMAModelGarretraLabel.Anchor")));
            this.FactorsForMAModelGarretraLabel.AutoScroll = ((bool)(resources.GetObject("FactorsForMAModelGarretraLabel.AutoScroll")));
            this.FactorsForMAModelGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("FactorsForMAModelGarretraLabel.AutoScrollMargin")));
            this.FactorsForMAModelGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("FactorsForMAModelGarretraLabel.AutoScrollMinSize")));
            this.FactorsForMAModelGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FactorsForMAModelGarretraLabel.BackgroundImage")));
            this.FactorsForMAModelGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FactorsForMAModelGarretraLabel.Dock")));
            this.FactorsForMAModelGarretraLabel.Enabled = ((bool)(resources.GetObject("FactorsForMAModelGarretraLabel.Enabled")));
            this.FactorsForMAModelGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("FactorsForMAModelGarretraLabel.Font")));
            this.FactorsForMAModelGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FactorsForMAModelGarretraLabel.ImeMode")));
            this.FactorsForMAModelGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("FactorsForMAModelGarretraLabel.Location")));
            this.FactorsForMAModelGarretraLabel.Name = "FactorsForMAModelGarretraLabel";
            this.FactorsForMAModelGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FactorsForMAModelGarretraLabel.RightToLeft")));
            this.FactorsForMAModelGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("FactorsForMAModelGarretraLabel.Size")));
            this.FactorsForMAModelGarretraLabel.TabIndex = ((int)(resources.GetObject("FactorsForMAModelGarretraLabel.TabIndex")));
            this.FactorsForMAModelGarretraLabel.TabStop = false;
            this.FactorsForMAModelGarretraLabel.Text = resources.GetString("FactorsForMAModelGarretraLabel.Text");
            this.FactorsForMAModelGarretraLabel.Visible = ((bool)(resources.GetObject("FactorsForMAModelGarretraLabel.Visible")));
            // 
            // MovingAvgNoteGarretraLabel
            // 
            this.MovingAvgNoteGarretraLabel.AccessibleDescription = resources.GetString("MovingAvgNoteGarretraLabel.AccessibleDescription");
            this.MovingAvgNoteGarretraLabel.AccessibleName = resources.GetString("MovingAvgNoteGarretraLabel.AccessibleName");
            this.MovingAvgNoteGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("MovingAvgNoteGarretraLabel.Anchor")));
            this.MovingAvgNoteGarretraLabel.AutoScroll = ((bool)(resources.GetObject("MovingAvgNoteGarretraLabel.AutoScroll")));
            this.MovingAvgNoteGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("MovingAvgNoteGarretraLabel.AutoScrollMargin")));
            this.MovingAvgNoteGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("MovingAvgNoteGarretraLabel.AutoScrollMinSize")));
            this.MovingAvgNoteGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MovingAvgNoteGarretraLabel.BackgroundImage")));
            this.MovingAvgNoteGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("MovingAvgNoteGarretraLabel.Dock")));
            this.MovingAvgNoteGarretraLabel.Enabled = ((bool)(resources.GetObject("MovingAvgNoteGarretraLabel.Enabled")));
            this.MovingAvgNoteGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("MovingAvgNoteGarretraLabel.Font")));
            this.MovingAvgNoteGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("MovingAvgNoteGarretraLabel.ImeMode")));
            this.MovingAvgNoteGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("MovingAvgNoteGarretraLabel.Location")));
            this.MovingAvgNoteGarretraLabel.Name = "MovingAvgNoteGarretraLabel";
            this.MovingAvgNoteGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("MovingAvgNoteGarretraLabel.RightToLeft")));
            this.MovingAvgNoteGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("MovingAvgNoteGarretraLabel.Size")));
            this.MovingAvgNoteGarretraLabel.TabIndex = ((int)(resources.GetObject("MovingAvgNoteGarretraLabel.TabIndex")));
            this.MovingAvgNoteGarretraLabel.TabStop = false;
            this.MovingAvgNoteGarretraLabel.Text = resources.GetString("MovingAvgNoteGarretraLabel.Text");
            this.MovingAvgNoteGarretraLabel.Visible = ((bool)(resources.GetObject("MovingAvgNoteGarretraLabel.Visible")));
            // 
            // EstimationModelDefinitionPanel
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.ModelDefinitionGarretraPlainGroupBox);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "EstimationModelDefinitionPanel";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Title = resources.GetString("$this.Title");
            this.ModelDefinitionGarretraPlainGroupBox.ResumeLayout(false);
            this.AutoregressiveGarretraPlainGroupBox.ResumeLayout(false);
            this.MovingAverageGarretraPlainGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private GARRETRAPlainGroupBox ModelDefinitionGarretraPlainGroupBox;
        private GARRETRALabel AutoregressiveNoteGarretraLabel;
        private GARRETRALabel ARSelectedFactorExampleGarretraLabel;
        private GARRETRALabel FactorsForARModelGarretraLabel;
        private GARRETRALabel FactorsForMAModelGarretraLabel;
        private GARRETRALabel MASelectedFactorExampleGarretraLabel;
        private GARRETRALabel MovingAvgNoteGarretraLabel;
        private GARRETRAPlainGroupBox AutoregressiveGarretraPlainGroupBox;
        private GARRETRAPlainGroupBox MovingAverageGarretraPlainGroupBox;
        private GARRETRAListEditControl _NumberBarsListEdit;
        private GARRETRAListEditControl garretraListEditControl1;

        #region Update Screen Controls
        /// <summary>
        /// Binds each screen control to the task Property it controls
        /// </summary>
        protected override void UpdateControlProperties()
        {
            PropertyCollection properties = Model.State.Properties;
            ModelDefinitionGarretraPlainGroupBox.Property = (TaskStateObject)properties["Properties_ModelDefinitionGarretraPlainGroupBox"];
            AutoregressiveGarretraPlainGroupBox.Property = (TaskStateObject)properties["Properties_AutoregressiveGarretraPlainGroupBox"];
            MovingAverageGarretraPlainGroupBox.Property = (TaskStateObject)properties["Properties_MovingAverageGarretraPlainGroupBox"];
            // NumberBarsListEdit
            _NumberBarsListEdit.Property = (TaskStateObject)properties["Properties_MAFactors"];
            // ARFactors
            garretraListEditControl1.Property = (TaskStateObject)properties["Properties_ARFactors"];
        }
        #endregion
    }
}
