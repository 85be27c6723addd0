/*
 * Builds a results page for a task, with one checkbox and three checked group boxes that each hold
 * a dataset selector, all laid out from a resource file. After construction,
 * UpdateControlProperties links each control to the model's task state. Each group box is bound to
 * a property in State.Properties. The selector inside it is given a dataset from State.OutputData,
 * looked up by its own key.
 */
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.ARIMAForecasting
{
public class EstimationResultsPanel : TaskPanel
	{
    private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox SuppressDisplayedEstimationOutputGarretraCheckBox;
    /// <summary>
    /// Each checked group box contains exactly one dataset selector, added in InitializeComponent,
    /// and starts checked.
    /// </summary>
    private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox SaveParameterEstimatesGarretraCheckedGroupBox;
    private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox SaveDiagnosticStatisticsGarretraCheckedGroupBox;
    private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector ParameterEstimatesGarretraDatasetSel;
    private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector DiagnosticStatisticsGarretraDatasetSel;
    private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox SaveModelEstimatesGarretraCheckedGroupBox;
    private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector ModelEstimatesGarretraDatasetSel;
    private System.ComponentModel.IContainer components = null;

		#region Panel Constructor

		public EstimationResultsPanel()
		{
			// Required for Windows Form Designer support
			InitializeComponent();

      // This runs after InitializeComponent, so the task string replaces the resource title that
      // InitializeComponent assigned.
      base.Title = base.TaskString("Title.Results");
		}
		#endregion

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit dispose; base.Dispose runs in both
			// cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EstimationResultsPanel));
      this.SuppressDisplayedEstimationOutputGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
      this.SaveParameterEstimatesGarretraCheckedGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
      this.ParameterEstimatesGarretraDatasetSel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector();
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
      this.DiagnosticStatisticsGarretraDatasetSel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector();
      this.SaveModelEstimatesGarretraCheckedGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
      this.ModelEstimatesGarretraDatasetSel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector();
      this.SaveParameterEstimatesGarretraCheckedGroupBox.SuspendLayout();
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.SuspendLayout();
      this.SaveModelEstimatesGarretraCheckedGroupBox.SuspendLayout();
      this.SuspendLayout();
      // 
      // SuppressDisplayedEstimationOutputGarretraCheckBox
      // 
      this.SuppressDisplayedEstimationOutputGarretraCheckBox.AccessibleDescription = resources.GetString("SuppressDisplayedEstimationOutputGarretraCheckBox.AccessibleDescription");
      this.SuppressDisplayedEstimationOutputGarretraCheckBox.AccessibleName = resources.GetString("SuppressDisplayedEstimationOutputGarretraCheckBox.AccessibleName");
      this.SuppressDisplayedEstimationOutputGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SuppressDisplayedEstimationOutputGarretraCheckBox.Anchor")));
      this.SuppressDisplayedEstimationOutputGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("SuppressDisplayedEstimationOutputGarretraCheckBox.AutoScroll")));
      this.SuppressDisplayedEstimationOutputGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SuppressDisplayedEstimationOutputGarretraCheckBox.AutoScrollMargin")));
      this.SuppressDisplayedEstimationOutputGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SuppressDisplayedEstimationOutputGarretraCheckBox.AutoScrollMinSize")));
      this.SuppressDisplayedEstimationOutputGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SuppressDisplayedEstimationOutputGarretraCheckBox.BackgroundImage")));
      this.SuppressDisplayedEstimationOutputGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SuppressDisplayedEstimationOutputGarretraCheckBox.Dock")));
      this.SuppressDisplayedEstimationOutputGarretraCheckBox.Enabled = ((bool)(resources.GetObject("SuppressDisplayedEstimationOutputGarretraCheckBox.Enabled")));
      this.SuppressDisplayedEstimationOutputGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("SuppressDisplayedEstimationOutputGarretraCheckBox.Font")));
      this.SuppressDisplayedEstimationOutputGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SuppressDisplayedEstimationOutputGarretraCheckBox.ImeMode")));
      this.SuppressDisplayedEstimationOutputGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("SuppressDisplayedEstimationOutputGarretraCheckBox.Location")));
      this.SuppressDisplayedEstimationOutputGarretraCheckBox.Name = "SuppressDisplayedEstimationOutputGarretraCheckBox";
      this.SuppressDisplayedEstimationOutputGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SuppressDisplayedEstimationOutputGarretraCheckBox.RightToLeft")));
      this.SuppressDisplayedEstimationOutputGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("SuppressDisplayedEstimationOutputGarretraCheckBox.Size")));
      this.SuppressDisplayedEstimationOutputGarretraCheckBox.TabIndex = ((int)(resources.GetObject("SuppressDisplayedEstimationOutputGarretraCheckBox.TabIndex")));
      this.SuppressDisplayedEstimationOutputGarretraCheckBox.Text = resources.GetString("SuppressDisplayedEstimationOutputGarretraCheckBox.Text");
      this.SuppressDisplayedEstimationOutputGarretraCheckBox.Visible = ((bool)(resources.GetObject("SuppressDisplayedEstimationOutputGarretraCheckBox.Visible")));
      // 
      // SaveParameterEstimatesGarretraCheckedGroupBox
      // 
      this.SaveParameterEstimatesGarretraCheckedGroupBox.AccessibleDescription = resources.GetString("SaveParameterEstimatesGarretraCheckedGroupBox.AccessibleDescription");
      this.SaveParameterEstimatesGarretraCheckedGroupBox.AccessibleName = resources.GetString("SaveParameterEstimatesGarretraCheckedGroupBox.AccessibleName");
      this.SaveParameterEstimatesGarretraCheckedGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SaveParameterEstimatesGarretraCheckedGroupBox.Anchor")));
      this.SaveParameterEstimatesGarretraCheckedGroupBox.AutoEnableDisable = false;
      this.SaveParameterEstimatesGarretraCheckedGroupBox.AutoScroll = ((bool)(resources.GetObject("SaveParameterEstimatesGarretraCheckedGroupBox.AutoScroll")));
      this.SaveParameterEstimatesGarretraCheckedGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SaveParameterEstimatesGarretraCheckedGroupBox.AutoScrollMargin")));
      this.SaveParameterEstimatesGarretraCheckedGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SaveParameterEstimatesGarretraCheckedGroupBox.AutoScrollMinSize")));
      this.SaveParameterEstimatesGarretraCheckedGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SaveParameterEstimatesGarretraCheckedGroupBox.BackgroundImage")));
      this.SaveParameterEstimatesGarretraCheckedGroupBox.Checked = true;
      this.SaveParameterEstimatesGarretraCheckedGroupBox.Controls.Add(this.ParameterEstimatesGarretraDatasetSel);
      this.SaveParameterEstimatesGarretraCheckedGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SaveParameterEstimatesGarretraCheckedGroupBox.Dock")));
      this.SaveParameterEstimatesGarretraCheckedGroupBox.Enabled = ((bool)(resources.GetObject("SaveParameterEstimatesGarretraCheckedGroupBox.Enabled")));
      this.SaveParameterEstimatesGarretraCheckedGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("SaveParameterEstimatesGarretraCheckedGroupBox.Font")));
      this.SaveParameterEstimatesGarretraCheckedGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SaveParameterEstimatesGarretraCheckedGroupBox.ImeMode")));
      this.SaveParameterEstimatesGarretraCheckedGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("SaveParameterEstimatesGarretraCheckedGroupBox.Location")));
      this.SaveParameterEstimatesGarretraCheckedGroupBox.Name = "SaveParameterEstimatesGarretraCheckedGroupBox";
      this.SaveParameterEstimatesGarretraCheckedGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SaveParameterEstimatesGarretraCheckedGroupBox.RightToLeft")));
      this.SaveParameterEstimatesGarretraCheckedGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("SaveParameterEstimatesGarretraCheckedGroupBox.Size")));
      this.SaveParameterEstimatesGarretraCheckedGroupBox.SubLabel = resources.GetString("SaveParameterEstimatesGarretraCheckedGroupBox.SubLabel");
      this.SaveParameterEstimatesGarretraCheckedGroupBox.TabIndex = ((int)(resources.GetObject("SaveParameterEstimatesGarretraCheckedGroupBox.TabIndex")));
      this.SaveParameterEstimatesGarretraCheckedGroupBox.Text = resources.GetString("SaveParameterEstimatesGarretraCheckedGroupBox.Text");
      this.SaveParameterEstimatesGarretraCheckedGroupBox.ThemesEnabled = true;
      this.SaveParameterEstimatesGarretraCheckedGroupBox.Visible = ((bool)(resources.GetObject("SaveParameterEstimatesGarretraCheckedGroupBox.Visible")));
      // 
      // ParameterEstimatesGarretraDatasetSel
      // 
      this.ParameterEstimatesGarretraDatasetSel.AccessibleDescription = resources.GetString("ParameterEstimatesGarretraDatasetSel.AccessibleDescription");
      this.ParameterEstimatesGarretraDatasetSel.AccessibleName = resources.GetString("ParameterEstimatesGarretraDatasetSel.AccessibleName");
      this.ParameterEstimatesGarretraDatasetSel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ParameterEstimatesGarretraDatasetSel.Anchor")));
      this.ParameterEstimatesGarretraDatasetSel.AutoScroll = ((bool)(resources.GetObject("ParameterEstimatesGarretraDatasetSel.AutoScroll")));
      this.ParameterEstimatesGarretraDatasetSel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ParameterEstimatesGarretraDatasetSel.AutoScrollMargin")));
      this.ParameterEstimatesGarretraDatasetSel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ParameterEstimatesGarretraDatasetSel.AutoScrollMinSize")));
      this.ParameterEstimatesGarretraDatasetSel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ParameterEstimatesGarretraDatasetSel.BackgroundImage")));
      this.ParameterEstimatesGarretraDatasetSel.BrowseButtonText = resources.GetString("ParameterEstimatesGarretraDatasetSel.BrowseButtonText");
      this.ParameterEstimatesGarretraDatasetSel.Dataset = null;
      this.ParameterEstimatesGarretraDatasetSel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ParameterEstimatesGarretraDatasetSel.Dock")));
      this.ParameterEstimatesGarretraDatasetSel.Enabled = ((bool)(resources.GetObject("ParameterEstimatesGarretraDatasetSel.Enabled")));
      this.ParameterEstimatesGarretraDatasetSel.Font = ((System.Drawing.Font)(resources.GetObject("ParameterEstimatesGarretraDatasetSel.Font")));
      this.ParameterEstimatesGarretraDatasetSel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ParameterEstimatesGarretraDatasetSel.ImeMode")));
      this.ParameterEstimatesGarretraDatasetSel.Location = ((System.Drawing.Point)(resources.GetObject("ParameterEstimatesGarretraDatasetSel.Location")));
      this.ParameterEstimatesGarretraDatasetSel.Name = "ParameterEstimatesGarretraDatasetSel";
      this.ParameterEstimatesGarretraDatasetSel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ParameterEstimatesGarretraDatasetSel.RightToLeft")));
      this.ParameterEstimatesGarretraDatasetSel.Size = ((System.Drawing.Size)(resources.GetObject("ParameterEstimatesGarretraDatasetSel.Size")));
      this.ParameterEstimatesGarretraDatasetSel.TabIndex = ((int)(resources.GetObject("ParameterEstimatesGarretraDatasetSel.TabIndex")));
      this.ParameterEstimatesGarretraDatasetSel.Visible = ((bool)(resources.GetObject("ParameterEstimatesGarretraDatasetSel.Visible")));
      // 
      // SaveDiagnosticStatisticsGarretraCheckedGroupBox
      // 
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.AccessibleDescription = resources.GetString("SaveDiagnosticStatisticsGarretraCheckedGroupBox.AccessibleDescription");
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.AccessibleName = resources.GetString("SaveDiagnosticStatisticsGarretraCheckedGroupBox.AccessibleName");
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SaveDiagnosticStatisticsGarretraCheckedGroupBox.Anchor")));
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.AutoEnableDisable = false;
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.AutoScroll = ((bool)(resources.GetObject("SaveDiagnosticStatisticsGarretraCheckedGroupBox.AutoScroll")));
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SaveDiagnosticStatisticsGarretraCheckedGroupBox.AutoScrollMargin")));
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SaveDiagnosticStatisticsGarretraCheckedGroupBox.AutoScrollMinSize")));
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SaveDiagnosticStatisticsGarretraCheckedGroupBox.BackgroundImage")));
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.Checked = true;
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.Controls.Add(this.DiagnosticStatisticsGarretraDatasetSel);
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SaveDiagnosticStatisticsGarretraCheckedGroupBox.Dock")));
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.Enabled = ((bool)(resources.GetObject("SaveDiagnosticStatisticsGarretraCheckedGroupBox.Enabled")));
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("SaveDiagnosticStatisticsGarretraCheckedGroupBox.Font")));
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SaveDiagnosticStatisticsGarretraCheckedGroupBox.ImeMode")));
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("SaveDiagnosticStatisticsGarretraCheckedGroupBox.Location")));
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.Name = "SaveDiagnosticStatisticsGarretraCheckedGroupBox";
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SaveDiagnosticStatisticsGarretraCheckedGroupBox.RightToLeft")));
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("SaveDiagnosticStatisticsGarretraCheckedGroupBox.Size")));
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.SubLabel = resources.GetString("SaveDiagnosticStatisticsGarretraCheckedGroupBox.SubLabel");
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.TabIndex = ((int)(resources.GetObject("SaveDiagnosticStatisticsGarretraCheckedGroupBox.TabIndex")));
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.Text = resources.GetString("SaveDiagnosticStatisticsGarretraCheckedGroupBox.Text");
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.ThemesEnabled = true;
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.Visible = ((bool)(resources.GetObject("SaveDiagnosticStatisticsGarretraCheckedGroupBox.Visible")));
      // 
      // DiagnosticStatisticsGarretraDatasetSel
      // 
      this.DiagnosticStatisticsGarretraDatasetSel.AccessibleDescription = resources.GetString("DiagnosticStatisticsGarretraDatasetSel.AccessibleDescription");
      this.DiagnosticStatisticsGarretraDatasetSel.AccessibleName = resources.GetString("DiagnosticStatisticsGarretraDatasetSel.AccessibleName");
      this.DiagnosticStatisticsGarretraDatasetSel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DiagnosticStatisticsGarretraDatasetSel.Anchor")));
      this.DiagnosticStatisticsGarretraDatasetSel.AutoScroll = ((bool)(resources.GetObject("DiagnosticStatisticsGarretraDatasetSel.AutoScroll")));
      this.DiagnosticStatisticsGarretraDatasetSel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("DiagnosticStatisticsGarretraDatasetSel.AutoScrollMargin")));
      this.DiagnosticStatisticsGarretraDatasetSel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("DiagnosticStatisticsGarretraDatasetSel.AutoScrollMinSize")));
      this.DiagnosticStatisticsGarretraDatasetSel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DiagnosticStatisticsGarretraDatasetSel.BackgroundImage")));
      this.DiagnosticStatisticsGarretraDatasetSel.BrowseButtonText = resources.GetString("DiagnosticStatisticsGarretraDatasetSel.BrowseButtonText");
      this.DiagnosticStatisticsGarretraDatasetSel.Dataset = null;
      this.DiagnosticStatisticsGarretraDatasetSel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DiagnosticStatisticsGarretraDatasetSel.Dock")));
      this.DiagnosticStatisticsGarretraDatasetSel.Enabled = ((bool)(resources.GetObject("DiagnosticStatisticsGarretraDatasetSel.Enabled")));
      this.DiagnosticStatisticsGarretraDatasetSel.Font = ((System.Drawing.Font)(resources.GetObject("DiagnosticStatisticsGarretraDatasetSel.Font")));
      this.DiagnosticStatisticsGarretraDatasetSel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DiagnosticStatisticsGarretraDatasetSel.ImeMode")));
      this.DiagnosticStatisticsGarretraDatasetSel.Location = ((System.Drawing.Point)(resources.GetObject("DiagnosticStatisticsGarretraDatasetSel.Location")));
      this.DiagnosticStatisticsGarretraDatasetSel.Name = "DiagnosticStatisticsGarretraDatasetSel";
      this.DiagnosticStatisticsGarretraDatasetSel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DiagnosticStatisticsGarretraDatasetSel.RightToLeft")));
      this.DiagnosticStatisticsGarretraDatasetSel.Size = ((System.Drawing.Size)(resources.GetObject("DiagnosticStatisticsGarretraDatasetSel.Size")));
      this.DiagnosticStatisticsGarretraDatasetSel.TabIndex = ((int)(resources.GetObject("DiagnosticStatisticsGarretraDatasetSel.TabIndex")));
      this.DiagnosticStatisticsGarretraDatasetSel.Visible = ((bool)(resources.GetObject("DiagnosticStatisticsGarretraDatasetSel.Visible")));
      // 
      // SaveModelEstimatesGarretraCheckedGroupBox
      // 
      this.SaveModelEstimatesGarretraCheckedGroupBox.AccessibleDescription = resources.GetString("SaveModelEstimatesGarretraCheckedGroupBox.AccessibleDescription");
      this.SaveModelEstimatesGarretraCheckedGroupBox.AccessibleName = resources.GetString("SaveModelEstimatesGarretraCheckedGroupBox.AccessibleName");
      this.SaveModelEstimatesGarretraCheckedGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SaveModelEstimatesGarretraCheckedGroupBox.Anchor")));
      this.SaveModelEstimatesGarretraCheckedGroupBox.AutoEnableDisable = false;
      this.SaveModelEstimatesGarretraCheckedGroupBox.AutoScroll = ((bool)(resources.GetObject("SaveModelEstimatesGarretraCheckedGroupBox.AutoScroll")));
      this.SaveModelEstimatesGarretraCheckedGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SaveModelEstimatesGarretraCheckedGroupBox.AutoScrollMargin")));
      this.SaveModelEstimatesGarretraCheckedGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SaveModelEstimatesGarretraCheckedGroupBox.AutoScrollMinSize")));
      this.SaveModelEstimatesGarretraCheckedGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SaveModelEstimatesGarretraCheckedGroupBox.BackgroundImage")));
      this.SaveModelEstimatesGarretraCheckedGroupBox.Checked = true;
      this.SaveModelEstimatesGarretraCheckedGroupBox.Controls.Add(this.ModelEstimatesGarretraDatasetSel);
      this.SaveModelEstimatesGarretraCheckedGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SaveModelEstimatesGarretraCheckedGroupBox.Dock")));
      this.SaveModelEstimatesGarretraCheckedGroupBox.Enabled = ((bool)(resources.GetObject("SaveModelEstimatesGarretraCheckedGroupBox.Enabled")));
      this.SaveModelEstimatesGarretraCheckedGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("SaveModelEstimatesGarretraCheckedGroupBox.Font")));
      this.SaveModelEstimatesGarretraCheckedGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SaveModelEstimatesGarretraCheckedGroupBox.ImeMode")));
      this.SaveModelEstimatesGarretraCheckedGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("SaveModelEstimatesGarretraCheckedGroupBox.Location")));
      this.SaveModelEstimatesGarretraCheckedGroupBox.Name = "SaveModelEstimatesGarretraCheckedGroupBox";
      this.SaveModelEstimatesGarretraCheckedGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SaveModelEstimatesGarretraCheckedGroupBox.RightToLeft")));
      this.SaveModelEstimatesGarretraCheckedGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("SaveModelEstimatesGarretraCheckedGroupBox.Size")));
      this.SaveModelEstimatesGarretraCheckedGroupBox.SubLabel = resources.GetString("SaveModelEstimatesGarretraCheckedGroupBox.SubLabel");
      this.SaveModelEstimatesGarretraCheckedGroupBox.TabIndex = ((int)(resources.GetObject("SaveModelEstimatesGarretraCheckedGroupBox.TabIndex")));
      this.SaveModelEstimatesGarretraCheckedGroupBox.Text = resources.GetString("SaveModelEstimatesGarretraCheckedGroupBox.Text");
      this.SaveModelEstimatesGarretraCheckedGroupBox.ThemesEnabled = true;
      this.SaveModelEstimatesGarretraCheckedGroupBox.Visible = ((bool)(resources.GetObject("SaveModelEstimatesGarretraCheckedGroupBox.Visible")));
      // 
      // ModelEstimatesGarretraDatasetSel
      // 
      this.ModelEstimatesGarretraDatasetSel.AccessibleDescription = resources.GetString("ModelEstimatesGarretraDatasetSel.AccessibleDescription");
      this.ModelEstimatesGarretraDatasetSel.AccessibleName = resources.GetString("ModelEstimatesGarretraDatasetSel.AccessibleName");
      this.ModelEstimatesGarretraDatasetSel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ModelEstimatesGarretraDatasetSel.Anchor")));
      this.ModelEstimatesGarretraDatasetSel.AutoScroll = ((bool)(resources.GetObject("ModelEstimatesGarretraDatasetSel.AutoScroll")));
      this.ModelEstimatesGarretraDatasetSel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ModelEstimatesGarretraDatasetSel.AutoScrollMargin")));
      this.ModelEstimatesGarretraDatasetSel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ModelEstimatesGarretraDatasetSel.AutoScrollMinSize")));
      this.ModelEstimatesGarretraDatasetSel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ModelEstimatesGarretraDatasetSel.BackgroundImage")));
      this.ModelEstimatesGarretraDatasetSel.BrowseButtonText = resources.GetString("ModelEstimatesGarretraDatasetSel.BrowseButtonText");
      this.ModelEstimatesGarretraDatasetSel.Dataset = null;
      this.ModelEstimatesGarretraDatasetSel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ModelEstimatesGarretraDatasetSel.Dock")));
      this.ModelEstimatesGarretraDatasetSel.Enabled = ((bool)(resources.GetObject("ModelEstimatesGarretraDatasetSel.Enabled")));
      this.ModelEstimatesGarretraDatasetSel.Font = ((System.Drawing.Font)(resources.GetObject("ModelEstimatesGarretraDatasetSel.Font")));
      this.ModelEstimatesGarretraDatasetSel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ModelEstimatesGarretraDatasetSel.ImeMode")));
      this.ModelEstimatesGarretraDatasetSel.Location = ((System.Drawing.Point)(resources.GetObject("ModelEstimatesGarretraDatasetSel.Location")));
      this.ModelEstimatesGarretraDatasetSel.Name = "ModelEstimatesGarretraDatasetSel";
      this.ModelEstimatesGarretraDatasetSel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ModelEstimatesGarretraDatasetSel.RightToLeft")));
      this.ModelEstimatesGarretraDatasetSel.Size = ((System.Drawing.Size)(resources.GetObject("ModelEstimatesGarretraDatasetSel.Size")));
      this.ModelEstimatesGarretraDatasetSel.TabIndex = ((int)(resources.GetObject("ModelEstimatesGarretraDatasetSel.TabIndex")));
      this.ModelEstimatesGarretraDatasetSel.Visible = ((bool)(resources.GetObject("ModelEstimatesGarretraDatasetSel.Visible")));
      // 
      // EstimationResultsPanel
      // 
      this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
      this.AccessibleName = resources.GetString("$this.AccessibleName");
      this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
      this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
      this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.Controls.Add(this.SaveParameterEstimatesGarretraCheckedGroupBox);
      this.Controls.Add(this.SaveDiagnosticStatisticsGarretraCheckedGroupBox);
      this.Controls.Add(this.SaveModelEstimatesGarretraCheckedGroupBox);
      this.Controls.Add(this.SuppressDisplayedEstimationOutputGarretraCheckBox);
      this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
      this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
      this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
      this.Name = "EstimationResultsPanel";
      this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
      this.Title = resources.GetString("$this.Title");
      this.SaveParameterEstimatesGarretraCheckedGroupBox.ResumeLayout(false);
      this.SaveDiagnosticStatisticsGarretraCheckedGroupBox.ResumeLayout(false);
      this.SaveModelEstimatesGarretraCheckedGroupBox.ResumeLayout(false);
      this.ResumeLayout(false);

    }

	#endregion

		protected override void UpdateControlProperties() 
		{
      // Property keys and output-data keys are separate names, so each pair below must be kept in
      // step with the task state.
      PropertyCollection props = base.Model.State.Properties;

      SaveParameterEstimatesGarretraCheckedGroupBox.Property = (TaskStateObject)props["Properties_SaveParameterEstimates"];
      ParameterEstimatesGarretraDatasetSel.Dataset = base.Model.State.OutputData["OutParameterEstimates"];

      SaveDiagnosticStatisticsGarretraCheckedGroupBox.Property = (TaskStateObject)props["Properties_SaveDiagnosticStatistics"];
      DiagnosticStatisticsGarretraDatasetSel.Dataset = base.Model.State.OutputData["OutDiagnosticStatistics"];

      SaveModelEstimatesGarretraCheckedGroupBox.Property = (TaskStateObject)props["Properties_SaveModelEstimates"];
      ModelEstimatesGarretraDatasetSel.Dataset = base.Model.State.OutputData["OutModelEstimates"];

      // The checkbox is bound only to a property and has no dataset selector.
      SuppressDisplayedEstimationOutputGarretraCheckBox.Property = (TaskStateObject)props["Properties_SuppressDisplayedEstimationOutput"];
      
    }

	}
 }
