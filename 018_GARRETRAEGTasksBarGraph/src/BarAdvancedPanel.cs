/*
 * Builds a bar-graph options panel whose controls get their layout and text from the class's
 * resource file in InitializeComponent, which the constructor runs first. UpdateControlProperties
 * then links each input control, and three error-bar labels, to an entry in the model's state
 * property collection, found by a literal key. The error-bar type, CLM and colour controls sit
 * inside a checked group box that has its own property. The other options sit directly on the
 * panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.BarGraph
{
	/// <summary>
	/// Derives from TaskPanel, which supplies Model, Title, TaskString and the
	/// UpdateControlProperties method this class overrides.
	/// </summary>
	public class BarAdvancedPanel : TaskPanel
	{
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel _BarStatisticLbl;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox _BarStatisticCB;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox _MissingValuesCB;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox _SkipZeroCB;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox _CalcPercentCB;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox _AdditionalStatCB;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox _AddStatsCB;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel garretraLabel1;
		/// <summary>
		/// Holds the six error-bar controls as children; the designer code sets both Checked and
		/// AutoEnableDisable to true.
		/// </summary>
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox _ErrorBarsCGB;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAColorPicker _ErrorBarColor;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel _ErrorBarTypeLbl;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel _ErrorBarColorLbl;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel _ErrorBarCLMLbl;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown _ErrorBarCLMUpDown;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox _ErrorBarTypeCB;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox _BarShowStatsCB;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Initialize the page.
		/// </summary>
		public BarAdvancedPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent  ();
			
			// Runs after InitializeComponent, so this task string replaces the Title that the
			// designer code loaded from resources.
			Title = TaskString("Advanced.Title");
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only when disposing is true; the base call runs in
			// both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BarAdvancedPanel));
			this._BarStatisticLbl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._BarStatisticCB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this._MissingValuesCB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this._SkipZeroCB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this._CalcPercentCB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this._AdditionalStatCB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this._AddStatsCB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.garretraLabel1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._ErrorBarCLMLbl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._ErrorBarColorLbl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._ErrorBarTypeLbl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._ErrorBarCLMUpDown = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown();
			this._ErrorBarTypeCB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this._ErrorBarColor = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAColorPicker();
			this._BarShowStatsCB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this._ErrorBarsCGB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
			this._ErrorBarsCGB.SuspendLayout();
			this.SuspendLayout();
			// 
			// _BarStatisticLbl
			// 
			this._BarStatisticLbl.AccessibleDescription = resources.GetString("_BarStatisticLbl.AccessibleDescription");
			this._BarStatisticLbl.AccessibleName = resources.GetString("_BarStatisticLbl.AccessibleName");
			this._BarStatisticLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_BarStatisticLbl.Anchor")));
			this._BarStatisticLbl.AutoScroll = ((bool)(resources.GetObject("_BarStatisticLbl.AutoScroll")));
			this._BarStatisticLbl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_BarStatisticLbl.AutoScrollMargin")));
			this._BarStatisticLbl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_BarStatisticLbl.AutoScrollMinSize")));
			this._BarStatisticLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_BarStatisticLbl.BackgroundImage")));
			this._BarStatisticLbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_BarStatisticLbl.Dock")));
			this._BarStatisticLbl.Enabled = ((bool)(resources.GetObject("_BarStatisticLbl.Enabled")));
			this._BarStatisticLbl.Font = ((System.Drawing.Font)(resources.GetObject("_BarStatisticLbl.Font")));
			this._BarStatisticLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_BarStatisticLbl.ImeMode")));
			this._BarStatisticLbl.Location = ((System.Drawing.Point)(resources.GetObject("_BarStatisticLbl.Location")));
			this._BarStatisticLbl.Name = "_BarStatisticLbl";
			this._BarStatisticLbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_BarStatisticLbl.RightToLeft")));
			this._BarStatisticLbl.Size = ((System.Drawing.Size)(resources.GetObject("_BarStatisticLbl.Size")));
			this._BarStatisticLbl.TabIndex = ((int)(resources.GetObject("_BarStatisticLbl.TabIndex")));
			this._BarStatisticLbl.TabStop = false;
			this._BarStatisticLbl.Text = resources.GetString("_BarStatisticLbl.Text");
			this._BarStatisticLbl.Visible = ((bool)(resources.GetObject("_BarStatisticLbl.Visible")));
			// 
			// _BarStatisticCB
			// 
			this._BarStatisticCB.AccessibleDescription = resources.GetString("_BarStatisticCB.AccessibleDescription");
			this._BarStatisticCB.AccessibleName = resources.GetString("_BarStatisticCB.AccessibleName");
			this._BarStatisticCB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_BarStatisticCB.Anchor")));
			this._BarStatisticCB.AutoScroll = ((bool)(resources.GetObject("_BarStatisticCB.AutoScroll")));
			this._BarStatisticCB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_BarStatisticCB.AutoScrollMargin")));
			this._BarStatisticCB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_BarStatisticCB.AutoScrollMinSize")));
			this._BarStatisticCB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_BarStatisticCB.BackgroundImage")));
			this._BarStatisticCB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_BarStatisticCB.Dock")));
			this._BarStatisticCB.Enabled = ((bool)(resources.GetObject("_BarStatisticCB.Enabled")));
			this._BarStatisticCB.Font = ((System.Drawing.Font)(resources.GetObject("_BarStatisticCB.Font")));
			this._BarStatisticCB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_BarStatisticCB.ImeMode")));
			this._BarStatisticCB.Location = ((System.Drawing.Point)(resources.GetObject("_BarStatisticCB.Location")));
			this._BarStatisticCB.Name = "_BarStatisticCB";
			this._BarStatisticCB.Property = null;
			this._BarStatisticCB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_BarStatisticCB.RightToLeft")));
			this._BarStatisticCB.Size = ((System.Drawing.Size)(resources.GetObject("_BarStatisticCB.Size")));
			this._BarStatisticCB.TabIndex = ((int)(resources.GetObject("_BarStatisticCB.TabIndex")));
			this._BarStatisticCB.Text = resources.GetString("_BarStatisticCB.Text");
			this._BarStatisticCB.Visible = ((bool)(resources.GetObject("_BarStatisticCB.Visible")));
			// 
			// _MissingValuesCB
			// 
			this._MissingValuesCB.AccessibleDescription = resources.GetString("_MissingValuesCB.AccessibleDescription");
			this._MissingValuesCB.AccessibleName = resources.GetString("_MissingValuesCB.AccessibleName");
			this._MissingValuesCB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_MissingValuesCB.Anchor")));
			this._MissingValuesCB.AutoScroll = ((bool)(resources.GetObject("_MissingValuesCB.AutoScroll")));
			this._MissingValuesCB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_MissingValuesCB.AutoScrollMargin")));
			this._MissingValuesCB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_MissingValuesCB.AutoScrollMinSize")));
			this._MissingValuesCB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_MissingValuesCB.BackgroundImage")));
			this._MissingValuesCB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_MissingValuesCB.Dock")));
			this._MissingValuesCB.Enabled = ((bool)(resources.GetObject("_MissingValuesCB.Enabled")));
			this._MissingValuesCB.Font = ((System.Drawing.Font)(resources.GetObject("_MissingValuesCB.Font")));
			this._MissingValuesCB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_MissingValuesCB.ImeMode")));
			this._MissingValuesCB.Location = ((System.Drawing.Point)(resources.GetObject("_MissingValuesCB.Location")));
			this._MissingValuesCB.Name = "_MissingValuesCB";
			this._MissingValuesCB.Property = null;
			this._MissingValuesCB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_MissingValuesCB.RightToLeft")));
			this._MissingValuesCB.Size = ((System.Drawing.Size)(resources.GetObject("_MissingValuesCB.Size")));
			this._MissingValuesCB.TabIndex = ((int)(resources.GetObject("_MissingValuesCB.TabIndex")));
			this._MissingValuesCB.Text = resources.GetString("_MissingValuesCB.Text");
			this._MissingValuesCB.Visible = ((bool)(resources.GetObject("_MissingValuesCB.Visible")));
			// 
			// _SkipZeroCB
			// 
			this._SkipZeroCB.AccessibleDescription = resources.GetString("_SkipZeroCB.AccessibleDescription");
			this._SkipZeroCB.AccessibleName = resources.GetString("_SkipZeroCB.AccessibleName");
			this._SkipZeroCB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_SkipZeroCB.Anchor")));
			this._SkipZeroCB.AutoScroll = ((bool)(resources.GetObject("_SkipZeroCB.AutoScroll")));
			this._SkipZeroCB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_SkipZeroCB.AutoScrollMargin")));
			this._SkipZeroCB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_SkipZeroCB.AutoScrollMinSize")));
			this._SkipZeroCB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_SkipZeroCB.BackgroundImage")));
			this._SkipZeroCB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_SkipZeroCB.Dock")));
			this._SkipZeroCB.Enabled = ((bool)(resources.GetObject("_SkipZeroCB.Enabled")));
			this._SkipZeroCB.Font = ((System.Drawing.Font)(resources.GetObject("_SkipZeroCB.Font")));
			this._SkipZeroCB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_SkipZeroCB.ImeMode")));
			this._SkipZeroCB.Location = ((System.Drawing.Point)(resources.GetObject("_SkipZeroCB.Location")));
			this._SkipZeroCB.Name = "_SkipZeroCB";
			this._SkipZeroCB.Property = null;
			this._SkipZeroCB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_SkipZeroCB.RightToLeft")));
			this._SkipZeroCB.Size = ((System.Drawing.Size)(resources.GetObject("_SkipZeroCB.Size")));
			this._SkipZeroCB.TabIndex = ((int)(resources.GetObject("_SkipZeroCB.TabIndex")));
			this._SkipZeroCB.Text = resources.GetString("_SkipZeroCB.Text");
			this._SkipZeroCB.Visible = ((bool)(resources.GetObject("_SkipZeroCB.Visible")));
			// 
			// _CalcPercentCB
			// 
			this._CalcPercentCB.AccessibleDescription = resources.GetString("_CalcPercentCB.AccessibleDescription");
			this._CalcPercentCB.AccessibleName = resources.GetString("_CalcPercentCB.AccessibleName");
			this._CalcPercentCB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_CalcPercentCB.Anchor")));
			this._CalcPercentCB.AutoScroll = ((bool)(resources.GetObject("_CalcPercentCB.AutoScroll")));
			this._CalcPercentCB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_CalcPercentCB.AutoScrollMargin")));
			this._CalcPercentCB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_CalcPercentCB.AutoScrollMinSize")));
			this._CalcPercentCB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_CalcPercentCB.BackgroundImage")));
			this._CalcPercentCB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_CalcPercentCB.Dock")));
			this._CalcPercentCB.Enabled = ((bool)(resources.GetObject("_CalcPercentCB.Enabled")));
			this._CalcPercentCB.Font = ((System.Drawing.Font)(resources.GetObject("_CalcPercentCB.Font")));
			this._CalcPercentCB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_CalcPercentCB.ImeMode")));
			this._CalcPercentCB.Location = ((System.Drawing.Point)(resources.GetObject("_CalcPercentCB.Location")));
			this._CalcPercentCB.Name = "_CalcPercentCB";
			this._CalcPercentCB.Property = null;
			this._CalcPercentCB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_CalcPercentCB.RightToLeft")));
			this._CalcPercentCB.Size = ((System.Drawing.Size)(resources.GetObject("_CalcPercentCB.Size")));
			this._CalcPercentCB.TabIndex = ((int)(resources.GetObject("_CalcPercentCB.TabIndex")));
			this._CalcPercentCB.Text = resources.GetString("_CalcPercentCB.Text");
			this._CalcPercentCB.Visible = ((bool)(resources.GetObject("_CalcPercentCB.Visible")));
			// 
			// _AdditionalStatCB
			// 
			this._AdditionalStatCB.AccessibleDescription = resources.GetString("_AdditionalStatCB.AccessibleDescription");
			this._AdditionalStatCB.AccessibleName = resources.GetString("_AdditionalStatCB.AccessibleName");
			this._AdditionalStatCB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_AdditionalStatCB.Anchor")));
			this._AdditionalStatCB.AutoScroll = ((bool)(resources.GetObject("_AdditionalStatCB.AutoScroll")));
			this._AdditionalStatCB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_AdditionalStatCB.AutoScrollMargin")));
			this._AdditionalStatCB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_AdditionalStatCB.AutoScrollMinSize")));
			this._AdditionalStatCB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_AdditionalStatCB.BackgroundImage")));
			this._AdditionalStatCB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_AdditionalStatCB.Dock")));
			this._AdditionalStatCB.Enabled = ((bool)(resources.GetObject("_AdditionalStatCB.Enabled")));
			this._AdditionalStatCB.Font = ((System.Drawing.Font)(resources.GetObject("_AdditionalStatCB.Font")));
			this._AdditionalStatCB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_AdditionalStatCB.ImeMode")));
			this._AdditionalStatCB.Location = ((System.Drawing.Point)(resources.GetObject("_AdditionalStatCB.Location")));
			this._AdditionalStatCB.Name = "_AdditionalStatCB";
			this._AdditionalStatCB.Property = null;
			this._AdditionalStatCB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_AdditionalStatCB.RightToLeft")));
			this._AdditionalStatCB.Size = ((System.Drawing.Size)(resources.GetObject("_AdditionalStatCB.Size")));
			this._AdditionalStatCB.TabIndex = ((int)(resources.GetObject("_AdditionalStatCB.TabIndex")));
			this._AdditionalStatCB.Text = resources.GetString("_AdditionalStatCB.Text");
			this._AdditionalStatCB.Visible = ((bool)(resources.GetObject("_AdditionalStatCB.Visible")));
			// 
			// _AddStatsCB
			// 
			this._AddStatsCB.AccessibleDescription = resources.GetString("_AddStatsCB.AccessibleDescription");
			this._AddStatsCB.AccessibleName = resources.GetString("_AddStatsCB.AccessibleName");
			this._AddStatsCB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_AddStatsCB.Anchor")));
			this._AddStatsCB.AutoScroll = ((bool)(resources.GetObject("_AddStatsCB.AutoScroll")));
			this._AddStatsCB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_AddStatsCB.AutoScrollMargin")));
			this._AddStatsCB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_AddStatsCB.AutoScrollMinSize")));
			this._AddStatsCB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_AddStatsCB.BackgroundImage")));
			this._AddStatsCB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_AddStatsCB.Dock")));
			this._AddStatsCB.Enabled = ((bool)(resources.GetObject("_AddStatsCB.Enabled")));
			this._AddStatsCB.Font = ((System.Drawing.Font)(resources.GetObject("_AddStatsCB.Font")));
			this._AddStatsCB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_AddStatsCB.ImeMode")));
			this._AddStatsCB.Location = ((System.Drawing.Point)(resources.GetObject("_AddStatsCB.Location")));
			this._AddStatsCB.Name = "_AddStatsCB";
			this._AddStatsCB.Property = null;
			this._AddStatsCB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_AddStatsCB.RightToLeft")));
			this._AddStatsCB.Size = ((System.Drawing.Size)(resources.GetObject("_AddStatsCB.Size")));
			this._AddStatsCB.TabIndex = ((int)(resources.GetObject("_AddStatsCB.TabIndex")));
			this._AddStatsCB.Text = resources.GetString("_AddStatsCB.Text");
			this._AddStatsCB.Visible = ((bool)(resources.GetObject("_AddStatsCB.Visible")));
			// 
			// garretraLabel1
			// 
			this.garretraLabel1.AccessibleDescription = resources.GetString("garretraLabel1.AccessibleDescription");
			this.garretraLabel1.AccessibleName = resources.GetString("garretraLabel1.AccessibleName");
			this.garretraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraLabel1.Anchor")));
			this.garretraLabel1.AutoScroll = ((bool)(resources.GetObject("garretraLabel1.AutoScroll")));
			this.garretraLabel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraLabel1.AutoScrollMargin")));
			this.garretraLabel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraLabel1.AutoScrollMinSize")));
			this.garretraLabel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraLabel1.BackgroundImage")));
			this.garretraLabel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraLabel1.Dock")));
			this.garretraLabel1.Enabled = ((bool)(resources.GetObject("garretraLabel1.Enabled")));
			this.garretraLabel1.Font = ((System.Drawing.Font)(resources.GetObject("garretraLabel1.Font")));
			this.garretraLabel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraLabel1.ImeMode")));
			this.garretraLabel1.Location = ((System.Drawing.Point)(resources.GetObject("garretraLabel1.Location")));
			this.garretraLabel1.Name = "garretraLabel1";
			this.garretraLabel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraLabel1.RightToLeft")));
			this.garretraLabel1.Size = ((System.Drawing.Size)(resources.GetObject("garretraLabel1.Size")));
			this.garretraLabel1.TabIndex = ((int)(resources.GetObject("garretraLabel1.TabIndex")));
			this.garretraLabel1.TabStop = false;
			this.garretraLabel1.Text = resources.GetString("garretraLabel1.Text");
			this.garretraLabel1.Visible = ((bool)(resources.GetObject("garretraLabel1.Visible")));
			// 
			// _ErrorBarCLMLbl
			// 
			this._ErrorBarCLMLbl.AccessibleDescription = resources.GetString("_ErrorBarCLMLbl.AccessibleDescription");
			this._ErrorBarCLMLbl.AccessibleName = resources.GetString("_ErrorBarCLMLbl.AccessibleName");
			this._ErrorBarCLMLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_ErrorBarCLMLbl.Anchor")));
			this._ErrorBarCLMLbl.AutoScroll = ((bool)(resources.GetObject("_ErrorBarCLMLbl.AutoScroll")));
			this._ErrorBarCLMLbl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_ErrorBarCLMLbl.AutoScrollMargin")));
			this._ErrorBarCLMLbl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_ErrorBarCLMLbl.AutoScrollMinSize")));
			this._ErrorBarCLMLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_ErrorBarCLMLbl.BackgroundImage")));
			this._ErrorBarCLMLbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_ErrorBarCLMLbl.Dock")));
			this._ErrorBarCLMLbl.Enabled = ((bool)(resources.GetObject("_ErrorBarCLMLbl.Enabled")));
			this._ErrorBarCLMLbl.Font = ((System.Drawing.Font)(resources.GetObject("_ErrorBarCLMLbl.Font")));
			this._ErrorBarCLMLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_ErrorBarCLMLbl.ImeMode")));
			this._ErrorBarCLMLbl.Location = ((System.Drawing.Point)(resources.GetObject("_ErrorBarCLMLbl.Location")));
			this._ErrorBarCLMLbl.Name = "_ErrorBarCLMLbl";
			this._ErrorBarCLMLbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_ErrorBarCLMLbl.RightToLeft")));
			this._ErrorBarCLMLbl.Size = ((System.Drawing.Size)(resources.GetObject("_ErrorBarCLMLbl.Size")));
			this._ErrorBarCLMLbl.TabIndex = ((int)(resources.GetObject("_ErrorBarCLMLbl.TabIndex")));
			this._ErrorBarCLMLbl.TabStop = false;
			this._ErrorBarCLMLbl.Text = resources.GetString("_ErrorBarCLMLbl.Text");
			this._ErrorBarCLMLbl.Visible = ((bool)(resources.GetObject("_ErrorBarCLMLbl.Visible")));
			// 
			// _ErrorBarColorLbl
			// 
			this._ErrorBarColorLbl.AccessibleDescription = resources.GetString("_ErrorBarColorLbl.AccessibleDescription");
			this._ErrorBarColorLbl.AccessibleName = resources.GetString("_ErrorBarColorLbl.AccessibleName");
			this._ErrorBarColorLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_ErrorBarColorLbl.Anchor")));
			this._ErrorBarColorLbl.AutoScroll = ((bool)(resources.GetObject("_ErrorBarColorLbl.AutoScroll")));
			this._ErrorBarColorLbl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_ErrorBarColorLbl.AutoScrollMargin")));
			this._ErrorBarColorLbl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_ErrorBarColorLbl.AutoScrollMinSize")));
			this._ErrorBarColorLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_ErrorBarColorLbl.BackgroundImage")));
			this._ErrorBarColorLbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_ErrorBarColorLbl.Dock")));
			this._ErrorBarColorLbl.Enabled = ((bool)(resources.GetObject("_ErrorBarColorLbl.Enabled")));
			this._ErrorBarColorLbl.Font = ((System.Drawing.Font)(resources.GetObject("_ErrorBarColorLbl.Font")));
			this._ErrorBarColorLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_ErrorBarColorLbl.ImeMode")));
			this._ErrorBarColorLbl.Location = ((System.Drawing.Point)(resources.GetObject("_ErrorBarColorLbl.Location")));
			this._ErrorBarColorLbl.Name = "_ErrorBarColorLbl";
			this._ErrorBarColorLbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_ErrorBarColorLbl.RightToLeft")));
			this._ErrorBarColorLbl.Size = ((System.Drawing.Size)(resources.GetObject("_ErrorBarColorLbl.Size")));
			this._ErrorBarColorLbl.TabIndex = ((int)(resources.GetObject("_ErrorBarColorLbl.TabIndex")));
			this._ErrorBarColorLbl.TabStop = false;
			this._ErrorBarColorLbl.Text = resources.GetString("_ErrorBarColorLbl.Text");
			this._ErrorBarColorLbl.Visible = ((bool)(resources.GetObject("_ErrorBarColorLbl.Visible")));
			// 
			// _ErrorBarTypeLbl
			// 
			this._ErrorBarTypeLbl.AccessibleDescription = resources.GetString("_ErrorBarTypeLbl.AccessibleDescription");
			this._ErrorBarTypeLbl.AccessibleName = resources.GetString("_ErrorBarTypeLbl.AccessibleName");
			this._ErrorBarTypeLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_ErrorBarTypeLbl.Anchor")));
			this._ErrorBarTypeLbl.AutoScroll = ((bool)(resources.GetObject("_ErrorBarTypeLbl.AutoScroll")));
			this._ErrorBarTypeLbl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_ErrorBarTypeLbl.AutoScrollMargin")));
			this._ErrorBarTypeLbl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_ErrorBarTypeLbl.AutoScrollMinSize")));
			this._ErrorBarTypeLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_ErrorBarTypeLbl.BackgroundImage")));
			this._ErrorBarTypeLbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_ErrorBarTypeLbl.Dock")));
			this._ErrorBarTypeLbl.Enabled = ((bool)(resources.GetObject("_ErrorBarTypeLbl.Enabled")));
			this._ErrorBarTypeLbl.Font = ((System.Drawing.Font)(resources.GetObject("_ErrorBarTypeLbl.Font")));
			this._ErrorBarTypeLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_ErrorBarTypeLbl.ImeMode")));
			this._ErrorBarTypeLbl.Location = ((System.Drawing.Point)(resources.GetObject("_ErrorBarTypeLbl.Location")));
			this._ErrorBarTypeLbl.Name = "_ErrorBarTypeLbl";
			this._ErrorBarTypeLbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_ErrorBarTypeLbl.RightToLeft")));
			this._ErrorBarTypeLbl.Size = ((System.Drawing.Size)(resources.GetObject("_ErrorBarTypeLbl.Size")));
			this._ErrorBarTypeLbl.TabIndex = ((int)(resources.GetObject("_ErrorBarTypeLbl.TabIndex")));
			this._ErrorBarTypeLbl.TabStop = false;
			this._ErrorBarTypeLbl.Text = resources.GetString("_ErrorBarTypeLbl.Text");
			this._ErrorBarTypeLbl.Visible = ((bool)(resources.GetObject("_ErrorBarTypeLbl.Visible")));
			// 
			// _ErrorBarCLMUpDown
			// 
			this._ErrorBarCLMUpDown.AccessibleDescription = resources.GetString("_ErrorBarCLMUpDown.AccessibleDescription");
			this._ErrorBarCLMUpDown.AccessibleName = resources.GetString("_ErrorBarCLMUpDown.AccessibleName");
			this._ErrorBarCLMUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_ErrorBarCLMUpDown.Anchor")));
			this._ErrorBarCLMUpDown.AutoScroll = ((bool)(resources.GetObject("_ErrorBarCLMUpDown.AutoScroll")));
			this._ErrorBarCLMUpDown.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_ErrorBarCLMUpDown.AutoScrollMargin")));
			this._ErrorBarCLMUpDown.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_ErrorBarCLMUpDown.AutoScrollMinSize")));
			this._ErrorBarCLMUpDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_ErrorBarCLMUpDown.BackgroundImage")));
			this._ErrorBarCLMUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_ErrorBarCLMUpDown.Dock")));
			this._ErrorBarCLMUpDown.Enabled = ((bool)(resources.GetObject("_ErrorBarCLMUpDown.Enabled")));
			this._ErrorBarCLMUpDown.Font = ((System.Drawing.Font)(resources.GetObject("_ErrorBarCLMUpDown.Font")));
			this._ErrorBarCLMUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_ErrorBarCLMUpDown.ImeMode")));
			this._ErrorBarCLMUpDown.Location = ((System.Drawing.Point)(resources.GetObject("_ErrorBarCLMUpDown.Location")));
			this._ErrorBarCLMUpDown.Name = "_ErrorBarCLMUpDown";
			this._ErrorBarCLMUpDown.Property = null;
			this._ErrorBarCLMUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_ErrorBarCLMUpDown.RightToLeft")));
			this._ErrorBarCLMUpDown.Size = ((System.Drawing.Size)(resources.GetObject("_ErrorBarCLMUpDown.Size")));
			this._ErrorBarCLMUpDown.TabIndex = ((int)(resources.GetObject("_ErrorBarCLMUpDown.TabIndex")));
			this._ErrorBarCLMUpDown.Visible = ((bool)(resources.GetObject("_ErrorBarCLMUpDown.Visible")));
			// 
			// _ErrorBarTypeCB
			// 
			this._ErrorBarTypeCB.AccessibleDescription = resources.GetString("_ErrorBarTypeCB.AccessibleDescription");
			this._ErrorBarTypeCB.AccessibleName = resources.GetString("_ErrorBarTypeCB.AccessibleName");
			this._ErrorBarTypeCB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_ErrorBarTypeCB.Anchor")));
			this._ErrorBarTypeCB.AutoScroll = ((bool)(resources.GetObject("_ErrorBarTypeCB.AutoScroll")));
			this._ErrorBarTypeCB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_ErrorBarTypeCB.AutoScrollMargin")));
			this._ErrorBarTypeCB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_ErrorBarTypeCB.AutoScrollMinSize")));
			this._ErrorBarTypeCB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_ErrorBarTypeCB.BackgroundImage")));
			this._ErrorBarTypeCB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_ErrorBarTypeCB.Dock")));
			this._ErrorBarTypeCB.Enabled = ((bool)(resources.GetObject("_ErrorBarTypeCB.Enabled")));
			this._ErrorBarTypeCB.Font = ((System.Drawing.Font)(resources.GetObject("_ErrorBarTypeCB.Font")));
			this._ErrorBarTypeCB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_ErrorBarTypeCB.ImeMode")));
			this._ErrorBarTypeCB.Location = ((System.Drawing.Point)(resources.GetObject("_ErrorBarTypeCB.Location")));
			this._ErrorBarTypeCB.Name = "_ErrorBarTypeCB";
			this._ErrorBarTypeCB.Property = null;
			this._ErrorBarTypeCB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_ErrorBarTypeCB.RightToLeft")));
			this._ErrorBarTypeCB.Size = ((System.Drawing.Size)(resources.GetObject("_ErrorBarTypeCB.Size")));
			this._ErrorBarTypeCB.TabIndex = ((int)(resources.GetObject("_ErrorBarTypeCB.TabIndex")));
			this._ErrorBarTypeCB.Text = resources.GetString("_ErrorBarTypeCB.Text");
			this._ErrorBarTypeCB.Visible = ((bool)(resources.GetObject("_ErrorBarTypeCB.Visible")));
			// 
			// _ErrorBarColor
			// 
			this._ErrorBarColor.AccessibleDescription = resources.GetString("_ErrorBarColor.AccessibleDescription");
			this._ErrorBarColor.AccessibleName = resources.GetString("_ErrorBarColor.AccessibleName");
			this._ErrorBarColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_ErrorBarColor.Anchor")));
			this._ErrorBarColor.AutomaticLabel = resources.GetString("_ErrorBarColor.AutomaticLabel");
			this._ErrorBarColor.AutoScroll = ((bool)(resources.GetObject("_ErrorBarColor.AutoScroll")));
			this._ErrorBarColor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_ErrorBarColor.AutoScrollMargin")));
			this._ErrorBarColor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_ErrorBarColor.AutoScrollMinSize")));
			this._ErrorBarColor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_ErrorBarColor.BackgroundImage")));
			this._ErrorBarColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_ErrorBarColor.Dock")));
			this._ErrorBarColor.Enabled = ((bool)(resources.GetObject("_ErrorBarColor.Enabled")));
			this._ErrorBarColor.Font = ((System.Drawing.Font)(resources.GetObject("_ErrorBarColor.Font")));
			this._ErrorBarColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_ErrorBarColor.ImeMode")));
			this._ErrorBarColor.Location = ((System.Drawing.Point)(resources.GetObject("_ErrorBarColor.Location")));
			this._ErrorBarColor.Name = "_ErrorBarColor";
			this._ErrorBarColor.Property = null;
			this._ErrorBarColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_ErrorBarColor.RightToLeft")));
			this._ErrorBarColor.Size = ((System.Drawing.Size)(resources.GetObject("_ErrorBarColor.Size")));
			this._ErrorBarColor.TabIndex = ((int)(resources.GetObject("_ErrorBarColor.TabIndex")));
			this._ErrorBarColor.Visible = ((bool)(resources.GetObject("_ErrorBarColor.Visible")));
			// 
			// _BarShowStatsCB
			// 
			this._BarShowStatsCB.AccessibleDescription = resources.GetString("_BarShowStatsCB.AccessibleDescription");
			this._BarShowStatsCB.AccessibleName = resources.GetString("_BarShowStatsCB.AccessibleName");
			this._BarShowStatsCB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_BarShowStatsCB.Anchor")));
			this._BarShowStatsCB.AutoScroll = ((bool)(resources.GetObject("_BarShowStatsCB.AutoScroll")));
			this._BarShowStatsCB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_BarShowStatsCB.AutoScrollMargin")));
			this._BarShowStatsCB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_BarShowStatsCB.AutoScrollMinSize")));
			this._BarShowStatsCB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_BarShowStatsCB.BackgroundImage")));
			this._BarShowStatsCB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_BarShowStatsCB.Dock")));
			this._BarShowStatsCB.Enabled = ((bool)(resources.GetObject("_BarShowStatsCB.Enabled")));
			this._BarShowStatsCB.Font = ((System.Drawing.Font)(resources.GetObject("_BarShowStatsCB.Font")));
			this._BarShowStatsCB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_BarShowStatsCB.ImeMode")));
			this._BarShowStatsCB.Location = ((System.Drawing.Point)(resources.GetObject("_BarShowStatsCB.Location")));
			this._BarShowStatsCB.Name = "_BarShowStatsCB";
			this._BarShowStatsCB.Property = null;
			this._BarShowStatsCB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_BarShowStatsCB.RightToLeft")));
			this._BarShowStatsCB.Size = ((System.Drawing.Size)(resources.GetObject("_BarShowStatsCB.Size")));
			this._BarShowStatsCB.TabIndex = ((int)(resources.GetObject("_BarShowStatsCB.TabIndex")));
			this._BarShowStatsCB.Text = resources.GetString("_BarShowStatsCB.Text");
			this._BarShowStatsCB.Visible = ((bool)(resources.GetObject("_BarShowStatsCB.Visible")));
			// 
			// _ErrorBarsCGB
			// 
			this._ErrorBarsCGB.AccessibleDescription = resources.GetString("_ErrorBarsCGB.AccessibleDescription");
			this._ErrorBarsCGB.AccessibleName = resources.GetString("_ErrorBarsCGB.AccessibleName");
			this._ErrorBarsCGB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_ErrorBarsCGB.Anchor")));
			this._ErrorBarsCGB.AutoEnableDisable = true;
			this._ErrorBarsCGB.AutoScroll = ((bool)(resources.GetObject("_ErrorBarsCGB.AutoScroll")));
			this._ErrorBarsCGB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_ErrorBarsCGB.AutoScrollMargin")));
			this._ErrorBarsCGB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_ErrorBarsCGB.AutoScrollMinSize")));
			this._ErrorBarsCGB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_ErrorBarsCGB.BackgroundImage")));
			this._ErrorBarsCGB.Checked = true;
			this._ErrorBarsCGB.Controls.Add(this._ErrorBarTypeLbl);
			this._ErrorBarsCGB.Controls.Add(this._ErrorBarTypeCB);
			this._ErrorBarsCGB.Controls.Add(this._ErrorBarCLMLbl);
			this._ErrorBarsCGB.Controls.Add(this._ErrorBarCLMUpDown);
			this._ErrorBarsCGB.Controls.Add(this._ErrorBarColorLbl);
			this._ErrorBarsCGB.Controls.Add(this._ErrorBarColor);
			this._ErrorBarsCGB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_ErrorBarsCGB.Dock")));
			this._ErrorBarsCGB.Enabled = ((bool)(resources.GetObject("_ErrorBarsCGB.Enabled")));
			this._ErrorBarsCGB.Font = ((System.Drawing.Font)(resources.GetObject("_ErrorBarsCGB.Font")));
			this._ErrorBarsCGB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_ErrorBarsCGB.ImeMode")));
			this._ErrorBarsCGB.Location = ((System.Drawing.Point)(resources.GetObject("_ErrorBarsCGB.Location")));
			this._ErrorBarsCGB.Name = "_ErrorBarsCGB";
			this._ErrorBarsCGB.Property = null;
			this._ErrorBarsCGB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_ErrorBarsCGB.RightToLeft")));
			this._ErrorBarsCGB.Size = ((System.Drawing.Size)(resources.GetObject("_ErrorBarsCGB.Size")));
			this._ErrorBarsCGB.SubLabel = resources.GetString("_ErrorBarsCGB.SubLabel");
			this._ErrorBarsCGB.TabIndex = ((int)(resources.GetObject("_ErrorBarsCGB.TabIndex")));
			this._ErrorBarsCGB.Text = resources.GetString("_ErrorBarsCGB.Text");
			this._ErrorBarsCGB.ThemesEnabled = true;
			this._ErrorBarsCGB.Visible = ((bool)(resources.GetObject("_ErrorBarsCGB.Visible")));
			// 
			// BarAdvancedPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this._BarStatisticLbl);
			this.Controls.Add(this._BarStatisticCB);
			this.Controls.Add(this.garretraLabel1);
			this.Controls.Add(this._ErrorBarsCGB);
			this.Controls.Add(this._MissingValuesCB);
			this.Controls.Add(this._SkipZeroCB);
			this.Controls.Add(this._CalcPercentCB);
			this.Controls.Add(this._BarShowStatsCB);
			this.Controls.Add(this._AdditionalStatCB);
			this.Controls.Add(this._AddStatsCB);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "BarAdvancedPanel";
			this.PageDescription = resources.GetString("$this.PageDescription");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.VisibleChanged += new System.EventHandler(this.BarAdvancedPage_VisibleChanged);
			this._ErrorBarsCGB.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Bind the controls on the page to the data fields in our task object
		/// </summary>
		protected override void UpdateControlProperties()
		{
			PropertyCollection		props;
			
			// Every binding below reads from this one collection, keyed by literal property names.
			props = Model.State.Properties;
			
			//bar
			_BarStatisticCB.Property = (TaskStateObject)props["PropBarStatistics"];
			_MissingValuesCB.Property = (TaskStateObject)props["PropBarMissingValues"];
			_SkipZeroCB.Property = (TaskStateObject)props["PropBarSkipZero"];
			_CalcPercentCB.Property = (TaskStateObject)props["PropBarCalcPercent"];
			_AdditionalStatCB.Property = (TaskStateObject)props["PropBarAdditionalStats"];
			
			// The group box is bound to PropErrorBars, while each control inside it is bound to
			// its own property below.
			_ErrorBarsCGB.Property = (TaskStateObject)props["PropErrorBars"];
			_AddStatsCB.Property = (TaskStateObject)props["PropAddStats"];
			_ErrorBarColor.Property = (TaskStateObject)props["PropErrorBarColor"];
			_ErrorBarTypeCB.Property = (TaskStateObject)props["PropErrorBarType"];
			_ErrorBarCLMUpDown.Property = (TaskStateObject)props["PropErrorBarCLM"];
			// Each of these labels shares the property of its matching input control: the type
			// combo box, the colour picker and the CLM up-down.
			_ErrorBarTypeLbl.Property = (TaskStateObject)props["PropErrorBarType"];
			_ErrorBarColorLbl.Property = (TaskStateObject)props["PropErrorBarColor"];
			_ErrorBarCLMLbl.Property = (TaskStateObject)props["PropErrorBarCLM"];
        
			_BarShowStatsCB.Property = (TaskStateObject)props["PropBarShowStats"];
		}

		/// <summary>
		/// Runs when the visibility of the page changes.
		/// </summary>
		protected void BarAdvancedPage_VisibleChanged(object sender, System.EventArgs e)
		{
		}

	}
}
