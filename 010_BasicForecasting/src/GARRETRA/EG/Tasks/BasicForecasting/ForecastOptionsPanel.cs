/*
 * Defines a task panel of forecasting options that is built from localized resources and bound to
 * the task model's state. InitializeComponent creates the labels, combo boxes, numeric inputs and
 * check boxes and nests them inside group boxes. UpdateControlProperties binds each control to a
 * named entry in Model.State.Properties. Whenever the panel becomes visible with a model present,
 * UpdateTimeIntervalProperty rebinds the time interval combo box. It picks the property from the
 * settings of the time ID role's variable, or falls back to the task-level property.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.EG.Utilities;

namespace GARRETRA.EG.Tasks.BasicForecasting
{
	/// <summary>
	/// Summary description for ForecastOptionsPanel.
	/// </summary>
	public class ForecastOptionsPanel : TaskPanel
	{
		/// <summary>
		/// Controls created in InitializeComponent. Most of them are later bound to task state
		/// objects in UpdateControlProperties.
		/// </summary>
		private System.Windows.Forms.Label aForecastingMethodLabel;
		private System.Windows.Forms.Label ForecastIntervalsLabel;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox InputDataOptionsGarretraPlainGroupBox1;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox MethodOptionsGarretraPlainGroupBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox TimeIntervalGarretraPlainGroupBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox SeasonalCycleLengthGarretraPlainGroupBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel DegreeOfTimeTrendModelGarretraLabel;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel ConfidenceLevelGarretraLabel;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox ComponentSmoothingWeightsGarretraPlainGroupBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel ConstantSmoothingWeightGarretraLabel;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel LinearQuadraticSmoothingWeightGarretraLabel;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel SeasonalSmoothingWeightGarretraLabel;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox SeperatorGarretraPlainGroupBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel IntervalsPerSeasonalCycleGarretraLabel;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel TimeUnitsPerIntervalGarretraLabel;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown ForecastIntervalsGarretraNumericUpDown;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown IntervalsPerSeasonalCycleGarretraNumericUpDown;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown TimeUnitsPerIntervalGarretraNumericUpDown;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox ForecastingMethodGarretraComboBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox TimeIntervalGarretraComboBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox SeasonalCycleNumberLengthGarretraComboBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox DegreeOfTimeTrendModelGarretraComboBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox ConstantSmoothingWeightGarretraCheckBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox LinearQuadraticSmoothingWeightGarretraCheckBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox SeasonalSmoothingWeightGarretraCheckBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericEdit ConstantSmoothingWeightGarretraNumericEdit;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericEdit LinearQuadraticSmoothingWeightGarretraNumericEdit;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericEdit SeasonalSmoothingWeightGarretraNumericEdit;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAConfidenceLevel garretraConfidenceLevel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent must run first so that every control field exists before anything
		/// touches it.
		/// </summary>
		public ForecastOptionsPanel() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Overrides the Title that InitializeComponent loaded from the "$this.Title" resource,
			// so the task string wins.
			Title = TaskString("Title.ForecastOptions");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only when called through Dispose(); the base call
			// runs in both cases.
			if (disposing)
			{
				// The null check covers the case where no component container was ever created.
				if (components != null) 
				{
					components.Dispose();
				}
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ForecastOptionsPanel));
			this.aForecastingMethodLabel = new System.Windows.Forms.Label();
			this.ForecastIntervalsLabel = new System.Windows.Forms.Label();
			this.ForecastIntervalsGarretraNumericUpDown = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown();
			this.ForecastingMethodGarretraComboBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.InputDataOptionsGarretraPlainGroupBox1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.SeasonalCycleLengthGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.SeasonalCycleNumberLengthGarretraComboBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.IntervalsPerSeasonalCycleGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.IntervalsPerSeasonalCycleGarretraNumericUpDown = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown();
			this.TimeIntervalGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.TimeIntervalGarretraComboBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.TimeUnitsPerIntervalGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.TimeUnitsPerIntervalGarretraNumericUpDown = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown();
			this.MethodOptionsGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.garretraConfidenceLevel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAConfidenceLevel();
			this.ComponentSmoothingWeightsGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.ConstantSmoothingWeightGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.ConstantSmoothingWeightGarretraNumericEdit = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericEdit();
			this.SeasonalSmoothingWeightGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.LinearQuadraticSmoothingWeightGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.ConstantSmoothingWeightGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.LinearQuadraticSmoothingWeightGarretraNumericEdit = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericEdit();
			this.SeasonalSmoothingWeightGarretraNumericEdit = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericEdit();
			this.LinearQuadraticSmoothingWeightGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.SeasonalSmoothingWeightGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.DegreeOfTimeTrendModelGarretraComboBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.ConfidenceLevelGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.DegreeOfTimeTrendModelGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.SeperatorGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.InputDataOptionsGarretraPlainGroupBox1.SuspendLayout();
			this.SeasonalCycleLengthGarretraPlainGroupBox.SuspendLayout();
			this.TimeIntervalGarretraPlainGroupBox.SuspendLayout();
			this.MethodOptionsGarretraPlainGroupBox.SuspendLayout();
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// aForecastingMethodLabel
			// 
			this.aForecastingMethodLabel.AccessibleDescription = resources.GetString("aForecastingMethodLabel.AccessibleDescription");
			this.aForecastingMethodLabel.AccessibleName = resources.GetString("aForecastingMethodLabel.AccessibleName");
			this.aForecastingMethodLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("aForecastingMethodLabel.Anchor")));
			this.aForecastingMethodLabel.AutoSize = ((bool)(resources.GetObject("aForecastingMethodLabel.AutoSize")));
			this.aForecastingMethodLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("aForecastingMethodLabel.Dock")));
			this.aForecastingMethodLabel.Enabled = ((bool)(resources.GetObject("aForecastingMethodLabel.Enabled")));
			this.aForecastingMethodLabel.Font = ((System.Drawing.Font)(resources.GetObject("aForecastingMethodLabel.Font")));
			this.aForecastingMethodLabel.Image = ((System.Drawing.Image)(resources.GetObject("aForecastingMethodLabel.Image")));
			this.aForecastingMethodLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("aForecastingMethodLabel.ImageAlign")));
			this.aForecastingMethodLabel.ImageIndex = ((int)(resources.GetObject("aForecastingMethodLabel.ImageIndex")));
			this.aForecastingMethodLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("aForecastingMethodLabel.ImeMode")));
			this.aForecastingMethodLabel.Location = ((System.Drawing.Point)(resources.GetObject("aForecastingMethodLabel.Location")));
			this.aForecastingMethodLabel.Name = "aForecastingMethodLabel";
			this.aForecastingMethodLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("aForecastingMethodLabel.RightToLeft")));
			this.aForecastingMethodLabel.Size = ((System.Drawing.Size)(resources.GetObject("aForecastingMethodLabel.Size")));
			this.aForecastingMethodLabel.TabIndex = ((int)(resources.GetObject("aForecastingMethodLabel.TabIndex")));
			this.aForecastingMethodLabel.Text = resources.GetString("aForecastingMethodLabel.Text");
			this.aForecastingMethodLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("aForecastingMethodLabel.TextAlign")));
			this.aForecastingMethodLabel.Visible = ((bool)(resources.GetObject("aForecastingMethodLabel.Visible")));
			// 
			// ForecastIntervalsLabel
			// 
			this.ForecastIntervalsLabel.AccessibleDescription = resources.GetString("ForecastIntervalsLabel.AccessibleDescription");
			this.ForecastIntervalsLabel.AccessibleName = resources.GetString("ForecastIntervalsLabel.AccessibleName");
			this.ForecastIntervalsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ForecastIntervalsLabel.Anchor")));
			this.ForecastIntervalsLabel.AutoSize = ((bool)(resources.GetObject("ForecastIntervalsLabel.AutoSize")));
			this.ForecastIntervalsLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ForecastIntervalsLabel.Dock")));
			this.ForecastIntervalsLabel.Enabled = ((bool)(resources.GetObject("ForecastIntervalsLabel.Enabled")));
			this.ForecastIntervalsLabel.Font = ((System.Drawing.Font)(resources.GetObject("ForecastIntervalsLabel.Font")));
			this.ForecastIntervalsLabel.Image = ((System.Drawing.Image)(resources.GetObject("ForecastIntervalsLabel.Image")));
			this.ForecastIntervalsLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ForecastIntervalsLabel.ImageAlign")));
			this.ForecastIntervalsLabel.ImageIndex = ((int)(resources.GetObject("ForecastIntervalsLabel.ImageIndex")));
			this.ForecastIntervalsLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ForecastIntervalsLabel.ImeMode")));
			this.ForecastIntervalsLabel.Location = ((System.Drawing.Point)(resources.GetObject("ForecastIntervalsLabel.Location")));
			this.ForecastIntervalsLabel.Name = "ForecastIntervalsLabel";
			this.ForecastIntervalsLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ForecastIntervalsLabel.RightToLeft")));
			this.ForecastIntervalsLabel.Size = ((System.Drawing.Size)(resources.GetObject("ForecastIntervalsLabel.Size")));
			this.ForecastIntervalsLabel.TabIndex = ((int)(resources.GetObject("ForecastIntervalsLabel.TabIndex")));
			this.ForecastIntervalsLabel.Text = resources.GetString("ForecastIntervalsLabel.Text");
			this.ForecastIntervalsLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ForecastIntervalsLabel.TextAlign")));
			this.ForecastIntervalsLabel.Visible = ((bool)(resources.GetObject("ForecastIntervalsLabel.Visible")));
			// 
			// ForecastIntervalsGarretraNumericUpDown
			// 
			this.ForecastIntervalsGarretraNumericUpDown.AccessibleDescription = resources.GetString("ForecastIntervalsGarretraNumericUpDown.AccessibleDescription");
			this.ForecastIntervalsGarretraNumericUpDown.AccessibleName = resources.GetString("ForecastIntervalsGarretraNumericUpDown.AccessibleName");
			this.ForecastIntervalsGarretraNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ForecastIntervalsGarretraNumericUpDown.Anchor")));
			this.ForecastIntervalsGarretraNumericUpDown.AutoScroll = ((bool)(resources.GetObject("ForecastIntervalsGarretraNumericUpDown.AutoScroll")));
			this.ForecastIntervalsGarretraNumericUpDown.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ForecastIntervalsGarretraNumericUpDown.AutoScrollMargin")));
			this.ForecastIntervalsGarretraNumericUpDown.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ForecastIntervalsGarretraNumericUpDown.AutoScrollMinSize")));
			this.ForecastIntervalsGarretraNumericUpDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ForecastIntervalsGarretraNumericUpDown.BackgroundImage")));
			this.ForecastIntervalsGarretraNumericUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ForecastIntervalsGarretraNumericUpDown.Dock")));
			this.ForecastIntervalsGarretraNumericUpDown.Enabled = ((bool)(resources.GetObject("ForecastIntervalsGarretraNumericUpDown.Enabled")));
			this.ForecastIntervalsGarretraNumericUpDown.Font = ((System.Drawing.Font)(resources.GetObject("ForecastIntervalsGarretraNumericUpDown.Font")));
			this.ForecastIntervalsGarretraNumericUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ForecastIntervalsGarretraNumericUpDown.ImeMode")));
			this.ForecastIntervalsGarretraNumericUpDown.Location = ((System.Drawing.Point)(resources.GetObject("ForecastIntervalsGarretraNumericUpDown.Location")));
			this.ForecastIntervalsGarretraNumericUpDown.Name = "ForecastIntervalsGarretraNumericUpDown";
			this.ForecastIntervalsGarretraNumericUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ForecastIntervalsGarretraNumericUpDown.RightToLeft")));
			this.ForecastIntervalsGarretraNumericUpDown.Size = ((System.Drawing.Size)(resources.GetObject("ForecastIntervalsGarretraNumericUpDown.Size")));
			this.ForecastIntervalsGarretraNumericUpDown.TabIndex = ((int)(resources.GetObject("ForecastIntervalsGarretraNumericUpDown.TabIndex")));
			this.ForecastIntervalsGarretraNumericUpDown.Visible = ((bool)(resources.GetObject("ForecastIntervalsGarretraNumericUpDown.Visible")));
			// 
			// ForecastingMethodGarretraComboBox
			// 
			this.ForecastingMethodGarretraComboBox.AccessibleDescription = resources.GetString("ForecastingMethodGarretraComboBox.AccessibleDescription");
			this.ForecastingMethodGarretraComboBox.AccessibleName = resources.GetString("ForecastingMethodGarretraComboBox.AccessibleName");
			this.ForecastingMethodGarretraComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ForecastingMethodGarretraComboBox.Anchor")));
			this.ForecastingMethodGarretraComboBox.AutoScroll = ((bool)(resources.GetObject("ForecastingMethodGarretraComboBox.AutoScroll")));
			this.ForecastingMethodGarretraComboBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ForecastingMethodGarretraComboBox.AutoScrollMargin")));
			this.ForecastingMethodGarretraComboBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ForecastingMethodGarretraComboBox.AutoScrollMinSize")));
			this.ForecastingMethodGarretraComboBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ForecastingMethodGarretraComboBox.BackgroundImage")));
			this.ForecastingMethodGarretraComboBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ForecastingMethodGarretraComboBox.Dock")));
			this.ForecastingMethodGarretraComboBox.Enabled = ((bool)(resources.GetObject("ForecastingMethodGarretraComboBox.Enabled")));
			this.ForecastingMethodGarretraComboBox.Font = ((System.Drawing.Font)(resources.GetObject("ForecastingMethodGarretraComboBox.Font")));
			this.ForecastingMethodGarretraComboBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ForecastingMethodGarretraComboBox.ImeMode")));
			this.ForecastingMethodGarretraComboBox.Location = ((System.Drawing.Point)(resources.GetObject("ForecastingMethodGarretraComboBox.Location")));
			this.ForecastingMethodGarretraComboBox.Name = "ForecastingMethodGarretraComboBox";
			this.ForecastingMethodGarretraComboBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ForecastingMethodGarretraComboBox.RightToLeft")));
			this.ForecastingMethodGarretraComboBox.Size = ((System.Drawing.Size)(resources.GetObject("ForecastingMethodGarretraComboBox.Size")));
			this.ForecastingMethodGarretraComboBox.TabIndex = ((int)(resources.GetObject("ForecastingMethodGarretraComboBox.TabIndex")));
			this.ForecastingMethodGarretraComboBox.Text = resources.GetString("ForecastingMethodGarretraComboBox.Text");
			this.ForecastingMethodGarretraComboBox.Visible = ((bool)(resources.GetObject("ForecastingMethodGarretraComboBox.Visible")));
			// 
			// InputDataOptionsGarretraPlainGroupBox1
			// 
			this.InputDataOptionsGarretraPlainGroupBox1.AccessibleDescription = resources.GetString("InputDataOptionsGarretraPlainGroupBox1.AccessibleDescription");
			this.InputDataOptionsGarretraPlainGroupBox1.AccessibleName = resources.GetString("InputDataOptionsGarretraPlainGroupBox1.AccessibleName");
			this.InputDataOptionsGarretraPlainGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("InputDataOptionsGarretraPlainGroupBox1.Anchor")));
			this.InputDataOptionsGarretraPlainGroupBox1.AutoEnableDisable = false;
			this.InputDataOptionsGarretraPlainGroupBox1.AutoScroll = ((bool)(resources.GetObject("InputDataOptionsGarretraPlainGroupBox1.AutoScroll")));
			this.InputDataOptionsGarretraPlainGroupBox1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("InputDataOptionsGarretraPlainGroupBox1.AutoScrollMargin")));
			this.InputDataOptionsGarretraPlainGroupBox1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("InputDataOptionsGarretraPlainGroupBox1.AutoScrollMinSize")));
			this.InputDataOptionsGarretraPlainGroupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("InputDataOptionsGarretraPlainGroupBox1.BackgroundImage")));
			this.InputDataOptionsGarretraPlainGroupBox1.Checked = true;
			this.InputDataOptionsGarretraPlainGroupBox1.Controls.Add(this.SeasonalCycleLengthGarretraPlainGroupBox);
			this.InputDataOptionsGarretraPlainGroupBox1.Controls.Add(this.TimeIntervalGarretraPlainGroupBox);
			this.InputDataOptionsGarretraPlainGroupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("InputDataOptionsGarretraPlainGroupBox1.Dock")));
			this.InputDataOptionsGarretraPlainGroupBox1.Enabled = ((bool)(resources.GetObject("InputDataOptionsGarretraPlainGroupBox1.Enabled")));
			this.InputDataOptionsGarretraPlainGroupBox1.Font = ((System.Drawing.Font)(resources.GetObject("InputDataOptionsGarretraPlainGroupBox1.Font")));
			this.InputDataOptionsGarretraPlainGroupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("InputDataOptionsGarretraPlainGroupBox1.ImeMode")));
			this.InputDataOptionsGarretraPlainGroupBox1.Location = ((System.Drawing.Point)(resources.GetObject("InputDataOptionsGarretraPlainGroupBox1.Location")));
			this.InputDataOptionsGarretraPlainGroupBox1.Name = "InputDataOptionsGarretraPlainGroupBox1";
			this.InputDataOptionsGarretraPlainGroupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("InputDataOptionsGarretraPlainGroupBox1.RightToLeft")));
			this.InputDataOptionsGarretraPlainGroupBox1.Size = ((System.Drawing.Size)(resources.GetObject("InputDataOptionsGarretraPlainGroupBox1.Size")));
			this.InputDataOptionsGarretraPlainGroupBox1.SubLabel = resources.GetString("InputDataOptionsGarretraPlainGroupBox1.SubLabel");
			this.InputDataOptionsGarretraPlainGroupBox1.TabIndex = ((int)(resources.GetObject("InputDataOptionsGarretraPlainGroupBox1.TabIndex")));
			this.InputDataOptionsGarretraPlainGroupBox1.Text = resources.GetString("InputDataOptionsGarretraPlainGroupBox1.Text");
			this.InputDataOptionsGarretraPlainGroupBox1.Visible = ((bool)(resources.GetObject("InputDataOptionsGarretraPlainGroupBox1.Visible")));
			// 
			// SeasonalCycleLengthGarretraPlainGroupBox
			// 
			this.SeasonalCycleLengthGarretraPlainGroupBox.AccessibleDescription = resources.GetString("SeasonalCycleLengthGarretraPlainGroupBox.AccessibleDescription");
			this.SeasonalCycleLengthGarretraPlainGroupBox.AccessibleName = resources.GetString("SeasonalCycleLengthGarretraPlainGroupBox.AccessibleName");
			this.SeasonalCycleLengthGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SeasonalCycleLengthGarretraPlainGroupBox.Anchor")));
			this.SeasonalCycleLengthGarretraPlainGroupBox.AutoEnableDisable = false;
			this.SeasonalCycleLengthGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("SeasonalCycleLengthGarretraPlainGroupBox.AutoScroll")));
			this.SeasonalCycleLengthGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SeasonalCycleLengthGarretraPlainGroupBox.AutoScrollMargin")));
			this.SeasonalCycleLengthGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SeasonalCycleLengthGarretraPlainGroupBox.AutoScrollMinSize")));
			this.SeasonalCycleLengthGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SeasonalCycleLengthGarretraPlainGroupBox.BackgroundImage")));
			this.SeasonalCycleLengthGarretraPlainGroupBox.Checked = true;
			this.SeasonalCycleLengthGarretraPlainGroupBox.Controls.Add(this.SeasonalCycleNumberLengthGarretraComboBox);
			this.SeasonalCycleLengthGarretraPlainGroupBox.Controls.Add(this.IntervalsPerSeasonalCycleGarretraLabel);
			this.SeasonalCycleLengthGarretraPlainGroupBox.Controls.Add(this.IntervalsPerSeasonalCycleGarretraNumericUpDown);
			this.SeasonalCycleLengthGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SeasonalCycleLengthGarretraPlainGroupBox.Dock")));
			this.SeasonalCycleLengthGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("SeasonalCycleLengthGarretraPlainGroupBox.Enabled")));
			this.SeasonalCycleLengthGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("SeasonalCycleLengthGarretraPlainGroupBox.Font")));
			this.SeasonalCycleLengthGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SeasonalCycleLengthGarretraPlainGroupBox.ImeMode")));
			this.SeasonalCycleLengthGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("SeasonalCycleLengthGarretraPlainGroupBox.Location")));
			this.SeasonalCycleLengthGarretraPlainGroupBox.Name = "SeasonalCycleLengthGarretraPlainGroupBox";
			this.SeasonalCycleLengthGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SeasonalCycleLengthGarretraPlainGroupBox.RightToLeft")));
			this.SeasonalCycleLengthGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("SeasonalCycleLengthGarretraPlainGroupBox.Size")));
			this.SeasonalCycleLengthGarretraPlainGroupBox.SubLabel = resources.GetString("SeasonalCycleLengthGarretraPlainGroupBox.SubLabel");
			this.SeasonalCycleLengthGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("SeasonalCycleLengthGarretraPlainGroupBox.TabIndex")));
			this.SeasonalCycleLengthGarretraPlainGroupBox.Text = resources.GetString("SeasonalCycleLengthGarretraPlainGroupBox.Text");
			this.SeasonalCycleLengthGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("SeasonalCycleLengthGarretraPlainGroupBox.Visible")));
			// 
			// SeasonalCycleNumberLengthGarretraComboBox
			// 
			this.SeasonalCycleNumberLengthGarretraComboBox.AccessibleDescription = resources.GetString("SeasonalCycleNumberLengthGarretraComboBox.AccessibleDescription");
			this.SeasonalCycleNumberLengthGarretraComboBox.AccessibleName = resources.GetString("SeasonalCycleNumberLengthGarretraComboBox.AccessibleName");
			this.SeasonalCycleNumberLengthGarretraComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SeasonalCycleNumberLengthGarretraComboBox.Anchor")));
			this.SeasonalCycleNumberLengthGarretraComboBox.AutoScroll = ((bool)(resources.GetObject("SeasonalCycleNumberLengthGarretraComboBox.AutoScroll")));
			this.SeasonalCycleNumberLengthGarretraComboBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SeasonalCycleNumberLengthGarretraComboBox.AutoScrollMargin")));
			this.SeasonalCycleNumberLengthGarretraComboBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SeasonalCycleNumberLengthGarretraComboBox.AutoScrollMinSize")));
			this.SeasonalCycleNumberLengthGarretraComboBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SeasonalCycleNumberLengthGarretraComboBox.BackgroundImage")));
			this.SeasonalCycleNumberLengthGarretraComboBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SeasonalCycleNumberLengthGarretraComboBox.Dock")));
			this.SeasonalCycleNumberLengthGarretraComboBox.Enabled = ((bool)(resources.GetObject("SeasonalCycleNumberLengthGarretraComboBox.Enabled")));
			this.SeasonalCycleNumberLengthGarretraComboBox.Font = ((System.Drawing.Font)(resources.GetObject("SeasonalCycleNumberLengthGarretraComboBox.Font")));
			this.SeasonalCycleNumberLengthGarretraComboBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SeasonalCycleNumberLengthGarretraComboBox.ImeMode")));
			this.SeasonalCycleNumberLengthGarretraComboBox.Location = ((System.Drawing.Point)(resources.GetObject("SeasonalCycleNumberLengthGarretraComboBox.Location")));
			this.SeasonalCycleNumberLengthGarretraComboBox.Name = "SeasonalCycleNumberLengthGarretraComboBox";
			this.SeasonalCycleNumberLengthGarretraComboBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SeasonalCycleNumberLengthGarretraComboBox.RightToLeft")));
			this.SeasonalCycleNumberLengthGarretraComboBox.Size = ((System.Drawing.Size)(resources.GetObject("SeasonalCycleNumberLengthGarretraComboBox.Size")));
			this.SeasonalCycleNumberLengthGarretraComboBox.TabIndex = ((int)(resources.GetObject("SeasonalCycleNumberLengthGarretraComboBox.TabIndex")));
			this.SeasonalCycleNumberLengthGarretraComboBox.Text = resources.GetString("SeasonalCycleNumberLengthGarretraComboBox.Text");
			this.SeasonalCycleNumberLengthGarretraComboBox.Visible = ((bool)(resources.GetObject("SeasonalCycleNumberLengthGarretraComboBox.Visible")));
			// 
			// IntervalsPerSeasonalCycleGarretraLabel
			// 
			this.IntervalsPerSeasonalCycleGarretraLabel.AccessibleDescription = resources.GetString("IntervalsPerSeasonalCycleGarretraLabel.AccessibleDescription");
			this.IntervalsPerSeasonalCycleGarretraLabel.AccessibleName = resources.GetString("IntervalsPerSeasonalCycleGarretraLabel.AccessibleName");
			this.IntervalsPerSeasonalCycleGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("IntervalsPerSeasonalCycleGarretraLabel.Anchor")));
			this.IntervalsPerSeasonalCycleGarretraLabel.AutoScroll = ((bool)(resources.GetObject("IntervalsPerSeasonalCycleGarretraLabel.AutoScroll")));
			this.IntervalsPerSeasonalCycleGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("IntervalsPerSeasonalCycleGarretraLabel.AutoScrollMargin")));
			this.IntervalsPerSeasonalCycleGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("IntervalsPerSeasonalCycleGarretraLabel.AutoScrollMinSize")));
			this.IntervalsPerSeasonalCycleGarretraLabel.AutoTextMember = "";
			this.IntervalsPerSeasonalCycleGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("IntervalsPerSeasonalCycleGarretraLabel.BackgroundImage")));
			this.IntervalsPerSeasonalCycleGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("IntervalsPerSeasonalCycleGarretraLabel.Dock")));
			this.IntervalsPerSeasonalCycleGarretraLabel.Enabled = ((bool)(resources.GetObject("IntervalsPerSeasonalCycleGarretraLabel.Enabled")));
			this.IntervalsPerSeasonalCycleGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("IntervalsPerSeasonalCycleGarretraLabel.Font")));
			this.IntervalsPerSeasonalCycleGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("IntervalsPerSeasonalCycleGarretraLabel.ImeMode")));
			this.IntervalsPerSeasonalCycleGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("IntervalsPerSeasonalCycleGarretraLabel.Location")));
			this.IntervalsPerSeasonalCycleGarretraLabel.Name = "IntervalsPerSeasonalCycleGarretraLabel";
			this.IntervalsPerSeasonalCycleGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("IntervalsPerSeasonalCycleGarretraLabel.RightToLeft")));
			this.IntervalsPerSeasonalCycleGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("IntervalsPerSeasonalCycleGarretraLabel.Size")));
			this.IntervalsPerSeasonalCycleGarretraLabel.TabIndex = ((int)(resources.GetObject("IntervalsPerSeasonalCycleGarretraLabel.TabIndex")));
			this.IntervalsPerSeasonalCycleGarretraLabel.Text = resources.GetString("IntervalsPerSeasonalCycleGarretraLabel.Text");
			this.IntervalsPerSeasonalCycleGarretraLabel.Visible = ((bool)(resources.GetObject("IntervalsPerSeasonalCycleGarretraLabel.Visible")));
			// 
			// IntervalsPerSeasonalCycleGarretraNumericUpDown
			// 
			this.IntervalsPerSeasonalCycleGarretraNumericUpDown.AccessibleDescription = resources.GetString("IntervalsPerSeasonalCycleGarretraNumericUpDown.AccessibleDescription");
			this.IntervalsPerSeasonalCycleGarretraNumericUpDown.AccessibleName = resources.GetString("IntervalsPerSeasonalCycleGarretraNumericUpDown.AccessibleName");
			this.IntervalsPerSeasonalCycleGarretraNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("IntervalsPerSeasonalCycleGarretraNumericUpDown.Anchor")));
			this.IntervalsPerSeasonalCycleGarretraNumericUpDown.AutoScroll = ((bool)(resources.GetObject("IntervalsPerSeasonalCycleGarretraNumericUpDown.AutoScroll")));
			this.IntervalsPerSeasonalCycleGarretraNumericUpDown.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("IntervalsPerSeasonalCycleGarretraNumericUpDown.AutoScrollMargin")));
			this.IntervalsPerSeasonalCycleGarretraNumericUpDown.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("IntervalsPerSeasonalCycleGarretraNumericUpDown.AutoScrollMinSize")));
			this.IntervalsPerSeasonalCycleGarretraNumericUpDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("IntervalsPerSeasonalCycleGarretraNumericUpDown.BackgroundImage")));
			this.IntervalsPerSeasonalCycleGarretraNumericUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("IntervalsPerSeasonalCycleGarretraNumericUpDown.Dock")));
			this.IntervalsPerSeasonalCycleGarretraNumericUpDown.Enabled = ((bool)(resources.GetObject("IntervalsPerSeasonalCycleGarretraNumericUpDown.Enabled")));
			this.IntervalsPerSeasonalCycleGarretraNumericUpDown.Font = ((System.Drawing.Font)(resources.GetObject("IntervalsPerSeasonalCycleGarretraNumericUpDown.Font")));
			this.IntervalsPerSeasonalCycleGarretraNumericUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("IntervalsPerSeasonalCycleGarretraNumericUpDown.ImeMode")));
			this.IntervalsPerSeasonalCycleGarretraNumericUpDown.Location = ((System.Drawing.Point)(resources.GetObject("IntervalsPerSeasonalCycleGarretraNumericUpDown.Location")));
			this.IntervalsPerSeasonalCycleGarretraNumericUpDown.Name = "IntervalsPerSeasonalCycleGarretraNumericUpDown";
			this.IntervalsPerSeasonalCycleGarretraNumericUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("IntervalsPerSeasonalCycleGarretraNumericUpDown.RightToLeft")));
			this.IntervalsPerSeasonalCycleGarretraNumericUpDown.Size = ((System.Drawing.Size)(resources.GetObject("IntervalsPerSeasonalCycleGarretraNumericUpDown.Size")));
			this.IntervalsPerSeasonalCycleGarretraNumericUpDown.TabIndex = ((int)(resources.GetObject("IntervalsPerSeasonalCycleGarretraNumericUpDown.TabIndex")));
			this.IntervalsPerSeasonalCycleGarretraNumericUpDown.Visible = ((bool)(resources.GetObject("IntervalsPerSeasonalCycleGarretraNumericUpDown.Visible")));
			// 
			// TimeIntervalGarretraPlainGroupBox
			// 
			this.TimeIntervalGarretraPlainGroupBox.AccessibleDescription = resources.GetString("TimeIntervalGarretraPlainGroupBox.AccessibleDescription");
			this.TimeIntervalGarretraPlainGroupBox.AccessibleName = resources.GetString("TimeIntervalGarretraPlainGroupBox.AccessibleName");
			this.TimeIntervalGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TimeIntervalGarretraPlainGroupBox.Anchor")));
			this.TimeIntervalGarretraPlainGroupBox.AutoEnableDisable = false;
			this.TimeIntervalGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("TimeIntervalGarretraPlainGroupBox.AutoScroll")));
			this.TimeIntervalGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("TimeIntervalGarretraPlainGroupBox.AutoScrollMargin")));
			this.TimeIntervalGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("TimeIntervalGarretraPlainGroupBox.AutoScrollMinSize")));
			this.TimeIntervalGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TimeIntervalGarretraPlainGroupBox.BackgroundImage")));
			this.TimeIntervalGarretraPlainGroupBox.Checked = true;
			this.TimeIntervalGarretraPlainGroupBox.Controls.Add(this.TimeIntervalGarretraComboBox);
			this.TimeIntervalGarretraPlainGroupBox.Controls.Add(this.TimeUnitsPerIntervalGarretraLabel);
			this.TimeIntervalGarretraPlainGroupBox.Controls.Add(this.TimeUnitsPerIntervalGarretraNumericUpDown);
			this.TimeIntervalGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TimeIntervalGarretraPlainGroupBox.Dock")));
			this.TimeIntervalGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("TimeIntervalGarretraPlainGroupBox.Enabled")));
			this.TimeIntervalGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("TimeIntervalGarretraPlainGroupBox.Font")));
			this.TimeIntervalGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TimeIntervalGarretraPlainGroupBox.ImeMode")));
			this.TimeIntervalGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("TimeIntervalGarretraPlainGroupBox.Location")));
			this.TimeIntervalGarretraPlainGroupBox.Name = "TimeIntervalGarretraPlainGroupBox";
			this.TimeIntervalGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TimeIntervalGarretraPlainGroupBox.RightToLeft")));
			this.TimeIntervalGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("TimeIntervalGarretraPlainGroupBox.Size")));
			this.TimeIntervalGarretraPlainGroupBox.SubLabel = resources.GetString("TimeIntervalGarretraPlainGroupBox.SubLabel");
			this.TimeIntervalGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("TimeIntervalGarretraPlainGroupBox.TabIndex")));
			this.TimeIntervalGarretraPlainGroupBox.Text = resources.GetString("TimeIntervalGarretraPlainGroupBox.Text");
			this.TimeIntervalGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("TimeIntervalGarretraPlainGroupBox.Visible")));
			// 
			// TimeIntervalGarretraComboBox
			// 
			this.TimeIntervalGarretraComboBox.AccessibleDescription = resources.GetString("TimeIntervalGarretraComboBox.AccessibleDescription");
			this.TimeIntervalGarretraComboBox.AccessibleName = resources.GetString("TimeIntervalGarretraComboBox.AccessibleName");
			this.TimeIntervalGarretraComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TimeIntervalGarretraComboBox.Anchor")));
			this.TimeIntervalGarretraComboBox.AutoScroll = ((bool)(resources.GetObject("TimeIntervalGarretraComboBox.AutoScroll")));
			this.TimeIntervalGarretraComboBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("TimeIntervalGarretraComboBox.AutoScrollMargin")));
			this.TimeIntervalGarretraComboBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("TimeIntervalGarretraComboBox.AutoScrollMinSize")));
			this.TimeIntervalGarretraComboBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TimeIntervalGarretraComboBox.BackgroundImage")));
			this.TimeIntervalGarretraComboBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TimeIntervalGarretraComboBox.Dock")));
			this.TimeIntervalGarretraComboBox.Enabled = ((bool)(resources.GetObject("TimeIntervalGarretraComboBox.Enabled")));
			this.TimeIntervalGarretraComboBox.Font = ((System.Drawing.Font)(resources.GetObject("TimeIntervalGarretraComboBox.Font")));
			this.TimeIntervalGarretraComboBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TimeIntervalGarretraComboBox.ImeMode")));
			this.TimeIntervalGarretraComboBox.Location = ((System.Drawing.Point)(resources.GetObject("TimeIntervalGarretraComboBox.Location")));
			this.TimeIntervalGarretraComboBox.Name = "TimeIntervalGarretraComboBox";
			this.TimeIntervalGarretraComboBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TimeIntervalGarretraComboBox.RightToLeft")));
			this.TimeIntervalGarretraComboBox.Size = ((System.Drawing.Size)(resources.GetObject("TimeIntervalGarretraComboBox.Size")));
			this.TimeIntervalGarretraComboBox.TabIndex = ((int)(resources.GetObject("TimeIntervalGarretraComboBox.TabIndex")));
			this.TimeIntervalGarretraComboBox.Text = resources.GetString("TimeIntervalGarretraComboBox.Text");
			this.TimeIntervalGarretraComboBox.Visible = ((bool)(resources.GetObject("TimeIntervalGarretraComboBox.Visible")));
			// 
			// TimeUnitsPerIntervalGarretraLabel
			// 
			this.TimeUnitsPerIntervalGarretraLabel.AccessibleDescription = resources.GetString("TimeUnitsPerIntervalGarretraLabel.AccessibleDescription");
			this.TimeUnitsPerIntervalGarretraLabel.AccessibleName = resources.GetString("TimeUnitsPerIntervalGarretraLabel.AccessibleName");
			this.TimeUnitsPerIntervalGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TimeUnitsPerIntervalGarretraLabel.Anchor")));
			this.TimeUnitsPerIntervalGarretraLabel.AutoScroll = ((bool)(resources.GetObject("TimeUnitsPerIntervalGarretraLabel.AutoScroll")));
			this.TimeUnitsPerIntervalGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("TimeUnitsPerIntervalGarretraLabel.AutoScrollMargin")));
			this.TimeUnitsPerIntervalGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("TimeUnitsPerIntervalGarretraLabel.AutoScrollMinSize")));
			this.TimeUnitsPerIntervalGarretraLabel.AutoTextMember = "";
			this.TimeUnitsPerIntervalGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TimeUnitsPerIntervalGarretraLabel.BackgroundImage")));
			this.TimeUnitsPerIntervalGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TimeUnitsPerIntervalGarretraLabel.Dock")));
			this.TimeUnitsPerIntervalGarretraLabel.Enabled = ((bool)(resources.GetObject("TimeUnitsPerIntervalGarretraLabel.Enabled")));
			this.TimeUnitsPerIntervalGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("TimeUnitsPerIntervalGarretraLabel.Font")));
			this.TimeUnitsPerIntervalGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TimeUnitsPerIntervalGarretraLabel.ImeMode")));
			this.TimeUnitsPerIntervalGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("TimeUnitsPerIntervalGarretraLabel.Location")));
			this.TimeUnitsPerIntervalGarretraLabel.Name = "TimeUnitsPerIntervalGarretraLabel";
			this.TimeUnitsPerIntervalGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TimeUnitsPerIntervalGarretraLabel.RightToLeft")));
			this.TimeUnitsPerIntervalGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("TimeUnitsPerIntervalGarretraLabel.Size")));
			this.TimeUnitsPerIntervalGarretraLabel.TabIndex = ((int)(resources.GetObject("TimeUnitsPerIntervalGarretraLabel.TabIndex")));
			this.TimeUnitsPerIntervalGarretraLabel.Text = resources.GetString("TimeUnitsPerIntervalGarretraLabel.Text");
			this.TimeUnitsPerIntervalGarretraLabel.Visible = ((bool)(resources.GetObject("TimeUnitsPerIntervalGarretraLabel.Visible")));
			// 
			// TimeUnitsPerIntervalGarretraNumericUpDown
			// 
			this.TimeUnitsPerIntervalGarretraNumericUpDown.AccessibleDescription = resources.GetString("TimeUnitsPerIntervalGarretraNumericUpDown.AccessibleDescription");
			this.TimeUnitsPerIntervalGarretraNumericUpDown.AccessibleName = resources.GetString("TimeUnitsPerIntervalGarretraNumericUpDown.AccessibleName");
			this.TimeUnitsPerIntervalGarretraNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TimeUnitsPerIntervalGarretraNumericUpDown.Anchor")));
			this.TimeUnitsPerIntervalGarretraNumericUpDown.AutoScroll = ((bool)(resources.GetObject("TimeUnitsPerIntervalGarretraNumericUpDown.AutoScroll")));
			this.TimeUnitsPerIntervalGarretraNumericUpDown.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("TimeUnitsPerIntervalGarretraNumericUpDown.AutoScrollMargin")));
			this.TimeUnitsPerIntervalGarretraNumericUpDown.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("TimeUnitsPerIntervalGarretraNumericUpDown.AutoScrollMinSize")));
			this.TimeUnitsPerIntervalGarretraNumericUpDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TimeUnitsPerIntervalGarretraNumericUpDown.BackgroundImage")));
			this.TimeUnitsPerIntervalGarretraNumericUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TimeUnitsPerIntervalGarretraNumericUpDown.Dock")));
			this.TimeUnitsPerIntervalGarretraNumericUpDown.Enabled = ((bool)(resources.GetObject("TimeUnitsPerIntervalGarretraNumericUpDown.Enabled")));
			this.TimeUnitsPerIntervalGarretraNumericUpDown.Font = ((System.Drawing.Font)(resources.GetObject("TimeUnitsPerIntervalGarretraNumericUpDown.Font")));
			this.TimeUnitsPerIntervalGarretraNumericUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TimeUnitsPerIntervalGarretraNumericUpDown.ImeMode")));
			this.TimeUnitsPerIntervalGarretraNumericUpDown.Location = ((System.Drawing.Point)(resources.GetObject("TimeUnitsPerIntervalGarretraNumericUpDown.Location")));
			this.TimeUnitsPerIntervalGarretraNumericUpDown.Name = "TimeUnitsPerIntervalGarretraNumericUpDown";
			this.TimeUnitsPerIntervalGarretraNumericUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TimeUnitsPerIntervalGarretraNumericUpDown.RightToLeft")));
			this.TimeUnitsPerIntervalGarretraNumericUpDown.Size = ((System.Drawing.Size)(resources.GetObject("TimeUnitsPerIntervalGarretraNumericUpDown.Size")));
			this.TimeUnitsPerIntervalGarretraNumericUpDown.TabIndex = ((int)(resources.GetObject("TimeUnitsPerIntervalGarretraNumericUpDown.TabIndex")));
			this.TimeUnitsPerIntervalGarretraNumericUpDown.Visible = ((bool)(resources.GetObject("TimeUnitsPerIntervalGarretraNumericUpDown.Visible")));
			// 
			// MethodOptionsGarretraPlainGroupBox
			// 
			this.MethodOptionsGarretraPlainGroupBox.AccessibleDescription = resources.GetString("MethodOptionsGarretraPlainGroupBox.AccessibleDescription");
			this.MethodOptionsGarretraPlainGroupBox.AccessibleName = resources.GetString("MethodOptionsGarretraPlainGroupBox.AccessibleName");
			this.MethodOptionsGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("MethodOptionsGarretraPlainGroupBox.Anchor")));
			this.MethodOptionsGarretraPlainGroupBox.AutoEnableDisable = false;
			this.MethodOptionsGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("MethodOptionsGarretraPlainGroupBox.AutoScroll")));
			this.MethodOptionsGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("MethodOptionsGarretraPlainGroupBox.AutoScrollMargin")));
			this.MethodOptionsGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("MethodOptionsGarretraPlainGroupBox.AutoScrollMinSize")));
			this.MethodOptionsGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MethodOptionsGarretraPlainGroupBox.BackgroundImage")));
			this.MethodOptionsGarretraPlainGroupBox.Checked = true;
			this.MethodOptionsGarretraPlainGroupBox.Controls.Add(this.garretraConfidenceLevel);
			this.MethodOptionsGarretraPlainGroupBox.Controls.Add(this.ComponentSmoothingWeightsGarretraPlainGroupBox);
			this.MethodOptionsGarretraPlainGroupBox.Controls.Add(this.DegreeOfTimeTrendModelGarretraComboBox);
			this.MethodOptionsGarretraPlainGroupBox.Controls.Add(this.ConfidenceLevelGarretraLabel);
			this.MethodOptionsGarretraPlainGroupBox.Controls.Add(this.DegreeOfTimeTrendModelGarretraLabel);
			this.MethodOptionsGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("MethodOptionsGarretraPlainGroupBox.Dock")));
			this.MethodOptionsGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("MethodOptionsGarretraPlainGroupBox.Enabled")));
			this.MethodOptionsGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("MethodOptionsGarretraPlainGroupBox.Font")));
			this.MethodOptionsGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("MethodOptionsGarretraPlainGroupBox.ImeMode")));
			this.MethodOptionsGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("MethodOptionsGarretraPlainGroupBox.Location")));
			this.MethodOptionsGarretraPlainGroupBox.Name = "MethodOptionsGarretraPlainGroupBox";
			this.MethodOptionsGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("MethodOptionsGarretraPlainGroupBox.RightToLeft")));
			this.MethodOptionsGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("MethodOptionsGarretraPlainGroupBox.Size")));
			this.MethodOptionsGarretraPlainGroupBox.SubLabel = resources.GetString("MethodOptionsGarretraPlainGroupBox.SubLabel");
			this.MethodOptionsGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("MethodOptionsGarretraPlainGroupBox.TabIndex")));
			this.MethodOptionsGarretraPlainGroupBox.Text = resources.GetString("MethodOptionsGarretraPlainGroupBox.Text");
			this.MethodOptionsGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("MethodOptionsGarretraPlainGroupBox.Visible")));
			// 
			// garretraConfidenceLevel
			// 
			this.garretraConfidenceLevel.AccessibleDescription = resources.GetString("garretraConfidenceLevel.AccessibleDescription");
			this.garretraConfidenceLevel.AccessibleName = resources.GetString("garretraConfidenceLevel.AccessibleName");
			this.garretraConfidenceLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraConfidenceLevel.Anchor")));
			this.garretraConfidenceLevel.AutoScroll = ((bool)(resources.GetObject("garretraConfidenceLevel.AutoScroll")));
			this.garretraConfidenceLevel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraConfidenceLevel.AutoScrollMargin")));
			this.garretraConfidenceLevel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraConfidenceLevel.AutoScrollMinSize")));
			this.garretraConfidenceLevel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraConfidenceLevel.BackgroundImage")));
			this.garretraConfidenceLevel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraConfidenceLevel.Dock")));
			this.garretraConfidenceLevel.Enabled = ((bool)(resources.GetObject("garretraConfidenceLevel.Enabled")));
			this.garretraConfidenceLevel.Font = ((System.Drawing.Font)(resources.GetObject("garretraConfidenceLevel.Font")));
			this.garretraConfidenceLevel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraConfidenceLevel.ImeMode")));
			this.garretraConfidenceLevel.Location = ((System.Drawing.Point)(resources.GetObject("garretraConfidenceLevel.Location")));
			this.garretraConfidenceLevel.Name = "garretraConfidenceLevel";
			this.garretraConfidenceLevel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraConfidenceLevel.RightToLeft")));
			this.garretraConfidenceLevel.Size = ((System.Drawing.Size)(resources.GetObject("garretraConfidenceLevel.Size")));
			this.garretraConfidenceLevel.TabIndex = ((int)(resources.GetObject("garretraConfidenceLevel.TabIndex")));
			this.garretraConfidenceLevel.Visible = ((bool)(resources.GetObject("garretraConfidenceLevel.Visible")));
			// 
			// ComponentSmoothingWeightsGarretraPlainGroupBox
			// 
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.AccessibleDescription = resources.GetString("ComponentSmoothingWeightsGarretraPlainGroupBox.AccessibleDescription");
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.AccessibleName = resources.GetString("ComponentSmoothingWeightsGarretraPlainGroupBox.AccessibleName");
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ComponentSmoothingWeightsGarretraPlainGroupBox.Anchor")));
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.AutoEnableDisable = false;
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("ComponentSmoothingWeightsGarretraPlainGroupBox.AutoScroll")));
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ComponentSmoothingWeightsGarretraPlainGroupBox.AutoScrollMargin")));
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ComponentSmoothingWeightsGarretraPlainGroupBox.AutoScrollMinSize")));
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComponentSmoothingWeightsGarretraPlainGroupBox.BackgroundImage")));
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.Checked = true;
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.Controls.Add(this.ConstantSmoothingWeightGarretraLabel);
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.Controls.Add(this.ConstantSmoothingWeightGarretraNumericEdit);
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.Controls.Add(this.SeasonalSmoothingWeightGarretraCheckBox);
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.Controls.Add(this.LinearQuadraticSmoothingWeightGarretraCheckBox);
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.Controls.Add(this.ConstantSmoothingWeightGarretraCheckBox);
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.Controls.Add(this.LinearQuadraticSmoothingWeightGarretraNumericEdit);
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.Controls.Add(this.SeasonalSmoothingWeightGarretraNumericEdit);
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.Controls.Add(this.LinearQuadraticSmoothingWeightGarretraLabel);
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.Controls.Add(this.SeasonalSmoothingWeightGarretraLabel);
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ComponentSmoothingWeightsGarretraPlainGroupBox.Dock")));
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("ComponentSmoothingWeightsGarretraPlainGroupBox.Enabled")));
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("ComponentSmoothingWeightsGarretraPlainGroupBox.Font")));
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ComponentSmoothingWeightsGarretraPlainGroupBox.ImeMode")));
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("ComponentSmoothingWeightsGarretraPlainGroupBox.Location")));
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.Name = "ComponentSmoothingWeightsGarretraPlainGroupBox";
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ComponentSmoothingWeightsGarretraPlainGroupBox.RightToLeft")));
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("ComponentSmoothingWeightsGarretraPlainGroupBox.Size")));
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.SubLabel = resources.GetString("ComponentSmoothingWeightsGarretraPlainGroupBox.SubLabel");
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("ComponentSmoothingWeightsGarretraPlainGroupBox.TabIndex")));
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.Text = resources.GetString("ComponentSmoothingWeightsGarretraPlainGroupBox.Text");
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("ComponentSmoothingWeightsGarretraPlainGroupBox.Visible")));
			// 
			// ConstantSmoothingWeightGarretraLabel
			// 
			this.ConstantSmoothingWeightGarretraLabel.AccessibleDescription = resources.GetString("ConstantSmoothingWeightGarretraLabel.AccessibleDescription");
			this.ConstantSmoothingWeightGarretraLabel.AccessibleName = resources.GetString("ConstantSmoothingWeightGarretraLabel.AccessibleName");
			this.ConstantSmoothingWeightGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ConstantSmoothingWeightGarretraLabel.Anchor")));
			this.ConstantSmoothingWeightGarretraLabel.AutoScroll = ((bool)(resources.GetObject("ConstantSmoothingWeightGarretraLabel.AutoScroll")));
			this.ConstantSmoothingWeightGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ConstantSmoothingWeightGarretraLabel.AutoScrollMargin")));
			this.ConstantSmoothingWeightGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ConstantSmoothingWeightGarretraLabel.AutoScrollMinSize")));
			this.ConstantSmoothingWeightGarretraLabel.AutoTextMember = "";
			this.ConstantSmoothingWeightGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ConstantSmoothingWeightGarretraLabel.BackgroundImage")));
			this.ConstantSmoothingWeightGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ConstantSmoothingWeightGarretraLabel.Dock")));
			this.ConstantSmoothingWeightGarretraLabel.Enabled = ((bool)(resources.GetObject("ConstantSmoothingWeightGarretraLabel.Enabled")));
			this.ConstantSmoothingWeightGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("ConstantSmoothingWeightGarretraLabel.Font")));
			this.ConstantSmoothingWeightGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ConstantSmoothingWeightGarretraLabel.ImeMode")));
			this.ConstantSmoothingWeightGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("ConstantSmoothingWeightGarretraLabel.Location")));
			this.ConstantSmoothingWeightGarretraLabel.Name = "ConstantSmoothingWeightGarretraLabel";
			this.ConstantSmoothingWeightGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ConstantSmoothingWeightGarretraLabel.RightToLeft")));
			this.ConstantSmoothingWeightGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("ConstantSmoothingWeightGarretraLabel.Size")));
			this.ConstantSmoothingWeightGarretraLabel.TabIndex = ((int)(resources.GetObject("ConstantSmoothingWeightGarretraLabel.TabIndex")));
			this.ConstantSmoothingWeightGarretraLabel.Text = resources.GetString("ConstantSmoothingWeightGarretraLabel.Text");
			this.ConstantSmoothingWeightGarretraLabel.Visible = ((bool)(resources.GetObject("ConstantSmoothingWeightGarretraLabel.Visible")));
			// 
			// ConstantSmoothingWeightGarretraNumericEdit
			// 
			this.ConstantSmoothingWeightGarretraNumericEdit.AccessibleDescription = resources.GetString("ConstantSmoothingWeightGarretraNumericEdit.AccessibleDescription");
			this.ConstantSmoothingWeightGarretraNumericEdit.AccessibleName = resources.GetString("ConstantSmoothingWeightGarretraNumericEdit.AccessibleName");
			this.ConstantSmoothingWeightGarretraNumericEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ConstantSmoothingWeightGarretraNumericEdit.Anchor")));
			this.ConstantSmoothingWeightGarretraNumericEdit.AutoScroll = ((bool)(resources.GetObject("ConstantSmoothingWeightGarretraNumericEdit.AutoScroll")));
			this.ConstantSmoothingWeightGarretraNumericEdit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ConstantSmoothingWeightGarretraNumericEdit.AutoScrollMargin")));
			this.ConstantSmoothingWeightGarretraNumericEdit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ConstantSmoothingWeightGarretraNumericEdit.AutoScrollMinSize")));
			this.ConstantSmoothingWeightGarretraNumericEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ConstantSmoothingWeightGarretraNumericEdit.BackgroundImage")));
			this.ConstantSmoothingWeightGarretraNumericEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ConstantSmoothingWeightGarretraNumericEdit.Dock")));
			this.ConstantSmoothingWeightGarretraNumericEdit.Enabled = ((bool)(resources.GetObject("ConstantSmoothingWeightGarretraNumericEdit.Enabled")));
			this.ConstantSmoothingWeightGarretraNumericEdit.Font = ((System.Drawing.Font)(resources.GetObject("ConstantSmoothingWeightGarretraNumericEdit.Font")));
			this.ConstantSmoothingWeightGarretraNumericEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ConstantSmoothingWeightGarretraNumericEdit.ImeMode")));
			this.ConstantSmoothingWeightGarretraNumericEdit.Location = ((System.Drawing.Point)(resources.GetObject("ConstantSmoothingWeightGarretraNumericEdit.Location")));
			this.ConstantSmoothingWeightGarretraNumericEdit.Name = "ConstantSmoothingWeightGarretraNumericEdit";
			this.ConstantSmoothingWeightGarretraNumericEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ConstantSmoothingWeightGarretraNumericEdit.RightToLeft")));
			this.ConstantSmoothingWeightGarretraNumericEdit.Size = ((System.Drawing.Size)(resources.GetObject("ConstantSmoothingWeightGarretraNumericEdit.Size")));
			this.ConstantSmoothingWeightGarretraNumericEdit.TabIndex = ((int)(resources.GetObject("ConstantSmoothingWeightGarretraNumericEdit.TabIndex")));
			this.ConstantSmoothingWeightGarretraNumericEdit.Visible = ((bool)(resources.GetObject("ConstantSmoothingWeightGarretraNumericEdit.Visible")));
			// 
			// SeasonalSmoothingWeightGarretraCheckBox
			// 
			this.SeasonalSmoothingWeightGarretraCheckBox.AccessibleDescription = resources.GetString("SeasonalSmoothingWeightGarretraCheckBox.AccessibleDescription");
			this.SeasonalSmoothingWeightGarretraCheckBox.AccessibleName = resources.GetString("SeasonalSmoothingWeightGarretraCheckBox.AccessibleName");
			this.SeasonalSmoothingWeightGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SeasonalSmoothingWeightGarretraCheckBox.Anchor")));
			this.SeasonalSmoothingWeightGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("SeasonalSmoothingWeightGarretraCheckBox.AutoScroll")));
			this.SeasonalSmoothingWeightGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SeasonalSmoothingWeightGarretraCheckBox.AutoScrollMargin")));
			this.SeasonalSmoothingWeightGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SeasonalSmoothingWeightGarretraCheckBox.AutoScrollMinSize")));
			this.SeasonalSmoothingWeightGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SeasonalSmoothingWeightGarretraCheckBox.BackgroundImage")));
			this.SeasonalSmoothingWeightGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SeasonalSmoothingWeightGarretraCheckBox.Dock")));
			this.SeasonalSmoothingWeightGarretraCheckBox.Enabled = ((bool)(resources.GetObject("SeasonalSmoothingWeightGarretraCheckBox.Enabled")));
			this.SeasonalSmoothingWeightGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("SeasonalSmoothingWeightGarretraCheckBox.Font")));
			this.SeasonalSmoothingWeightGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SeasonalSmoothingWeightGarretraCheckBox.ImeMode")));
			this.SeasonalSmoothingWeightGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("SeasonalSmoothingWeightGarretraCheckBox.Location")));
			this.SeasonalSmoothingWeightGarretraCheckBox.Name = "SeasonalSmoothingWeightGarretraCheckBox";
			this.SeasonalSmoothingWeightGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SeasonalSmoothingWeightGarretraCheckBox.RightToLeft")));
			this.SeasonalSmoothingWeightGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("SeasonalSmoothingWeightGarretraCheckBox.Size")));
			this.SeasonalSmoothingWeightGarretraCheckBox.TabIndex = ((int)(resources.GetObject("SeasonalSmoothingWeightGarretraCheckBox.TabIndex")));
			this.SeasonalSmoothingWeightGarretraCheckBox.Text = resources.GetString("SeasonalSmoothingWeightGarretraCheckBox.Text");
			this.SeasonalSmoothingWeightGarretraCheckBox.ThemesEnabled = true;
			this.SeasonalSmoothingWeightGarretraCheckBox.Visible = ((bool)(resources.GetObject("SeasonalSmoothingWeightGarretraCheckBox.Visible")));
			// 
			// LinearQuadraticSmoothingWeightGarretraCheckBox
			// 
			this.LinearQuadraticSmoothingWeightGarretraCheckBox.AccessibleDescription = resources.GetString("LinearQuadraticSmoothingWeightGarretraCheckBox.AccessibleDescription");
			this.LinearQuadraticSmoothingWeightGarretraCheckBox.AccessibleName = resources.GetString("LinearQuadraticSmoothingWeightGarretraCheckBox.AccessibleName");
			this.LinearQuadraticSmoothingWeightGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraCheckBox.Anchor")));
			this.LinearQuadraticSmoothingWeightGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraCheckBox.AutoScroll")));
			this.LinearQuadraticSmoothingWeightGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraCheckBox.AutoScrollMargin")));
			this.LinearQuadraticSmoothingWeightGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraCheckBox.AutoScrollMinSize")));
			this.LinearQuadraticSmoothingWeightGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraCheckBox.BackgroundImage")));
			this.LinearQuadraticSmoothingWeightGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraCheckBox.Dock")));
			this.LinearQuadraticSmoothingWeightGarretraCheckBox.Enabled = ((bool)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraCheckBox.Enabled")));
			this.LinearQuadraticSmoothingWeightGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraCheckBox.Font")));
			this.LinearQuadraticSmoothingWeightGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraCheckBox.ImeMode")));
			this.LinearQuadraticSmoothingWeightGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraCheckBox.Location")));
			this.LinearQuadraticSmoothingWeightGarretraCheckBox.Name = "LinearQuadraticSmoothingWeightGarretraCheckBox";
			this.LinearQuadraticSmoothingWeightGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraCheckBox.RightToLeft")));
			this.LinearQuadraticSmoothingWeightGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraCheckBox.Size")));
			this.LinearQuadraticSmoothingWeightGarretraCheckBox.TabIndex = ((int)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraCheckBox.TabIndex")));
			this.LinearQuadraticSmoothingWeightGarretraCheckBox.Text = resources.GetString("LinearQuadraticSmoothingWeightGarretraCheckBox.Text");
			this.LinearQuadraticSmoothingWeightGarretraCheckBox.ThemesEnabled = true;
			this.LinearQuadraticSmoothingWeightGarretraCheckBox.Visible = ((bool)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraCheckBox.Visible")));
			// 
			// ConstantSmoothingWeightGarretraCheckBox
			// 
			this.ConstantSmoothingWeightGarretraCheckBox.AccessibleDescription = resources.GetString("ConstantSmoothingWeightGarretraCheckBox.AccessibleDescription");
			this.ConstantSmoothingWeightGarretraCheckBox.AccessibleName = resources.GetString("ConstantSmoothingWeightGarretraCheckBox.AccessibleName");
			this.ConstantSmoothingWeightGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ConstantSmoothingWeightGarretraCheckBox.Anchor")));
			this.ConstantSmoothingWeightGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("ConstantSmoothingWeightGarretraCheckBox.AutoScroll")));
			this.ConstantSmoothingWeightGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ConstantSmoothingWeightGarretraCheckBox.AutoScrollMargin")));
			this.ConstantSmoothingWeightGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ConstantSmoothingWeightGarretraCheckBox.AutoScrollMinSize")));
			this.ConstantSmoothingWeightGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ConstantSmoothingWeightGarretraCheckBox.BackgroundImage")));
			this.ConstantSmoothingWeightGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ConstantSmoothingWeightGarretraCheckBox.Dock")));
			this.ConstantSmoothingWeightGarretraCheckBox.Enabled = ((bool)(resources.GetObject("ConstantSmoothingWeightGarretraCheckBox.Enabled")));
			this.ConstantSmoothingWeightGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("ConstantSmoothingWeightGarretraCheckBox.Font")));
			this.ConstantSmoothingWeightGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ConstantSmoothingWeightGarretraCheckBox.ImeMode")));
			this.ConstantSmoothingWeightGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("ConstantSmoothingWeightGarretraCheckBox.Location")));
			this.ConstantSmoothingWeightGarretraCheckBox.Name = "ConstantSmoothingWeightGarretraCheckBox";
			this.ConstantSmoothingWeightGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ConstantSmoothingWeightGarretraCheckBox.RightToLeft")));
			this.ConstantSmoothingWeightGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("ConstantSmoothingWeightGarretraCheckBox.Size")));
			this.ConstantSmoothingWeightGarretraCheckBox.TabIndex = ((int)(resources.GetObject("ConstantSmoothingWeightGarretraCheckBox.TabIndex")));
			this.ConstantSmoothingWeightGarretraCheckBox.Text = resources.GetString("ConstantSmoothingWeightGarretraCheckBox.Text");
			this.ConstantSmoothingWeightGarretraCheckBox.ThemesEnabled = true;
			this.ConstantSmoothingWeightGarretraCheckBox.Visible = ((bool)(resources.GetObject("ConstantSmoothingWeightGarretraCheckBox.Visible")));
			// 
			// LinearQuadraticSmoothingWeightGarretraNumericEdit
			// 
			this.LinearQuadraticSmoothingWeightGarretraNumericEdit.AccessibleDescription = resources.GetString("LinearQuadraticSmoothingWeightGarretraNumericEdit.AccessibleDescription");
			this.LinearQuadraticSmoothingWeightGarretraNumericEdit.AccessibleName = resources.GetString("LinearQuadraticSmoothingWeightGarretraNumericEdit.AccessibleName");
			this.LinearQuadraticSmoothingWeightGarretraNumericEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraNumericEdit.Anchor")));
			this.LinearQuadraticSmoothingWeightGarretraNumericEdit.AutoScroll = ((bool)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraNumericEdit.AutoScroll")));
			this.LinearQuadraticSmoothingWeightGarretraNumericEdit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraNumericEdit.AutoScrollMargin")));
			this.LinearQuadraticSmoothingWeightGarretraNumericEdit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraNumericEdit.AutoScrollMinSize")));
			this.LinearQuadraticSmoothingWeightGarretraNumericEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraNumericEdit.BackgroundImage")));
			this.LinearQuadraticSmoothingWeightGarretraNumericEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraNumericEdit.Dock")));
			this.LinearQuadraticSmoothingWeightGarretraNumericEdit.Enabled = ((bool)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraNumericEdit.Enabled")));
			this.LinearQuadraticSmoothingWeightGarretraNumericEdit.Font = ((System.Drawing.Font)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraNumericEdit.Font")));
			this.LinearQuadraticSmoothingWeightGarretraNumericEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraNumericEdit.ImeMode")));
			this.LinearQuadraticSmoothingWeightGarretraNumericEdit.Location = ((System.Drawing.Point)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraNumericEdit.Location")));
			this.LinearQuadraticSmoothingWeightGarretraNumericEdit.Name = "LinearQuadraticSmoothingWeightGarretraNumericEdit";
			this.LinearQuadraticSmoothingWeightGarretraNumericEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraNumericEdit.RightToLeft")));
			this.LinearQuadraticSmoothingWeightGarretraNumericEdit.Size = ((System.Drawing.Size)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraNumericEdit.Size")));
			this.LinearQuadraticSmoothingWeightGarretraNumericEdit.TabIndex = ((int)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraNumericEdit.TabIndex")));
			this.LinearQuadraticSmoothingWeightGarretraNumericEdit.Visible = ((bool)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraNumericEdit.Visible")));
			// 
			// SeasonalSmoothingWeightGarretraNumericEdit
			// 
			this.SeasonalSmoothingWeightGarretraNumericEdit.AccessibleDescription = resources.GetString("SeasonalSmoothingWeightGarretraNumericEdit.AccessibleDescription");
			this.SeasonalSmoothingWeightGarretraNumericEdit.AccessibleName = resources.GetString("SeasonalSmoothingWeightGarretraNumericEdit.AccessibleName");
			this.SeasonalSmoothingWeightGarretraNumericEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SeasonalSmoothingWeightGarretraNumericEdit.Anchor")));
			this.SeasonalSmoothingWeightGarretraNumericEdit.AutoScroll = ((bool)(resources.GetObject("SeasonalSmoothingWeightGarretraNumericEdit.AutoScroll")));
			this.SeasonalSmoothingWeightGarretraNumericEdit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SeasonalSmoothingWeightGarretraNumericEdit.AutoScrollMargin")));
			this.SeasonalSmoothingWeightGarretraNumericEdit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SeasonalSmoothingWeightGarretraNumericEdit.AutoScrollMinSize")));
			this.SeasonalSmoothingWeightGarretraNumericEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SeasonalSmoothingWeightGarretraNumericEdit.BackgroundImage")));
			this.SeasonalSmoothingWeightGarretraNumericEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SeasonalSmoothingWeightGarretraNumericEdit.Dock")));
			this.SeasonalSmoothingWeightGarretraNumericEdit.Enabled = ((bool)(resources.GetObject("SeasonalSmoothingWeightGarretraNumericEdit.Enabled")));
			this.SeasonalSmoothingWeightGarretraNumericEdit.Font = ((System.Drawing.Font)(resources.GetObject("SeasonalSmoothingWeightGarretraNumericEdit.Font")));
			this.SeasonalSmoothingWeightGarretraNumericEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SeasonalSmoothingWeightGarretraNumericEdit.ImeMode")));
			this.SeasonalSmoothingWeightGarretraNumericEdit.Location = ((System.Drawing.Point)(resources.GetObject("SeasonalSmoothingWeightGarretraNumericEdit.Location")));
			this.SeasonalSmoothingWeightGarretraNumericEdit.Name = "SeasonalSmoothingWeightGarretraNumericEdit";
			this.SeasonalSmoothingWeightGarretraNumericEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SeasonalSmoothingWeightGarretraNumericEdit.RightToLeft")));
			this.SeasonalSmoothingWeightGarretraNumericEdit.Size = ((System.Drawing.Size)(resources.GetObject("SeasonalSmoothingWeightGarretraNumericEdit.Size")));
			this.SeasonalSmoothingWeightGarretraNumericEdit.TabIndex = ((int)(resources.GetObject("SeasonalSmoothingWeightGarretraNumericEdit.TabIndex")));
			this.SeasonalSmoothingWeightGarretraNumericEdit.Visible = ((bool)(resources.GetObject("SeasonalSmoothingWeightGarretraNumericEdit.Visible")));
			// 
			// LinearQuadraticSmoothingWeightGarretraLabel
			// 
			this.LinearQuadraticSmoothingWeightGarretraLabel.AccessibleDescription = resources.GetString("LinearQuadraticSmoothingWeightGarretraLabel.AccessibleDescription");
			this.LinearQuadraticSmoothingWeightGarretraLabel.AccessibleName = resources.GetString("LinearQuadraticSmoothingWeightGarretraLabel.AccessibleName");
			this.LinearQuadraticSmoothingWeightGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraLabel.Anchor")));
			this.LinearQuadraticSmoothingWeightGarretraLabel.AutoScroll = ((bool)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraLabel.AutoScroll")));
			this.LinearQuadraticSmoothingWeightGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraLabel.AutoScrollMargin")));
			this.LinearQuadraticSmoothingWeightGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraLabel.AutoScrollMinSize")));
			this.LinearQuadraticSmoothingWeightGarretraLabel.AutoTextMember = "";
			this.LinearQuadraticSmoothingWeightGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraLabel.BackgroundImage")));
			this.LinearQuadraticSmoothingWeightGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraLabel.Dock")));
			this.LinearQuadraticSmoothingWeightGarretraLabel.Enabled = ((bool)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraLabel.Enabled")));
			this.LinearQuadraticSmoothingWeightGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraLabel.Font")));
			this.LinearQuadraticSmoothingWeightGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraLabel.ImeMode")));
			this.LinearQuadraticSmoothingWeightGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraLabel.Location")));
			this.LinearQuadraticSmoothingWeightGarretraLabel.Name = "LinearQuadraticSmoothingWeightGarretraLabel";
			this.LinearQuadraticSmoothingWeightGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraLabel.RightToLeft")));
			this.LinearQuadraticSmoothingWeightGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraLabel.Size")));
			this.LinearQuadraticSmoothingWeightGarretraLabel.TabIndex = ((int)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraLabel.TabIndex")));
			this.LinearQuadraticSmoothingWeightGarretraLabel.Text = resources.GetString("LinearQuadraticSmoothingWeightGarretraLabel.Text");
			this.LinearQuadraticSmoothingWeightGarretraLabel.Visible = ((bool)(resources.GetObject("LinearQuadraticSmoothingWeightGarretraLabel.Visible")));
			// 
			// SeasonalSmoothingWeightGarretraLabel
			// 
			this.SeasonalSmoothingWeightGarretraLabel.AccessibleDescription = resources.GetString("SeasonalSmoothingWeightGarretraLabel.AccessibleDescription");
			this.SeasonalSmoothingWeightGarretraLabel.AccessibleName = resources.GetString("SeasonalSmoothingWeightGarretraLabel.AccessibleName");
			this.SeasonalSmoothingWeightGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SeasonalSmoothingWeightGarretraLabel.Anchor")));
			this.SeasonalSmoothingWeightGarretraLabel.AutoScroll = ((bool)(resources.GetObject("SeasonalSmoothingWeightGarretraLabel.AutoScroll")));
			this.SeasonalSmoothingWeightGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SeasonalSmoothingWeightGarretraLabel.AutoScrollMargin")));
			this.SeasonalSmoothingWeightGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SeasonalSmoothingWeightGarretraLabel.AutoScrollMinSize")));
			this.SeasonalSmoothingWeightGarretraLabel.AutoTextMember = "";
			this.SeasonalSmoothingWeightGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SeasonalSmoothingWeightGarretraLabel.BackgroundImage")));
			this.SeasonalSmoothingWeightGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SeasonalSmoothingWeightGarretraLabel.Dock")));
			this.SeasonalSmoothingWeightGarretraLabel.Enabled = ((bool)(resources.GetObject("SeasonalSmoothingWeightGarretraLabel.Enabled")));
			this.SeasonalSmoothingWeightGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("SeasonalSmoothingWeightGarretraLabel.Font")));
			this.SeasonalSmoothingWeightGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SeasonalSmoothingWeightGarretraLabel.ImeMode")));
			this.SeasonalSmoothingWeightGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("SeasonalSmoothingWeightGarretraLabel.Location")));
			this.SeasonalSmoothingWeightGarretraLabel.Name = "SeasonalSmoothingWeightGarretraLabel";
			this.SeasonalSmoothingWeightGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SeasonalSmoothingWeightGarretraLabel.RightToLeft")));
			this.SeasonalSmoothingWeightGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("SeasonalSmoothingWeightGarretraLabel.Size")));
			this.SeasonalSmoothingWeightGarretraLabel.TabIndex = ((int)(resources.GetObject("SeasonalSmoothingWeightGarretraLabel.TabIndex")));
			this.SeasonalSmoothingWeightGarretraLabel.Text = resources.GetString("SeasonalSmoothingWeightGarretraLabel.Text");
			this.SeasonalSmoothingWeightGarretraLabel.Visible = ((bool)(resources.GetObject("SeasonalSmoothingWeightGarretraLabel.Visible")));
			// 
			// DegreeOfTimeTrendModelGarretraComboBox
			// 
			this.DegreeOfTimeTrendModelGarretraComboBox.AccessibleDescription = resources.GetString("DegreeOfTimeTrendModelGarretraComboBox.AccessibleDescription");
			this.DegreeOfTimeTrendModelGarretraComboBox.AccessibleName = resources.GetString("DegreeOfTimeTrendModelGarretraComboBox.AccessibleName");
			this.DegreeOfTimeTrendModelGarretraComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DegreeOfTimeTrendModelGarretraComboBox.Anchor")));
			this.DegreeOfTimeTrendModelGarretraComboBox.AutoScroll = ((bool)(resources.GetObject("DegreeOfTimeTrendModelGarretraComboBox.AutoScroll")));
			this.DegreeOfTimeTrendModelGarretraComboBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("DegreeOfTimeTrendModelGarretraComboBox.AutoScrollMargin")));
			this.DegreeOfTimeTrendModelGarretraComboBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("DegreeOfTimeTrendModelGarretraComboBox.AutoScrollMinSize")));
			this.DegreeOfTimeTrendModelGarretraComboBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DegreeOfTimeTrendModelGarretraComboBox.BackgroundImage")));
			this.DegreeOfTimeTrendModelGarretraComboBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DegreeOfTimeTrendModelGarretraComboBox.Dock")));
			this.DegreeOfTimeTrendModelGarretraComboBox.Enabled = ((bool)(resources.GetObject("DegreeOfTimeTrendModelGarretraComboBox.Enabled")));
			this.DegreeOfTimeTrendModelGarretraComboBox.Font = ((System.Drawing.Font)(resources.GetObject("DegreeOfTimeTrendModelGarretraComboBox.Font")));
			this.DegreeOfTimeTrendModelGarretraComboBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DegreeOfTimeTrendModelGarretraComboBox.ImeMode")));
			this.DegreeOfTimeTrendModelGarretraComboBox.Location = ((System.Drawing.Point)(resources.GetObject("DegreeOfTimeTrendModelGarretraComboBox.Location")));
			this.DegreeOfTimeTrendModelGarretraComboBox.Name = "DegreeOfTimeTrendModelGarretraComboBox";
			this.DegreeOfTimeTrendModelGarretraComboBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DegreeOfTimeTrendModelGarretraComboBox.RightToLeft")));
			this.DegreeOfTimeTrendModelGarretraComboBox.Size = ((System.Drawing.Size)(resources.GetObject("DegreeOfTimeTrendModelGarretraComboBox.Size")));
			this.DegreeOfTimeTrendModelGarretraComboBox.TabIndex = ((int)(resources.GetObject("DegreeOfTimeTrendModelGarretraComboBox.TabIndex")));
			this.DegreeOfTimeTrendModelGarretraComboBox.Text = resources.GetString("DegreeOfTimeTrendModelGarretraComboBox.Text");
			this.DegreeOfTimeTrendModelGarretraComboBox.Visible = ((bool)(resources.GetObject("DegreeOfTimeTrendModelGarretraComboBox.Visible")));
			// 
			// ConfidenceLevelGarretraLabel
			// 
			this.ConfidenceLevelGarretraLabel.AccessibleDescription = resources.GetString("ConfidenceLevelGarretraLabel.AccessibleDescription");
			this.ConfidenceLevelGarretraLabel.AccessibleName = resources.GetString("ConfidenceLevelGarretraLabel.AccessibleName");
			this.ConfidenceLevelGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ConfidenceLevelGarretraLabel.Anchor")));
			this.ConfidenceLevelGarretraLabel.AutoScroll = ((bool)(resources.GetObject("ConfidenceLevelGarretraLabel.AutoScroll")));
			this.ConfidenceLevelGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ConfidenceLevelGarretraLabel.AutoScrollMargin")));
			this.ConfidenceLevelGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ConfidenceLevelGarretraLabel.AutoScrollMinSize")));
			this.ConfidenceLevelGarretraLabel.AutoTextMember = "";
			this.ConfidenceLevelGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ConfidenceLevelGarretraLabel.BackgroundImage")));
			this.ConfidenceLevelGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ConfidenceLevelGarretraLabel.Dock")));
			this.ConfidenceLevelGarretraLabel.Enabled = ((bool)(resources.GetObject("ConfidenceLevelGarretraLabel.Enabled")));
			this.ConfidenceLevelGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("ConfidenceLevelGarretraLabel.Font")));
			this.ConfidenceLevelGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ConfidenceLevelGarretraLabel.ImeMode")));
			this.ConfidenceLevelGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("ConfidenceLevelGarretraLabel.Location")));
			this.ConfidenceLevelGarretraLabel.Name = "ConfidenceLevelGarretraLabel";
			this.ConfidenceLevelGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ConfidenceLevelGarretraLabel.RightToLeft")));
			this.ConfidenceLevelGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("ConfidenceLevelGarretraLabel.Size")));
			this.ConfidenceLevelGarretraLabel.TabIndex = ((int)(resources.GetObject("ConfidenceLevelGarretraLabel.TabIndex")));
			this.ConfidenceLevelGarretraLabel.Text = resources.GetString("ConfidenceLevelGarretraLabel.Text");
			this.ConfidenceLevelGarretraLabel.Visible = ((bool)(resources.GetObject("ConfidenceLevelGarretraLabel.Visible")));
			// 
			// DegreeOfTimeTrendModelGarretraLabel
			// 
			this.DegreeOfTimeTrendModelGarretraLabel.AccessibleDescription = resources.GetString("DegreeOfTimeTrendModelGarretraLabel.AccessibleDescription");
			this.DegreeOfTimeTrendModelGarretraLabel.AccessibleName = resources.GetString("DegreeOfTimeTrendModelGarretraLabel.AccessibleName");
			this.DegreeOfTimeTrendModelGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DegreeOfTimeTrendModelGarretraLabel.Anchor")));
			this.DegreeOfTimeTrendModelGarretraLabel.AutoScroll = ((bool)(resources.GetObject("DegreeOfTimeTrendModelGarretraLabel.AutoScroll")));
			this.DegreeOfTimeTrendModelGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("DegreeOfTimeTrendModelGarretraLabel.AutoScrollMargin")));
			this.DegreeOfTimeTrendModelGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("DegreeOfTimeTrendModelGarretraLabel.AutoScrollMinSize")));
			this.DegreeOfTimeTrendModelGarretraLabel.AutoTextMember = "";
			this.DegreeOfTimeTrendModelGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DegreeOfTimeTrendModelGarretraLabel.BackgroundImage")));
			this.DegreeOfTimeTrendModelGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DegreeOfTimeTrendModelGarretraLabel.Dock")));
			this.DegreeOfTimeTrendModelGarretraLabel.Enabled = ((bool)(resources.GetObject("DegreeOfTimeTrendModelGarretraLabel.Enabled")));
			this.DegreeOfTimeTrendModelGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("DegreeOfTimeTrendModelGarretraLabel.Font")));
			this.DegreeOfTimeTrendModelGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DegreeOfTimeTrendModelGarretraLabel.ImeMode")));
			this.DegreeOfTimeTrendModelGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("DegreeOfTimeTrendModelGarretraLabel.Location")));
			this.DegreeOfTimeTrendModelGarretraLabel.Name = "DegreeOfTimeTrendModelGarretraLabel";
			this.DegreeOfTimeTrendModelGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DegreeOfTimeTrendModelGarretraLabel.RightToLeft")));
			this.DegreeOfTimeTrendModelGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("DegreeOfTimeTrendModelGarretraLabel.Size")));
			this.DegreeOfTimeTrendModelGarretraLabel.TabIndex = ((int)(resources.GetObject("DegreeOfTimeTrendModelGarretraLabel.TabIndex")));
			this.DegreeOfTimeTrendModelGarretraLabel.Text = resources.GetString("DegreeOfTimeTrendModelGarretraLabel.Text");
			this.DegreeOfTimeTrendModelGarretraLabel.Visible = ((bool)(resources.GetObject("DegreeOfTimeTrendModelGarretraLabel.Visible")));
			// 
			// SeperatorGarretraPlainGroupBox
			// 
			this.SeperatorGarretraPlainGroupBox.AccessibleDescription = resources.GetString("SeperatorGarretraPlainGroupBox.AccessibleDescription");
			this.SeperatorGarretraPlainGroupBox.AccessibleName = resources.GetString("SeperatorGarretraPlainGroupBox.AccessibleName");
			this.SeperatorGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SeperatorGarretraPlainGroupBox.Anchor")));
			this.SeperatorGarretraPlainGroupBox.AutoEnableDisable = false;
			this.SeperatorGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("SeperatorGarretraPlainGroupBox.AutoScroll")));
			this.SeperatorGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SeperatorGarretraPlainGroupBox.AutoScrollMargin")));
			this.SeperatorGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SeperatorGarretraPlainGroupBox.AutoScrollMinSize")));
			this.SeperatorGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SeperatorGarretraPlainGroupBox.BackgroundImage")));
			this.SeperatorGarretraPlainGroupBox.Checked = true;
			this.SeperatorGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SeperatorGarretraPlainGroupBox.Dock")));
			this.SeperatorGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("SeperatorGarretraPlainGroupBox.Enabled")));
			this.SeperatorGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("SeperatorGarretraPlainGroupBox.Font")));
			this.SeperatorGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SeperatorGarretraPlainGroupBox.ImeMode")));
			this.SeperatorGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("SeperatorGarretraPlainGroupBox.Location")));
			this.SeperatorGarretraPlainGroupBox.Name = "SeperatorGarretraPlainGroupBox";
			this.SeperatorGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SeperatorGarretraPlainGroupBox.RightToLeft")));
			this.SeperatorGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("SeperatorGarretraPlainGroupBox.Size")));
			this.SeperatorGarretraPlainGroupBox.SubLabel = resources.GetString("SeperatorGarretraPlainGroupBox.SubLabel");
			this.SeperatorGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("SeperatorGarretraPlainGroupBox.TabIndex")));
			this.SeperatorGarretraPlainGroupBox.Text = resources.GetString("SeperatorGarretraPlainGroupBox.Text");
			this.SeperatorGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("SeperatorGarretraPlainGroupBox.Visible")));
			// 
			// ForecastOptionsPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.SeperatorGarretraPlainGroupBox);
			this.Controls.Add(this.MethodOptionsGarretraPlainGroupBox);
			this.Controls.Add(this.InputDataOptionsGarretraPlainGroupBox1);
			this.Controls.Add(this.ForecastIntervalsGarretraNumericUpDown);
			this.Controls.Add(this.ForecastIntervalsLabel);
			this.Controls.Add(this.aForecastingMethodLabel);
			this.Controls.Add(this.ForecastingMethodGarretraComboBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ForecastOptionsPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.VisibleChanged += new System.EventHandler(this.ForecastOptionsPanel_VisibleChanged);
			this.InputDataOptionsGarretraPlainGroupBox1.ResumeLayout(false);
			this.SeasonalCycleLengthGarretraPlainGroupBox.ResumeLayout(false);
			this.TimeIntervalGarretraPlainGroupBox.ResumeLayout(false);
			this.MethodOptionsGarretraPlainGroupBox.ResumeLayout(false);
			this.ComponentSmoothingWeightsGarretraPlainGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region UpdateControlProperties
		/// <summary>
		/// Binds each control to a TaskStateObject looked up by key in the model's property
		/// collection. Each cast is explicit, so an entry of an incompatible type throws
		/// InvalidCastException at its line. The bindings after it are then not made.
		/// </summary>
		protected override void UpdateControlProperties()
		{
			PropertyCollection properties = Model.State.Properties;

			ForecastingMethodGarretraComboBox.Property = (TaskStateObject)properties["Properties_ForecastingMethod"];
			ForecastIntervalsGarretraNumericUpDown.Property = (TaskStateObject)properties["Properties_ForecastIntervals"];

			// This is the default binding for the time interval. UpdateTimeIntervalProperty may
			// replace it whenever the panel is shown.
			TimeIntervalGarretraComboBox.Property = (TaskStateObject)properties["Properties_TimeInterval"];
			TimeUnitsPerIntervalGarretraLabel.Property = (TaskStateObject)properties["Properties_TimeUnitsPerIntervalGarretraLabel"];
			TimeUnitsPerIntervalGarretraNumericUpDown.Property = (TaskStateObject)properties["Properties_TimeUnitsPerInterval"];

			// Group boxes and labels are bound too, under keys named after the control rather than
			// an option.
			SeasonalCycleLengthGarretraPlainGroupBox.Property = (TaskStateObject)properties["Properties_SeasonalCycleLengthGarretraPlainGroupBox"];
			SeasonalCycleNumberLengthGarretraComboBox.Property = (TaskStateObject)properties["Properties_SeasonalCycleLength"];
			IntervalsPerSeasonalCycleGarretraLabel.Property = (TaskStateObject)properties["Properties_IntervalsPerSeasonalCycleGarretraLabel"];
			IntervalsPerSeasonalCycleGarretraNumericUpDown.Property = (TaskStateObject)properties["Properties_IntervalsPerSeasonalCycle"];

			DegreeOfTimeTrendModelGarretraComboBox.Property = (TaskStateObject)properties["Properties_DegreeOfTimeTrendModel"];

			garretraConfidenceLevel.Property = (TaskStateObject)properties["Properties_ConfidenceLevel"];

			ComponentSmoothingWeightsGarretraPlainGroupBox.Property = (TaskStateObject)properties["Properties_ComponentSmoothingWeightsGarretraPlainGroupBox"];
			// Each smoothing weight pairs a check box bound to a "Show" key with a numeric edit
			// bound to the weight itself.
			ConstantSmoothingWeightGarretraCheckBox.Property = (TaskStateObject)properties["Properties_ShowConstantSmoothingWeight"];
			ConstantSmoothingWeightGarretraNumericEdit.Property = (TaskStateObject)properties["Properties_ConstantSmoothingWeight"];

			LinearQuadraticSmoothingWeightGarretraCheckBox.Property = (TaskStateObject)properties["Properties_ShowLinearQuadraticSmoothingWeight"];
			LinearQuadraticSmoothingWeightGarretraNumericEdit.Property = (TaskStateObject)properties["Properties_LinearQuadraticSmoothingWeight"];

			SeasonalSmoothingWeightGarretraCheckBox.Property = (TaskStateObject)properties["Properties_ShowSeasonalSmoothingWeight"];
			SeasonalSmoothingWeightGarretraNumericEdit.Property = (TaskStateObject)properties["Properties_SeasonalSmoothingWeight"];
		}
		#endregion

		private void IntervalsEndpointsEditGarretraButton_Click(object sender, System.EventArgs e)
		{	
			EGMessageBox.Show("This option is still in development.\r\nContact Jane Doe @ x00000 for more information.", "Internal Development Note");
		}

		/// <summary>
		/// Chooses which property the time interval combo box edits. A Time-class variable in
		/// RoleTimeID whose method is STARTING_DATE gives the starting group's PropTimeIDInterval.
		/// Otherwise, a periodic existing variable gives PropTimeIDDateInterval. Every other case
		/// falls back to Properties_TimeInterval.
		/// </summary>
		public void UpdateTimeIntervalProperty()
		{
			// With no model there is nothing to read, so the current binding is kept.
			if (Model != null)
			{
				GARRETRA.EG.Tasks.TaskSDK.Role roleTimeID = Model.State.Roles["RoleTimeID"];
				// Only the first variable of the role is examined. The count test short-circuits,
				// so an empty role never indexes the list and goes to the fallback branch.
				if( roleTimeID.Variables.Count > 0 && roleTimeID.Variables[0].Class == Variable.VariableClasses.Time )
				{
					String szTimeVariable = ((TaskStateObject) roleTimeID.Variables[0]).Name;
					PropertyGroup pgTimeIDVariable = roleTimeID.VariableProperties[szTimeVariable];
					// If the variable has no property group, the combo box keeps whatever binding
					// it had before.
					if (pgTimeIDVariable != null)
					{
						PropertyOptionList listTimeIDMethod = pgTimeIDVariable.Properties["PropTimeIDMethod"] as PropertyOptionList;

						// Compares the list's current value with its own STARTING_DATE option
						// object.
						if( listTimeIDMethod.Value == listTimeIDMethod.Options["STARTING_DATE"] )
						{
							TimeIntervalGarretraComboBox.Property = (TaskStateObject)pgTimeIDVariable.Properties.GetPropertyGroup("PropStartingGroup").GetPropertyOptionList("PropTimeIDInterval");
						}
						else
						{	
							// A non-starting-date variable is read from the existing group. Its
							// periodic flag decides between the variable's date interval and the
							// task-level interval.
							PropertyBool pbPeriodic = pgTimeIDVariable.Properties.GetPropertyGroup("PropExistingGroup").GetPropertyBool("PropPeriodic");
							if (pbPeriodic.Value == true)
							{
								TimeIntervalGarretraComboBox.Property = (TaskStateObject)pgTimeIDVariable.Properties.GetPropertyGroup("PropExistingGroup").GetPropertyOptionList("PropTimeIDDateInterval");
							}
							else
							{
								TimeIntervalGarretraComboBox.Property = (TaskStateObject)Model.State.Properties["Properties_TimeInterval"];
							}
						}
					}
				}
				else
				{
					TimeIntervalGarretraComboBox.Property = (TaskStateObject)Model.State.Properties["Properties_TimeInterval"];
				}
			}
		}

		/// <summary>
		/// Fires on both showing and hiding. Only showing with a model rebinds, so the time
		/// interval reflects the role's state at the moment the panel appears.
		/// </summary>
		private void ForecastOptionsPanel_VisibleChanged(object sender, System.EventArgs e)
		{
			if (Visible && Model != null)
			{
				this.UpdateTimeIntervalProperty();
			}		
		}
	}
}
