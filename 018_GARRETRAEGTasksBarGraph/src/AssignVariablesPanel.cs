/*
 * Binds the bar-chart variable-role controls on this wizard page to named properties of the task
 * model, and keeps a small example chart in step with those settings. When a model is attached,
 * OnModelChanged connects each control to its property and subscribes to the
 * horizontal-orientation property; OnModelChanging removes that subscription from the outgoing
 * model first. BeforeDisplay runs a full preview refresh: it suspends chart display, replays the
 * individual property handlers in a fixed order, applies color and scheme, then lifts the hold.
 * The properties, statistic and multiple-charts popups are each built on their first click and
 * reused after that. Role icons come from one image list whose positions are fixed by the order in
 * which LoadIconImages adds them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

using GARRETRA.SharedUI;
using GARRETRA.SharedImages ;
using GARRETRA.EG.Tasks.TaskSDK ;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls ;
using GARRETRA.EG.Tasks.GraphAppearance ;
using GARRETRA.EG.Controls;
using GARRETRA.EG.Tasks.BaseGraph ;
using GARRETRA.EG.Tasks.CommonTaskClasses ;
using GARRETRA.Shared.AddIns;

namespace GARRETRA.EG.Tasks.BarGraph
{
	/// <summary>
	/// Wizard page that assigns the bar chart's variables and shows a sample chart.
	/// </summary>
	/// 
	public class AssignVariablesPanel : TaskWizardPage
	{
		private GARRETRACheckBox HorizontalBarChartGarretraCheckBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox RequiredVariablesGarretraPlainGroupBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox BarsGarretraComboBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel BarsGarretraLabel;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox OptionalVariablesGarretraPlainGroupBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox GroupByVarGarretraComboBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox DepthVarGarretraComboBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox StackByVarGarretraComboBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton MultipleChartByVarGarretraButton;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox AVSampleDataGarretraPlainGroupBox;
		private System.Windows.Forms.Label SampleDataLabel;
		private System.Windows.Forms.PictureBox GroupBypictureBox;
		private System.Windows.Forms.PictureBox BarsPictureBox;
		private System.Windows.Forms.PictureBox BarHeightOrLengthPictureBox;
		private System.Windows.Forms.PictureBox DepthPictureBox;
		private System.Windows.Forms.PictureBox StackByPictureBox;
		private System.Windows.Forms.PictureBox ChartByPictureBox;
		private System.Windows.Forms.PictureBox MultipleChartsPictureBox;
		private GARRETRA.EG.Controls.GARRETRAImagePushButton  PropertiesGarretraImagePushButton;
		private GARRETRA.EG.Controls.GARRETRAImagePushButton StatisticGarretraImagePushButton;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Stays null until the properties button is first clicked; from then on the same popup and
		/// its dialog are reused, so settings made in one session are still there the next time it
		/// opens.
		/// </summary>
		private ModalPopup _BarPropertiesModalPopup = null;
		private BarPropertiesDlg _BarPropertiesDlg = null;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel BarHeighOrLengthGarretraLabel;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox BarHeightOrLengthGarretraComboBox;
		/// <summary>
		/// Filled only by LoadIconImages. SetIconImagesForCurrentState reads it by index, so
		/// positions 0 to 13 must keep the order in which images are added.
		/// </summary>
		private System.Windows.Forms.ImageList _IconImages;
		/// <summary>
		/// The multiple-charts and statistic popups and their dialogs are created together on the
		/// first click of their buttons and then reused, just like the properties popup.
		/// </summary>
		private ModalPopup _MultipleChartsModalPopup ;
		private ModalPopup _StatisticModalPopup ;
		private MultipleChartsDlg _MCDialog;
		private StatisticDlg _StatsDlg;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox EnableGroupByVarGarretraCheckBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox EnableDepthVarGarretraCheckBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox EnableStackByVarGarretraCheckBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox EnableChartByVarGarretraCheckBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAStringEdit ChartByVarGarretraStringEdit;

		/// <summary>
		/// Bar color for the preview whenever the model's PropBarColor property is missing or
		/// renders as an empty string.
		/// </summary>
		private string m_DefaultBarColor = "CXDAA520";
		/// <summary>
		/// Example chart that previews the current settings. Only this page's handlers change it,
		/// and they never read values back from it.
		/// </summary>
		private GARRETRA.EG.Tasks.BaseGraph.BarChartExample AVPanelExampleBarLayoutGARRETRAGraph;

		/// <summary>
		/// InitializeComponent has to run first, because every later step touches controls it
		/// creates.
		/// </summary>
		public AssignVariablesPanel()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The list must exist before LoadIconImages, which clears it and then fills it.
			_IconImages = new ImageList() ;

			LoadIconImages() ;

			// The multiple-charts picture takes a shared bitmap directly. Its visibility is later
			// toggled by the chart-by enable handler.
			this.MultipleChartsPictureBox.Image = GARRETRA.SharedImages.Images.GetBitmap(GARRETRA.SharedImages.Images.IMAGEID.BARGRAPH_TASK_MULTIPLE_CHARTS_BMP);

			// Build comes before the axis-display calls so those calls act on a chart that has
			// already been built.
			AVPanelExampleBarLayoutGARRETRAGraph.Build();
			AVPanelExampleBarLayoutGARRETRAGraph.ShowResponseAxisLabel(true);
			AVPanelExampleBarLayoutGARRETRAGraph.ShowCategoryAxisLabel(true);
			AVPanelExampleBarLayoutGARRETRAGraph.ShowCategoryAxisValues(true);

			// If no model is attached yet, this returns without changing anything. OnModelChanged
			// calls it again once a model is set.
			SetIconImagesForCurrentState();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit dispose, not when called from
			// a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base class releases the page's own resources after the container.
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
			this.HorizontalBarChartGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.RequiredVariablesGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.BarsPictureBox = new System.Windows.Forms.PictureBox();
			this.BarsGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.BarsGarretraComboBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.PropertiesGarretraImagePushButton = new GARRETRA.EG.Controls.GARRETRAImagePushButton();
			this.BarHeightOrLengthPictureBox = new System.Windows.Forms.PictureBox();
			this.BarHeighOrLengthGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.BarHeightOrLengthGarretraComboBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.StatisticGarretraImagePushButton = new GARRETRA.EG.Controls.GARRETRAImagePushButton();
			this.OptionalVariablesGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.ChartByVarGarretraStringEdit = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAStringEdit();
			this.EnableChartByVarGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.EnableStackByVarGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.EnableDepthVarGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.EnableGroupByVarGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.ChartByPictureBox = new System.Windows.Forms.PictureBox();
			this.StackByPictureBox = new System.Windows.Forms.PictureBox();
			this.DepthPictureBox = new System.Windows.Forms.PictureBox();
			this.GroupBypictureBox = new System.Windows.Forms.PictureBox();
			this.GroupByVarGarretraComboBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.DepthVarGarretraComboBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.StackByVarGarretraComboBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.MultipleChartByVarGarretraButton = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAButton();
			this.AVPanelExampleBarLayoutGARRETRAGraph = new GARRETRA.EG.Tasks.BaseGraph.BarChartExample() ;
			this.AVSampleDataGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.SampleDataLabel = new System.Windows.Forms.Label();
			this.MultipleChartsPictureBox = new System.Windows.Forms.PictureBox();
			this.RequiredVariablesGarretraPlainGroupBox.SuspendLayout();
			this.OptionalVariablesGarretraPlainGroupBox.SuspendLayout();
			this.AVSampleDataGarretraPlainGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// HorizontalBarChartGarretraCheckBox
			// 
			this.HorizontalBarChartGarretraCheckBox.AccessibleDescription = ((string)(resources.GetObject("HorizontalBarChartGarretraCheckBox.AccessibleDescription")));
			this.HorizontalBarChartGarretraCheckBox.AccessibleName = ((string)(resources.GetObject("HorizontalBarChartGarretraCheckBox.AccessibleName")));
			this.HorizontalBarChartGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("HorizontalBarChartGarretraCheckBox.Anchor")));
			this.HorizontalBarChartGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("HorizontalBarChartGarretraCheckBox.AutoScroll")));
			this.HorizontalBarChartGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("HorizontalBarChartGarretraCheckBox.AutoScrollMargin")));
			this.HorizontalBarChartGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("HorizontalBarChartGarretraCheckBox.AutoScrollMinSize")));
			this.HorizontalBarChartGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("HorizontalBarChartGarretraCheckBox.BackgroundImage")));
			this.HorizontalBarChartGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("HorizontalBarChartGarretraCheckBox.Dock")));
			this.HorizontalBarChartGarretraCheckBox.Enabled = ((bool)(resources.GetObject("HorizontalBarChartGarretraCheckBox.Enabled")));
			this.HorizontalBarChartGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("HorizontalBarChartGarretraCheckBox.Font")));
			this.HorizontalBarChartGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("HorizontalBarChartGarretraCheckBox.ImeMode")));
			this.HorizontalBarChartGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("HorizontalBarChartGarretraCheckBox.Location")));
			this.HorizontalBarChartGarretraCheckBox.Name = "HorizontalBarChartGarretraCheckBox";
			this.HorizontalBarChartGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("HorizontalBarChartGarretraCheckBox.RightToLeft")));
			this.HorizontalBarChartGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("HorizontalBarChartGarretraCheckBox.Size")));
			this.HorizontalBarChartGarretraCheckBox.TabIndex = ((int)(resources.GetObject("HorizontalBarChartGarretraCheckBox.TabIndex")));
			this.HorizontalBarChartGarretraCheckBox.Text = resources.GetString("HorizontalBarChartGarretraCheckBox.Text");
			this.HorizontalBarChartGarretraCheckBox.Visible = ((bool)(resources.GetObject("HorizontalBarChartGarretraCheckBox.Visible")));
			this.HorizontalBarChartGarretraCheckBox.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.HorizontalBarChartGarretraCheckBox_PropertyUpdated);
			// 
			// RequiredVariablesGarretraPlainGroupBox
			// 
			this.RequiredVariablesGarretraPlainGroupBox.AccessibleDescription = ((string)(resources.GetObject("RequiredVariablesGarretraPlainGroupBox.AccessibleDescription")));
			this.RequiredVariablesGarretraPlainGroupBox.AccessibleName = ((string)(resources.GetObject("RequiredVariablesGarretraPlainGroupBox.AccessibleName")));
			this.RequiredVariablesGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RequiredVariablesGarretraPlainGroupBox.Anchor")));
			this.RequiredVariablesGarretraPlainGroupBox.AutoEnableDisable = false;
			this.RequiredVariablesGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("RequiredVariablesGarretraPlainGroupBox.AutoScroll")));
			this.RequiredVariablesGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("RequiredVariablesGarretraPlainGroupBox.AutoScrollMargin")));
			this.RequiredVariablesGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("RequiredVariablesGarretraPlainGroupBox.AutoScrollMinSize")));
			this.RequiredVariablesGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RequiredVariablesGarretraPlainGroupBox.BackgroundImage")));
			this.RequiredVariablesGarretraPlainGroupBox.Checked = true;
			this.RequiredVariablesGarretraPlainGroupBox.Controls.Add(this.BarsPictureBox);
			this.RequiredVariablesGarretraPlainGroupBox.Controls.Add(this.BarsGarretraLabel);
			this.RequiredVariablesGarretraPlainGroupBox.Controls.Add(this.BarsGarretraComboBox);
			this.RequiredVariablesGarretraPlainGroupBox.Controls.Add(this.PropertiesGarretraImagePushButton);
			this.RequiredVariablesGarretraPlainGroupBox.Controls.Add(this.BarHeightOrLengthPictureBox);
			this.RequiredVariablesGarretraPlainGroupBox.Controls.Add(this.BarHeighOrLengthGarretraLabel);
			this.RequiredVariablesGarretraPlainGroupBox.Controls.Add(this.BarHeightOrLengthGarretraComboBox);
			this.RequiredVariablesGarretraPlainGroupBox.Controls.Add(this.StatisticGarretraImagePushButton);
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
			// BarsPictureBox
			// 
			this.BarsPictureBox.AccessibleDescription = ((string)(resources.GetObject("BarsPictureBox.AccessibleDescription")));
			this.BarsPictureBox.AccessibleName = ((string)(resources.GetObject("BarsPictureBox.AccessibleName")));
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
			// BarsGarretraLabel
			// 
			this.BarsGarretraLabel.AccessibleDescription = ((string)(resources.GetObject("BarsGarretraLabel.AccessibleDescription")));
			this.BarsGarretraLabel.AccessibleName = ((string)(resources.GetObject("BarsGarretraLabel.AccessibleName")));
			this.BarsGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarsGarretraLabel.Anchor")));
			this.BarsGarretraLabel.AutoScroll = ((bool)(resources.GetObject("BarsGarretraLabel.AutoScroll")));
			this.BarsGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("BarsGarretraLabel.AutoScrollMargin")));
			this.BarsGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("BarsGarretraLabel.AutoScrollMinSize")));
			this.BarsGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarsGarretraLabel.BackgroundImage")));
			this.BarsGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarsGarretraLabel.Dock")));
			this.BarsGarretraLabel.Enabled = ((bool)(resources.GetObject("BarsGarretraLabel.Enabled")));
			this.BarsGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("BarsGarretraLabel.Font")));
			this.BarsGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarsGarretraLabel.ImeMode")));
			this.BarsGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("BarsGarretraLabel.Location")));
			this.BarsGarretraLabel.Name = "BarsGarretraLabel";
			this.BarsGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarsGarretraLabel.RightToLeft")));
			this.BarsGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("BarsGarretraLabel.Size")));
			this.BarsGarretraLabel.TabIndex = ((int)(resources.GetObject("BarsGarretraLabel.TabIndex")));
			this.BarsGarretraLabel.TabStop = false;
			this.BarsGarretraLabel.Text = resources.GetString("BarsGarretraLabel.Text");
			this.BarsGarretraLabel.Visible = ((bool)(resources.GetObject("BarsGarretraLabel.Visible")));
			// 
			// BarsGarretraComboBox
			// 
			this.BarsGarretraComboBox.AccessibleDescription = ((string)(resources.GetObject("BarsGarretraComboBox.AccessibleDescription")));
			this.BarsGarretraComboBox.AccessibleName = ((string)(resources.GetObject("BarsGarretraComboBox.AccessibleName")));
			this.BarsGarretraComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarsGarretraComboBox.Anchor")));
			this.BarsGarretraComboBox.AutoScroll = ((bool)(resources.GetObject("BarsGarretraComboBox.AutoScroll")));
			this.BarsGarretraComboBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("BarsGarretraComboBox.AutoScrollMargin")));
			this.BarsGarretraComboBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("BarsGarretraComboBox.AutoScrollMinSize")));
			this.BarsGarretraComboBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarsGarretraComboBox.BackgroundImage")));
			this.BarsGarretraComboBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarsGarretraComboBox.Dock")));
			this.BarsGarretraComboBox.Enabled = ((bool)(resources.GetObject("BarsGarretraComboBox.Enabled")));
			this.BarsGarretraComboBox.Font = ((System.Drawing.Font)(resources.GetObject("BarsGarretraComboBox.Font")));
			this.BarsGarretraComboBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarsGarretraComboBox.ImeMode")));
			this.BarsGarretraComboBox.Location = ((System.Drawing.Point)(resources.GetObject("BarsGarretraComboBox.Location")));
			this.BarsGarretraComboBox.Name = "BarsGarretraComboBox";
			this.BarsGarretraComboBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarsGarretraComboBox.RightToLeft")));
			this.BarsGarretraComboBox.Size = ((System.Drawing.Size)(resources.GetObject("BarsGarretraComboBox.Size")));
			this.BarsGarretraComboBox.TabIndex = ((int)(resources.GetObject("BarsGarretraComboBox.TabIndex")));
			this.BarsGarretraComboBox.Text = resources.GetString("BarsGarretraComboBox.Text");
			this.BarsGarretraComboBox.Visible = ((bool)(resources.GetObject("BarsGarretraComboBox.Visible")));
			this.BarsGarretraComboBox.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.BarsGarretraComboBox_PropertyUpdated);
			// 
			// PropertiesGarretraImagePushButton
			// 
			this.PropertiesGarretraImagePushButton.AccessibleDescription = ((string)(resources.GetObject("PropertiesGarretraImagePushButton.AccessibleDescription")));
			this.PropertiesGarretraImagePushButton.AccessibleName = ((string)(resources.GetObject("PropertiesGarretraImagePushButton.AccessibleName")));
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
			// BarHeightOrLengthPictureBox
			// 
			this.BarHeightOrLengthPictureBox.AccessibleDescription = ((string)(resources.GetObject("BarHeightOrLengthPictureBox.AccessibleDescription")));
			this.BarHeightOrLengthPictureBox.AccessibleName = ((string)(resources.GetObject("BarHeightOrLengthPictureBox.AccessibleName")));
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
			// BarHeighOrLengthGarretraLabel
			// 
			this.BarHeighOrLengthGarretraLabel.AccessibleDescription = ((string)(resources.GetObject("BarHeighOrLengthGarretraLabel.AccessibleDescription")));
			this.BarHeighOrLengthGarretraLabel.AccessibleName = ((string)(resources.GetObject("BarHeighOrLengthGarretraLabel.AccessibleName")));
			this.BarHeighOrLengthGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarHeighOrLengthGarretraLabel.Anchor")));
			this.BarHeighOrLengthGarretraLabel.AutoScroll = ((bool)(resources.GetObject("BarHeighOrLengthGarretraLabel.AutoScroll")));
			this.BarHeighOrLengthGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("BarHeighOrLengthGarretraLabel.AutoScrollMargin")));
			this.BarHeighOrLengthGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("BarHeighOrLengthGarretraLabel.AutoScrollMinSize")));
			this.BarHeighOrLengthGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarHeighOrLengthGarretraLabel.BackgroundImage")));
			this.BarHeighOrLengthGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarHeighOrLengthGarretraLabel.Dock")));
			this.BarHeighOrLengthGarretraLabel.Enabled = ((bool)(resources.GetObject("BarHeighOrLengthGarretraLabel.Enabled")));
			this.BarHeighOrLengthGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("BarHeighOrLengthGarretraLabel.Font")));
			this.BarHeighOrLengthGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarHeighOrLengthGarretraLabel.ImeMode")));
			this.BarHeighOrLengthGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("BarHeighOrLengthGarretraLabel.Location")));
			this.BarHeighOrLengthGarretraLabel.Name = "BarHeighOrLengthGarretraLabel";
			this.BarHeighOrLengthGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarHeighOrLengthGarretraLabel.RightToLeft")));
			this.BarHeighOrLengthGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("BarHeighOrLengthGarretraLabel.Size")));
			this.BarHeighOrLengthGarretraLabel.TabIndex = ((int)(resources.GetObject("BarHeighOrLengthGarretraLabel.TabIndex")));
			this.BarHeighOrLengthGarretraLabel.TabStop = false;
			this.BarHeighOrLengthGarretraLabel.Text = resources.GetString("BarHeighOrLengthGarretraLabel.Text");
			this.BarHeighOrLengthGarretraLabel.Visible = ((bool)(resources.GetObject("BarHeighOrLengthGarretraLabel.Visible")));
			// 
			// BarHeightOrLengthGarretraComboBox
			// 
			this.BarHeightOrLengthGarretraComboBox.AccessibleDescription = ((string)(resources.GetObject("BarHeightOrLengthGarretraComboBox.AccessibleDescription")));
			this.BarHeightOrLengthGarretraComboBox.AccessibleName = ((string)(resources.GetObject("BarHeightOrLengthGarretraComboBox.AccessibleName")));
			this.BarHeightOrLengthGarretraComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BarHeightOrLengthGarretraComboBox.Anchor")));
			this.BarHeightOrLengthGarretraComboBox.AutoScroll = ((bool)(resources.GetObject("BarHeightOrLengthGarretraComboBox.AutoScroll")));
			this.BarHeightOrLengthGarretraComboBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthGarretraComboBox.AutoScrollMargin")));
			this.BarHeightOrLengthGarretraComboBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthGarretraComboBox.AutoScrollMinSize")));
			this.BarHeightOrLengthGarretraComboBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BarHeightOrLengthGarretraComboBox.BackgroundImage")));
			this.BarHeightOrLengthGarretraComboBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BarHeightOrLengthGarretraComboBox.Dock")));
			this.BarHeightOrLengthGarretraComboBox.Enabled = ((bool)(resources.GetObject("BarHeightOrLengthGarretraComboBox.Enabled")));
			this.BarHeightOrLengthGarretraComboBox.Font = ((System.Drawing.Font)(resources.GetObject("BarHeightOrLengthGarretraComboBox.Font")));
			this.BarHeightOrLengthGarretraComboBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BarHeightOrLengthGarretraComboBox.ImeMode")));
			this.BarHeightOrLengthGarretraComboBox.Location = ((System.Drawing.Point)(resources.GetObject("BarHeightOrLengthGarretraComboBox.Location")));
			this.BarHeightOrLengthGarretraComboBox.Name = "BarHeightOrLengthGarretraComboBox";
			this.BarHeightOrLengthGarretraComboBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BarHeightOrLengthGarretraComboBox.RightToLeft")));
			this.BarHeightOrLengthGarretraComboBox.Size = ((System.Drawing.Size)(resources.GetObject("BarHeightOrLengthGarretraComboBox.Size")));
			this.BarHeightOrLengthGarretraComboBox.TabIndex = ((int)(resources.GetObject("BarHeightOrLengthGarretraComboBox.TabIndex")));
			this.BarHeightOrLengthGarretraComboBox.Text = resources.GetString("BarHeightOrLengthGarretraComboBox.Text");
			this.BarHeightOrLengthGarretraComboBox.Visible = ((bool)(resources.GetObject("BarHeightOrLengthGarretraComboBox.Visible")));
			this.BarHeightOrLengthGarretraComboBox.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.BarHeightOrLengthGarretraComboBox_PropertyUpdated);
			// 
			// StatisticGarretraImagePushButton
			// 
			this.StatisticGarretraImagePushButton.AccessibleDescription = ((string)(resources.GetObject("StatisticGarretraImagePushButton.AccessibleDescription")));
			this.StatisticGarretraImagePushButton.AccessibleName = ((string)(resources.GetObject("StatisticGarretraImagePushButton.AccessibleName")));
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
			// OptionalVariablesGarretraPlainGroupBox
			// 
			this.OptionalVariablesGarretraPlainGroupBox.AccessibleDescription = ((string)(resources.GetObject("OptionalVariablesGarretraPlainGroupBox.AccessibleDescription")));
			this.OptionalVariablesGarretraPlainGroupBox.AccessibleName = ((string)(resources.GetObject("OptionalVariablesGarretraPlainGroupBox.AccessibleName")));
			this.OptionalVariablesGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("OptionalVariablesGarretraPlainGroupBox.Anchor")));
			this.OptionalVariablesGarretraPlainGroupBox.AutoEnableDisable = false;
			this.OptionalVariablesGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("OptionalVariablesGarretraPlainGroupBox.AutoScroll")));
			this.OptionalVariablesGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("OptionalVariablesGarretraPlainGroupBox.AutoScrollMargin")));
			this.OptionalVariablesGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("OptionalVariablesGarretraPlainGroupBox.AutoScrollMinSize")));
			this.OptionalVariablesGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OptionalVariablesGarretraPlainGroupBox.BackgroundImage")));
			this.OptionalVariablesGarretraPlainGroupBox.Checked = true;
			this.OptionalVariablesGarretraPlainGroupBox.Controls.Add(this.ChartByVarGarretraStringEdit);
			this.OptionalVariablesGarretraPlainGroupBox.Controls.Add(this.EnableChartByVarGarretraCheckBox);
			this.OptionalVariablesGarretraPlainGroupBox.Controls.Add(this.EnableStackByVarGarretraCheckBox);
			this.OptionalVariablesGarretraPlainGroupBox.Controls.Add(this.EnableDepthVarGarretraCheckBox);
			this.OptionalVariablesGarretraPlainGroupBox.Controls.Add(this.EnableGroupByVarGarretraCheckBox);
			this.OptionalVariablesGarretraPlainGroupBox.Controls.Add(this.ChartByPictureBox);
			this.OptionalVariablesGarretraPlainGroupBox.Controls.Add(this.StackByPictureBox);
			this.OptionalVariablesGarretraPlainGroupBox.Controls.Add(this.DepthPictureBox);
			this.OptionalVariablesGarretraPlainGroupBox.Controls.Add(this.GroupBypictureBox);
			this.OptionalVariablesGarretraPlainGroupBox.Controls.Add(this.GroupByVarGarretraComboBox);
			this.OptionalVariablesGarretraPlainGroupBox.Controls.Add(this.DepthVarGarretraComboBox);
			this.OptionalVariablesGarretraPlainGroupBox.Controls.Add(this.StackByVarGarretraComboBox);
			this.OptionalVariablesGarretraPlainGroupBox.Controls.Add(this.MultipleChartByVarGarretraButton);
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
			this.ChartByVarGarretraStringEdit.AccessibleDescription = ((string)(resources.GetObject("ChartByVarGarretraStringEdit.AccessibleDescription")));
			this.ChartByVarGarretraStringEdit.AccessibleName = ((string)(resources.GetObject("ChartByVarGarretraStringEdit.AccessibleName")));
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
			this.ChartByVarGarretraStringEdit.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.ChartByVarGarretraStringEdit_PropertyUpdated);
			// 
			// EnableChartByVarGarretraCheckBox
			// 
			this.EnableChartByVarGarretraCheckBox.AccessibleDescription = ((string)(resources.GetObject("EnableChartByVarGarretraCheckBox.AccessibleDescription")));
			this.EnableChartByVarGarretraCheckBox.AccessibleName = ((string)(resources.GetObject("EnableChartByVarGarretraCheckBox.AccessibleName")));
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
			// EnableStackByVarGarretraCheckBox
			// 
			this.EnableStackByVarGarretraCheckBox.AccessibleDescription = ((string)(resources.GetObject("EnableStackByVarGarretraCheckBox.AccessibleDescription")));
			this.EnableStackByVarGarretraCheckBox.AccessibleName = ((string)(resources.GetObject("EnableStackByVarGarretraCheckBox.AccessibleName")));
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
			// EnableDepthVarGarretraCheckBox
			// 
			this.EnableDepthVarGarretraCheckBox.AccessibleDescription = ((string)(resources.GetObject("EnableDepthVarGarretraCheckBox.AccessibleDescription")));
			this.EnableDepthVarGarretraCheckBox.AccessibleName = ((string)(resources.GetObject("EnableDepthVarGarretraCheckBox.AccessibleName")));
			this.EnableDepthVarGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EnableDepthVarGarretraCheckBox.Anchor")));
			this.EnableDepthVarGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("EnableDepthVarGarretraCheckBox.AutoScroll")));
			this.EnableDepthVarGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("EnableDepthVarGarretraCheckBox.AutoScrollMargin")));
			this.EnableDepthVarGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("EnableDepthVarGarretraCheckBox.AutoScrollMinSize")));
			this.EnableDepthVarGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EnableDepthVarGarretraCheckBox.BackgroundImage")));
			this.EnableDepthVarGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EnableDepthVarGarretraCheckBox.Dock")));
			this.EnableDepthVarGarretraCheckBox.Enabled = ((bool)(resources.GetObject("EnableDepthVarGarretraCheckBox.Enabled")));
			this.EnableDepthVarGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("EnableDepthVarGarretraCheckBox.Font")));
			this.EnableDepthVarGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EnableDepthVarGarretraCheckBox.ImeMode")));
			this.EnableDepthVarGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("EnableDepthVarGarretraCheckBox.Location")));
			this.EnableDepthVarGarretraCheckBox.Name = "EnableDepthVarGarretraCheckBox";
			this.EnableDepthVarGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EnableDepthVarGarretraCheckBox.RightToLeft")));
			this.EnableDepthVarGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("EnableDepthVarGarretraCheckBox.Size")));
			this.EnableDepthVarGarretraCheckBox.TabIndex = ((int)(resources.GetObject("EnableDepthVarGarretraCheckBox.TabIndex")));
			this.EnableDepthVarGarretraCheckBox.Text = resources.GetString("EnableDepthVarGarretraCheckBox.Text");
			this.EnableDepthVarGarretraCheckBox.UsePropertyText = false;
			this.EnableDepthVarGarretraCheckBox.Visible = ((bool)(resources.GetObject("EnableDepthVarGarretraCheckBox.Visible")));
			this.EnableDepthVarGarretraCheckBox.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.EnableDepthVarGarretraCheckBox_PropertyUpdated);
			// 
			// EnableGroupByVarGarretraCheckBox
			// 
			this.EnableGroupByVarGarretraCheckBox.AccessibleDescription = ((string)(resources.GetObject("EnableGroupByVarGarretraCheckBox.AccessibleDescription")));
			this.EnableGroupByVarGarretraCheckBox.AccessibleName = ((string)(resources.GetObject("EnableGroupByVarGarretraCheckBox.AccessibleName")));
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
			// ChartByPictureBox
			// 
			this.ChartByPictureBox.AccessibleDescription = ((string)(resources.GetObject("ChartByPictureBox.AccessibleDescription")));
			this.ChartByPictureBox.AccessibleName = ((string)(resources.GetObject("ChartByPictureBox.AccessibleName")));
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
			// StackByPictureBox
			// 
			this.StackByPictureBox.AccessibleDescription = ((string)(resources.GetObject("StackByPictureBox.AccessibleDescription")));
			this.StackByPictureBox.AccessibleName = ((string)(resources.GetObject("StackByPictureBox.AccessibleName")));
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
			// DepthPictureBox
			// 
			this.DepthPictureBox.AccessibleDescription = ((string)(resources.GetObject("DepthPictureBox.AccessibleDescription")));
			this.DepthPictureBox.AccessibleName = ((string)(resources.GetObject("DepthPictureBox.AccessibleName")));
			this.DepthPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DepthPictureBox.Anchor")));
			this.DepthPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DepthPictureBox.BackgroundImage")));
			this.DepthPictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DepthPictureBox.Dock")));
			this.DepthPictureBox.Enabled = ((bool)(resources.GetObject("DepthPictureBox.Enabled")));
			this.DepthPictureBox.Font = ((System.Drawing.Font)(resources.GetObject("DepthPictureBox.Font")));
			this.DepthPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("DepthPictureBox.Image")));
			this.DepthPictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DepthPictureBox.ImeMode")));
			this.DepthPictureBox.Location = ((System.Drawing.Point)(resources.GetObject("DepthPictureBox.Location")));
			this.DepthPictureBox.Name = "DepthPictureBox";
			this.DepthPictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DepthPictureBox.RightToLeft")));
			this.DepthPictureBox.Size = ((System.Drawing.Size)(resources.GetObject("DepthPictureBox.Size")));
			this.DepthPictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("DepthPictureBox.SizeMode")));
			this.DepthPictureBox.TabIndex = ((int)(resources.GetObject("DepthPictureBox.TabIndex")));
			this.DepthPictureBox.TabStop = false;
			this.DepthPictureBox.Text = resources.GetString("DepthPictureBox.Text");
			this.DepthPictureBox.Visible = ((bool)(resources.GetObject("DepthPictureBox.Visible")));
			// 
			// GroupBypictureBox
			// 
			this.GroupBypictureBox.AccessibleDescription = ((string)(resources.GetObject("GroupBypictureBox.AccessibleDescription")));
			this.GroupBypictureBox.AccessibleName = ((string)(resources.GetObject("GroupBypictureBox.AccessibleName")));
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
			this.GroupByVarGarretraComboBox.AccessibleDescription = ((string)(resources.GetObject("GroupByVarGarretraComboBox.AccessibleDescription")));
			this.GroupByVarGarretraComboBox.AccessibleName = ((string)(resources.GetObject("GroupByVarGarretraComboBox.AccessibleName")));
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
			this.GroupByVarGarretraComboBox.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.GroupByVarGarretraComboBox_PropertyUpdated);
			// 
			// DepthVarGarretraComboBox
			// 
			this.DepthVarGarretraComboBox.AccessibleDescription = ((string)(resources.GetObject("DepthVarGarretraComboBox.AccessibleDescription")));
			this.DepthVarGarretraComboBox.AccessibleName = ((string)(resources.GetObject("DepthVarGarretraComboBox.AccessibleName")));
			this.DepthVarGarretraComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DepthVarGarretraComboBox.Anchor")));
			this.DepthVarGarretraComboBox.AutoScroll = ((bool)(resources.GetObject("DepthVarGarretraComboBox.AutoScroll")));
			this.DepthVarGarretraComboBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("DepthVarGarretraComboBox.AutoScrollMargin")));
			this.DepthVarGarretraComboBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("DepthVarGarretraComboBox.AutoScrollMinSize")));
			this.DepthVarGarretraComboBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DepthVarGarretraComboBox.BackgroundImage")));
			this.DepthVarGarretraComboBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DepthVarGarretraComboBox.Dock")));
			this.DepthVarGarretraComboBox.Enabled = ((bool)(resources.GetObject("DepthVarGarretraComboBox.Enabled")));
			this.DepthVarGarretraComboBox.Font = ((System.Drawing.Font)(resources.GetObject("DepthVarGarretraComboBox.Font")));
			this.DepthVarGarretraComboBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DepthVarGarretraComboBox.ImeMode")));
			this.DepthVarGarretraComboBox.Location = ((System.Drawing.Point)(resources.GetObject("DepthVarGarretraComboBox.Location")));
			this.DepthVarGarretraComboBox.Name = "DepthVarGarretraComboBox";
			this.DepthVarGarretraComboBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DepthVarGarretraComboBox.RightToLeft")));
			this.DepthVarGarretraComboBox.Size = ((System.Drawing.Size)(resources.GetObject("DepthVarGarretraComboBox.Size")));
			this.DepthVarGarretraComboBox.TabIndex = ((int)(resources.GetObject("DepthVarGarretraComboBox.TabIndex")));
			this.DepthVarGarretraComboBox.Text = resources.GetString("DepthVarGarretraComboBox.Text");
			this.DepthVarGarretraComboBox.Visible = ((bool)(resources.GetObject("DepthVarGarretraComboBox.Visible")));
			this.DepthVarGarretraComboBox.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.DepthVarGarretraComboBox_PropertyUpdated);
			// 
			// StackByVarGarretraComboBox
			// 
			this.StackByVarGarretraComboBox.AccessibleDescription = ((string)(resources.GetObject("StackByVarGarretraComboBox.AccessibleDescription")));
			this.StackByVarGarretraComboBox.AccessibleName = ((string)(resources.GetObject("StackByVarGarretraComboBox.AccessibleName")));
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
			this.StackByVarGarretraComboBox.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.StackByVarGarretraComboBox_PropertyUpdated);
			// 
			// MultipleChartByVarGarretraButton
			// 
			this.MultipleChartByVarGarretraButton.AccessibleDescription = ((string)(resources.GetObject("MultipleChartByVarGarretraButton.AccessibleDescription")));
			this.MultipleChartByVarGarretraButton.AccessibleName = ((string)(resources.GetObject("MultipleChartByVarGarretraButton.AccessibleName")));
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
			// AVPanelExampleBarLayoutGARRETRAGraph
			// 
			this.AVPanelExampleBarLayoutGARRETRAGraph.AccessibleDescription = ((string)(resources.GetObject("AVPanelExampleBarLayoutGARRETRAGraph.AccessibleDescription")));
			this.AVPanelExampleBarLayoutGARRETRAGraph.AccessibleName = ((string)(resources.GetObject("AVPanelExampleBarLayoutGARRETRAGraph.AccessibleName")));
			this.AVPanelExampleBarLayoutGARRETRAGraph.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AVPanelExampleBarLayoutGARRETRAGraph.Anchor")));
			this.AVPanelExampleBarLayoutGARRETRAGraph.AutoScroll = ((bool)(resources.GetObject("AVPanelExampleBarLayoutGARRETRAGraph.AutoScroll")));
			this.AVPanelExampleBarLayoutGARRETRAGraph.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("AVPanelExampleBarLayoutGARRETRAGraph.AutoScrollMargin")));
			this.AVPanelExampleBarLayoutGARRETRAGraph.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("AVPanelExampleBarLayoutGARRETRAGraph.AutoScrollMinSize")));
			this.AVPanelExampleBarLayoutGARRETRAGraph.BackColor = System.Drawing.Color.Silver;
			this.AVPanelExampleBarLayoutGARRETRAGraph.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AVPanelExampleBarLayoutGARRETRAGraph.BackgroundImage")));
			this.AVPanelExampleBarLayoutGARRETRAGraph.BarColor = "blue";
			this.AVPanelExampleBarLayoutGARRETRAGraph.BarSpace = 12;
			this.AVPanelExampleBarLayoutGARRETRAGraph.BarType = GARRETRA.EG.Tasks.BaseGraph.BarChartExample.EBarType.eSIMPLE ;
			this.AVPanelExampleBarLayoutGARRETRAGraph.BarWidth = 25;
			this.AVPanelExampleBarLayoutGARRETRAGraph.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AVPanelExampleBarLayoutGARRETRAGraph.Dock")));
			this.AVPanelExampleBarLayoutGARRETRAGraph.Enabled = ((bool)(resources.GetObject("AVPanelExampleBarLayoutGARRETRAGraph.Enabled")));
			this.AVPanelExampleBarLayoutGARRETRAGraph.Font = ((System.Drawing.Font)(resources.GetObject("AVPanelExampleBarLayoutGARRETRAGraph.Font")));
			this.AVPanelExampleBarLayoutGARRETRAGraph.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AVPanelExampleBarLayoutGARRETRAGraph.ImeMode")));
			this.AVPanelExampleBarLayoutGARRETRAGraph.Is2D = true;
			this.AVPanelExampleBarLayoutGARRETRAGraph.LabelStatistic = "Default";
			this.AVPanelExampleBarLayoutGARRETRAGraph.Location = ((System.Drawing.Point)(resources.GetObject("AVPanelExampleBarLayoutGARRETRAGraph.Location")));
			this.AVPanelExampleBarLayoutGARRETRAGraph.Name = "AVPanelExampleBarLayoutGARRETRAGraph";
			this.AVPanelExampleBarLayoutGARRETRAGraph.NumberOfDataPoints = 3;
			this.AVPanelExampleBarLayoutGARRETRAGraph.Orientation = GARRETRA.EG.Tasks.BaseGraph.BarChartExample.EOrientation.eVERTICAL ;
			this.AVPanelExampleBarLayoutGARRETRAGraph.OutlineColor = System.Drawing.Color.Black;
			this.AVPanelExampleBarLayoutGARRETRAGraph.OutlineColorVisibility = false;
			this.AVPanelExampleBarLayoutGARRETRAGraph.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AVPanelExampleBarLayoutGARRETRAGraph.RightToLeft")));
			this.AVPanelExampleBarLayoutGARRETRAGraph.Size = ((System.Drawing.Size)(resources.GetObject("AVPanelExampleBarLayoutGARRETRAGraph.Size")));
			this.AVPanelExampleBarLayoutGARRETRAGraph.SortOrder = GARRETRA.EG.Tasks.BaseGraph.ChartExample.ESortOrder.eEXPLICIT ;
			this.AVPanelExampleBarLayoutGARRETRAGraph.StyleBy = GARRETRA.EG.Tasks.BaseGraph.ChartExample.EColorByType.eBARCATEGORY;
			this.AVPanelExampleBarLayoutGARRETRAGraph.TabIndex = ((int)(resources.GetObject("AVPanelExampleBarLayoutGARRETRAGraph.TabIndex")));
			this.AVPanelExampleBarLayoutGARRETRAGraph.TabStop = false;
			this.AVPanelExampleBarLayoutGARRETRAGraph.Visible = ((bool)(resources.GetObject("AVPanelExampleBarLayoutGARRETRAGraph.Visible")));
			// 
			// AVSampleDataGarretraPlainGroupBox
			// 
			this.AVSampleDataGarretraPlainGroupBox.AccessibleDescription = ((string)(resources.GetObject("AVSampleDataGarretraPlainGroupBox.AccessibleDescription")));
			this.AVSampleDataGarretraPlainGroupBox.AccessibleName = ((string)(resources.GetObject("AVSampleDataGarretraPlainGroupBox.AccessibleName")));
			this.AVSampleDataGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AVSampleDataGarretraPlainGroupBox.Anchor")));
			this.AVSampleDataGarretraPlainGroupBox.AutoEnableDisable = false;
			this.AVSampleDataGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("AVSampleDataGarretraPlainGroupBox.AutoScroll")));
			this.AVSampleDataGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("AVSampleDataGarretraPlainGroupBox.AutoScrollMargin")));
			this.AVSampleDataGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("AVSampleDataGarretraPlainGroupBox.AutoScrollMinSize")));
			this.AVSampleDataGarretraPlainGroupBox.BackColor = System.Drawing.Color.Silver;
			this.AVSampleDataGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AVSampleDataGarretraPlainGroupBox.BackgroundImage")));
			this.AVSampleDataGarretraPlainGroupBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.AVSampleDataGarretraPlainGroupBox.Checked = true;
			this.AVSampleDataGarretraPlainGroupBox.Controls.Add(this.AVPanelExampleBarLayoutGARRETRAGraph);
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
			// SampleDataLabel
			// 
			this.SampleDataLabel.AccessibleDescription = ((string)(resources.GetObject("SampleDataLabel.AccessibleDescription")));
			this.SampleDataLabel.AccessibleName = ((string)(resources.GetObject("SampleDataLabel.AccessibleName")));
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
			this.MultipleChartsPictureBox.AccessibleDescription = ((string)(resources.GetObject("MultipleChartsPictureBox.AccessibleDescription")));
			this.MultipleChartsPictureBox.AccessibleName = ((string)(resources.GetObject("MultipleChartsPictureBox.AccessibleName")));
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
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.AVSampleDataGarretraPlainGroupBox);
			this.Controls.Add(this.RequiredVariablesGarretraPlainGroupBox);
			this.Controls.Add(this.HorizontalBarChartGarretraCheckBox);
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


		#region Overrides
        //Model may have to be set to null so that all the components data source are set to null before
        //the model changes from model.Old to model.New
        protected override void OnModelChanging(System.ComponentModel.CancelEventArgs e)
        {
            // The base runs first, then the handler is detached from the model that is about to be
            // replaced.
            base.OnModelChanging ( e );
            if (Model != null)
            {   
                // Removing the handler here keeps orientation changes on the outgoing model from
                // refreshing this page. A newly built delegate still removes the earlier one,
                // because C# delegates compare equal when they have the same target and method.
                GARRETRA.EG.Tasks.TaskSDK.PropertyBool horizontalChartProp = Model.GetPropertyBool("Properties_HorizontalChart_Wiz");
                horizontalChartProp.StateChanged -= new TaskSDK.StateChangedEventHandler(BarOrientation_Changed_Wiz);
            }
        }


        //Model can be set to new Model
        protected override void OnModelChanged(System.EventArgs e)
        {
            // Once the base has switched models, Model is either the new model or null.
            base.OnModelChanged (e);

            if (Model != null )
            {
                // Most bindings below look up properties in this collection by name.
                GARRETRA.EG.Tasks.TaskSDK.PropertyCollection properties = Model.State.Properties;
                
                // Unlike the other controls, the orientation flag is fetched with GetPropertyBool,
                // and the same object is both bound and subscribed.
                GARRETRA.EG.Tasks.TaskSDK.PropertyBool horizontalChartProp = Model.GetPropertyBool("Properties_HorizontalChart_Wiz");
                
                // Binding the checkbox lets the control read and write the flag itself. The
                // StateChanged subscription below refreshes icons and labels when the flag
                // changes.
                HorizontalBarChartGarretraCheckBox.Property = horizontalChartProp;
                // This handler is paired with the removal in OnModelChanging. Without that
                // removal, each model swap would leave a subscription on the old model.
                horizontalChartProp.StateChanged += new TaskSDK.StateChangedEventHandler(BarOrientation_Changed_Wiz);
                        
                // The as casts give null when a name is missing or has a different property type,
                // and that leaves the control unbound rather than throwing.
                BarHeightOrLengthGarretraComboBox.Property = properties["Properties_BarHeightOrLengthVar_Wiz"] as TaskSDK.PropertyOptionList; 
                BarsGarretraComboBox.Property = properties["Properties_BarsVar_Wiz"] as TaskSDK.PropertyOptionList;
                GroupByVarGarretraComboBox.Property = properties["Properties_GroupByVar_Wiz"] as TaskSDK.PropertyOptionList;
                DepthVarGarretraComboBox.Property = properties["Properties_DepthVar_Wiz"] as TaskSDK.PropertyOptionList;
                StackByVarGarretraComboBox.Property =  properties["Properties_StackByVar_Wiz"] as TaskSDK.PropertyOptionList;
                EnableGroupByVarGarretraCheckBox.Property = properties["Properties_EnableGroupByVar_Wiz"] as TaskSDK.PropertyBool;
                EnableDepthVarGarretraCheckBox.Property = properties["Properties_EnableDepthVar_Wiz"] as TaskSDK.PropertyBool;
                EnableStackByVarGarretraCheckBox.Property = properties["Properties_EnableStackByVar_Wiz"] as TaskSDK.PropertyBool;
                EnableChartByVarGarretraCheckBox.Property = properties["Properties_EnableChartByVar_Wiz"] as TaskSDK.PropertyBool; 
                // The read-only edit box and the multiple-charts button share one string property.
                // The button's click handler writes the chosen chart-by variable name or the
                // multiple-variables label into it.
                ChartByVarGarretraStringEdit.Property = properties["Properties_ChartByVarGarretraStringEdit_Wiz"] as TaskSDK.PropertyString;
                MultipleChartByVarGarretraButton.Property = properties["Properties_MultipleChartByVarGarretraButton_Wiz"] as TaskSDK.PropertyString;
            }
            else
            {
                // With no model, every control is unbound so none of them keeps a reference to a
                // discarded property.
                HorizontalBarChartGarretraCheckBox.Property = null;
                BarHeightOrLengthGarretraComboBox.Property = null;
                BarsGarretraComboBox.Property = null;
                GroupByVarGarretraComboBox.Property = null;
                DepthVarGarretraComboBox.Property = null;
                StackByVarGarretraComboBox.Property = null;
                EnableGroupByVarGarretraCheckBox.Property = null;
                EnableDepthVarGarretraCheckBox.Property = null;
                EnableStackByVarGarretraCheckBox.Property = null;
                EnableChartByVarGarretraCheckBox.Property = null;
                ChartByVarGarretraStringEdit.Property = null;
                MultipleChartByVarGarretraButton.Property = null;
            }
            
            // Refreshes the orientation-dependent icons and labels for the new model. It returns
            // right away when Model is null.
            SetIconImagesForCurrentState() ; 

        }

		//Use when we want to prevent people from changing wizard pages
		//n this page
		public override void OnDismissing(PageDismissingEventArgs e)
		{		
		}

		/// <summary>
		/// Shows the multiple-charts dialog and, on OK, turns the number of variables in role
		/// RoleBY into text for the chart-by edit box.
		/// </summary>
		private void MultipleChartByVarGarretraButton_Click(object sender, System.EventArgs e)
		{
			// Stays Cancel unless a dialog actually returns a different result.
			DialogResult dr = DialogResult.Cancel;
			// Later clicks reuse the popup and dialog built on the first click.
			if (_MultipleChartsModalPopup != null)
			{
				dr = _MultipleChartsModalPopup.ShowDialog(this) ;
			}
			else
			{

				// First click: the popup is created, given the model, a translated title, the
				// dialog as its panel, and a 400 by 300 size that is both its minimum and its
				// starting size.
				_MultipleChartsModalPopup = new ModalPopup();
				_MCDialog = new MultipleChartsDlg() ;

				_MultipleChartsModalPopup.Model = this.Model;
				System.Resources.ResourceManager resService = Model.Translatable ;
				string	label = resService.GetString("BarLength.Label") ;
				_MultipleChartsModalPopup.Text = resService.GetString("MultipleChartsModalPopup.Text") ;
				_MultipleChartsModalPopup.Panel = _MCDialog;
				// The same Size value is used for both the minimum and the starting size, so the
				// popup opens at its smallest allowed size.
				Size minSize = new Size(400, 300);
				_MultipleChartsModalPopup.MinimumSize = minSize;
				_MultipleChartsModalPopup.Size = minSize;

				dr = _MultipleChartsModalPopup.ShowDialog(this) ;
			}

			// Only OK reads the role back; any other result leaves the chart-by properties
			// unchanged.
			if (dr == DialogResult.OK)
			{
					// The number of variables now in RoleBY picks one of three outcomes: none
					// clears the chart-by flag, one shows that variable's name, two or more shows
					// a translated multiple label.
					GARRETRA.EG.Tasks.TaskSDK.Role roleBY = Model.State.Roles["RoleBY"] ;
					GARRETRA.EG.Tasks.TaskSDK.PropertyString	chartByVarProp = Model.GetPropertyString("Properties_ChartByVarGarretraStringEdit_Wiz");

					// With an empty role, the enable flag is set to false, and the enable handler
					// is called directly with empty arguments so it runs at once. Because the role
					// is already empty, that handler only hides the multiple-charts picture.
					if (roleBY.Variables.Count == 0)
					{
					// Nothing assigned
						GARRETRA.EG.Tasks.TaskSDK.PropertyBool propBool = Model.GetPropertyBool("Properties_EnableChartByVar_Wiz");
					
						propBool.Value = false ;
						// The handler reads everything from the model and ignores its arguments,
						// so passing nulls is enough.
						EnableChartByVarGarretraCheckBox_PropertyUpdated ( null, new PropertyUpdatedEventArgs ( null, null) );
					}
					else if (roleBY.Variables.Count == 1)
					{

					// One Variable assigned
						chartByVarProp.Value = roleBY.Variables[0].VariableName;
					}

					else
					{

					// multiple variables assigned
						System.Resources.ResourceManager resService = Model.Translatable;
						// Example: two variables assigned gives the translated Multiple.Label2
						// text instead of a list of names.
						string  mulitpleLabelString = resService.GetString("Multiple.Label2");
						chartByVarProp.Value = mulitpleLabelString;


				
				}
			}
		}

		/// <summary>
		/// Handles the StateChanged event raised by the Property that 
		/// backs the HorizontalBarChartGarretraCheckBox control.
		/// </summary>

		protected void BarOrientation_Changed_Wiz(object sender, StateChangedEventArgs rea)
		{
			// Icons and height labels switch between horizontal and vertical forms first. Then
			// PropBarShowStats is copied from PropBarAdditionalStats, but only when both
			// properties exist.
			SetIconImagesForCurrentState() ;
			GARRETRA.EG.Tasks.TaskSDK.PropertyBool propAdditionalStats = Model.GetPropertyBool("PropBarAdditionalStats") ;
			if (propAdditionalStats != null)
			{
				GARRETRA.EG.Tasks.TaskSDK.PropertyBool propAddStats = Model.GetPropertyBool("PropBarShowStats") ;
				if (propAddStats != null)
				{
					propAddStats.Value = propAdditionalStats.Value ;
				}
			}
		}

		/// <summary>
		/// Rebuilds the icon list at 24 by 24. The order of adding fixes the indexes: 0 and 1 are
		/// the vertical and horizontal height icons; 2 to 5 are horizontal group, depth, stack and
		/// chart-by; 6 to 9 are the vertical set; 10 is the statistic symbol; 11 is properties; 12
		/// and 13 are the vertical and horizontal bar-chart icons.
		/// </summary>
		private void LoadIconImages()
		{
			// Clearing first means a repeated call cannot append a second set and shift the
			// indexes.
			this._IconImages.Images.Clear() ;
			// The size is set before any image is added, so every entry is stored at 24 by 24.
			this._IconImages.ImageSize = new System.Drawing.Size(24,24);

			_IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.BARGRAPH_TASK_VERTICAL_BAR_HEIGHT_VAR_LARGE_BMP, 24, 24));
			_IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.BARGRAPH_TASK_HORZ_BAR_HEIGHT_VAR_LARGE_BMP, 24, 24));
			_IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.BARGRAPH_TASK_BAR_HORIZ_GROUP_VAR_LARGE_BMP, 24, 24));
			_IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.BARGRAPH_TASK_BAR_HORIZ_DEPTH_VAR_LARGE_BMP, 24, 24));
			_IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.BARGRAPH_TASK_BAR_HORIZONTAL_STACK_BY_VAR_LARGE_BMP, 24, 24));
			_IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.BARGRAPH_TASK_BAR_HORIZONTAL_CHART_BY_VAR_LARGE_BMP, 24, 24));
			_IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.BARGRAPH_TASK_BAR_VERTICAL_GROUP_VAR_LARGE_BMP, 24, 24));
			_IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.BARGRAPH_TASK_BAR_VERTICAL_DEPTH_VAR_LARGE_BMP, 24, 24));
			_IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.BARGRAPH_TASK_BAR_VERTICAL_STACK_BY_VAR_LARGE_BMP, 24, 24));
			_IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.BARGRAPH_TASK_BAR_VERTICAL_CHART_BY_VAR_LARGE_BMP, 24, 24));
			// Indexes 10 and 11 are not read by SetIconImagesForCurrentState. The two push buttons
			// take their own 16 by 16 bitmaps below.
			_IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.BARGRAPH_TASK_V_BAR_STAT_SYM_SECONDARY_BMP, 24, 24));
			// This icon is requested at 32 by 32 but is kept at the list's 24 by 24 image size.
			_IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.BARGRAPH_TASK_SK_PROPERTIES_LARGE_BMP, 32, 32));
			_IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.BARGRAPH_TASK_VERTICAL_BARCHART_ICON, 24, 24));
			_IconImages.Images.Add(GARRETRA.SharedImages.Images.GetIcon(GARRETRA.SharedImages.Images.IMAGEID.BARGRAPH_TASK_HORZ_BARCHART_ICON, 24, 24));

			//image for the statistics push button
			this.StatisticGarretraImagePushButton.Image = GARRETRA.SharedImages.Images.GetIconAsBitmap (GARRETRA.SharedImages.Images.IMAGEID.BARGRAPH_TASK_V_BAR_STAT_SYM_SECONDARY_BMP,16,16) ;
			//image for the properties pushbutton
			this.PropertiesGarretraImagePushButton.Image = GARRETRA.SharedImages.Images.GetIconAsBitmap (GARRETRA.SharedImages.Images.IMAGEID.BARGRAPH_TASK_SK_PROPERTIES_LARGE_BMP, 16, 16) ;

		}


		/// <summary>
		/// Chooses role icons and the bar height or length wording from the horizontal-orientation
		/// flag, using fixed indexes into the icon list.
		/// </summary>
		private void SetIconImagesForCurrentState()
		{
			// Set the images according to the current state of the task, such as vertical versus
			// horizontal.

			if ( (Model == null) || ( BarHeightOrLengthPictureBox == null) || (_IconImages==null))
			{
				// Guards the construction-time call and any call made before a model is attached
				// or before the designer controls and image list exist.
				return;
			}

			// True selects the horizontal icons and the "length" wording; false selects the
			// vertical icons and the "height" wording.
			GARRETRA.EG.Tasks.TaskSDK.PropertyBool horizontalChartProp =  Model.GetPropertyBool("Properties_HorizontalChart_Wiz");
			if (horizontalChartProp.Value)
			{

				// Horizontal set uses indexes 1, 13, 2, 3, 4 and 5 for height, bars, group-by,
				// depth, stack-by and chart-by.
				BarHeightOrLengthPictureBox.Image = _IconImages.Images[1];//horz_frequency mean
				BarsPictureBox.Image = _IconImages.Images[13] ;//horizontal
				GroupBypictureBox.Image = _IconImages.Images[2];//horz groupby
				DepthPictureBox.Image = _IconImages.Images[3];//horiz depth
				StackByPictureBox.Image = _IconImages.Images[4];//horiz stack by
				ChartByPictureBox.Image = _IconImages.Images[5];//horiz chartby

				// The visible label and the accessible names of both the label and the combo box
				// change together, so screen readers follow the orientation too.
				System.Resources.ResourceManager resService = Model.Translatable;
				BarHeighOrLengthGarretraLabel.Text = resService.GetString("BarLength.Label");

				BarHeighOrLengthGarretraLabel.AccessibleName = resService.GetString("BarLength2.Label");
				BarHeightOrLengthGarretraComboBox.AccessibleName = resService.GetString("BarLength2.Label");

			}
			else
			{

				// Vertical set uses indexes 0, 12, 6, 7, 8 and 9 in the same role order as the
				// horizontal branch.
				BarHeightOrLengthPictureBox.Image = _IconImages.Images[0];//vert_frequency mean
				BarsPictureBox.Image = _IconImages.Images[12] ;//vertical
				GroupBypictureBox.Image = _IconImages.Images[6];//vert groupby
				DepthPictureBox.Image = _IconImages.Images[7];//vert depth
				StackByPictureBox.Image = _IconImages.Images[8];//vert stack by
				ChartByPictureBox.Image = _IconImages.Images[9];//vert chartby

				// The vertical branch uses the BarHeight resource keys in place of the BarLength
				// keys.
				System.Resources.ResourceManager resService = Model.Translatable;
				BarHeighOrLengthGarretraLabel.Text = resService.GetString("BarHeight.Label");
				BarHeighOrLengthGarretraLabel.AccessibleName = resService.GetString("BarHeight2.Label");
				BarHeightOrLengthGarretraComboBox.AccessibleName = resService.GetString("BarHeight2.Label");

			}
		}
		/// <summary>
		/// Opens the bar properties dialog and, on OK, copies the bar-order choice into the
		/// preview's sort order.
		/// </summary>
		private void PropertiesGarretraImagePushButton_Click(object sender, System.EventArgs e)
		{
			// Operate Bar Propeties dialog	modally
			if (this._BarPropertiesModalPopup == null )
			{

				//create only as needed as it takes up so much time...
					_BarPropertiesModalPopup = new ModalPopup();
					// The popup and dialog are created together on the first click and reused
					// afterward.
					_BarPropertiesDlg = new BarPropertiesDlg() ;

				// The popup receives this page's current model. Because the popup is built once, a
				// later model change does not reach it through this method.
				this._BarPropertiesModalPopup.Model = this.Model;
				// The model's Translatable value is treated as a ResourceManager here for the
				// translated title.
				_BarPropertiesModalPopup.Text = (Model.Translatable as System.Resources.ResourceManager).GetString("PropertiesModalPopup.Text");
				_BarPropertiesModalPopup.Panel = this._BarPropertiesDlg;

				// set the icon for the modalpop...
			   _BarPropertiesModalPopup.Icon = GARRETRA.SharedImages.Images.GetIcon (GARRETRA.SharedImages.Images.IMAGEID.BARGRAPH_TASK_SK_PROPERTIES_LARGE_BMP, 24,24);

				// 312 by 280 is used only as the minimum size.
				Size	minSize = new Size ( 312, 280);
				_BarPropertiesModalPopup.MinimumSize = minSize;

				// set the size to its minimumm size
				_BarPropertiesModalPopup.MinimumSize = minSize;

			}


			// Only OK updates the preview; Cancel leaves the sort order as it was.
			if (_BarPropertiesModalPopup.ShowDialog (this) == DialogResult.OK )
			{
				// Apply the changes from the clones to the actual Properties 
				GARRETRA.EG.Tasks.TaskSDK.PropertyOptionList OriginalBarOrderProperty = this.Model.State.Properties["PropBarOrder"] as TaskSDK.PropertyOptionList;

				// Selected index of PropBarOrder: 1 gives ascending, 2 gives descending, and 0 or
				// any other value, including -1 for no selection, gives explicit order.
				switch(OriginalBarOrderProperty.SelectedIndex)
				{
					// Case 0 and default share one body, so unknown indexes fall back to the
					// explicit order set in the designer.
					case 0:
					default:
					{
						this.AVPanelExampleBarLayoutGARRETRAGraph.SortOrder =	BaseGraph.ChartExample.ESortOrder.eEXPLICIT;
					}
						break;

					// Example: an index of 1 sets the preview to eASCENDING.
					case 1:
					{
						this.AVPanelExampleBarLayoutGARRETRAGraph.SortOrder =	BaseGraph.ChartExample.ESortOrder.eASCENDING;
					}
						break;

					// Example: an index of 2 sets the preview to eDESCENDING.
					case 2:
					{
						this.AVPanelExampleBarLayoutGARRETRAGraph.SortOrder =	BaseGraph.ChartExample.ESortOrder.eDESCENDING;
					}
						break;
					
				}

			}

		}

		/// <summary>
		/// Opens the statistic dialog and, on OK, stores either SUM or MEAN in the
		/// PropBarStatistics option list.
		/// </summary>
		private void StatisticGarretraImagePushButton_Click(object sender, System.EventArgs e)
		{

			// Built lazily, the same way as the properties popup, with a 300 by 160 minimum size.
			if (this._StatisticModalPopup == null )
			{

				//create only as needed as it takes up so much time...
				_StatisticModalPopup = new ModalPopup();
				// The dialog instance is kept in a field because IsSumChecked is read from it
				// after the popup closes.
				_StatsDlg = new StatisticDlg() ;

				// The popup receives the current model when it is first built.
				this._StatisticModalPopup.Model = this.Model;
				System.Resources.ResourceManager resService = Model.Translatable;
				string label = resService.GetString("BarLength.Label");
				_StatisticModalPopup.Text = resService.GetString("StatisticModalPopup.Text");
				_StatisticModalPopup.Panel = this._StatsDlg;

				Size	minSize = new Size ( 300, 160);
				_StatisticModalPopup.MinimumSize = minSize;

				// set the size to its minimumm size
				_StatisticModalPopup.MinimumSize = minSize;

			}

			// Nothing changes unless the dialog returns OK.
			if (this._StatisticModalPopup.ShowDialog (this) == DialogResult.OK )
			{
				// Apply the changes from the clones to the actual Properties 
				GARRETRA.EG.Tasks.TaskSDK.PropertyOptionList propStatistic = Model.GetPropertyOptionList("PropBarStatistics") ;
				// If the option list is missing, the choice made in the dialog is dropped.
				if (propStatistic != null)
				{
					// A checked sum option selects SUM; otherwise the value becomes MEAN, so no
					// third statistic can be set from here.
					if (this._StatsDlg.IsSumChecked())
					{
						propStatistic.Value = propStatistic.Options["SUM"];
					}
					else
					{
						propStatistic.Value = propStatistic.Options["MEAN"];
					}
				}

			}


		}

		/// <summary>
		/// Before the page is shown, the full preview refresh runs by calling the routine directly
		/// with null arguments.
		/// </summary>
		public override void BeforeDisplay()
		{
			// The routine ignores both arguments and reads everything from the model and this
			// page's Visible flag.
			AVPanelExampleBarLayoutGARRETRAGraph_VisibleChanged( null, null);
		}

		/// <summary>
		/// Rebuilds the whole preview from model properties, and only while the page is visible.
		/// Display is held during the changes and released at the end.
		/// </summary>
		private void AVPanelExampleBarLayoutGARRETRAGraph_VisibleChanged(object sender, System.EventArgs e)
		{
			// This is the starting place for making the representative graph

			if (this.Visible == true)
			{//SIMPLE_HORIZONTAL GROUPED_HORIZONTAL STACKED_HORIZONTAL GROUPSTACKED_HORIZONTAL COLORED_HORIZONTAL
				// HORIZ CLUSTER HORIZ COLORED_HORIZONTAL GROUPEDCOLORED_HORIZONTAL GROUPEDGROUPED_HORIZONTAL

				this.AVPanelExampleBarLayoutGARRETRAGraph.SetHoldDisplay(true);

				// Orientation is set first, from PropBarType and not from the checkbox property,
				// so the later axis labels apply to the right layout.
				HorizontalBarChartGarretraCheckBox_PropertyUpdated( null, null);

				//Make sure we match the task in 2D vs 3D
				GARRETRA.EG.Tasks.TaskSDK.PropertyBool propBool = Model.GetPropertyBool("PropBar2D") ;
				// Each optional property is checked for null, so a missing property leaves that
				// chart setting at its previous value.
				if (propBool != null)
				{
					// Depth depends on this 2D or 3D flag, which is why the depth handler
					// reapplies it as well.
					this.AVPanelExampleBarLayoutGARRETRAGraph.Is2D =   propBool.Value;
				}

				//Make sure we match the task in case of legend being True or False
				GARRETRA.EG.Tasks.TaskSDK.PropertyBool propLegend = Model.GetPropertyBool("PropShowLegend");
				// Legend visibility is applied before the legend position call that follows.
				if (propLegend != null)
				{
					this.AVPanelExampleBarLayoutGARRETRAGraph.ShowLegend(propLegend.Value);
				}

				//Matches position required.
				LegendComboBox_SelectedIndexChanged(null, null) ;




				//HorizontalMajorTicks
				TaskSDK.PropertyBool propShowTicks = Model.GetPropertyBool("PropHorizontalMajorTicks");
				// True shows tick marks on the preview. Reference lines are set separately from
				// their own property.
				if (propShowTicks != null)
				{
					//the property True equates to showing Horizontal Major Ticks
					//We should not make the property line references visible because this is looking at
					//the behavior of making horizontal lines from the tick marks starting from
					//the Y axis, which is the old behavior before HorizMajorTicks was around
					//the task now uses TICKMARKS to do the line references.

					this.AVPanelExampleBarLayoutGARRETRAGraph.ShowTickMarks(propShowTicks.Value);
				}

				// The reference-line flag is applied independently of the tick-mark flag just
				// above.
				TaskSDK.PropertyBool propShowReferenceLineTicks = Model.GetPropertyBool("PropHorizontalSpecifyLineRef");
				if (propShowReferenceLineTicks != null)
				{

					this.AVPanelExampleBarLayoutGARRETRAGraph.ShowReferenceLines(propShowReferenceLineTicks.Value);
				}

				// Show Data Labels or Not
				GARRETRA.EG.Tasks.TaskSDK.PropertyBool propShowStats = Model.GetPropertyBool("PropBarAdditionalStats") ;
				// The same property controls whether data labels show at all and whether a label
				// statistic is chosen just below.
				if (propShowStats != null)
				{
					this.AVPanelExampleBarLayoutGARRETRAGraph.ShowDataLabels(propShowStats.Value);
				}

				// Data label statistics are applied only when the property exists and is set.
				if (propShowStats != null && propShowStats.Value == true)
				{
					// The label statistic is only chosen when labels are shown. Example: if
					// PropAddStats has index 1 selected, the labels use "Mean".
					DataLabelsComboBox_SelectedIndexChanged(null, null);
				}

				// Need to label axes from variables selected in screen area 1
					BarHeightOrLengthGarretraComboBox_PropertyUpdated(null, null);
					// Category axis naming runs after the response axis; both come from the
					// selected variables.
					BarsGarretraComboBox_PropertyUpdated(null, null);

				//Group By and Depth are handled under events  EnableGroup, EnableDepth



				//Handle Subgroup and StyleBy results.
				TaskSDK.PropertyBool EnableStackByVar = Model.GetPropertyBool("Properties_EnableStackByVar_Wiz") ;
				// The subgroup setting comes from the stack-by enable flag and is set before
				// StyleBy is decided.
				if (EnableStackByVar != null)
				{
					this.AVPanelExampleBarLayoutGARRETRAGraph.SetSubgroupVar( EnableStackByVar.Value );	// namely the add in finished task
		
				}

				//Label EnableGroup prior to figuring out StyleBy

				EnableGroupByVarGarretraCheckBox_PropertyUpdated(null, null);

				//But Style has right to override the label on the axis

				TaskSDK.PropertyOptionList propColorBy = Model.GetPropertyOptionList("Properties_ColorBarsBy_Wiz") ;
				// StyleBy is applied after the group-by pass because it may change how axes and
				// legend are styled. Option keys map to eNONE, eBARCATEGORY, eGROUPVARIABLE and
				// eSTACKVARIABLE; an unmatched value keeps the current StyleBy.
				if (propColorBy != null)
				{
					if (propColorBy.Value == propColorBy.Options["ALLBARSTHESAME"])
					{
						this.AVPanelExampleBarLayoutGARRETRAGraph.StyleBy = BaseGraph.ChartExample.EColorByType.eNONE;
					}
					else if (propColorBy.Value == propColorBy.Options["BARCATEGORY"])
					{
						this.AVPanelExampleBarLayoutGARRETRAGraph.StyleBy = BaseGraph.ChartExample.EColorByType.eBARCATEGORY;
					}
					else if (propColorBy.Value == propColorBy.Options["GROUPVARIABLE"])
					{
						this.AVPanelExampleBarLayoutGARRETRAGraph.StyleBy = BaseGraph.ChartExample.EColorByType.eGROUPVARIABLE;
					}
					else if (propColorBy.Value == propColorBy.Options["STACKINGVARIABLE"])
					{
						this.AVPanelExampleBarLayoutGARRETRAGraph.StyleBy = BaseGraph.ChartExample.EColorByType.eSTACKVARIABLE;
					}

				}
				else
				{
					// When the color-by list is missing, the method returns here, so chart-by, bar
					// color, scheme and the release of the display hold are skipped.
					return;
				}

				//finally handle chartby

				EnableChartByVarGarretraCheckBox_PropertyUpdated(null,null);

				//But StyleBy may have right to override the label on the axis
				//Presently the task does not have alert to controlling chart sub axis, because
				//it is not active on the task.

				// BarColor Related to color bars by

				TaskSDK.PropertyColor colorBarColor = (GARRETRA.EG.Tasks.TaskSDK.PropertyColor)(Model.GetPropertyColor("PropBarColor")) ;
				// A color property whose text is empty counts the same as a missing one.
				if ((colorBarColor != null) && !colorBarColor.ToString().Equals(""))
				{
					// The color's string form is passed straight to the preview as its bar color.
					this.AVPanelExampleBarLayoutGARRETRAGraph.BarColor = colorBarColor.ToString();
				}
				else
				{
					// Fallback color held in m_DefaultBarColor.
					this.AVPanelExampleBarLayoutGARRETRAGraph.BarColor = m_DefaultBarColor;
				}




				// The scheme is applied after the bar color, using the PropBarScheme option list.
				UpdateScheme() ;

				// Ends the hold set at the start, once every preview setting has been applied.
				this.AVPanelExampleBarLayoutGARRETRAGraph.SetHoldDisplay(false) ;
			}
		}


		

		/// <summary>
		/// Handles the PropertyUpdated event raised by the HorizontalBarChartGarretraCheckBox control.
		/// </summary>
		private void HorizontalBarChartGarretraCheckBox_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{
			//The purpose of Horizontal means Vertical can go Ascending Descending
			//Same is not true of depth, as it has to built on previous charting groups
			//Affects a visible item, needs to run

			GARRETRA.EG.Tasks.TaskSDK.PropertyOptionList propHorizTaskProperty = (GARRETRA.EG.Tasks.TaskSDK.PropertyOptionList)Model.State.Properties["PropBarType"] ;
			// Seven option keys of PropBarType count as horizontal. Example: GROUPED_HORIZONTAL
			// gives eHORIZONTAL, while any other value, or no match, gives eVERTICAL.
			if (propHorizTaskProperty.Value == propHorizTaskProperty.Options["SIMPLE_HORIZONTAL"] || 
				propHorizTaskProperty.Value == propHorizTaskProperty.Options["GROUPED_HORIZONTAL"] ||
				propHorizTaskProperty.Value == propHorizTaskProperty.Options["STACKED_HORIZONTAL"] ||
				propHorizTaskProperty.Value == propHorizTaskProperty.Options["GROUPSTACKED_HORIZONTAL"] ||
				propHorizTaskProperty.Value == propHorizTaskProperty.Options["COLORED_HORIZONTAL"] ||
				propHorizTaskProperty.Value == propHorizTaskProperty.Options["GROUPEDCOLORED_HORIZONTAL"] ||
				propHorizTaskProperty.Value == propHorizTaskProperty.Options["GROUPEDGROUPED_HORIZONTAL"]
				
				)
			{
				// Only the preview's orientation is set here; icons and labels change through the
				// StateChanged subscription instead.
				this.AVPanelExampleBarLayoutGARRETRAGraph.Orientation = BaseGraph.BarChartExample.EOrientation.eHORIZONTAL;
			}
			else
			{
				// Vertical is the fallback for every bar type that is not in the horizontal list.
				this.AVPanelExampleBarLayoutGARRETRAGraph.Orientation = BaseGraph.BarChartExample.EOrientation.eVERTICAL;
			}

		}

		/// <summary>
		/// Sets the response axis label from the bar height or length choice, keeps
		/// PropBarStatistics in step for frequency-type choices, and enables the statistic button
		/// only when a variable is chosen.
		/// </summary>
		private void BarHeightOrLengthGarretraComboBox_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{
			// Affects a visible item, needs to run
			GARRETRA.EG.Tasks.TaskSDK.PropertyOptionList propBarHeight = Model.GetPropertyOptionList("Properties_BarHeightOrLengthVar_Wiz");

			// A selected index of -1 means nothing is chosen, and then the preview and button are
			// left unchanged.
			if ((propBarHeight != null) && (propBarHeight.SelectedIndex >= 0) )
			{
				// Each option carries a related object. When it is a variable, its display string
				// becomes the axis label.
				GARRETRA.EG.Tasks.TaskSDK.Variable variableBarHeight = (GARRETRA.EG.Tasks.TaskSDK.Variable)(((propBarHeight.Options[propBarHeight.SelectedIndex]) as GARRETRA.EG.Tasks.TaskSDK.TaskStateObject).RelatedObject) ;
				if (variableBarHeight != null)
				{
					// When a variable is chosen, PropBarStatistics is not touched; the statistic
					// button lets the user choose sum or mean instead.
					this.AVPanelExampleBarLayoutGARRETRAGraph.UpdateResponseAxisLabel(variableBarHeight.DisplayString);

				}
				else
				{
					// An option with no variable is treated as a frequency-type statistic. The
					// axis gets a translated label and PropBarStatistics is set to the matching
					// option.
					GARRETRA.EG.Tasks.TaskSDK.PropertyOptionList propFrequency = this.Model.GetPropertyOptionList("PropBarStatistics");
					// Example: CUMULATIVEFREQUENCY gives the CumulativeFrequency label and sets
					// PropBarStatistics to CUMULATIVEFREQUENCY.
					if (propBarHeight.Value == propBarHeight.Options["PERCENTAGE"])
					{
						this.AVPanelExampleBarLayoutGARRETRAGraph.UpdateResponseAxisLabel((Model.Translatable as System.Resources.ResourceManager).GetString("PropBarHeightOrLengthVarWiz.Percentage"));
						propFrequency.Value = propFrequency.Options["PERCENTAGE"];
					}
					else if (propBarHeight.Value == propBarHeight.Options["CUMULATIVEFREQUENCY"])
					{
						this.AVPanelExampleBarLayoutGARRETRAGraph.UpdateResponseAxisLabel((Model.Translatable as System.Resources.ResourceManager).GetString("PropBarHeightOrLengthVarWiz.CumulativeFrequency"));
						propFrequency.Value = propFrequency.Options["CUMULATIVEFREQUENCY"];
					}
					else if (propBarHeight.Value == propBarHeight.Options["CUMULATIVEPERCENTAGE"])
					{
						this.AVPanelExampleBarLayoutGARRETRAGraph.UpdateResponseAxisLabel((Model.Translatable as System.Resources.ResourceManager).GetString("PropBarHeightOrLengthVarWiz.CumulativePercentage"));
						propFrequency.Value = propFrequency.Options["CUMULATIVEPERCENTAGE"];
					}
					else
					{
						// Any other option with no variable is treated as plain frequency.
						this.AVPanelExampleBarLayoutGARRETRAGraph.UpdateResponseAxisLabel((Model.Translatable as System.Resources.ResourceManager).GetString("PropBarHeightOrLengthVarWiz.Frequency"));
						propFrequency.Value = propFrequency.Options["FREQUENCY"];
			
					}
				}

				// When data labels are on, the label statistic is refreshed, since the choice of
				// height may have changed.
				GARRETRA.EG.Tasks.TaskSDK.PropertyBool propFrequencyShowStats = this.Model.GetPropertyBool("PropBarAdditionalStats");

				if (propFrequencyShowStats != null)
				{
					if (propFrequencyShowStats.Value == true)
					{
						// Reapplies the label statistic from PropAddStats.
						DataLabelsComboBox_SelectedIndexChanged(null, null);
					}
				}
				
				// a frequency-type height has no statistic to choose
				if ( (propBarHeight.Value == propBarHeight.Options["FREQUENCY"]) || (propBarHeight.Value == propBarHeight.Options["PERCENTAGE"])
					|| (propBarHeight.Value == propBarHeight.Options["CUMULATIVEFREQUENCY"]) || (propBarHeight.Value == propBarHeight.Options["CUMULATIVEPERCENTAGE"]) )
				
				{
					// The four frequency-type options have no sum or mean to choose, so the
					// statistic button is disabled for them.
					this.StatisticGarretraImagePushButton.Enabled = false;
				}
				else
				{
					// A chosen variable re-enables the statistic button.
					this.StatisticGarretraImagePushButton.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Names the category axis after the variable chosen for bars. If nothing is chosen or the
		/// option has no variable, the current label stays.
		/// </summary>
		private void BarsGarretraComboBox_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{
			// Affects a visible item, needs to run
			GARRETRA.EG.Tasks.TaskSDK.PropertyOptionList propBarCategories = Model.GetPropertyOptionList("Properties_BarsVar_Wiz");
			
			if ((propBarCategories != null) && (propBarCategories.SelectedIndex >= 0))
			{

				// The variable taken from the selected option supplies the category label, as in
				// the other combo handlers.
				GARRETRA.EG.Tasks.TaskSDK.Variable variableBarHeight = (GARRETRA.EG.Tasks.TaskSDK.Variable)(((propBarCategories.Options[propBarCategories.SelectedIndex]) as GARRETRA.EG.Tasks.TaskSDK.TaskStateObject).RelatedObject);

			
				if (variableBarHeight != null)
				{
					// The variable's display string is used as the axis title.
					this.AVPanelExampleBarLayoutGARRETRAGraph.UpdateCategoryAxisLabel(variableBarHeight.DisplayString);
				}
			}
		}

		/// <summary>
		/// Turns the group-by variable, its axis label and its axis values on or off together from
		/// one flag, then names the axis when the flag is on.
		/// </summary>
		private void EnableGroupByVarGarretraCheckBox_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{
			//Visibile\Use property

			GARRETRA.EG.Tasks.TaskSDK.PropertyBool propEnableGB = Model.GetPropertyBool("Properties_EnableGroupByVar_Wiz") ;
			// A missing flag leaves the preview unchanged.
			if (propEnableGB != null)
			{
				// All three chart calls take the same value, so the group-by axis is shown or
				// hidden as a whole.
				this.AVPanelExampleBarLayoutGARRETRAGraph.SetGroupByVar( propEnableGB.Value );
				this.AVPanelExampleBarLayoutGARRETRAGraph.ShowGroupByAxisLabel( propEnableGB.Value );
				this.AVPanelExampleBarLayoutGARRETRAGraph.ShowGroupByAxisValues( propEnableGB.Value );

				// The name is refreshed only when enabled; a disabled axis keeps its old label
				// text, which is hidden.
				if (propEnableGB.Value == true)
				{
					GroupByVarGarretraComboBox_PropertyUpdated(null, null) ;
				}

				//NOTE:  Subsequent logic in style will take over titleing of the axes.

			}
		}

		/// <summary>
		/// Sets the group-by axis title from the selected variable's display string.
		/// </summary>
		private void GroupByVarGarretraComboBox_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{
			//This affects a visible item, naming of the GroupBy variable, so it should run.

			GARRETRA.EG.Tasks.TaskSDK.PropertyOptionList propGroupByVarName = Model.GetPropertyOptionList("Properties_GroupByVar_Wiz");
			// Does nothing until an item is selected and that option has a variable behind it.
			if ( (propGroupByVarName != null) &&	(propGroupByVarName.SelectedIndex >= 0) )
			{
				GARRETRA.EG.Tasks.TaskSDK.Variable variableTitle = (GARRETRA.EG.Tasks.TaskSDK.Variable)(((propGroupByVarName.Options[propGroupByVarName.SelectedIndex]) as GARRETRA.EG.Tasks.TaskSDK.TaskStateObject).RelatedObject);

				if (variableTitle != null)
				{
					this.AVPanelExampleBarLayoutGARRETRAGraph.UpdateGroupByAxisLabel(variableTitle.DisplayString);
				}
			}
		}

		/// <summary>
		/// Turns the depth series and its axis label on or off, retitles the series axis, and
		/// reapplies the 2D flag.
		/// </summary>
		private void EnableDepthVarGarretraCheckBox_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{
			//This affects a visible item, naming of the series axis, so it should run
			//assuming it is being enabled

			GARRETRA.EG.Tasks.TaskSDK.PropertyBool propEnableDepth = Model.GetPropertyBool("Properties_EnableDepthVar_Wiz") ;
			// With the flag missing, none of the depth, label or 2D settings below are applied.
			if (propEnableDepth != null)
			{
				this.AVPanelExampleBarLayoutGARRETRAGraph.SetSeriesVar( propEnableDepth.Value );
				this.AVPanelExampleBarLayoutGARRETRAGraph.ShowSeriesAxisLabel( propEnableDepth.Value );

				// The series title is refreshed whether depth is being turned on or off.
				DepthVarGarretraComboBox_PropertyUpdated(null, null);

				//We are also handling the 2D\3D switch, so depth shows up, depending.

				GARRETRA.EG.Tasks.TaskSDK.PropertyBool propBool = Model.GetPropertyBool("PropBar2D") ;
				if (propBool != null)
				{
					// Depth only shows on a 3D chart, so the 2D flag is reapplied after the series
					// changes.
					this.AVPanelExampleBarLayoutGARRETRAGraph.Is2D =   propBool.Value;
				}


			}
		}

		/// <summary>
		/// Sets the series axis title from the selected depth variable.
		/// </summary>
		private void DepthVarGarretraComboBox_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{
			// This affects a visible item; it's the series axis title

			GARRETRA.EG.Tasks.TaskSDK.PropertyOptionList propDepthVarTitleName = Model.GetPropertyOptionList("Properties_DepthVar_Wiz");
			// An index of -1 or an option with no variable leaves the series title unchanged.
			if ( (propDepthVarTitleName != null) &&	(propDepthVarTitleName.SelectedIndex >= 0) )
			{

				GARRETRA.EG.Tasks.TaskSDK.Variable variableDepthTitle = (GARRETRA.EG.Tasks.TaskSDK.Variable)(((propDepthVarTitleName.Options[propDepthVarTitleName.SelectedIndex]) as GARRETRA.EG.Tasks.TaskSDK.TaskStateObject).RelatedObject);

				if (variableDepthTitle != null)
				{
					this.AVPanelExampleBarLayoutGARRETRAGraph.UpdateSeriesAxisLabel(variableDepthTitle.DisplayString);
				}
			}
		}


		/// <summary>
		/// Turns stacking on or off and rewrites ColorBarsBy to match: STACKINGVARIABLE when
		/// stacking, ALLBARSTHESAME when not. Any earlier color-by choice, such as BARCATEGORY, is
		/// replaced.
		/// </summary>
		private void EnableStackByVarGarretraCheckBox_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{

			// Changes visibility\use of the subgrouping on the graph
			GARRETRA.EG.Tasks.TaskSDK.PropertyBool propEnableSubgroup = Model.GetPropertyBool("Properties_EnableStackByVar_Wiz");

			if (propEnableSubgroup != null)
			{

				// The subgroup state is set before color-by, so StyleBy below applies to the
				// updated grouping.
				this.AVPanelExampleBarLayoutGARRETRAGraph.SetSubgroupVar( propEnableSubgroup.Value );
				
				// Without the color-by list, only the subgroup state changes.
				GARRETRA.EG.Tasks.TaskSDK.PropertyOptionList propOptionListColorBy = Model.GetPropertyOptionList("Properties_ColorBarsBy_Wiz") ;
				if (propOptionListColorBy != null)
				{
					if (propEnableSubgroup.Value == true)
					{
						// When stacking is enabled, the legend is shown or hidden from
						// PropShowLegend, positioned, and titled with the stack-by variable, and
						// the group-by axis is then refreshed.
						propOptionListColorBy.Value = propOptionListColorBy.Options["STACKINGVARIABLE"];

						//Set A Label
						GARRETRA.EG.Tasks.TaskSDK.PropertyBool propLegend = Model.GetPropertyBool("PropShowLegend");
						if (propLegend != null)
						{
							this.AVPanelExampleBarLayoutGARRETRAGraph.ShowLegend(propLegend.Value);
						}
						// Position comes from the PropPosition index in the legend group.
						LegendComboBox_SelectedIndexChanged(null, null) ;

						GARRETRA.EG.Tasks.TaskSDK.PropertyOptionList stackByVarList = Model.GetPropertyOptionList("Properties_StackByVar_Wiz");
						// The legend title is only set when a stack-by variable is selected.
						if ((stackByVarList != null) && (stackByVarList.SelectedIndex >= 0))
						{
							// The legend text is set only when a stack-by item is selected.
							GARRETRA.EG.Tasks.TaskSDK.Variable variableName = (GARRETRA.EG.Tasks.TaskSDK.Variable)(((stackByVarList.Options[stackByVarList.SelectedIndex]) as GARRETRA.EG.Tasks.TaskSDK.TaskStateObject).RelatedObject);

							if (variableName != null)
							{
								this.AVPanelExampleBarLayoutGARRETRAGraph.SetLegendText(variableName.DisplayString);
							}
						}
						// Runs the group-by refresh again so its axis settings are applied after
						// stacking changed.
						EnableGroupByVarGarretraCheckBox_PropertyUpdated(null, null);
					}
					else
					{
						// Turning stacking off forces every bar to the same style.
						propOptionListColorBy.Value = propOptionListColorBy.Options["ALLBARSTHESAME"];
					}

					// Given the value just assigned, this resolves to eSTACKVARIABLE when stacking
					// is on and eNONE when it is off. The other branches follow the same mapping
					// used in the full refresh.
					if (propOptionListColorBy.Value == propOptionListColorBy.Options["ALLBARSTHESAME"])
					{
						this.AVPanelExampleBarLayoutGARRETRAGraph.StyleBy = BaseGraph.ChartExample.EColorByType.eNONE;
					}
					else if (propOptionListColorBy.Value == propOptionListColorBy.Options["BARCATEGORY"])
					{
						this.AVPanelExampleBarLayoutGARRETRAGraph.StyleBy = BaseGraph.ChartExample.EColorByType.eBARCATEGORY;
					}
					else if (propOptionListColorBy.Value == propOptionListColorBy.Options["GROUPVARIABLE"])
					{
						this.AVPanelExampleBarLayoutGARRETRAGraph.StyleBy = BaseGraph.ChartExample.EColorByType.eGROUPVARIABLE;
					}
					else if (propOptionListColorBy.Value == propOptionListColorBy.Options["STACKINGVARIABLE"])
					{
						this.AVPanelExampleBarLayoutGARRETRAGraph.StyleBy = BaseGraph.ChartExample.EColorByType.eSTACKVARIABLE;
					}
				}
			}

		}


		/// <summary>
		/// Titles the legend with the selected stack-by variable's display string.
		/// </summary>
		private void StackByVarGarretraComboBox_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{

			//This affects a visible item, naming of the variables list

			GARRETRA.EG.Tasks.TaskSDK.PropertyOptionList propStackByVar = Model.GetPropertyOptionList("Properties_StackByVar_Wiz") ;
			// No selection, or an option with no variable, leaves the legend text as it was.
			if ((propStackByVar != null) && (propStackByVar.SelectedIndex >= 0))
			{
				
				// The legend text is set only when a stack-by item is selected.
				GARRETRA.EG.Tasks.TaskSDK.Variable	variableName = (GARRETRA.EG.Tasks.TaskSDK.Variable)(((propStackByVar.Options[propStackByVar.SelectedIndex]) as GARRETRA.EG.Tasks.TaskSDK.TaskStateObject).RelatedObject);

				if (variableName != null)
				{
					this.AVPanelExampleBarLayoutGARRETRAGraph.SetLegendText(variableName.DisplayString);
				}
			
			}


		}

		/// <summary>
		/// Keeps role RoleBY, the chart-by text and the multiple-charts picture consistent with the
		/// chart-by enable flag.
		/// </summary>
		private void EnableChartByVarGarretraCheckBox_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{		
			

			// render visible\hidden status

			GARRETRA.EG.Tasks.TaskSDK.Role	roleBY = Model.State.Roles["RoleBY"];
			// The role is read before the flag, and both are needed for the branches below.
			GARRETRA.EG.Tasks.TaskSDK.PropertyBool	propBool = Model.GetPropertyBool("Properties_EnableChartByVar_Wiz") ;

			if (propBool != null)
			{
				// When disabled, the picture is hidden. If the role still holds variables, they
				// are removed and the chart-by text is emptied.
				if (propBool.Value == false)
				{
					//Need Multiple label off
					this.MultipleChartsPictureBox.Visible = false;

					// An empty role needs no clearing, which is the case when the multiple-charts
					// dialog removed every variable.
					if (roleBY.Variables.Count > 0)
					{
						// means that we are moving from visible to invisible, so let's clear out things....
						roleBY.Variables.Clear() ;
						(Model.GetPropertyString("Properties_ChartByVarGarretraStringEdit_Wiz") as TaskSDK.PropertyString).Value = ""  ;	// just remove the text of the variable(or variables)
					}
				}
				else
				{
					//Multiple label on
					this.MultipleChartsPictureBox.Visible = true;

					// When enabled with an empty role, the model's first variable is put in the
					// role and its name is shown. A role that already holds variables is kept as
					// it is.
					if (roleBY.Variables.Count == 0)
					{
						// means that we are moving from invisible to visible, so let's 
						// insert the first variable...
						roleBY.Variables.Add( Model.State.Variables[0] as GARRETRA.EG.Tasks.TaskSDK.Variable ) ;
						(Model.GetPropertyString("Properties_ChartByVarGarretraStringEdit_Wiz") as TaskSDK.PropertyString).Value = roleBY.Variables[0].VariableName;
					}
				}
			}
		}

		/// <summary>
		/// This handler deliberately does nothing. The chart-by text is written by the
		/// multiple-charts click and the chart-by enable handler, and nothing here reads it back.
		/// </summary>
		private void ChartByVarGarretraStringEdit_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{
			//No need to re\process this.  Doesn't effect or use it in any way
			//The property is changed by the multiplechartdlg.....
		}


		/// <summary>
		/// Maps the selected index of PropAddStats to the preview's label statistic.
		/// </summary>
		private void DataLabelsComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Can be called during the refresh or from the bar height handler; with no model it
			// does nothing.
			if (Model == null)
				return;

			//This affects a visible item
			GARRETRA.EG.Tasks.TaskSDK.PropertyOptionList propDataLabels = Model.GetPropertyOptionList("PropAddStats") ;
			if (propDataLabels != null)
			{// depending num index, we want to have SetDataLabel show a specified stat.
				// Indexes 0 to 5 map to Sum, Mean, Frequency, CumulativeFrequency, Percentage and
				// CumulativePercentage. Example: index 4 gives "Percentage".
				switch(propDataLabels.SelectedIndex)
				{
					case  0:
					{
						this.AVPanelExampleBarLayoutGARRETRAGraph.LabelStatistic = "Sum";
					}
						break;
					case  1:
					{
						this.AVPanelExampleBarLayoutGARRETRAGraph.LabelStatistic = "Mean";
					}
						break;
					case 2:
					{
						this.AVPanelExampleBarLayoutGARRETRAGraph.LabelStatistic = "Frequency";
					}
						break;
					case 3:
					{
						this.AVPanelExampleBarLayoutGARRETRAGraph.LabelStatistic = "CumulativeFrequency";
					}
						break;
					case 4:
					{
						this.AVPanelExampleBarLayoutGARRETRAGraph.LabelStatistic = "Percentage";
					}
						break;
					case 5:
					{
						this.AVPanelExampleBarLayoutGARRETRAGraph.LabelStatistic = "CumulativePercentage";
					}
						break;
					// Any other index, including -1 for no selection, gives "Default", the
					// designer's starting value.
					default:
					{
						this.AVPanelExampleBarLayoutGARRETRAGraph.LabelStatistic = "Default";
					}
						break;
				}
			}
		}

		/// <summary>
		/// Places the preview legend from the PropPosition index found in the PropLegendGroup
		/// property group.
		/// </summary>
		private void LegendComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Each lookup is checked in turn, so a missing model, group or option list leaves the
			// position unchanged.
			if (Model != null)
			{
				//This affects a visible item
				GARRETRA.EG.Tasks.TaskSDK.PropertyGroup propLegendGroup = Model.State.Properties.GetPropertyGroup("PropLegendGroup");
				if (propLegendGroup != null)
				{
					GARRETRA.EG.Tasks.TaskSDK.PropertyOptionList propPosition = (GARRETRA.EG.Tasks.TaskSDK.PropertyOptionList)propLegendGroup.GetPropertyOptionList("PropPosition");
					if (propPosition != null)
					{
						// Only indexes 0, 2, 4 and 6 have their own compass positions. Every other
						// index falls to East. Example: index 3 gives East, and index 6 gives
						// West.
						switch(propPosition.SelectedIndex)
						{
							case  0:
							{
								this.AVPanelExampleBarLayoutGARRETRAGraph.SetLegendPosition("North");
							}
								break;
							case  2:
							{
								this.AVPanelExampleBarLayoutGARRETRAGraph.SetLegendPosition("East");
							}
								break;
							case 4:
							{
								this.AVPanelExampleBarLayoutGARRETRAGraph.SetLegendPosition("South");
							}
								break;
							case 6:
							{
								this.AVPanelExampleBarLayoutGARRETRAGraph.SetLegendPosition("West");
							}
								break;
							// East is both the value for index 2 and the fallback for every
							// unlisted index.
							default:
							{
								this.AVPanelExampleBarLayoutGARRETRAGraph.SetLegendPosition("East");
							}
								break;
						}
					}
				}
			}
		}

	
		/// <summary>
		/// Works out the scheme from PropBarScheme and hands it to the preview together with the
		/// model.
		/// </summary>
		private void UpdateScheme()
		{
			// Id the Scheme type
			GARRETRA.EG.Tasks.BaseGraph.ChartScheme.EChartScheme	schemeType	= IdentifyScheme( "PropBarScheme" ) ;
		
			// update the chart with the new scheme...
			AVPanelExampleBarLayoutGARRETRAGraph.SetScheme( schemeType, Model );
		
		}

		/// <summary>
		/// Turns the selected option of the named option list into a scheme value, comparing it
		/// against each known option key in turn. Returns eDEFAULT for a null or empty name, a
		/// missing list, or an unmatched value.
		/// </summary>
		private BaseGraph.ChartScheme.EChartScheme IdentifyScheme(string optionsListName )
		{

			// eDEFAULT is the starting value, so every path that matches nothing returns it.
			BaseGraph.ChartScheme.EChartScheme returnValue	= BaseGraph.ChartScheme.EChartScheme.eDEFAULT;


			// The name is checked for null and for zero length before it is used as a key.
			if (null != optionsListName)
			{
				if (optionsListName.Length > 0)
				{
					// The as cast gives null when the property is missing or is not an option
					// list, and then eDEFAULT is returned.
					GARRETRA.EG.Tasks.TaskSDK.PropertyOptionList	optionList = Model.State.Properties[optionsListName] as GARRETRA.EG.Tasks.TaskSDK.PropertyOptionList ;
					if ( optionList != null)
					{	// Can't really set the scheme in the wizard panel, as it sets a style override only..

						// Each test compares the selected value with the option stored under one
						// key. Example: a value equal to Options["OCEAN"] returns eOCEAN.
						if (optionList.Value == optionList.Options["DEFAULT"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eDEFAULT;
						}
						else if (optionList.Value == optionList.Options["SPRING"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eSPRING;
						}
						else if (optionList.Value == optionList.Options["FALL"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eFALL;
						}
						else if (optionList.Value == optionList.Options["SOUTHWEST"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eSOUTHWEST;
						}
						else if (optionList.Value == optionList.Options["BEACH"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eBEACH;
						}
						else if (optionList.Value == optionList.Options["MIAMI99"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eMIAMI99;
						}
						else if (optionList.Value == optionList.Options["BRIGHT"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eBRIGHT;
						}
						else if (optionList.Value == optionList.Options["GREYSCALE"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eGREYSCALE;
						}
						else if (optionList.Value == optionList.Options["COMMERCE"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eCOMMERCE;
						}
						else if (optionList.Value == optionList.Options["FINANCE"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eFINANCE;
						}
						else if (optionList.Value == optionList.Options["INDUSTRY"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eINDUSTRY;
						}
						else if (optionList.Value == optionList.Options["INTERNATIONAL"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eINTERNATIONAL;
						}
						else if (optionList.Value == optionList.Options["BRICK"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eBRICK;
						}
						else if (optionList.Value == optionList.Options["GRANITE"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eGRANITE;
						}
						else if (optionList.Value == optionList.Options["MEDICAL"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eMEDICAL;
						}
						else if (optionList.Value == optionList.Options["LEATHER"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eLEATHER;
						}
						else if (optionList.Value == optionList.Options["COFFEE"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eCOFFEE;
						}
						else if (optionList.Value == optionList.Options["BRICKSM"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eBRICKSM;
						}
						else if (optionList.Value == optionList.Options["GRANITESM"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eGRANITESM;
						}
						else if (optionList.Value == optionList.Options["MEDICALSM"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eMEDICALSM;
						}
						else if (optionList.Value == optionList.Options["LEATHERSM"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eLEATHERSM;
						}
						else if (optionList.Value == optionList.Options["COFFEESM"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eCOFFEESM;
						}
						else if (optionList.Value == optionList.Options["AUTUMN"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eAUTUMN;
						}
						else if (optionList.Value == optionList.Options["CARNIVAL"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eCARNIVAL;
						}
						else if (optionList.Value == optionList.Options["FESTIVAL"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eFESTIVAL;
						}
						else if (optionList.Value == optionList.Options["MAGELLAN"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eMAGELLAN;
						}
						else if (optionList.Value == optionList.Options["NEON"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eNEON;
						}
						else if (optionList.Value == optionList.Options["OCEAN"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eOCEAN;
						}
						else if (optionList.Value == optionList.Options["PASTEL"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.ePASTEL;
						}
						else if (optionList.Value == optionList.Options["PICNIC"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.ePICNIC;
						}
						else if (optionList.Value == optionList.Options["PINE"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.ePINE;
						}
						else if (optionList.Value == optionList.Options["SEASIDE"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eSEASIDE;
						}
						else if (optionList.Value == optionList.Options["TERRA"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eTERRA;
						}
						else if (optionList.Value == optionList.Options["WHEAT"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eWHEAT;
						}
						else if (optionList.Value == optionList.Options["WOODLAND"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eWOODLAND;
						}
						else if (optionList.Value == optionList.Options["9.1BRIGHT"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eBRIGHT91;
						}
						else if (optionList.Value == optionList.Options["9.1COMMERCE"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eCOMMERCE91;
						}
						else if (optionList.Value == optionList.Options["9.1GRAYSCALE"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eGREYSCALE91;
						}
						else if (optionList.Value == optionList.Options["9.1INDUSTRY"])
						{
							returnValue	= BaseGraph.ChartScheme.EChartScheme.eINDUSTRY91;
						}
			



					}
				}
			}

			// Returns the first matching scheme, or eDEFAULT when nothing matched.
			return returnValue;

		}
		#endregion
	}
}
