/*
 * Builds a TaskPanel settings page whose controls sit in three checked group boxes: a color
 * picker, numeric up-down and combo box; a lone color picker; and a color picker, numeric up-down
 * and two combo boxes, each with labels. Every layout, text and accessibility value is read from
 * the class's resource set, so visual changes belong in those resources. The constructor runs the
 * designer setup, and UpdateControlProperties overrides a base hook that reads the model state's
 * property collection.
 */
namespace GARRETRA.EG.Tasks.BarLine
{
    using System;
    using System.Windows.Forms;
    using System.Resources;
    using GARRETRA.EG.Tasks.TaskSDK;
    using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
    using System.ComponentModel;

    public class SymbolPage : TaskPanel
    {
        private IContainer components = null;
		private GARRETRACheckedGroupBox _LinePlotCBG;
		private GARRETRAColorPicker _PlotLineColor;
		private GARRETRANumericUpDown _PlotLineWidthUpDown;
		private GARRETRAComboBox _PlotLineStyleCB;
		private GARRETRALabel _PlotLineColorLbl;
		private GARRETRALabel _PlotLineWidthLbl;
		private GARRETRALabel _PlotLineStyleLbl;
		private GARRETRACheckedGroupBox _PlotOutlineCGB;
		private GARRETRALabel _PlotOutlineColorLbl;
		private GARRETRAColorPicker _PlotOutlineColor;
		private GARRETRACheckedGroupBox _DataPointMarkerCGB;
		private GARRETRAColorPicker _DataMarkerColor;
		private GARRETRANumericUpDown _DataMarkerHeightUpDown;
		private GARRETRAComboBox _DataMarkerSymbolCB;
		private GARRETRAComboBox _DataMarkerTypeCB;
		private GARRETRALabel garretraLabel2;
		private GARRETRALabel _PlotHeightLbl;
		private GARRETRALabel _PlotSymbolLbl;
		private GARRETRALabel _PlotTypeLbl;

