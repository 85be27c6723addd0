/*
 * A Windows Forms layout panel that binds bar-chart settings in the task state to its controls and
 * mirrors them onto a live preview chart. The constructor builds the controls and then the
 * preview. UpdateControlProperties attaches each smart control to its named property. Change
 * handlers push single settings to the preview. Each time the panel becomes visible, the preview
 * is resynced from the whole property set. The handlers read values through the controls' bound
 * properties, so the binding has to exist before any of them fires.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.EG.Tasks.TaskSDK;

using GARRETRA.EG.Tasks.BaseGraph;

using GARRETRA.SharedUI.Controls;

namespace GARRETRA.EG.Tasks.BarLine
{
	public class BarLineLayoutPanel : BarPieDonutBasePanel
	{
		private Label _BarOrderLabel;
		private GARRETRAComboBox _BarOrderCB;
		
		private GARRETRACheckBox _BarOutlineColorLabel;
		private GARRETRAColorPicker _BarOutlineColorSelector;
		/// <summary>
		/// The preview chart. Every handler below writes to it, and none of them writes back to the
		/// model.
		/// </summary>
		private BarChartExample _BarLineLayoutGARRETRAGraph;
		private GARRETRANumericUpDown _BarSpacingUpDown;
		private GARRETRANumericUpDown _BarWidthUpDown;
		private GARRETRAComboBox _BarSizeCB;
		private Label label4;
		
		private System.ComponentModel.IContainer components = null;

		public BarLineLayoutPanel()
		{
			// InitializeComponent creates the preview control, so it must run before Build; the
			// other order would dereference a null field.
			InitializeComponent();
		    this._BarLineLayoutGARRETRAGraph.Build();
		}

		/// <summary>
		/// Releases the designer container only on an explicit dispose, then lets the base class
		/// clean up its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Class Designer generated code
		/// <summary>
		/// Loads layout and text from the class's resource file and sets the preview's starting
		/// values (bar width 25, spacing 12, vertical, default sort). It also subscribes the change
		/// handlers and the VisibleChanged resync.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BarLineLayoutPanel));
            this._BarLineLayoutGARRETRAGraph = new GARRETRA.EG.Tasks.BaseGraph.BarChartExample();
            this._BarOrderLabel = new System.Windows.Forms.Label();
            this._BarOrderCB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
            this._BarOutlineColorLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
            this._BarOutlineColorSelector = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAColorPicker();
            this.label4 = new System.Windows.Forms.Label();
            this._BarSizeCB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
            this._BarWidthUpDown = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown();
            this._BarSpacingUpDown = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown();
            this.SuspendLayout();
            // 
            // _BarLineLayoutGARRETRAGraph
            // 
            this._BarLineLayoutGARRETRAGraph.AccessibleDescription = resources.GetString("_BarLineLayoutGARRETRAGraph.AccessibleDescription");
            this._BarLineLayoutGARRETRAGraph.AccessibleName = resources.GetString("_BarLineLayoutGARRETRAGraph.AccessibleName");
            this._BarLineLayoutGARRETRAGraph.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_BarLineLayoutGARRETRAGraph.Anchor")));
            this._BarLineLayoutGARRETRAGraph.AutoScroll = ((bool)(resources.GetObject("_BarLineLayoutGARRETRAGraph.AutoScroll")));
            this._BarLineLayoutGARRETRAGraph.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_BarLineLayoutGARRETRAGraph.AutoScrollMargin")));
            this._BarLineLayoutGARRETRAGraph.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_BarLineLayoutGARRETRAGraph.AutoScrollMinSize")));
            this._BarLineLayoutGARRETRAGraph.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_BarLineLayoutGARRETRAGraph.BackgroundImage")));
            this._BarLineLayoutGARRETRAGraph.BarSpace = 12;
            this._BarLineLayoutGARRETRAGraph.BarType = GARRETRA.EG.Tasks.BaseGraph.BarChartExample.EBarType.Default;
            this._BarLineLayoutGARRETRAGraph.BarWidth = 25;
            this._BarLineLayoutGARRETRAGraph.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_BarLineLayoutGARRETRAGraph.Dock")));
            this._BarLineLayoutGARRETRAGraph.Enabled = ((bool)(resources.GetObject("_BarLineLayoutGARRETRAGraph.Enabled")));
            this._BarLineLayoutGARRETRAGraph.Font = ((System.Drawing.Font)(resources.GetObject("_BarLineLayoutGARRETRAGraph.Font")));
            this._BarLineLayoutGARRETRAGraph.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_BarLineLayoutGARRETRAGraph.ImeMode")));
            this._BarLineLayoutGARRETRAGraph.Is2D = true;
            this._BarLineLayoutGARRETRAGraph.Location = ((System.Drawing.Point)(resources.GetObject("_BarLineLayoutGARRETRAGraph.Location")));
            this._BarLineLayoutGARRETRAGraph.Name = "_BarLineLayoutGARRETRAGraph";
            this._BarLineLayoutGARRETRAGraph.NumberOfDataPoints = 1;
            this._BarLineLayoutGARRETRAGraph.Orientation = GARRETRA.EG.Tasks.BaseGraph.BarChartExample.EOrientation.Vertical;
            this._BarLineLayoutGARRETRAGraph.OutlineColor = System.Drawing.Color.Black;
            this._BarLineLayoutGARRETRAGraph.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_BarLineLayoutGARRETRAGraph.RightToLeft")));
            this._BarLineLayoutGARRETRAGraph.Size = ((System.Drawing.Size)(resources.GetObject("_BarLineLayoutGARRETRAGraph.Size")));
            this._BarLineLayoutGARRETRAGraph.SortOrder = GARRETRA.EG.Tasks.BaseGraph.ChartExample.ESortOrder.Default;
            this._BarLineLayoutGARRETRAGraph.TabIndex = ((int)(resources.GetObject("_BarLineLayoutGARRETRAGraph.TabIndex")));
            this._BarLineLayoutGARRETRAGraph.Visible = ((bool)(resources.GetObject("_BarLineLayoutGARRETRAGraph.Visible")));
            // 
            // _BarOrderLabel
            // 
            this._BarOrderLabel.AccessibleDescription = resources.GetString("_BarOrderLabel.AccessibleDescription");
            this._BarOrderLabel.AccessibleName = resources.GetString("_BarOrderLabel.AccessibleName");
            this._BarOrderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_BarOrderLabel.Anchor")));
            this._BarOrderLabel.AutoSize = ((bool)(resources.GetObject("_BarOrderLabel.AutoSize")));
            this._BarOrderLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_BarOrderLabel.Dock")));
            this._BarOrderLabel.Enabled = ((bool)(resources.GetObject("_BarOrderLabel.Enabled")));
            this._BarOrderLabel.Font = ((System.Drawing.Font)(resources.GetObject("_BarOrderLabel.Font")));
            this._BarOrderLabel.Image = ((System.Drawing.Image)(resources.GetObject("_BarOrderLabel.Image")));
            this._BarOrderLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_BarOrderLabel.ImageAlign")));
            this._BarOrderLabel.ImageIndex = ((int)(resources.GetObject("_BarOrderLabel.ImageIndex")));
            this._BarOrderLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_BarOrderLabel.ImeMode")));
            this._BarOrderLabel.Location = ((System.Drawing.Point)(resources.GetObject("_BarOrderLabel.Location")));
            this._BarOrderLabel.Name = "_BarOrderLabel";
            this._BarOrderLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_BarOrderLabel.RightToLeft")));
            this._BarOrderLabel.Size = ((System.Drawing.Size)(resources.GetObject("_BarOrderLabel.Size")));
            this._BarOrderLabel.TabIndex = ((int)(resources.GetObject("_BarOrderLabel.TabIndex")));
            this._BarOrderLabel.Text = resources.GetString("_BarOrderLabel.Text");
            this._BarOrderLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_BarOrderLabel.TextAlign")));
            this._BarOrderLabel.Visible = ((bool)(resources.GetObject("_BarOrderLabel.Visible")));
            // 
            // _BarOrderCB
            // 
            this._BarOrderCB.AccessibleDescription = resources.GetString("_BarOrderCB.AccessibleDescription");
            this._BarOrderCB.AccessibleName = resources.GetString("_BarOrderCB.AccessibleName");
            this._BarOrderCB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_BarOrderCB.Anchor")));
            this._BarOrderCB.AutoScroll = ((bool)(resources.GetObject("_BarOrderCB.AutoScroll")));
            this._BarOrderCB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_BarOrderCB.AutoScrollMargin")));
            this._BarOrderCB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_BarOrderCB.AutoScrollMinSize")));
            this._BarOrderCB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_BarOrderCB.BackgroundImage")));
            this._BarOrderCB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_BarOrderCB.Dock")));
            this._BarOrderCB.Enabled = ((bool)(resources.GetObject("_BarOrderCB.Enabled")));
            this._BarOrderCB.Font = ((System.Drawing.Font)(resources.GetObject("_BarOrderCB.Font")));
            this._BarOrderCB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_BarOrderCB.ImeMode")));
            this._BarOrderCB.Location = ((System.Drawing.Point)(resources.GetObject("_BarOrderCB.Location")));
            this._BarOrderCB.Name = "_BarOrderCB";
            this._BarOrderCB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_BarOrderCB.RightToLeft")));
            this._BarOrderCB.Size = ((System.Drawing.Size)(resources.GetObject("_BarOrderCB.Size")));
            this._BarOrderCB.TabIndex = ((int)(resources.GetObject("_BarOrderCB.TabIndex")));
            this._BarOrderCB.Text = resources.GetString("_BarOrderCB.Text");
            this._BarOrderCB.Visible = ((bool)(resources.GetObject("_BarOrderCB.Visible")));
            this._BarOrderCB.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this._BarOrderCB_SelectedIndexChanged);
            // 
            // _BarOutlineColorLabel
            // 
            this._BarOutlineColorLabel.AccessibleDescription = resources.GetString("_BarOutlineColorLabel.AccessibleDescription");
            this._BarOutlineColorLabel.AccessibleName = resources.GetString("_BarOutlineColorLabel.AccessibleName");
            this._BarOutlineColorLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_BarOutlineColorLabel.Anchor")));
            this._BarOutlineColorLabel.AutoScroll = ((bool)(resources.GetObject("_BarOutlineColorLabel.AutoScroll")));
            this._BarOutlineColorLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_BarOutlineColorLabel.AutoScrollMargin")));
            this._BarOutlineColorLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_BarOutlineColorLabel.AutoScrollMinSize")));
            this._BarOutlineColorLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_BarOutlineColorLabel.BackgroundImage")));
            this._BarOutlineColorLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_BarOutlineColorLabel.Dock")));
            this._BarOutlineColorLabel.Enabled = ((bool)(resources.GetObject("_BarOutlineColorLabel.Enabled")));
            this._BarOutlineColorLabel.Font = ((System.Drawing.Font)(resources.GetObject("_BarOutlineColorLabel.Font")));
            this._BarOutlineColorLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_BarOutlineColorLabel.ImeMode")));
            this._BarOutlineColorLabel.Location = ((System.Drawing.Point)(resources.GetObject("_BarOutlineColorLabel.Location")));
            this._BarOutlineColorLabel.Name = "_BarOutlineColorLabel";
            this._BarOutlineColorLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_BarOutlineColorLabel.RightToLeft")));
            this._BarOutlineColorLabel.Size = ((System.Drawing.Size)(resources.GetObject("_BarOutlineColorLabel.Size")));
            this._BarOutlineColorLabel.TabIndex = ((int)(resources.GetObject("_BarOutlineColorLabel.TabIndex")));
            this._BarOutlineColorLabel.Text = resources.GetString("_BarOutlineColorLabel.Text");
            this._BarOutlineColorLabel.Visible = ((bool)(resources.GetObject("_BarOutlineColorLabel.Visible")));
            this._BarOutlineColorLabel.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this._BarOutlineColorLabel_PropertyUpdated);
            // 
            // _BarOutlineColorSelector
            // 
            this._BarOutlineColorSelector.AccessibleDescription = resources.GetString("_BarOutlineColorSelector.AccessibleDescription");
            this._BarOutlineColorSelector.AccessibleName = resources.GetString("_BarOutlineColorSelector.AccessibleName");
            this._BarOutlineColorSelector.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_BarOutlineColorSelector.Anchor")));
            this._BarOutlineColorSelector.AutoScroll = ((bool)(resources.GetObject("_BarOutlineColorSelector.AutoScroll")));
            this._BarOutlineColorSelector.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_BarOutlineColorSelector.AutoScrollMargin")));
            this._BarOutlineColorSelector.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_BarOutlineColorSelector.AutoScrollMinSize")));
            this._BarOutlineColorSelector.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_BarOutlineColorSelector.BackgroundImage")));
            this._BarOutlineColorSelector.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_BarOutlineColorSelector.Dock")));
            this._BarOutlineColorSelector.Enabled = ((bool)(resources.GetObject("_BarOutlineColorSelector.Enabled")));
            this._BarOutlineColorSelector.Font = ((System.Drawing.Font)(resources.GetObject("_BarOutlineColorSelector.Font")));
            this._BarOutlineColorSelector.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_BarOutlineColorSelector.ImeMode")));
            this._BarOutlineColorSelector.Location = ((System.Drawing.Point)(resources.GetObject("_BarOutlineColorSelector.Location")));
            this._BarOutlineColorSelector.Name = "_BarOutlineColorSelector";
            this._BarOutlineColorSelector.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_BarOutlineColorSelector.RightToLeft")));
            this._BarOutlineColorSelector.Size = ((System.Drawing.Size)(resources.GetObject("_BarOutlineColorSelector.Size")));
            this._BarOutlineColorSelector.TabIndex = ((int)(resources.GetObject("_BarOutlineColorSelector.TabIndex")));
            this._BarOutlineColorSelector.Visible = ((bool)(resources.GetObject("_BarOutlineColorSelector.Visible")));
            // 
            // label4
            // 
            this.label4.AccessibleDescription = resources.GetString("label4.AccessibleDescription");
            this.label4.AccessibleName = resources.GetString("label4.AccessibleName");
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label4.Anchor")));
            this.label4.AutoSize = ((bool)(resources.GetObject("label4.AutoSize")));
            this.label4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label4.Dock")));
            this.label4.Enabled = ((bool)(resources.GetObject("label4.Enabled")));
            this.label4.Font = ((System.Drawing.Font)(resources.GetObject("label4.Font")));
            this.label4.Image = ((System.Drawing.Image)(resources.GetObject("label4.Image")));
            this.label4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.ImageAlign")));
            this.label4.ImageIndex = ((int)(resources.GetObject("label4.ImageIndex")));
            this.label4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label4.ImeMode")));
            this.label4.Location = ((System.Drawing.Point)(resources.GetObject("label4.Location")));
            this.label4.Name = "label4";
            this.label4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label4.RightToLeft")));
            this.label4.Size = ((System.Drawing.Size)(resources.GetObject("label4.Size")));
            this.label4.TabIndex = ((int)(resources.GetObject("label4.TabIndex")));
            this.label4.Text = resources.GetString("label4.Text");
            this.label4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.TextAlign")));
            this.label4.Visible = ((bool)(resources.GetObject("label4.Visible")));
            // 
            // _BarSizeCB
            // 
            this._BarSizeCB.AccessibleDescription = resources.GetString("_BarSizeCB.AccessibleDescription");
            this._BarSizeCB.AccessibleName = resources.GetString("_BarSizeCB.AccessibleName");
            this._BarSizeCB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_BarSizeCB.Anchor")));
            this._BarSizeCB.AutoScroll = ((bool)(resources.GetObject("_BarSizeCB.AutoScroll")));
            this._BarSizeCB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_BarSizeCB.AutoScrollMargin")));
            this._BarSizeCB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_BarSizeCB.AutoScrollMinSize")));
            this._BarSizeCB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_BarSizeCB.BackgroundImage")));
            this._BarSizeCB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_BarSizeCB.Dock")));
            this._BarSizeCB.Enabled = ((bool)(resources.GetObject("_BarSizeCB.Enabled")));
            this._BarSizeCB.Font = ((System.Drawing.Font)(resources.GetObject("_BarSizeCB.Font")));
            this._BarSizeCB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_BarSizeCB.ImeMode")));
            this._BarSizeCB.Location = ((System.Drawing.Point)(resources.GetObject("_BarSizeCB.Location")));
            this._BarSizeCB.Name = "_BarSizeCB";
            this._BarSizeCB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_BarSizeCB.RightToLeft")));
            this._BarSizeCB.Size = ((System.Drawing.Size)(resources.GetObject("_BarSizeCB.Size")));
            this._BarSizeCB.TabIndex = ((int)(resources.GetObject("_BarSizeCB.TabIndex")));
            this._BarSizeCB.Text = resources.GetString("_BarSizeCB.Text");
            this._BarSizeCB.Visible = ((bool)(resources.GetObject("_BarSizeCB.Visible")));
            this._BarSizeCB.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this._BarSizeCB_PropertyUpdated);
            // 
            // _BarWidthUpDown
            // 
            this._BarWidthUpDown.AccessibleDescription = resources.GetString("_BarWidthUpDown.AccessibleDescription");
            this._BarWidthUpDown.AccessibleName = resources.GetString("_BarWidthUpDown.AccessibleName");
            this._BarWidthUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_BarWidthUpDown.Anchor")));
            this._BarWidthUpDown.AutoScroll = ((bool)(resources.GetObject("_BarWidthUpDown.AutoScroll")));
            this._BarWidthUpDown.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_BarWidthUpDown.AutoScrollMargin")));
            this._BarWidthUpDown.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_BarWidthUpDown.AutoScrollMinSize")));
            this._BarWidthUpDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_BarWidthUpDown.BackgroundImage")));
            this._BarWidthUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_BarWidthUpDown.Dock")));
            this._BarWidthUpDown.Enabled = ((bool)(resources.GetObject("_BarWidthUpDown.Enabled")));
            this._BarWidthUpDown.Font = ((System.Drawing.Font)(resources.GetObject("_BarWidthUpDown.Font")));
            this._BarWidthUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_BarWidthUpDown.ImeMode")));
            this._BarWidthUpDown.Location = ((System.Drawing.Point)(resources.GetObject("_BarWidthUpDown.Location")));
            this._BarWidthUpDown.Name = "_BarWidthUpDown";
            this._BarWidthUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_BarWidthUpDown.RightToLeft")));
            this._BarWidthUpDown.Size = ((System.Drawing.Size)(resources.GetObject("_BarWidthUpDown.Size")));
            this._BarWidthUpDown.TabIndex = ((int)(resources.GetObject("_BarWidthUpDown.TabIndex")));
            this._BarWidthUpDown.Visible = ((bool)(resources.GetObject("_BarWidthUpDown.Visible")));
            this._BarWidthUpDown.ValueChanged += new System.EventHandler(this._BarWidthUpDown_ValueChanged);
            // 
            // _BarSpacingUpDown
            // 
            this._BarSpacingUpDown.AccessibleDescription = resources.GetString("_BarSpacingUpDown.AccessibleDescription");
            this._BarSpacingUpDown.AccessibleName = resources.GetString("_BarSpacingUpDown.AccessibleName");
            this._BarSpacingUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_BarSpacingUpDown.Anchor")));
            this._BarSpacingUpDown.AutoScroll = ((bool)(resources.GetObject("_BarSpacingUpDown.AutoScroll")));
            this._BarSpacingUpDown.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_BarSpacingUpDown.AutoScrollMargin")));
            this._BarSpacingUpDown.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_BarSpacingUpDown.AutoScrollMinSize")));
            this._BarSpacingUpDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_BarSpacingUpDown.BackgroundImage")));
            this._BarSpacingUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_BarSpacingUpDown.Dock")));
            this._BarSpacingUpDown.Enabled = ((bool)(resources.GetObject("_BarSpacingUpDown.Enabled")));
            this._BarSpacingUpDown.Font = ((System.Drawing.Font)(resources.GetObject("_BarSpacingUpDown.Font")));
            this._BarSpacingUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_BarSpacingUpDown.ImeMode")));
            this._BarSpacingUpDown.Location = ((System.Drawing.Point)(resources.GetObject("_BarSpacingUpDown.Location")));
            this._BarSpacingUpDown.Name = "_BarSpacingUpDown";
            this._BarSpacingUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_BarSpacingUpDown.RightToLeft")));
            this._BarSpacingUpDown.Size = ((System.Drawing.Size)(resources.GetObject("_BarSpacingUpDown.Size")));
            this._BarSpacingUpDown.TabIndex = ((int)(resources.GetObject("_BarSpacingUpDown.TabIndex")));
            this._BarSpacingUpDown.Visible = ((bool)(resources.GetObject("_BarSpacingUpDown.Visible")));
            this._BarSpacingUpDown.ValueChanged += new System.EventHandler(this._BarSpacingUpDown_ValueChanged);
            // 
            // BarLineLayoutPanel
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this._BarLineLayoutGARRETRAGraph);
            this.Controls.Add(this._BarOrderLabel);
            this.Controls.Add(this._BarOrderCB);
            this.Controls.Add(this._BarOutlineColorLabel);
            this.Controls.Add(this._BarOutlineColorSelector);
            this.Controls.Add(this.label4);
            this.Controls.Add(this._BarSizeCB);
            this.Controls.Add(this._BarWidthUpDown);
            this.Controls.Add(this._BarSpacingUpDown);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "BarLineLayoutPanel";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Title = resources.GetString("$this.Title");
            this.VisibleChanged += new System.EventHandler(this.BarLineLayoutPage_VisibleChanged);
            this.ResumeLayout(false);

        }
		#endregion


        /// <summary>
        /// Attaches each control to a property by key. The value handlers later cast these bound
        /// properties (for example to PropertyInt), so a key that is missing or of another type
        /// fails there rather than here.
        /// </summary>
        protected override void UpdateControlProperties()
        {
            PropertyCollection propCollection = Model.State.Properties;

            _BarOrderCB.Property = propCollection["PropBarOrder"];
            _BarSizeCB.Property = propCollection["PropBarSize"];
            _BarSpacingUpDown.Property = propCollection["PropBarSpace"];
            _BarWidthUpDown.Property = propCollection["PropBarWidth"];
			_BarOutlineColorLabel.Property = propCollection["PropSpecifyOutlineColor"];
			_BarOutlineColorSelector.Property = propCollection["PropBarOutlineColor"];
        }


        /// <summary>
        /// Rebuilds the preview state from the model. It also reads PropBarColorTexture and
        /// PropBarColor, which have no control on this panel, so the preview follows them only when
        /// the panel is shown.
        /// </summary>
        protected void BarLineLayoutPage_VisibleChanged(object sender, System.EventArgs e)
        {
            if (Visible)
            {
                _BarLineLayoutGARRETRAGraph.Orientation = GARRETRA.EG.Tasks.BaseGraph.BarChartExample.EOrientation.Vertical;

				// The as-casts in this method yield null when a key is absent or of another type,
				// and the following .Value then throws.
				PropertyBool propBool = Model.State.Properties["PropSpecifyOutlineColor"] as PropertyBool;

				string outlineColor;
				// The outline colour is pushed only when specifying an outline is enabled.
				// Otherwise the preview keeps whatever outline colour it had.
				if (propBool.Value)
				{
                    TaskStateObject obj = Model.State.Properties["PropBarOutlineColor"]; //just a sanity check
					outlineColor = GARRETRAColorSelector.GetColorGARRETRAName((_BarOutlineColorSelector.Property as PropertyColor).Value);
				
					propBool = Model.State.Properties["PropSpecifyOutlineColor"] as PropertyBool;
					if (propBool.Value)
					{
						_BarLineLayoutGARRETRAGraph.SetOutlineColor(outlineColor);
					}
					else
					{
						_BarLineLayoutGARRETRAGraph.SetOutlineColor("");
					}

				}

                PropertyOptionList propOptionList = Model.State.Properties["PropBarColorTexture"] as PropertyOptionList;
                // Any value other than the option at index 1 draws solid bars in PropBarColor with
                // no scheme name. Index 1 draws the selected texture scheme, with "RED" as the
                // colour argument.
                if (propOptionList.Value != propOptionList.Options[1])
                {
                    PropertyColor propColor = Model.State.Properties["PropBarColor"] as PropertyColor;
                    string qcolor = GARRETRAColorSelector.GetColorGARRETRAName(propColor.Value);
                    _BarLineLayoutGARRETRAGraph.SetScheme(null, qcolor);
                }
                else
                {
                    string schemename = BarTextureUtility.GetSelectedTextureQualifiedName(Model);
                    _BarLineLayoutGARRETRAGraph.SetScheme(schemename, "RED");
                }


                 propOptionList = Model.State.Properties["PropBarOrder"] as PropertyOptionList;
                // Option 0 maps to the default order. A value that matches none of the three
                // options leaves SortOrder unchanged.
                if (propOptionList.Value == propOptionList.Options[0])
                    _BarLineLayoutGARRETRAGraph.SortOrder = ChartExample.ESortOrder.Default;
                else if (propOptionList.Value == propOptionList.Options["DESCENDING"])
                    _BarLineLayoutGARRETRAGraph.SortOrder = ChartExample.ESortOrder.Descending;
                else if (propOptionList.Value == propOptionList.Options["ASCENDING"])
                    _BarLineLayoutGARRETRAGraph.SortOrder = ChartExample.ESortOrder.Ascending;

                PropertyOptionList propBarSizeOptionList = Model.State.Properties["PropBarSize"] as PropertyOptionList;
                // SPACE copies only the spacing, and AUTOMATIC restores the designer defaults of
                // 25 and 12. A WIDTH selection leaves the preview's width as last set by the width
                // handler.
                if (propBarSizeOptionList.Value == propBarSizeOptionList.Options["SPACE"])
                {
                    _BarLineLayoutGARRETRAGraph.BarSpace = System.Convert.ToInt32((_BarSpacingUpDown.Property as PropertyInt).Value);
                }
                else if (propBarSizeOptionList.Value == propBarSizeOptionList.Options["AUTOMATIC"])
                {
                    _BarLineLayoutGARRETRAGraph.BarWidth = 25;
                    _BarLineLayoutGARRETRAGraph.BarSpace = 12;
                }

                // The bar type is reset on every show, whatever the preview held before.
                _BarLineLayoutGARRETRAGraph.BarType = GARRETRA.EG.Tasks.BaseGraph.BarChartExample.EBarType.Default;
            }
        }

        /// <summary>
        /// Uses the same option-to-order mapping as the visibility resync; the two copies must
        /// change together.
        /// </summary>
        private void _BarOrderCB_SelectedIndexChanged(object sender, PropertyUpdatedEventArgs e)
        {
            PropertyOptionList propOptionList = Model.State.Properties["PropBarOrder"] as PropertyOptionList;
            if (propOptionList.Value == propOptionList.Options[0])
                _BarLineLayoutGARRETRAGraph.SortOrder = ChartExample.ESortOrder.Default;
            else if (propOptionList.Value == propOptionList.Options["DESCENDING"])
                _BarLineLayoutGARRETRAGraph.SortOrder = ChartExample.ESortOrder.Descending;
            else if (propOptionList.Value == propOptionList.Options["ASCENDING"])
                _BarLineLayoutGARRETRAGraph.SortOrder = ChartExample.ESortOrder.Ascending;
        }

        /// <summary>
        /// Turns the stored outline colour into its colour name, or passes an empty string to the
        /// preview when no outline colour is specified.
        /// </summary>
        private void _BarOutlineColor_Selected(object sender, PropertyUpdatedEventArgs e)
        {
            PropertyColor propColor = Model.State.Properties["PropBarOutlineColor"] as PropertyColor;
            string color = GARRETRAColorSelector.GetColorGARRETRAName(propColor.Value); 

            PropertyBool propBool = Model.State.Properties["PropSpecifyOutlineColor"] as PropertyBool;
            if (propBool.Value)
                _BarLineLayoutGARRETRAGraph.SetOutlineColor(color);
            else
                _BarLineLayoutGARRETRAGraph.SetOutlineColor("");

        }

        /// <summary>
        /// Asks the base panel which scheme PropBarScheme names, then hands it to the preview
        /// together with the model.
        /// </summary>
        private void UpdateScheme()
        {
            ChartScheme.EChartScheme scheme = IdentifyScheme("PropBarScheme");
            _BarLineLayoutGARRETRAGraph.SetScheme(scheme, Model);
        }

        /// <summary>
        /// Reads the bound property rather than the control's own value, converting it to an int
        /// pixel count.
        /// </summary>
        private void _BarWidthUpDown_ValueChanged(object sender, EventArgs e)
        {
            _BarLineLayoutGARRETRAGraph.BarWidth = System.Convert.ToInt32((_BarWidthUpDown.Property as PropertyInt).Value);
        }

        private void _BarSpacingUpDown_ValueChanged(object sender, EventArgs e)
        {
            _BarLineLayoutGARRETRAGraph.BarSpace = System.Convert.ToInt32((_BarSpacingUpDown.Property as PropertyInt).Value);
        }

        /// <summary>
        /// Applies only the dimension that the size mode governs. For example, moving from WIDTH
        /// with width 40 to AUTOMATIC resets the preview to width 25 and spacing 12, while the
        /// stored width property stays 40.
        /// </summary>
        private void _BarSizeCB_PropertyUpdated(object sender, PropertyUpdatedEventArgs e)
        {
            PropertyOptionList prop = Model.State.Properties["PropBarSize"] as PropertyOptionList;
            if (prop != null && prop.Value != null)
            {
                if (prop.Value == prop.Options["WIDTH"])
                {
                    _BarLineLayoutGARRETRAGraph.BarWidth = System.Convert.ToInt32((_BarWidthUpDown.Property as PropertyInt).Value);
                }
                else if (prop.Value == prop.Options["SPACE"])
                {
                    _BarLineLayoutGARRETRAGraph.BarSpace = System.Convert.ToInt32((_BarSpacingUpDown.Property as PropertyInt).Value);
                }
                else if (prop.Value == prop.Options["AUTOMATIC"])
                {
                    _BarLineLayoutGARRETRAGraph.BarWidth = 25;
                    _BarLineLayoutGARRETRAGraph.BarSpace = 12;
                }
            }
        }

        /// <summary>
        /// Only toggles whether the outline shows; the outline colour itself is left unchanged.
        /// </summary>
        private void _BarOutlineColorLabel_PropertyUpdated(object sender, PropertyUpdatedEventArgs e)
        {
            PropertyBool prop = Model.State.Properties["PropSpecifyOutlineColor"] as PropertyBool;
            _BarLineLayoutGARRETRAGraph.OutlineColorVisibility = prop.Value;
        }
	}
}
