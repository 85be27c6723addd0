/*
 * Builds the "Plots and Results" settings page of the ARIMA forecasting task and ties each setting
 * to the task's saved state. InitializeComponent creates a nested tree of group boxes, check
 * boxes, a numeric spinner, a label, a dataset selector and two picture boxes, and reads their
 * layout, text and visibility from the class's resource file. UpdateControlProperties then links
 * each smart control to a named entry in Model.State.Properties, and links the dataset selector to
 * the "OutForecasts" output dataset. The two picture boxes only show images from resources and are
 * not linked to any state.
 */
using System.Text;
using System.Windows.Forms;

namespace GARRETRA.EG.Tasks.ARIMAForecasting
{
	public class ForecastingPlotsAndResultsPanel : GARRETRA.EG.Tasks.TaskSDK.TaskPanel
	{
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox IncludeActualAndOneStepGarretraCheckBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel IntervalsToShowGarretraLabel;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown IntervalsToShowGarretraNumericUpDown;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox ForecastDataGarretraCheckedGroupBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox SaveForecastsGarretraCheckedGroupBox;
		/// <summary>
		/// Unlike the other smart controls, this selector is bound through its Dataset rather than
		/// a Property; see UpdateControlProperties.
		/// </summary>
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector ForecastsDatasetSel;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox ShowForecastDataPlotGarretraCheckBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox ForecastDataPlotOptionsGarretraPlainGroupBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox ConfidenceLimitsOfForecastsGarretraCheckBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox ConfidenceLimitsOfPredictionsGarretraCheckBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox ForecastingPlotsGarretraPlainGroupBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox ResidualsPlotGarretraCheckedGroupBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox ShowResidualsPlotGarretraCheckBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox SuppressDisplayedForecastingOutputGarretraCheckBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox LimitIntervalsOfActualDataShownGarretraCheckedGroupBox;
		/// <summary>
		/// Holds an image loaded from resources and has no binding to task state.
		/// </summary>
		private PictureBox ForcastPlotPictureBox;
		private PictureBox ResidualsPictureBox;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
/// <summary>
/// Creates a new instance of <see cref="ForecastingPlotsAndResultsPanel"/>.
/// </summary>
		public ForecastingPlotsAndResultsPanel()
		{
			//
            // Required for Windows Form Designer support.
            //
            InitializeComponent();

            // Runs after InitializeComponent, so this localized string replaces the Title that
            // InitializeComponent loaded from resources.
            Title = base.TaskString("Title.PlotsAndResults");
		}

/// <summary>
/// Clean up any resources being used.
/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit Dispose call passes true, so the designer container is released
			// only then and not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs on both paths so the TaskPanel base can release its own resources.
			base.Dispose( disposing );
		}

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ForecastingPlotsAndResultsPanel));
			this.ForecastingPlotsGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.ForecastDataGarretraCheckedGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
			this.ForcastPlotPictureBox = new System.Windows.Forms.PictureBox();
			this.ShowForecastDataPlotGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.ForecastDataPlotOptionsGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.ConfidenceLimitsOfPredictionsGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.IncludeActualAndOneStepGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.ConfidenceLimitsOfForecastsGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.ResidualsPlotGarretraCheckedGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
			this.ResidualsPictureBox = new System.Windows.Forms.PictureBox();
			this.ShowResidualsPlotGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
			this.IntervalsToShowGarretraNumericUpDown = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown();
			this.IntervalsToShowGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.SaveForecastsGarretraCheckedGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
			this.ForecastsDatasetSel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector();
			this.SuppressDisplayedForecastingOutputGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.ForecastingPlotsGarretraPlainGroupBox.SuspendLayout();
			this.ForecastDataGarretraCheckedGroupBox.SuspendLayout();
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.SuspendLayout();
			this.ResidualsPlotGarretraCheckedGroupBox.SuspendLayout();
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.SuspendLayout();
			this.SaveForecastsGarretraCheckedGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// ForecastingPlotsGarretraPlainGroupBox
			// 
			this.ForecastingPlotsGarretraPlainGroupBox.AccessibleDescription = resources.GetString("ForecastingPlotsGarretraPlainGroupBox.AccessibleDescription");
			this.ForecastingPlotsGarretraPlainGroupBox.AccessibleName = resources.GetString("ForecastingPlotsGarretraPlainGroupBox.AccessibleName");
			this.ForecastingPlotsGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ForecastingPlotsGarretraPlainGroupBox.Anchor")));
			this.ForecastingPlotsGarretraPlainGroupBox.AutoEnableDisable = false;
			this.ForecastingPlotsGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("ForecastingPlotsGarretraPlainGroupBox.AutoScroll")));
			this.ForecastingPlotsGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ForecastingPlotsGarretraPlainGroupBox.AutoScrollMargin")));
			this.ForecastingPlotsGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ForecastingPlotsGarretraPlainGroupBox.AutoScrollMinSize")));
			this.ForecastingPlotsGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ForecastingPlotsGarretraPlainGroupBox.BackgroundImage")));
			this.ForecastingPlotsGarretraPlainGroupBox.Checked = true;
			this.ForecastingPlotsGarretraPlainGroupBox.Controls.Add(this.ForecastDataGarretraCheckedGroupBox);
			this.ForecastingPlotsGarretraPlainGroupBox.Controls.Add(this.ResidualsPlotGarretraCheckedGroupBox);
			this.ForecastingPlotsGarretraPlainGroupBox.Controls.Add(this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox);
			this.ForecastingPlotsGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ForecastingPlotsGarretraPlainGroupBox.Dock")));
			this.ForecastingPlotsGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("ForecastingPlotsGarretraPlainGroupBox.Enabled")));
			this.ForecastingPlotsGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("ForecastingPlotsGarretraPlainGroupBox.Font")));
			this.ForecastingPlotsGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ForecastingPlotsGarretraPlainGroupBox.ImeMode")));
			this.ForecastingPlotsGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("ForecastingPlotsGarretraPlainGroupBox.Location")));
			this.ForecastingPlotsGarretraPlainGroupBox.Name = "ForecastingPlotsGarretraPlainGroupBox";
			this.ForecastingPlotsGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ForecastingPlotsGarretraPlainGroupBox.RightToLeft")));
			this.ForecastingPlotsGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("ForecastingPlotsGarretraPlainGroupBox.Size")));
			this.ForecastingPlotsGarretraPlainGroupBox.SubLabel = resources.GetString("ForecastingPlotsGarretraPlainGroupBox.SubLabel");
			this.ForecastingPlotsGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("ForecastingPlotsGarretraPlainGroupBox.TabIndex")));
			this.ForecastingPlotsGarretraPlainGroupBox.Text = resources.GetString("ForecastingPlotsGarretraPlainGroupBox.Text");
			this.ForecastingPlotsGarretraPlainGroupBox.ThemesEnabled = true;
			this.ForecastingPlotsGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("ForecastingPlotsGarretraPlainGroupBox.Visible")));
			// 
			// ForecastDataGarretraCheckedGroupBox
			// 
			this.ForecastDataGarretraCheckedGroupBox.AccessibleDescription = resources.GetString("ForecastDataGarretraCheckedGroupBox.AccessibleDescription");
			this.ForecastDataGarretraCheckedGroupBox.AccessibleName = resources.GetString("ForecastDataGarretraCheckedGroupBox.AccessibleName");
			this.ForecastDataGarretraCheckedGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ForecastDataGarretraCheckedGroupBox.Anchor")));
			this.ForecastDataGarretraCheckedGroupBox.AutoEnableDisable = false;
			this.ForecastDataGarretraCheckedGroupBox.AutoScroll = ((bool)(resources.GetObject("ForecastDataGarretraCheckedGroupBox.AutoScroll")));
			this.ForecastDataGarretraCheckedGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ForecastDataGarretraCheckedGroupBox.AutoScrollMargin")));
			this.ForecastDataGarretraCheckedGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ForecastDataGarretraCheckedGroupBox.AutoScrollMinSize")));
			this.ForecastDataGarretraCheckedGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ForecastDataGarretraCheckedGroupBox.BackgroundImage")));
			this.ForecastDataGarretraCheckedGroupBox.Checked = true;
			this.ForecastDataGarretraCheckedGroupBox.Controls.Add(this.ForcastPlotPictureBox);
			this.ForecastDataGarretraCheckedGroupBox.Controls.Add(this.ShowForecastDataPlotGarretraCheckBox);
			this.ForecastDataGarretraCheckedGroupBox.Controls.Add(this.ForecastDataPlotOptionsGarretraPlainGroupBox);
			this.ForecastDataGarretraCheckedGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ForecastDataGarretraCheckedGroupBox.Dock")));
			this.ForecastDataGarretraCheckedGroupBox.Enabled = ((bool)(resources.GetObject("ForecastDataGarretraCheckedGroupBox.Enabled")));
			this.ForecastDataGarretraCheckedGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("ForecastDataGarretraCheckedGroupBox.Font")));
			this.ForecastDataGarretraCheckedGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ForecastDataGarretraCheckedGroupBox.ImeMode")));
			this.ForecastDataGarretraCheckedGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("ForecastDataGarretraCheckedGroupBox.Location")));
			this.ForecastDataGarretraCheckedGroupBox.Name = "ForecastDataGarretraCheckedGroupBox";
			this.ForecastDataGarretraCheckedGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ForecastDataGarretraCheckedGroupBox.RightToLeft")));
			this.ForecastDataGarretraCheckedGroupBox.ShowCheckbox = false;
			this.ForecastDataGarretraCheckedGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("ForecastDataGarretraCheckedGroupBox.Size")));
			this.ForecastDataGarretraCheckedGroupBox.SubLabel = resources.GetString("ForecastDataGarretraCheckedGroupBox.SubLabel");
			this.ForecastDataGarretraCheckedGroupBox.TabIndex = ((int)(resources.GetObject("ForecastDataGarretraCheckedGroupBox.TabIndex")));
			this.ForecastDataGarretraCheckedGroupBox.Text = resources.GetString("ForecastDataGarretraCheckedGroupBox.Text");
			this.ForecastDataGarretraCheckedGroupBox.ThemesEnabled = true;
			this.ForecastDataGarretraCheckedGroupBox.Visible = ((bool)(resources.GetObject("ForecastDataGarretraCheckedGroupBox.Visible")));
			// 
			// ForcastPlotPictureBox
			// 
			this.ForcastPlotPictureBox.AccessibleDescription = resources.GetString("ForcastPlotPictureBox.AccessibleDescription");
			this.ForcastPlotPictureBox.AccessibleName = resources.GetString("ForcastPlotPictureBox.AccessibleName");
			this.ForcastPlotPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ForcastPlotPictureBox.Anchor")));
			this.ForcastPlotPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ForcastPlotPictureBox.BackgroundImage")));
			this.ForcastPlotPictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ForcastPlotPictureBox.Dock")));
			this.ForcastPlotPictureBox.Enabled = ((bool)(resources.GetObject("ForcastPlotPictureBox.Enabled")));
			this.ForcastPlotPictureBox.Font = ((System.Drawing.Font)(resources.GetObject("ForcastPlotPictureBox.Font")));
			this.ForcastPlotPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ForcastPlotPictureBox.Image")));
			this.ForcastPlotPictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ForcastPlotPictureBox.ImeMode")));
			this.ForcastPlotPictureBox.Location = ((System.Drawing.Point)(resources.GetObject("ForcastPlotPictureBox.Location")));
			this.ForcastPlotPictureBox.Name = "ForcastPlotPictureBox";
			this.ForcastPlotPictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ForcastPlotPictureBox.RightToLeft")));
			this.ForcastPlotPictureBox.Size = ((System.Drawing.Size)(resources.GetObject("ForcastPlotPictureBox.Size")));
			this.ForcastPlotPictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("ForcastPlotPictureBox.SizeMode")));
			this.ForcastPlotPictureBox.TabIndex = ((int)(resources.GetObject("ForcastPlotPictureBox.TabIndex")));
			this.ForcastPlotPictureBox.TabStop = false;
			this.ForcastPlotPictureBox.Text = resources.GetString("ForcastPlotPictureBox.Text");
			this.ForcastPlotPictureBox.Visible = ((bool)(resources.GetObject("ForcastPlotPictureBox.Visible")));
			// 
			// ShowForecastDataPlotGarretraCheckBox
			// 
			this.ShowForecastDataPlotGarretraCheckBox.AccessibleDescription = resources.GetString("ShowForecastDataPlotGarretraCheckBox.AccessibleDescription");
			this.ShowForecastDataPlotGarretraCheckBox.AccessibleName = resources.GetString("ShowForecastDataPlotGarretraCheckBox.AccessibleName");
			this.ShowForecastDataPlotGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ShowForecastDataPlotGarretraCheckBox.Anchor")));
			this.ShowForecastDataPlotGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("ShowForecastDataPlotGarretraCheckBox.AutoScroll")));
			this.ShowForecastDataPlotGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ShowForecastDataPlotGarretraCheckBox.AutoScrollMargin")));
			this.ShowForecastDataPlotGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ShowForecastDataPlotGarretraCheckBox.AutoScrollMinSize")));
			this.ShowForecastDataPlotGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ShowForecastDataPlotGarretraCheckBox.BackgroundImage")));
			this.ShowForecastDataPlotGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ShowForecastDataPlotGarretraCheckBox.Dock")));
			this.ShowForecastDataPlotGarretraCheckBox.Enabled = ((bool)(resources.GetObject("ShowForecastDataPlotGarretraCheckBox.Enabled")));
			this.ShowForecastDataPlotGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("ShowForecastDataPlotGarretraCheckBox.Font")));
			this.ShowForecastDataPlotGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ShowForecastDataPlotGarretraCheckBox.ImeMode")));
			this.ShowForecastDataPlotGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("ShowForecastDataPlotGarretraCheckBox.Location")));
			this.ShowForecastDataPlotGarretraCheckBox.Name = "ShowForecastDataPlotGarretraCheckBox";
			this.ShowForecastDataPlotGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ShowForecastDataPlotGarretraCheckBox.RightToLeft")));
			this.ShowForecastDataPlotGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("ShowForecastDataPlotGarretraCheckBox.Size")));
			this.ShowForecastDataPlotGarretraCheckBox.TabIndex = ((int)(resources.GetObject("ShowForecastDataPlotGarretraCheckBox.TabIndex")));
			this.ShowForecastDataPlotGarretraCheckBox.Text = resources.GetString("ShowForecastDataPlotGarretraCheckBox.Text");
			this.ShowForecastDataPlotGarretraCheckBox.UsePropertyText = false;
			this.ShowForecastDataPlotGarretraCheckBox.Visible = ((bool)(resources.GetObject("ShowForecastDataPlotGarretraCheckBox.Visible")));
			// 
			// ForecastDataPlotOptionsGarretraPlainGroupBox
			// 
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.AccessibleDescription = resources.GetString("ForecastDataPlotOptionsGarretraPlainGroupBox.AccessibleDescription");
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.AccessibleName = resources.GetString("ForecastDataPlotOptionsGarretraPlainGroupBox.AccessibleName");
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ForecastDataPlotOptionsGarretraPlainGroupBox.Anchor")));
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.AutoEnableDisable = false;
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("ForecastDataPlotOptionsGarretraPlainGroupBox.AutoScroll")));
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ForecastDataPlotOptionsGarretraPlainGroupBox.AutoScrollMargin")));
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ForecastDataPlotOptionsGarretraPlainGroupBox.AutoScrollMinSize")));
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ForecastDataPlotOptionsGarretraPlainGroupBox.BackgroundImage")));
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.Checked = true;
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.Controls.Add(this.ConfidenceLimitsOfPredictionsGarretraCheckBox);
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.Controls.Add(this.IncludeActualAndOneStepGarretraCheckBox);
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.Controls.Add(this.ConfidenceLimitsOfForecastsGarretraCheckBox);
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ForecastDataPlotOptionsGarretraPlainGroupBox.Dock")));
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("ForecastDataPlotOptionsGarretraPlainGroupBox.Enabled")));
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("ForecastDataPlotOptionsGarretraPlainGroupBox.Font")));
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ForecastDataPlotOptionsGarretraPlainGroupBox.ImeMode")));
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("ForecastDataPlotOptionsGarretraPlainGroupBox.Location")));
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.Name = "ForecastDataPlotOptionsGarretraPlainGroupBox";
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ForecastDataPlotOptionsGarretraPlainGroupBox.RightToLeft")));
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("ForecastDataPlotOptionsGarretraPlainGroupBox.Size")));
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.SubLabel = resources.GetString("ForecastDataPlotOptionsGarretraPlainGroupBox.SubLabel");
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("ForecastDataPlotOptionsGarretraPlainGroupBox.TabIndex")));
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.Text = resources.GetString("ForecastDataPlotOptionsGarretraPlainGroupBox.Text");
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.ThemesEnabled = true;
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("ForecastDataPlotOptionsGarretraPlainGroupBox.Visible")));
			// 
			// ConfidenceLimitsOfPredictionsGarretraCheckBox
			// 
			this.ConfidenceLimitsOfPredictionsGarretraCheckBox.AccessibleDescription = resources.GetString("ConfidenceLimitsOfPredictionsGarretraCheckBox.AccessibleDescription");
			this.ConfidenceLimitsOfPredictionsGarretraCheckBox.AccessibleName = resources.GetString("ConfidenceLimitsOfPredictionsGarretraCheckBox.AccessibleName");
			this.ConfidenceLimitsOfPredictionsGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ConfidenceLimitsOfPredictionsGarretraCheckBox.Anchor")));
			this.ConfidenceLimitsOfPredictionsGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("ConfidenceLimitsOfPredictionsGarretraCheckBox.AutoScroll")));
			this.ConfidenceLimitsOfPredictionsGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ConfidenceLimitsOfPredictionsGarretraCheckBox.AutoScrollMargin")));
			this.ConfidenceLimitsOfPredictionsGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ConfidenceLimitsOfPredictionsGarretraCheckBox.AutoScrollMinSize")));
			this.ConfidenceLimitsOfPredictionsGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ConfidenceLimitsOfPredictionsGarretraCheckBox.BackgroundImage")));
			this.ConfidenceLimitsOfPredictionsGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ConfidenceLimitsOfPredictionsGarretraCheckBox.Dock")));
			this.ConfidenceLimitsOfPredictionsGarretraCheckBox.Enabled = ((bool)(resources.GetObject("ConfidenceLimitsOfPredictionsGarretraCheckBox.Enabled")));
			this.ConfidenceLimitsOfPredictionsGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("ConfidenceLimitsOfPredictionsGarretraCheckBox.Font")));
			this.ConfidenceLimitsOfPredictionsGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ConfidenceLimitsOfPredictionsGarretraCheckBox.ImeMode")));
			this.ConfidenceLimitsOfPredictionsGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("ConfidenceLimitsOfPredictionsGarretraCheckBox.Location")));
			this.ConfidenceLimitsOfPredictionsGarretraCheckBox.Name = "ConfidenceLimitsOfPredictionsGarretraCheckBox";
			this.ConfidenceLimitsOfPredictionsGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ConfidenceLimitsOfPredictionsGarretraCheckBox.RightToLeft")));
			this.ConfidenceLimitsOfPredictionsGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("ConfidenceLimitsOfPredictionsGarretraCheckBox.Size")));
			this.ConfidenceLimitsOfPredictionsGarretraCheckBox.TabIndex = ((int)(resources.GetObject("ConfidenceLimitsOfPredictionsGarretraCheckBox.TabIndex")));
			this.ConfidenceLimitsOfPredictionsGarretraCheckBox.Text = resources.GetString("ConfidenceLimitsOfPredictionsGarretraCheckBox.Text");
			this.ConfidenceLimitsOfPredictionsGarretraCheckBox.Visible = ((bool)(resources.GetObject("ConfidenceLimitsOfPredictionsGarretraCheckBox.Visible")));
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
			// ConfidenceLimitsOfForecastsGarretraCheckBox
			// 
			this.ConfidenceLimitsOfForecastsGarretraCheckBox.AccessibleDescription = resources.GetString("ConfidenceLimitsOfForecastsGarretraCheckBox.AccessibleDescription");
			this.ConfidenceLimitsOfForecastsGarretraCheckBox.AccessibleName = resources.GetString("ConfidenceLimitsOfForecastsGarretraCheckBox.AccessibleName");
			this.ConfidenceLimitsOfForecastsGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ConfidenceLimitsOfForecastsGarretraCheckBox.Anchor")));
			this.ConfidenceLimitsOfForecastsGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("ConfidenceLimitsOfForecastsGarretraCheckBox.AutoScroll")));
			this.ConfidenceLimitsOfForecastsGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ConfidenceLimitsOfForecastsGarretraCheckBox.AutoScrollMargin")));
			this.ConfidenceLimitsOfForecastsGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ConfidenceLimitsOfForecastsGarretraCheckBox.AutoScrollMinSize")));
			this.ConfidenceLimitsOfForecastsGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ConfidenceLimitsOfForecastsGarretraCheckBox.BackgroundImage")));
			this.ConfidenceLimitsOfForecastsGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ConfidenceLimitsOfForecastsGarretraCheckBox.Dock")));
			this.ConfidenceLimitsOfForecastsGarretraCheckBox.Enabled = ((bool)(resources.GetObject("ConfidenceLimitsOfForecastsGarretraCheckBox.Enabled")));
			this.ConfidenceLimitsOfForecastsGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("ConfidenceLimitsOfForecastsGarretraCheckBox.Font")));
			this.ConfidenceLimitsOfForecastsGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ConfidenceLimitsOfForecastsGarretraCheckBox.ImeMode")));
			this.ConfidenceLimitsOfForecastsGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("ConfidenceLimitsOfForecastsGarretraCheckBox.Location")));
			this.ConfidenceLimitsOfForecastsGarretraCheckBox.Name = "ConfidenceLimitsOfForecastsGarretraCheckBox";
			this.ConfidenceLimitsOfForecastsGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ConfidenceLimitsOfForecastsGarretraCheckBox.RightToLeft")));
			this.ConfidenceLimitsOfForecastsGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("ConfidenceLimitsOfForecastsGarretraCheckBox.Size")));
			this.ConfidenceLimitsOfForecastsGarretraCheckBox.TabIndex = ((int)(resources.GetObject("ConfidenceLimitsOfForecastsGarretraCheckBox.TabIndex")));
			this.ConfidenceLimitsOfForecastsGarretraCheckBox.Text = resources.GetString("ConfidenceLimitsOfForecastsGarretraCheckBox.Text");
			this.ConfidenceLimitsOfForecastsGarretraCheckBox.UsePropertyText = false;
			this.ConfidenceLimitsOfForecastsGarretraCheckBox.Visible = ((bool)(resources.GetObject("ConfidenceLimitsOfForecastsGarretraCheckBox.Visible")));
			// 
			// ResidualsPlotGarretraCheckedGroupBox
			// 
			this.ResidualsPlotGarretraCheckedGroupBox.AccessibleDescription = resources.GetString("ResidualsPlotGarretraCheckedGroupBox.AccessibleDescription");
			this.ResidualsPlotGarretraCheckedGroupBox.AccessibleName = resources.GetString("ResidualsPlotGarretraCheckedGroupBox.AccessibleName");
			this.ResidualsPlotGarretraCheckedGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ResidualsPlotGarretraCheckedGroupBox.Anchor")));
			this.ResidualsPlotGarretraCheckedGroupBox.AutoEnableDisable = false;
			this.ResidualsPlotGarretraCheckedGroupBox.AutoScroll = ((bool)(resources.GetObject("ResidualsPlotGarretraCheckedGroupBox.AutoScroll")));
			this.ResidualsPlotGarretraCheckedGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ResidualsPlotGarretraCheckedGroupBox.AutoScrollMargin")));
			this.ResidualsPlotGarretraCheckedGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ResidualsPlotGarretraCheckedGroupBox.AutoScrollMinSize")));
			this.ResidualsPlotGarretraCheckedGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ResidualsPlotGarretraCheckedGroupBox.BackgroundImage")));
			this.ResidualsPlotGarretraCheckedGroupBox.Checked = true;
			this.ResidualsPlotGarretraCheckedGroupBox.Controls.Add(this.ResidualsPictureBox);
			this.ResidualsPlotGarretraCheckedGroupBox.Controls.Add(this.ShowResidualsPlotGarretraCheckBox);
			this.ResidualsPlotGarretraCheckedGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ResidualsPlotGarretraCheckedGroupBox.Dock")));
			this.ResidualsPlotGarretraCheckedGroupBox.Enabled = ((bool)(resources.GetObject("ResidualsPlotGarretraCheckedGroupBox.Enabled")));
			this.ResidualsPlotGarretraCheckedGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("ResidualsPlotGarretraCheckedGroupBox.Font")));
			this.ResidualsPlotGarretraCheckedGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ResidualsPlotGarretraCheckedGroupBox.ImeMode")));
			this.ResidualsPlotGarretraCheckedGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("ResidualsPlotGarretraCheckedGroupBox.Location")));
			this.ResidualsPlotGarretraCheckedGroupBox.Name = "ResidualsPlotGarretraCheckedGroupBox";
			this.ResidualsPlotGarretraCheckedGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ResidualsPlotGarretraCheckedGroupBox.RightToLeft")));
			this.ResidualsPlotGarretraCheckedGroupBox.ShowCheckbox = false;
			this.ResidualsPlotGarretraCheckedGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("ResidualsPlotGarretraCheckedGroupBox.Size")));
			this.ResidualsPlotGarretraCheckedGroupBox.SubLabel = resources.GetString("ResidualsPlotGarretraCheckedGroupBox.SubLabel");
			this.ResidualsPlotGarretraCheckedGroupBox.TabIndex = ((int)(resources.GetObject("ResidualsPlotGarretraCheckedGroupBox.TabIndex")));
			this.ResidualsPlotGarretraCheckedGroupBox.Text = resources.GetString("ResidualsPlotGarretraCheckedGroupBox.Text");
			this.ResidualsPlotGarretraCheckedGroupBox.ThemesEnabled = true;
			this.ResidualsPlotGarretraCheckedGroupBox.Visible = ((bool)(resources.GetObject("ResidualsPlotGarretraCheckedGroupBox.Visible")));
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
			// ShowResidualsPlotGarretraCheckBox
			// 
			this.ShowResidualsPlotGarretraCheckBox.AccessibleDescription = resources.GetString("ShowResidualsPlotGarretraCheckBox.AccessibleDescription");
			this.ShowResidualsPlotGarretraCheckBox.AccessibleName = resources.GetString("ShowResidualsPlotGarretraCheckBox.AccessibleName");
			this.ShowResidualsPlotGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ShowResidualsPlotGarretraCheckBox.Anchor")));
			this.ShowResidualsPlotGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("ShowResidualsPlotGarretraCheckBox.AutoScroll")));
			this.ShowResidualsPlotGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ShowResidualsPlotGarretraCheckBox.AutoScrollMargin")));
			this.ShowResidualsPlotGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ShowResidualsPlotGarretraCheckBox.AutoScrollMinSize")));
			this.ShowResidualsPlotGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ShowResidualsPlotGarretraCheckBox.BackgroundImage")));
			this.ShowResidualsPlotGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ShowResidualsPlotGarretraCheckBox.Dock")));
			this.ShowResidualsPlotGarretraCheckBox.Enabled = ((bool)(resources.GetObject("ShowResidualsPlotGarretraCheckBox.Enabled")));
			this.ShowResidualsPlotGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("ShowResidualsPlotGarretraCheckBox.Font")));
			this.ShowResidualsPlotGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ShowResidualsPlotGarretraCheckBox.ImeMode")));
			this.ShowResidualsPlotGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("ShowResidualsPlotGarretraCheckBox.Location")));
			this.ShowResidualsPlotGarretraCheckBox.Name = "ShowResidualsPlotGarretraCheckBox";
			this.ShowResidualsPlotGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ShowResidualsPlotGarretraCheckBox.RightToLeft")));
			this.ShowResidualsPlotGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("ShowResidualsPlotGarretraCheckBox.Size")));
			this.ShowResidualsPlotGarretraCheckBox.TabIndex = ((int)(resources.GetObject("ShowResidualsPlotGarretraCheckBox.TabIndex")));
			this.ShowResidualsPlotGarretraCheckBox.Text = resources.GetString("ShowResidualsPlotGarretraCheckBox.Text");
			this.ShowResidualsPlotGarretraCheckBox.Visible = ((bool)(resources.GetObject("ShowResidualsPlotGarretraCheckBox.Visible")));
			// 
			// LimitIntervalsOfActualDataShownGarretraCheckedGroupBox
			// 
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.AccessibleDescription = resources.GetString("LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.AccessibleDescription");
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.AccessibleName = resources.GetString("LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.AccessibleName");
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.Anchor")));
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.AutoEnableDisable = false;
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.AutoScroll = ((bool)(resources.GetObject("LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.AutoScroll")));
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.AutoScrollMargin")));
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.AutoScrollMinSize")));
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.BackgroundImage")));
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.Checked = true;
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.Controls.Add(this.IntervalsToShowGarretraNumericUpDown);
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.Controls.Add(this.IntervalsToShowGarretraLabel);
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.Dock")));
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.Enabled = ((bool)(resources.GetObject("LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.Enabled")));
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.Font")));
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.ImeMode")));
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.Location")));
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.Name = "LimitIntervalsOfActualDataShownGarretraCheckedGroupBox";
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.RightToLeft")));
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.Size")));
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.SubLabel = resources.GetString("LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.SubLabel");
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.TabIndex = ((int)(resources.GetObject("LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.TabIndex")));
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.Text = resources.GetString("LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.Text");
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.ThemesEnabled = true;
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.Visible = ((bool)(resources.GetObject("LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.Visible")));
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
			// SaveForecastsGarretraCheckedGroupBox
			// 
			this.SaveForecastsGarretraCheckedGroupBox.AccessibleDescription = resources.GetString("SaveForecastsGarretraCheckedGroupBox.AccessibleDescription");
			this.SaveForecastsGarretraCheckedGroupBox.AccessibleName = resources.GetString("SaveForecastsGarretraCheckedGroupBox.AccessibleName");
			this.SaveForecastsGarretraCheckedGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SaveForecastsGarretraCheckedGroupBox.Anchor")));
			this.SaveForecastsGarretraCheckedGroupBox.AutoEnableDisable = false;
			this.SaveForecastsGarretraCheckedGroupBox.AutoScroll = ((bool)(resources.GetObject("SaveForecastsGarretraCheckedGroupBox.AutoScroll")));
			this.SaveForecastsGarretraCheckedGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SaveForecastsGarretraCheckedGroupBox.AutoScrollMargin")));
			this.SaveForecastsGarretraCheckedGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SaveForecastsGarretraCheckedGroupBox.AutoScrollMinSize")));
			this.SaveForecastsGarretraCheckedGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SaveForecastsGarretraCheckedGroupBox.BackgroundImage")));
			this.SaveForecastsGarretraCheckedGroupBox.Checked = true;
			this.SaveForecastsGarretraCheckedGroupBox.Controls.Add(this.ForecastsDatasetSel);
			this.SaveForecastsGarretraCheckedGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SaveForecastsGarretraCheckedGroupBox.Dock")));
			this.SaveForecastsGarretraCheckedGroupBox.Enabled = ((bool)(resources.GetObject("SaveForecastsGarretraCheckedGroupBox.Enabled")));
			this.SaveForecastsGarretraCheckedGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("SaveForecastsGarretraCheckedGroupBox.Font")));
			this.SaveForecastsGarretraCheckedGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SaveForecastsGarretraCheckedGroupBox.ImeMode")));
			this.SaveForecastsGarretraCheckedGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("SaveForecastsGarretraCheckedGroupBox.Location")));
			this.SaveForecastsGarretraCheckedGroupBox.Name = "SaveForecastsGarretraCheckedGroupBox";
			this.SaveForecastsGarretraCheckedGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SaveForecastsGarretraCheckedGroupBox.RightToLeft")));
			this.SaveForecastsGarretraCheckedGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("SaveForecastsGarretraCheckedGroupBox.Size")));
			this.SaveForecastsGarretraCheckedGroupBox.SubLabel = resources.GetString("SaveForecastsGarretraCheckedGroupBox.SubLabel");
			this.SaveForecastsGarretraCheckedGroupBox.TabIndex = ((int)(resources.GetObject("SaveForecastsGarretraCheckedGroupBox.TabIndex")));
			this.SaveForecastsGarretraCheckedGroupBox.Text = resources.GetString("SaveForecastsGarretraCheckedGroupBox.Text");
			this.SaveForecastsGarretraCheckedGroupBox.ThemesEnabled = true;
			this.SaveForecastsGarretraCheckedGroupBox.Visible = ((bool)(resources.GetObject("SaveForecastsGarretraCheckedGroupBox.Visible")));
			// 
			// ForecastsDatasetSel
			// 
			this.ForecastsDatasetSel.AccessibleDescription = resources.GetString("ForecastsDatasetSel.AccessibleDescription");
			this.ForecastsDatasetSel.AccessibleName = resources.GetString("ForecastsDatasetSel.AccessibleName");
			this.ForecastsDatasetSel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ForecastsDatasetSel.Anchor")));
			this.ForecastsDatasetSel.AutoScroll = ((bool)(resources.GetObject("ForecastsDatasetSel.AutoScroll")));
			this.ForecastsDatasetSel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ForecastsDatasetSel.AutoScrollMargin")));
			this.ForecastsDatasetSel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ForecastsDatasetSel.AutoScrollMinSize")));
			this.ForecastsDatasetSel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ForecastsDatasetSel.BackgroundImage")));
			this.ForecastsDatasetSel.BrowseButtonText = resources.GetString("ForecastsDatasetSel.BrowseButtonText");
			this.ForecastsDatasetSel.Dataset = null;
			this.ForecastsDatasetSel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ForecastsDatasetSel.Dock")));
			this.ForecastsDatasetSel.Enabled = ((bool)(resources.GetObject("ForecastsDatasetSel.Enabled")));
			this.ForecastsDatasetSel.Font = ((System.Drawing.Font)(resources.GetObject("ForecastsDatasetSel.Font")));
			this.ForecastsDatasetSel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ForecastsDatasetSel.ImeMode")));
			this.ForecastsDatasetSel.Location = ((System.Drawing.Point)(resources.GetObject("ForecastsDatasetSel.Location")));
			this.ForecastsDatasetSel.Name = "ForecastsDatasetSel";
			this.ForecastsDatasetSel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ForecastsDatasetSel.RightToLeft")));
			this.ForecastsDatasetSel.Size = ((System.Drawing.Size)(resources.GetObject("ForecastsDatasetSel.Size")));
			this.ForecastsDatasetSel.TabIndex = ((int)(resources.GetObject("ForecastsDatasetSel.TabIndex")));
			this.ForecastsDatasetSel.Visible = ((bool)(resources.GetObject("ForecastsDatasetSel.Visible")));
			// 
			// SuppressDisplayedForecastingOutputGarretraCheckBox
			// 
			this.SuppressDisplayedForecastingOutputGarretraCheckBox.AccessibleDescription = resources.GetString("SuppressDisplayedForecastingOutputGarretraCheckBox.AccessibleDescription");
			this.SuppressDisplayedForecastingOutputGarretraCheckBox.AccessibleName = resources.GetString("SuppressDisplayedForecastingOutputGarretraCheckBox.AccessibleName");
			this.SuppressDisplayedForecastingOutputGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SuppressDisplayedForecastingOutputGarretraCheckBox.Anchor")));
			this.SuppressDisplayedForecastingOutputGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("SuppressDisplayedForecastingOutputGarretraCheckBox.AutoScroll")));
			this.SuppressDisplayedForecastingOutputGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SuppressDisplayedForecastingOutputGarretraCheckBox.AutoScrollMargin")));
			this.SuppressDisplayedForecastingOutputGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SuppressDisplayedForecastingOutputGarretraCheckBox.AutoScrollMinSize")));
			this.SuppressDisplayedForecastingOutputGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SuppressDisplayedForecastingOutputGarretraCheckBox.BackgroundImage")));
			this.SuppressDisplayedForecastingOutputGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SuppressDisplayedForecastingOutputGarretraCheckBox.Dock")));
			this.SuppressDisplayedForecastingOutputGarretraCheckBox.Enabled = ((bool)(resources.GetObject("SuppressDisplayedForecastingOutputGarretraCheckBox.Enabled")));
			this.SuppressDisplayedForecastingOutputGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("SuppressDisplayedForecastingOutputGarretraCheckBox.Font")));
			this.SuppressDisplayedForecastingOutputGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SuppressDisplayedForecastingOutputGarretraCheckBox.ImeMode")));
			this.SuppressDisplayedForecastingOutputGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("SuppressDisplayedForecastingOutputGarretraCheckBox.Location")));
			this.SuppressDisplayedForecastingOutputGarretraCheckBox.Name = "SuppressDisplayedForecastingOutputGarretraCheckBox";
			this.SuppressDisplayedForecastingOutputGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SuppressDisplayedForecastingOutputGarretraCheckBox.RightToLeft")));
			this.SuppressDisplayedForecastingOutputGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("SuppressDisplayedForecastingOutputGarretraCheckBox.Size")));
			this.SuppressDisplayedForecastingOutputGarretraCheckBox.TabIndex = ((int)(resources.GetObject("SuppressDisplayedForecastingOutputGarretraCheckBox.TabIndex")));
			this.SuppressDisplayedForecastingOutputGarretraCheckBox.Text = resources.GetString("SuppressDisplayedForecastingOutputGarretraCheckBox.Text");
			this.SuppressDisplayedForecastingOutputGarretraCheckBox.Visible = ((bool)(resources.GetObject("SuppressDisplayedForecastingOutputGarretraCheckBox.Visible")));
			// 
			// $this
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.ForecastingPlotsGarretraPlainGroupBox);
			this.Controls.Add(this.SaveForecastsGarretraCheckedGroupBox);
			this.Controls.Add(this.SuppressDisplayedForecastingOutputGarretraCheckBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ForecastingPlotsAndResultsPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.ForecastingPlotsGarretraPlainGroupBox.ResumeLayout(false);
			this.ForecastDataGarretraCheckedGroupBox.ResumeLayout(false);
			this.ForecastDataPlotOptionsGarretraPlainGroupBox.ResumeLayout(false);
			this.ResidualsPlotGarretraCheckedGroupBox.ResumeLayout(false);
			this.LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.ResumeLayout(false);
			this.SaveForecastsGarretraCheckedGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code

		/// <summary>
		/// Each key here must name an entry in the state's property collection. A non-null entry
		/// that is not a TaskStateObject makes its cast throw InvalidCastException.
		/// </summary>
		protected override void UpdateControlProperties()
		{
			GARRETRA.EG.Tasks.TaskSDK.PropertyCollection properties = Model.State.Properties;
			// Group boxes are bound as well, so their Checked state can come from the task state.
			ForecastingPlotsGarretraPlainGroupBox.Property = (GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)properties["Properties_ForecastingPlotsGarretraPlainGroupBox"];
			ShowForecastDataPlotGarretraCheckBox.Property = (GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)properties["Properties_ShowForecastDataPlot"];
			ForecastDataPlotOptionsGarretraPlainGroupBox.Property = (GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)properties["Properties_ForecastDataPlotOptionsGarretraPlainGroupBox"];
			IncludeActualAndOneStepGarretraCheckBox.Property = (GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)properties["Properties_IncludeActualAndOneStep"];
			ConfidenceLimitsOfForecastsGarretraCheckBox.Property = (GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)properties["Properties_ConfidenceLimitsOfForecasts"];
			ConfidenceLimitsOfPredictionsGarretraCheckBox.Property = (GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)properties["Properties_ConfidenceLimitsOfPredictions"];
			ShowResidualsPlotGarretraCheckBox.Property = (GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)properties["Properties_ShowResidualsPlot"];
			// The limit group box and the spinner and label inside it have separate bindings, so
			// each keeps its own state entry.
			LimitIntervalsOfActualDataShownGarretraCheckedGroupBox.Property = (GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)properties["Properties_LimitActualDataShown"];
			IntervalsToShowGarretraNumericUpDown.Property = (GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)properties["Properties_IntervalsToShow"];
			// The label also gets a property, unlike a plain WinForms label.
			IntervalsToShowGarretraLabel.Property = (GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)properties["Properties_IntervalsToShowLabel"];
			SaveForecastsGarretraCheckedGroupBox.Property = (GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)properties["Properties_SaveForecasts"];
			// Points the selector at the task's output dataset entry instead of a property, so a
			// chosen dataset is stored as task output.
			ForecastsDatasetSel.Dataset = Model.State.OutputData["OutForecasts"];
			SuppressDisplayedForecastingOutputGarretraCheckBox.Property = (GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)properties["Properties_SuppressDisplayedForecastingOutput"];
		}
	}
}
