/*
 * Provides the wizard page of a pie-chart task where the user assigns columns to roles, and keeps
 * a small sample pie chart in step with the task's properties. OnModelChanged binds each smart
 * control to a named property in Model.State.Properties. The three image buttons open lazily built
 * ModalPopup dialogs and, on OK, write the dialog's choice back into model properties or the
 * "RoleBY" role. BeforeDisplay runs AVPanelPieChartExample_VisibleChanged, which replays every
 * property handler against the preview chart in one batch. The handlers share the Model, the
 * cached popups and the preview control, and most of them expect Model to be set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.Shared.AddIns;
using GARRETRA.SharedImages;
using GARRETRA.SharedUI;

using GARRETRA.EG.Controls;
using GARRETRA.EG.Tasks.BaseGraph;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.PieGraph
{
    /// <summary>
    /// Provides the user interface necessary to set the roles and role options in a task at the same time
    /// </summary>
    public class AssignVariablesPanel : TaskWizardPage
    {
        /// <summary>
        /// Required variable for the task
        /// </summary>
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox RequiredVariablesGarretraPlainGroupBox;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox OptionalVariablesGarretraPlainGroupBox;
        private System.Windows.Forms.PictureBox GroupBypictureBox;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox GroupByVarGarretraComboBox;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox StackByVarGarretraComboBox;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox AVSampleDataGarretraPlainGroupBox;
        private System.Windows.Forms.PictureBox BarsPictureBox;
        private System.Windows.Forms.PictureBox BarHeightOrLengthPictureBox;
        private System.Windows.Forms.PictureBox StackByPictureBox;
        /// <summary>
        /// Not created by the designer: the constructor builds it and LoadIconImages fills it, so
        /// it holds the five 24x24 role icons by position.
        /// </summary>
        private System.Windows.Forms.ImageList _IconImages;
        /// <summary>
        /// Built on the first click of MultipleChartByVarGarretraButton and reused afterwards, so
        /// the dialog inside it keeps its state between openings.
        /// </summary>
        private GARRETRA.EG.Tasks.TaskSDK.ModalPopup _MultipleChartsModalPopup;
        /// <summary>
        /// Built on the first click of the statistic button together with _StatsDlg, and reused
        /// after that.
        /// </summary>
        private GARRETRA.EG.Tasks.TaskSDK.ModalPopup _StatisticsModalPopup;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox EnableGroupByVarGarretraCheckBox;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox EnableStackByVarGarretraCheckBox;
        private GARRETRA.EG.Tasks.BaseGraph.PieChartExample AVPanelExamplePieGraph;
        private MultipleChartsDlg _MCDialog;
        private StatisticDlg _StatsDlg;
        private System.Windows.Forms.Label SampleDataLabel;
        /// <summary>
        /// The preview chart that every refresh handler in this class updates; the designer places
        /// it inside AVSampleDataGarretraPlainGroupBox with three data points.
        /// </summary>
        private GARRETRA.EG.Tasks.BaseGraph.PieChartExample AVPanelPieChartExample;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox SliceSizeVarGarretraComboBox;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel SliceSizeGarretraLabel;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel ColumnsToChartGarretraLabel;
        /// <summary>
        /// Read-only box bound to the chart-by string property; its text is written only through
        /// that property, from the variables of the "RoleBY" role.
        /// </summary>
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAStringEdit ChartByVarGarretraStringEdit;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox EnableChartByVarGarretraCheckBox;
        private System.Windows.Forms.PictureBox ChartByPictureBox;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton MultipleChartByVarGarretraButton;
        private System.Windows.Forms.PictureBox MultipleChartsPictureBox;
        private GARRETRA.EG.Controls.GARRETRAImagePushButton PropertiesGarretraImagePushButton;
        private GARRETRA.EG.Controls.GARRETRAImagePushButton StatisticGarretraImagePushButton;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox ColumnToChartVarGarretraComboBox;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Stays null until the properties button is first clicked, then is reused with
        /// _PiePropertiesDlg for the life of the panel.
        /// </summary>
        private ModalPopup _PiePropertiesModalPopup = null;
        private PiePropertiesDlg _PiePropertiesDlg = null;


        /// <summary>
        /// Controls must exist before any image or preview work, so InitializeComponent runs first
        /// and the extra setup follows it.
        /// </summary>
        public AssignVariablesPanel() : base()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Replaces whatever image the resources gave this picture box with the shared
            // sample-data bitmap.
            MultipleChartsPictureBox.Image = GARRETRA.SharedImages.Images.GetBitmap(GARRETRA.SharedImages.Images.IMAGEID.IMAGE_SAMPLE_DATA);
            // The list must exist before LoadIconImages, which clears and fills it and then hands
            // its images out to the picture boxes.
            _IconImages = new ImageList();
            LoadIconImages();
            // Builds the preview only after the icons are set; the per-property settings are
            // applied later by BeforeDisplay.
            AVPanelPieChartExample.Build();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit Dispose, as in the standard
            // dispose pattern; the base call runs in both cases.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AssignVariablesPanel));
			this.RequiredVariablesGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.PropertiesGarretraImagePushButton = new GARRETRA.EG.Controls.GARRETRAImagePushButton();
			this.SliceSizeVarGarretraComboBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.SliceSizeGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.BarHeightOrLengthPictureBox = new System.Windows.Forms.PictureBox();
			this.StatisticGarretraImagePushButton = new GARRETRA.EG.Controls.GARRETRAImagePushButton();
			this.BarsPictureBox = new System.Windows.Forms.PictureBox();
			this.ColumnsToChartGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.ColumnToChartVarGarretraComboBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.OptionalVariablesGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.ChartByVarGarretraStringEdit = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAStringEdit();
			this.EnableChartByVarGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.ChartByPictureBox = new System.Windows.Forms.PictureBox();
			this.MultipleChartByVarGarretraButton = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton();
			this.EnableStackByVarGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.EnableGroupByVarGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.StackByPictureBox = new System.Windows.Forms.PictureBox();
			this.GroupBypictureBox = new System.Windows.Forms.PictureBox();
			this.GroupByVarGarretraComboBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.StackByVarGarretraComboBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.AVPanelExamplePieGraph = new GARRETRA.EG.Tasks.BaseGraph.PieChartExample();
			this.AVSampleDataGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.AVPanelPieChartExample = new GARRETRA.EG.Tasks.BaseGraph.PieChartExample();
			this.SampleDataLabel = new System.Windows.Forms.Label();
			this.MultipleChartsPictureBox = new System.Windows.Forms.PictureBox();
			this.RequiredVariablesGarretraPlainGroupBox.SuspendLayout();
			this.OptionalVariablesGarretraPlainGroupBox.SuspendLayout();
			this.AVSampleDataGarretraPlainGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// RequiredVariablesGarretraPlainGroupBox
			// 
			this.RequiredVariablesGarretraPlainGroupBox.AccessibleDescription = resources.GetString("RequiredVariablesGarretraPlainGroupBox.AccessibleDescription");
			this.RequiredVariablesGarretraPlainGroupBox.AccessibleName = resources.GetString("RequiredVariablesGarretraPlainGroupBox.AccessibleName");
			this.RequiredVariablesGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RequiredVariablesGarretraPlainGroupBox.Anchor")));
			this.RequiredVariablesGarretraPlainGroupBox.AutoEnableDisable = false;
			this.RequiredVariablesGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("RequiredVariablesGarretraPlainGroupBox.AutoScroll")));
			this.RequiredVariablesGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("RequiredVariablesGarretraPlainGroupBox.AutoScrollMargin")));
			this.RequiredVariablesGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("RequiredVariablesGarretraPlainGroupBox.AutoScrollMinSize")));
			this.RequiredVariablesGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RequiredVariablesGarretraPlainGroupBox.BackgroundImage")));
			this.RequiredVariablesGarretraPlainGroupBox.Checked = true;
			this.RequiredVariablesGarretraPlainGroupBox.Controls.Add(this.PropertiesGarretraImagePushButton);
			this.RequiredVariablesGarretraPlainGroupBox.Controls.Add(this.SliceSizeVarGarretraComboBox);
			this.RequiredVariablesGarretraPlainGroupBox.Controls.Add(this.SliceSizeGarretraLabel);
			this.RequiredVariablesGarretraPlainGroupBox.Controls.Add(this.BarHeightOrLengthPictureBox);
			this.RequiredVariablesGarretraPlainGroupBox.Controls.Add(this.StatisticGarretraImagePushButton);
			this.RequiredVariablesGarretraPlainGroupBox.Controls.Add(this.BarsPictureBox);
			this.RequiredVariablesGarretraPlainGroupBox.Controls.Add(this.ColumnsToChartGarretraLabel);
			this.RequiredVariablesGarretraPlainGroupBox.Controls.Add(this.ColumnToChartVarGarretraComboBox);
			this.RequiredVariablesGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RequiredVariablesGarretraPlainGroupBox.Dock")));
			this.RequiredVariablesGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("RequiredVariablesGarretraPlainGroupBox.Enabled")));
			this.RequiredVariablesGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("RequiredVariablesGarretraPlainGroupBox.Font")));
			this.RequiredVariablesGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RequiredVariablesGarretraPlainGroupBox.ImeMode")));
			this.RequiredVariablesGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("RequiredVariablesGarretraPlainGroupBox.Location")));
			this.RequiredVariablesGarretraPlainGroupBox.Name = "RequiredVariablesGarretraPlainGroupBox";
			this.RequiredVariablesGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RequiredVariablesGarretraPlainGroupBox.RightToLeft")));
			this.RequiredVariablesGarretraPlainGroupBox.ShowTopBorderOnly = true;
			this.RequiredVariablesGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("RequiredVariablesGarretraPlainGroupBox.Size")));
			this.RequiredVariablesGarretraPlainGroupBox.SubLabel = resources.GetString("RequiredVariablesGarretraPlainGroupBox.SubLabel");
			this.RequiredVariablesGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("RequiredVariablesGarretraPlainGroupBox.TabIndex")));
			this.RequiredVariablesGarretraPlainGroupBox.Text = resources.GetString("RequiredVariablesGarretraPlainGroupBox.Text");
			this.RequiredVariablesGarretraPlainGroupBox.ThemesEnabled = true;
			this.RequiredVariablesGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("RequiredVariablesGarretraPlainGroupBox.Visible")));
			// 
			// PropertiesGarretraImagePushButton
			// 
			this.PropertiesGarretraImagePushButton.AccessibleDescription = resources.GetString("PropertiesGarretraImagePushButton.AccessibleDescription");
			this.PropertiesGarretraImagePushButton.AccessibleName = resources.GetString("PropertiesGarretraImagePushButton.AccessibleName");
			this.PropertiesGarretraImagePushButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PropertiesGarretraImagePushButton.Anchor")));
			this.PropertiesGarretraImagePushButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PropertiesGarretraImagePushButton.BackgroundImage")));
			this.PropertiesGarretraImagePushButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PropertiesGarretraImagePushButton.Dock")));
			this.PropertiesGarretraImagePushButton.Enabled = ((bool)(resources.GetObject("PropertiesGarretraImagePushButton.Enabled")));
			this.PropertiesGarretraImagePushButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("PropertiesGarretraImagePushButton.FlatStyle")));
			this.PropertiesGarretraImagePushButton.Font = ((System.Drawing.Font)(resources.GetObject("PropertiesGarretraImagePushButton.Font")));
			this.PropertiesGarretraImagePushButton.Image = ((System.Drawing.Image)(resources.GetObject("PropertiesGarretraImagePushButton.Image")));
			this.PropertiesGarretraImagePushButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("PropertiesGarretraImagePushButton.ImageAlign")));
			this.PropertiesGarretraImagePushButton.ImageIndex = ((int)(resources.GetObject("PropertiesGarretraImagePushButton.ImageIndex")));
			this.PropertiesGarretraImagePushButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PropertiesGarretraImagePushButton.ImeMode")));
			this.PropertiesGarretraImagePushButton.Location = ((System.Drawing.Point)(resources.GetObject("PropertiesGarretraImagePushButton.Location")));
			this.PropertiesGarretraImagePushButton.Name = "PropertiesGarretraImagePushButton";
			this.PropertiesGarretraImagePushButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PropertiesGarretraImagePushButton.RightToLeft")));
			this.PropertiesGarretraImagePushButton.Size = ((System.Drawing.Size)(resources.GetObject("PropertiesGarretraImagePushButton.Size")));
			this.PropertiesGarretraImagePushButton.TabIndex = ((int)(resources.GetObject("PropertiesGarretraImagePushButton.TabIndex")));
			this.PropertiesGarretraImagePushButton.Text = resources.GetString("PropertiesGarretraImagePushButton.Text");
			this.PropertiesGarretraImagePushButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("PropertiesGarretraImagePushButton.TextAlign")));
			this.PropertiesGarretraImagePushButton.Visible = ((bool)(resources.GetObject("PropertiesGarretraImagePushButton.Visible")));
			this.PropertiesGarretraImagePushButton.Click += new System.EventHandler(this.PropertiesGarretraImagePushButton_Click);
			// 
			// SliceSizeVarGarretraComboBox
			// 
			this.SliceSizeVarGarretraComboBox.AccessibleDescription = resources.GetString("SliceSizeVarGarretraComboBox.AccessibleDescription");
			this.SliceSizeVarGarretraComboBox.AccessibleName = resources.GetString("SliceSizeVarGarretraComboBox.AccessibleName");
			this.SliceSizeVarGarretraComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SliceSizeVarGarretraComboBox.Anchor")));
			this.SliceSizeVarGarretraComboBox.AutoScroll = ((bool)(resources.GetObject("SliceSizeVarGarretraComboBox.AutoScroll")));
			this.SliceSizeVarGarretraComboBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SliceSizeVarGarretraComboBox.AutoScrollMargin")));
			this.SliceSizeVarGarretraComboBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SliceSizeVarGarretraComboBox.AutoScrollMinSize")));
			this.SliceSizeVarGarretraComboBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SliceSizeVarGarretraComboBox.BackgroundImage")));
			this.SliceSizeVarGarretraComboBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SliceSizeVarGarretraComboBox.Dock")));
			this.SliceSizeVarGarretraComboBox.Enabled = ((bool)(resources.GetObject("SliceSizeVarGarretraComboBox.Enabled")));
			this.SliceSizeVarGarretraComboBox.Font = ((System.Drawing.Font)(resources.GetObject("SliceSizeVarGarretraComboBox.Font")));
			this.SliceSizeVarGarretraComboBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SliceSizeVarGarretraComboBox.ImeMode")));
			this.SliceSizeVarGarretraComboBox.Location = ((System.Drawing.Point)(resources.GetObject("SliceSizeVarGarretraComboBox.Location")));
			this.SliceSizeVarGarretraComboBox.Name = "SliceSizeVarGarretraComboBox";
			this.SliceSizeVarGarretraComboBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SliceSizeVarGarretraComboBox.RightToLeft")));
			this.SliceSizeVarGarretraComboBox.Size = ((System.Drawing.Size)(resources.GetObject("SliceSizeVarGarretraComboBox.Size")));
			this.SliceSizeVarGarretraComboBox.TabIndex = ((int)(resources.GetObject("SliceSizeVarGarretraComboBox.TabIndex")));
			this.SliceSizeVarGarretraComboBox.Text = resources.GetString("SliceSizeVarGarretraComboBox.Text");
			this.SliceSizeVarGarretraComboBox.Visible = ((bool)(resources.GetObject("SliceSizeVarGarretraComboBox.Visible")));
			this.SliceSizeVarGarretraComboBox.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.SliceSizeVarGarretraComboBox_PropertyUpdated);
			// 
			// SliceSizeGarretraLabel
			// 
			this.SliceSizeGarretraLabel.AccessibleDescription = resources.GetString("SliceSizeGarretraLabel.AccessibleDescription");
			this.SliceSizeGarretraLabel.AccessibleName = resources.GetString("SliceSizeGarretraLabel.AccessibleName");
			this.SliceSizeGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SliceSizeGarretraLabel.Anchor")));
			this.SliceSizeGarretraLabel.AutoScroll = ((bool)(resources.GetObject("SliceSizeGarretraLabel.AutoScroll")));
			this.SliceSizeGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SliceSizeGarretraLabel.AutoScrollMargin")));
			this.SliceSizeGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SliceSizeGarretraLabel.AutoScrollMinSize")));
			this.SliceSizeGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SliceSizeGarretraLabel.BackgroundImage")));
			this.SliceSizeGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SliceSizeGarretraLabel.Dock")));
			this.SliceSizeGarretraLabel.Enabled = ((bool)(resources.GetObject("SliceSizeGarretraLabel.Enabled")));
			this.SliceSizeGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("SliceSizeGarretraLabel.Font")));
			this.SliceSizeGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SliceSizeGarretraLabel.ImeMode")));
			this.SliceSizeGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("SliceSizeGarretraLabel.Location")));
			this.SliceSizeGarretraLabel.Name = "SliceSizeGarretraLabel";
			this.SliceSizeGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SliceSizeGarretraLabel.RightToLeft")));
			this.SliceSizeGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("SliceSizeGarretraLabel.Size")));
			this.SliceSizeGarretraLabel.TabIndex = ((int)(resources.GetObject("SliceSizeGarretraLabel.TabIndex")));
			this.SliceSizeGarretraLabel.TabStop = false;
			this.SliceSizeGarretraLabel.Text = resources.GetString("SliceSizeGarretraLabel.Text");
			this.SliceSizeGarretraLabel.Visible = ((bool)(resources.GetObject("SliceSizeGarretraLabel.Visible")));
			// 
			// BarHeightOrLengthPictureBox
			// 
			this.BarHeightOrLengthPictureBox.AccessibleDescription = resources.GetString("BarHeightOrLengthPictureBox.AccessibleDescription");
			this.BarHeightOrLengthPictureBox.AccessibleName = resources.GetString("BarHeightOrLengthPictureBox.AccessibleName");
			this.BarHeightOrLengthPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarHeightOrLengthPictureBox.Anchor")));
			this.BarHeightOrLengthPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarHeightOrLengthPictureBox.BackgroundImage")));
			this.BarHeightOrLengthPictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarHeightOrLengthPictureBox.Dock")));
			this.BarHeightOrLengthPictureBox.Enabled = ((bool)(resources.GetObject("BarHeightOrLengthPictureBox.Enabled")));
			this.BarHeightOrLengthPictureBox.Font = ((System.Drawing.Font)(resources.GetObject("BarHeightOrLengthPictureBox.Font")));
			this.BarHeightOrLengthPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("BarHeightOrLengthPictureBox.Image")));
			this.BarHeightOrLengthPictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarHeightOrLengthPictureBox.ImeMode")));
			this.BarHeightOrLengthPictureBox.Location = ((System.Drawing.Point)(resources.GetObject("BarHeightOrLengthPictureBox.Location")));
			this.BarHeightOrLengthPictureBox.Name = "BarHeightOrLengthPictureBox";
			this.BarHeightOrLengthPictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarHeightOrLengthPictureBox.RightToLeft")));
			this.BarHeightOrLengthPictureBox.Size = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthPictureBox.Size")));
			this.BarHeightOrLengthPictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("BarHeightOrLengthPictureBox.SizeMode")));
			this.BarHeightOrLengthPictureBox.TabIndex = ((int)(resources.GetObject("BarHeightOrLengthPictureBox.TabIndex")));
			this.BarHeightOrLengthPictureBox.TabStop = false;
			this.BarHeightOrLengthPictureBox.Text = resources.GetString("BarHeightOrLengthPictureBox.Text");
			this.BarHeightOrLengthPictureBox.Visible = ((bool)(resources.GetObject("BarHeightOrLengthPictureBox.Visible")));
			// 
			// StatisticGarretraImagePushButton
			// 
			this.StatisticGarretraImagePushButton.AccessibleDescription = resources.GetString("StatisticGarretraImagePushButton.AccessibleDescription");
			this.StatisticGarretraImagePushButton.AccessibleName = resources.GetString("StatisticGarretraImagePushButton.AccessibleName");
			this.StatisticGarretraImagePushButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("StatisticGarretraImagePushButton.Anchor")));
			this.StatisticGarretraImagePushButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StatisticGarretraImagePushButton.BackgroundImage")));
			this.StatisticGarretraImagePushButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("StatisticGarretraImagePushButton.Dock")));
			this.StatisticGarretraImagePushButton.Enabled = ((bool)(resources.GetObject("StatisticGarretraImagePushButton.Enabled")));
			this.StatisticGarretraImagePushButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("StatisticGarretraImagePushButton.FlatStyle")));
			this.StatisticGarretraImagePushButton.Font = ((System.Drawing.Font)(resources.GetObject("StatisticGarretraImagePushButton.Font")));
			this.StatisticGarretraImagePushButton.Image = ((System.Drawing.Image)(resources.GetObject("StatisticGarretraImagePushButton.Image")));
			this.StatisticGarretraImagePushButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("StatisticGarretraImagePushButton.ImageAlign")));
			this.StatisticGarretraImagePushButton.ImageIndex = ((int)(resources.GetObject("StatisticGarretraImagePushButton.ImageIndex")));
			this.StatisticGarretraImagePushButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("StatisticGarretraImagePushButton.ImeMode")));
			this.StatisticGarretraImagePushButton.Location = ((System.Drawing.Point)(resources.GetObject("StatisticGarretraImagePushButton.Location")));
			this.StatisticGarretraImagePushButton.Name = "StatisticGarretraImagePushButton";
			this.StatisticGarretraImagePushButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("StatisticGarretraImagePushButton.RightToLeft")));
			this.StatisticGarretraImagePushButton.Size = ((System.Drawing.Size)(resources.GetObject("StatisticGarretraImagePushButton.Size")));
			this.StatisticGarretraImagePushButton.TabIndex = ((int)(resources.GetObject("StatisticGarretraImagePushButton.TabIndex")));
			this.StatisticGarretraImagePushButton.Text = resources.GetString("StatisticGarretraImagePushButton.Text");
			this.StatisticGarretraImagePushButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("StatisticGarretraImagePushButton.TextAlign")));
			this.StatisticGarretraImagePushButton.Visible = ((bool)(resources.GetObject("StatisticGarretraImagePushButton.Visible")));
			this.StatisticGarretraImagePushButton.Click += new System.EventHandler(this.StatisticGarretraImagePushButton_Click);
			// 
			// BarsPictureBox
			// 
			this.BarsPictureBox.AccessibleDescription = resources.GetString("BarsPictureBox.AccessibleDescription");
			this.BarsPictureBox.AccessibleName = resources.GetString("BarsPictureBox.AccessibleName");
			this.BarsPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarsPictureBox.Anchor")));
			this.BarsPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarsPictureBox.BackgroundImage")));
			this.BarsPictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarsPictureBox.Dock")));
			this.BarsPictureBox.Enabled = ((bool)(resources.GetObject("BarsPictureBox.Enabled")));
			this.BarsPictureBox.Font = ((System.Drawing.Font)(resources.GetObject("BarsPictureBox.Font")));
			this.BarsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("BarsPictureBox.Image")));
			this.BarsPictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarsPictureBox.ImeMode")));
			this.BarsPictureBox.Location = ((System.Drawing.Point)(resources.GetObject("BarsPictureBox.Location")));
			this.BarsPictureBox.Name = "BarsPictureBox";
			this.BarsPictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarsPictureBox.RightToLeft")));
			this.BarsPictureBox.Size = ((System.Drawing.Size)(resources.GetObject("BarsPictureBox.Size")));
			this.BarsPictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("BarsPictureBox.SizeMode")));
			this.BarsPictureBox.TabIndex = ((int)(resources.GetObject("BarsPictureBox.TabIndex")));
			this.BarsPictureBox.TabStop = false;
			this.BarsPictureBox.Text = resources.GetString("BarsPictureBox.Text");
			this.BarsPictureBox.Visible = ((bool)(resources.GetObject("BarsPictureBox.Visible")));
			// 
			// ColumnsToChartGarretraLabel
			// 
			this.ColumnsToChartGarretraLabel.AccessibleDescription = resources.GetString("ColumnsToChartGarretraLabel.AccessibleDescription");
			this.ColumnsToChartGarretraLabel.AccessibleName = resources.GetString("ColumnsToChartGarretraLabel.AccessibleName");
			this.ColumnsToChartGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ColumnsToChartGarretraLabel.Anchor")));
			this.ColumnsToChartGarretraLabel.AutoScroll = ((bool)(resources.GetObject("ColumnsToChartGarretraLabel.AutoScroll")));
			this.ColumnsToChartGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ColumnsToChartGarretraLabel.AutoScrollMargin")));
			this.ColumnsToChartGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ColumnsToChartGarretraLabel.AutoScrollMinSize")));
			this.ColumnsToChartGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ColumnsToChartGarretraLabel.BackgroundImage")));
			this.ColumnsToChartGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ColumnsToChartGarretraLabel.Dock")));
			this.ColumnsToChartGarretraLabel.Enabled = ((bool)(resources.GetObject("ColumnsToChartGarretraLabel.Enabled")));
			this.ColumnsToChartGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("ColumnsToChartGarretraLabel.Font")));
			this.ColumnsToChartGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ColumnsToChartGarretraLabel.ImeMode")));
			this.ColumnsToChartGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("ColumnsToChartGarretraLabel.Location")));
			this.ColumnsToChartGarretraLabel.Name = "ColumnsToChartGarretraLabel";
			this.ColumnsToChartGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ColumnsToChartGarretraLabel.RightToLeft")));
			this.ColumnsToChartGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("ColumnsToChartGarretraLabel.Size")));
			this.ColumnsToChartGarretraLabel.TabIndex = ((int)(resources.GetObject("ColumnsToChartGarretraLabel.TabIndex")));
			this.ColumnsToChartGarretraLabel.TabStop = false;
			this.ColumnsToChartGarretraLabel.Text = resources.GetString("ColumnsToChartGarretraLabel.Text");
			this.ColumnsToChartGarretraLabel.Visible = ((bool)(resources.GetObject("ColumnsToChartGarretraLabel.Visible")));
			// 
			// ColumnToChartVarGarretraComboBox
			// 
			this.ColumnToChartVarGarretraComboBox.AccessibleDescription = resources.GetString("ColumnToChartVarGarretraComboBox.AccessibleDescription");
			this.ColumnToChartVarGarretraComboBox.AccessibleName = resources.GetString("ColumnToChartVarGarretraComboBox.AccessibleName");
			this.ColumnToChartVarGarretraComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ColumnToChartVarGarretraComboBox.Anchor")));
			this.ColumnToChartVarGarretraComboBox.AutoScroll = ((bool)(resources.GetObject("ColumnToChartVarGarretraComboBox.AutoScroll")));
			this.ColumnToChartVarGarretraComboBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ColumnToChartVarGarretraComboBox.AutoScrollMargin")));
			this.ColumnToChartVarGarretraComboBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ColumnToChartVarGarretraComboBox.AutoScrollMinSize")));
			this.ColumnToChartVarGarretraComboBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ColumnToChartVarGarretraComboBox.BackgroundImage")));
			this.ColumnToChartVarGarretraComboBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ColumnToChartVarGarretraComboBox.Dock")));
			this.ColumnToChartVarGarretraComboBox.Enabled = ((bool)(resources.GetObject("ColumnToChartVarGarretraComboBox.Enabled")));
			this.ColumnToChartVarGarretraComboBox.Font = ((System.Drawing.Font)(resources.GetObject("ColumnToChartVarGarretraComboBox.Font")));
			this.ColumnToChartVarGarretraComboBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ColumnToChartVarGarretraComboBox.ImeMode")));
			this.ColumnToChartVarGarretraComboBox.Location = ((System.Drawing.Point)(resources.GetObject("ColumnToChartVarGarretraComboBox.Location")));
			this.ColumnToChartVarGarretraComboBox.Name = "ColumnToChartVarGarretraComboBox";
			this.ColumnToChartVarGarretraComboBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ColumnToChartVarGarretraComboBox.RightToLeft")));
			this.ColumnToChartVarGarretraComboBox.Size = ((System.Drawing.Size)(resources.GetObject("ColumnToChartVarGarretraComboBox.Size")));
			this.ColumnToChartVarGarretraComboBox.TabIndex = ((int)(resources.GetObject("ColumnToChartVarGarretraComboBox.TabIndex")));
			this.ColumnToChartVarGarretraComboBox.Text = resources.GetString("ColumnToChartVarGarretraComboBox.Text");
			this.ColumnToChartVarGarretraComboBox.Visible = ((bool)(resources.GetObject("ColumnToChartVarGarretraComboBox.Visible")));
			this.ColumnToChartVarGarretraComboBox.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.ColumnToChartVar_PropertyUpdated);
			// 
			// OptionalVariablesGarretraPlainGroupBox
			// 
			this.OptionalVariablesGarretraPlainGroupBox.AccessibleDescription = resources.GetString("OptionalVariablesGarretraPlainGroupBox.AccessibleDescription");
			this.OptionalVariablesGarretraPlainGroupBox.AccessibleName = resources.GetString("OptionalVariablesGarretraPlainGroupBox.AccessibleName");
			this.OptionalVariablesGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("OptionalVariablesGarretraPlainGroupBox.Anchor")));
			this.OptionalVariablesGarretraPlainGroupBox.AutoEnableDisable = false;
			this.OptionalVariablesGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("OptionalVariablesGarretraPlainGroupBox.AutoScroll")));
			this.OptionalVariablesGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("OptionalVariablesGarretraPlainGroupBox.AutoScrollMargin")));
			this.OptionalVariablesGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("OptionalVariablesGarretraPlainGroupBox.AutoScrollMinSize")));
			this.OptionalVariablesGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OptionalVariablesGarretraPlainGroupBox.BackgroundImage")));
			this.OptionalVariablesGarretraPlainGroupBox.Checked = true;
			this.OptionalVariablesGarretraPlainGroupBox.Controls.Add(this.ChartByVarGarretraStringEdit);
			this.OptionalVariablesGarretraPlainGroupBox.Controls.Add(this.EnableChartByVarGarretraCheckBox);
			this.OptionalVariablesGarretraPlainGroupBox.Controls.Add(this.ChartByPictureBox);
			this.OptionalVariablesGarretraPlainGroupBox.Controls.Add(this.MultipleChartByVarGarretraButton);
			this.OptionalVariablesGarretraPlainGroupBox.Controls.Add(this.EnableStackByVarGarretraCheckBox);
			this.OptionalVariablesGarretraPlainGroupBox.Controls.Add(this.EnableGroupByVarGarretraCheckBox);
			this.OptionalVariablesGarretraPlainGroupBox.Controls.Add(this.StackByPictureBox);
			this.OptionalVariablesGarretraPlainGroupBox.Controls.Add(this.GroupBypictureBox);
			this.OptionalVariablesGarretraPlainGroupBox.Controls.Add(this.GroupByVarGarretraComboBox);
			this.OptionalVariablesGarretraPlainGroupBox.Controls.Add(this.StackByVarGarretraComboBox);
			this.OptionalVariablesGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("OptionalVariablesGarretraPlainGroupBox.Dock")));
			this.OptionalVariablesGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("OptionalVariablesGarretraPlainGroupBox.Enabled")));
			this.OptionalVariablesGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("OptionalVariablesGarretraPlainGroupBox.Font")));
			this.OptionalVariablesGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("OptionalVariablesGarretraPlainGroupBox.ImeMode")));
			this.OptionalVariablesGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("OptionalVariablesGarretraPlainGroupBox.Location")));
			this.OptionalVariablesGarretraPlainGroupBox.Name = "OptionalVariablesGarretraPlainGroupBox";
			this.OptionalVariablesGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("OptionalVariablesGarretraPlainGroupBox.RightToLeft")));
			this.OptionalVariablesGarretraPlainGroupBox.ShowTopBorderOnly = true;
			this.OptionalVariablesGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("OptionalVariablesGarretraPlainGroupBox.Size")));
			this.OptionalVariablesGarretraPlainGroupBox.SubLabel = resources.GetString("OptionalVariablesGarretraPlainGroupBox.SubLabel");
			this.OptionalVariablesGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("OptionalVariablesGarretraPlainGroupBox.TabIndex")));
			this.OptionalVariablesGarretraPlainGroupBox.Text = resources.GetString("OptionalVariablesGarretraPlainGroupBox.Text");
			this.OptionalVariablesGarretraPlainGroupBox.ThemesEnabled = true;
			this.OptionalVariablesGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("OptionalVariablesGarretraPlainGroupBox.Visible")));
			// 
			// ChartByVarGarretraStringEdit
			// 
			this.ChartByVarGarretraStringEdit.AccessibleDescription = resources.GetString("ChartByVarGarretraStringEdit.AccessibleDescription");
			this.ChartByVarGarretraStringEdit.AccessibleName = resources.GetString("ChartByVarGarretraStringEdit.AccessibleName");
			this.ChartByVarGarretraStringEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ChartByVarGarretraStringEdit.Anchor")));
			this.ChartByVarGarretraStringEdit.AutoScroll = ((bool)(resources.GetObject("ChartByVarGarretraStringEdit.AutoScroll")));
			this.ChartByVarGarretraStringEdit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ChartByVarGarretraStringEdit.AutoScrollMargin")));
			this.ChartByVarGarretraStringEdit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ChartByVarGarretraStringEdit.AutoScrollMinSize")));
			this.ChartByVarGarretraStringEdit.BackColor = System.Drawing.SystemColors.Control;
			this.ChartByVarGarretraStringEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ChartByVarGarretraStringEdit.BackgroundImage")));
			this.ChartByVarGarretraStringEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ChartByVarGarretraStringEdit.Dock")));
			this.ChartByVarGarretraStringEdit.Enabled = ((bool)(resources.GetObject("ChartByVarGarretraStringEdit.Enabled")));
			this.ChartByVarGarretraStringEdit.Font = ((System.Drawing.Font)(resources.GetObject("ChartByVarGarretraStringEdit.Font")));
			this.ChartByVarGarretraStringEdit.ForeColor = System.Drawing.SystemColors.Menu;
			this.ChartByVarGarretraStringEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ChartByVarGarretraStringEdit.ImeMode")));
			this.ChartByVarGarretraStringEdit.Location = ((System.Drawing.Point)(resources.GetObject("ChartByVarGarretraStringEdit.Location")));
			this.ChartByVarGarretraStringEdit.Name = "ChartByVarGarretraStringEdit";
			this.ChartByVarGarretraStringEdit.ReadOnly = true;
			this.ChartByVarGarretraStringEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ChartByVarGarretraStringEdit.RightToLeft")));
			this.ChartByVarGarretraStringEdit.Size = ((System.Drawing.Size)(resources.GetObject("ChartByVarGarretraStringEdit.Size")));
			this.ChartByVarGarretraStringEdit.TabIndex = ((int)(resources.GetObject("ChartByVarGarretraStringEdit.TabIndex")));
			this.ChartByVarGarretraStringEdit.Visible = ((bool)(resources.GetObject("ChartByVarGarretraStringEdit.Visible")));
			// 
			// EnableChartByVarGarretraCheckBox
			// 
			this.EnableChartByVarGarretraCheckBox.AccessibleDescription = resources.GetString("EnableChartByVarGarretraCheckBox.AccessibleDescription");
			this.EnableChartByVarGarretraCheckBox.AccessibleName = resources.GetString("EnableChartByVarGarretraCheckBox.AccessibleName");
			this.EnableChartByVarGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EnableChartByVarGarretraCheckBox.Anchor")));
			this.EnableChartByVarGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("EnableChartByVarGarretraCheckBox.AutoScroll")));
			this.EnableChartByVarGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("EnableChartByVarGarretraCheckBox.AutoScrollMargin")));
			this.EnableChartByVarGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("EnableChartByVarGarretraCheckBox.AutoScrollMinSize")));
			this.EnableChartByVarGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EnableChartByVarGarretraCheckBox.BackgroundImage")));
			this.EnableChartByVarGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EnableChartByVarGarretraCheckBox.Dock")));
			this.EnableChartByVarGarretraCheckBox.Enabled = ((bool)(resources.GetObject("EnableChartByVarGarretraCheckBox.Enabled")));
			this.EnableChartByVarGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("EnableChartByVarGarretraCheckBox.Font")));
			this.EnableChartByVarGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EnableChartByVarGarretraCheckBox.ImeMode")));
			this.EnableChartByVarGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("EnableChartByVarGarretraCheckBox.Location")));
			this.EnableChartByVarGarretraCheckBox.Name = "EnableChartByVarGarretraCheckBox";
			this.EnableChartByVarGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EnableChartByVarGarretraCheckBox.RightToLeft")));
			this.EnableChartByVarGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("EnableChartByVarGarretraCheckBox.Size")));
			this.EnableChartByVarGarretraCheckBox.TabIndex = ((int)(resources.GetObject("EnableChartByVarGarretraCheckBox.TabIndex")));
			this.EnableChartByVarGarretraCheckBox.Text = resources.GetString("EnableChartByVarGarretraCheckBox.Text");
			this.EnableChartByVarGarretraCheckBox.UsePropertyText = false;
			this.EnableChartByVarGarretraCheckBox.Visible = ((bool)(resources.GetObject("EnableChartByVarGarretraCheckBox.Visible")));
			this.EnableChartByVarGarretraCheckBox.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.EnableChartByVarGarretraCheckBox_PropertyUpdated);
			// 
			// ChartByPictureBox
			// 
			this.ChartByPictureBox.AccessibleDescription = resources.GetString("ChartByPictureBox.AccessibleDescription");
			this.ChartByPictureBox.AccessibleName = resources.GetString("ChartByPictureBox.AccessibleName");
			this.ChartByPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ChartByPictureBox.Anchor")));
			this.ChartByPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ChartByPictureBox.BackgroundImage")));
			this.ChartByPictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ChartByPictureBox.Dock")));
			this.ChartByPictureBox.Enabled = ((bool)(resources.GetObject("ChartByPictureBox.Enabled")));
			this.ChartByPictureBox.Font = ((System.Drawing.Font)(resources.GetObject("ChartByPictureBox.Font")));
			this.ChartByPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("ChartByPictureBox.Image")));
			this.ChartByPictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ChartByPictureBox.ImeMode")));
			this.ChartByPictureBox.Location = ((System.Drawing.Point)(resources.GetObject("ChartByPictureBox.Location")));
			this.ChartByPictureBox.Name = "ChartByPictureBox";
			this.ChartByPictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ChartByPictureBox.RightToLeft")));
			this.ChartByPictureBox.Size = ((System.Drawing.Size)(resources.GetObject("ChartByPictureBox.Size")));
			this.ChartByPictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("ChartByPictureBox.SizeMode")));
			this.ChartByPictureBox.TabIndex = ((int)(resources.GetObject("ChartByPictureBox.TabIndex")));
			this.ChartByPictureBox.TabStop = false;
			this.ChartByPictureBox.Text = resources.GetString("ChartByPictureBox.Text");
			this.ChartByPictureBox.Visible = ((bool)(resources.GetObject("ChartByPictureBox.Visible")));
			// 
			// MultipleChartByVarGarretraButton
			// 
			this.MultipleChartByVarGarretraButton.AccessibleDescription = resources.GetString("MultipleChartByVarGarretraButton.AccessibleDescription");
			this.MultipleChartByVarGarretraButton.AccessibleName = resources.GetString("MultipleChartByVarGarretraButton.AccessibleName");
			this.MultipleChartByVarGarretraButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("MultipleChartByVarGarretraButton.Anchor")));
			this.MultipleChartByVarGarretraButton.AutoScroll = ((bool)(resources.GetObject("MultipleChartByVarGarretraButton.AutoScroll")));
			this.MultipleChartByVarGarretraButton.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("MultipleChartByVarGarretraButton.AutoScrollMargin")));
			this.MultipleChartByVarGarretraButton.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("MultipleChartByVarGarretraButton.AutoScrollMinSize")));
			this.MultipleChartByVarGarretraButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MultipleChartByVarGarretraButton.BackgroundImage")));
			this.MultipleChartByVarGarretraButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("MultipleChartByVarGarretraButton.Dock")));
			this.MultipleChartByVarGarretraButton.Enabled = ((bool)(resources.GetObject("MultipleChartByVarGarretraButton.Enabled")));
			this.MultipleChartByVarGarretraButton.Font = ((System.Drawing.Font)(resources.GetObject("MultipleChartByVarGarretraButton.Font")));
			this.MultipleChartByVarGarretraButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("MultipleChartByVarGarretraButton.ImeMode")));
			this.MultipleChartByVarGarretraButton.Location = ((System.Drawing.Point)(resources.GetObject("MultipleChartByVarGarretraButton.Location")));
			this.MultipleChartByVarGarretraButton.Name = "MultipleChartByVarGarretraButton";
			this.MultipleChartByVarGarretraButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("MultipleChartByVarGarretraButton.RightToLeft")));
			this.MultipleChartByVarGarretraButton.Size = ((System.Drawing.Size)(resources.GetObject("MultipleChartByVarGarretraButton.Size")));
			this.MultipleChartByVarGarretraButton.TabIndex = ((int)(resources.GetObject("MultipleChartByVarGarretraButton.TabIndex")));
			this.MultipleChartByVarGarretraButton.Text = resources.GetString("MultipleChartByVarGarretraButton.Text");
			this.MultipleChartByVarGarretraButton.Visible = ((bool)(resources.GetObject("MultipleChartByVarGarretraButton.Visible")));
			this.MultipleChartByVarGarretraButton.Click += new System.EventHandler(this.MultipleChartByVarGarretraButton_Click);
			// 
			// EnableStackByVarGarretraCheckBox
			// 
			this.EnableStackByVarGarretraCheckBox.AccessibleDescription = resources.GetString("EnableStackByVarGarretraCheckBox.AccessibleDescription");
			this.EnableStackByVarGarretraCheckBox.AccessibleName = resources.GetString("EnableStackByVarGarretraCheckBox.AccessibleName");
			this.EnableStackByVarGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EnableStackByVarGarretraCheckBox.Anchor")));
			this.EnableStackByVarGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("EnableStackByVarGarretraCheckBox.AutoScroll")));
			this.EnableStackByVarGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("EnableStackByVarGarretraCheckBox.AutoScrollMargin")));
			this.EnableStackByVarGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("EnableStackByVarGarretraCheckBox.AutoScrollMinSize")));
			this.EnableStackByVarGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EnableStackByVarGarretraCheckBox.BackgroundImage")));
			this.EnableStackByVarGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EnableStackByVarGarretraCheckBox.Dock")));
			this.EnableStackByVarGarretraCheckBox.Enabled = ((bool)(resources.GetObject("EnableStackByVarGarretraCheckBox.Enabled")));
			this.EnableStackByVarGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("EnableStackByVarGarretraCheckBox.Font")));
			this.EnableStackByVarGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EnableStackByVarGarretraCheckBox.ImeMode")));
			this.EnableStackByVarGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("EnableStackByVarGarretraCheckBox.Location")));
			this.EnableStackByVarGarretraCheckBox.Name = "EnableStackByVarGarretraCheckBox";
			this.EnableStackByVarGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EnableStackByVarGarretraCheckBox.RightToLeft")));
			this.EnableStackByVarGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("EnableStackByVarGarretraCheckBox.Size")));
			this.EnableStackByVarGarretraCheckBox.TabIndex = ((int)(resources.GetObject("EnableStackByVarGarretraCheckBox.TabIndex")));
			this.EnableStackByVarGarretraCheckBox.Text = resources.GetString("EnableStackByVarGarretraCheckBox.Text");
			this.EnableStackByVarGarretraCheckBox.UsePropertyText = false;
			this.EnableStackByVarGarretraCheckBox.Visible = ((bool)(resources.GetObject("EnableStackByVarGarretraCheckBox.Visible")));
			this.EnableStackByVarGarretraCheckBox.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.EnableStackByVarGarretraCheckBox_PropertyUpdated);
			// 
			// EnableGroupByVarGarretraCheckBox
			// 
			this.EnableGroupByVarGarretraCheckBox.AccessibleDescription = resources.GetString("EnableGroupByVarGarretraCheckBox.AccessibleDescription");
			this.EnableGroupByVarGarretraCheckBox.AccessibleName = resources.GetString("EnableGroupByVarGarretraCheckBox.AccessibleName");
			this.EnableGroupByVarGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EnableGroupByVarGarretraCheckBox.Anchor")));
			this.EnableGroupByVarGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("EnableGroupByVarGarretraCheckBox.AutoScroll")));
			this.EnableGroupByVarGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("EnableGroupByVarGarretraCheckBox.AutoScrollMargin")));
			this.EnableGroupByVarGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("EnableGroupByVarGarretraCheckBox.AutoScrollMinSize")));
			this.EnableGroupByVarGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EnableGroupByVarGarretraCheckBox.BackgroundImage")));
			this.EnableGroupByVarGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EnableGroupByVarGarretraCheckBox.Dock")));
			this.EnableGroupByVarGarretraCheckBox.Enabled = ((bool)(resources.GetObject("EnableGroupByVarGarretraCheckBox.Enabled")));
			this.EnableGroupByVarGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("EnableGroupByVarGarretraCheckBox.Font")));
			this.EnableGroupByVarGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EnableGroupByVarGarretraCheckBox.ImeMode")));
			this.EnableGroupByVarGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("EnableGroupByVarGarretraCheckBox.Location")));
			this.EnableGroupByVarGarretraCheckBox.Name = "EnableGroupByVarGarretraCheckBox";
			this.EnableGroupByVarGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EnableGroupByVarGarretraCheckBox.RightToLeft")));
			this.EnableGroupByVarGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("EnableGroupByVarGarretraCheckBox.Size")));
			this.EnableGroupByVarGarretraCheckBox.TabIndex = ((int)(resources.GetObject("EnableGroupByVarGarretraCheckBox.TabIndex")));
			this.EnableGroupByVarGarretraCheckBox.Text = resources.GetString("EnableGroupByVarGarretraCheckBox.Text");
			this.EnableGroupByVarGarretraCheckBox.UsePropertyText = false;
			this.EnableGroupByVarGarretraCheckBox.Visible = ((bool)(resources.GetObject("EnableGroupByVarGarretraCheckBox.Visible")));
			this.EnableGroupByVarGarretraCheckBox.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.EnableGroupByVarGarretraCheckBox_PropertyUpdated);
			// 
			// StackByPictureBox
			// 
			this.StackByPictureBox.AccessibleDescription = resources.GetString("StackByPictureBox.AccessibleDescription");
			this.StackByPictureBox.AccessibleName = resources.GetString("StackByPictureBox.AccessibleName");
			this.StackByPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("StackByPictureBox.Anchor")));
			this.StackByPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StackByPictureBox.BackgroundImage")));
			this.StackByPictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("StackByPictureBox.Dock")));
			this.StackByPictureBox.Enabled = ((bool)(resources.GetObject("StackByPictureBox.Enabled")));
			this.StackByPictureBox.Font = ((System.Drawing.Font)(resources.GetObject("StackByPictureBox.Font")));
			this.StackByPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("StackByPictureBox.Image")));
			this.StackByPictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("StackByPictureBox.ImeMode")));
			this.StackByPictureBox.Location = ((System.Drawing.Point)(resources.GetObject("StackByPictureBox.Location")));
			this.StackByPictureBox.Name = "StackByPictureBox";
			this.StackByPictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("StackByPictureBox.RightToLeft")));
			this.StackByPictureBox.Size = ((System.Drawing.Size)(resources.GetObject("StackByPictureBox.Size")));
			this.StackByPictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("StackByPictureBox.SizeMode")));
			this.StackByPictureBox.TabIndex = ((int)(resources.GetObject("StackByPictureBox.TabIndex")));
			this.StackByPictureBox.TabStop = false;
			this.StackByPictureBox.Text = resources.GetString("StackByPictureBox.Text");
			this.StackByPictureBox.Visible = ((bool)(resources.GetObject("StackByPictureBox.Visible")));
			// 
			// GroupBypictureBox
			// 
			this.GroupBypictureBox.AccessibleDescription = resources.GetString("GroupBypictureBox.AccessibleDescription");
			this.GroupBypictureBox.AccessibleName = resources.GetString("GroupBypictureBox.AccessibleName");
			this.GroupBypictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GroupBypictureBox.Anchor")));
			this.GroupBypictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GroupBypictureBox.BackgroundImage")));
			this.GroupBypictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GroupBypictureBox.Dock")));
			this.GroupBypictureBox.Enabled = ((bool)(resources.GetObject("GroupBypictureBox.Enabled")));
			this.GroupBypictureBox.Font = ((System.Drawing.Font)(resources.GetObject("GroupBypictureBox.Font")));
			this.GroupBypictureBox.Image = ((System.Drawing.Image)(resources.GetObject("GroupBypictureBox.Image")));
			this.GroupBypictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GroupBypictureBox.ImeMode")));
			this.GroupBypictureBox.Location = ((System.Drawing.Point)(resources.GetObject("GroupBypictureBox.Location")));
			this.GroupBypictureBox.Name = "GroupBypictureBox";
			this.GroupBypictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GroupBypictureBox.RightToLeft")));
			this.GroupBypictureBox.Size = ((System.Drawing.Size)(resources.GetObject("GroupBypictureBox.Size")));
			this.GroupBypictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("GroupBypictureBox.SizeMode")));
			this.GroupBypictureBox.TabIndex = ((int)(resources.GetObject("GroupBypictureBox.TabIndex")));
			this.GroupBypictureBox.TabStop = false;
			this.GroupBypictureBox.Text = resources.GetString("GroupBypictureBox.Text");
			this.GroupBypictureBox.Visible = ((bool)(resources.GetObject("GroupBypictureBox.Visible")));
			// 
			// GroupByVarGarretraComboBox
			// 
			this.GroupByVarGarretraComboBox.AccessibleDescription = resources.GetString("GroupByVarGarretraComboBox.AccessibleDescription");
			this.GroupByVarGarretraComboBox.AccessibleName = resources.GetString("GroupByVarGarretraComboBox.AccessibleName");
			this.GroupByVarGarretraComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GroupByVarGarretraComboBox.Anchor")));
			this.GroupByVarGarretraComboBox.AutoScroll = ((bool)(resources.GetObject("GroupByVarGarretraComboBox.AutoScroll")));
			this.GroupByVarGarretraComboBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("GroupByVarGarretraComboBox.AutoScrollMargin")));
			this.GroupByVarGarretraComboBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("GroupByVarGarretraComboBox.AutoScrollMinSize")));
			this.GroupByVarGarretraComboBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GroupByVarGarretraComboBox.BackgroundImage")));
			this.GroupByVarGarretraComboBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GroupByVarGarretraComboBox.Dock")));
			this.GroupByVarGarretraComboBox.Enabled = ((bool)(resources.GetObject("GroupByVarGarretraComboBox.Enabled")));
			this.GroupByVarGarretraComboBox.Font = ((System.Drawing.Font)(resources.GetObject("GroupByVarGarretraComboBox.Font")));
			this.GroupByVarGarretraComboBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GroupByVarGarretraComboBox.ImeMode")));
			this.GroupByVarGarretraComboBox.Location = ((System.Drawing.Point)(resources.GetObject("GroupByVarGarretraComboBox.Location")));
			this.GroupByVarGarretraComboBox.Name = "GroupByVarGarretraComboBox";
			this.GroupByVarGarretraComboBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GroupByVarGarretraComboBox.RightToLeft")));
			this.GroupByVarGarretraComboBox.Size = ((System.Drawing.Size)(resources.GetObject("GroupByVarGarretraComboBox.Size")));
			this.GroupByVarGarretraComboBox.TabIndex = ((int)(resources.GetObject("GroupByVarGarretraComboBox.TabIndex")));
			this.GroupByVarGarretraComboBox.Text = resources.GetString("GroupByVarGarretraComboBox.Text");
			this.GroupByVarGarretraComboBox.Visible = ((bool)(resources.GetObject("GroupByVarGarretraComboBox.Visible")));
			// 
			// StackByVarGarretraComboBox
			// 
			this.StackByVarGarretraComboBox.AccessibleDescription = resources.GetString("StackByVarGarretraComboBox.AccessibleDescription");
			this.StackByVarGarretraComboBox.AccessibleName = resources.GetString("StackByVarGarretraComboBox.AccessibleName");
			this.StackByVarGarretraComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("StackByVarGarretraComboBox.Anchor")));
			this.StackByVarGarretraComboBox.AutoScroll = ((bool)(resources.GetObject("StackByVarGarretraComboBox.AutoScroll")));
			this.StackByVarGarretraComboBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("StackByVarGarretraComboBox.AutoScrollMargin")));
			this.StackByVarGarretraComboBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("StackByVarGarretraComboBox.AutoScrollMinSize")));
			this.StackByVarGarretraComboBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StackByVarGarretraComboBox.BackgroundImage")));
			this.StackByVarGarretraComboBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("StackByVarGarretraComboBox.Dock")));
			this.StackByVarGarretraComboBox.Enabled = ((bool)(resources.GetObject("StackByVarGarretraComboBox.Enabled")));
			this.StackByVarGarretraComboBox.Font = ((System.Drawing.Font)(resources.GetObject("StackByVarGarretraComboBox.Font")));
			this.StackByVarGarretraComboBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("StackByVarGarretraComboBox.ImeMode")));
			this.StackByVarGarretraComboBox.Location = ((System.Drawing.Point)(resources.GetObject("StackByVarGarretraComboBox.Location")));
			this.StackByVarGarretraComboBox.Name = "StackByVarGarretraComboBox";
			this.StackByVarGarretraComboBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("StackByVarGarretraComboBox.RightToLeft")));
			this.StackByVarGarretraComboBox.Size = ((System.Drawing.Size)(resources.GetObject("StackByVarGarretraComboBox.Size")));
			this.StackByVarGarretraComboBox.TabIndex = ((int)(resources.GetObject("StackByVarGarretraComboBox.TabIndex")));
			this.StackByVarGarretraComboBox.Text = resources.GetString("StackByVarGarretraComboBox.Text");
			this.StackByVarGarretraComboBox.Visible = ((bool)(resources.GetObject("StackByVarGarretraComboBox.Visible")));
			// 
			// AVPanelExamplePieGraph
			// 
			this.AVPanelExamplePieGraph.AccessibleDescription = resources.GetString("AVPanelExamplePieGraph.AccessibleDescription");
			this.AVPanelExamplePieGraph.AccessibleName = resources.GetString("AVPanelExamplePieGraph.AccessibleName");
			this.AVPanelExamplePieGraph.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AVPanelExamplePieGraph.Anchor")));
			this.AVPanelExamplePieGraph.AutoScroll = ((bool)(resources.GetObject("AVPanelExamplePieGraph.AutoScroll")));
			this.AVPanelExamplePieGraph.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("AVPanelExamplePieGraph.AutoScrollMargin")));
			this.AVPanelExamplePieGraph.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("AVPanelExamplePieGraph.AutoScrollMinSize")));
			this.AVPanelExamplePieGraph.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AVPanelExamplePieGraph.BackgroundImage")));
			this.AVPanelExamplePieGraph.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AVPanelExamplePieGraph.Dock")));
			this.AVPanelExamplePieGraph.Donut = false;
			this.AVPanelExamplePieGraph.Enabled = ((bool)(resources.GetObject("AVPanelExamplePieGraph.Enabled")));
			this.AVPanelExamplePieGraph.Font = ((System.Drawing.Font)(resources.GetObject("AVPanelExamplePieGraph.Font")));
			this.AVPanelExamplePieGraph.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AVPanelExamplePieGraph.ImeMode")));
			this.AVPanelExamplePieGraph.Is2D = true;
			this.AVPanelExamplePieGraph.Location = ((System.Drawing.Point)(resources.GetObject("AVPanelExamplePieGraph.Location")));
			this.AVPanelExamplePieGraph.MatchSliceColors = false;
			this.AVPanelExamplePieGraph.Name = "AVPanelExamplePieGraph";
			this.AVPanelExamplePieGraph.NumberOfDataPoints = 1;
			this.AVPanelExamplePieGraph.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AVPanelExamplePieGraph.RightToLeft")));
			this.AVPanelExamplePieGraph.Size = ((System.Drawing.Size)(resources.GetObject("AVPanelExamplePieGraph.Size")));
			this.AVPanelExamplePieGraph.SliceNamePosition = GARRETRA.EG.Tasks.BaseGraph.PieChartExample.ELabelPosition.ARROWSLICE;
			this.AVPanelExamplePieGraph.SlicePercentPosition = GARRETRA.EG.Tasks.BaseGraph.PieChartExample.ELabelPosition.NONE;
			this.AVPanelExamplePieGraph.SliceStatisticPosition = GARRETRA.EG.Tasks.BaseGraph.PieChartExample.ELabelPosition.ARROWSLICE;
			this.AVPanelExamplePieGraph.SortOrder = GARRETRA.EG.Tasks.BaseGraph.ChartExample.ESortOrder.NONE;
			this.AVPanelExamplePieGraph.TabIndex = ((int)(resources.GetObject("AVPanelExamplePieGraph.TabIndex")));
			this.AVPanelExamplePieGraph.Visible = ((bool)(resources.GetObject("AVPanelExamplePieGraph.Visible")));
			// 
			// AVSampleDataGarretraPlainGroupBox
			// 
			this.AVSampleDataGarretraPlainGroupBox.AccessibleDescription = resources.GetString("AVSampleDataGarretraPlainGroupBox.AccessibleDescription");
			this.AVSampleDataGarretraPlainGroupBox.AccessibleName = resources.GetString("AVSampleDataGarretraPlainGroupBox.AccessibleName");
			this.AVSampleDataGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AVSampleDataGarretraPlainGroupBox.Anchor")));
			this.AVSampleDataGarretraPlainGroupBox.AutoEnableDisable = false;
			this.AVSampleDataGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("AVSampleDataGarretraPlainGroupBox.AutoScroll")));
			this.AVSampleDataGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("AVSampleDataGarretraPlainGroupBox.AutoScrollMargin")));
			this.AVSampleDataGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("AVSampleDataGarretraPlainGroupBox.AutoScrollMinSize")));
			this.AVSampleDataGarretraPlainGroupBox.BackColor = System.Drawing.Color.Silver;
			this.AVSampleDataGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AVSampleDataGarretraPlainGroupBox.BackgroundImage")));
			this.AVSampleDataGarretraPlainGroupBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.AVSampleDataGarretraPlainGroupBox.Checked = true;
			this.AVSampleDataGarretraPlainGroupBox.Controls.Add(this.AVPanelPieChartExample);
			this.AVSampleDataGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AVSampleDataGarretraPlainGroupBox.Dock")));
			this.AVSampleDataGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("AVSampleDataGarretraPlainGroupBox.Enabled")));
			this.AVSampleDataGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("AVSampleDataGarretraPlainGroupBox.Font")));
			this.AVSampleDataGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AVSampleDataGarretraPlainGroupBox.ImeMode")));
			this.AVSampleDataGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("AVSampleDataGarretraPlainGroupBox.Location")));
			this.AVSampleDataGarretraPlainGroupBox.Name = "AVSampleDataGarretraPlainGroupBox";
			this.AVSampleDataGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AVSampleDataGarretraPlainGroupBox.RightToLeft")));
			this.AVSampleDataGarretraPlainGroupBox.ShowLabel = false;
			this.AVSampleDataGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("AVSampleDataGarretraPlainGroupBox.Size")));
			this.AVSampleDataGarretraPlainGroupBox.SubLabel = resources.GetString("AVSampleDataGarretraPlainGroupBox.SubLabel");
			this.AVSampleDataGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("AVSampleDataGarretraPlainGroupBox.TabIndex")));
			this.AVSampleDataGarretraPlainGroupBox.Text = resources.GetString("AVSampleDataGarretraPlainGroupBox.Text");
			this.AVSampleDataGarretraPlainGroupBox.ThemesEnabled = true;
			this.AVSampleDataGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("AVSampleDataGarretraPlainGroupBox.Visible")));
			// 
			// AVPanelPieChartExample
			// 
			this.AVPanelPieChartExample.AccessibleDescription = resources.GetString("AVPanelPieChartExample.AccessibleDescription");
			this.AVPanelPieChartExample.AccessibleName = resources.GetString("AVPanelPieChartExample.AccessibleName");
			this.AVPanelPieChartExample.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AVPanelPieChartExample.Anchor")));
			this.AVPanelPieChartExample.AutoScroll = ((bool)(resources.GetObject("AVPanelPieChartExample.AutoScroll")));
			this.AVPanelPieChartExample.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("AVPanelPieChartExample.AutoScrollMargin")));
			this.AVPanelPieChartExample.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("AVPanelPieChartExample.AutoScrollMinSize")));
			this.AVPanelPieChartExample.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AVPanelPieChartExample.BackgroundImage")));
			this.AVPanelPieChartExample.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AVPanelPieChartExample.Dock")));
			this.AVPanelPieChartExample.Donut = false;
			this.AVPanelPieChartExample.Enabled = ((bool)(resources.GetObject("AVPanelPieChartExample.Enabled")));
			this.AVPanelPieChartExample.Font = ((System.Drawing.Font)(resources.GetObject("AVPanelPieChartExample.Font")));
			this.AVPanelPieChartExample.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AVPanelPieChartExample.ImeMode")));
			this.AVPanelPieChartExample.Is2D = true;
			this.AVPanelPieChartExample.Location = ((System.Drawing.Point)(resources.GetObject("AVPanelPieChartExample.Location")));
			this.AVPanelPieChartExample.MatchSliceColors = false;
			this.AVPanelPieChartExample.Name = "AVPanelPieChartExample";
			this.AVPanelPieChartExample.NumberOfDataPoints = 3;
			this.AVPanelPieChartExample.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AVPanelPieChartExample.RightToLeft")));
			this.AVPanelPieChartExample.Size = ((System.Drawing.Size)(resources.GetObject("AVPanelPieChartExample.Size")));
			this.AVPanelPieChartExample.SliceNamePosition = GARRETRA.EG.Tasks.BaseGraph.PieChartExample.ELabelPosition.ARROWSLICE;
			this.AVPanelPieChartExample.SlicePercentPosition = GARRETRA.EG.Tasks.BaseGraph.PieChartExample.ELabelPosition.NONE;
			this.AVPanelPieChartExample.SliceStatisticPosition = GARRETRA.EG.Tasks.BaseGraph.PieChartExample.ELabelPosition.ARROWSLICE;
			this.AVPanelPieChartExample.SortOrder = GARRETRA.EG.Tasks.BaseGraph.ChartExample.ESortOrder.NONE;
			this.AVPanelPieChartExample.TabIndex = ((int)(resources.GetObject("AVPanelPieChartExample.TabIndex")));
			this.AVPanelPieChartExample.Visible = ((bool)(resources.GetObject("AVPanelPieChartExample.Visible")));
			// 
			// SampleDataLabel
			// 
			this.SampleDataLabel.AccessibleDescription = resources.GetString("SampleDataLabel.AccessibleDescription");
			this.SampleDataLabel.AccessibleName = resources.GetString("SampleDataLabel.AccessibleName");
			this.SampleDataLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SampleDataLabel.Anchor")));
			this.SampleDataLabel.AutoSize = ((bool)(resources.GetObject("SampleDataLabel.AutoSize")));
			this.SampleDataLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SampleDataLabel.Dock")));
			this.SampleDataLabel.Enabled = ((bool)(resources.GetObject("SampleDataLabel.Enabled")));
			this.SampleDataLabel.Font = ((System.Drawing.Font)(resources.GetObject("SampleDataLabel.Font")));
			this.SampleDataLabel.Image = ((System.Drawing.Image)(resources.GetObject("SampleDataLabel.Image")));
			this.SampleDataLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleDataLabel.ImageAlign")));
			this.SampleDataLabel.ImageIndex = ((int)(resources.GetObject("SampleDataLabel.ImageIndex")));
			this.SampleDataLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SampleDataLabel.ImeMode")));
			this.SampleDataLabel.Location = ((System.Drawing.Point)(resources.GetObject("SampleDataLabel.Location")));
			this.SampleDataLabel.Name = "SampleDataLabel";
			this.SampleDataLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SampleDataLabel.RightToLeft")));
			this.SampleDataLabel.Size = ((System.Drawing.Size)(resources.GetObject("SampleDataLabel.Size")));
			this.SampleDataLabel.TabIndex = ((int)(resources.GetObject("SampleDataLabel.TabIndex")));
			this.SampleDataLabel.Text = resources.GetString("SampleDataLabel.Text");
			this.SampleDataLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleDataLabel.TextAlign")));
			this.SampleDataLabel.Visible = ((bool)(resources.GetObject("SampleDataLabel.Visible")));
			// 
			// MultipleChartsPictureBox
			// 
			this.MultipleChartsPictureBox.AccessibleDescription = resources.GetString("MultipleChartsPictureBox.AccessibleDescription");
			this.MultipleChartsPictureBox.AccessibleName = resources.GetString("MultipleChartsPictureBox.AccessibleName");
			this.MultipleChartsPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("MultipleChartsPictureBox.Anchor")));
			this.MultipleChartsPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MultipleChartsPictureBox.BackgroundImage")));
			this.MultipleChartsPictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("MultipleChartsPictureBox.Dock")));
			this.MultipleChartsPictureBox.Enabled = ((bool)(resources.GetObject("MultipleChartsPictureBox.Enabled")));
			this.MultipleChartsPictureBox.Font = ((System.Drawing.Font)(resources.GetObject("MultipleChartsPictureBox.Font")));
			this.MultipleChartsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("MultipleChartsPictureBox.Image")));
			this.MultipleChartsPictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("MultipleChartsPictureBox.ImeMode")));
			this.MultipleChartsPictureBox.Location = ((System.Drawing.Point)(resources.GetObject("MultipleChartsPictureBox.Location")));
			this.MultipleChartsPictureBox.Name = "MultipleChartsPictureBox";
			this.MultipleChartsPictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("MultipleChartsPictureBox.RightToLeft")));
			this.MultipleChartsPictureBox.Size = ((System.Drawing.Size)(resources.GetObject("MultipleChartsPictureBox.Size")));
			this.MultipleChartsPictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("MultipleChartsPictureBox.SizeMode")));
			this.MultipleChartsPictureBox.TabIndex = ((int)(resources.GetObject("MultipleChartsPictureBox.TabIndex")));
			this.MultipleChartsPictureBox.TabStop = false;
			this.MultipleChartsPictureBox.Text = resources.GetString("MultipleChartsPictureBox.Text");
			this.MultipleChartsPictureBox.Visible = ((bool)(resources.GetObject("MultipleChartsPictureBox.Visible")));
			// 
			// AssignVariablesPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.AVSampleDataGarretraPlainGroupBox);
			this.Controls.Add(this.RequiredVariablesGarretraPlainGroupBox);
			this.Controls.Add(this.OptionalVariablesGarretraPlainGroupBox);
			this.Controls.Add(this.SampleDataLabel);
			this.Controls.Add(this.MultipleChartsPictureBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "AssignVariablesPanel";
			this.PageDescription = resources.GetString("$this.PageDescription");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.RequiredVariablesGarretraPlainGroupBox.ResumeLayout(false);
			this.OptionalVariablesGarretraPlainGroupBox.ResumeLayout(false);
			this.AVSampleDataGarretraPlainGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion

        /// <summary>
        /// The base handler runs first, then each smart control is pointed at its task property by
        /// key; when the model goes away every binding is reset to null so no control keeps an old
        /// state object.
        /// </summary>
        protected override void OnModelChanged(EventArgs e)
        {
            base.OnModelChanged(e);
            if (this.Model != null)
            {
                PropertyCollection props = Model.State.Properties;
                // Each lookup is cast directly to TaskStateObject, so a value of another type
                // throws instead of leaving the control unbound.
                ColumnToChartVarGarretraComboBox.Property = (TaskStateObject)props["Properties_ColumnToChartVar_Wiz"];
                SliceSizeVarGarretraComboBox.Property = (TaskStateObject)props["Properties_SliceSizeVar_Wiz"];
                GroupByVarGarretraComboBox.Property = (TaskStateObject)props["Properties_GroupByVar_Wiz"];
                StackByVarGarretraComboBox.Property = (TaskStateObject)props["Properties_StackByVar_Wiz"];
                EnableGroupByVarGarretraCheckBox.Property = (TaskStateObject)props["Properties_EnableGroupByVar_Wiz"];
                EnableStackByVarGarretraCheckBox.Property = (TaskStateObject)props["Properties_EnableStackByVar_Wiz"];
                EnableChartByVarGarretraCheckBox.Property = (TaskStateObject)props["Properties_EnableChartByVar_Wiz"];
                ChartByVarGarretraStringEdit.Property = (TaskStateObject)props["Properties_ChartByVarGarretraStringEdit_Wiz"];

                MultipleChartByVarGarretraButton.Property = (TaskStateObject)props["Properties_MultipleChartByVarGarretraButton_Wiz"];
            }
            else
            {
                ColumnToChartVarGarretraComboBox.Property = null;
                SliceSizeVarGarretraComboBox.Property = null;
                GroupByVarGarretraComboBox.Property = null;
                StackByVarGarretraComboBox.Property = null;
                EnableGroupByVarGarretraCheckBox.Property = null;
                EnableStackByVarGarretraCheckBox.Property = null;
                EnableChartByVarGarretraCheckBox.Property = null;
                ChartByVarGarretraStringEdit.Property = null;

                MultipleChartByVarGarretraButton.Property = null;
            }
        }

        /// <summary>
        /// Overrides the page's dismiss hook with an empty body and does not call the base, so
        /// leaving this page runs no checks here.
        /// </summary>
        public override void OnDismissing(PageDismissingEventArgs e)
        { /* nop */ }


        /// <summary>
        /// Shows the multiple-charts dialog and, on OK, mirrors the "RoleBY" role into the chart-by
        /// properties: no variables turns chart-by off, one variable shows its name, and two or
        /// more show a translated multiple-value label.
        /// </summary>
        private void MultipleChartByVarGarretraButton_Click(object sender, EventArgs e)
        {
            DialogResult dresult;
            // The first click builds and sizes the popup; later clicks reuse it as it is.
            if (_MultipleChartsModalPopup != null)
                dresult = _MultipleChartsModalPopup.ShowDialog(this);
            else
            {
                _MultipleChartsModalPopup = new ModalPopup();
                _MCDialog = new MultipleChartsDlg();
                _MultipleChartsModalPopup.Model = this.Model;
                this.Model.Translatable.GetString("BarLength.Label");
                _MultipleChartsModalPopup.Text = this.Model.Translatable.GetString("MultipleChartsModalPopup.Text");
                _MultipleChartsModalPopup.Panel = _MCDialog;
                // 400 by 300 is used both as the smallest allowed size and as the starting size.
                Size minimumSize = new Size(400, 300);
                _MultipleChartsModalPopup.MinimumSize = minimumSize;
                _MultipleChartsModalPopup.Size = minimumSize;
                dresult = _MultipleChartsModalPopup.ShowDialog(this);
            }
            if (dresult == DialogResult.OK)
            {
                Role BusinessRole = this.Model.State.Roles["RoleBY"];
                // This local PropertyString hides the field of the same name, so the assignments
                // below change the model property, not the text control directly.
                PropertyString ChartByVarGarretraStringEdit = this.Model.GetPropertyString("Properties_ChartByVarGarretraStringEdit_Wiz");
                if (BusinessRole.Variables.Count == 0)
                {
                    // Turning the enable property off and then calling its handler keeps the
                    // picture box and string property in step; the handler ignores its arguments,
                    // so empty ones are passed.
                    this.Model.GetPropertyBool("Properties_EnableChartByVar_Wiz").Value = false;
                    EnableChartByVarGarretraCheckBox_PropertyUpdated(null,new PropertyUpdatedEventArgs(null,null));
                    return;
                }
                else if (BusinessRole.Variables.Count == 1)
                    ChartByVarGarretraStringEdit.Value = BusinessRole.Variables[0].VariableName;
                else
                    ChartByVarGarretraStringEdit.Value = this.Model.Translatable.GetString("Multiple.Label2");
            }
        }

        /// <summary>
        /// Loads five 24x24 role icons in a fixed order and hands them out by index: 0 group, 1
        /// height or length, 2 bars, 3 chart-by, 4 stack; the two push buttons get 16x16 bitmaps
        /// instead.
        /// </summary>
        private void LoadIconImages()
        {
            // Clearing first means a second call replaces the icons rather than appending five
            // more, which would shift no indices but would grow the list.
            _IconImages.Images.Clear();
            _IconImages.ImageSize = new Size(24, 24);
            _IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.ICON_PIE_GROUPS_PIC,24,24));
            _IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.ICON_PIE_BAR_HEIGHT_LENGTH_PIC,24,24));
            _IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.ICON_PIE_BARS,24,24));
            _IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.ICON_PIE_CHART_BY,24,24));
            _IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.ICON_PIE_STACK_COMPARISON_PIC,24,24));

            // These indices depend on the Add order above; inserting an icon earlier in that list
            // would move every later picture to the wrong box.
            BarsPictureBox.Image = _IconImages.Images[2];
            BarHeightOrLengthPictureBox.Image = _IconImages.Images[1];
            GroupBypictureBox.Image = _IconImages.Images[0];
            StackByPictureBox.Image = _IconImages.Images[4];
            ChartByPictureBox.Image = _IconImages.Images[3];

            StatisticGarretraImagePushButton.Image = GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.ICON_STATISTIC, 16, 16).ToBitmap();
            PropertiesGarretraImagePushButton.Image = GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.ICON_PROPERTIES, 16, 16).ToBitmap();
        }

        /// <summary>
        /// Shows the statistics dialog and, on OK, stores SUM in "PropStatistics" when the dialog's
        /// sum option is checked and MEAN otherwise; nothing is written when the property is absent
        /// or the dialog is cancelled.
        /// </summary>
        private void StatisticGarretraImagePushButton_Click(object sender, EventArgs e)
        {
            if (_StatisticsModalPopup == null)
            {
                _StatisticsModalPopup = new ModalPopup();
                _StatsDlg = new StatisticDlg();
                _StatisticsModalPopup.Model = this.Model;
                _StatisticsModalPopup.Panel = _StatsDlg;
                // The popup gets a 300 by 160 minimum size; its starting size is left to the popup
                // itself.
                Size minimumSize = new Size(300, 160);
                _StatisticsModalPopup.MinimumSize = minimumSize;
                _StatisticsModalPopup.MinimumSize = minimumSize;
            }
            if (_StatisticsModalPopup.ShowDialog(this) == DialogResult.OK)
            {
                PropertyOptionList propStatistics = this.Model.GetPropertyOptionList("PropStatistics");
                if (propStatistics != null)
                {
                    if(_StatsDlg.IsSumChecked())
                        propStatistics.Value = propStatistics.Options["SUM"];
                    else
                        propStatistics.Value = propStatistics.Options["MEAN"];
                }
            }

        }

        /// <summary>
        /// Refreshes the preview just before the page is shown; the refresh handler ignores its
        /// arguments, so nulls are passed.
        /// </summary>
        override public void BeforeDisplay()
        {
            AVPanelPieChartExample_VisibleChanged(null, null);
        }

        /// <summary>
        /// Shows the pie properties dialog and, on OK, turns "PropSpecifyNumberParts" on with
        /// "PropNumberParts" set to ONEBAR when discrete is selected, or turns it off and leaves
        /// "PropNumberParts" unchanged otherwise.
        /// </summary>
        private void PropertiesGarretraImagePushButton_Click(object sender, System.EventArgs e)
        {
            if (_PiePropertiesModalPopup == null)
            {
                _PiePropertiesModalPopup = new ModalPopup();
                _PiePropertiesDlg = new PiePropertiesDlg();
                _PiePropertiesModalPopup.Model = this.Model;
                _PiePropertiesModalPopup.Panel = _PiePropertiesDlg;
                // The popup icon is the 24x24 properties icon, while the push button uses the
                // 16x16 version of the same image.
                _PiePropertiesModalPopup.Icon = Images.GetIcon( Images.IMAGEID.ICON_PROPERTIES, 24, 24 );
                Size minimumSize = new Size(312, 180);
                _PiePropertiesModalPopup.MinimumSize = minimumSize;
                _PiePropertiesModalPopup.MinimumSize = minimumSize;
            }

            if (_PiePropertiesModalPopup.ShowDialog( this ) == DialogResult.OK)
            {
                PropertyBool PropSpecifyNumberParts = this.Model.GetPropertyBool("PropSpecifyNumberParts");
                //using discrete bins is a boolean
                if (_PiePropertiesDlg.IsDiscreteSelected())
                {
                    // The number-of-parts option is looked up inside "PropNumberPartsGroup", not
                    // at the top level of the model's properties.
                    PropSpecifyNumberParts.Value = true;
                    PropertyGroup PropNumberPartsGroup = this.Model.GetPropertyGroup("PropNumberPartsGroup");
                    PropertyOptionList PropNumberParts = PropNumberPartsGroup.GetPropertyOptionList("PropNumberParts");
                    PropNumberParts.Value = PropNumberParts.Options["ONEBAR"];
                }
                else
                {
                    PropSpecifyNumberParts.Value = false;
                } 
            }
        }

        /// <summary>
        /// When the selected slice-size option is tied to a variable with an empty display string,
        /// the statistic becomes PERCENTAGE for the PERCENTAGE option and FREQUENCY for any other;
        /// the statistic button is then disabled for FREQUENCY or PERCENTAGE and enabled otherwise.
        /// </summary>
        private void SliceSizeVarGarretraComboBox_PropertyUpdated(object sender, PropertyUpdatedEventArgs e)
        {
            // Unlike the other refresh handlers, this one returns early when there is no model.
            if (this.Model == null)
                return;
            PropertyOptionList sliceSizeVarProp = this.Model.GetPropertyOptionList("Properties_SliceSizeVar_Wiz");
            if (sliceSizeVarProp != null && sliceSizeVarProp.SelectedIndex >= 0)
            {
                // RelatedObject is cast directly to Variable; a null related object skips the
                // statistic update but still lets the button state be set below.
                Variable var = (Variable)sliceSizeVarProp.Options[sliceSizeVarProp.SelectedIndex].RelatedObject;
                if (var != null)
                {
                    if (var.DisplayString.Length == 0)
                    {
                        PropertyOptionList propStats = this.Model.GetPropertyOptionList("PropStatistics");
                        // Example: picking PERCENTAGE whose variable has an empty display string
                        // sets "PropStatistics" to PERCENTAGE, and the check below then disables
                        // the statistic button.
                        if (sliceSizeVarProp.Value == sliceSizeVarProp.Options["PERCENTAGE"])
                            propStats.Value = propStats.Options["PERCENTAGE"];
                        else
                            propStats.Value = propStats.Options["FREQUENCY"];
                    }
                }

                if ((sliceSizeVarProp.Value == sliceSizeVarProp.Options["FREQUENCY"]) || (sliceSizeVarProp.Value == sliceSizeVarProp.Options["PERCENTAGE"]) )
                    StatisticGarretraImagePushButton.Enabled = false;
                else
                    StatisticGarretraImagePushButton.Enabled = true;
            }
        }

        /// <summary>
        /// Replays every property handler against the preview while this panel is visible; the work
        /// is bracketed by SetHoldDisplay(true) and SetHoldDisplay(false) so the updates are
        /// applied as one batch.
        /// </summary>
        private void AVPanelPieChartExample_VisibleChanged(object sender, EventArgs e)
        {
            // Checks the panel's own Visible flag, not the chart's, so the refresh is skipped
            // while the page is hidden.
            if (Visible)
            {
                AVPanelPieChartExample.SetHoldDisplay(true);
                PropertyBool dimention3D = this.Model.GetPropertyBool("PropDimension");
                if(dimention3D != null)
                {
                    // The preview is drawn flat when the dimension property is false and in 3D
                    // when it is true; a missing property leaves the current mode.
                    AVPanelPieChartExample.Is2D = !dimention3D.Value;
                }
                // The stack and group handlers each reapply the legend themselves, and the legend
                // handler then runs once more on its own.
                EnableStackByVarGarretraCheckBox_PropertyUpdated(null, null);
                EnableGroupByVarGarretraCheckBox_PropertyUpdated(null, null);
                ShowLegendGarretraCheckBox_PropertyUpdated(null, null);
                LegendGarretraComboBox_PropertyUpdated(null, null);
                MatchSliceColorsGarretraCheckBox_PropertyUpdated(null, null);
                // The three position handlers run before the show-checkbox handlers, so a cleared
                // checkbox has the last word and forces that label to NONE.
                SlicePercentageGarretraComboBox_PropertyUpdated(null, null);
                SliceStatisticValueGarretraComboBox_PropertyUpdated(null, null);
                SliceNameGarretraComboBox_PropertyUpdated(null, null);
                ShowSliceNameGarretraCheckBox_PropertyUpdated(null, null);
                ShowPercentageGarretraCheckBox_PropertyUpdated(null, null);
                ShowDataValueGarretraCheckBox_PropertyUpdated(null, null);
                // This call may change "PropStatistics", so it runs after the label handlers that
                // only read other properties.
                SliceSizeVarGarretraComboBox_PropertyUpdated(null, null);
                // Runs near the end because it can add or clear variables in the "RoleBY" role and
                // change the chart-by string property.
                EnableChartByVarGarretraCheckBox_PropertyUpdated(null, null);
                UpdateScheme();
                AVPanelPieChartExample.SetHoldDisplay(false);
            }
        }

        /// <summary>
        /// Copies the display string of the selected column's variable into the preview legend; an
        /// empty string, no selection or no related variable leaves the legend text as it was.
        /// </summary>
        private void ColumnToChartVar_PropertyUpdated(object sender, PropertyUpdatedEventArgs e)
        {
            PropertyOptionList columnToChartVarProp = this.Model.GetPropertyOptionList("Properties_ColumnToChartVar_Wiz");
            if (columnToChartVarProp != null && columnToChartVarProp.SelectedIndex >= 0)
            {
                Variable var = (Variable)columnToChartVarProp.Options[columnToChartVarProp.SelectedIndex].RelatedObject;
                if (var != null)
                {
                    if (var.DisplayString.Length != 0)
                        AVPanelPieChartExample.SetLegendText(var.DisplayString);
                }
            }
        }
        /// <summary>
        /// Passes the group-by flag to the preview and then reapplies the legend, since the legend
        /// text is refreshed only by that handler.
        /// </summary>
        private void EnableGroupByVarGarretraCheckBox_PropertyUpdated(object sender, PropertyUpdatedEventArgs e)
        {
            PropertyBool EnableGroupByVarGarretraCheckBoxProp = this.Model.GetPropertyBool("Properties_EnableGroupByVar_Wiz");
            if (EnableGroupByVarGarretraCheckBoxProp != null)
            {
                AVPanelPieChartExample.SetGroupByVar(EnableGroupByVarGarretraCheckBoxProp.Value);
                ShowLegendGarretraCheckBox_PropertyUpdated(null, null);
            }
        }

        /// <summary>
        /// Same steps as the group-by handler, but passes the stack-by flag to SetSubgroupVar.
        /// </summary>
        private void EnableStackByVarGarretraCheckBox_PropertyUpdated(object sender, PropertyUpdatedEventArgs e)
        {
            PropertyBool EnableStackByVarGarretraCheckBoxProp = this.Model.GetPropertyBool("Properties_EnableStackByVar_Wiz");
            if (EnableStackByVarGarretraCheckBoxProp != null)
            {
                AVPanelPieChartExample.SetSubgroupVar(EnableStackByVarGarretraCheckBoxProp.Value);
                ShowLegendGarretraCheckBox_PropertyUpdated(null, null);
            }
        }

        /// <summary>
        /// Turns the "PropScheme" option into a scheme value and hands it to the preview together
        /// with the model.
        /// </summary>
        private void UpdateScheme()
        {
            ChartScheme.EChartScheme eScheme = IdentifyScheme("PropScheme");
            AVPanelPieChartExample.SetScheme(eScheme, this.Model);
        }
        /// <summary>
        /// Shows or hides the legend from "PropShowLegend"; when it is shown, the legend text is
        /// set again from the selected column's variable using the same rules as
        /// ColumnToChartVar_PropertyUpdated.
        /// </summary>
        private void ShowLegendGarretraCheckBox_PropertyUpdated(object sender, PropertyUpdatedEventArgs e)
        {
            PropertyBool showLegendProp = this.Model.GetPropertyBool("PropShowLegend");
            if (showLegendProp != null)
            {
                AVPanelPieChartExample.ShowLegend(showLegendProp.Value);
                if (showLegendProp.Value)
                {
                    PropertyOptionList columnToChartVarProp = this.Model.GetPropertyOptionList("Properties_ColumnToChartVar_Wiz");
                    if (columnToChartVarProp != null && columnToChartVarProp.SelectedIndex >= 0)
                    {
                        Variable var = (Variable)columnToChartVarProp.Options[columnToChartVarProp.SelectedIndex].RelatedObject;
                        if (var != null)
                        {
                            if (var.DisplayString.Length != 0)
                                AVPanelPieChartExample.SetLegendText(var.DisplayString);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Maps the selected index of "PropPosition" in "PropLegendGroup" to a compass side: 0 to
        /// North, 2 to East, 4 to South, 6 to West; any other index, such as 1 or 3, falls back to
        /// East.
        /// </summary>
        private void LegendGarretraComboBox_PropertyUpdated(object sender, PropertyUpdatedEventArgs e)
        {
            PropertyGroup propLegendGroup = this.Model.State.Properties.GetPropertyGroup("PropLegendGroup");
            PropertyOptionList propPosition = propLegendGroup.GetPropertyOptionList("PropPosition");
            if (propPosition != null)
            {
                switch (propPosition.SelectedIndex)
                {
                    case 0://top
                        AVPanelPieChartExample.SetLegendPosition("North");
                        break;
                    case 2://right
                        AVPanelPieChartExample.SetLegendPosition("East");
                        break;
                    case 4://bottom
                        AVPanelPieChartExample.SetLegendPosition("South");
                        break;
                    case 6://left
                        AVPanelPieChartExample.SetLegendPosition("West");
                        break;
                    default:
                        AVPanelPieChartExample.SetLegendPosition("East");
                        break;
                }
            }
        }
        /// <summary>
        /// A checked box hands the choice of position to the slice-name option handler; a cleared
        /// box hides slice names with NONE whatever that option says.
        /// </summary>
        private void ShowSliceNameGarretraCheckBox_PropertyUpdated(object sender, PropertyUpdatedEventArgs e)
        {
            PropertyBool showSliceNameProp = this.Model.GetPropertyBool("Properties_ShowSliceName_Wiz");
            if (showSliceNameProp != null)
            {
                if (showSliceNameProp.Value)
                    SliceNameGarretraComboBox_PropertyUpdated(null, null);
                else
                    AVPanelPieChartExample.SliceNamePosition = GARRETRA.EG.Tasks.BaseGraph.PieChartExample.ELabelPosition.NONE;
            }
        }

        /// <summary>
        /// Maps NOSLICE to NONE, ONSLICE to INSIDE, OUTSIDE to OUTSIDE and ARROWSLICE to
        /// ARROWSLICE; when the value matches none of them the current position is kept.
        /// </summary>
        private void SliceNameGarretraComboBox_PropertyUpdated(object sender, PropertyUpdatedEventArgs e)
        {
            PropertyOptionList propSliceName = this.Model.GetPropertyOptionList("PropSliceName");
            if (propSliceName != null)
            {
                if (propSliceName.Value == propSliceName.Options["NOSLICE"])
                    AVPanelPieChartExample.SliceNamePosition = GARRETRA.EG.Tasks.BaseGraph.PieChartExample.ELabelPosition.NONE;
                if (propSliceName.Value == propSliceName.Options["ONSLICE"])
                    AVPanelPieChartExample.SliceNamePosition = GARRETRA.EG.Tasks.BaseGraph.PieChartExample.ELabelPosition.INSIDE;
                if (propSliceName.Value == propSliceName.Options["OUTSIDE"])
                    AVPanelPieChartExample.SliceNamePosition = GARRETRA.EG.Tasks.BaseGraph.PieChartExample.ELabelPosition.OUTSIDE;
                if (propSliceName.Value == propSliceName.Options["ARROWSLICE"])
                    AVPanelPieChartExample.SliceNamePosition = GARRETRA.EG.Tasks.BaseGraph.PieChartExample.ELabelPosition.ARROWSLICE;
            }
        }
        /// <summary>
        /// Same pattern as the slice-name checkbox, using the percentage option handler and
        /// SlicePercentPosition.
        /// </summary>
        private void ShowPercentageGarretraCheckBox_PropertyUpdated(object sender, PropertyUpdatedEventArgs e)
        {
            PropertyBool showPercentageProp = this.Model.GetPropertyBool("Properties_ShowPercentage_Wiz");
            if (showPercentageProp != null)
            {
                if (showPercentageProp.Value)
                    SlicePercentageGarretraComboBox_PropertyUpdated(null, null);
                else
                    AVPanelPieChartExample.SlicePercentPosition = GARRETRA.EG.Tasks.BaseGraph.PieChartExample.ELabelPosition.NONE;
            }
        }

        /// <summary>
        /// Uses the same four-way mapping as the slice-name handler; a value outside those options
        /// leaves SlicePercentPosition unchanged.
        /// </summary>
        private void SlicePercentageGarretraComboBox_PropertyUpdated(object sender, PropertyUpdatedEventArgs e)
        {
            PropertyOptionList propSlicePercentage = this.Model.GetPropertyOptionList("PropSlicePercentage");
            if (propSlicePercentage != null)
            {
                if (propSlicePercentage.Value == propSlicePercentage.Options["NOSLICE"])
                    AVPanelPieChartExample.SlicePercentPosition = GARRETRA.EG.Tasks.BaseGraph.PieChartExample.ELabelPosition.NONE;
                if (propSlicePercentage.Value == propSlicePercentage.Options["ONSLICE"])
                    AVPanelPieChartExample.SlicePercentPosition = GARRETRA.EG.Tasks.BaseGraph.PieChartExample.ELabelPosition.INSIDE;
                if (propSlicePercentage.Value == propSlicePercentage.Options["OUTSIDE"])
                    AVPanelPieChartExample.SlicePercentPosition = GARRETRA.EG.Tasks.BaseGraph.PieChartExample.ELabelPosition.OUTSIDE;
                if (propSlicePercentage.Value == propSlicePercentage.Options["ARROWSLICE"])
                    AVPanelPieChartExample.SlicePercentPosition = GARRETRA.EG.Tasks.BaseGraph.PieChartExample.ELabelPosition.ARROWSLICE;
            }
        }
        /// <summary>
        /// Same pattern for the statistic value label, keyed by
        /// "Properties_ShowSliceStatisticValue_Wiz".
        /// </summary>
        private void ShowDataValueGarretraCheckBox_PropertyUpdated(object sender, PropertyUpdatedEventArgs e)
        {
            PropertyBool propShowDataVal = this.Model.GetPropertyBool("Properties_ShowSliceStatisticValue_Wiz");
            if (propShowDataVal != null)
            {
                if (propShowDataVal.Value)
                    SliceStatisticValueGarretraComboBox_PropertyUpdated(null, null);
                else
                    AVPanelPieChartExample.SliceStatisticPosition = GARRETRA.EG.Tasks.BaseGraph.PieChartExample.ELabelPosition.NONE;
            }
        }

        /// <summary>
        /// Uses the same four-way mapping again, this time for SliceStatisticPosition.
        /// </summary>
        private void SliceStatisticValueGarretraComboBox_PropertyUpdated(object sender, PropertyUpdatedEventArgs e)
        {
            PropertyOptionList propSliceStatVal = this.Model.GetPropertyOptionList("PropSliceStatVal");
            if (propSliceStatVal != null)
            {
                if (propSliceStatVal.Value == propSliceStatVal.Options["NOSLICE"])
                    AVPanelPieChartExample.SliceStatisticPosition = GARRETRA.EG.Tasks.BaseGraph.PieChartExample.ELabelPosition.NONE;
                if (propSliceStatVal.Value == propSliceStatVal.Options["ONSLICE"])
                    AVPanelPieChartExample.SliceStatisticPosition = GARRETRA.EG.Tasks.BaseGraph.PieChartExample.ELabelPosition.INSIDE;
                if (propSliceStatVal.Value == propSliceStatVal.Options["OUTSIDE"])
                    AVPanelPieChartExample.SliceStatisticPosition = GARRETRA.EG.Tasks.BaseGraph.PieChartExample.ELabelPosition.OUTSIDE;
                if (propSliceStatVal.Value == propSliceStatVal.Options["ARROWSLICE"])
                    AVPanelPieChartExample.SliceStatisticPosition = GARRETRA.EG.Tasks.BaseGraph.PieChartExample.ELabelPosition.ARROWSLICE;
            }
        }

        /// <summary>
        /// Copies "PropSliceColors" straight into the preview's MatchSliceColors flag; a missing
        /// property leaves the flag as it is.
        /// </summary>
        private void MatchSliceColorsGarretraCheckBox_PropertyUpdated(object sender, PropertyUpdatedEventArgs e)
        {
            PropertyBool propMatchSliceColor = this.Model.GetPropertyBool("PropSliceColors");
            if (propMatchSliceColor != null)
            {
                AVPanelPieChartExample.MatchSliceColors = propMatchSliceColor.Value;
            }
        }
        /// <summary>
        /// Returns scheme value 0 when the name is null or empty, when the property is missing or
        /// not an option list (the as-cast yields null), or when its value matches no named option;
        /// otherwise returns the number paired with the matching option name.
        /// </summary>
        private ChartScheme.EChartScheme IdentifyScheme(string optionsListName)
        {
            ChartScheme.EChartScheme eScheme = (ChartScheme.EChartScheme)0; //default
            if ((optionsListName != null) && (optionsListName.Length > 0))
            {
                PropertyOptionList planningOptionsList = this.Model.State.Properties[optionsListName] as PropertyOptionList;
                if (planningOptionsList != null)
                {
                    // Example: a value of FALL falls through DEFAULT and SPRING and returns scheme
                    // 2.
                    if (planningOptionsList.Value == planningOptionsList.Options["DEFAULT"])
                    {
                        eScheme = (ChartScheme.EChartScheme)0;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["SPRING"])
                    {
                        eScheme = (ChartScheme.EChartScheme)1;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["FALL"])
                    {
                        eScheme = (ChartScheme.EChartScheme)2;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["SOUTHWEST"])
                    {
                        eScheme = (ChartScheme.EChartScheme)3;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["BEACH"])
                    {
                        eScheme = (ChartScheme.EChartScheme)4;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["MIAMI99"])
                    {
                        eScheme = (ChartScheme.EChartScheme)5;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["BRIGHT"])
                    {
                        eScheme = (ChartScheme.EChartScheme)6;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["GREYSCALE"])
                    {
                        eScheme = (ChartScheme.EChartScheme)7;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["COMMERCE"])
                    {
                        eScheme = (ChartScheme.EChartScheme)8;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["FINANCE"])
                    {
                        eScheme = (ChartScheme.EChartScheme)9;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["INDUSTRY"])
                    {
                        eScheme = (ChartScheme.EChartScheme)10;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["INTERNATIONAL"])
                    {
                        eScheme = (ChartScheme.EChartScheme)11;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["BRICK"])
                    {
                        eScheme = (ChartScheme.EChartScheme)12;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["GRANITE"])
                    {
                        eScheme = (ChartScheme.EChartScheme)13;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["MEDICAL"])
                    {
                        eScheme = (ChartScheme.EChartScheme)14;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["LEATHER"])
                    {
                        eScheme = (ChartScheme.EChartScheme)15;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["COFFEE"])
                    {
                        eScheme = (ChartScheme.EChartScheme)16;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["BRICKSM"])
                    {
                        eScheme = (ChartScheme.EChartScheme)17;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["GRANITESM"])
                    {
                        eScheme = (ChartScheme.EChartScheme)18;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["MEDICALSM"])
                    {
                        eScheme = (ChartScheme.EChartScheme)19;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["LEATHERSM"])
                    {
                        eScheme = (ChartScheme.EChartScheme)20;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["COFFEESM"])
                    {
                        eScheme = (ChartScheme.EChartScheme)21;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["AUTUMN"])
                    {
                        eScheme = (ChartScheme.EChartScheme)22;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["CARNIVAL"])
                    {
                        eScheme = (ChartScheme.EChartScheme)23;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["FESTIVAL"])
                    {
                        eScheme = (ChartScheme.EChartScheme)24;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["MAGELLAN"])
                    {
                        eScheme = (ChartScheme.EChartScheme)25;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["NEON"])
                    {
                        eScheme = (ChartScheme.EChartScheme)26;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["OCEAN"])
                    {
                        eScheme = (ChartScheme.EChartScheme)27;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["PASTEL"])
                    {
                        eScheme = (ChartScheme.EChartScheme)28;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["PICNIC"])
                    {
                        eScheme = (ChartScheme.EChartScheme)29;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["PINE"])
                    {
                        eScheme = (ChartScheme.EChartScheme)30;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["SEASIDE"])
                    {
                        eScheme = (ChartScheme.EChartScheme)31;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["TERRA"])
                    {
                        eScheme = (ChartScheme.EChartScheme)32;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["WHEAT"])
                    {
                        eScheme = (ChartScheme.EChartScheme)33;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["WOODLAND"])
                    {
                        eScheme = (ChartScheme.EChartScheme)34;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["9.1BRIGHT"])
                    {
                        // In this tail the values do not follow the check order: 9.1COMMERCE gives
                        // 37 and 9.1GRAYSCALE gives 36.
                        eScheme = (ChartScheme.EChartScheme)35;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["9.1COMMERCE"])
                    {
                        eScheme = (ChartScheme.EChartScheme)37;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["9.1GRAYSCALE"])
                    {
                        eScheme = (ChartScheme.EChartScheme)36;
                    }
                    else if (planningOptionsList.Value == planningOptionsList.Options["9.1INDUSTRY"])
                    {
                        eScheme = (ChartScheme.EChartScheme)38;
                    }
                }
            }
            return eScheme;
        }

        /// <summary>
        /// Keeps the "RoleBY" role in step with the chart-by checkbox: turning it off hides the
        /// picture and empties the role and its string property, and turning it on shows the
        /// picture and fills an empty role with the model's first variable.
        /// </summary>
        private void EnableChartByVarGarretraCheckBox_PropertyUpdated(object sender, PropertyUpdatedEventArgs e)
        {
            Role BusinessRole = this.Model.State.Roles["RoleBY"];

            PropertyBool enableChartByVarGarretraCheckBoxProp = this.Model.GetPropertyBool("Properties_EnableChartByVar_Wiz");
            if (enableChartByVarGarretraCheckBoxProp != null)
            {
                if (!enableChartByVarGarretraCheckBoxProp.Value)
                {
                    this.MultipleChartsPictureBox.Visible = false;
                    // The string property is cleared only when there were variables to remove, so
                    // an already empty role leaves it untouched.
                    if (BusinessRole.Variables.Count > 0)
                    {
                        BusinessRole.Variables.Clear();
                        this.Model.GetPropertyString("Properties_ChartByVarGarretraStringEdit_Wiz").Value = "";
                    }
                }
                else
                {
                    this.MultipleChartsPictureBox.Visible = true;
                    // Example: checking the box with no chart-by variables adds State.Variables[0]
                    // and shows its name; an existing selection of one or more variables is kept
                    // as it is.
                    if (BusinessRole.Variables.Count == 0)
                    {
                        BusinessRole.Variables.Add(this.Model.State.Variables[0]);
                        this.Model.GetPropertyString("Properties_ChartByVarGarretraStringEdit_Wiz").Value = BusinessRole.Variables[0].VariableName;
                    }
                }
                
            }
        }
    }
}
