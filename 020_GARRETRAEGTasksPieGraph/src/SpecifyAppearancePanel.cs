/*
 * A wizard page lets the user set the appearance of a pie chart and mirrors each choice in a
 * sample pie chart preview. OnModelChanged binds every smart control to a property in the model's
 * property collection. Each control's PropertyUpdated handler reads its property back from Model
 * and pushes the value into SAPanelPieChartExample. BeforeDisplay replays all of these handlers in
 * one pass while the preview's display is held, so the preview starts in step with the stored
 * state. IdentifyScheme turns the selected color-scheme option into an EChartScheme value, and the
 * edit-labels popup is built on first use and reused after that.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

using GARRETRA.EG.Tasks.BaseGraph;
using static GARRETRA.EG.Tasks.BaseGraph.ChartScheme;
using GARRETRA.SharedImages;

using System.Collections.Generic;
namespace GARRETRA.EG.Tasks.PieGraph
{
	/// <summary>
	/// Summary description for SpecifyAppearancePanel.
	/// </summary>
	public class SpecifyAppearancePanel : TaskWizardPage
	{
		#region Define UI Elements
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox ColorsGarretraPlainGroupBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox ColorSchemeGarretraComboBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel ColorSchemeGarretraLabel;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox LabelsGarretraPlainGroupBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox DisableTickMarksGarretraCheckBox;
		/// <summary>
		/// Bordered, unlabeled group box whose only child is the sample pie chart preview.
		/// </summary>
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox SASampleDataGarretraPlainGroupBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox Chart3DGarretraCheckBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox LegendGarretraComboBox;
		/// <summary>
		/// Created on the first EditLabelsButton_Click and reused on later clicks, so the popup
		/// keeps its Model and panel between openings.
		/// </summary>
		ModalPopup _EditLabelsModalPopup = null;
		private System.Windows.Forms.Label SampleDataLabel;
		/// <summary>
		/// Panel hosted inside _EditLabelsModalPopup. It is created together with the popup, only
		/// once.
		/// </summary>
		private EditLabelsDlg _EditLabelsDlg;
		/// <summary>
		/// Preview chart. Every PropertyUpdated handler below writes into it instead of into the
		/// controls.
		/// </summary>
		private GARRETRA.EG.Tasks.BaseGraph.PieChartExample SAPanelPieChartExample;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox SliceStatisticValueGarretraComboBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox SlicePercentageGarretraComboBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox ShowLegendGarretraCheckBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox ShowSliceNameGarretraCheckBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox ShowPercentageGarretraCheckBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox ShowDataValueGarretraCheckBox;
		/// <summary>
		/// Shown or hidden by EnableChartByVarGarretraCheckBox_PropertyUpdated according to the
		/// chart-by-variable flag.
		/// </summary>
		private System.Windows.Forms.PictureBox MultipleChartsPictureBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox SliceNameGarretraComboBox;
		#endregion

		/// <summary>
		/// Designer component container. Dispose releases it only when it is non-null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SpecifyAppearancePanel() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Replaces the image loaded from resources in InitializeComponent with the shared
			// bitmap. This must run after InitializeComponent, because that call creates the
			// picture box.
			MultipleChartsPictureBox.Image = (System.Drawing.Image)(GARRETRA.SharedImages.Images.GetBitmap(GARRETRA.SharedImages.Images.IMAGEID.MultipleCharts));

            // Builds the preview after InitializeComponent has set its designer defaults (three
            // data points, 2D, sort by group, names and statistics outside, percentages off).
            SAPanelPieChartExample.Build();
        }


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose. A finalizer call
			// (disposing false) skips them.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			// Always runs so the base class can release its own resources, whichever branch was
			// taken.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SpecifyAppearancePanel));
			this.ColorsGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.ColorSchemeGarretraComboBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.ColorSchemeGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.Chart3DGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.LabelsGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.ShowLegendGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.SliceStatisticValueGarretraComboBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.SlicePercentageGarretraComboBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.SliceNameGarretraComboBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.LegendGarretraComboBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.ShowSliceNameGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.ShowPercentageGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.ShowDataValueGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.DisableTickMarksGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.SASampleDataGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.SAPanelPieChartExample = new GARRETRA.EG.Tasks.BaseGraph.PieChartExample();
			this.SampleDataLabel = new System.Windows.Forms.Label();
			this.MultipleChartsPictureBox = new System.Windows.Forms.PictureBox();

            ((System.Windows.Forms.Control)this.ColorsGarretraPlainGroupBox).SuspendLayout();
            ((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).SuspendLayout();
            ((System.Windows.Forms.Control)this.SASampleDataGarretraPlainGroupBox).SuspendLayout();
            base.SuspendLayout();

			// ColorsGarretraPlainGroupBox

			((System.Windows.Forms.Control)this.ColorsGarretraPlainGroupBox).AccessibleDescription = resources.GetString("ColorsGarretraPlainGroupBox.AccessibleDescription");
			((System.Windows.Forms.Control)this.ColorsGarretraPlainGroupBox).AccessibleName = resources.GetString("ColorsGarretraPlainGroupBox.AccessibleName");
			((System.Windows.Forms.Control)this.ColorsGarretraPlainGroupBox).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ColorsGarretraPlainGroupBox.Anchor")));
			((GARRETRA.SharedUI.Controls.GARRETRAGroupBox)this.ColorsGarretraPlainGroupBox).AutoEnableDisable = false;
			((System.Windows.Forms.ScrollableControl)this.ColorsGarretraPlainGroupBox).AutoScroll = ((bool)(resources.GetObject("ColorsGarretraPlainGroupBox.AutoScroll")));
			((System.Windows.Forms.ScrollableControl)this.ColorsGarretraPlainGroupBox).AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ColorsGarretraPlainGroupBox.AutoScrollMargin")));
			((System.Windows.Forms.ScrollableControl)this.ColorsGarretraPlainGroupBox).AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ColorsGarretraPlainGroupBox.AutoScrollMinSize")));
			((System.Windows.Forms.Control)this.ColorsGarretraPlainGroupBox).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ColorsGarretraPlainGroupBox.BackgroundImage")));
			((GARRETRA.SharedUI.Controls.GARRETRAGroupBox)this.ColorsGarretraPlainGroupBox).Checked = true;
            ((System.Windows.Forms.Control)this.ColorsGarretraPlainGroupBox).Controls.Add(this.ColorSchemeGarretraComboBox);
            ((System.Windows.Forms.Control)this.ColorsGarretraPlainGroupBox).Controls.Add(this.ColorSchemeGarretraLabel);
			((System.Windows.Forms.Control)this.ColorsGarretraPlainGroupBox).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ColorsGarretraPlainGroupBox.Dock")));
			((System.Windows.Forms.Control)this.ColorsGarretraPlainGroupBox).Enabled = ((bool)(resources.GetObject("ColorsGarretraPlainGroupBox.Enabled")));
			((System.Windows.Forms.Control)this.ColorsGarretraPlainGroupBox).Font = ((System.Drawing.Font)(resources.GetObject("ColorsGarretraPlainGroupBox.Font")));
			((System.Windows.Forms.Control)this.ColorsGarretraPlainGroupBox).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ColorsGarretraPlainGroupBox.ImeMode")));
			((System.Windows.Forms.Control)this.ColorsGarretraPlainGroupBox).Location = ((System.Drawing.Point)(resources.GetObject("ColorsGarretraPlainGroupBox.Location")));
			((System.Windows.Forms.Control)this.ColorsGarretraPlainGroupBox).Name = "ColorsGarretraPlainGroupBox";
			((System.Windows.Forms.Control)this.ColorsGarretraPlainGroupBox).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ColorsGarretraPlainGroupBox.RightToLeft")));
			((GARRETRA.SharedUI.Controls.GARRETRAGroupBox)this.ColorsGarretraPlainGroupBox).ShowTopBorderOnly = true;
			((System.Windows.Forms.Control)this.ColorsGarretraPlainGroupBox).Size = ((System.Drawing.Size)(resources.GetObject("ColorsGarretraPlainGroupBox.Size")));
			((GARRETRA.SharedUI.Controls.GARRETRAGroupBox)this.ColorsGarretraPlainGroupBox).SubLabel = resources.GetString("ColorsGarretraPlainGroupBox.SubLabel");
			((System.Windows.Forms.Control)this.ColorsGarretraPlainGroupBox).TabIndex = ((int)(resources.GetObject("ColorsGarretraPlainGroupBox.TabIndex")));
			((System.Windows.Forms.Control)this.ColorsGarretraPlainGroupBox).Text = resources.GetString("ColorsGarretraPlainGroupBox.Text");
			((GARRETRA.SharedUI.Controls.GARRETRAGroupBox)this.ColorsGarretraPlainGroupBox).ThemesEnabled = true;
			((System.Windows.Forms.Control)this.ColorsGarretraPlainGroupBox).Visible = ((bool)(resources.GetObject("ColorsGarretraPlainGroupBox.Visible")));
			// ColorSchemeGarretraComboBox

			((System.Windows.Forms.Control)this.ColorSchemeGarretraComboBox).AccessibleDescription = resources.GetString("ColorSchemeGarretraComboBox.AccessibleDescription");
			((System.Windows.Forms.Control)this.ColorSchemeGarretraComboBox).AccessibleName = resources.GetString("ColorSchemeGarretraComboBox.AccessibleName");
			((System.Windows.Forms.Control)this.ColorSchemeGarretraComboBox).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ColorSchemeGarretraComboBox.Anchor")));
			((System.Windows.Forms.ScrollableControl)this.ColorSchemeGarretraComboBox).AutoScroll = ((bool)(resources.GetObject("ColorSchemeGarretraComboBox.AutoScroll")));
			((System.Windows.Forms.ScrollableControl)this.ColorSchemeGarretraComboBox).AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ColorSchemeGarretraComboBox.AutoScrollMargin")));
			((System.Windows.Forms.ScrollableControl)this.ColorSchemeGarretraComboBox).AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ColorSchemeGarretraComboBox.AutoScrollMinSize")));
			((System.Windows.Forms.Control)this.ColorSchemeGarretraComboBox).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ColorSchemeGarretraComboBox.BackgroundImage")));
			((System.Windows.Forms.Control)this.ColorSchemeGarretraComboBox).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ColorSchemeGarretraComboBox.Dock")));
			((System.Windows.Forms.Control)this.ColorSchemeGarretraComboBox).Enabled = ((bool)(resources.GetObject("ColorSchemeGarretraComboBox.Enabled")));
			((System.Windows.Forms.Control)this.ColorSchemeGarretraComboBox).Font = ((System.Drawing.Font)(resources.GetObject("ColorSchemeGarretraComboBox.Font")));
			((System.Windows.Forms.Control)this.ColorSchemeGarretraComboBox).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ColorSchemeGarretraComboBox.ImeMode")));
			((System.Windows.Forms.Control)this.ColorSchemeGarretraComboBox).Location = ((System.Drawing.Point)(resources.GetObject("ColorSchemeGarretraComboBox.Location")));
			((System.Windows.Forms.Control)this.ColorSchemeGarretraComboBox).Name = "ColorSchemeGarretraComboBox";
			((System.Windows.Forms.Control)this.ColorSchemeGarretraComboBox).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ColorSchemeGarretraComboBox.RightToLeft")));
			((System.Windows.Forms.Control)this.ColorSchemeGarretraComboBox).Size = ((System.Drawing.Size)(resources.GetObject("ColorSchemeGarretraComboBox.Size")));
			((System.Windows.Forms.Control)this.ColorSchemeGarretraComboBox).TabIndex = ((int)(resources.GetObject("ColorSchemeGarretraComboBox.TabIndex")));
			((System.Windows.Forms.Control)this.ColorSchemeGarretraComboBox).Text = resources.GetString("ColorSchemeGarretraComboBox.Text");
			((System.Windows.Forms.Control)this.ColorSchemeGarretraComboBox).Visible = ((bool)(resources.GetObject("ColorSchemeGarretraComboBox.Visible")));
			((GARRETRA.EG.Tasks.TaskSDK.SmartControls.SmartUserControl)this.ColorSchemeGarretraComboBox).PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.ColorSchemeGarretraComboBox_PropertyUpdated);
			// ColorSchemeGarretraLabel

			((System.Windows.Forms.Control)this.ColorSchemeGarretraLabel).AccessibleDescription = resources.GetString("ColorSchemeGarretraLabel.AccessibleDescription");
			((System.Windows.Forms.Control)this.ColorSchemeGarretraLabel).AccessibleName = resources.GetString("ColorSchemeGarretraLabel.AccessibleName");
			((System.Windows.Forms.Control)this.ColorSchemeGarretraLabel).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ColorSchemeGarretraLabel.Anchor")));
			((System.Windows.Forms.ScrollableControl)this.ColorSchemeGarretraLabel).AutoScroll = ((bool)(resources.GetObject("ColorSchemeGarretraLabel.AutoScroll")));
			((System.Windows.Forms.ScrollableControl)this.ColorSchemeGarretraLabel).AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ColorSchemeGarretraLabel.AutoScrollMargin")));
			((System.Windows.Forms.ScrollableControl)this.ColorSchemeGarretraLabel).AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ColorSchemeGarretraLabel.AutoScrollMinSize")));
			((System.Windows.Forms.Control)this.ColorSchemeGarretraLabel).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ColorSchemeGarretraLabel.BackgroundImage")));
			((System.Windows.Forms.Control)this.ColorSchemeGarretraLabel).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ColorSchemeGarretraLabel.Dock")));
			((System.Windows.Forms.Control)this.ColorSchemeGarretraLabel).Enabled = ((bool)(resources.GetObject("ColorSchemeGarretraLabel.Enabled")));
			((System.Windows.Forms.Control)this.ColorSchemeGarretraLabel).Font = ((System.Drawing.Font)(resources.GetObject("ColorSchemeGarretraLabel.Font")));
			((System.Windows.Forms.Control)this.ColorSchemeGarretraLabel).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ColorSchemeGarretraLabel.ImeMode")));
			((System.Windows.Forms.Control)this.ColorSchemeGarretraLabel).Location = ((System.Drawing.Point)(resources.GetObject("ColorSchemeGarretraLabel.Location")));
			((System.Windows.Forms.Control)this.ColorSchemeGarretraLabel).Name = "ColorSchemeGarretraLabel";
			((System.Windows.Forms.Control)this.ColorSchemeGarretraLabel).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ColorSchemeGarretraLabel.RightToLeft")));
			((System.Windows.Forms.Control)this.ColorSchemeGarretraLabel).Size = ((System.Drawing.Size)(resources.GetObject("ColorSchemeGarretraLabel.Size")));
			((System.Windows.Forms.Control)this.ColorSchemeGarretraLabel).TabIndex = ((int)(resources.GetObject("ColorSchemeGarretraLabel.TabIndex")));
			((System.Windows.Forms.Control)this.ColorSchemeGarretraLabel).TabStop = false;
			((System.Windows.Forms.Control)this.ColorSchemeGarretraLabel).Text = resources.GetString("ColorSchemeGarretraLabel.Text");
			((System.Windows.Forms.Control)this.ColorSchemeGarretraLabel).Visible = ((bool)(resources.GetObject("ColorSchemeGarretraLabel.Visible")));
			// Chart3DGarretraCheckBox

			((System.Windows.Forms.Control)this.Chart3DGarretraCheckBox).AccessibleDescription = resources.GetString("Chart3DGarretraCheckBox.AccessibleDescription");
			((System.Windows.Forms.Control)this.Chart3DGarretraCheckBox).AccessibleName = resources.GetString("Chart3DGarretraCheckBox.AccessibleName");
			((System.Windows.Forms.Control)this.Chart3DGarretraCheckBox).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Chart3DGarretraCheckBox.Anchor")));
			((System.Windows.Forms.ScrollableControl)this.Chart3DGarretraCheckBox).AutoScroll = ((bool)(resources.GetObject("Chart3DGarretraCheckBox.AutoScroll")));
			((System.Windows.Forms.ScrollableControl)this.Chart3DGarretraCheckBox).AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("Chart3DGarretraCheckBox.AutoScrollMargin")));
			((System.Windows.Forms.ScrollableControl)this.Chart3DGarretraCheckBox).AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("Chart3DGarretraCheckBox.AutoScrollMinSize")));
			((System.Windows.Forms.Control)this.Chart3DGarretraCheckBox).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Chart3DGarretraCheckBox.BackgroundImage")));
			((System.Windows.Forms.Control)this.Chart3DGarretraCheckBox).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Chart3DGarretraCheckBox.Dock")));
			((System.Windows.Forms.Control)this.Chart3DGarretraCheckBox).Enabled = ((bool)(resources.GetObject("Chart3DGarretraCheckBox.Enabled")));
			((System.Windows.Forms.Control)this.Chart3DGarretraCheckBox).Font = ((System.Drawing.Font)(resources.GetObject("Chart3DGarretraCheckBox.Font")));
			((System.Windows.Forms.Control)this.Chart3DGarretraCheckBox).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Chart3DGarretraCheckBox.ImeMode")));
			((System.Windows.Forms.Control)this.Chart3DGarretraCheckBox).Location = ((System.Drawing.Point)(resources.GetObject("Chart3DGarretraCheckBox.Location")));
			((System.Windows.Forms.Control)this.Chart3DGarretraCheckBox).Name = "Chart3DGarretraCheckBox";
			((System.Windows.Forms.Control)this.Chart3DGarretraCheckBox).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Chart3DGarretraCheckBox.RightToLeft")));
			((System.Windows.Forms.Control)this.Chart3DGarretraCheckBox).Size = ((System.Drawing.Size)(resources.GetObject("Chart3DGarretraCheckBox.Size")));
			((System.Windows.Forms.Control)this.Chart3DGarretraCheckBox).TabIndex = ((int)(resources.GetObject("Chart3DGarretraCheckBox.TabIndex")));
			((System.Windows.Forms.Control)this.Chart3DGarretraCheckBox).Text = resources.GetString("Chart3DGarretraCheckBox.Text");
			this.Chart3DGarretraCheckBox.UsePropertyText = false;
			((System.Windows.Forms.Control)this.Chart3DGarretraCheckBox).Visible = ((bool)(resources.GetObject("Chart3DGarretraCheckBox.Visible")));
			((GARRETRA.EG.Tasks.TaskSDK.SmartControls.SmartUserControl)this.Chart3DGarretraCheckBox).PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.Chart3DGarretraCheckBox_PropertyUpdated);
			// LabelsGarretraPlainGroupBox

			((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).AccessibleDescription = resources.GetString("LabelsGarretraPlainGroupBox.AccessibleDescription");
			((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).AccessibleName = resources.GetString("LabelsGarretraPlainGroupBox.AccessibleName");
			((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LabelsGarretraPlainGroupBox.Anchor")));
			((GARRETRA.SharedUI.Controls.GARRETRAGroupBox)this.LabelsGarretraPlainGroupBox).AutoEnableDisable = false;
			((System.Windows.Forms.ScrollableControl)this.LabelsGarretraPlainGroupBox).AutoScroll = ((bool)(resources.GetObject("LabelsGarretraPlainGroupBox.AutoScroll")));
			((System.Windows.Forms.ScrollableControl)this.LabelsGarretraPlainGroupBox).AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("LabelsGarretraPlainGroupBox.AutoScrollMargin")));
			((System.Windows.Forms.ScrollableControl)this.LabelsGarretraPlainGroupBox).AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("LabelsGarretraPlainGroupBox.AutoScrollMinSize")));
			((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LabelsGarretraPlainGroupBox.BackgroundImage")));
			((GARRETRA.SharedUI.Controls.GARRETRAGroupBox)this.LabelsGarretraPlainGroupBox).Checked = true;
            ((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).Controls.Add(this.ShowLegendGarretraCheckBox);
            ((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).Controls.Add(this.SliceStatisticValueGarretraComboBox);
            ((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).Controls.Add(this.SlicePercentageGarretraComboBox);
            ((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).Controls.Add(this.SliceNameGarretraComboBox);
            ((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).Controls.Add(this.LegendGarretraComboBox);
            ((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).Controls.Add(this.ShowSliceNameGarretraCheckBox);
            ((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).Controls.Add(this.ShowPercentageGarretraCheckBox);
            ((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).Controls.Add(this.ShowDataValueGarretraCheckBox);
			((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LabelsGarretraPlainGroupBox.Dock")));
			((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).Enabled = ((bool)(resources.GetObject("LabelsGarretraPlainGroupBox.Enabled")));
			((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).Font = ((System.Drawing.Font)(resources.GetObject("LabelsGarretraPlainGroupBox.Font")));
			((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LabelsGarretraPlainGroupBox.ImeMode")));
			((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).Location = ((System.Drawing.Point)(resources.GetObject("LabelsGarretraPlainGroupBox.Location")));
			((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).Name = "LabelsGarretraPlainGroupBox";
			((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LabelsGarretraPlainGroupBox.RightToLeft")));
			((GARRETRA.SharedUI.Controls.GARRETRAGroupBox)this.LabelsGarretraPlainGroupBox).ShowTopBorderOnly = true;
			((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).Size = ((System.Drawing.Size)(resources.GetObject("LabelsGarretraPlainGroupBox.Size")));
			((GARRETRA.SharedUI.Controls.GARRETRAGroupBox)this.LabelsGarretraPlainGroupBox).SubLabel = resources.GetString("LabelsGarretraPlainGroupBox.SubLabel");
			((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).TabIndex = ((int)(resources.GetObject("LabelsGarretraPlainGroupBox.TabIndex")));
			((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).Text = resources.GetString("LabelsGarretraPlainGroupBox.Text");
			((GARRETRA.SharedUI.Controls.GARRETRAGroupBox)this.LabelsGarretraPlainGroupBox).ThemesEnabled = true;
			((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).Visible = ((bool)(resources.GetObject("LabelsGarretraPlainGroupBox.Visible")));
			// ShowLegendGarretraCheckBox

			((System.Windows.Forms.Control)this.ShowLegendGarretraCheckBox).AccessibleDescription = resources.GetString("ShowLegendGarretraCheckBox.AccessibleDescription");
			((System.Windows.Forms.Control)this.ShowLegendGarretraCheckBox).AccessibleName = resources.GetString("ShowLegendGarretraCheckBox.AccessibleName");
			((System.Windows.Forms.Control)this.ShowLegendGarretraCheckBox).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ShowLegendGarretraCheckBox.Anchor")));
			((System.Windows.Forms.ScrollableControl)this.ShowLegendGarretraCheckBox).AutoScroll = ((bool)(resources.GetObject("ShowLegendGarretraCheckBox.AutoScroll")));
			((System.Windows.Forms.ScrollableControl)this.ShowLegendGarretraCheckBox).AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ShowLegendGarretraCheckBox.AutoScrollMargin")));
			((System.Windows.Forms.ScrollableControl)this.ShowLegendGarretraCheckBox).AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ShowLegendGarretraCheckBox.AutoScrollMinSize")));
			((System.Windows.Forms.Control)this.ShowLegendGarretraCheckBox).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ShowLegendGarretraCheckBox.BackgroundImage")));
			((System.Windows.Forms.Control)this.ShowLegendGarretraCheckBox).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ShowLegendGarretraCheckBox.Dock")));
			((System.Windows.Forms.Control)this.ShowLegendGarretraCheckBox).Enabled = ((bool)(resources.GetObject("ShowLegendGarretraCheckBox.Enabled")));
			((System.Windows.Forms.Control)this.ShowLegendGarretraCheckBox).Font = ((System.Drawing.Font)(resources.GetObject("ShowLegendGarretraCheckBox.Font")));
			((System.Windows.Forms.Control)this.ShowLegendGarretraCheckBox).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ShowLegendGarretraCheckBox.ImeMode")));
			((System.Windows.Forms.Control)this.ShowLegendGarretraCheckBox).Location = ((System.Drawing.Point)(resources.GetObject("ShowLegendGarretraCheckBox.Location")));
			((System.Windows.Forms.Control)this.ShowLegendGarretraCheckBox).Name = "ShowLegendGarretraCheckBox";
			((System.Windows.Forms.Control)this.ShowLegendGarretraCheckBox).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ShowLegendGarretraCheckBox.RightToLeft")));
			((System.Windows.Forms.Control)this.ShowLegendGarretraCheckBox).Size = ((System.Drawing.Size)(resources.GetObject("ShowLegendGarretraCheckBox.Size")));
			((System.Windows.Forms.Control)this.ShowLegendGarretraCheckBox).TabIndex = ((int)(resources.GetObject("ShowLegendGarretraCheckBox.TabIndex")));
			((System.Windows.Forms.Control)this.ShowLegendGarretraCheckBox).Text = resources.GetString("ShowLegendGarretraCheckBox.Text");
			this.ShowLegendGarretraCheckBox.UsePropertyText = false;
			((System.Windows.Forms.Control)this.ShowLegendGarretraCheckBox).Visible = ((bool)(resources.GetObject("ShowLegendGarretraCheckBox.Visible")));
			((GARRETRA.EG.Tasks.TaskSDK.SmartControls.SmartUserControl)this.ShowLegendGarretraCheckBox).PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.ShowLegendGarretraCheckBox_PropertyUpdated);
			// SliceStatisticValueGarretraComboBox

			((System.Windows.Forms.Control)this.SliceStatisticValueGarretraComboBox).AccessibleDescription = resources.GetString("SliceStatisticValueGarretraComboBox.AccessibleDescription");
			((System.Windows.Forms.Control)this.SliceStatisticValueGarretraComboBox).AccessibleName = resources.GetString("SliceStatisticValueGarretraComboBox.AccessibleName");
			((System.Windows.Forms.Control)this.SliceStatisticValueGarretraComboBox).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SliceStatisticValueGarretraComboBox.Anchor")));
			((System.Windows.Forms.ScrollableControl)this.SliceStatisticValueGarretraComboBox).AutoScroll = ((bool)(resources.GetObject("SliceStatisticValueGarretraComboBox.AutoScroll")));
			((System.Windows.Forms.ScrollableControl)this.SliceStatisticValueGarretraComboBox).AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SliceStatisticValueGarretraComboBox.AutoScrollMargin")));
			((System.Windows.Forms.ScrollableControl)this.SliceStatisticValueGarretraComboBox).AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SliceStatisticValueGarretraComboBox.AutoScrollMinSize")));
			((System.Windows.Forms.Control)this.SliceStatisticValueGarretraComboBox).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SliceStatisticValueGarretraComboBox.BackgroundImage")));
			((System.Windows.Forms.Control)this.SliceStatisticValueGarretraComboBox).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SliceStatisticValueGarretraComboBox.Dock")));
			((System.Windows.Forms.Control)this.SliceStatisticValueGarretraComboBox).Enabled = ((bool)(resources.GetObject("SliceStatisticValueGarretraComboBox.Enabled")));
			((System.Windows.Forms.Control)this.SliceStatisticValueGarretraComboBox).Font = ((System.Drawing.Font)(resources.GetObject("SliceStatisticValueGarretraComboBox.Font")));
			((System.Windows.Forms.Control)this.SliceStatisticValueGarretraComboBox).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SliceStatisticValueGarretraComboBox.ImeMode")));
			((System.Windows.Forms.Control)this.SliceStatisticValueGarretraComboBox).Location = ((System.Drawing.Point)(resources.GetObject("SliceStatisticValueGarretraComboBox.Location")));
			((System.Windows.Forms.Control)this.SliceStatisticValueGarretraComboBox).Name = "SliceStatisticValueGarretraComboBox";
			((System.Windows.Forms.Control)this.SliceStatisticValueGarretraComboBox).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SliceStatisticValueGarretraComboBox.RightToLeft")));
			((System.Windows.Forms.Control)this.SliceStatisticValueGarretraComboBox).Size = ((System.Drawing.Size)(resources.GetObject("SliceStatisticValueGarretraComboBox.Size")));
			((System.Windows.Forms.Control)this.SliceStatisticValueGarretraComboBox).TabIndex = ((int)(resources.GetObject("SliceStatisticValueGarretraComboBox.TabIndex")));
			((System.Windows.Forms.Control)this.SliceStatisticValueGarretraComboBox).Text = resources.GetString("SliceStatisticValueGarretraComboBox.Text");
			((System.Windows.Forms.Control)this.SliceStatisticValueGarretraComboBox).Visible = ((bool)(resources.GetObject("SliceStatisticValueGarretraComboBox.Visible")));
			((GARRETRA.EG.Tasks.TaskSDK.SmartControls.SmartUserControl)this.SliceStatisticValueGarretraComboBox).PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.SliceStatisticValueGarretraComboBox_PropertyUpdated);
			// SlicePercentageGarretraComboBox

			((System.Windows.Forms.Control)this.SlicePercentageGarretraComboBox).AccessibleDescription = resources.GetString("SlicePercentageGarretraComboBox.AccessibleDescription");
			((System.Windows.Forms.Control)this.SlicePercentageGarretraComboBox).AccessibleName = resources.GetString("SlicePercentageGarretraComboBox.AccessibleName");
			((System.Windows.Forms.Control)this.SlicePercentageGarretraComboBox).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SlicePercentageGarretraComboBox.Anchor")));
			((System.Windows.Forms.ScrollableControl)this.SlicePercentageGarretraComboBox).AutoScroll = ((bool)(resources.GetObject("SlicePercentageGarretraComboBox.AutoScroll")));
			((System.Windows.Forms.ScrollableControl)this.SlicePercentageGarretraComboBox).AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SlicePercentageGarretraComboBox.AutoScrollMargin")));
			((System.Windows.Forms.ScrollableControl)this.SlicePercentageGarretraComboBox).AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SlicePercentageGarretraComboBox.AutoScrollMinSize")));
			((System.Windows.Forms.Control)this.SlicePercentageGarretraComboBox).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SlicePercentageGarretraComboBox.BackgroundImage")));
			((System.Windows.Forms.Control)this.SlicePercentageGarretraComboBox).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SlicePercentageGarretraComboBox.Dock")));
			((System.Windows.Forms.Control)this.SlicePercentageGarretraComboBox).Enabled = ((bool)(resources.GetObject("SlicePercentageGarretraComboBox.Enabled")));
			((System.Windows.Forms.Control)this.SlicePercentageGarretraComboBox).Font = ((System.Drawing.Font)(resources.GetObject("SlicePercentageGarretraComboBox.Font")));
			((System.Windows.Forms.Control)this.SlicePercentageGarretraComboBox).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SlicePercentageGarretraComboBox.ImeMode")));
			((System.Windows.Forms.Control)this.SlicePercentageGarretraComboBox).Location = ((System.Drawing.Point)(resources.GetObject("SlicePercentageGarretraComboBox.Location")));
			((System.Windows.Forms.Control)this.SlicePercentageGarretraComboBox).Name = "SlicePercentageGarretraComboBox";
			((System.Windows.Forms.Control)this.SlicePercentageGarretraComboBox).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SlicePercentageGarretraComboBox.RightToLeft")));
			((System.Windows.Forms.Control)this.SlicePercentageGarretraComboBox).Size = ((System.Drawing.Size)(resources.GetObject("SlicePercentageGarretraComboBox.Size")));
			((System.Windows.Forms.Control)this.SlicePercentageGarretraComboBox).TabIndex = ((int)(resources.GetObject("SlicePercentageGarretraComboBox.TabIndex")));
			((System.Windows.Forms.Control)this.SlicePercentageGarretraComboBox).Text = resources.GetString("SlicePercentageGarretraComboBox.Text");
			((System.Windows.Forms.Control)this.SlicePercentageGarretraComboBox).Visible = ((bool)(resources.GetObject("SlicePercentageGarretraComboBox.Visible")));
			((GARRETRA.EG.Tasks.TaskSDK.SmartControls.SmartUserControl)this.SlicePercentageGarretraComboBox).PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.SlicePercentageGarretraComboBox_PropertyUpdated);
			// SliceNameGarretraComboBox

			((System.Windows.Forms.Control)this.SliceNameGarretraComboBox).AccessibleDescription = resources.GetString("SliceNameGarretraComboBox.AccessibleDescription");
			((System.Windows.Forms.Control)this.SliceNameGarretraComboBox).AccessibleName = resources.GetString("SliceNameGarretraComboBox.AccessibleName");
			((System.Windows.Forms.Control)this.SliceNameGarretraComboBox).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SliceNameGarretraComboBox.Anchor")));
			((System.Windows.Forms.ScrollableControl)this.SliceNameGarretraComboBox).AutoScroll = ((bool)(resources.GetObject("SliceNameGarretraComboBox.AutoScroll")));
			((System.Windows.Forms.ScrollableControl)this.SliceNameGarretraComboBox).AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SliceNameGarretraComboBox.AutoScrollMargin")));
			((System.Windows.Forms.ScrollableControl)this.SliceNameGarretraComboBox).AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SliceNameGarretraComboBox.AutoScrollMinSize")));
			((System.Windows.Forms.Control)this.SliceNameGarretraComboBox).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SliceNameGarretraComboBox.BackgroundImage")));
			((System.Windows.Forms.Control)this.SliceNameGarretraComboBox).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SliceNameGarretraComboBox.Dock")));
			((System.Windows.Forms.Control)this.SliceNameGarretraComboBox).Enabled = ((bool)(resources.GetObject("SliceNameGarretraComboBox.Enabled")));
			((System.Windows.Forms.Control)this.SliceNameGarretraComboBox).Font = ((System.Drawing.Font)(resources.GetObject("SliceNameGarretraComboBox.Font")));
			((System.Windows.Forms.Control)this.SliceNameGarretraComboBox).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SliceNameGarretraComboBox.ImeMode")));
			((System.Windows.Forms.Control)this.SliceNameGarretraComboBox).Location = ((System.Drawing.Point)(resources.GetObject("SliceNameGarretraComboBox.Location")));
			((System.Windows.Forms.Control)this.SliceNameGarretraComboBox).Name = "SliceNameGarretraComboBox";
			((System.Windows.Forms.Control)this.SliceNameGarretraComboBox).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SliceNameGarretraComboBox.RightToLeft")));
			((System.Windows.Forms.Control)this.SliceNameGarretraComboBox).Size = ((System.Drawing.Size)(resources.GetObject("SliceNameGarretraComboBox.Size")));
			((System.Windows.Forms.Control)this.SliceNameGarretraComboBox).TabIndex = ((int)(resources.GetObject("SliceNameGarretraComboBox.TabIndex")));
			((System.Windows.Forms.Control)this.SliceNameGarretraComboBox).Text = resources.GetString("SliceNameGarretraComboBox.Text");
			((System.Windows.Forms.Control)this.SliceNameGarretraComboBox).Visible = ((bool)(resources.GetObject("SliceNameGarretraComboBox.Visible")));
			((GARRETRA.EG.Tasks.TaskSDK.SmartControls.SmartUserControl)this.SliceNameGarretraComboBox).PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.SliceNameGarretraComboBox_PropertyUpdated);
			// LegendGarretraComboBox

			((System.Windows.Forms.Control)this.LegendGarretraComboBox).AccessibleDescription = resources.GetString("LegendGarretraComboBox.AccessibleDescription");
			((System.Windows.Forms.Control)this.LegendGarretraComboBox).AccessibleName = resources.GetString("LegendGarretraComboBox.AccessibleName");
			((System.Windows.Forms.Control)this.LegendGarretraComboBox).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LegendGarretraComboBox.Anchor")));
			((System.Windows.Forms.ScrollableControl)this.LegendGarretraComboBox).AutoScroll = ((bool)(resources.GetObject("LegendGarretraComboBox.AutoScroll")));
			((System.Windows.Forms.ScrollableControl)this.LegendGarretraComboBox).AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("LegendGarretraComboBox.AutoScrollMargin")));
			((System.Windows.Forms.ScrollableControl)this.LegendGarretraComboBox).AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("LegendGarretraComboBox.AutoScrollMinSize")));
			((System.Windows.Forms.Control)this.LegendGarretraComboBox).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LegendGarretraComboBox.BackgroundImage")));
			((System.Windows.Forms.Control)this.LegendGarretraComboBox).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LegendGarretraComboBox.Dock")));
			((System.Windows.Forms.Control)this.LegendGarretraComboBox).Enabled = ((bool)(resources.GetObject("LegendGarretraComboBox.Enabled")));
			((System.Windows.Forms.Control)this.LegendGarretraComboBox).Font = ((System.Drawing.Font)(resources.GetObject("LegendGarretraComboBox.Font")));
			((System.Windows.Forms.Control)this.LegendGarretraComboBox).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LegendGarretraComboBox.ImeMode")));
			((System.Windows.Forms.Control)this.LegendGarretraComboBox).Location = ((System.Drawing.Point)(resources.GetObject("LegendGarretraComboBox.Location")));
			((System.Windows.Forms.Control)this.LegendGarretraComboBox).Name = "LegendGarretraComboBox";
			((System.Windows.Forms.Control)this.LegendGarretraComboBox).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LegendGarretraComboBox.RightToLeft")));
			((System.Windows.Forms.Control)this.LegendGarretraComboBox).Size = ((System.Drawing.Size)(resources.GetObject("LegendGarretraComboBox.Size")));
			((System.Windows.Forms.Control)this.LegendGarretraComboBox).TabIndex = ((int)(resources.GetObject("LegendGarretraComboBox.TabIndex")));
			((System.Windows.Forms.Control)this.LegendGarretraComboBox).Text = resources.GetString("LegendGarretraComboBox.Text");
			((System.Windows.Forms.Control)this.LegendGarretraComboBox).Visible = ((bool)(resources.GetObject("LegendGarretraComboBox.Visible")));
			((GARRETRA.EG.Tasks.TaskSDK.SmartControls.SmartUserControl)this.LegendGarretraComboBox).PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.LegendGarretraComboBox_PropertyUpdated);
			// ShowSliceNameGarretraCheckBox

			((System.Windows.Forms.Control)this.ShowSliceNameGarretraCheckBox).AccessibleDescription = resources.GetString("ShowSliceNameGarretraCheckBox.AccessibleDescription");
			((System.Windows.Forms.Control)this.ShowSliceNameGarretraCheckBox).AccessibleName = resources.GetString("ShowSliceNameGarretraCheckBox.AccessibleName");
			((System.Windows.Forms.Control)this.ShowSliceNameGarretraCheckBox).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ShowSliceNameGarretraCheckBox.Anchor")));
			((System.Windows.Forms.ScrollableControl)this.ShowSliceNameGarretraCheckBox).AutoScroll = ((bool)(resources.GetObject("ShowSliceNameGarretraCheckBox.AutoScroll")));
			((System.Windows.Forms.ScrollableControl)this.ShowSliceNameGarretraCheckBox).AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ShowSliceNameGarretraCheckBox.AutoScrollMargin")));
			((System.Windows.Forms.ScrollableControl)this.ShowSliceNameGarretraCheckBox).AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ShowSliceNameGarretraCheckBox.AutoScrollMinSize")));
			((System.Windows.Forms.Control)this.ShowSliceNameGarretraCheckBox).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ShowSliceNameGarretraCheckBox.BackgroundImage")));
			((System.Windows.Forms.Control)this.ShowSliceNameGarretraCheckBox).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ShowSliceNameGarretraCheckBox.Dock")));
			((System.Windows.Forms.Control)this.ShowSliceNameGarretraCheckBox).Enabled = ((bool)(resources.GetObject("ShowSliceNameGarretraCheckBox.Enabled")));
			((System.Windows.Forms.Control)this.ShowSliceNameGarretraCheckBox).Font = ((System.Drawing.Font)(resources.GetObject("ShowSliceNameGarretraCheckBox.Font")));
			((System.Windows.Forms.Control)this.ShowSliceNameGarretraCheckBox).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ShowSliceNameGarretraCheckBox.ImeMode")));
			((System.Windows.Forms.Control)this.ShowSliceNameGarretraCheckBox).Location = ((System.Drawing.Point)(resources.GetObject("ShowSliceNameGarretraCheckBox.Location")));
			((System.Windows.Forms.Control)this.ShowSliceNameGarretraCheckBox).Name = "ShowSliceNameGarretraCheckBox";
			((System.Windows.Forms.Control)this.ShowSliceNameGarretraCheckBox).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ShowSliceNameGarretraCheckBox.RightToLeft")));
			((System.Windows.Forms.Control)this.ShowSliceNameGarretraCheckBox).Size = ((System.Drawing.Size)(resources.GetObject("ShowSliceNameGarretraCheckBox.Size")));
			((System.Windows.Forms.Control)this.ShowSliceNameGarretraCheckBox).TabIndex = ((int)(resources.GetObject("ShowSliceNameGarretraCheckBox.TabIndex")));
			((System.Windows.Forms.Control)this.ShowSliceNameGarretraCheckBox).Text = resources.GetString("ShowSliceNameGarretraCheckBox.Text");
			this.ShowSliceNameGarretraCheckBox.UsePropertyText = false;
			((System.Windows.Forms.Control)this.ShowSliceNameGarretraCheckBox).Visible = ((bool)(resources.GetObject("ShowSliceNameGarretraCheckBox.Visible")));
			((GARRETRA.EG.Tasks.TaskSDK.SmartControls.SmartUserControl)this.ShowSliceNameGarretraCheckBox).PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.ShowSliceNameGarretraCheckBox_PropertyUpdated);
			// ShowPercentageGarretraCheckBox

			((System.Windows.Forms.Control)this.ShowPercentageGarretraCheckBox).AccessibleDescription = resources.GetString("ShowPercentageGarretraCheckBox.AccessibleDescription");
			((System.Windows.Forms.Control)this.ShowPercentageGarretraCheckBox).AccessibleName = resources.GetString("ShowPercentageGarretraCheckBox.AccessibleName");
			((System.Windows.Forms.Control)this.ShowPercentageGarretraCheckBox).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ShowPercentageGarretraCheckBox.Anchor")));
			((System.Windows.Forms.ScrollableControl)this.ShowPercentageGarretraCheckBox).AutoScroll = ((bool)(resources.GetObject("ShowPercentageGarretraCheckBox.AutoScroll")));
			((System.Windows.Forms.ScrollableControl)this.ShowPercentageGarretraCheckBox).AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ShowPercentageGarretraCheckBox.AutoScrollMargin")));
			((System.Windows.Forms.ScrollableControl)this.ShowPercentageGarretraCheckBox).AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ShowPercentageGarretraCheckBox.AutoScrollMinSize")));
			((System.Windows.Forms.Control)this.ShowPercentageGarretraCheckBox).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ShowPercentageGarretraCheckBox.BackgroundImage")));
			((System.Windows.Forms.Control)this.ShowPercentageGarretraCheckBox).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ShowPercentageGarretraCheckBox.Dock")));
			((System.Windows.Forms.Control)this.ShowPercentageGarretraCheckBox).Enabled = ((bool)(resources.GetObject("ShowPercentageGarretraCheckBox.Enabled")));
			((System.Windows.Forms.Control)this.ShowPercentageGarretraCheckBox).Font = ((System.Drawing.Font)(resources.GetObject("ShowPercentageGarretraCheckBox.Font")));
			((System.Windows.Forms.Control)this.ShowPercentageGarretraCheckBox).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ShowPercentageGarretraCheckBox.ImeMode")));
			((System.Windows.Forms.Control)this.ShowPercentageGarretraCheckBox).Location = ((System.Drawing.Point)(resources.GetObject("ShowPercentageGarretraCheckBox.Location")));
			((System.Windows.Forms.Control)this.ShowPercentageGarretraCheckBox).Name = "ShowPercentageGarretraCheckBox";
			((System.Windows.Forms.Control)this.ShowPercentageGarretraCheckBox).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ShowPercentageGarretraCheckBox.RightToLeft")));
			((System.Windows.Forms.Control)this.ShowPercentageGarretraCheckBox).Size = ((System.Drawing.Size)(resources.GetObject("ShowPercentageGarretraCheckBox.Size")));
			((System.Windows.Forms.Control)this.ShowPercentageGarretraCheckBox).TabIndex = ((int)(resources.GetObject("ShowPercentageGarretraCheckBox.TabIndex")));
			((System.Windows.Forms.Control)this.ShowPercentageGarretraCheckBox).Text = resources.GetString("ShowPercentageGarretraCheckBox.Text");
			this.ShowPercentageGarretraCheckBox.UsePropertyText = false;
			((System.Windows.Forms.Control)this.ShowPercentageGarretraCheckBox).Visible = ((bool)(resources.GetObject("ShowPercentageGarretraCheckBox.Visible")));
			((GARRETRA.EG.Tasks.TaskSDK.SmartControls.SmartUserControl)this.ShowPercentageGarretraCheckBox).PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.ShowPercentageGarretraCheckBox_PropertyUpdated);
			// ShowDataValueGarretraCheckBox

			((System.Windows.Forms.Control)this.ShowDataValueGarretraCheckBox).AccessibleDescription = resources.GetString("ShowDataValueGarretraCheckBox.AccessibleDescription");
			((System.Windows.Forms.Control)this.ShowDataValueGarretraCheckBox).AccessibleName = resources.GetString("ShowDataValueGarretraCheckBox.AccessibleName");
			((System.Windows.Forms.Control)this.ShowDataValueGarretraCheckBox).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ShowDataValueGarretraCheckBox.Anchor")));
			((System.Windows.Forms.ScrollableControl)this.ShowDataValueGarretraCheckBox).AutoScroll = ((bool)(resources.GetObject("ShowDataValueGarretraCheckBox.AutoScroll")));
			((System.Windows.Forms.ScrollableControl)this.ShowDataValueGarretraCheckBox).AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ShowDataValueGarretraCheckBox.AutoScrollMargin")));
			((System.Windows.Forms.ScrollableControl)this.ShowDataValueGarretraCheckBox).AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ShowDataValueGarretraCheckBox.AutoScrollMinSize")));
			((System.Windows.Forms.Control)this.ShowDataValueGarretraCheckBox).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ShowDataValueGarretraCheckBox.BackgroundImage")));
			((System.Windows.Forms.Control)this.ShowDataValueGarretraCheckBox).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ShowDataValueGarretraCheckBox.Dock")));
			((System.Windows.Forms.Control)this.ShowDataValueGarretraCheckBox).Enabled = ((bool)(resources.GetObject("ShowDataValueGarretraCheckBox.Enabled")));
			((System.Windows.Forms.Control)this.ShowDataValueGarretraCheckBox).Font = ((System.Drawing.Font)(resources.GetObject("ShowDataValueGarretraCheckBox.Font")));
			((System.Windows.Forms.Control)this.ShowDataValueGarretraCheckBox).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ShowDataValueGarretraCheckBox.ImeMode")));
			((System.Windows.Forms.Control)this.ShowDataValueGarretraCheckBox).Location = ((System.Drawing.Point)(resources.GetObject("ShowDataValueGarretraCheckBox.Location")));
			((System.Windows.Forms.Control)this.ShowDataValueGarretraCheckBox).Name = "ShowDataValueGarretraCheckBox";
			((System.Windows.Forms.Control)this.ShowDataValueGarretraCheckBox).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ShowDataValueGarretraCheckBox.RightToLeft")));
			((System.Windows.Forms.Control)this.ShowDataValueGarretraCheckBox).Size = ((System.Drawing.Size)(resources.GetObject("ShowDataValueGarretraCheckBox.Size")));
			((System.Windows.Forms.Control)this.ShowDataValueGarretraCheckBox).TabIndex = ((int)(resources.GetObject("ShowDataValueGarretraCheckBox.TabIndex")));
			((System.Windows.Forms.Control)this.ShowDataValueGarretraCheckBox).Text = resources.GetString("ShowDataValueGarretraCheckBox.Text");
			this.ShowDataValueGarretraCheckBox.UsePropertyText = false;
			((System.Windows.Forms.Control)this.ShowDataValueGarretraCheckBox).Visible = ((bool)(resources.GetObject("ShowDataValueGarretraCheckBox.Visible")));
			((GARRETRA.EG.Tasks.TaskSDK.SmartControls.SmartUserControl)this.ShowDataValueGarretraCheckBox).PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.ShowDataValueGarretraCheckBox_PropertyUpdated);
			// DisableTickMarksGarretraCheckBox

			((System.Windows.Forms.Control)this.DisableTickMarksGarretraCheckBox).AccessibleDescription = resources.GetString("DisableTickMarksGarretraCheckBox.AccessibleDescription");
			((System.Windows.Forms.Control)this.DisableTickMarksGarretraCheckBox).AccessibleName = resources.GetString("DisableTickMarksGarretraCheckBox.AccessibleName");
			((System.Windows.Forms.Control)this.DisableTickMarksGarretraCheckBox).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DisableTickMarksGarretraCheckBox.Anchor")));
			((System.Windows.Forms.ScrollableControl)this.DisableTickMarksGarretraCheckBox).AutoScroll = ((bool)(resources.GetObject("DisableTickMarksGarretraCheckBox.AutoScroll")));
			((System.Windows.Forms.ScrollableControl)this.DisableTickMarksGarretraCheckBox).AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("DisableTickMarksGarretraCheckBox.AutoScrollMargin")));
			((System.Windows.Forms.ScrollableControl)this.DisableTickMarksGarretraCheckBox).AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("DisableTickMarksGarretraCheckBox.AutoScrollMinSize")));
			((System.Windows.Forms.Control)this.DisableTickMarksGarretraCheckBox).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DisableTickMarksGarretraCheckBox.BackgroundImage")));
			((System.Windows.Forms.Control)this.DisableTickMarksGarretraCheckBox).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DisableTickMarksGarretraCheckBox.Dock")));
			((System.Windows.Forms.Control)this.DisableTickMarksGarretraCheckBox).Enabled = ((bool)(resources.GetObject("DisableTickMarksGarretraCheckBox.Enabled")));
			((System.Windows.Forms.Control)this.DisableTickMarksGarretraCheckBox).Font = ((System.Drawing.Font)(resources.GetObject("DisableTickMarksGarretraCheckBox.Font")));
			((System.Windows.Forms.Control)this.DisableTickMarksGarretraCheckBox).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DisableTickMarksGarretraCheckBox.ImeMode")));
			((System.Windows.Forms.Control)this.DisableTickMarksGarretraCheckBox).Location = ((System.Drawing.Point)(resources.GetObject("DisableTickMarksGarretraCheckBox.Location")));
			((System.Windows.Forms.Control)this.DisableTickMarksGarretraCheckBox).Name = "DisableTickMarksGarretraCheckBox";
			((System.Windows.Forms.Control)this.DisableTickMarksGarretraCheckBox).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DisableTickMarksGarretraCheckBox.RightToLeft")));
			((System.Windows.Forms.Control)this.DisableTickMarksGarretraCheckBox).Size = ((System.Drawing.Size)(resources.GetObject("DisableTickMarksGarretraCheckBox.Size")));
			((System.Windows.Forms.Control)this.DisableTickMarksGarretraCheckBox).TabIndex = ((int)(resources.GetObject("DisableTickMarksGarretraCheckBox.TabIndex")));
			((System.Windows.Forms.Control)this.DisableTickMarksGarretraCheckBox).Text = resources.GetString("DisableTickMarksGarretraCheckBox.Text");
			((System.Windows.Forms.Control)this.DisableTickMarksGarretraCheckBox).Visible = ((bool)(resources.GetObject("DisableTickMarksGarretraCheckBox.Visible")));
			// SASampleDataGarretraPlainGroupBox

			((System.Windows.Forms.Control)this.SASampleDataGarretraPlainGroupBox).AccessibleDescription = resources.GetString("SASampleDataGarretraPlainGroupBox.AccessibleDescription");
			((System.Windows.Forms.Control)this.SASampleDataGarretraPlainGroupBox).AccessibleName = resources.GetString("SASampleDataGarretraPlainGroupBox.AccessibleName");
			((System.Windows.Forms.Control)this.SASampleDataGarretraPlainGroupBox).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SASampleDataGarretraPlainGroupBox.Anchor")));
			((GARRETRA.SharedUI.Controls.GARRETRAGroupBox)this.SASampleDataGarretraPlainGroupBox).AutoEnableDisable = false;
			((System.Windows.Forms.ScrollableControl)this.SASampleDataGarretraPlainGroupBox).AutoScroll = ((bool)(resources.GetObject("SASampleDataGarretraPlainGroupBox.AutoScroll")));
			((System.Windows.Forms.ScrollableControl)this.SASampleDataGarretraPlainGroupBox).AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SASampleDataGarretraPlainGroupBox.AutoScrollMargin")));
			((System.Windows.Forms.ScrollableControl)this.SASampleDataGarretraPlainGroupBox).AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SASampleDataGarretraPlainGroupBox.AutoScrollMinSize")));
			((System.Windows.Forms.Control)this.SASampleDataGarretraPlainGroupBox).BackColor = System.Drawing.Color.Silver;
			((System.Windows.Forms.Control)this.SASampleDataGarretraPlainGroupBox).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SASampleDataGarretraPlainGroupBox.BackgroundImage")));
			((System.Windows.Forms.Panel)this.SASampleDataGarretraPlainGroupBox).BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			((GARRETRA.SharedUI.Controls.GARRETRAGroupBox)this.SASampleDataGarretraPlainGroupBox).Checked = true;
            ((System.Windows.Forms.Control)this.SASampleDataGarretraPlainGroupBox).Controls.Add(this.SAPanelPieChartExample);
			((System.Windows.Forms.Control)this.SASampleDataGarretraPlainGroupBox).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SASampleDataGarretraPlainGroupBox.Dock")));
			((System.Windows.Forms.Control)this.SASampleDataGarretraPlainGroupBox).Enabled = ((bool)(resources.GetObject("SASampleDataGarretraPlainGroupBox.Enabled")));
			((System.Windows.Forms.Control)this.SASampleDataGarretraPlainGroupBox).Font = ((System.Drawing.Font)(resources.GetObject("SASampleDataGarretraPlainGroupBox.Font")));
			((System.Windows.Forms.Control)this.SASampleDataGarretraPlainGroupBox).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SASampleDataGarretraPlainGroupBox.ImeMode")));
			((System.Windows.Forms.Control)this.SASampleDataGarretraPlainGroupBox).Location = ((System.Drawing.Point)(resources.GetObject("SASampleDataGarretraPlainGroupBox.Location")));
			((System.Windows.Forms.Control)this.SASampleDataGarretraPlainGroupBox).Name = "SASampleDataGarretraPlainGroupBox";
			((System.Windows.Forms.Control)this.SASampleDataGarretraPlainGroupBox).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SASampleDataGarretraPlainGroupBox.RightToLeft")));
			((GARRETRA.SharedUI.Controls.GARRETRAGroupBox)this.SASampleDataGarretraPlainGroupBox).ShowLabel = false;
			((System.Windows.Forms.Control)this.SASampleDataGarretraPlainGroupBox).Size = ((System.Drawing.Size)(resources.GetObject("SASampleDataGarretraPlainGroupBox.Size")));
			((GARRETRA.SharedUI.Controls.GARRETRAGroupBox)this.SASampleDataGarretraPlainGroupBox).SubLabel = resources.GetString("SASampleDataGarretraPlainGroupBox.SubLabel");
			((System.Windows.Forms.Control)this.SASampleDataGarretraPlainGroupBox).TabIndex = ((int)(resources.GetObject("SASampleDataGarretraPlainGroupBox.TabIndex")));
			((System.Windows.Forms.Control)this.SASampleDataGarretraPlainGroupBox).Text = resources.GetString("SASampleDataGarretraPlainGroupBox.Text");
			((GARRETRA.SharedUI.Controls.GARRETRAGroupBox)this.SASampleDataGarretraPlainGroupBox).ThemesEnabled = true;
			((System.Windows.Forms.Control)this.SASampleDataGarretraPlainGroupBox).Visible = ((bool)(resources.GetObject("SASampleDataGarretraPlainGroupBox.Visible")));
			// SAPanelPieChartExample

			((System.Windows.Forms.Control)this.SAPanelPieChartExample).AccessibleDescription = resources.GetString("SAPanelPieChartExample.AccessibleDescription");
			((System.Windows.Forms.Control)this.SAPanelPieChartExample).AccessibleName = resources.GetString("SAPanelPieChartExample.AccessibleName");
			((System.Windows.Forms.Control)this.SAPanelPieChartExample).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SAPanelPieChartExample.Anchor")));
			((System.Windows.Forms.ScrollableControl)this.SAPanelPieChartExample).AutoScroll = ((bool)(resources.GetObject("SAPanelPieChartExample.AutoScroll")));
			((System.Windows.Forms.ScrollableControl)this.SAPanelPieChartExample).AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SAPanelPieChartExample.AutoScrollMargin")));
			((System.Windows.Forms.ScrollableControl)this.SAPanelPieChartExample).AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SAPanelPieChartExample.AutoScrollMinSize")));
			((System.Windows.Forms.Control)this.SAPanelPieChartExample).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SAPanelPieChartExample.BackgroundImage")));
			((System.Windows.Forms.Control)this.SAPanelPieChartExample).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SAPanelPieChartExample.Dock")));
            this.SAPanelPieChartExample.Donut = false;
			((System.Windows.Forms.Control)this.SAPanelPieChartExample).Enabled = ((bool)(resources.GetObject("SAPanelPieChartExample.Enabled")));
			((System.Windows.Forms.Control)this.SAPanelPieChartExample).Font = ((System.Drawing.Font)(resources.GetObject("SAPanelPieChartExample.Font")));
			((System.Windows.Forms.Control)this.SAPanelPieChartExample).ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SAPanelPieChartExample.ImeMode")));
			this.SAPanelPieChartExample.Is2D = true;
			((System.Windows.Forms.Control)this.SAPanelPieChartExample).Location = ((System.Drawing.Point)(resources.GetObject("SAPanelPieChartExample.Location")));
			this.SAPanelPieChartExample.MatchSliceColors = false;
			((System.Windows.Forms.Control)this.SAPanelPieChartExample).Name = "SAPanelPieChartExample";
			this.SAPanelPieChartExample.NumberOfDataPoints = 3;
			this.SAPanelPieChartExample.OutlineColor = System.Drawing.Color.Black;
			this.SAPanelPieChartExample.OutlineColorVisibility = false;
			((System.Windows.Forms.Control)this.SAPanelPieChartExample).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SAPanelPieChartExample.RightToLeft")));
			((System.Windows.Forms.Control)this.SAPanelPieChartExample).Size = ((System.Drawing.Size)(resources.GetObject("SAPanelPieChartExample.Size")));
			this.SAPanelPieChartExample.SliceNamePosition = PieChartExample.ELabelPosition.Outside;
			this.SAPanelPieChartExample.SlicePercentPosition = PieChartExample.ELabelPosition.None;
			this.SAPanelPieChartExample.SliceStatisticPosition = PieChartExample.ELabelPosition.Outside;
			this.SAPanelPieChartExample.SortOrder = GARRETRA.EG.Tasks.BaseGraph.ChartExample.ESortOrder.ByGroup;
			((System.Windows.Forms.Control)this.SAPanelPieChartExample).TabIndex = ((int)(resources.GetObject("SAPanelPieChartExample.TabIndex")));
			((System.Windows.Forms.Control)this.SAPanelPieChartExample).Visible = ((bool)(resources.GetObject("SAPanelPieChartExample.Visible")));
			// SampleDataLabel

			((System.Windows.Forms.Control)this.SampleDataLabel).AccessibleDescription = resources.GetString("SampleDataLabel.AccessibleDescription");
			((System.Windows.Forms.Control)this.SampleDataLabel).AccessibleName = resources.GetString("SampleDataLabel.AccessibleName");
			((System.Windows.Forms.Control)this.SampleDataLabel).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SampleDataLabel.Anchor")));
			this.SampleDataLabel.AutoSize = ((bool)(resources.GetObject("SampleDataLabel.AutoSize")));
			((System.Windows.Forms.Control)this.SampleDataLabel).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SampleDataLabel.Dock")));
			((System.Windows.Forms.Control)this.SampleDataLabel).Enabled = ((bool)(resources.GetObject("SampleDataLabel.Enabled")));
			((System.Windows.Forms.Control)this.SampleDataLabel).Font = ((System.Drawing.Font)(resources.GetObject("SampleDataLabel.Font")));
			this.SampleDataLabel.Image = ((System.Drawing.Image)(resources.GetObject("SampleDataLabel.Image")));
			this.SampleDataLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleDataLabel.ImageAlign")));
			this.SampleDataLabel.ImageIndex = ((int)(resources.GetObject("SampleDataLabel.ImageIndex")));
			this.SampleDataLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SampleDataLabel.ImeMode")));
			((System.Windows.Forms.Control)this.SampleDataLabel).Location = ((System.Drawing.Point)(resources.GetObject("SampleDataLabel.Location")));
			((System.Windows.Forms.Control)this.SampleDataLabel).Name = "SampleDataLabel";
			((System.Windows.Forms.Control)this.SampleDataLabel).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SampleDataLabel.RightToLeft")));
			((System.Windows.Forms.Control)this.SampleDataLabel).Size = ((System.Drawing.Size)(resources.GetObject("SampleDataLabel.Size")));
			((System.Windows.Forms.Control)this.SampleDataLabel).TabIndex = ((int)(resources.GetObject("SampleDataLabel.TabIndex")));
			((System.Windows.Forms.Control)this.SampleDataLabel).Text = resources.GetString("SampleDataLabel.Text");
			this.SampleDataLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleDataLabel.TextAlign")));
			((System.Windows.Forms.Control)this.SampleDataLabel).Visible = ((bool)(resources.GetObject("SampleDataLabel.Visible")));
			// MultipleChartsPictureBox

			((System.Windows.Forms.Control)this.MultipleChartsPictureBox).AccessibleDescription = resources.GetString("MultipleChartsPictureBox.AccessibleDescription");
			((System.Windows.Forms.Control)this.MultipleChartsPictureBox).AccessibleName = resources.GetString("MultipleChartsPictureBox.AccessibleName");
			((System.Windows.Forms.Control)this.MultipleChartsPictureBox).Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("MultipleChartsPictureBox.Anchor")));
			((System.Windows.Forms.Control)this.MultipleChartsPictureBox).BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MultipleChartsPictureBox.BackgroundImage")));
			((System.Windows.Forms.Control)this.MultipleChartsPictureBox).Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("MultipleChartsPictureBox.Dock")));
			((System.Windows.Forms.Control)this.MultipleChartsPictureBox).Enabled = ((bool)(resources.GetObject("MultipleChartsPictureBox.Enabled")));
			((System.Windows.Forms.Control)this.MultipleChartsPictureBox).Font = ((System.Drawing.Font)(resources.GetObject("MultipleChartsPictureBox.Font")));
			this.MultipleChartsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("MultipleChartsPictureBox.Image")));
			this.MultipleChartsPictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("MultipleChartsPictureBox.ImeMode")));
			((System.Windows.Forms.Control)this.MultipleChartsPictureBox).Location = ((System.Drawing.Point)(resources.GetObject("MultipleChartsPictureBox.Location")));
			((System.Windows.Forms.Control)this.MultipleChartsPictureBox).Name = "MultipleChartsPictureBox";
			((System.Windows.Forms.Control)this.MultipleChartsPictureBox).RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("MultipleChartsPictureBox.RightToLeft")));
			((System.Windows.Forms.Control)this.MultipleChartsPictureBox).Size = ((System.Drawing.Size)(resources.GetObject("MultipleChartsPictureBox.Size")));
			this.MultipleChartsPictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("MultipleChartsPictureBox.SizeMode")));
			this.MultipleChartsPictureBox.TabIndex = ((int)(resources.GetObject("MultipleChartsPictureBox.TabIndex")));
			this.MultipleChartsPictureBox.TabStop = false;
			((System.Windows.Forms.Control)this.MultipleChartsPictureBox).Text = resources.GetString("MultipleChartsPictureBox.Text");
			((System.Windows.Forms.Control)this.MultipleChartsPictureBox).Visible = ((bool)(resources.GetObject("MultipleChartsPictureBox.Visible")));

			// SpecifyAppearancePanel
			((System.Windows.Forms.Control)this).AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			((System.Windows.Forms.Control)this).AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            ((System.Windows.Forms.Control)this).Controls.Add(this.LabelsGarretraPlainGroupBox);
            ((System.Windows.Forms.Control)this).Controls.Add(this.SASampleDataGarretraPlainGroupBox);
            ((System.Windows.Forms.Control)this).Controls.Add(this.ColorsGarretraPlainGroupBox);
            ((System.Windows.Forms.Control)this).Controls.Add(this.Chart3DGarretraCheckBox);
            ((System.Windows.Forms.Control)this).Controls.Add(this.SampleDataLabel);
            ((System.Windows.Forms.Control)this).Controls.Add(this.MultipleChartsPictureBox);
			((System.Windows.Forms.Control)this).Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			((System.Windows.Forms.Control)this).Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			((System.Windows.Forms.Control)this).Name = "SpecifyAppearancePanel";
			this.PageDescription = resources.GetString("$this.PageDescription");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			((System.Windows.Forms.Control)this).Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
            ((System.Windows.Forms.Control)this.ColorsGarretraPlainGroupBox).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.LabelsGarretraPlainGroupBox).ResumeLayout(false);
            ((System.Windows.Forms.Control)this.SASampleDataGarretraPlainGroupBox).ResumeLayout(false);
			base.ResumeLayout(false);
		}
		#endregion        

		#region Processing Methods

		/// <summary>
		/// Rebinds every smart control to the current model's properties. When Model is null, each
		/// binding is set to null, which detaches the controls.
		/// </summary>
		protected override void OnModelChanged(EventArgs e)
		{
			// Lets the base page process the new model before the controls are bound to it.
			base.OnModelChanged (e);

			// props and legendGroup stay null when there is no model. Every binding below tests
			// Model again before indexing into them.
			PropertyCollection props = (Model != null) ? Model.State.Properties : null;
			// The legend position lives in a nested PropertyGroup rather than in the top-level
			// collection. The "as" cast yields null if the entry is not a PropertyGroup.
			PropertyGroup legendGroup = (Model != null) ? props["PropLegendGroup"] as PropertyGroup : null;

			
			
			// Top Section: 3D check box and Color Scheme combo	box
			Chart3DGarretraCheckBox.Property				= (Model != null) ? props["PropDimension"]: null;
			// The combo box and its label share one property, so both follow the same scheme
			// option.
			ColorSchemeGarretraComboBox.Property			= (Model != null) ? props["PropScheme"] : null;
			ColorSchemeGarretraLabel.Property			= (Model != null) ? props["PropScheme"] : null;
			
			// Legend UI
			ShowLegendGarretraCheckBox.Property			= (Model != null) ? props["PropShowLegend"] : null;
			// This binding goes through legendGroup, so it depends on PropLegendGroup being a
			// PropertyGroup whenever Model is set.
			LegendGarretraComboBox.Property				= (Model != null) ? legendGroup.Properties["PropPosition"] : null;

			// Labels UI
			ShowSliceNameGarretraCheckBox.Property		= (Model != null) ? props["Properties_ShowSliceName_Wiz"] : null;
			// Each show checkbox is paired with the combo box that picks where that label sits on
			// the slice.
			SliceNameGarretraComboBox.Property			= (Model != null) ? props["Properties_SliceName_Wiz"] : null;
			ShowPercentageGarretraCheckBox.Property		= (Model != null) ? props["Properties_ShowPercentage_Wiz"] : null;
			SlicePercentageGarretraComboBox.Property		= (Model != null) ? props["Properties_SlicePercentage_Wiz"] : null;
			ShowDataValueGarretraCheckBox.Property		= (Model != null) ? props["Properties_ShowSliceStatisticValue_Wiz"] : null;
			SliceStatisticValueGarretraComboBox.Property	= (Model != null) ? props["Properties_SliceStatVal_Wiz"] : null;
		}


		/// <summary>
		/// Empty override, so dismissing this page takes no page-specific action.
		/// </summary>
		public override void OnDismissing(GARRETRA.SharedUI.PageDismissingEventArgs e)
		{
		}
		
		/// <summary>
		/// Opens the edit-labels dialog. It builds the popup and its panel on the first call, and
		/// later calls only show the existing popup again.
		/// </summary>
		private void EditLabelsButton_Click(object sender, System.EventArgs e)
		{
			// Reuse path: the popup already holds its Model and panel from the first call.
			if (_EditLabelsModalPopup != null)
			{
				_EditLabelsModalPopup.ShowDialog(this);
			}
			else
			{
				_EditLabelsModalPopup = new ModalPopup();
				_EditLabelsDlg = new EditLabelsDlg();

				// The popup gets the page's Model, so edits made in the dialog act on the same
				// task state.
				_EditLabelsModalPopup.Model = Model;

				string heading;

				heading = Model.Translatable.GetString("BarLength.Label");

				// The popup title comes from the model's translatable strings rather than from
				// this page's resources.
				_EditLabelsModalPopup.Text = Model.Translatable.GetString("EditLabelsModalPopup.Text");
				_EditLabelsModalPopup.Panel = _EditLabelsDlg;
				// Bounds how far the user can resize the popup: from 850x400 up to 1200x600.
				_EditLabelsModalPopup.MinimumSize = new System.Drawing.Size(850, 400);
				_EditLabelsModalPopup.MaximumSize = new System.Drawing.Size(1200, 600);
				_EditLabelsModalPopup.ShowDialog(this);
			}
		}

		#endregion

		#region Charting Methods

		/// <summary>
		/// Called before the page is shown. It runs the full preview sync with null arguments,
		/// since that routine uses neither its sender nor its event args.
		/// </summary>
		public override void BeforeDisplay()
		{
			SAPanelPieChartExample_VisibleChanged(null, null);
		}

		/// <summary>
		/// Brings the whole preview in line with the model. While the display is held, it replays
		/// every handler with null arguments.
		/// </summary>
		private void SAPanelPieChartExample_VisibleChanged(object sender, System.EventArgs e)
		{
			// Does nothing while the panel is hidden, so the preview is only rebuilt for a visible
			// page.
			if (Visible)
			{
				// Holding the display batches the many property changes below, so the preview is
				// redrawn once, at SetHoldDisplay(false).
				SAPanelPieChartExample.SetHoldDisplay(true);

				// Set 3D Mode
				PropertyBool is3DProp = Model.GetPropertyBool("PropDimension");

				// If the dimension property is missing, Is2D keeps its previous value. Otherwise
				// the 3D flag is inverted: 3D true gives Is2D false.
				if (is3DProp != null)
					SAPanelPieChartExample.Is2D = !is3DProp.Value;

				// Initialize Stack by Subgroup
				EnableStackByVarGarretraCheckBox_PropertyUpdated(null, null);

				// Initialize Group by Variable
				EnableGroupByVarGarretraCheckBox_PropertyUpdated(null, null);

				// Initialize Legend Position
				ShowLegendGarretraCheckBox_PropertyUpdated(null, null);
				// The visibility flag is applied first, then the position, so both come from the
				// same state.
				LegendGarretraComboBox_PropertyUpdated(null, null);

				// Initialize Slice Name Labels
				SliceNameGarretraComboBox_PropertyUpdated(null, null);
			
				// Initialize Percentage Labels
				SlicePercentageGarretraComboBox_PropertyUpdated(null, null);

				// Initialize Values Label
				SliceStatisticValueGarretraComboBox_PropertyUpdated(null, null);
				
				// Initialize Label Visibility
				ShowSliceNameGarretraCheckBox_PropertyUpdated(null, null);
				// The show handlers run after the three position handlers on purpose. A cleared
				// show flag then forces the position to None, overriding whatever the position
				// handler set. A set flag re-runs the position handler.
				ShowPercentageGarretraCheckBox_PropertyUpdated(null, null);
				ShowDataValueGarretraCheckBox_PropertyUpdated(null, null);

				// Initialize Chart Range Visibility
				EnableChartByVarGarretraCheckBox_PropertyUpdated(null, null);

				// Initialize Scheme
				UpdateScheme();

				// Releases the hold so the preview renders all of the changes at once.
				SAPanelPieChartExample.SetHoldDisplay(false);
			}
		}

		#endregion



		#region Event Handlers

		// 3D Flag changes
		private void Chart3DGarretraCheckBox_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{
			
			// Same mapping as in the sync routine: the preview is 2D exactly when the dimension
			// property is false, and it is left alone when the property is absent.
			PropertyBool is3DProp = Model.GetPropertyBool("PropDimension");

			if (is3DProp != null)
				SAPanelPieChartExample.Is2D = !is3DProp.Value;
		}

		// Color Scheme changes
		private void ColorSchemeGarretraComboBox_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{
            // The scheme is read from the model again rather than from the event args, so the
            // model is the single source of truth.
            UpdateScheme();
		}

		#region LEGEND

		// Legend Toggle changes
		private void ShowLegendGarretraCheckBox_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{
			// Toggles the legend first. Legend text is only refreshed while the legend is shown.
			PropertyBool showLegendProp = Model.GetPropertyBool("PropShowLegend");

			if (showLegendProp != null)
			{
				// Applied whenever the property exists, whether it turns the legend on or off.
				SAPanelPieChartExample.ShowLegend(showLegendProp.Value);

				if (showLegendProp.Value)
				{
					// Takes the legend title from the variable currently chosen as the column to
					// chart.
					PropertyOptionList columnToChartVars = Model.GetPropertyOptionList("Properties_ColumnToChartVar_Wiz");

					// A SelectedIndex of -1 means nothing is selected, and the legend text is left
					// unchanged.
					if (columnToChartVars != null && columnToChartVars.SelectedIndex >= 0)
					{
						// The direct cast requires the selected option's RelatedObject to be a
						// Variable or null.
						Variable variable = (GARRETRA.EG.Tasks.TaskSDK.Variable)columnToChartVars.Options[columnToChartVars.SelectedIndex].RelatedObject;

						// An empty display string keeps the previous legend text instead of
						// blanking it.
						if (variable != null && variable.DisplayString.Length > 0)
						{
							SAPanelPieChartExample.SetLegendText(variable.DisplayString);
						}
					}
				}
			}
		}

		// Legend position changes
		private void LegendGarretraComboBox_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{
			// The legend position is read from the nested legend group, matching the binding made
			// in OnModelChanged.
			PropertyGroup legend = Model.State.Properties.GetPropertyGroup("PropLegendGroup");
			PropertyOptionList positionProp = legend.GetPropertyOptionList("PropPosition");

			if (positionProp != null)
			{
				// Only even indices are mapped. For example, index 0 gives North and index 4 gives
				// South, while an index such as 3 or 7 falls to the default and gives East.
				switch (positionProp.SelectedIndex)
				{
					case 0:
						SAPanelPieChartExample.SetLegendPosition("North");
						break;
					case 2:
						SAPanelPieChartExample.SetLegendPosition("East");
						break;
					case 4:
						SAPanelPieChartExample.SetLegendPosition("South");
						break;
					case 6:
						SAPanelPieChartExample.SetLegendPosition("West");
						break;
					default:
						SAPanelPieChartExample.SetLegendPosition("East");
						break;
				}
			}
		}
		#endregion

		# region Datavar values changes

		// Stack chart by Subgroup
		private void EnableStackByVarGarretraCheckBox_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{
			// The subgroup flag is passed straight to the preview, and nothing changes if the
			// property is absent.
			PropertyBool stackByVarProp = Model.GetPropertyBool("Properties_EnableStackByVar_Wiz");

			if (stackByVarProp != null)
			{
				SAPanelPieChartExample.SetSubgroupVar(stackByVarProp.Value);
			}
		}

		// Enable group by variable values
		private void EnableGroupByVarGarretraCheckBox_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{
			// Same pattern for the group-by flag: it is copied to the preview only when the
			// property exists.
			PropertyBool groupByVarProp = Model.GetPropertyBool("Properties_EnableGroupByVar_Wiz");

			if (groupByVarProp != null)
			{
				SAPanelPieChartExample.SetGroupByVar(groupByVarProp.Value);
			}
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Maps the PropScheme selection to a scheme and applies it to the preview. Model is passed
		/// along with it.
		/// </summary>
		private void UpdateScheme()
		{
	        EChartScheme chartScheme = IdentifyScheme("PropScheme");
            SAPanelPieChartExample.SetScheme(chartScheme, Model);
		}

		/// <summary>
		/// Returns the EChartScheme whose option key matches the list's current value. It checks
		/// the keys in order and keeps the first match.
		/// </summary>
		private EChartScheme IdentifyScheme(string optionsListName)
		{
			// GarretraDefault is the result whenever the name is empty, the entry is not an option
			// list, or the value matches none of the keys.
			EChartScheme scheme = EChartScheme.GarretraDefault;

			if (optionsListName != null && optionsListName.Length > 0)
			{
				PropertyOptionList schemePropertyOptionList = Model.State.Properties[optionsListName] as PropertyOptionList;

				if (schemePropertyOptionList != null)
				{
					// Compares the selected value with the option stored under each key. For
					// example, a value equal to Options["MIAMI99"] yields Miami, and "GREYSCALE"
					// yields Grayscale.
					if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["DEFAULT"])
					{	scheme = EChartScheme.GarretraDefault;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["SPRING"])
					{	scheme = EChartScheme.Spring;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["FALL"])
					{	scheme = EChartScheme.Fall;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["SOUTHWEST"])
					{	scheme = EChartScheme.Southwest;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["BEACH"])
					{	scheme = EChartScheme.Beach;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["MIAMI99"])
					{	scheme = EChartScheme.Miami;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["BRIGHT"])
					{	scheme = EChartScheme.Bright;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["GREYSCALE"])
					{	scheme = EChartScheme.Grayscale;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["COMMERCE"])
					{	scheme = EChartScheme.Commerce;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["FINANCE"])
					{	scheme = EChartScheme.Finance;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["INDUSTRY"])
					{	scheme = EChartScheme.Industry;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["INTERNATIONAL"])
					{	scheme = EChartScheme.International;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["BRICK"])
					{	scheme = EChartScheme.Brick;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["GRANITE"])
					{	scheme = EChartScheme.Granite;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["MEDICAL"])
					{	scheme = EChartScheme.Medical;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["LEATHER"])
					{	scheme = EChartScheme.Leather;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["COFFEE"])
					{	scheme = EChartScheme.Coffee;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["BRICKSM"])
					{	scheme = EChartScheme.BrickSm;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["GRANITESM"])
					{	scheme = EChartScheme.GraniteSm;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["MEDICALSM"])
					{	scheme = EChartScheme.MedicalSm;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["LEATHERSM"])
					{	scheme = EChartScheme.LeatherSm;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["COFFEESM"])
					{	scheme = EChartScheme.CoffeeSm;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["AUTUMN"])
					{	scheme = EChartScheme.Autumn;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["CARNIVAL"])
					{	scheme = EChartScheme.Carnival;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["FESTIVAL"])
					{	scheme = EChartScheme.Festival;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["MAGELLAN"])
					{	scheme = EChartScheme.Magellan;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["NEON"])
					{	scheme = EChartScheme.Neon;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["OCEAN"])
					{	scheme = EChartScheme.Ocean;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["PASTEL"])
					{	scheme = EChartScheme.Pastel;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["PICNIC"])
					{	scheme = EChartScheme.Picnic;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["PINE"])
					{	scheme = EChartScheme.Pine;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["SEASIDE"])
					{	scheme = EChartScheme.Seaside;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["TERRA"])
					{	scheme = EChartScheme.Terra;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["WHEAT"])
					{	scheme = EChartScheme.Wheat;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["WOODLAND"])
					{	scheme = EChartScheme.Woodland;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["9.1BRIGHT"])
					{	scheme = EChartScheme.GARRETRA_Enterprise_Guide_9_1_Bright;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["9.1COMMERCE"])
					{	scheme = EChartScheme.GARRETRA_Enterprise_Guide_9_1_Commerce;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["9.1GRAYSCALE"])
					{	scheme = EChartScheme.GARRETRA_Enterprise_Guide_9_1_Grayscale;	}
					else if (schemePropertyOptionList.Value == schemePropertyOptionList.Options["9.1INDUSTRY"])
					{	scheme = EChartScheme.GARRETRA_Enterprise_Guide_9_1_Industry;	}
				}
			}

			// Only one assignment can run per call, because the comparisons form a single else-if
			// chain.
			return scheme;
		}

		#endregion

		#region Labels Event Handlers

		// Updated whether slice names are showing
		private void ShowSliceNameGarretraCheckBox_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{
			// A cleared flag hides slice names by forcing position None. A set flag restores the
			// position chosen in the slice-name list.
			PropertyBool showSliceName = Model.GetPropertyBool("Properties_ShowSliceName_Wiz");

			if (showSliceName != null)
			{
				if (showSliceName.Value)
					SliceNameGarretraComboBox_PropertyUpdated(null, null);
				else
					SAPanelPieChartExample.SliceNamePosition = PieChartExample.ELabelPosition.None;
			}			
		}

		// Slice name position changed
		private void SliceNameGarretraComboBox_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{
			// Sets the slice-name position from the PropSliceName option list. A value matching
			// none of the four keys leaves the preview position unchanged.
			PropertyOptionList sliceName = Model.GetPropertyOptionList("PropSliceName");

			if (sliceName != null)
			{
				if (sliceName.Value == sliceName.Options["NOSLICE"])
				{
					SAPanelPieChartExample.SliceNamePosition = PieChartExample.ELabelPosition.None;
				}
				else if (sliceName.Value == sliceName.Options["ONSLICE"])
				{
					SAPanelPieChartExample.SliceNamePosition = PieChartExample.ELabelPosition.OnSlice;
				}
				else if (sliceName.Value == sliceName.Options["OUTSIDE"])
				{
					SAPanelPieChartExample.SliceNamePosition = PieChartExample.ELabelPosition.Outside;
				}
				else if (sliceName.Value == sliceName.Options["ARROWSLICE"])
				{
					SAPanelPieChartExample.SliceNamePosition = PieChartExample.ELabelPosition.ArrowOnSlice;
				}
			}	
		}

		// Updated whether percentages are showing
		private void ShowPercentageGarretraCheckBox_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{
			// A cleared flag hides percentages by forcing position None. A set flag re-applies the
			// chosen percentage position.
			PropertyBool showPercentage = Model.GetPropertyBool("Properties_ShowPercentage_Wiz");

			if (showPercentage != null)
			{
				if (showPercentage.Value)
					SlicePercentageGarretraComboBox_PropertyUpdated(null, null);
				else
					SAPanelPieChartExample.SlicePercentPosition = PieChartExample.ELabelPosition.None;
			}			
		}

		// Updated which position the percentage labels are in
		private void SlicePercentageGarretraComboBox_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{
			// Uses the same four option keys as the slice-name list, but reads them from
			// PropSlicePercentage and sets SlicePercentPosition.
			PropertyOptionList sliceName = Model.GetPropertyOptionList("PropSlicePercentage");

			if (sliceName != null)
			{
				if (sliceName.Value == sliceName.Options["NOSLICE"])
				{
					SAPanelPieChartExample.SlicePercentPosition = PieChartExample.ELabelPosition.None;
				}
				else if (sliceName.Value == sliceName.Options["ONSLICE"])
				{
					SAPanelPieChartExample.SlicePercentPosition = PieChartExample.ELabelPosition.OnSlice;
				}
				else if (sliceName.Value == sliceName.Options["OUTSIDE"])
				{
					SAPanelPieChartExample.SlicePercentPosition = PieChartExample.ELabelPosition.Outside;
				}
				else if (sliceName.Value == sliceName.Options["ARROWSLICE"])
				{
					SAPanelPieChartExample.SlicePercentPosition = PieChartExample.ELabelPosition.ArrowOnSlice;
				}
			}	
		}

		// Updated whether statistic values are showing
		private void ShowDataValueGarretraCheckBox_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{
			// A cleared flag hides statistic values with position None. A set flag re-applies the
			// position from PropSliceStatVal.
			PropertyBool showSliceStatVal = Model.GetPropertyBool("Properties_ShowSliceStatisticValue_Wiz");

			if (showSliceStatVal != null)
			{
				if (showSliceStatVal.Value)
					SliceStatisticValueGarretraComboBox_PropertyUpdated(null, null);
				else
					SAPanelPieChartExample.SliceStatisticPosition = PieChartExample.ELabelPosition.None;
			}			
		}
		
		// Statistic value position changed
		private void SliceStatisticValueGarretraComboBox_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{
			// Maps the PropSliceStatVal option to SliceStatisticPosition with the same four-key
			// mapping used for names and percentages.
			PropertyOptionList sliceName = Model.GetPropertyOptionList("PropSliceStatVal");

			if (sliceName != null)
			{
				if (sliceName.Value == sliceName.Options["NOSLICE"])
				{
					SAPanelPieChartExample.SliceStatisticPosition = PieChartExample.ELabelPosition.None;
				}
				else if (sliceName.Value == sliceName.Options["ONSLICE"])
				{
					SAPanelPieChartExample.SliceStatisticPosition = PieChartExample.ELabelPosition.OnSlice;
				}
				else if (sliceName.Value == sliceName.Options["OUTSIDE"])
				{
					SAPanelPieChartExample.SliceStatisticPosition = PieChartExample.ELabelPosition.Outside;
				}
				else if (sliceName.Value == sliceName.Options["ARROWSLICE"])
				{
					SAPanelPieChartExample.SliceStatisticPosition = PieChartExample.ELabelPosition.ArrowOnSlice;
				}
			}	
		}

		#endregion

		#region Slices Event Handlers

		// Match slice colors changed
		private void MatchSliceColorsGarretraCheckBox_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{
			// Copies the match-slice-colors flag to the preview. The preview is left unchanged
			// when the property is missing.
			PropertyBool sliceColors = Model.GetPropertyBool("PropSliceColors");

			if (sliceColors != null)
			{
				SAPanelPieChartExample.MatchSliceColors = sliceColors.Value;
			}
		}

        // Show the multiple charts picture when charting by variable
        private void EnableChartByVarGarretraCheckBox_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
        {
            // Mirrors the chart-by-variable flag onto the multiple-charts picture. If the property
            // is absent, the picture keeps its current visibility.
            PropertyBool chartByVarProp = Model.GetPropertyBool("Properties_EnableChartByVar_Wiz");

            if (chartByVarProp != null)
            {
                if (!chartByVarProp.Value)
                {
                    MultipleChartsPictureBox.Visible = false;
                }
                else
                {
                    MultipleChartsPictureBox.Visible = true;
                }
            }
        }
        #endregion

        #endregion
    }
}
