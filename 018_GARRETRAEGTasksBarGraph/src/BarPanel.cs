/*
 * A Windows Forms options panel for bar charts that binds its controls to task state properties
 * and keeps a preview chart in step with them. InitializeComponent builds the controls from
 * localized resources and wires the event handlers, and UpdateControlProperties then binds each
 * control to a named property in Model.State.Properties. When the panel becomes visible,
 * BarPage_VisibleChanged reads bar type, 2D flag, shape, outline and sort order from the model and
 * applies them to the preview while its display is held. The color, texture, scheme and appearance
 * handlers each re-apply the preview's scheme through UpdateColorScheme, UpdateTextureScheme or
 * UpdateScheme.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.Shared.AddIns;
using GARRETRA.SharedUI.Controls;
using GARRETRA.EG.Tasks.GraphAppearance;
using GARRETRA.EG.Tasks.BaseGraph;

namespace GARRETRA.EG.Tasks.BarGraph
{
	public class BarPanel : BarPieDonutBasePanel
	{
		private GARRETRACheckedGroupBox _NumberOfBarsGB;
		private GARRETRARadioButtonGroup garretraRadioButtonGroup1;
		private GARRETRAListEditControl _NumberBarsListEdit;
		private GARRETRANumericUpDown _NumberBarsUpDown;
		protected GARRETRAButton _ExamplesBtn;
		/// <summary>
		/// Preview chart; the designer values set here (three data points, width 25, spacing 12)
		/// are in place before the constructor calls Build.
		/// </summary>
		private BarChartExample _BarPanelGARRETRAGraph;
		private GARRETRALabel _BarColorLabel;
		private GARRETRALabel _BarTextureLabel;
		private GARRETRAComboBox _BarTextureCB;
		private GARRETRAButton _BarTextureBtn;
		private GARRETRALabel _SpecifyBarLbl;
		private GARRETRAColorPicker _BarColor;
		private GARRETRALabel _BarDescLbl;
		private GARRETRARadioButtonGroup _BarAppearRBG;
		private GARRETRAComboBox _SchemeCBox;
		private GARRETRALabel _SchemeTitleLbl;
		private GARRETRALabel _SchemeBarDescLbl;

		private System.ComponentModel.IContainer components = null;
        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Constructor
        /// </summary>
        /// -----------------------------------------------------------------------------
        public BarPanel() 
			: base()
		{
			InitializeComponent();
            
            // Runs after InitializeComponent, so this task string replaces the resource title
            // assigned at the end of InitializeComponent.
            this.Title = TaskString("BarPanel.Title");
            // Build must follow InitializeComponent, because the preview's designer properties are
            // only set there.
            this._BarPanelGARRETRAGraph.Build();
		}

		/// <summary>
		/// Disposes the components container only on an explicit dispose (disposing true), then
		/// lets the base panel release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}

			base.Dispose( disposing );             
		}

		#region Generated Code
		/// <summary>
		/// Every layout value (location, size, font, tab index, text) is looked up in the
		/// ResourceManager under the control's name, so layout changes belong in the resource file;
		/// SuspendLayout and ResumeLayout bracket all of the setup.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BarPanel));
			this._BarColorLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._BarTextureLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._NumberOfBarsGB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
			this._NumberBarsListEdit = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAListEditControl();
			this.garretraRadioButtonGroup1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARadioButtonGroup();
			this._ExamplesBtn = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton();
			this._NumberBarsUpDown = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown();
			this._BarPanelGARRETRAGraph = new GARRETRA.EG.Tasks.BaseGraph.BarChartExample();
			this._BarTextureCB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this._BarTextureBtn = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton();
			this._SpecifyBarLbl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._BarColor = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAColorPicker();
			this._BarAppearRBG = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARadioButtonGroup();
			this._BarDescLbl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._SchemeCBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this._SchemeTitleLbl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._SchemeBarDescLbl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._NumberOfBarsGB.SuspendLayout();
			this.garretraRadioButtonGroup1.SuspendLayout();
			this._BarAppearRBG.SuspendLayout();
			this.SuspendLayout();
			// 
			// _BarColorLabel
			// 
			this._BarColorLabel.AccessibleDescription = ((string)(resources.GetObject("_BarColorLabel.AccessibleDescription")));
			this._BarColorLabel.AccessibleName = ((string)(resources.GetObject("_BarColorLabel.AccessibleName")));
			this._BarColorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_BarColorLabel.Anchor")));
			this._BarColorLabel.AutoScroll = ((bool)(resources.GetObject("_BarColorLabel.AutoScroll")));
			this._BarColorLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_BarColorLabel.AutoScrollMargin")));
			this._BarColorLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_BarColorLabel.AutoScrollMinSize")));
			this._BarColorLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_BarColorLabel.BackgroundImage")));
			this._BarColorLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_BarColorLabel.Dock")));
			this._BarColorLabel.Enabled = ((bool)(resources.GetObject("_BarColorLabel.Enabled")));
			this._BarColorLabel.Font = ((System.Drawing.Font)(resources.GetObject("_BarColorLabel.Font")));
			this._BarColorLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_BarColorLabel.ImeMode")));
			this._BarColorLabel.Location = ((System.Drawing.Point)(resources.GetObject("_BarColorLabel.Location")));
			this._BarColorLabel.Name = "_BarColorLabel";
			this._BarColorLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_BarColorLabel.RightToLeft")));
			this._BarColorLabel.Size = ((System.Drawing.Size)(resources.GetObject("_BarColorLabel.Size")));
			this._BarColorLabel.TabIndex = ((int)(resources.GetObject("_BarColorLabel.TabIndex")));
			this._BarColorLabel.TabStop = false;
			this._BarColorLabel.Text = resources.GetString("_BarColorLabel.Text");
			this._BarColorLabel.Visible = ((bool)(resources.GetObject("_BarColorLabel.Visible")));
			// 
			// _BarTextureLabel
			// 
			this._BarTextureLabel.AccessibleDescription = ((string)(resources.GetObject("_BarTextureLabel.AccessibleDescription")));
			this._BarTextureLabel.AccessibleName = ((string)(resources.GetObject("_BarTextureLabel.AccessibleName")));
			this._BarTextureLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_BarTextureLabel.Anchor")));
			this._BarTextureLabel.AutoScroll = ((bool)(resources.GetObject("_BarTextureLabel.AutoScroll")));
			this._BarTextureLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_BarTextureLabel.AutoScrollMargin")));
			this._BarTextureLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_BarTextureLabel.AutoScrollMinSize")));
			this._BarTextureLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_BarTextureLabel.BackgroundImage")));
			this._BarTextureLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_BarTextureLabel.Dock")));
			this._BarTextureLabel.Enabled = ((bool)(resources.GetObject("_BarTextureLabel.Enabled")));
			this._BarTextureLabel.Font = ((System.Drawing.Font)(resources.GetObject("_BarTextureLabel.Font")));
			this._BarTextureLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_BarTextureLabel.ImeMode")));
			this._BarTextureLabel.Location = ((System.Drawing.Point)(resources.GetObject("_BarTextureLabel.Location")));
			this._BarTextureLabel.Name = "_BarTextureLabel";
			this._BarTextureLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_BarTextureLabel.RightToLeft")));
			this._BarTextureLabel.Size = ((System.Drawing.Size)(resources.GetObject("_BarTextureLabel.Size")));
			this._BarTextureLabel.TabIndex = ((int)(resources.GetObject("_BarTextureLabel.TabIndex")));
			this._BarTextureLabel.TabStop = false;
			this._BarTextureLabel.Text = resources.GetString("_BarTextureLabel.Text");
			this._BarTextureLabel.Visible = ((bool)(resources.GetObject("_BarTextureLabel.Visible")));
			// 
			// _NumberOfBarsGB
			// 
			this._NumberOfBarsGB.AccessibleDescription = ((string)(resources.GetObject("_NumberOfBarsGB.AccessibleDescription")));
			this._NumberOfBarsGB.AccessibleName = ((string)(resources.GetObject("_NumberOfBarsGB.AccessibleName")));
			this._NumberOfBarsGB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_NumberOfBarsGB.Anchor")));
			this._NumberOfBarsGB.AutoEnableDisable = false;
			this._NumberOfBarsGB.AutoScroll = ((bool)(resources.GetObject("_NumberOfBarsGB.AutoScroll")));
			this._NumberOfBarsGB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_NumberOfBarsGB.AutoScrollMargin")));
			this._NumberOfBarsGB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_NumberOfBarsGB.AutoScrollMinSize")));
			this._NumberOfBarsGB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_NumberOfBarsGB.BackgroundImage")));
			this._NumberOfBarsGB.Checked = true;
			this._NumberOfBarsGB.Controls.Add(this._NumberBarsListEdit);
			this._NumberOfBarsGB.Controls.Add(this.garretraRadioButtonGroup1);
			this._NumberOfBarsGB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_NumberOfBarsGB.Dock")));
			this._NumberOfBarsGB.Enabled = ((bool)(resources.GetObject("_NumberOfBarsGB.Enabled")));
			this._NumberOfBarsGB.Font = ((System.Drawing.Font)(resources.GetObject("_NumberOfBarsGB.Font")));
			this._NumberOfBarsGB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_NumberOfBarsGB.ImeMode")));
			this._NumberOfBarsGB.Location = ((System.Drawing.Point)(resources.GetObject("_NumberOfBarsGB.Location")));
			this._NumberOfBarsGB.Name = "_NumberOfBarsGB";
			this._NumberOfBarsGB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_NumberOfBarsGB.RightToLeft")));
			this._NumberOfBarsGB.Size = ((System.Drawing.Size)(resources.GetObject("_NumberOfBarsGB.Size")));
			this._NumberOfBarsGB.SubLabel = resources.GetString("_NumberOfBarsGB.SubLabel");
			this._NumberOfBarsGB.TabIndex = ((int)(resources.GetObject("_NumberOfBarsGB.TabIndex")));
			this._NumberOfBarsGB.Text = resources.GetString("_NumberOfBarsGB.Text");
			this._NumberOfBarsGB.ThemesEnabled = true;
			this._NumberOfBarsGB.Visible = ((bool)(resources.GetObject("_NumberOfBarsGB.Visible")));
			// 
			// _NumberBarsListEdit
			// 
			this._NumberBarsListEdit.AccessibleDescription = ((string)(resources.GetObject("_NumberBarsListEdit.AccessibleDescription")));
			this._NumberBarsListEdit.AccessibleName = ((string)(resources.GetObject("_NumberBarsListEdit.AccessibleName")));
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
			// garretraRadioButtonGroup1
			// 
			this.garretraRadioButtonGroup1.AccessibleDescription = ((string)(resources.GetObject("garretraRadioButtonGroup1.AccessibleDescription")));
			this.garretraRadioButtonGroup1.AccessibleName = ((string)(resources.GetObject("garretraRadioButtonGroup1.AccessibleName")));
			this.garretraRadioButtonGroup1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraRadioButtonGroup1.Anchor")));
			this.garretraRadioButtonGroup1.AutoEnableDisable = false;
			this.garretraRadioButtonGroup1.AutoScroll = ((bool)(resources.GetObject("garretraRadioButtonGroup1.AutoScroll")));
			this.garretraRadioButtonGroup1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraRadioButtonGroup1.AutoScrollMargin")));
			this.garretraRadioButtonGroup1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraRadioButtonGroup1.AutoScrollMinSize")));
			this.garretraRadioButtonGroup1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraRadioButtonGroup1.BackgroundImage")));
			this.garretraRadioButtonGroup1.Checked = true;
			this.garretraRadioButtonGroup1.Controls.Add(this._ExamplesBtn);
			this.garretraRadioButtonGroup1.Controls.Add(this._NumberBarsUpDown);
			this.garretraRadioButtonGroup1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraRadioButtonGroup1.Dock")));
			this.garretraRadioButtonGroup1.Enabled = ((bool)(resources.GetObject("garretraRadioButtonGroup1.Enabled")));
			this.garretraRadioButtonGroup1.Font = ((System.Drawing.Font)(resources.GetObject("garretraRadioButtonGroup1.Font")));
			this.garretraRadioButtonGroup1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraRadioButtonGroup1.ImeMode")));
			this.garretraRadioButtonGroup1.Location = ((System.Drawing.Point)(resources.GetObject("garretraRadioButtonGroup1.Location")));
			this.garretraRadioButtonGroup1.Name = "garretraRadioButtonGroup1";
			this.garretraRadioButtonGroup1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraRadioButtonGroup1.RightToLeft")));
			this.garretraRadioButtonGroup1.ShowImages = true;
			this.garretraRadioButtonGroup1.Size = ((System.Drawing.Size)(resources.GetObject("garretraRadioButtonGroup1.Size")));
			this.garretraRadioButtonGroup1.SubLabel = resources.GetString("garretraRadioButtonGroup1.SubLabel");
			this.garretraRadioButtonGroup1.TabIndex = ((int)(resources.GetObject("garretraRadioButtonGroup1.TabIndex")));
			this.garretraRadioButtonGroup1.Text = resources.GetString("garretraRadioButtonGroup1.Text");
			this.garretraRadioButtonGroup1.ThemesEnabled = true;
			this.garretraRadioButtonGroup1.Visible = ((bool)(resources.GetObject("garretraRadioButtonGroup1.Visible")));
			// 
			// _ExamplesBtn
			// 
			this._ExamplesBtn.AccessibleDescription = ((string)(resources.GetObject("_ExamplesBtn.AccessibleDescription")));
			this._ExamplesBtn.AccessibleName = ((string)(resources.GetObject("_ExamplesBtn.AccessibleName")));
			this._ExamplesBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_ExamplesBtn.Anchor")));
			this._ExamplesBtn.AutoScroll = ((bool)(resources.GetObject("_ExamplesBtn.AutoScroll")));
			this._ExamplesBtn.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_ExamplesBtn.AutoScrollMargin")));
			this._ExamplesBtn.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_ExamplesBtn.AutoScrollMinSize")));
			this._ExamplesBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_ExamplesBtn.BackgroundImage")));
			this._ExamplesBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_ExamplesBtn.Dock")));
			this._ExamplesBtn.Enabled = ((bool)(resources.GetObject("_ExamplesBtn.Enabled")));
			this._ExamplesBtn.Font = ((System.Drawing.Font)(resources.GetObject("_ExamplesBtn.Font")));
			this._ExamplesBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_ExamplesBtn.ImeMode")));
			this._ExamplesBtn.Location = ((System.Drawing.Point)(resources.GetObject("_ExamplesBtn.Location")));
			this._ExamplesBtn.Name = "_ExamplesBtn";
			this._ExamplesBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_ExamplesBtn.RightToLeft")));
			this._ExamplesBtn.Size = ((System.Drawing.Size)(resources.GetObject("_ExamplesBtn.Size")));
			this._ExamplesBtn.TabIndex = ((int)(resources.GetObject("_ExamplesBtn.TabIndex")));
			this._ExamplesBtn.Text = resources.GetString("_ExamplesBtn.Text");
			this._ExamplesBtn.Visible = ((bool)(resources.GetObject("_ExamplesBtn.Visible")));
			this._ExamplesBtn.Click += new System.EventHandler(this._ExamplesButton_Click);
			// 
			// _NumberBarsUpDown
			// 
			this._NumberBarsUpDown.AccessibleDescription = ((string)(resources.GetObject("_NumberBarsUpDown.AccessibleDescription")));
			this._NumberBarsUpDown.AccessibleName = ((string)(resources.GetObject("_NumberBarsUpDown.AccessibleName")));
			this._NumberBarsUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_NumberBarsUpDown.Anchor")));
			this._NumberBarsUpDown.AutoScroll = ((bool)(resources.GetObject("_NumberBarsUpDown.AutoScroll")));
			this._NumberBarsUpDown.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_NumberBarsUpDown.AutoScrollMargin")));
			this._NumberBarsUpDown.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_NumberBarsUpDown.AutoScrollMinSize")));
			this._NumberBarsUpDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_NumberBarsUpDown.BackgroundImage")));
			this._NumberBarsUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_NumberBarsUpDown.Dock")));
			this._NumberBarsUpDown.Enabled = ((bool)(resources.GetObject("_NumberBarsUpDown.Enabled")));
			this._NumberBarsUpDown.Font = ((System.Drawing.Font)(resources.GetObject("_NumberBarsUpDown.Font")));
			this._NumberBarsUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_NumberBarsUpDown.ImeMode")));
			this._NumberBarsUpDown.Location = ((System.Drawing.Point)(resources.GetObject("_NumberBarsUpDown.Location")));
			this._NumberBarsUpDown.Name = "_NumberBarsUpDown";
			this._NumberBarsUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_NumberBarsUpDown.RightToLeft")));
			this._NumberBarsUpDown.Size = ((System.Drawing.Size)(resources.GetObject("_NumberBarsUpDown.Size")));
			this._NumberBarsUpDown.TabIndex = ((int)(resources.GetObject("_NumberBarsUpDown.TabIndex")));
			this._NumberBarsUpDown.Visible = ((bool)(resources.GetObject("_NumberBarsUpDown.Visible")));
			// 
			// _BarPanelGARRETRAGraph
			// 
			this._BarPanelGARRETRAGraph.AccessibleDescription = ((string)(resources.GetObject("_BarPanelGARRETRAGraph.AccessibleDescription")));
			this._BarPanelGARRETRAGraph.AccessibleName = ((string)(resources.GetObject("_BarPanelGARRETRAGraph.AccessibleName")));
			this._BarPanelGARRETRAGraph.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_BarPanelGARRETRAGraph.Anchor")));
			this._BarPanelGARRETRAGraph.AutoScroll = ((bool)(resources.GetObject("_BarPanelGARRETRAGraph.AutoScroll")));
			this._BarPanelGARRETRAGraph.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_BarPanelGARRETRAGraph.AutoScrollMargin")));
			this._BarPanelGARRETRAGraph.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_BarPanelGARRETRAGraph.AutoScrollMinSize")));
			this._BarPanelGARRETRAGraph.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_BarPanelGARRETRAGraph.BackgroundImage")));
			this._BarPanelGARRETRAGraph.BarColor = "blue";
			this._BarPanelGARRETRAGraph.BarSpace = 12;
			this._BarPanelGARRETRAGraph.BarType = GARRETRA.EG.Tasks.BaseGraph.BarChartExample.EBarType.SIMPLE;
			this._BarPanelGARRETRAGraph.BarWidth = 25;
			this._BarPanelGARRETRAGraph.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_BarPanelGARRETRAGraph.Dock")));
			this._BarPanelGARRETRAGraph.Enabled = ((bool)(resources.GetObject("_BarPanelGARRETRAGraph.Enabled")));
			this._BarPanelGARRETRAGraph.Font = ((System.Drawing.Font)(resources.GetObject("_BarPanelGARRETRAGraph.Font")));
			this._BarPanelGARRETRAGraph.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_BarPanelGARRETRAGraph.ImeMode")));
			this._BarPanelGARRETRAGraph.Is2D = false;
			this._BarPanelGARRETRAGraph.LabelStatistic = "Default";
			this._BarPanelGARRETRAGraph.Location = ((System.Drawing.Point)(resources.GetObject("_BarPanelGARRETRAGraph.Location")));
			this._BarPanelGARRETRAGraph.Name = "_BarPanelGARRETRAGraph";
			this._BarPanelGARRETRAGraph.NumberOfDataPoints = 3;
			this._BarPanelGARRETRAGraph.Orientation = GARRETRA.EG.Tasks.BaseGraph.BarChartExample.EOrientation.VERTICAL;
			this._BarPanelGARRETRAGraph.OutlineColor = System.Drawing.Color.Black;
			this._BarPanelGARRETRAGraph.OutlineColorVisibility = false;
			this._BarPanelGARRETRAGraph.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_BarPanelGARRETRAGraph.RightToLeft")));
			this._BarPanelGARRETRAGraph.Size = ((System.Drawing.Size)(resources.GetObject("_BarPanelGARRETRAGraph.Size")));
			this._BarPanelGARRETRAGraph.SortOrder = GARRETRA.EG.Tasks.BaseGraph.ChartExample.ESortOrder.NONE;
			this._BarPanelGARRETRAGraph.StyleBy = GARRETRA.EG.Tasks.BaseGraph.ChartExample.EColorByType.COLUMN;
			this._BarPanelGARRETRAGraph.TabIndex = ((int)(resources.GetObject("_BarPanelGARRETRAGraph.TabIndex")));
			this._BarPanelGARRETRAGraph.TabStop = false;
			this._BarPanelGARRETRAGraph.Visible = ((bool)(resources.GetObject("_BarPanelGARRETRAGraph.Visible")));
			// 
			// _BarTextureCB
			// 
			this._BarTextureCB.AccessibleDescription = ((string)(resources.GetObject("_BarTextureCB.AccessibleDescription")));
			this._BarTextureCB.AccessibleName = ((string)(resources.GetObject("_BarTextureCB.AccessibleName")));
			this._BarTextureCB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_BarTextureCB.Anchor")));
			this._BarTextureCB.AutoScroll = ((bool)(resources.GetObject("_BarTextureCB.AutoScroll")));
			this._BarTextureCB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_BarTextureCB.AutoScrollMargin")));
			this._BarTextureCB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_BarTextureCB.AutoScrollMinSize")));
			this._BarTextureCB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_BarTextureCB.BackgroundImage")));
			this._BarTextureCB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_BarTextureCB.Dock")));
			this._BarTextureCB.Enabled = ((bool)(resources.GetObject("_BarTextureCB.Enabled")));
			this._BarTextureCB.Font = ((System.Drawing.Font)(resources.GetObject("_BarTextureCB.Font")));
			this._BarTextureCB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_BarTextureCB.ImeMode")));
			this._BarTextureCB.Location = ((System.Drawing.Point)(resources.GetObject("_BarTextureCB.Location")));
			this._BarTextureCB.Name = "_BarTextureCB";
			this._BarTextureCB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_BarTextureCB.RightToLeft")));
			this._BarTextureCB.Size = ((System.Drawing.Size)(resources.GetObject("_BarTextureCB.Size")));
			this._BarTextureCB.TabIndex = ((int)(resources.GetObject("_BarTextureCB.TabIndex")));
			this._BarTextureCB.Text = resources.GetString("_BarTextureCB.Text");
			this._BarTextureCB.Visible = ((bool)(resources.GetObject("_BarTextureCB.Visible")));
			this._BarTextureCB.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this._BarTexture_Changed);
			// 
			// _BarTextureBtn
			// 
			this._BarTextureBtn.AccessibleDescription = ((string)(resources.GetObject("_BarTextureBtn.AccessibleDescription")));
			this._BarTextureBtn.AccessibleName = ((string)(resources.GetObject("_BarTextureBtn.AccessibleName")));
			this._BarTextureBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_BarTextureBtn.Anchor")));
			this._BarTextureBtn.AutoScroll = ((bool)(resources.GetObject("_BarTextureBtn.AutoScroll")));
			this._BarTextureBtn.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_BarTextureBtn.AutoScrollMargin")));
			this._BarTextureBtn.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_BarTextureBtn.AutoScrollMinSize")));
			this._BarTextureBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_BarTextureBtn.BackgroundImage")));
			this._BarTextureBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_BarTextureBtn.Dock")));
			this._BarTextureBtn.Enabled = ((bool)(resources.GetObject("_BarTextureBtn.Enabled")));
			this._BarTextureBtn.Font = ((System.Drawing.Font)(resources.GetObject("_BarTextureBtn.Font")));
			this._BarTextureBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_BarTextureBtn.ImeMode")));
			this._BarTextureBtn.Location = ((System.Drawing.Point)(resources.GetObject("_BarTextureBtn.Location")));
			this._BarTextureBtn.Name = "_BarTextureBtn";
			this._BarTextureBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_BarTextureBtn.RightToLeft")));
			this._BarTextureBtn.Size = ((System.Drawing.Size)(resources.GetObject("_BarTextureBtn.Size")));
			this._BarTextureBtn.TabIndex = ((int)(resources.GetObject("_BarTextureBtn.TabIndex")));
			this._BarTextureBtn.Text = resources.GetString("_BarTextureBtn.Text");
			this._BarTextureBtn.Visible = ((bool)(resources.GetObject("_BarTextureBtn.Visible")));
			this._BarTextureBtn.Click += new System.EventHandler(this.TextureButton_Clicked);
			// 
			// _SpecifyBarLbl
			// 
			this._SpecifyBarLbl.AccessibleDescription = ((string)(resources.GetObject("_SpecifyBarLbl.AccessibleDescription")));
			this._SpecifyBarLbl.AccessibleName = ((string)(resources.GetObject("_SpecifyBarLbl.AccessibleName")));
			this._SpecifyBarLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_SpecifyBarLbl.Anchor")));
			this._SpecifyBarLbl.AutoScroll = ((bool)(resources.GetObject("_SpecifyBarLbl.AutoScroll")));
			this._SpecifyBarLbl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_SpecifyBarLbl.AutoScrollMargin")));
			this._SpecifyBarLbl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_SpecifyBarLbl.AutoScrollMinSize")));
			this._SpecifyBarLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_SpecifyBarLbl.BackgroundImage")));
			this._SpecifyBarLbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_SpecifyBarLbl.Dock")));
			this._SpecifyBarLbl.Enabled = ((bool)(resources.GetObject("_SpecifyBarLbl.Enabled")));
			this._SpecifyBarLbl.Font = ((System.Drawing.Font)(resources.GetObject("_SpecifyBarLbl.Font")));
			this._SpecifyBarLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_SpecifyBarLbl.ImeMode")));
			this._SpecifyBarLbl.Location = ((System.Drawing.Point)(resources.GetObject("_SpecifyBarLbl.Location")));
			this._SpecifyBarLbl.Name = "_SpecifyBarLbl";
			this._SpecifyBarLbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_SpecifyBarLbl.RightToLeft")));
			this._SpecifyBarLbl.Size = ((System.Drawing.Size)(resources.GetObject("_SpecifyBarLbl.Size")));
			this._SpecifyBarLbl.TabIndex = ((int)(resources.GetObject("_SpecifyBarLbl.TabIndex")));
			this._SpecifyBarLbl.TabStop = false;
			this._SpecifyBarLbl.Text = resources.GetString("_SpecifyBarLbl.Text");
			this._SpecifyBarLbl.Visible = ((bool)(resources.GetObject("_SpecifyBarLbl.Visible")));
			// 
			// _BarColor
			// 
			this._BarColor.AccessibleDescription = ((string)(resources.GetObject("_BarColor.AccessibleDescription")));
			this._BarColor.AccessibleName = ((string)(resources.GetObject("_BarColor.AccessibleName")));
			this._BarColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_BarColor.Anchor")));
			this._BarColor.AutomaticLabel = resources.GetString("_BarColor.AutomaticLabel");
			this._BarColor.AutoScroll = ((bool)(resources.GetObject("_BarColor.AutoScroll")));
			this._BarColor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_BarColor.AutoScrollMargin")));
			this._BarColor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_BarColor.AutoScrollMinSize")));
			this._BarColor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_BarColor.BackgroundImage")));
			this._BarColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_BarColor.Dock")));
			this._BarColor.Enabled = ((bool)(resources.GetObject("_BarColor.Enabled")));
			this._BarColor.Font = ((System.Drawing.Font)(resources.GetObject("_BarColor.Font")));
			this._BarColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_BarColor.ImeMode")));
			this._BarColor.Location = ((System.Drawing.Point)(resources.GetObject("_BarColor.Location")));
			this._BarColor.Name = "_BarColor";
			this._BarColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_BarColor.RightToLeft")));
			this._BarColor.Size = ((System.Drawing.Size)(resources.GetObject("_BarColor.Size")));
			this._BarColor.TabIndex = ((int)(resources.GetObject("_BarColor.TabIndex")));
			this._BarColor.Visible = ((bool)(resources.GetObject("_BarColor.Visible")));
			this._BarColor.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.Color_Selected);
			// 
			// _BarAppearRBG
			// 
			this._BarAppearRBG.AccessibleDescription = ((string)(resources.GetObject("_BarAppearRBG.AccessibleDescription")));
			this._BarAppearRBG.AccessibleName = ((string)(resources.GetObject("_BarAppearRBG.AccessibleName")));
			this._BarAppearRBG.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_BarAppearRBG.Anchor")));
			this._BarAppearRBG.AutoEnableDisable = false;
			this._BarAppearRBG.AutoScroll = ((bool)(resources.GetObject("_BarAppearRBG.AutoScroll")));
			this._BarAppearRBG.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_BarAppearRBG.AutoScrollMargin")));
			this._BarAppearRBG.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_BarAppearRBG.AutoScrollMinSize")));
			this._BarAppearRBG.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_BarAppearRBG.BackgroundImage")));
			this._BarAppearRBG.Checked = true;
			this._BarAppearRBG.Controls.Add(this._BarTextureCB);
			this._BarAppearRBG.Controls.Add(this._BarDescLbl);
			this._BarAppearRBG.Controls.Add(this._BarColor);
			this._BarAppearRBG.Controls.Add(this._BarTextureBtn);
			this._BarAppearRBG.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_BarAppearRBG.Dock")));
			this._BarAppearRBG.Enabled = ((bool)(resources.GetObject("_BarAppearRBG.Enabled")));
			this._BarAppearRBG.Font = ((System.Drawing.Font)(resources.GetObject("_BarAppearRBG.Font")));
			this._BarAppearRBG.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_BarAppearRBG.ImeMode")));
			this._BarAppearRBG.Location = ((System.Drawing.Point)(resources.GetObject("_BarAppearRBG.Location")));
			this._BarAppearRBG.Name = "_BarAppearRBG";
			this._BarAppearRBG.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_BarAppearRBG.RightToLeft")));
			this._BarAppearRBG.ShowImages = true;
			this._BarAppearRBG.Size = ((System.Drawing.Size)(resources.GetObject("_BarAppearRBG.Size")));
			this._BarAppearRBG.SubLabel = resources.GetString("_BarAppearRBG.SubLabel");
			this._BarAppearRBG.TabIndex = ((int)(resources.GetObject("_BarAppearRBG.TabIndex")));
			this._BarAppearRBG.Text = resources.GetString("_BarAppearRBG.Text");
			this._BarAppearRBG.ThemesEnabled = true;
			this._BarAppearRBG.Visible = ((bool)(resources.GetObject("_BarAppearRBG.Visible")));
			this._BarAppearRBG.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this._BarAppearRBG_PropertyUpdated);
			// 
			// _BarDescLbl
			// 
			this._BarDescLbl.AccessibleDescription = ((string)(resources.GetObject("_BarDescLbl.AccessibleDescription")));
			this._BarDescLbl.AccessibleName = ((string)(resources.GetObject("_BarDescLbl.AccessibleName")));
			this._BarDescLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_BarDescLbl.Anchor")));
			this._BarDescLbl.AutoScroll = ((bool)(resources.GetObject("_BarDescLbl.AutoScroll")));
			this._BarDescLbl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_BarDescLbl.AutoScrollMargin")));
			this._BarDescLbl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_BarDescLbl.AutoScrollMinSize")));
			this._BarDescLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_BarDescLbl.BackgroundImage")));
			this._BarDescLbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_BarDescLbl.Dock")));
			this._BarDescLbl.Enabled = ((bool)(resources.GetObject("_BarDescLbl.Enabled")));
			this._BarDescLbl.Font = ((System.Drawing.Font)(resources.GetObject("_BarDescLbl.Font")));
			this._BarDescLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_BarDescLbl.ImeMode")));
			this._BarDescLbl.Location = ((System.Drawing.Point)(resources.GetObject("_BarDescLbl.Location")));
			this._BarDescLbl.Name = "_BarDescLbl";
			this._BarDescLbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_BarDescLbl.RightToLeft")));
			this._BarDescLbl.Size = ((System.Drawing.Size)(resources.GetObject("_BarDescLbl.Size")));
			this._BarDescLbl.TabIndex = ((int)(resources.GetObject("_BarDescLbl.TabIndex")));
			this._BarDescLbl.TabStop = false;
			this._BarDescLbl.Text = resources.GetString("_BarDescLbl.Text");
			this._BarDescLbl.Visible = ((bool)(resources.GetObject("_BarDescLbl.Visible")));
			// 
			// _SchemeCBox
			// 
			this._SchemeCBox.AccessibleDescription = ((string)(resources.GetObject("_SchemeCBox.AccessibleDescription")));
			this._SchemeCBox.AccessibleName = ((string)(resources.GetObject("_SchemeCBox.AccessibleName")));
			this._SchemeCBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_SchemeCBox.Anchor")));
			this._SchemeCBox.AutoScroll = ((bool)(resources.GetObject("_SchemeCBox.AutoScroll")));
			this._SchemeCBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_SchemeCBox.AutoScrollMargin")));
			this._SchemeCBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_SchemeCBox.AutoScrollMinSize")));
			this._SchemeCBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_SchemeCBox.BackgroundImage")));
			this._SchemeCBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_SchemeCBox.Dock")));
			this._SchemeCBox.Enabled = ((bool)(resources.GetObject("_SchemeCBox.Enabled")));
			this._SchemeCBox.Font = ((System.Drawing.Font)(resources.GetObject("_SchemeCBox.Font")));
			this._SchemeCBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_SchemeCBox.ImeMode")));
			this._SchemeCBox.Location = ((System.Drawing.Point)(resources.GetObject("_SchemeCBox.Location")));
			this._SchemeCBox.Name = "_SchemeCBox";
			this._SchemeCBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_SchemeCBox.RightToLeft")));
			this._SchemeCBox.Size = ((System.Drawing.Size)(resources.GetObject("_SchemeCBox.Size")));
			this._SchemeCBox.TabIndex = ((int)(resources.GetObject("_SchemeCBox.TabIndex")));
			this._SchemeCBox.Text = resources.GetString("_SchemeCBox.Text");
			this._SchemeCBox.Visible = ((bool)(resources.GetObject("_SchemeCBox.Visible")));
			this._SchemeCBox.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this._Scheme_CBoxChanged);
			// 
			// _SchemeTitleLbl
			// 
			this._SchemeTitleLbl.AccessibleDescription = ((string)(resources.GetObject("_SchemeTitleLbl.AccessibleDescription")));
			this._SchemeTitleLbl.AccessibleName = ((string)(resources.GetObject("_SchemeTitleLbl.AccessibleName")));
			this._SchemeTitleLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_SchemeTitleLbl.Anchor")));
			this._SchemeTitleLbl.AutoScroll = ((bool)(resources.GetObject("_SchemeTitleLbl.AutoScroll")));
			this._SchemeTitleLbl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_SchemeTitleLbl.AutoScrollMargin")));
			this._SchemeTitleLbl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_SchemeTitleLbl.AutoScrollMinSize")));
			this._SchemeTitleLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_SchemeTitleLbl.BackgroundImage")));
			this._SchemeTitleLbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_SchemeTitleLbl.Dock")));
			this._SchemeTitleLbl.Enabled = ((bool)(resources.GetObject("_SchemeTitleLbl.Enabled")));
			this._SchemeTitleLbl.Font = ((System.Drawing.Font)(resources.GetObject("_SchemeTitleLbl.Font")));
			this._SchemeTitleLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_SchemeTitleLbl.ImeMode")));
			this._SchemeTitleLbl.Location = ((System.Drawing.Point)(resources.GetObject("_SchemeTitleLbl.Location")));
			this._SchemeTitleLbl.Name = "_SchemeTitleLbl";
			this._SchemeTitleLbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_SchemeTitleLbl.RightToLeft")));
			this._SchemeTitleLbl.Size = ((System.Drawing.Size)(resources.GetObject("_SchemeTitleLbl.Size")));
			this._SchemeTitleLbl.TabIndex = ((int)(resources.GetObject("_SchemeTitleLbl.TabIndex")));
			this._SchemeTitleLbl.TabStop = false;
			this._SchemeTitleLbl.Text = resources.GetString("_SchemeTitleLbl.Text");
			this._SchemeTitleLbl.UsePropertyText = false;
			this._SchemeTitleLbl.Visible = ((bool)(resources.GetObject("_SchemeTitleLbl.Visible")));
			// 
			// _SchemeBarDescLbl
			// 
			this._SchemeBarDescLbl.AccessibleDescription = ((string)(resources.GetObject("_SchemeBarDescLbl.AccessibleDescription")));
			this._SchemeBarDescLbl.AccessibleName = ((string)(resources.GetObject("_SchemeBarDescLbl.AccessibleName")));
			this._SchemeBarDescLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_SchemeBarDescLbl.Anchor")));
			this._SchemeBarDescLbl.AutoScroll = ((bool)(resources.GetObject("_SchemeBarDescLbl.AutoScroll")));
			this._SchemeBarDescLbl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_SchemeBarDescLbl.AutoScrollMargin")));
			this._SchemeBarDescLbl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_SchemeBarDescLbl.AutoScrollMinSize")));
			this._SchemeBarDescLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_SchemeBarDescLbl.BackgroundImage")));
			this._SchemeBarDescLbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_SchemeBarDescLbl.Dock")));
			this._SchemeBarDescLbl.Enabled = ((bool)(resources.GetObject("_SchemeBarDescLbl.Enabled")));
			this._SchemeBarDescLbl.Font = ((System.Drawing.Font)(resources.GetObject("_SchemeBarDescLbl.Font")));
			this._SchemeBarDescLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_SchemeBarDescLbl.ImeMode")));
			this._SchemeBarDescLbl.Location = ((System.Drawing.Point)(resources.GetObject("_SchemeBarDescLbl.Location")));
			this._SchemeBarDescLbl.Name = "_SchemeBarDescLbl";
			this._SchemeBarDescLbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_SchemeBarDescLbl.RightToLeft")));
			this._SchemeBarDescLbl.Size = ((System.Drawing.Size)(resources.GetObject("_SchemeBarDescLbl.Size")));
			this._SchemeBarDescLbl.TabIndex = ((int)(resources.GetObject("_SchemeBarDescLbl.TabIndex")));
			this._SchemeBarDescLbl.TabStop = false;
			this._SchemeBarDescLbl.Text = resources.GetString("_SchemeBarDescLbl.Text");
			this._SchemeBarDescLbl.UsePropertyText = false;
			this._SchemeBarDescLbl.Visible = ((bool)(resources.GetObject("_SchemeBarDescLbl.Visible")));
			// 
			// BarPanel
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this._SchemeBarDescLbl);
			this.Controls.Add(this._SchemeTitleLbl);
			this.Controls.Add(this._BarAppearRBG);
			this.Controls.Add(this._SchemeCBox);
			this.Controls.Add(this._NumberOfBarsGB);
			this.Controls.Add(this._BarPanelGARRETRAGraph);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "BarPanel";
			this.PageDescription = resources.GetString("$this.PageDescription");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.VisibleChanged += new System.EventHandler(this.BarPage_VisibleChanged);
			this._NumberOfBarsGB.ResumeLayout(false);
			this.garretraRadioButtonGroup1.ResumeLayout(false);
			this._BarAppearRBG.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Updates the control properties.
		/// </summary>
		protected override void UpdateControlProperties() 
		{
			PropertyCollection props = this.Model.State.Properties;

			// The number-of-bars group must exist in the state; its child properties are read
			// through it on the following lines, and a missing group makes those reads throw.
			PropertyGroup pgNumBars = props["PropNumberBarsGroup"] as PropertyGroup;
			_NumberOfBarsGB.Property = props["PropSpecifyNumberBars"] as TaskStateObject;
			_NumberBarsListEdit.Property = pgNumBars.Properties["PropBarsValue"] as TaskStateObject;
			garretraRadioButtonGroup1.Property = pgNumBars.Properties["PropNumberBars"] as TaskStateObject;
			_ExamplesBtn.Property = pgNumBars.Properties["PropExamples"] as TaskStateObject;
			_NumberBarsUpDown.Property = pgNumBars.Properties["PropNumberOfBars"] as TaskStateObject;

			_BarTextureCB.Property = props["PropBarTexture"] as TaskStateObject;
			_BarTextureBtn.Property = props["PropBarTextureBtn"] as TaskStateObject;
			_BarColor.Property = props["PropBarColor"] as TaskStateObject;
			_BarAppearRBG.Property = props["PropBarColorTexture"] as TaskStateObject;
			_SchemeCBox.Property = props["PropBarScheme"] as TaskStateObject;
			_SchemeTitleLbl.Property = props["PropBarSchemeTitle"] as TaskStateObject;
			_SchemeBarDescLbl.Property = props["PropBarDescriptionLabel"] as TaskStateObject;
		}

		protected void BarPage_VisibleChanged( object sender, System.EventArgs e )
		{
			if( this.Visible )
			{
				// Holds redraws while several preview properties change; released only at the end
				// of this block.
				_BarPanelGARRETRAGraph.SetHoldDisplay(true);

				PropertyOptionList barType = 
					this.Model.State.Properties["PropBarType"] as PropertyOptionList;

				// The seven horizontal bar types give a horizontal preview; every other type,
				// including all 3DGROUP types, is vertical.
				if(barType.Value == barType.Options["SIMPLE_HORIZONTAL"] ||
					barType.Value == barType.Options["GROUPED_HORIZONTAL"]||
					barType.Value == barType.Options["STACKED_HORIZONTAL"] ||
					barType.Value == barType.Options["GROUPSTACKED_HORIZONTAL"] ||
					barType.Value == barType.Options["COLORED_HORIZONTAL"]||
					barType.Value == barType.Options["GROUPEDCOLORED_HORIZONTAL"]||
					barType.Value == barType.Options["GROUPEDGROUPED_HORIZONTAL"])
					_BarPanelGARRETRAGraph.Orientation = 
						GARRETRA.EG.Tasks.BaseGraph.BarChartExample.EOrientation.HORIZONTAL;
				else
					_BarPanelGARRETRAGraph.Orientation = 
						GARRETRA.EG.Tasks.BaseGraph.BarChartExample.EOrientation.VERTICAL;

				// 3dgroup style is 3d. 2D not allowed
				PropertyBool bar2D = this.Model.State.Properties["PropBar2D"] as PropertyBool;
				// The four 3DGROUP types always preview in 3D and ignore PropBar2D; other types
				// follow PropBar2D.
				if(barType.Value == barType.Options["3DGROUP_VERTICAL"] ||
					barType.Value == barType.Options["3DGROUP_COLOR_VERTICAL"]||
					barType.Value == barType.Options["3DGROUP_STACK_VERTICAL"]||								
					barType.Value == barType.Options["3DGROUP_VERTICAL_GROUP"] )
					_BarPanelGARRETRAGraph.Is2D = false;
				else
					_BarPanelGARRETRAGraph.Is2D = bar2D.Value;

				// Shape is read only when PropBar2D is false, not when the preview is 3D: a
				// 3DGROUP_VERTICAL type with PropBar2D true renders 3D but with a SIMPLE bar.
				if(bar2D.Value == false)
				{
					PropertyOptionList barShape = 
						this.Model.State.Properties["PropBarShape"] as PropertyOptionList;
					
					if(barShape.Value == barShape.Options["CYLINDER"])
						_BarPanelGARRETRAGraph.BarType = GARRETRA.EG.Tasks.BaseGraph.BarChartExample.EBarType.CYLINDER;
					else if(barShape.Value == barShape.Options["HEXAGON"])
						_BarPanelGARRETRAGraph.BarType = GARRETRA.EG.Tasks.BaseGraph.BarChartExample.EBarType.HEX;
					else if(barShape.Value == barShape.Options["PRISM"])
						_BarPanelGARRETRAGraph.BarType = GARRETRA.EG.Tasks.BaseGraph.BarChartExample.EBarType.PRISM;
					else if(barShape.Value == barShape.Options["STAR"])
						_BarPanelGARRETRAGraph.BarType = GARRETRA.EG.Tasks.BaseGraph.BarChartExample.EBarType.STAR;
					else
						_BarPanelGARRETRAGraph.BarType = GARRETRA.EG.Tasks.BaseGraph.BarChartExample.EBarType.SIMPLE;
				}
				else                    
					_BarPanelGARRETRAGraph.BarType = GARRETRA.EG.Tasks.BaseGraph.BarChartExample.EBarType.SIMPLE;


				PropertyColor barColor = 
					this.Model.State.Properties["PropBarColor"] as PropertyColor;
				barColor = 
					this.Model.State.Properties["PropBarOutlineColor"] as PropertyColor;

				// The outline color is passed only when PropSpecifyOutlineColor is true; otherwise
				// an empty string is passed.
				String outlineColor = GARRETRA.SharedUI.Controls.GARRETRAColorSelector.GetColorGARRETRAName(barColor.Value);
				PropertyBool specifyOutlineColor = 
					this.Model.State.Properties["PropSpecifyOutlineColor"] as PropertyBool;
				if(specifyOutlineColor.Value == true)
					_BarPanelGARRETRAGraph.SetOutlineColor(outlineColor);
				else
					_BarPanelGARRETRAGraph.SetOutlineColor("");

				// These types get either a single color or a texture, chosen by
				// PropBarColorTexture; all remaining types, such as the COLORED variants and
				// 3DGROUP_COLOR_VERTICAL, use the named scheme from PropBarScheme.
				if(barType.Value == barType.Options["SIMPLE_VERTICAL"] ||
					barType.Value == barType.Options["SIMPLE_HORIZONTAL"] ||
					barType.Value == barType.Options["STACKED_VERTICAL"] ||
					barType.Value == barType.Options["STACKED_HORIZONTAL"] ||
					barType.Value == barType.Options["GROUPSTACKED_VERTICAL"] ||
					barType.Value == barType.Options["GROUPSTACKED_HORIZONTAL"] ||
					barType.Value == barType.Options["GROUPED_HORIZONTAL"] ||
					barType.Value == barType.Options["GROUPED_VERTICAL"] ||
					barType.Value == barType.Options["3DGROUP_VERTICAL"] ||
					barType.Value == barType.Options["3DGROUP_STACK_VERTICAL"] ||
					barType.Value == barType.Options["GROUPEDGROUPED_VERTICAL"] ||
					barType.Value == barType.Options["GROUPEDGROUPED_HORIZONTAL"])
					UpdateColorTextureScheme();
				else
					UpdateScheme();

				PropertyOptionList barOrder = 
					this.Model.State.Properties["PropBarOrder"] as PropertyOptionList;
				// The first option maps to NONE; a value matching none of the three branches
				// leaves the preview's previous SortOrder.
				if(barOrder.Value == barOrder.Options[0])
					_BarPanelGARRETRAGraph.SortOrder = GARRETRA.EG.Tasks.BaseGraph.BarChartExample.ESortOrder.NONE;
				else if(barOrder.Value == barOrder.Options["DESCENDING"])
					_BarPanelGARRETRAGraph.SortOrder = GARRETRA.EG.Tasks.BaseGraph.BarChartExample.ESortOrder.DESCENDING;
				else if(barOrder.Value == barOrder.Options["ASCENDING"])
					_BarPanelGARRETRAGraph.SortOrder = GARRETRA.EG.Tasks.BaseGraph.BarChartExample.ESortOrder.ASCENDING;

				specifyOutlineColor = 
					this.Model.State.Properties["PropSpecifyOutlineColor"] as PropertyBool;
				_BarPanelGARRETRAGraph.OutlineColorVisibility = specifyOutlineColor.Value;

				_BarPanelGARRETRAGraph.SetHoldDisplay(false);
			}
		}

		/// <summary>
		/// Converts the model color to a color name; a null or empty name falls back to a fixed
		/// color code, so the preview always gets a color.
		/// </summary>
		private void UpdateColorScheme()
		{
			PropertyColor propBarColor =
				this.Model.State.Properties["PropBarColor"] as PropertyColor;
			String strColor;			
			strColor = GARRETRA.SharedUI.Controls.GARRETRAColorSelector.GetColorGARRETRAName(propBarColor.Value);
			if( strColor != null && strColor.Length > 0 )
				_BarPanelGARRETRAGraph.SetScheme(null, strColor);
			else
				_BarPanelGARRETRAGraph.SetScheme(null, "CX008080" );		
		}
		/// <summary>
		/// Uses the texture's qualified name from the model, with a fixed companion color.
		/// </summary>
		private void UpdateTextureScheme() 
		{
			String imageValue = BarTextureUtility.GetSelectedTextureQualifiedName( this.Model );
			_BarPanelGARRETRAGraph.SetScheme(imageValue, "RED" );
            
		}

		/// <summary>
		/// PropBarColorTexture is the same property bound to _BarAppearRBG: true selects the color
		/// path, false the texture path.
		/// </summary>
		private void UpdateColorTextureScheme() 
		{
			PropertyBool selectColor = 
				this.Model.State.Properties["PropBarColorTexture"] as PropertyBool;

			if(selectColor.Value == true )
				UpdateColorScheme();
			else 
				UpdateTextureScheme();
            
		}

		private void _BarTexture_Changed(object sender, PropertyUpdatedEventArgs e)
		{
			UpdateTextureScheme();
		}

		/// <summary>
		/// Preloads the dialog with the stored texture path and the current texture's description.
		/// </summary>
		private void TextureButton_Clicked(object sender, EventArgs e) 
		{			
			PropertyString texturePath = Model.State.Properties["PropBarTexturePath"] as PropertyString;
			PropertyOptionList barTexture = 
				Model.State.Properties["PropBarTexture"] as PropertyOptionList;
			BarTextureDialog barTextureDialog = new BarTextureDialog();
			barTextureDialog.Path = texturePath.Value;
			if (barTexture.Value != null) 
			{
				// An ArgumentException while reading the description is ignored, and the dialog
				// keeps its default image name.
				try 
				{
					barTextureDialog.ImageName = 
						(( TaskStateObject ) barTexture.Value ).Description.Value;
				} 
				catch(System.ArgumentException) 
				{
				
				}
			}
			// Only OK writes the chosen path and image back to the model and refreshes the
			// preview; cancelling changes nothing.
			if (DialogResult.OK == barTextureDialog.ShowDialog(this))
			{
				BarTextureUtility.UpdateTextureState(Model, barTextureDialog.Path, barTextureDialog.ImageName);
				UpdateTextureScheme();
			}
		}


		private void Color_Selected(object sender, PropertyUpdatedEventArgs e)
		{
			UpdateColorScheme();
		}

		private void _ExamplesButton_Click(object sender, System.EventArgs e)
		{
			// Stays true unless RoleCHART exists and its first variable is non-numeric; an empty
			// role or a missing role both count as numeric.
			bool isNumericVar = true;

			if( Model.State.Roles.Contains("RoleCHART" ) )
			{
				Role roleChart = Model.State.Roles["RoleCHART"];
				if( roleChart.Variables.Count > 0 && roleChart.Variables[0].IsNumeric == false )
					isNumericVar = false;
			}

			// Shown modally, owned by the panel's parent form.
			RefLineExample example = new RefLineExample(isNumericVar, this.ParentForm);
			example.ShowDialog();
			
		}

		private void _Scheme_CBoxChanged(object sender, PropertyUpdatedEventArgs e)
		{
			UpdateScheme();
		}

		private void UpdateScheme()
		{
			// Resolves the PropBarScheme property into an EChartScheme, which the preview applies
			// together with the model.
			ChartScheme.EChartScheme scheme = IdentifyScheme("PropBarScheme");
			_BarPanelGARRETRAGraph.SetScheme( scheme, Model);
		}

		private void _BarAppearRBG_PropertyUpdated(object sender, PropertyUpdatedEventArgs e)
		{
			// Fires when the color/texture choice changes, so the preview switches between the
			// color and texture paths.
			UpdateColorTextureScheme();
		}
	}
}