        public SymbolPage()
        {
            ResourceManager resources = new ResourceManager(typeof(SymbolPage));
            // Every control field stays null until this call returns, so any code touching them
            // must run after it.
            InitializeComponent();

        }

        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose with an existing container frees components; base.Dispose
            // still runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SymbolPage));
			this._LinePlotCBG = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
			this._PlotLineColor = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAColorPicker();
			this._PlotLineWidthUpDown = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown();
			this._PlotLineStyleCB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this._PlotLineColorLbl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._PlotLineWidthLbl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._PlotLineStyleLbl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._PlotOutlineCGB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
			this._PlotOutlineColorLbl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._PlotOutlineColor = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAColorPicker();
			this._DataPointMarkerCGB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
			this._DataMarkerColor = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAColorPicker();
			this._DataMarkerHeightUpDown = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown();
			this._DataMarkerSymbolCB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this._DataMarkerTypeCB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.garretraLabel2 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._PlotHeightLbl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._PlotSymbolLbl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._PlotTypeLbl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._LinePlotCBG.SuspendLayout();
			this._PlotOutlineCGB.SuspendLayout();
			this._DataPointMarkerCGB.SuspendLayout();
			this.SuspendLayout();
			// 
			// _LinePlotCBG
			// 
			this._LinePlotCBG.AccessibleDescription = resources.GetString("_LinePlotCBG.AccessibleDescription");
			this._LinePlotCBG.AccessibleName = resources.GetString("_LinePlotCBG.AccessibleName");
			this._LinePlotCBG.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_LinePlotCBG.Anchor")));
			this._LinePlotCBG.AutoEnableDisable = false;
			this._LinePlotCBG.AutoScroll = ((bool)(resources.GetObject("_LinePlotCBG.AutoScroll")));
			this._LinePlotCBG.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_LinePlotCBG.AutoScrollMargin")));
			this._LinePlotCBG.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_LinePlotCBG.AutoScrollMinSize")));
			this._LinePlotCBG.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_LinePlotCBG.BackgroundImage")));
			this._LinePlotCBG.Checked = true;
			this._LinePlotCBG.Controls.Add(this._PlotLineColor);
			this._LinePlotCBG.Controls.Add(this._PlotLineWidthUpDown);
			this._LinePlotCBG.Controls.Add(this._PlotLineStyleCB);
			this._LinePlotCBG.Controls.Add(this._PlotLineColorLbl);
			this._LinePlotCBG.Controls.Add(this._PlotLineWidthLbl);
			this._LinePlotCBG.Controls.Add(this._PlotLineStyleLbl);
			this._LinePlotCBG.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_LinePlotCBG.Dock")));
			this._LinePlotCBG.Enabled = ((bool)(resources.GetObject("_LinePlotCBG.Enabled")));
			this._LinePlotCBG.Font = ((System.Drawing.Font)(resources.GetObject("_LinePlotCBG.Font")));
			this._LinePlotCBG.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_LinePlotCBG.ImeMode")));
			this._LinePlotCBG.Location = ((System.Drawing.Point)(resources.GetObject("_LinePlotCBG.Location")));
			this._LinePlotCBG.Name = "_LinePlotCBG";
			this._LinePlotCBG.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_LinePlotCBG.RightToLeft")));
			this._LinePlotCBG.Size = ((System.Drawing.Size)(resources.GetObject("_LinePlotCBG.Size")));
			this._LinePlotCBG.SubLabel = resources.GetString("_LinePlotCBG.SubLabel");
			this._LinePlotCBG.TabIndex = ((int)(resources.GetObject("_LinePlotCBG.TabIndex")));
			this._LinePlotCBG.Text = resources.GetString("_LinePlotCBG.Text");
			this._LinePlotCBG.ThemesEnabled = true;
			this._LinePlotCBG.Visible = ((bool)(resources.GetObject("_LinePlotCBG.Visible")));
			// 
			// _PlotLineColor
			// 
			this._PlotLineColor.AccessibleDescription = resources.GetString("_PlotLineColor.AccessibleDescription");
			this._PlotLineColor.AccessibleName = resources.GetString("_PlotLineColor.AccessibleName");
			this._PlotLineColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_PlotLineColor.Anchor")));
			this._PlotLineColor.AutoScroll = ((bool)(resources.GetObject("_PlotLineColor.AutoScroll")));
			this._PlotLineColor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_PlotLineColor.AutoScrollMargin")));
			this._PlotLineColor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_PlotLineColor.AutoScrollMinSize")));
			this._PlotLineColor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_PlotLineColor.BackgroundImage")));
			this._PlotLineColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_PlotLineColor.Dock")));
			this._PlotLineColor.Enabled = ((bool)(resources.GetObject("_PlotLineColor.Enabled")));
			this._PlotLineColor.Font = ((System.Drawing.Font)(resources.GetObject("_PlotLineColor.Font")));
			this._PlotLineColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_PlotLineColor.ImeMode")));
			this._PlotLineColor.Location = ((System.Drawing.Point)(resources.GetObject("_PlotLineColor.Location")));
			this._PlotLineColor.Name = "_PlotLineColor";
			this._PlotLineColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_PlotLineColor.RightToLeft")));
			this._PlotLineColor.Size = ((System.Drawing.Size)(resources.GetObject("_PlotLineColor.Size")));
			this._PlotLineColor.TabIndex = ((int)(resources.GetObject("_PlotLineColor.TabIndex")));
			this._PlotLineColor.Visible = ((bool)(resources.GetObject("_PlotLineColor.Visible")));
			// 
			// _PlotLineWidthUpDown
			// 
			this._PlotLineWidthUpDown.AccessibleDescription = resources.GetString("_PlotLineWidthUpDown.AccessibleDescription");
			this._PlotLineWidthUpDown.AccessibleName = resources.GetString("_PlotLineWidthUpDown.AccessibleName");
			this._PlotLineWidthUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_PlotLineWidthUpDown.Anchor")));
			this._PlotLineWidthUpDown.AutoScroll = ((bool)(resources.GetObject("_PlotLineWidthUpDown.AutoScroll")));
			this._PlotLineWidthUpDown.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_PlotLineWidthUpDown.AutoScrollMargin")));
			this._PlotLineWidthUpDown.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_PlotLineWidthUpDown.AutoScrollMinSize")));
			this._PlotLineWidthUpDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_PlotLineWidthUpDown.BackgroundImage")));
			this._PlotLineWidthUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_PlotLineWidthUpDown.Dock")));
			this._PlotLineWidthUpDown.Enabled = ((bool)(resources.GetObject("_PlotLineWidthUpDown.Enabled")));
			this._PlotLineWidthUpDown.Font = ((System.Drawing.Font)(resources.GetObject("_PlotLineWidthUpDown.Font")));
			this._PlotLineWidthUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_PlotLineWidthUpDown.ImeMode")));
			this._PlotLineWidthUpDown.Location = ((System.Drawing.Point)(resources.GetObject("_PlotLineWidthUpDown.Location")));
			this._PlotLineWidthUpDown.Name = "_PlotLineWidthUpDown";
			this._PlotLineWidthUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_PlotLineWidthUpDown.RightToLeft")));
			this._PlotLineWidthUpDown.Size = ((System.Drawing.Size)(resources.GetObject("_PlotLineWidthUpDown.Size")));
			this._PlotLineWidthUpDown.TabIndex = ((int)(resources.GetObject("_PlotLineWidthUpDown.TabIndex")));
			this._PlotLineWidthUpDown.Visible = ((bool)(resources.GetObject("_PlotLineWidthUpDown.Visible")));
			// 
			// _PlotLineStyleCB
			// 
			this._PlotLineStyleCB.AccessibleDescription = resources.GetString("_PlotLineStyleCB.AccessibleDescription");
			this._PlotLineStyleCB.AccessibleName = resources.GetString("_PlotLineStyleCB.AccessibleName");
			this._PlotLineStyleCB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_PlotLineStyleCB.Anchor")));
			this._PlotLineStyleCB.AutoScroll = ((bool)(resources.GetObject("_PlotLineStyleCB.AutoScroll")));
			this._PlotLineStyleCB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_PlotLineStyleCB.AutoScrollMargin")));
			this._PlotLineStyleCB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_PlotLineStyleCB.AutoScrollMinSize")));
			this._PlotLineStyleCB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_PlotLineStyleCB.BackgroundImage")));
			this._PlotLineStyleCB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_PlotLineStyleCB.Dock")));
			this._PlotLineStyleCB.Enabled = ((bool)(resources.GetObject("_PlotLineStyleCB.Enabled")));
			this._PlotLineStyleCB.Font = ((System.Drawing.Font)(resources.GetObject("_PlotLineStyleCB.Font")));
			this._PlotLineStyleCB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_PlotLineStyleCB.ImeMode")));
			this._PlotLineStyleCB.Location = ((System.Drawing.Point)(resources.GetObject("_PlotLineStyleCB.Location")));
			this._PlotLineStyleCB.Name = "_PlotLineStyleCB";
			this._PlotLineStyleCB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_PlotLineStyleCB.RightToLeft")));
			this._PlotLineStyleCB.Size = ((System.Drawing.Size)(resources.GetObject("_PlotLineStyleCB.Size")));
			this._PlotLineStyleCB.TabIndex = ((int)(resources.GetObject("_PlotLineStyleCB.TabIndex")));
			this._PlotLineStyleCB.Text = resources.GetString("_PlotLineStyleCB.Text");
			this._PlotLineStyleCB.Visible = ((bool)(resources.GetObject("_PlotLineStyleCB.Visible")));
			// 
			// _PlotLineColorLbl
			// 
			this._PlotLineColorLbl.AccessibleDescription = resources.GetString("_PlotLineColorLbl.AccessibleDescription");
			this._PlotLineColorLbl.AccessibleName = resources.GetString("_PlotLineColorLbl.AccessibleName");
			this._PlotLineColorLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_PlotLineColorLbl.Anchor")));
			this._PlotLineColorLbl.AutoScroll = ((bool)(resources.GetObject("_PlotLineColorLbl.AutoScroll")));
			this._PlotLineColorLbl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_PlotLineColorLbl.AutoScrollMargin")));
			this._PlotLineColorLbl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_PlotLineColorLbl.AutoScrollMinSize")));
			this._PlotLineColorLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_PlotLineColorLbl.BackgroundImage")));
			this._PlotLineColorLbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_PlotLineColorLbl.Dock")));
			this._PlotLineColorLbl.Enabled = ((bool)(resources.GetObject("_PlotLineColorLbl.Enabled")));
			this._PlotLineColorLbl.Font = ((System.Drawing.Font)(resources.GetObject("_PlotLineColorLbl.Font")));
			this._PlotLineColorLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_PlotLineColorLbl.ImeMode")));
			this._PlotLineColorLbl.Location = ((System.Drawing.Point)(resources.GetObject("_PlotLineColorLbl.Location")));
			this._PlotLineColorLbl.Name = "_PlotLineColorLbl";
			this._PlotLineColorLbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_PlotLineColorLbl.RightToLeft")));
			this._PlotLineColorLbl.Size = ((System.Drawing.Size)(resources.GetObject("_PlotLineColorLbl.Size")));
			this._PlotLineColorLbl.TabIndex = ((int)(resources.GetObject("_PlotLineColorLbl.TabIndex")));
			this._PlotLineColorLbl.TabStop = false;
			this._PlotLineColorLbl.Text = resources.GetString("_PlotLineColorLbl.Text");
			this._PlotLineColorLbl.Visible = ((bool)(resources.GetObject("_PlotLineColorLbl.Visible")));
			// 
			// _PlotLineWidthLbl
			// 
			this._PlotLineWidthLbl.AccessibleDescription = resources.GetString("_PlotLineWidthLbl.AccessibleDescription");
			this._PlotLineWidthLbl.AccessibleName = resources.GetString("_PlotLineWidthLbl.AccessibleName");
			this._PlotLineWidthLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_PlotLineWidthLbl.Anchor")));
			this._PlotLineWidthLbl.AutoScroll = ((bool)(resources.GetObject("_PlotLineWidthLbl.AutoScroll")));
			this._PlotLineWidthLbl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_PlotLineWidthLbl.AutoScrollMargin")));
			this._PlotLineWidthLbl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_PlotLineWidthLbl.AutoScrollMinSize")));
			this._PlotLineWidthLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_PlotLineWidthLbl.BackgroundImage")));
			this._PlotLineWidthLbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_PlotLineWidthLbl.Dock")));
			this._PlotLineWidthLbl.Enabled = ((bool)(resources.GetObject("_PlotLineWidthLbl.Enabled")));
			this._PlotLineWidthLbl.Font = ((System.Drawing.Font)(resources.GetObject("_PlotLineWidthLbl.Font")));
			this._PlotLineWidthLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_PlotLineWidthLbl.ImeMode")));
			this._PlotLineWidthLbl.Location = ((System.Drawing.Point)(resources.GetObject("_PlotLineWidthLbl.Location")));
			this._PlotLineWidthLbl.Name = "_PlotLineWidthLbl";
			this._PlotLineWidthLbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_PlotLineWidthLbl.RightToLeft")));
			this._PlotLineWidthLbl.Size = ((System.Drawing.Size)(resources.GetObject("_PlotLineWidthLbl.Size")));
			this._PlotLineWidthLbl.TabIndex = ((int)(resources.GetObject("_PlotLineWidthLbl.TabIndex")));
			this._PlotLineWidthLbl.TabStop = false;
			this._PlotLineWidthLbl.Text = resources.GetString("_PlotLineWidthLbl.Text");
			this._PlotLineWidthLbl.Visible = ((bool)(resources.GetObject("_PlotLineWidthLbl.Visible")));
			// 
			// _PlotLineStyleLbl
			// 
			this._PlotLineStyleLbl.AccessibleDescription = resources.GetString("_PlotLineStyleLbl.AccessibleDescription");
			this._PlotLineStyleLbl.AccessibleName = resources.GetString("_PlotLineStyleLbl.AccessibleName");
			this._PlotLineStyleLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_PlotLineStyleLbl.Anchor")));
			this._PlotLineStyleLbl.AutoScroll = ((bool)(resources.GetObject("_PlotLineStyleLbl.AutoScroll")));
			this._PlotLineStyleLbl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_PlotLineStyleLbl.AutoScrollMargin")));
			this._PlotLineStyleLbl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_PlotLineStyleLbl.AutoScrollMinSize")));
			this._PlotLineStyleLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_PlotLineStyleLbl.BackgroundImage")));
			this._PlotLineStyleLbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_PlotLineStyleLbl.Dock")));
			this._PlotLineStyleLbl.Enabled = ((bool)(resources.GetObject("_PlotLineStyleLbl.Enabled")));
			this._PlotLineStyleLbl.Font = ((System.Drawing.Font)(resources.GetObject("_PlotLineStyleLbl.Font")));
			this._PlotLineStyleLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_PlotLineStyleLbl.ImeMode")));
			this._PlotLineStyleLbl.Location = ((System.Drawing.Point)(resources.GetObject("_PlotLineStyleLbl.Location")));
			this._PlotLineStyleLbl.Name = "_PlotLineStyleLbl";
			this._PlotLineStyleLbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_PlotLineStyleLbl.RightToLeft")));
			this._PlotLineStyleLbl.Size = ((System.Drawing.Size)(resources.GetObject("_PlotLineStyleLbl.Size")));
			this._PlotLineStyleLbl.TabIndex = ((int)(resources.GetObject("_PlotLineStyleLbl.TabIndex")));
			this._PlotLineStyleLbl.TabStop = false;
			this._PlotLineStyleLbl.Text = resources.GetString("_PlotLineStyleLbl.Text");
			this._PlotLineStyleLbl.Visible = ((bool)(resources.GetObject("_PlotLineStyleLbl.Visible")));
			// 
			// _PlotOutlineCGB
			// 
			this._PlotOutlineCGB.AccessibleDescription = resources.GetString("_PlotOutlineCGB.AccessibleDescription");
			this._PlotOutlineCGB.AccessibleName = resources.GetString("_PlotOutlineCGB.AccessibleName");
			this._PlotOutlineCGB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_PlotOutlineCGB.Anchor")));
			this._PlotOutlineCGB.AutoEnableDisable = false;
			this._PlotOutlineCGB.AutoScroll = ((bool)(resources.GetObject("_PlotOutlineCGB.AutoScroll")));
			this._PlotOutlineCGB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_PlotOutlineCGB.AutoScrollMargin")));
			this._PlotOutlineCGB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_PlotOutlineCGB.AutoScrollMinSize")));
			this._PlotOutlineCGB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_PlotOutlineCGB.BackgroundImage")));
			this._PlotOutlineCGB.Checked = true;
			this._PlotOutlineCGB.Controls.Add(this._PlotOutlineColorLbl);
			this._PlotOutlineCGB.Controls.Add(this._PlotOutlineColor);
			this._PlotOutlineCGB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_PlotOutlineCGB.Dock")));
			this._PlotOutlineCGB.Enabled = ((bool)(resources.GetObject("_PlotOutlineCGB.Enabled")));
			this._PlotOutlineCGB.Font = ((System.Drawing.Font)(resources.GetObject("_PlotOutlineCGB.Font")));
			this._PlotOutlineCGB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_PlotOutlineCGB.ImeMode")));
			this._PlotOutlineCGB.Location = ((System.Drawing.Point)(resources.GetObject("_PlotOutlineCGB.Location")));
			this._PlotOutlineCGB.Name = "_PlotOutlineCGB";
			this._PlotOutlineCGB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_PlotOutlineCGB.RightToLeft")));
			this._PlotOutlineCGB.ShowCheckbox = false;
			this._PlotOutlineCGB.Size = ((System.Drawing.Size)(resources.GetObject("_PlotOutlineCGB.Size")));
			this._PlotOutlineCGB.SubLabel = resources.GetString("_PlotOutlineCGB.SubLabel");
			this._PlotOutlineCGB.TabIndex = ((int)(resources.GetObject("_PlotOutlineCGB.TabIndex")));
			this._PlotOutlineCGB.Text = resources.GetString("_PlotOutlineCGB.Text");
			this._PlotOutlineCGB.ThemesEnabled = true;
			this._PlotOutlineCGB.Visible = ((bool)(resources.GetObject("_PlotOutlineCGB.Visible")));
			// 
			// _PlotOutlineColorLbl
			// 
			this._PlotOutlineColorLbl.AccessibleDescription = resources.GetString("_PlotOutlineColorLbl.AccessibleDescription");
			this._PlotOutlineColorLbl.AccessibleName = resources.GetString("_PlotOutlineColorLbl.AccessibleName");
			this._PlotOutlineColorLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_PlotOutlineColorLbl.Anchor")));
			this._PlotOutlineColorLbl.AutoScroll = ((bool)(resources.GetObject("_PlotOutlineColorLbl.AutoScroll")));
			this._PlotOutlineColorLbl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_PlotOutlineColorLbl.AutoScrollMargin")));
			this._PlotOutlineColorLbl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_PlotOutlineColorLbl.AutoScrollMinSize")));
			this._PlotOutlineColorLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_PlotOutlineColorLbl.BackgroundImage")));
			this._PlotOutlineColorLbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_PlotOutlineColorLbl.Dock")));
			this._PlotOutlineColorLbl.Enabled = ((bool)(resources.GetObject("_PlotOutlineColorLbl.Enabled")));
			this._PlotOutlineColorLbl.Font = ((System.Drawing.Font)(resources.GetObject("_PlotOutlineColorLbl.Font")));
			this._PlotOutlineColorLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_PlotOutlineColorLbl.ImeMode")));
			this._PlotOutlineColorLbl.Location = ((System.Drawing.Point)(resources.GetObject("_PlotOutlineColorLbl.Location")));
			this._PlotOutlineColorLbl.Name = "_PlotOutlineColorLbl";
			this._PlotOutlineColorLbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_PlotOutlineColorLbl.RightToLeft")));
			this._PlotOutlineColorLbl.Size = ((System.Drawing.Size)(resources.GetObject("_PlotOutlineColorLbl.Size")));
			this._PlotOutlineColorLbl.TabIndex = ((int)(resources.GetObject("_PlotOutlineColorLbl.TabIndex")));
			this._PlotOutlineColorLbl.TabStop = false;
			this._PlotOutlineColorLbl.Text = resources.GetString("_PlotOutlineColorLbl.Text");
			this._PlotOutlineColorLbl.Visible = ((bool)(resources.GetObject("_PlotOutlineColorLbl.Visible")));
			// 
			// _PlotOutlineColor
			// 
			this._PlotOutlineColor.AccessibleDescription = resources.GetString("_PlotOutlineColor.AccessibleDescription");
			this._PlotOutlineColor.AccessibleName = resources.GetString("_PlotOutlineColor.AccessibleName");
			this._PlotOutlineColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_PlotOutlineColor.Anchor")));
			this._PlotOutlineColor.AutoScroll = ((bool)(resources.GetObject("_PlotOutlineColor.AutoScroll")));
			this._PlotOutlineColor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_PlotOutlineColor.AutoScrollMargin")));
			this._PlotOutlineColor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_PlotOutlineColor.AutoScrollMinSize")));
			this._PlotOutlineColor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_PlotOutlineColor.BackgroundImage")));
			this._PlotOutlineColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_PlotOutlineColor.Dock")));
			this._PlotOutlineColor.Enabled = ((bool)(resources.GetObject("_PlotOutlineColor.Enabled")));
			this._PlotOutlineColor.Font = ((System.Drawing.Font)(resources.GetObject("_PlotOutlineColor.Font")));
			this._PlotOutlineColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_PlotOutlineColor.ImeMode")));
			this._PlotOutlineColor.Location = ((System.Drawing.Point)(resources.GetObject("_PlotOutlineColor.Location")));
			this._PlotOutlineColor.Name = "_PlotOutlineColor";
			this._PlotOutlineColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_PlotOutlineColor.RightToLeft")));
			this._PlotOutlineColor.Size = ((System.Drawing.Size)(resources.GetObject("_PlotOutlineColor.Size")));
			this._PlotOutlineColor.TabIndex = ((int)(resources.GetObject("_PlotOutlineColor.TabIndex")));
			this._PlotOutlineColor.Visible = ((bool)(resources.GetObject("_PlotOutlineColor.Visible")));
			// 
			// _DataPointMarkerCGB
			// 
			this._DataPointMarkerCGB.AccessibleDescription = resources.GetString("_DataPointMarkerCGB.AccessibleDescription");
			this._DataPointMarkerCGB.AccessibleName = resources.GetString("_DataPointMarkerCGB.AccessibleName");
			this._DataPointMarkerCGB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_DataPointMarkerCGB.Anchor")));
			this._DataPointMarkerCGB.AutoEnableDisable = false;
			this._DataPointMarkerCGB.AutoScroll = ((bool)(resources.GetObject("_DataPointMarkerCGB.AutoScroll")));
			this._DataPointMarkerCGB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_DataPointMarkerCGB.AutoScrollMargin")));
			this._DataPointMarkerCGB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_DataPointMarkerCGB.AutoScrollMinSize")));
			this._DataPointMarkerCGB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_DataPointMarkerCGB.BackgroundImage")));
			this._DataPointMarkerCGB.Checked = true;
			this._DataPointMarkerCGB.Controls.Add(this._DataMarkerColor);
			this._DataPointMarkerCGB.Controls.Add(this._DataMarkerHeightUpDown);
			this._DataPointMarkerCGB.Controls.Add(this._DataMarkerSymbolCB);
			this._DataPointMarkerCGB.Controls.Add(this._DataMarkerTypeCB);
			this._DataPointMarkerCGB.Controls.Add(this.garretraLabel2);
			this._DataPointMarkerCGB.Controls.Add(this._PlotHeightLbl);
			this._DataPointMarkerCGB.Controls.Add(this._PlotSymbolLbl);
			this._DataPointMarkerCGB.Controls.Add(this._PlotTypeLbl);
			this._DataPointMarkerCGB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_DataPointMarkerCGB.Dock")));
			this._DataPointMarkerCGB.Enabled = ((bool)(resources.GetObject("_DataPointMarkerCGB.Enabled")));
			this._DataPointMarkerCGB.Font = ((System.Drawing.Font)(resources.GetObject("_DataPointMarkerCGB.Font")));
			this._DataPointMarkerCGB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_DataPointMarkerCGB.ImeMode")));
			this._DataPointMarkerCGB.Location = ((System.Drawing.Point)(resources.GetObject("_DataPointMarkerCGB.Location")));
			this._DataPointMarkerCGB.Name = "_DataPointMarkerCGB";
			this._DataPointMarkerCGB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_DataPointMarkerCGB.RightToLeft")));
			this._DataPointMarkerCGB.Size = ((System.Drawing.Size)(resources.GetObject("_DataPointMarkerCGB.Size")));
			this._DataPointMarkerCGB.SubLabel = resources.GetString("_DataPointMarkerCGB.SubLabel");
			this._DataPointMarkerCGB.TabIndex = ((int)(resources.GetObject("_DataPointMarkerCGB.TabIndex")));
			this._DataPointMarkerCGB.Text = resources.GetString("_DataPointMarkerCGB.Text");
			this._DataPointMarkerCGB.ThemesEnabled = true;
			this._DataPointMarkerCGB.Visible = ((bool)(resources.GetObject("_DataPointMarkerCGB.Visible")));
			// 
			// _DataMarkerColor
			// 
			this._DataMarkerColor.AccessibleDescription = resources.GetString("_DataMarkerColor.AccessibleDescription");
			this._DataMarkerColor.AccessibleName = resources.GetString("_DataMarkerColor.AccessibleName");
			this._DataMarkerColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_DataMarkerColor.Anchor")));
			this._DataMarkerColor.AutoScroll = ((bool)(resources.GetObject("_DataMarkerColor.AutoScroll")));
			this._DataMarkerColor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_DataMarkerColor.AutoScrollMargin")));
			this._DataMarkerColor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_DataMarkerColor.AutoScrollMinSize")));
			this._DataMarkerColor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_DataMarkerColor.BackgroundImage")));
			this._DataMarkerColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_DataMarkerColor.Dock")));
			this._DataMarkerColor.Enabled = ((bool)(resources.GetObject("_DataMarkerColor.Enabled")));
			this._DataMarkerColor.Font = ((System.Drawing.Font)(resources.GetObject("_DataMarkerColor.Font")));
			this._DataMarkerColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_DataMarkerColor.ImeMode")));
			this._DataMarkerColor.Location = ((System.Drawing.Point)(resources.GetObject("_DataMarkerColor.Location")));
			this._DataMarkerColor.Name = "_DataMarkerColor";
			this._DataMarkerColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_DataMarkerColor.RightToLeft")));
			this._DataMarkerColor.Size = ((System.Drawing.Size)(resources.GetObject("_DataMarkerColor.Size")));
			this._DataMarkerColor.TabIndex = ((int)(resources.GetObject("_DataMarkerColor.TabIndex")));
			this._DataMarkerColor.Visible = ((bool)(resources.GetObject("_DataMarkerColor.Visible")));
			// 
			// _DataMarkerHeightUpDown
			// 
			this._DataMarkerHeightUpDown.AccessibleDescription = resources.GetString("_DataMarkerHeightUpDown.AccessibleDescription");
			this._DataMarkerHeightUpDown.AccessibleName = resources.GetString("_DataMarkerHeightUpDown.AccessibleName");
			this._DataMarkerHeightUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_DataMarkerHeightUpDown.Anchor")));
			this._DataMarkerHeightUpDown.AutoScroll = ((bool)(resources.GetObject("_DataMarkerHeightUpDown.AutoScroll")));
			this._DataMarkerHeightUpDown.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_DataMarkerHeightUpDown.AutoScrollMargin")));
			this._DataMarkerHeightUpDown.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_DataMarkerHeightUpDown.AutoScrollMinSize")));
			this._DataMarkerHeightUpDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_DataMarkerHeightUpDown.BackgroundImage")));
			this._DataMarkerHeightUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_DataMarkerHeightUpDown.Dock")));
			this._DataMarkerHeightUpDown.Enabled = ((bool)(resources.GetObject("_DataMarkerHeightUpDown.Enabled")));
			this._DataMarkerHeightUpDown.Font = ((System.Drawing.Font)(resources.GetObject("_DataMarkerHeightUpDown.Font")));
			this._DataMarkerHeightUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_DataMarkerHeightUpDown.ImeMode")));
			this._DataMarkerHeightUpDown.Location = ((System.Drawing.Point)(resources.GetObject("_DataMarkerHeightUpDown.Location")));
			this._DataMarkerHeightUpDown.Name = "_DataMarkerHeightUpDown";
			this._DataMarkerHeightUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_DataMarkerHeightUpDown.RightToLeft")));
			this._DataMarkerHeightUpDown.Size = ((System.Drawing.Size)(resources.GetObject("_DataMarkerHeightUpDown.Size")));
			this._DataMarkerHeightUpDown.TabIndex = ((int)(resources.GetObject("_DataMarkerHeightUpDown.TabIndex")));
			this._DataMarkerHeightUpDown.Visible = ((bool)(resources.GetObject("_DataMarkerHeightUpDown.Visible")));
			// 
			// _DataMarkerSymbolCB
			// 
			this._DataMarkerSymbolCB.AccessibleDescription = resources.GetString("_DataMarkerSymbolCB.AccessibleDescription");
			this._DataMarkerSymbolCB.AccessibleName = resources.GetString("_DataMarkerSymbolCB.AccessibleName");
			this._DataMarkerSymbolCB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_DataMarkerSymbolCB.Anchor")));
			this._DataMarkerSymbolCB.AutoScroll = ((bool)(resources.GetObject("_DataMarkerSymbolCB.AutoScroll")));
			this._DataMarkerSymbolCB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_DataMarkerSymbolCB.AutoScrollMargin")));
			this._DataMarkerSymbolCB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_DataMarkerSymbolCB.AutoScrollMinSize")));
			this._DataMarkerSymbolCB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_DataMarkerSymbolCB.BackgroundImage")));
			this._DataMarkerSymbolCB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_DataMarkerSymbolCB.Dock")));
			this._DataMarkerSymbolCB.Enabled = ((bool)(resources.GetObject("_DataMarkerSymbolCB.Enabled")));
			this._DataMarkerSymbolCB.Font = ((System.Drawing.Font)(resources.GetObject("_DataMarkerSymbolCB.Font")));
			this._DataMarkerSymbolCB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_DataMarkerSymbolCB.ImeMode")));
			this._DataMarkerSymbolCB.Location = ((System.Drawing.Point)(resources.GetObject("_DataMarkerSymbolCB.Location")));
			this._DataMarkerSymbolCB.Name = "_DataMarkerSymbolCB";
			this._DataMarkerSymbolCB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_DataMarkerSymbolCB.RightToLeft")));
			this._DataMarkerSymbolCB.Size = ((System.Drawing.Size)(resources.GetObject("_DataMarkerSymbolCB.Size")));
			this._DataMarkerSymbolCB.TabIndex = ((int)(resources.GetObject("_DataMarkerSymbolCB.TabIndex")));
			this._DataMarkerSymbolCB.Text = resources.GetString("_DataMarkerSymbolCB.Text");
			this._DataMarkerSymbolCB.Visible = ((bool)(resources.GetObject("_DataMarkerSymbolCB.Visible")));
			// 
			// _DataMarkerTypeCB
			// 
			this._DataMarkerTypeCB.AccessibleDescription = resources.GetString("_DataMarkerTypeCB.AccessibleDescription");
			this._DataMarkerTypeCB.AccessibleName = resources.GetString("_DataMarkerTypeCB.AccessibleName");
			this._DataMarkerTypeCB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_DataMarkerTypeCB.Anchor")));
			this._DataMarkerTypeCB.AutoScroll = ((bool)(resources.GetObject("_DataMarkerTypeCB.AutoScroll")));
			this._DataMarkerTypeCB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_DataMarkerTypeCB.AutoScrollMargin")));
			this._DataMarkerTypeCB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_DataMarkerTypeCB.AutoScrollMinSize")));
			this._DataMarkerTypeCB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_DataMarkerTypeCB.BackgroundImage")));
			this._DataMarkerTypeCB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_DataMarkerTypeCB.Dock")));
			this._DataMarkerTypeCB.Enabled = ((bool)(resources.GetObject("_DataMarkerTypeCB.Enabled")));
			this._DataMarkerTypeCB.Font = ((System.Drawing.Font)(resources.GetObject("_DataMarkerTypeCB.Font")));
			this._DataMarkerTypeCB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_DataMarkerTypeCB.ImeMode")));
			this._DataMarkerTypeCB.Location = ((System.Drawing.Point)(resources.GetObject("_DataMarkerTypeCB.Location")));
			this._DataMarkerTypeCB.Name = "_DataMarkerTypeCB";
			this._DataMarkerTypeCB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_DataMarkerTypeCB.RightToLeft")));
			this._DataMarkerTypeCB.Size = ((System.Drawing.Size)(resources.GetObject("_DataMarkerTypeCB.Size")));
			this._DataMarkerTypeCB.TabIndex = ((int)(resources.GetObject("_DataMarkerTypeCB.TabIndex")));
			this._DataMarkerTypeCB.Text = resources.GetString("_DataMarkerTypeCB.Text");
			this._DataMarkerTypeCB.Visible = ((bool)(resources.GetObject("_DataMarkerTypeCB.Visible")));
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
			// _PlotHeightLbl
			// 
			this._PlotHeightLbl.AccessibleDescription = resources.GetString("_PlotHeightLbl.AccessibleDescription");
			this._PlotHeightLbl.AccessibleName = resources.GetString("_PlotHeightLbl.AccessibleName");
			this._PlotHeightLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_PlotHeightLbl.Anchor")));
			this._PlotHeightLbl.AutoScroll = ((bool)(resources.GetObject("_PlotHeightLbl.AutoScroll")));
			this._PlotHeightLbl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_PlotHeightLbl.AutoScrollMargin")));
			this._PlotHeightLbl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_PlotHeightLbl.AutoScrollMinSize")));
			this._PlotHeightLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_PlotHeightLbl.BackgroundImage")));
			this._PlotHeightLbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_PlotHeightLbl.Dock")));
			this._PlotHeightLbl.Enabled = ((bool)(resources.GetObject("_PlotHeightLbl.Enabled")));
			this._PlotHeightLbl.Font = ((System.Drawing.Font)(resources.GetObject("_PlotHeightLbl.Font")));
			this._PlotHeightLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_PlotHeightLbl.ImeMode")));
			this._PlotHeightLbl.Location = ((System.Drawing.Point)(resources.GetObject("_PlotHeightLbl.Location")));
			this._PlotHeightLbl.Name = "_PlotHeightLbl";
			this._PlotHeightLbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_PlotHeightLbl.RightToLeft")));
			this._PlotHeightLbl.Size = ((System.Drawing.Size)(resources.GetObject("_PlotHeightLbl.Size")));
			this._PlotHeightLbl.TabIndex = ((int)(resources.GetObject("_PlotHeightLbl.TabIndex")));
			this._PlotHeightLbl.TabStop = false;
			this._PlotHeightLbl.Text = resources.GetString("_PlotHeightLbl.Text");
			this._PlotHeightLbl.Visible = ((bool)(resources.GetObject("_PlotHeightLbl.Visible")));
			// 
			// _PlotSymbolLbl
			// 
			this._PlotSymbolLbl.AccessibleDescription = resources.GetString("_PlotSymbolLbl.AccessibleDescription");
			this._PlotSymbolLbl.AccessibleName = resources.GetString("_PlotSymbolLbl.AccessibleName");
			this._PlotSymbolLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_PlotSymbolLbl.Anchor")));
			this._PlotSymbolLbl.AutoScroll = ((bool)(resources.GetObject("_PlotSymbolLbl.AutoScroll")));
			this._PlotSymbolLbl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_PlotSymbolLbl.AutoScrollMargin")));
			this._PlotSymbolLbl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_PlotSymbolLbl.AutoScrollMinSize")));
			this._PlotSymbolLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_PlotSymbolLbl.BackgroundImage")));
			this._PlotSymbolLbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_PlotSymbolLbl.Dock")));
			this._PlotSymbolLbl.Enabled = ((bool)(resources.GetObject("_PlotSymbolLbl.Enabled")));
			this._PlotSymbolLbl.Font = ((System.Drawing.Font)(resources.GetObject("_PlotSymbolLbl.Font")));
			this._PlotSymbolLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_PlotSymbolLbl.ImeMode")));
			this._PlotSymbolLbl.Location = ((System.Drawing.Point)(resources.GetObject("_PlotSymbolLbl.Location")));
			this._PlotSymbolLbl.Name = "_PlotSymbolLbl";
			this._PlotSymbolLbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_PlotSymbolLbl.RightToLeft")));
			this._PlotSymbolLbl.Size = ((System.Drawing.Size)(resources.GetObject("_PlotSymbolLbl.Size")));
			this._PlotSymbolLbl.TabIndex = ((int)(resources.GetObject("_PlotSymbolLbl.TabIndex")));
			this._PlotSymbolLbl.TabStop = false;
			this._PlotSymbolLbl.Text = resources.GetString("_PlotSymbolLbl.Text");
			this._PlotSymbolLbl.Visible = ((bool)(resources.GetObject("_PlotSymbolLbl.Visible")));
			// 
			// _PlotTypeLbl
			// 
			this._PlotTypeLbl.AccessibleDescription = resources.GetString("_PlotTypeLbl.AccessibleDescription");
			this._PlotTypeLbl.AccessibleName = resources.GetString("_PlotTypeLbl.AccessibleName");
			this._PlotTypeLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_PlotTypeLbl.Anchor")));
			this._PlotTypeLbl.AutoScroll = ((bool)(resources.GetObject("_PlotTypeLbl.AutoScroll")));
			this._PlotTypeLbl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_PlotTypeLbl.AutoScrollMargin")));
			this._PlotTypeLbl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_PlotTypeLbl.AutoScrollMinSize")));
			this._PlotTypeLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_PlotTypeLbl.BackgroundImage")));
			this._PlotTypeLbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_PlotTypeLbl.Dock")));
			this._PlotTypeLbl.Enabled = ((bool)(resources.GetObject("_PlotTypeLbl.Enabled")));
			this._PlotTypeLbl.Font = ((System.Drawing.Font)(resources.GetObject("_PlotTypeLbl.Font")));
			this._PlotTypeLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_PlotTypeLbl.ImeMode")));
			this._PlotTypeLbl.Location = ((System.Drawing.Point)(resources.GetObject("_PlotTypeLbl.Location")));
			this._PlotTypeLbl.Name = "_PlotTypeLbl";
			this._PlotTypeLbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_PlotTypeLbl.RightToLeft")));
			this._PlotTypeLbl.Size = ((System.Drawing.Size)(resources.GetObject("_PlotTypeLbl.Size")));
			this._PlotTypeLbl.TabIndex = ((int)(resources.GetObject("_PlotTypeLbl.TabIndex")));
			this._PlotTypeLbl.TabStop = false;
			this._PlotTypeLbl.Text = resources.GetString("_PlotTypeLbl.Text");
			this._PlotTypeLbl.Visible = ((bool)(resources.GetObject("_PlotTypeLbl.Visible")));
			// 
			// SymbolPage
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this._DataPointMarkerCGB);
			this.Controls.Add(this._PlotOutlineCGB);
			this.Controls.Add(this._LinePlotCBG);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SymbolPage";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.Load += new System.EventHandler(this.SymbolPage_Load);
			this._LinePlotCBG.ResumeLayout(false);
			this._PlotOutlineCGB.ResumeLayout(false);
			this._DataPointMarkerCGB.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        protected override void UpdateControlProperties()
        {
            // The base update runs first, before this page's own property read.
            base.UpdateControlProperties(); 
			PropertyCollection props = this.Model.State.Properties;
			object propLinePlotsGroup = props["PropLinePlotsGroup"];
        }

        private void SymbolPage_Load(object sender, System.EventArgs e)
        {

        }

    }
}
