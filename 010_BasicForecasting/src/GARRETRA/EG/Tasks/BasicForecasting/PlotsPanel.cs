/*
 * Builds a task panel of plot options: check boxes for actual values, forecast data,
 * actual-and-one-step values, confidence limits, residuals and limiting the actual data shown,
 * plus a numeric count of intervals and three resource images. The constructor lays out every
 * control from the resource file, then sets the title. UpdateControlProperties attaches each
 * control to a named TaskStateObject from the model's state properties.
 */
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.EG.Utilities;
using GARRETRA.Shared.AddIns;
using GARRETRA.SharedUI.Controls;

using GARRETRA.EG.Tasks.CommonTaskClasses;
using System.Resources;

namespace GARRETRA.EG.Tasks.BasicForecasting
{
	/// <summary>
	/// Summary description for PlotsPanel.
	/// </summary>
	public class PlotsPanel : TaskPanel
	{
		private GARRETRAPlainGroupBox PlotTypesGarretraPlainGroupBox;
		private GARRETRALabel IncludeGarretraLabel;
		private GARRETRACheckBox ActualValuesGarretraCheckBox;
		private GARRETRACheckBox ForecastDataGarretraCheckBox;
		private GARRETRACheckBox IncludeActualAndOneStepGarretraCheckBox;
		private GARRETRACheckBox ConfidenceLimitsGarretraCheckBox;
		private GARRETRACheckBox LimitAcutalDataShownGarretraCheckBox;
		private GARRETRALabel IntervalsToShowGarretraLabel;
		private GARRETRANumericUpDown IntervalsToShowGarretraNumericUpDown;
		private GARRETRACheckBox ResidualsGarretraCheckBox;
		private System.Windows.Forms.PictureBox ActualsPictureBox;
		private System.Windows.Forms.PictureBox ForecastPictureBox;
		private System.Windows.Forms.PictureBox ResidualsPictureBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Constructor
		/// </summary>
		public PlotsPanel ()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Runs after InitializeComponent, so this task string replaces the "$this.Title" value
			// that method assigned.
			Title = TaskString("Title.Plots");
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PlotsPanel));
			this.PlotTypesGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.ForecastPictureBox = new System.Windows.Forms.PictureBox();
			this.ActualsPictureBox = new System.Windows.Forms.PictureBox();
			this.ResidualsGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.ConfidenceLimitsGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.IncludeActualAndOneStepGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.ForecastDataGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.ActualValuesGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.IncludeGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.ResidualsPictureBox = new System.Windows.Forms.PictureBox();
			this.LimitAcutalDataShownGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.IntervalsToShowGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.IntervalsToShowGarretraNumericUpDown = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown();
			this.PlotTypesGarretraPlainGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// PlotTypesGarretraPlainGroupBox
			// 
			this.PlotTypesGarretraPlainGroupBox.AccessibleDescription = resources.GetString("PlotTypesGarretraPlainGroupBox.AccessibleDescription");
			this.PlotTypesGarretraPlainGroupBox.AccessibleName = resources.GetString("PlotTypesGarretraPlainGroupBox.AccessibleName");
			this.PlotTypesGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PlotTypesGarretraPlainGroupBox.Anchor")));
			this.PlotTypesGarretraPlainGroupBox.AutoEnableDisable = false;
			this.PlotTypesGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("PlotTypesGarretraPlainGroupBox.AutoScroll")));
			this.PlotTypesGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PlotTypesGarretraPlainGroupBox.AutoScrollMargin")));
			this.PlotTypesGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PlotTypesGarretraPlainGroupBox.AutoScrollMinSize")));
			this.PlotTypesGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PlotTypesGarretraPlainGroupBox.BackgroundImage")));
			this.PlotTypesGarretraPlainGroupBox.Checked = true;
			this.PlotTypesGarretraPlainGroupBox.Controls.Add(this.ForecastPictureBox);
			this.PlotTypesGarretraPlainGroupBox.Controls.Add(this.ActualsPictureBox);
			this.PlotTypesGarretraPlainGroupBox.Controls.Add(this.ResidualsGarretraCheckBox);
			this.PlotTypesGarretraPlainGroupBox.Controls.Add(this.ConfidenceLimitsGarretraCheckBox);
			this.PlotTypesGarretraPlainGroupBox.Controls.Add(this.IncludeActualAndOneStepGarretraCheckBox);
			this.PlotTypesGarretraPlainGroupBox.Controls.Add(this.ForecastDataGarretraCheckBox);
			this.PlotTypesGarretraPlainGroupBox.Controls.Add(this.ActualValuesGarretraCheckBox);
			this.PlotTypesGarretraPlainGroupBox.Controls.Add(this.IncludeGarretraLabel);
			this.PlotTypesGarretraPlainGroupBox.Controls.Add(this.ResidualsPictureBox);
			this.PlotTypesGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PlotTypesGarretraPlainGroupBox.Dock")));
			this.PlotTypesGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("PlotTypesGarretraPlainGroupBox.Enabled")));
			this.PlotTypesGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("PlotTypesGarretraPlainGroupBox.Font")));
			this.PlotTypesGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PlotTypesGarretraPlainGroupBox.ImeMode")));
			this.PlotTypesGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("PlotTypesGarretraPlainGroupBox.Location")));
			this.PlotTypesGarretraPlainGroupBox.Name = "PlotTypesGarretraPlainGroupBox";
			this.PlotTypesGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PlotTypesGarretraPlainGroupBox.RightToLeft")));
			this.PlotTypesGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("PlotTypesGarretraPlainGroupBox.Size")));
			this.PlotTypesGarretraPlainGroupBox.SubLabel = resources.GetString("PlotTypesGarretraPlainGroupBox.SubLabel");
			this.PlotTypesGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("PlotTypesGarretraPlainGroupBox.TabIndex")));
			this.PlotTypesGarretraPlainGroupBox.Text = resources.GetString("PlotTypesGarretraPlainGroupBox.Text");
			this.PlotTypesGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("PlotTypesGarretraPlainGroupBox.Visible")));
			// 
			// ForecastPictureBox
			// 
			this.ForecastPictureBox.AccessibleDescription = resources.GetString("ForecastPictureBox.AccessibleDescription");
			this.ForecastPictureBox.AccessibleName = resources.GetString("ForecastPictureBox.AccessibleName");
			this.ForecastPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ForecastPictureBox.Anchor")));
			this.ForecastPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ForecastPictureBox.BackgroundImage")));
			this.ForecastPictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ForecastPictureBox.Dock")));
			this.ForecastPictureBox.Enabled = ((bool)(resources.GetObject("ForecastPictureBox.Enabled")));
			this.ForecastPictureBox.Font = ((System.Drawing.Font)(resources.GetObject("ForecastPictureBox.Font")));
			this.ForecastPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ForecastPictureBox.Image")));
			this.ForecastPictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ForecastPictureBox.ImeMode")));
			this.ForecastPictureBox.Location = ((System.Drawing.Point)(resources.GetObject("ForecastPictureBox.Location")));
			this.ForecastPictureBox.Name = "ForecastPictureBox";
			this.ForecastPictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ForecastPictureBox.RightToLeft")));
			this.ForecastPictureBox.Size = ((System.Drawing.Size)(resources.GetObject("ForecastPictureBox.Size")));
			this.ForecastPictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("ForecastPictureBox.SizeMode")));
			this.ForecastPictureBox.TabIndex = ((int)(resources.GetObject("ForecastPictureBox.TabIndex")));
			this.ForecastPictureBox.TabStop = false;
			this.ForecastPictureBox.Text = resources.GetString("ForecastPictureBox.Text");
			this.ForecastPictureBox.Visible = ((bool)(resources.GetObject("ForecastPictureBox.Visible")));
			// 
			// ActualsPictureBox
			// 
			this.ActualsPictureBox.AccessibleDescription = resources.GetString("ActualsPictureBox.AccessibleDescription");
			this.ActualsPictureBox.AccessibleName = resources.GetString("ActualsPictureBox.AccessibleName");
			this.ActualsPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ActualsPictureBox.Anchor")));
			this.ActualsPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActualsPictureBox.BackgroundImage")));
			this.ActualsPictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ActualsPictureBox.Dock")));
			this.ActualsPictureBox.Enabled = ((bool)(resources.GetObject("ActualsPictureBox.Enabled")));
			this.ActualsPictureBox.Font = ((System.Drawing.Font)(resources.GetObject("ActualsPictureBox.Font")));
			this.ActualsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ActualsPictureBox.Image")));
			this.ActualsPictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ActualsPictureBox.ImeMode")));
			this.ActualsPictureBox.Location = ((System.Drawing.Point)(resources.GetObject("ActualsPictureBox.Location")));
			this.ActualsPictureBox.Name = "ActualsPictureBox";
			this.ActualsPictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ActualsPictureBox.RightToLeft")));
			this.ActualsPictureBox.Size = ((System.Drawing.Size)(resources.GetObject("ActualsPictureBox.Size")));
			this.ActualsPictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("ActualsPictureBox.SizeMode")));
			this.ActualsPictureBox.TabIndex = ((int)(resources.GetObject("ActualsPictureBox.TabIndex")));
			this.ActualsPictureBox.TabStop = false;
			this.ActualsPictureBox.Text = resources.GetString("ActualsPictureBox.Text");
			this.ActualsPictureBox.Visible = ((bool)(resources.GetObject("ActualsPictureBox.Visible")));
			// 
			// ResidualsGarretraCheckBox
			// 
			this.ResidualsGarretraCheckBox.AccessibleDescription = resources.GetString("ResidualsGarretraCheckBox.AccessibleDescription");
			this.ResidualsGarretraCheckBox.AccessibleName = resources.GetString("ResidualsGarretraCheckBox.AccessibleName");
			this.ResidualsGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ResidualsGarretraCheckBox.Anchor")));
			this.ResidualsGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("ResidualsGarretraCheckBox.AutoScroll")));
			this.ResidualsGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ResidualsGarretraCheckBox.AutoScrollMargin")));
			this.ResidualsGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ResidualsGarretraCheckBox.AutoScrollMinSize")));
			this.ResidualsGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ResidualsGarretraCheckBox.BackgroundImage")));
			this.ResidualsGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ResidualsGarretraCheckBox.Dock")));
			this.ResidualsGarretraCheckBox.Enabled = ((bool)(resources.GetObject("ResidualsGarretraCheckBox.Enabled")));
			this.ResidualsGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("ResidualsGarretraCheckBox.Font")));
			this.ResidualsGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ResidualsGarretraCheckBox.ImeMode")));
			this.ResidualsGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("ResidualsGarretraCheckBox.Location")));
			this.ResidualsGarretraCheckBox.Name = "ResidualsGarretraCheckBox";
			this.ResidualsGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ResidualsGarretraCheckBox.RightToLeft")));
			this.ResidualsGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("ResidualsGarretraCheckBox.Size")));
			this.ResidualsGarretraCheckBox.TabIndex = ((int)(resources.GetObject("ResidualsGarretraCheckBox.TabIndex")));
			this.ResidualsGarretraCheckBox.Text = resources.GetString("ResidualsGarretraCheckBox.Text");
			this.ResidualsGarretraCheckBox.UsePropertyText = false;
			this.ResidualsGarretraCheckBox.Visible = ((bool)(resources.GetObject("ResidualsGarretraCheckBox.Visible")));
			// 
			// ConfidenceLimitsGarretraCheckBox
			// 
			this.ConfidenceLimitsGarretraCheckBox.AccessibleDescription = resources.GetString("ConfidenceLimitsGarretraCheckBox.AccessibleDescription");
			this.ConfidenceLimitsGarretraCheckBox.AccessibleName = resources.GetString("ConfidenceLimitsGarretraCheckBox.AccessibleName");
			this.ConfidenceLimitsGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ConfidenceLimitsGarretraCheckBox.Anchor")));
			this.ConfidenceLimitsGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("ConfidenceLimitsGarretraCheckBox.AutoScroll")));
			this.ConfidenceLimitsGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ConfidenceLimitsGarretraCheckBox.AutoScrollMargin")));
			this.ConfidenceLimitsGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ConfidenceLimitsGarretraCheckBox.AutoScrollMinSize")));
			this.ConfidenceLimitsGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ConfidenceLimitsGarretraCheckBox.BackgroundImage")));
			this.ConfidenceLimitsGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ConfidenceLimitsGarretraCheckBox.Dock")));
			this.ConfidenceLimitsGarretraCheckBox.Enabled = ((bool)(resources.GetObject("ConfidenceLimitsGarretraCheckBox.Enabled")));
			this.ConfidenceLimitsGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("ConfidenceLimitsGarretraCheckBox.Font")));
			this.ConfidenceLimitsGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ConfidenceLimitsGarretraCheckBox.ImeMode")));
			this.ConfidenceLimitsGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("ConfidenceLimitsGarretraCheckBox.Location")));
			this.ConfidenceLimitsGarretraCheckBox.Name = "ConfidenceLimitsGarretraCheckBox";
			this.ConfidenceLimitsGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ConfidenceLimitsGarretraCheckBox.RightToLeft")));
			this.ConfidenceLimitsGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("ConfidenceLimitsGarretraCheckBox.Size")));
			this.ConfidenceLimitsGarretraCheckBox.TabIndex = ((int)(resources.GetObject("ConfidenceLimitsGarretraCheckBox.TabIndex")));
			this.ConfidenceLimitsGarretraCheckBox.Text = resources.GetString("ConfidenceLimitsGarretraCheckBox.Text");
			this.ConfidenceLimitsGarretraCheckBox.UsePropertyText = false;
			this.ConfidenceLimitsGarretraCheckBox.Visible = ((bool)(resources.GetObject("ConfidenceLimitsGarretraCheckBox.Visible")));
			// 
			// IncludeActualAndOneStepGarretraCheckBox
			// 
			this.IncludeActualAndOneStepGarretraCheckBox.AccessibleDescription = resources.GetString("IncludeActualAndOneStepGarretraCheckBox.AccessibleDescription");
			this.IncludeActualAndOneStepGarretraCheckBox.AccessibleName = resources.GetString("IncludeActualAndOneStepGarretraCheckBox.AccessibleName");
			this.IncludeActualAndOneStepGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("IncludeActualAndOneStepGarretraCheckBox.Anchor")));
			this.IncludeActualAndOneStepGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("IncludeActualAndOneStepGarretraCheckBox.AutoScroll")));
			this.IncludeActualAndOneStepGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("IncludeActualAndOneStepGarretraCheckBox.AutoScrollMargin")));
			this.IncludeActualAndOneStepGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("IncludeActualAndOneStepGarretraCheckBox.AutoScrollMinSize")));
			this.IncludeActualAndOneStepGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("IncludeActualAndOneStepGarretraCheckBox.BackgroundImage")));
			this.IncludeActualAndOneStepGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("IncludeActualAndOneStepGarretraCheckBox.Dock")));
			this.IncludeActualAndOneStepGarretraCheckBox.Enabled = ((bool)(resources.GetObject("IncludeActualAndOneStepGarretraCheckBox.Enabled")));
			this.IncludeActualAndOneStepGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("IncludeActualAndOneStepGarretraCheckBox.Font")));
			this.IncludeActualAndOneStepGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("IncludeActualAndOneStepGarretraCheckBox.ImeMode")));
			this.IncludeActualAndOneStepGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("IncludeActualAndOneStepGarretraCheckBox.Location")));
			this.IncludeActualAndOneStepGarretraCheckBox.Name = "IncludeActualAndOneStepGarretraCheckBox";
			this.IncludeActualAndOneStepGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("IncludeActualAndOneStepGarretraCheckBox.RightToLeft")));
			this.IncludeActualAndOneStepGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("IncludeActualAndOneStepGarretraCheckBox.Size")));
			this.IncludeActualAndOneStepGarretraCheckBox.TabIndex = ((int)(resources.GetObject("IncludeActualAndOneStepGarretraCheckBox.TabIndex")));
			this.IncludeActualAndOneStepGarretraCheckBox.Text = resources.GetString("IncludeActualAndOneStepGarretraCheckBox.Text");
			this.IncludeActualAndOneStepGarretraCheckBox.UsePropertyText = false;
			this.IncludeActualAndOneStepGarretraCheckBox.Visible = ((bool)(resources.GetObject("IncludeActualAndOneStepGarretraCheckBox.Visible")));
			// 
			// ForecastDataGarretraCheckBox
			// 
			this.ForecastDataGarretraCheckBox.AccessibleDescription = resources.GetString("ForecastDataGarretraCheckBox.AccessibleDescription");
			this.ForecastDataGarretraCheckBox.AccessibleName = resources.GetString("ForecastDataGarretraCheckBox.AccessibleName");
			this.ForecastDataGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ForecastDataGarretraCheckBox.Anchor")));
			this.ForecastDataGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("ForecastDataGarretraCheckBox.AutoScroll")));
			this.ForecastDataGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ForecastDataGarretraCheckBox.AutoScrollMargin")));
			this.ForecastDataGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ForecastDataGarretraCheckBox.AutoScrollMinSize")));
			this.ForecastDataGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ForecastDataGarretraCheckBox.BackgroundImage")));
			this.ForecastDataGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ForecastDataGarretraCheckBox.Dock")));
			this.ForecastDataGarretraCheckBox.Enabled = ((bool)(resources.GetObject("ForecastDataGarretraCheckBox.Enabled")));
			this.ForecastDataGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("ForecastDataGarretraCheckBox.Font")));
			this.ForecastDataGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ForecastDataGarretraCheckBox.ImeMode")));
			this.ForecastDataGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("ForecastDataGarretraCheckBox.Location")));
			this.ForecastDataGarretraCheckBox.Name = "ForecastDataGarretraCheckBox";
			this.ForecastDataGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ForecastDataGarretraCheckBox.RightToLeft")));
			this.ForecastDataGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("ForecastDataGarretraCheckBox.Size")));
			this.ForecastDataGarretraCheckBox.TabIndex = ((int)(resources.GetObject("ForecastDataGarretraCheckBox.TabIndex")));
			this.ForecastDataGarretraCheckBox.Text = resources.GetString("ForecastDataGarretraCheckBox.Text");
			this.ForecastDataGarretraCheckBox.Visible = ((bool)(resources.GetObject("ForecastDataGarretraCheckBox.Visible")));
			// 
			// ActualValuesGarretraCheckBox
			// 
			this.ActualValuesGarretraCheckBox.AccessibleDescription = resources.GetString("ActualValuesGarretraCheckBox.AccessibleDescription");
			this.ActualValuesGarretraCheckBox.AccessibleName = resources.GetString("ActualValuesGarretraCheckBox.AccessibleName");
			this.ActualValuesGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ActualValuesGarretraCheckBox.Anchor")));
			this.ActualValuesGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("ActualValuesGarretraCheckBox.AutoScroll")));
			this.ActualValuesGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ActualValuesGarretraCheckBox.AutoScrollMargin")));
			this.ActualValuesGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ActualValuesGarretraCheckBox.AutoScrollMinSize")));
			this.ActualValuesGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActualValuesGarretraCheckBox.BackgroundImage")));
			this.ActualValuesGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ActualValuesGarretraCheckBox.Dock")));
			this.ActualValuesGarretraCheckBox.Enabled = ((bool)(resources.GetObject("ActualValuesGarretraCheckBox.Enabled")));
			this.ActualValuesGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("ActualValuesGarretraCheckBox.Font")));
			this.ActualValuesGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ActualValuesGarretraCheckBox.ImeMode")));
			this.ActualValuesGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("ActualValuesGarretraCheckBox.Location")));
			this.ActualValuesGarretraCheckBox.Name = "ActualValuesGarretraCheckBox";
			this.ActualValuesGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ActualValuesGarretraCheckBox.RightToLeft")));
			this.ActualValuesGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("ActualValuesGarretraCheckBox.Size")));
			this.ActualValuesGarretraCheckBox.TabIndex = ((int)(resources.GetObject("ActualValuesGarretraCheckBox.TabIndex")));
			this.ActualValuesGarretraCheckBox.Text = resources.GetString("ActualValuesGarretraCheckBox.Text");
			this.ActualValuesGarretraCheckBox.Visible = ((bool)(resources.GetObject("ActualValuesGarretraCheckBox.Visible")));
			// 
			// IncludeGarretraLabel
			// 
			this.IncludeGarretraLabel.AccessibleDescription = resources.GetString("IncludeGarretraLabel.AccessibleDescription");
			this.IncludeGarretraLabel.AccessibleName = resources.GetString("IncludeGarretraLabel.AccessibleName");
			this.IncludeGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("IncludeGarretraLabel.Anchor")));
			this.IncludeGarretraLabel.AutoScroll = ((bool)(resources.GetObject("IncludeGarretraLabel.AutoScroll")));
			this.IncludeGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("IncludeGarretraLabel.AutoScrollMargin")));
			this.IncludeGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("IncludeGarretraLabel.AutoScrollMinSize")));
			this.IncludeGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("IncludeGarretraLabel.BackgroundImage")));
			this.IncludeGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("IncludeGarretraLabel.Dock")));
			this.IncludeGarretraLabel.Enabled = ((bool)(resources.GetObject("IncludeGarretraLabel.Enabled")));
			this.IncludeGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("IncludeGarretraLabel.Font")));
			this.IncludeGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("IncludeGarretraLabel.ImeMode")));
			this.IncludeGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("IncludeGarretraLabel.Location")));
			this.IncludeGarretraLabel.Name = "IncludeGarretraLabel";
			this.IncludeGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("IncludeGarretraLabel.RightToLeft")));
			this.IncludeGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("IncludeGarretraLabel.Size")));
			this.IncludeGarretraLabel.TabIndex = ((int)(resources.GetObject("IncludeGarretraLabel.TabIndex")));
			this.IncludeGarretraLabel.TabStop = false;
			this.IncludeGarretraLabel.Text = resources.GetString("IncludeGarretraLabel.Text");
			this.IncludeGarretraLabel.Visible = ((bool)(resources.GetObject("IncludeGarretraLabel.Visible")));
			// 
			// ResidualsPictureBox
			// 
			this.ResidualsPictureBox.AccessibleDescription = resources.GetString("ResidualsPictureBox.AccessibleDescription");
			this.ResidualsPictureBox.AccessibleName = resources.GetString("ResidualsPictureBox.AccessibleName");
			this.ResidualsPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ResidualsPictureBox.Anchor")));
			this.ResidualsPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ResidualsPictureBox.BackgroundImage")));
			this.ResidualsPictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ResidualsPictureBox.Dock")));
			this.ResidualsPictureBox.Enabled = ((bool)(resources.GetObject("ResidualsPictureBox.Enabled")));
			this.ResidualsPictureBox.Font = ((System.Drawing.Font)(resources.GetObject("ResidualsPictureBox.Font")));
			this.ResidualsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ResidualsPictureBox.Image")));
			this.ResidualsPictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ResidualsPictureBox.ImeMode")));
			this.ResidualsPictureBox.Location = ((System.Drawing.Point)(resources.GetObject("ResidualsPictureBox.Location")));
			this.ResidualsPictureBox.Name = "ResidualsPictureBox";
			this.ResidualsPictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ResidualsPictureBox.RightToLeft")));
			this.ResidualsPictureBox.Size = ((System.Drawing.Size)(resources.GetObject("ResidualsPictureBox.Size")));
			this.ResidualsPictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("ResidualsPictureBox.SizeMode")));
			this.ResidualsPictureBox.TabIndex = ((int)(resources.GetObject("ResidualsPictureBox.TabIndex")));
			this.ResidualsPictureBox.TabStop = false;
			this.ResidualsPictureBox.Text = resources.GetString("ResidualsPictureBox.Text");
			this.ResidualsPictureBox.Visible = ((bool)(resources.GetObject("ResidualsPictureBox.Visible")));
			// 
			// LimitAcutalDataShownGarretraCheckBox
			// 
			this.LimitAcutalDataShownGarretraCheckBox.AccessibleDescription = resources.GetString("LimitAcutalDataShownGarretraCheckBox.AccessibleDescription");
			this.LimitAcutalDataShownGarretraCheckBox.AccessibleName = resources.GetString("LimitAcutalDataShownGarretraCheckBox.AccessibleName");
			this.LimitAcutalDataShownGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LimitAcutalDataShownGarretraCheckBox.Anchor")));
			this.LimitAcutalDataShownGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("LimitAcutalDataShownGarretraCheckBox.AutoScroll")));
			this.LimitAcutalDataShownGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("LimitAcutalDataShownGarretraCheckBox.AutoScrollMargin")));
			this.LimitAcutalDataShownGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("LimitAcutalDataShownGarretraCheckBox.AutoScrollMinSize")));
			this.LimitAcutalDataShownGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LimitAcutalDataShownGarretraCheckBox.BackgroundImage")));
			this.LimitAcutalDataShownGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LimitAcutalDataShownGarretraCheckBox.Dock")));
			this.LimitAcutalDataShownGarretraCheckBox.Enabled = ((bool)(resources.GetObject("LimitAcutalDataShownGarretraCheckBox.Enabled")));
			this.LimitAcutalDataShownGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("LimitAcutalDataShownGarretraCheckBox.Font")));
			this.LimitAcutalDataShownGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LimitAcutalDataShownGarretraCheckBox.ImeMode")));
			this.LimitAcutalDataShownGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("LimitAcutalDataShownGarretraCheckBox.Location")));
			this.LimitAcutalDataShownGarretraCheckBox.Name = "LimitAcutalDataShownGarretraCheckBox";
			this.LimitAcutalDataShownGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LimitAcutalDataShownGarretraCheckBox.RightToLeft")));
			this.LimitAcutalDataShownGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("LimitAcutalDataShownGarretraCheckBox.Size")));
			this.LimitAcutalDataShownGarretraCheckBox.TabIndex = ((int)(resources.GetObject("LimitAcutalDataShownGarretraCheckBox.TabIndex")));
			this.LimitAcutalDataShownGarretraCheckBox.Text = resources.GetString("LimitAcutalDataShownGarretraCheckBox.Text");
			this.LimitAcutalDataShownGarretraCheckBox.UsePropertyText = false;
			this.LimitAcutalDataShownGarretraCheckBox.Visible = ((bool)(resources.GetObject("LimitAcutalDataShownGarretraCheckBox.Visible")));
			// 
			// IntervalsToShowGarretraLabel
			// 
			this.IntervalsToShowGarretraLabel.AccessibleDescription = resources.GetString("IntervalsToShowGarretraLabel.AccessibleDescription");
			this.IntervalsToShowGarretraLabel.AccessibleName = resources.GetString("IntervalsToShowGarretraLabel.AccessibleName");
			this.IntervalsToShowGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("IntervalsToShowGarretraLabel.Anchor")));
			this.IntervalsToShowGarretraLabel.AutoScroll = ((bool)(resources.GetObject("IntervalsToShowGarretraLabel.AutoScroll")));
			this.IntervalsToShowGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("IntervalsToShowGarretraLabel.AutoScrollMargin")));
			this.IntervalsToShowGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("IntervalsToShowGarretraLabel.AutoScrollMinSize")));
			this.IntervalsToShowGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("IntervalsToShowGarretraLabel.BackgroundImage")));
			this.IntervalsToShowGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("IntervalsToShowGarretraLabel.Dock")));
			this.IntervalsToShowGarretraLabel.Enabled = ((bool)(resources.GetObject("IntervalsToShowGarretraLabel.Enabled")));
			this.IntervalsToShowGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("IntervalsToShowGarretraLabel.Font")));
			this.IntervalsToShowGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("IntervalsToShowGarretraLabel.ImeMode")));
			this.IntervalsToShowGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("IntervalsToShowGarretraLabel.Location")));
			this.IntervalsToShowGarretraLabel.Name = "IntervalsToShowGarretraLabel";
			this.IntervalsToShowGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("IntervalsToShowGarretraLabel.RightToLeft")));
			this.IntervalsToShowGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("IntervalsToShowGarretraLabel.Size")));
			this.IntervalsToShowGarretraLabel.TabIndex = ((int)(resources.GetObject("IntervalsToShowGarretraLabel.TabIndex")));
			this.IntervalsToShowGarretraLabel.TabStop = false;
			this.IntervalsToShowGarretraLabel.Text = resources.GetString("IntervalsToShowGarretraLabel.Text");
			this.IntervalsToShowGarretraLabel.Visible = ((bool)(resources.GetObject("IntervalsToShowGarretraLabel.Visible")));
			// 
			// IntervalsToShowGarretraNumericUpDown
			// 
			this.IntervalsToShowGarretraNumericUpDown.AccessibleDescription = resources.GetString("IntervalsToShowGarretraNumericUpDown.AccessibleDescription");
			this.IntervalsToShowGarretraNumericUpDown.AccessibleName = resources.GetString("IntervalsToShowGarretraNumericUpDown.AccessibleName");
			this.IntervalsToShowGarretraNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("IntervalsToShowGarretraNumericUpDown.Anchor")));
			this.IntervalsToShowGarretraNumericUpDown.AutoScroll = ((bool)(resources.GetObject("IntervalsToShowGarretraNumericUpDown.AutoScroll")));
			this.IntervalsToShowGarretraNumericUpDown.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("IntervalsToShowGarretraNumericUpDown.AutoScrollMargin")));
			this.IntervalsToShowGarretraNumericUpDown.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("IntervalsToShowGarretraNumericUpDown.AutoScrollMinSize")));
			this.IntervalsToShowGarretraNumericUpDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("IntervalsToShowGarretraNumericUpDown.BackgroundImage")));
			this.IntervalsToShowGarretraNumericUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("IntervalsToShowGarretraNumericUpDown.Dock")));
			this.IntervalsToShowGarretraNumericUpDown.Enabled = ((bool)(resources.GetObject("IntervalsToShowGarretraNumericUpDown.Enabled")));
			this.IntervalsToShowGarretraNumericUpDown.Font = ((System.Drawing.Font)(resources.GetObject("IntervalsToShowGarretraNumericUpDown.Font")));
			this.IntervalsToShowGarretraNumericUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("IntervalsToShowGarretraNumericUpDown.ImeMode")));
			this.IntervalsToShowGarretraNumericUpDown.Location = ((System.Drawing.Point)(resources.GetObject("IntervalsToShowGarretraNumericUpDown.Location")));
			this.IntervalsToShowGarretraNumericUpDown.Name = "IntervalsToShowGarretraNumericUpDown";
			this.IntervalsToShowGarretraNumericUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("IntervalsToShowGarretraNumericUpDown.RightToLeft")));
			this.IntervalsToShowGarretraNumericUpDown.Size = ((System.Drawing.Size)(resources.GetObject("IntervalsToShowGarretraNumericUpDown.Size")));
			this.IntervalsToShowGarretraNumericUpDown.TabIndex = ((int)(resources.GetObject("IntervalsToShowGarretraNumericUpDown.TabIndex")));
			this.IntervalsToShowGarretraNumericUpDown.Visible = ((bool)(resources.GetObject("IntervalsToShowGarretraNumericUpDown.Visible")));
			// 
			// PlotsPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.IntervalsToShowGarretraNumericUpDown);
			this.Controls.Add(this.IntervalsToShowGarretraLabel);
			this.Controls.Add(this.LimitAcutalDataShownGarretraCheckBox);
			this.Controls.Add(this.PlotTypesGarretraPlainGroupBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PlotsPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.PlotTypesGarretraPlainGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only the components container is released here; the child controls are left to the base
		/// class.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed objects are touched only when disposing is true, not when called from a
			// finalizer.
			if( disposing )
			{
				// The field starts as null and this class never assigns it, so the check is
				// required.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Overriden methods

		/// <summary>
		/// Attach any event handling methods and assign any state variables
		/// to their property controls.
		/// </summary>

		protected override void UpdateControlProperties() 
		{
			// Each cast below throws if its entry is present but is not a TaskStateObject.
			PropertyCollection properties = Model.State.Properties;
			
			ActualValuesGarretraCheckBox.Property = 
				(TaskStateObject) properties["Properties_ShowActualValuesPlot"];
			
			ForecastDataGarretraCheckBox.Property = 
				(TaskStateObject) properties["Properties_ShowForecastDataPlot"];

			IncludeActualAndOneStepGarretraCheckBox.Property = 
				(TaskStateObject) properties["Properties_ShowActualAndOneStep"];

			ConfidenceLimitsGarretraCheckBox.Property = 
				(TaskStateObject) properties["Properties_ShowConfidenceLimits"];

			ResidualsGarretraCheckBox.Property = 
				(TaskStateObject) properties["Properties_ShowResidualsPlot"];

			LimitAcutalDataShownGarretraCheckBox.Property =
				(TaskStateObject) properties["Properties_LimitAcutalDataShown"];

			// The label also receives a state property, not just the input controls.
			IntervalsToShowGarretraLabel.Property = 
				(TaskStateObject) properties["Properties_IntervalsToShowGarretraLabel"];

			IntervalsToShowGarretraNumericUpDown.Property =
				(TaskStateObject) properties["Properties_IntervalsToShow"];
		}

		#endregion
	}
}
