/*
 * Builds a settings panel whose controls (a lag count, check boxes, a picture and an output
 * dataset selector) take their layout and text from the resources of this class. The host later
 * calls UpdateControlProperties, which binds each control to an entry in the model's shared state.
 */
using System;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using GARRETRA.EG.Utilities;

namespace GARRETRA.EG.Tasks.ARIMAForecasting
{
	public class IdentificationPlotsAndResultsPanel : TaskPanel
	{
		private GARRETRACheckedGroupBox SaveCorrelationsGarretraCheckedGroupBox;
		private GARRETRACheckBox SuppressIDGarretraCheckBox;
		private GARRETRALabel NumLagsGarretraLabel;
		private GARRETRANumericUpDown NumLagsGarretraNumericUpDown;
		private GARRETRADatasetSelector CorrelationsGarretraDatasetSel;
		private GARRETRACheckBox ShowActualValuesPlotGarretraCheckBox;
		private GARRETRAPlainGroupBox PlotsGarretraPlainGroupBox;
		private GARRETRAPlainGroupBox SeparatorGarretraPlainGroupBox;
		private PictureBox ActualValuesPictureBox;
		private System.ComponentModel.IContainer components = null;

		public IdentificationPlotsAndResultsPanel()
		{
			InitializeComponent();
			// Runs after InitializeComponent, so this title replaces the "$this.Title" resource
			// value assigned there.
			this.Title = TaskString("Title.PlotsAndResults");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Each layout value is read from a resource entry named "control.property". Layout is
		/// suspended while the controls are nested, then resumed.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IdentificationPlotsAndResultsPanel));
			this.NumLagsGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.NumLagsGarretraNumericUpDown = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown();
			this.SaveCorrelationsGarretraCheckedGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
			this.CorrelationsGarretraDatasetSel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector();
			this.SuppressIDGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.ShowActualValuesPlotGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.PlotsGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.ActualValuesPictureBox = new System.Windows.Forms.PictureBox();
			this.SeparatorGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.SaveCorrelationsGarretraCheckedGroupBox.SuspendLayout();
			this.PlotsGarretraPlainGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// NumLagsGarretraLabel
			// 
			this.NumLagsGarretraLabel.AccessibleDescription = resources.GetString("NumLagsGarretraLabel.AccessibleDescription");
			this.NumLagsGarretraLabel.AccessibleName = resources.GetString("NumLagsGarretraLabel.AccessibleName");
			this.NumLagsGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("NumLagsGarretraLabel.Anchor")));
			this.NumLagsGarretraLabel.AutoScroll = ((bool)(resources.GetObject("NumLagsGarretraLabel.AutoScroll")));
			this.NumLagsGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("NumLagsGarretraLabel.AutoScrollMargin")));
			this.NumLagsGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("NumLagsGarretraLabel.AutoScrollMinSize")));
			this.NumLagsGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NumLagsGarretraLabel.BackgroundImage")));
			this.NumLagsGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("NumLagsGarretraLabel.Dock")));
			this.NumLagsGarretraLabel.Enabled = ((bool)(resources.GetObject("NumLagsGarretraLabel.Enabled")));
			this.NumLagsGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("NumLagsGarretraLabel.Font")));
			this.NumLagsGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("NumLagsGarretraLabel.ImeMode")));
			this.NumLagsGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("NumLagsGarretraLabel.Location")));
			this.NumLagsGarretraLabel.Name = "NumLagsGarretraLabel";
			this.NumLagsGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("NumLagsGarretraLabel.RightToLeft")));
			this.NumLagsGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("NumLagsGarretraLabel.Size")));
			this.NumLagsGarretraLabel.TabIndex = ((int)(resources.GetObject("NumLagsGarretraLabel.TabIndex")));
			this.NumLagsGarretraLabel.TabStop = false;
			this.NumLagsGarretraLabel.Text = resources.GetString("NumLagsGarretraLabel.Text");
			this.NumLagsGarretraLabel.Visible = ((bool)(resources.GetObject("NumLagsGarretraLabel.Visible")));
			// 
			// NumLagsGarretraNumericUpDown
			// 
			this.NumLagsGarretraNumericUpDown.AccessibleDescription = resources.GetString("NumLagsGarretraNumericUpDown.AccessibleDescription");
			this.NumLagsGarretraNumericUpDown.AccessibleName = resources.GetString("NumLagsGarretraNumericUpDown.AccessibleName");
			this.NumLagsGarretraNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("NumLagsGarretraNumericUpDown.Anchor")));
			this.NumLagsGarretraNumericUpDown.AutoScroll = ((bool)(resources.GetObject("NumLagsGarretraNumericUpDown.AutoScroll")));
			this.NumLagsGarretraNumericUpDown.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("NumLagsGarretraNumericUpDown.AutoScrollMargin")));
			this.NumLagsGarretraNumericUpDown.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("NumLagsGarretraNumericUpDown.AutoScrollMinSize")));
			this.NumLagsGarretraNumericUpDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NumLagsGarretraNumericUpDown.BackgroundImage")));
			this.NumLagsGarretraNumericUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("NumLagsGarretraNumericUpDown.Dock")));
			this.NumLagsGarretraNumericUpDown.Enabled = ((bool)(resources.GetObject("NumLagsGarretraNumericUpDown.Enabled")));
			this.NumLagsGarretraNumericUpDown.Font = ((System.Drawing.Font)(resources.GetObject("NumLagsGarretraNumericUpDown.Font")));
			this.NumLagsGarretraNumericUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("NumLagsGarretraNumericUpDown.ImeMode")));
			this.NumLagsGarretraNumericUpDown.Location = ((System.Drawing.Point)(resources.GetObject("NumLagsGarretraNumericUpDown.Location")));
			this.NumLagsGarretraNumericUpDown.Name = "NumLagsGarretraNumericUpDown";
			this.NumLagsGarretraNumericUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("NumLagsGarretraNumericUpDown.RightToLeft")));
			this.NumLagsGarretraNumericUpDown.Size = ((System.Drawing.Size)(resources.GetObject("NumLagsGarretraNumericUpDown.Size")));
			this.NumLagsGarretraNumericUpDown.TabIndex = ((int)(resources.GetObject("NumLagsGarretraNumericUpDown.TabIndex")));
			this.NumLagsGarretraNumericUpDown.Visible = ((bool)(resources.GetObject("NumLagsGarretraNumericUpDown.Visible")));
			// 
			// SaveCorrelationsGarretraCheckedGroupBox
			// 
			this.SaveCorrelationsGarretraCheckedGroupBox.AccessibleDescription = resources.GetString("SaveCorrelationsGarretraCheckedGroupBox.AccessibleDescription");
			this.SaveCorrelationsGarretraCheckedGroupBox.AccessibleName = resources.GetString("SaveCorrelationsGarretraCheckedGroupBox.AccessibleName");
			this.SaveCorrelationsGarretraCheckedGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SaveCorrelationsGarretraCheckedGroupBox.Anchor")));
			this.SaveCorrelationsGarretraCheckedGroupBox.AutoEnableDisable = false;
			this.SaveCorrelationsGarretraCheckedGroupBox.AutoScroll = ((bool)(resources.GetObject("SaveCorrelationsGarretraCheckedGroupBox.AutoScroll")));
			this.SaveCorrelationsGarretraCheckedGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SaveCorrelationsGarretraCheckedGroupBox.AutoScrollMargin")));
			this.SaveCorrelationsGarretraCheckedGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SaveCorrelationsGarretraCheckedGroupBox.AutoScrollMinSize")));
			this.SaveCorrelationsGarretraCheckedGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SaveCorrelationsGarretraCheckedGroupBox.BackgroundImage")));
			this.SaveCorrelationsGarretraCheckedGroupBox.Checked = true;
			this.SaveCorrelationsGarretraCheckedGroupBox.Controls.Add(this.CorrelationsGarretraDatasetSel);
			this.SaveCorrelationsGarretraCheckedGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SaveCorrelationsGarretraCheckedGroupBox.Dock")));
			this.SaveCorrelationsGarretraCheckedGroupBox.Enabled = ((bool)(resources.GetObject("SaveCorrelationsGarretraCheckedGroupBox.Enabled")));
			this.SaveCorrelationsGarretraCheckedGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("SaveCorrelationsGarretraCheckedGroupBox.Font")));
			this.SaveCorrelationsGarretraCheckedGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SaveCorrelationsGarretraCheckedGroupBox.ImeMode")));
			this.SaveCorrelationsGarretraCheckedGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("SaveCorrelationsGarretraCheckedGroupBox.Location")));
			this.SaveCorrelationsGarretraCheckedGroupBox.Name = "SaveCorrelationsGarretraCheckedGroupBox";
			this.SaveCorrelationsGarretraCheckedGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SaveCorrelationsGarretraCheckedGroupBox.RightToLeft")));
			this.SaveCorrelationsGarretraCheckedGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("SaveCorrelationsGarretraCheckedGroupBox.Size")));
			this.SaveCorrelationsGarretraCheckedGroupBox.SubLabel = resources.GetString("SaveCorrelationsGarretraCheckedGroupBox.SubLabel");
			this.SaveCorrelationsGarretraCheckedGroupBox.TabIndex = ((int)(resources.GetObject("SaveCorrelationsGarretraCheckedGroupBox.TabIndex")));
			this.SaveCorrelationsGarretraCheckedGroupBox.Text = resources.GetString("SaveCorrelationsGarretraCheckedGroupBox.Text");
			this.SaveCorrelationsGarretraCheckedGroupBox.ThemesEnabled = true;
			this.SaveCorrelationsGarretraCheckedGroupBox.Visible = ((bool)(resources.GetObject("SaveCorrelationsGarretraCheckedGroupBox.Visible")));
			// 
			// CorrelationsGarretraDatasetSel
			// 
			this.CorrelationsGarretraDatasetSel.AccessibleDescription = resources.GetString("CorrelationsGarretraDatasetSel.AccessibleDescription");
			this.CorrelationsGarretraDatasetSel.AccessibleName = resources.GetString("CorrelationsGarretraDatasetSel.AccessibleName");
			this.CorrelationsGarretraDatasetSel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CorrelationsGarretraDatasetSel.Anchor")));
			this.CorrelationsGarretraDatasetSel.AutoScroll = ((bool)(resources.GetObject("CorrelationsGarretraDatasetSel.AutoScroll")));
			this.CorrelationsGarretraDatasetSel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("CorrelationsGarretraDatasetSel.AutoScrollMargin")));
			this.CorrelationsGarretraDatasetSel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("CorrelationsGarretraDatasetSel.AutoScrollMinSize")));
			this.CorrelationsGarretraDatasetSel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CorrelationsGarretraDatasetSel.BackgroundImage")));
			this.CorrelationsGarretraDatasetSel.BrowseButtonText = resources.GetString("CorrelationsGarretraDatasetSel.BrowseButtonText");
			this.CorrelationsGarretraDatasetSel.Dataset = null;
			this.CorrelationsGarretraDatasetSel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CorrelationsGarretraDatasetSel.Dock")));
			this.CorrelationsGarretraDatasetSel.Enabled = ((bool)(resources.GetObject("CorrelationsGarretraDatasetSel.Enabled")));
			this.CorrelationsGarretraDatasetSel.Font = ((System.Drawing.Font)(resources.GetObject("CorrelationsGarretraDatasetSel.Font")));
			this.CorrelationsGarretraDatasetSel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CorrelationsGarretraDatasetSel.ImeMode")));
			this.CorrelationsGarretraDatasetSel.Location = ((System.Drawing.Point)(resources.GetObject("CorrelationsGarretraDatasetSel.Location")));
			this.CorrelationsGarretraDatasetSel.Name = "CorrelationsGarretraDatasetSel";
			this.CorrelationsGarretraDatasetSel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CorrelationsGarretraDatasetSel.RightToLeft")));
			this.CorrelationsGarretraDatasetSel.Size = ((System.Drawing.Size)(resources.GetObject("CorrelationsGarretraDatasetSel.Size")));
			this.CorrelationsGarretraDatasetSel.TabIndex = ((int)(resources.GetObject("CorrelationsGarretraDatasetSel.TabIndex")));
			this.CorrelationsGarretraDatasetSel.Visible = ((bool)(resources.GetObject("CorrelationsGarretraDatasetSel.Visible")));
			// 
			// SuppressIDGarretraCheckBox
			// 
			this.SuppressIDGarretraCheckBox.AccessibleDescription = resources.GetString("SuppressIDGarretraCheckBox.AccessibleDescription");
			this.SuppressIDGarretraCheckBox.AccessibleName = resources.GetString("SuppressIDGarretraCheckBox.AccessibleName");
			this.SuppressIDGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SuppressIDGarretraCheckBox.Anchor")));
			this.SuppressIDGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("SuppressIDGarretraCheckBox.AutoScroll")));
			this.SuppressIDGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SuppressIDGarretraCheckBox.AutoScrollMargin")));
			this.SuppressIDGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SuppressIDGarretraCheckBox.AutoScrollMinSize")));
			this.SuppressIDGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SuppressIDGarretraCheckBox.BackgroundImage")));
			this.SuppressIDGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SuppressIDGarretraCheckBox.Dock")));
			this.SuppressIDGarretraCheckBox.Enabled = ((bool)(resources.GetObject("SuppressIDGarretraCheckBox.Enabled")));
			this.SuppressIDGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("SuppressIDGarretraCheckBox.Font")));
			this.SuppressIDGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SuppressIDGarretraCheckBox.ImeMode")));
			this.SuppressIDGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("SuppressIDGarretraCheckBox.Location")));
			this.SuppressIDGarretraCheckBox.Name = "SuppressIDGarretraCheckBox";
			this.SuppressIDGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SuppressIDGarretraCheckBox.RightToLeft")));
			this.SuppressIDGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("SuppressIDGarretraCheckBox.Size")));
			this.SuppressIDGarretraCheckBox.TabIndex = ((int)(resources.GetObject("SuppressIDGarretraCheckBox.TabIndex")));
			this.SuppressIDGarretraCheckBox.Text = resources.GetString("SuppressIDGarretraCheckBox.Text");
			this.SuppressIDGarretraCheckBox.Visible = ((bool)(resources.GetObject("SuppressIDGarretraCheckBox.Visible")));
			// 
			// ShowActualValuesPlotGarretraCheckBox
			// 
			this.ShowActualValuesPlotGarretraCheckBox.AccessibleDescription = resources.GetString("ShowActualValuesPlotGarretraCheckBox.AccessibleDescription");
			this.ShowActualValuesPlotGarretraCheckBox.AccessibleName = resources.GetString("ShowActualValuesPlotGarretraCheckBox.AccessibleName");
			this.ShowActualValuesPlotGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ShowActualValuesPlotGarretraCheckBox.Anchor")));
			this.ShowActualValuesPlotGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("ShowActualValuesPlotGarretraCheckBox.AutoScroll")));
			this.ShowActualValuesPlotGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ShowActualValuesPlotGarretraCheckBox.AutoScrollMargin")));
			this.ShowActualValuesPlotGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ShowActualValuesPlotGarretraCheckBox.AutoScrollMinSize")));
			this.ShowActualValuesPlotGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ShowActualValuesPlotGarretraCheckBox.BackgroundImage")));
			this.ShowActualValuesPlotGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ShowActualValuesPlotGarretraCheckBox.Dock")));
			this.ShowActualValuesPlotGarretraCheckBox.Enabled = ((bool)(resources.GetObject("ShowActualValuesPlotGarretraCheckBox.Enabled")));
			this.ShowActualValuesPlotGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("ShowActualValuesPlotGarretraCheckBox.Font")));
			this.ShowActualValuesPlotGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ShowActualValuesPlotGarretraCheckBox.ImeMode")));
			this.ShowActualValuesPlotGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("ShowActualValuesPlotGarretraCheckBox.Location")));
			this.ShowActualValuesPlotGarretraCheckBox.Name = "ShowActualValuesPlotGarretraCheckBox";
			this.ShowActualValuesPlotGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ShowActualValuesPlotGarretraCheckBox.RightToLeft")));
			this.ShowActualValuesPlotGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("ShowActualValuesPlotGarretraCheckBox.Size")));
			this.ShowActualValuesPlotGarretraCheckBox.TabIndex = ((int)(resources.GetObject("ShowActualValuesPlotGarretraCheckBox.TabIndex")));
			this.ShowActualValuesPlotGarretraCheckBox.Text = resources.GetString("ShowActualValuesPlotGarretraCheckBox.Text");
			this.ShowActualValuesPlotGarretraCheckBox.Visible = ((bool)(resources.GetObject("ShowActualValuesPlotGarretraCheckBox.Visible")));
			// 
			// PlotsGarretraPlainGroupBox
			// 
			this.PlotsGarretraPlainGroupBox.AccessibleDescription = resources.GetString("PlotsGarretraPlainGroupBox.AccessibleDescription");
			this.PlotsGarretraPlainGroupBox.AccessibleName = resources.GetString("PlotsGarretraPlainGroupBox.AccessibleName");
			this.PlotsGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PlotsGarretraPlainGroupBox.Anchor")));
			this.PlotsGarretraPlainGroupBox.AutoEnableDisable = false;
			this.PlotsGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("PlotsGarretraPlainGroupBox.AutoScroll")));
			this.PlotsGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PlotsGarretraPlainGroupBox.AutoScrollMargin")));
			this.PlotsGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PlotsGarretraPlainGroupBox.AutoScrollMinSize")));
			this.PlotsGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PlotsGarretraPlainGroupBox.BackgroundImage")));
			this.PlotsGarretraPlainGroupBox.Checked = true;
			this.PlotsGarretraPlainGroupBox.Controls.Add(this.ActualValuesPictureBox);
			this.PlotsGarretraPlainGroupBox.Controls.Add(this.SeparatorGarretraPlainGroupBox);
			this.PlotsGarretraPlainGroupBox.Controls.Add(this.ShowActualValuesPlotGarretraCheckBox);
			this.PlotsGarretraPlainGroupBox.Controls.Add(this.NumLagsGarretraNumericUpDown);
			this.PlotsGarretraPlainGroupBox.Controls.Add(this.NumLagsGarretraLabel);
			this.PlotsGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PlotsGarretraPlainGroupBox.Dock")));
			this.PlotsGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("PlotsGarretraPlainGroupBox.Enabled")));
			this.PlotsGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("PlotsGarretraPlainGroupBox.Font")));
			this.PlotsGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PlotsGarretraPlainGroupBox.ImeMode")));
			this.PlotsGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("PlotsGarretraPlainGroupBox.Location")));
			this.PlotsGarretraPlainGroupBox.Name = "PlotsGarretraPlainGroupBox";
			this.PlotsGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PlotsGarretraPlainGroupBox.RightToLeft")));
			this.PlotsGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("PlotsGarretraPlainGroupBox.Size")));
			this.PlotsGarretraPlainGroupBox.SubLabel = resources.GetString("PlotsGarretraPlainGroupBox.SubLabel");
			this.PlotsGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("PlotsGarretraPlainGroupBox.TabIndex")));
			this.PlotsGarretraPlainGroupBox.Text = resources.GetString("PlotsGarretraPlainGroupBox.Text");
			this.PlotsGarretraPlainGroupBox.ThemesEnabled = true;
			this.PlotsGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("PlotsGarretraPlainGroupBox.Visible")));
			// 
			// ActualValuesPictureBox
			// 
			this.ActualValuesPictureBox.AccessibleDescription = resources.GetString("ActualValuesPictureBox.AccessibleDescription");
			this.ActualValuesPictureBox.AccessibleName = resources.GetString("ActualValuesPictureBox.AccessibleName");
			this.ActualValuesPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ActualValuesPictureBox.Anchor")));
			this.ActualValuesPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ActualValuesPictureBox.BackgroundImage")));
			this.ActualValuesPictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ActualValuesPictureBox.Dock")));
			this.ActualValuesPictureBox.Enabled = ((bool)(resources.GetObject("ActualValuesPictureBox.Enabled")));
			this.ActualValuesPictureBox.Font = ((System.Drawing.Font)(resources.GetObject("ActualValuesPictureBox.Font")));
			this.ActualValuesPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ActualValuesPictureBox.Image")));
			this.ActualValuesPictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ActualValuesPictureBox.ImeMode")));
			this.ActualValuesPictureBox.Location = ((System.Drawing.Point)(resources.GetObject("ActualValuesPictureBox.Location")));
			this.ActualValuesPictureBox.Name = "ActualValuesPictureBox";
			this.ActualValuesPictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ActualValuesPictureBox.RightToLeft")));
			this.ActualValuesPictureBox.Size = ((System.Drawing.Size)(resources.GetObject("ActualValuesPictureBox.Size")));
			this.ActualValuesPictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("ActualValuesPictureBox.SizeMode")));
			this.ActualValuesPictureBox.TabIndex = ((int)(resources.GetObject("ActualValuesPictureBox.TabIndex")));
			this.ActualValuesPictureBox.TabStop = false;
			this.ActualValuesPictureBox.Text = resources.GetString("ActualValuesPictureBox.Text");
			this.ActualValuesPictureBox.Visible = ((bool)(resources.GetObject("ActualValuesPictureBox.Visible")));
			// 
			// SeparatorGarretraPlainGroupBox
			// 
			this.SeparatorGarretraPlainGroupBox.AccessibleDescription = resources.GetString("SeparatorGarretraPlainGroupBox.AccessibleDescription");
			this.SeparatorGarretraPlainGroupBox.AccessibleName = resources.GetString("SeparatorGarretraPlainGroupBox.AccessibleName");
			this.SeparatorGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SeparatorGarretraPlainGroupBox.Anchor")));
			this.SeparatorGarretraPlainGroupBox.AutoEnableDisable = false;
			this.SeparatorGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("SeparatorGarretraPlainGroupBox.AutoScroll")));
			this.SeparatorGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SeparatorGarretraPlainGroupBox.AutoScrollMargin")));
			this.SeparatorGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SeparatorGarretraPlainGroupBox.AutoScrollMinSize")));
			this.SeparatorGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SeparatorGarretraPlainGroupBox.BackgroundImage")));
			this.SeparatorGarretraPlainGroupBox.Checked = true;
			this.SeparatorGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SeparatorGarretraPlainGroupBox.Dock")));
			this.SeparatorGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("SeparatorGarretraPlainGroupBox.Enabled")));
			this.SeparatorGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("SeparatorGarretraPlainGroupBox.Font")));
			this.SeparatorGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SeparatorGarretraPlainGroupBox.ImeMode")));
			this.SeparatorGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("SeparatorGarretraPlainGroupBox.Location")));
			this.SeparatorGarretraPlainGroupBox.Name = "SeparatorGarretraPlainGroupBox";
			this.SeparatorGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SeparatorGarretraPlainGroupBox.RightToLeft")));
			this.SeparatorGarretraPlainGroupBox.ShowTopBorderOnly = true;
			this.SeparatorGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("SeparatorGarretraPlainGroupBox.Size")));
			this.SeparatorGarretraPlainGroupBox.SubLabel = resources.GetString("SeparatorGarretraPlainGroupBox.SubLabel");
			this.SeparatorGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("SeparatorGarretraPlainGroupBox.TabIndex")));
			this.SeparatorGarretraPlainGroupBox.Text = resources.GetString("SeparatorGarretraPlainGroupBox.Text");
			this.SeparatorGarretraPlainGroupBox.ThemesEnabled = true;
			this.SeparatorGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("SeparatorGarretraPlainGroupBox.Visible")));
			// 
			// IdentificationPlotsAndResultsPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.PlotsGarretraPlainGroupBox);
			this.Controls.Add(this.SuppressIDGarretraCheckBox);
			this.Controls.Add(this.SaveCorrelationsGarretraCheckedGroupBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "IdentificationPlotsAndResultsPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.SaveCorrelationsGarretraCheckedGroupBox.ResumeLayout(false);
			this.PlotsGarretraPlainGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		protected override void UpdateControlProperties()
		{
			// Lookups use plain string keys, so a renamed model entry is not caught at compile
			// time.
			PropertyCollection properties = Model.State.Properties;
			ShowActualValuesPlotGarretraCheckBox.Property = properties["Properties_ShowActualValuesPlot"];
			NumLagsGarretraNumericUpDown.Property         = properties["Properties_NumLags"];
			SaveCorrelationsGarretraCheckedGroupBox.Property = properties["Properties_SaveCorrelations"];
			// The selector is given the output dataset directly, not a property entry.
			CorrelationsGarretraDatasetSel.Dataset  = Model.State.OutputData["OutCorrelations"];
			SuppressIDGarretraCheckBox.Property = properties["Properties_SuppressID"];
		}

		private void IntervalsEndpointsEditGarretraButton_Click(object sender, System.EventArgs e)
		{
			EGMessageBox.Show("This option is still in development.\r\nContact Jordan Sample @ x00000 for more information.", "Internal Development Note");
		}
	}
}
