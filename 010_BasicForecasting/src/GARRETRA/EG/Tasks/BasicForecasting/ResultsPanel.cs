/*
 * A results page for the forecasting task: a panel whose controls take most of their layout and
 * text from a resource file. The controls are grouped into a save-output section (dataset pickers
 * and extra statistic checkboxes) and a display-output section. The constructor builds the
 * controls first. UpdateControlProperties then binds each control to a model property or an output
 * dataset by string key.
 */
namespace GARRETRA.EG.Tasks.BasicForecasting
{
    using GARRETRA.EG.Tasks.TaskSDK;
    using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

    public class ResultsPanel : TaskPanel
    {
        private System.Windows.Forms.GroupBox SaveOutputDataGroupBox;
        private GARRETRADatasetSelector ParameterEstimatesDatasetSel;
        private GARRETRACheckedGroupBox SaveParameterEstimatesGarretraCheckedGroupBox;
        private GARRETRALabel SaveForecastsLabelGarretraLabel;
        private GARRETRALabel AdditionalStatisticsGarretraLabel;
        private GARRETRACheckBox RSquaredGarretraCheckBox;
        private GARRETRACheckBox TheilGarretraCheckBox;
        private GARRETRAPlainGroupBox DisplayOutputGarretraPlainGroupBox;
        private GARRETRALabel ShowDisplayOutputGarretraLabel;
        private GARRETRACheckBox ShowParameterEstimatesGarretraCheckBox;
        private GARRETRADatasetSelector ForecastsDatasetSel;
        private GARRETRACheckBox ShowForecastsGarretraCheckBox;
        private GARRETRACheckedGroupBox SaveForecastsGarretraCheckedGroupBox;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ResultsPanel()
        {
		    InitializeComponent();
            // This runs after InitializeComponent, which also sets Title from resources, so the
            // task string wins.
            this.Title = TaskString("Title.Results");
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless designer-added components were created, so the check
            // avoids a null dereference.
            if( disposing && components != null )
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() 
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ResultsPanel));
            this.ForecastsDatasetSel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector();
            this.ParameterEstimatesDatasetSel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector();
            this.SaveForecastsGarretraCheckedGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
            this.SaveForecastsLabelGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.SaveOutputDataGroupBox = new System.Windows.Forms.GroupBox();
            this.SaveParameterEstimatesGarretraCheckedGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
            this.TheilGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
            this.RSquaredGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
            this.AdditionalStatisticsGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.DisplayOutputGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
            this.ShowParameterEstimatesGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
            this.ShowForecastsGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
            this.ShowDisplayOutputGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.SaveForecastsGarretraCheckedGroupBox.SuspendLayout();
            this.SaveOutputDataGroupBox.SuspendLayout();
            this.SaveParameterEstimatesGarretraCheckedGroupBox.SuspendLayout();
            this.DisplayOutputGarretraPlainGroupBox.SuspendLayout();
            this.SuspendLayout();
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
            // ParameterEstimatesDatasetSel
            // 
            this.ParameterEstimatesDatasetSel.AccessibleDescription = resources.GetString("ParameterEstimatesDatasetSel.AccessibleDescription");
            this.ParameterEstimatesDatasetSel.AccessibleName = resources.GetString("ParameterEstimatesDatasetSel.AccessibleName");
            this.ParameterEstimatesDatasetSel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ParameterEstimatesDatasetSel.Anchor")));
            this.ParameterEstimatesDatasetSel.AutoScroll = ((bool)(resources.GetObject("ParameterEstimatesDatasetSel.AutoScroll")));
            this.ParameterEstimatesDatasetSel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ParameterEstimatesDatasetSel.AutoScrollMargin")));
            this.ParameterEstimatesDatasetSel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ParameterEstimatesDatasetSel.AutoScrollMinSize")));
            this.ParameterEstimatesDatasetSel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ParameterEstimatesDatasetSel.BackgroundImage")));
            this.ParameterEstimatesDatasetSel.BrowseButtonText = resources.GetString("ParameterEstimatesDatasetSel.BrowseButtonText");
            this.ParameterEstimatesDatasetSel.Dataset = null;
            this.ParameterEstimatesDatasetSel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ParameterEstimatesDatasetSel.Dock")));
            this.ParameterEstimatesDatasetSel.Enabled = ((bool)(resources.GetObject("ParameterEstimatesDatasetSel.Enabled")));
            this.ParameterEstimatesDatasetSel.Font = ((System.Drawing.Font)(resources.GetObject("ParameterEstimatesDatasetSel.Font")));
            this.ParameterEstimatesDatasetSel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ParameterEstimatesDatasetSel.ImeMode")));
            this.ParameterEstimatesDatasetSel.Location = ((System.Drawing.Point)(resources.GetObject("ParameterEstimatesDatasetSel.Location")));
            this.ParameterEstimatesDatasetSel.Name = "ParameterEstimatesDatasetSel";
            this.ParameterEstimatesDatasetSel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ParameterEstimatesDatasetSel.RightToLeft")));
            this.ParameterEstimatesDatasetSel.Size = ((System.Drawing.Size)(resources.GetObject("ParameterEstimatesDatasetSel.Size")));
            this.ParameterEstimatesDatasetSel.TabIndex = ((int)(resources.GetObject("ParameterEstimatesDatasetSel.TabIndex")));
            this.ParameterEstimatesDatasetSel.Visible = ((bool)(resources.GetObject("ParameterEstimatesDatasetSel.Visible")));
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
            this.SaveForecastsGarretraCheckedGroupBox.Controls.Add(this.SaveForecastsLabelGarretraLabel);
            this.SaveForecastsGarretraCheckedGroupBox.Controls.Add(this.ForecastsDatasetSel);
            this.SaveForecastsGarretraCheckedGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SaveForecastsGarretraCheckedGroupBox.Dock")));
            this.SaveForecastsGarretraCheckedGroupBox.Enabled = ((bool)(resources.GetObject("SaveForecastsGarretraCheckedGroupBox.Enabled")));
            this.SaveForecastsGarretraCheckedGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("SaveForecastsGarretraCheckedGroupBox.Font")));
            this.SaveForecastsGarretraCheckedGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SaveForecastsGarretraCheckedGroupBox.ImeMode")));
            this.SaveForecastsGarretraCheckedGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("SaveForecastsGarretraCheckedGroupBox.Location")));
            this.SaveForecastsGarretraCheckedGroupBox.Name = "SaveForecastsGarretraCheckedGroupBox";
            this.SaveForecastsGarretraCheckedGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SaveForecastsGarretraCheckedGroupBox.RightToLeft")));
            this.SaveForecastsGarretraCheckedGroupBox.ShowCheckbox = false;
            this.SaveForecastsGarretraCheckedGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("SaveForecastsGarretraCheckedGroupBox.Size")));
            this.SaveForecastsGarretraCheckedGroupBox.SubLabel = resources.GetString("SaveForecastsGarretraCheckedGroupBox.SubLabel");
            this.SaveForecastsGarretraCheckedGroupBox.TabIndex = ((int)(resources.GetObject("SaveForecastsGarretraCheckedGroupBox.TabIndex")));
            this.SaveForecastsGarretraCheckedGroupBox.Text = resources.GetString("SaveForecastsGarretraCheckedGroupBox.Text");
            this.SaveForecastsGarretraCheckedGroupBox.ThemesEnabled = true;
            this.SaveForecastsGarretraCheckedGroupBox.Visible = ((bool)(resources.GetObject("SaveForecastsGarretraCheckedGroupBox.Visible")));
            // 
            // SaveForecastsLabelGarretraLabel
            // 
            this.SaveForecastsLabelGarretraLabel.AccessibleDescription = resources.GetString("SaveForecastsLabelGarretraLabel.AccessibleDescription");
            this.SaveForecastsLabelGarretraLabel.AccessibleName = resources.GetString("SaveForecastsLabelGarretraLabel.AccessibleName");
            this.SaveForecastsLabelGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SaveForecastsLabelGarretraLabel.Anchor")));
            this.SaveForecastsLabelGarretraLabel.AutoScroll = ((bool)(resources.GetObject("SaveForecastsLabelGarretraLabel.AutoScroll")));
            this.SaveForecastsLabelGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SaveForecastsLabelGarretraLabel.AutoScrollMargin")));
            this.SaveForecastsLabelGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SaveForecastsLabelGarretraLabel.AutoScrollMinSize")));
            this.SaveForecastsLabelGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SaveForecastsLabelGarretraLabel.BackgroundImage")));
            this.SaveForecastsLabelGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SaveForecastsLabelGarretraLabel.Dock")));
            this.SaveForecastsLabelGarretraLabel.Enabled = ((bool)(resources.GetObject("SaveForecastsLabelGarretraLabel.Enabled")));
            this.SaveForecastsLabelGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("SaveForecastsLabelGarretraLabel.Font")));
            this.SaveForecastsLabelGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SaveForecastsLabelGarretraLabel.ImeMode")));
            this.SaveForecastsLabelGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("SaveForecastsLabelGarretraLabel.Location")));
            this.SaveForecastsLabelGarretraLabel.Name = "SaveForecastsLabelGarretraLabel";
            this.SaveForecastsLabelGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SaveForecastsLabelGarretraLabel.RightToLeft")));
            this.SaveForecastsLabelGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("SaveForecastsLabelGarretraLabel.Size")));
            this.SaveForecastsLabelGarretraLabel.TabIndex = ((int)(resources.GetObject("SaveForecastsLabelGarretraLabel.TabIndex")));
            this.SaveForecastsLabelGarretraLabel.TabStop = false;
            this.SaveForecastsLabelGarretraLabel.Text = resources.GetString("SaveForecastsLabelGarretraLabel.Text");
            this.SaveForecastsLabelGarretraLabel.Visible = ((bool)(resources.GetObject("SaveForecastsLabelGarretraLabel.Visible")));
            // 
            // SaveOutputDataGroupBox
            // 
            this.SaveOutputDataGroupBox.AccessibleDescription = resources.GetString("SaveOutputDataGroupBox.AccessibleDescription");
            this.SaveOutputDataGroupBox.AccessibleName = resources.GetString("SaveOutputDataGroupBox.AccessibleName");
            this.SaveOutputDataGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SaveOutputDataGroupBox.Anchor")));
            this.SaveOutputDataGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SaveOutputDataGroupBox.BackgroundImage")));
            this.SaveOutputDataGroupBox.Controls.Add(this.SaveParameterEstimatesGarretraCheckedGroupBox);
            this.SaveOutputDataGroupBox.Controls.Add(this.SaveForecastsGarretraCheckedGroupBox);
            this.SaveOutputDataGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SaveOutputDataGroupBox.Dock")));
            this.SaveOutputDataGroupBox.Enabled = ((bool)(resources.GetObject("SaveOutputDataGroupBox.Enabled")));
            this.SaveOutputDataGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("SaveOutputDataGroupBox.Font")));
            this.SaveOutputDataGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SaveOutputDataGroupBox.ImeMode")));
            this.SaveOutputDataGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("SaveOutputDataGroupBox.Location")));
            this.SaveOutputDataGroupBox.Name = "SaveOutputDataGroupBox";
            this.SaveOutputDataGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SaveOutputDataGroupBox.RightToLeft")));
            this.SaveOutputDataGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("SaveOutputDataGroupBox.Size")));
            this.SaveOutputDataGroupBox.TabIndex = ((int)(resources.GetObject("SaveOutputDataGroupBox.TabIndex")));
            this.SaveOutputDataGroupBox.TabStop = false;
            this.SaveOutputDataGroupBox.Text = resources.GetString("SaveOutputDataGroupBox.Text");
            this.SaveOutputDataGroupBox.Visible = ((bool)(resources.GetObject("SaveOutputDataGroupBox.Visible")));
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
            this.SaveParameterEstimatesGarretraCheckedGroupBox.Controls.Add(this.TheilGarretraCheckBox);
            this.SaveParameterEstimatesGarretraCheckedGroupBox.Controls.Add(this.RSquaredGarretraCheckBox);
            this.SaveParameterEstimatesGarretraCheckedGroupBox.Controls.Add(this.ParameterEstimatesDatasetSel);
            this.SaveParameterEstimatesGarretraCheckedGroupBox.Controls.Add(this.AdditionalStatisticsGarretraLabel);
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
            // TheilGarretraCheckBox
            // 
            this.TheilGarretraCheckBox.AccessibleDescription = resources.GetString("TheilGarretraCheckBox.AccessibleDescription");
            this.TheilGarretraCheckBox.AccessibleName = resources.GetString("TheilGarretraCheckBox.AccessibleName");
            this.TheilGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("TheilGarretraCheckBox.Anchor")));
            this.TheilGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("TheilGarretraCheckBox.AutoScroll")));
            this.TheilGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("TheilGarretraCheckBox.AutoScrollMargin")));
            this.TheilGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("TheilGarretraCheckBox.AutoScrollMinSize")));
            this.TheilGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TheilGarretraCheckBox.BackgroundImage")));
            this.TheilGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("TheilGarretraCheckBox.Dock")));
            this.TheilGarretraCheckBox.Enabled = ((bool)(resources.GetObject("TheilGarretraCheckBox.Enabled")));
            this.TheilGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("TheilGarretraCheckBox.Font")));
            this.TheilGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("TheilGarretraCheckBox.ImeMode")));
            this.TheilGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("TheilGarretraCheckBox.Location")));
            this.TheilGarretraCheckBox.Name = "TheilGarretraCheckBox";
            this.TheilGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("TheilGarretraCheckBox.RightToLeft")));
            this.TheilGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("TheilGarretraCheckBox.Size")));
            this.TheilGarretraCheckBox.TabIndex = ((int)(resources.GetObject("TheilGarretraCheckBox.TabIndex")));
            this.TheilGarretraCheckBox.Text = resources.GetString("TheilGarretraCheckBox.Text");
            this.TheilGarretraCheckBox.Visible = ((bool)(resources.GetObject("TheilGarretraCheckBox.Visible")));
            // 
            // RSquaredGarretraCheckBox
            // 
            this.RSquaredGarretraCheckBox.AccessibleDescription = resources.GetString("RSquaredGarretraCheckBox.AccessibleDescription");
            this.RSquaredGarretraCheckBox.AccessibleName = resources.GetString("RSquaredGarretraCheckBox.AccessibleName");
            this.RSquaredGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RSquaredGarretraCheckBox.Anchor")));
            this.RSquaredGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("RSquaredGarretraCheckBox.AutoScroll")));
            this.RSquaredGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("RSquaredGarretraCheckBox.AutoScrollMargin")));
            this.RSquaredGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("RSquaredGarretraCheckBox.AutoScrollMinSize")));
            this.RSquaredGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RSquaredGarretraCheckBox.BackgroundImage")));
            this.RSquaredGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RSquaredGarretraCheckBox.Dock")));
            this.RSquaredGarretraCheckBox.Enabled = ((bool)(resources.GetObject("RSquaredGarretraCheckBox.Enabled")));
            this.RSquaredGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("RSquaredGarretraCheckBox.Font")));
            this.RSquaredGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RSquaredGarretraCheckBox.ImeMode")));
            this.RSquaredGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("RSquaredGarretraCheckBox.Location")));
            this.RSquaredGarretraCheckBox.Name = "RSquaredGarretraCheckBox";
            this.RSquaredGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RSquaredGarretraCheckBox.RightToLeft")));
            this.RSquaredGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("RSquaredGarretraCheckBox.Size")));
            this.RSquaredGarretraCheckBox.TabIndex = ((int)(resources.GetObject("RSquaredGarretraCheckBox.TabIndex")));
            this.RSquaredGarretraCheckBox.Text = resources.GetString("RSquaredGarretraCheckBox.Text");
            this.RSquaredGarretraCheckBox.Visible = ((bool)(resources.GetObject("RSquaredGarretraCheckBox.Visible")));
            // 
            // AdditionalStatisticsGarretraLabel
            // 
            this.AdditionalStatisticsGarretraLabel.AccessibleDescription = resources.GetString("AdditionalStatisticsGarretraLabel.AccessibleDescription");
            this.AdditionalStatisticsGarretraLabel.AccessibleName = resources.GetString("AdditionalStatisticsGarretraLabel.AccessibleName");
            this.AdditionalStatisticsGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AdditionalStatisticsGarretraLabel.Anchor")));
            this.AdditionalStatisticsGarretraLabel.AutoScroll = ((bool)(resources.GetObject("AdditionalStatisticsGarretraLabel.AutoScroll")));
            this.AdditionalStatisticsGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("AdditionalStatisticsGarretraLabel.AutoScrollMargin")));
            this.AdditionalStatisticsGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("AdditionalStatisticsGarretraLabel.AutoScrollMinSize")));
            this.AdditionalStatisticsGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AdditionalStatisticsGarretraLabel.BackgroundImage")));
            this.AdditionalStatisticsGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AdditionalStatisticsGarretraLabel.Dock")));
            this.AdditionalStatisticsGarretraLabel.Enabled = ((bool)(resources.GetObject("AdditionalStatisticsGarretraLabel.Enabled")));
            this.AdditionalStatisticsGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("AdditionalStatisticsGarretraLabel.Font")));
            this.AdditionalStatisticsGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AdditionalStatisticsGarretraLabel.ImeMode")));
            this.AdditionalStatisticsGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("AdditionalStatisticsGarretraLabel.Location")));
            this.AdditionalStatisticsGarretraLabel.Name = "AdditionalStatisticsGarretraLabel";
            this.AdditionalStatisticsGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AdditionalStatisticsGarretraLabel.RightToLeft")));
            this.AdditionalStatisticsGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("AdditionalStatisticsGarretraLabel.Size")));
            this.AdditionalStatisticsGarretraLabel.TabIndex = ((int)(resources.GetObject("AdditionalStatisticsGarretraLabel.TabIndex")));
            this.AdditionalStatisticsGarretraLabel.TabStop = false;
            this.AdditionalStatisticsGarretraLabel.Text = resources.GetString("AdditionalStatisticsGarretraLabel.Text");
            this.AdditionalStatisticsGarretraLabel.Visible = ((bool)(resources.GetObject("AdditionalStatisticsGarretraLabel.Visible")));
            // 
            // DisplayOutputGarretraPlainGroupBox
            // 
            this.DisplayOutputGarretraPlainGroupBox.AccessibleDescription = resources.GetString("DisplayOutputGarretraPlainGroupBox.AccessibleDescription");
            this.DisplayOutputGarretraPlainGroupBox.AccessibleName = resources.GetString("DisplayOutputGarretraPlainGroupBox.AccessibleName");
            this.DisplayOutputGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DisplayOutputGarretraPlainGroupBox.Anchor")));
            this.DisplayOutputGarretraPlainGroupBox.AutoEnableDisable = false;
            this.DisplayOutputGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("DisplayOutputGarretraPlainGroupBox.AutoScroll")));
            this.DisplayOutputGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("DisplayOutputGarretraPlainGroupBox.AutoScrollMargin")));
            this.DisplayOutputGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("DisplayOutputGarretraPlainGroupBox.AutoScrollMinSize")));
            this.DisplayOutputGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DisplayOutputGarretraPlainGroupBox.BackgroundImage")));
            this.DisplayOutputGarretraPlainGroupBox.Checked = true;
            this.DisplayOutputGarretraPlainGroupBox.Controls.Add(this.ShowParameterEstimatesGarretraCheckBox);
            this.DisplayOutputGarretraPlainGroupBox.Controls.Add(this.ShowForecastsGarretraCheckBox);
            this.DisplayOutputGarretraPlainGroupBox.Controls.Add(this.ShowDisplayOutputGarretraLabel);
            this.DisplayOutputGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DisplayOutputGarretraPlainGroupBox.Dock")));
            this.DisplayOutputGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("DisplayOutputGarretraPlainGroupBox.Enabled")));
            this.DisplayOutputGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("DisplayOutputGarretraPlainGroupBox.Font")));
            this.DisplayOutputGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DisplayOutputGarretraPlainGroupBox.ImeMode")));
            this.DisplayOutputGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("DisplayOutputGarretraPlainGroupBox.Location")));
            this.DisplayOutputGarretraPlainGroupBox.Name = "DisplayOutputGarretraPlainGroupBox";
            this.DisplayOutputGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DisplayOutputGarretraPlainGroupBox.RightToLeft")));
            this.DisplayOutputGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("DisplayOutputGarretraPlainGroupBox.Size")));
            this.DisplayOutputGarretraPlainGroupBox.SubLabel = resources.GetString("DisplayOutputGarretraPlainGroupBox.SubLabel");
            this.DisplayOutputGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("DisplayOutputGarretraPlainGroupBox.TabIndex")));
            this.DisplayOutputGarretraPlainGroupBox.Text = resources.GetString("DisplayOutputGarretraPlainGroupBox.Text");
            this.DisplayOutputGarretraPlainGroupBox.ThemesEnabled = true;
            this.DisplayOutputGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("DisplayOutputGarretraPlainGroupBox.Visible")));
            // 
            // ShowParameterEstimatesGarretraCheckBox
            // 
            this.ShowParameterEstimatesGarretraCheckBox.AccessibleDescription = resources.GetString("ShowParameterEstimatesGarretraCheckBox.AccessibleDescription");
            this.ShowParameterEstimatesGarretraCheckBox.AccessibleName = resources.GetString("ShowParameterEstimatesGarretraCheckBox.AccessibleName");
            this.ShowParameterEstimatesGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ShowParameterEstimatesGarretraCheckBox.Anchor")));
            this.ShowParameterEstimatesGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("ShowParameterEstimatesGarretraCheckBox.AutoScroll")));
            this.ShowParameterEstimatesGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ShowParameterEstimatesGarretraCheckBox.AutoScrollMargin")));
            this.ShowParameterEstimatesGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ShowParameterEstimatesGarretraCheckBox.AutoScrollMinSize")));
            this.ShowParameterEstimatesGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ShowParameterEstimatesGarretraCheckBox.BackgroundImage")));
            this.ShowParameterEstimatesGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ShowParameterEstimatesGarretraCheckBox.Dock")));
            this.ShowParameterEstimatesGarretraCheckBox.Enabled = ((bool)(resources.GetObject("ShowParameterEstimatesGarretraCheckBox.Enabled")));
            this.ShowParameterEstimatesGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("ShowParameterEstimatesGarretraCheckBox.Font")));
            this.ShowParameterEstimatesGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ShowParameterEstimatesGarretraCheckBox.ImeMode")));
            this.ShowParameterEstimatesGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("ShowParameterEstimatesGarretraCheckBox.Location")));
            this.ShowParameterEstimatesGarretraCheckBox.Name = "ShowParameterEstimatesGarretraCheckBox";
            this.ShowParameterEstimatesGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ShowParameterEstimatesGarretraCheckBox.RightToLeft")));
            this.ShowParameterEstimatesGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("ShowParameterEstimatesGarretraCheckBox.Size")));
            this.ShowParameterEstimatesGarretraCheckBox.TabIndex = ((int)(resources.GetObject("ShowParameterEstimatesGarretraCheckBox.TabIndex")));
            this.ShowParameterEstimatesGarretraCheckBox.Text = resources.GetString("ShowParameterEstimatesGarretraCheckBox.Text");
            this.ShowParameterEstimatesGarretraCheckBox.Visible = ((bool)(resources.GetObject("ShowParameterEstimatesGarretraCheckBox.Visible")));
            // 
            // ShowForecastsGarretraCheckBox
            // 
            this.ShowForecastsGarretraCheckBox.AccessibleDescription = resources.GetString("ShowForecastsGarretraCheckBox.AccessibleDescription");
            this.ShowForecastsGarretraCheckBox.AccessibleName = resources.GetString("ShowForecastsGarretraCheckBox.AccessibleName");
            this.ShowForecastsGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ShowForecastsGarretraCheckBox.Anchor")));
            this.ShowForecastsGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("ShowForecastsGarretraCheckBox.AutoScroll")));
            this.ShowForecastsGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ShowForecastsGarretraCheckBox.AutoScrollMargin")));
            this.ShowForecastsGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ShowForecastsGarretraCheckBox.AutoScrollMinSize")));
            this.ShowForecastsGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ShowForecastsGarretraCheckBox.BackgroundImage")));
            this.ShowForecastsGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ShowForecastsGarretraCheckBox.Dock")));
            this.ShowForecastsGarretraCheckBox.Enabled = ((bool)(resources.GetObject("ShowForecastsGarretraCheckBox.Enabled")));
            this.ShowForecastsGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("ShowForecastsGarretraCheckBox.Font")));
            this.ShowForecastsGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ShowForecastsGarretraCheckBox.ImeMode")));
            this.ShowForecastsGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("ShowForecastsGarretraCheckBox.Location")));
            this.ShowForecastsGarretraCheckBox.Name = "ShowForecastsGarretraCheckBox";
            this.ShowForecastsGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ShowForecastsGarretraCheckBox.RightToLeft")));
            this.ShowForecastsGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("ShowForecastsGarretraCheckBox.Size")));
            this.ShowForecastsGarretraCheckBox.TabIndex = ((int)(resources.GetObject("ShowForecastsGarretraCheckBox.TabIndex")));
            this.ShowForecastsGarretraCheckBox.Text = resources.GetString("ShowForecastsGarretraCheckBox.Text");
            this.ShowForecastsGarretraCheckBox.Visible = ((bool)(resources.GetObject("ShowForecastsGarretraCheckBox.Visible")));
            // 
            // ShowDisplayOutputGarretraLabel
            // 
            this.ShowDisplayOutputGarretraLabel.AccessibleDescription = resources.GetString("ShowDisplayOutputGarretraLabel.AccessibleDescription");
            this.ShowDisplayOutputGarretraLabel.AccessibleName = resources.GetString("ShowDisplayOutputGarretraLabel.AccessibleName");
            this.ShowDisplayOutputGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ShowDisplayOutputGarretraLabel.Anchor")));
            this.ShowDisplayOutputGarretraLabel.AutoScroll = ((bool)(resources.GetObject("ShowDisplayOutputGarretraLabel.AutoScroll")));
            this.ShowDisplayOutputGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ShowDisplayOutputGarretraLabel.AutoScrollMargin")));
            this.ShowDisplayOutputGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ShowDisplayOutputGarretraLabel.AutoScrollMinSize")));
            this.ShowDisplayOutputGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ShowDisplayOutputGarretraLabel.BackgroundImage")));
            this.ShowDisplayOutputGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ShowDisplayOutputGarretraLabel.Dock")));
            this.ShowDisplayOutputGarretraLabel.Enabled = ((bool)(resources.GetObject("ShowDisplayOutputGarretraLabel.Enabled")));
            this.ShowDisplayOutputGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("ShowDisplayOutputGarretraLabel.Font")));
            this.ShowDisplayOutputGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ShowDisplayOutputGarretraLabel.ImeMode")));
            this.ShowDisplayOutputGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("ShowDisplayOutputGarretraLabel.Location")));
            this.ShowDisplayOutputGarretraLabel.Name = "ShowDisplayOutputGarretraLabel";
            this.ShowDisplayOutputGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ShowDisplayOutputGarretraLabel.RightToLeft")));
            this.ShowDisplayOutputGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("ShowDisplayOutputGarretraLabel.Size")));
            this.ShowDisplayOutputGarretraLabel.TabIndex = ((int)(resources.GetObject("ShowDisplayOutputGarretraLabel.TabIndex")));
            this.ShowDisplayOutputGarretraLabel.TabStop = false;
            this.ShowDisplayOutputGarretraLabel.Text = resources.GetString("ShowDisplayOutputGarretraLabel.Text");
            this.ShowDisplayOutputGarretraLabel.Visible = ((bool)(resources.GetObject("ShowDisplayOutputGarretraLabel.Visible")));
            // 
            // $this
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.DisplayOutputGarretraPlainGroupBox);
            this.Controls.Add(this.SaveOutputDataGroupBox);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ResultsPanel";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Title = resources.GetString("$this.Title");
            this.SaveForecastsGarretraCheckedGroupBox.ResumeLayout(false);
            this.SaveOutputDataGroupBox.ResumeLayout(false);
            this.SaveParameterEstimatesGarretraCheckedGroupBox.ResumeLayout(false);
            this.DisplayOutputGarretraPlainGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        protected override void UpdateControlProperties()
        {
            // Every lookup below uses string keys, which must match the names defined in the model
            // state.
            GARRETRA.EG.Tasks.TaskSDK.PropertyCollection properties = Model.State.Properties;

            // Only the dataset is bound for forecasts. The forecasts group box gets no Property
            // and has its checkbox hidden with Checked fixed to true, so saving forecasts cannot
            // be switched off here.
            ForecastsDatasetSel.Dataset = Model.State.OutputData["OutForecast"];
            // Unlike the forecasts group, this group box is tied to a property, so its checked
            // state follows the model.
            SaveParameterEstimatesGarretraCheckedGroupBox.Property = properties["Properties_SaveParameterEstimates"];
            ParameterEstimatesDatasetSel.Dataset = Model.State.OutputData["OutParameterEstimates"];
            RSquaredGarretraCheckBox.Property = properties["Properties_SaveRSquared"];
            TheilGarretraCheckBox.Property = properties["Properties_SaveTheil"];
            ShowForecastsGarretraCheckBox.Property = properties["Properties_ShowForecasts"];
            ShowParameterEstimatesGarretraCheckBox.Property = properties["Properties_ShowParameterEstimates"];
            AdditionalStatisticsGarretraLabel.Property = properties["Properties_AdditionalStatisticsGarretraLabel"];
        }
    }
}
