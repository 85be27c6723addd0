/*
 * Lets the user set a bar chart's appearance in a task wizard page, storing each choice in the
 * task model's properties and showing it in a sample bar chart. The constructor loads translated
 * list texts and builds the preview. OnModelChanged binds the smart controls to their properties.
 * BeforeDisplay copies property values into the plain Windows Forms controls and rebuilds the
 * preview through SAPanelExampleBarLayoutGARRETRAGraph_VisibleChanged. The event handlers then
 * write control changes back to the properties and redraw the preview. State shared across
 * methods: the model's property collection, the preview chart, the two data-label item arrays, and
 * three subgroup flags that choose which variable supplies the legend text. Most handlers use
 * this.Model without checking it, so a model must be set before the page is shown or edited.
 */
namespace GARRETRA.EG.Tasks.BarGraph
{
	using GARRETRA.EG.Tasks.BaseGraph;
	using GARRETRA.EG.Tasks.TaskSDK;
	using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
	using GARRETRA.EG.Tasks.CommonTaskClasses;
	using System;
	using System.Drawing;
	using System.Resources;
	using System.Windows.Forms;
	using GARRETRA.SharedImages;

	/// <summary>
	/// Specify Appearance Panel (Wizard)
	/// Modify Appearance Panel (Menu)
	/// </summary>
	public class SpecifyAppearancePanel : TaskWizardPage
	{
		private GARRETRAPlainGroupBox ColorsGarretraPlainGroupBox;
		private GARRETRAComboBox ColorSchemeGarretraComboBox;
		private GARRETRALabel ColorBarsByGarretraLabel;
		private GARRETRALabel ColorSchemeGarretraLabel;
		private GARRETRAPlainGroupBox LabelsGarretraPlainGroupBox;
		private GARRETRAPlainGroupBox LinesAndTicksGarretraPlainGroupBox;
		private GARRETRACheckBox ShowReferenceLinesGarretraCheckBox;
		private GARRETRACheckBox DisableTickMarksGarretraCheckBox;
		private GARRETRAPlainGroupBox SASampleDataGarretraPlainGroupBox;
		private GARRETRACheckBox ShowDataLabelsGarretraCheckBox;
		/// <summary>
		/// Preview chart inside the sample-data group box. Every handler below that changes an
		/// appearance property also pushes the change here, so the sample follows the current
		/// property values.
		/// </summary>
		private BarChartExample SAPanelExampleBarLayoutGARRETRAGraph;
		private Button EditLabelsButton;
		/// <summary>
		/// Created on the first Edit Labels click and reused on later clicks, so the popup and its
		/// EditLabelsDlg panel keep what was typed between openings.
		/// </summary>
		private ModalPopup _EditLabelsModalPopup;
		private Label SampleDataLabel;
		/// <summary>
		/// Panel shown inside the popup. After an OK result its reset-enabled flags and values are
		/// read to rewrite the axis and legend default labels.
		/// </summary>
		private EditLabelsDlg _EditLabelsDlg;
		private PictureBox MultipleChartsPictureBox;
		private CheckBox Chart3DCheckBox;
		private CheckBox ShowLegendCheckBox;
		private ComboBox LegendComboBox;
		private ComboBox ColorBarsByComboBox;
		private GARRETRAColorPicker BarColorGarretraColorPicker;
		private GARRETRALabel BarColorGarretraLabel;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set to true by CheckValuesDisplayed when the bar category colours the bars and the
		/// legend is shown. The legend-text code reads this flag first, ahead of the group and
		/// depth flags.
		/// </summary>
		private bool m_categoryAsSubgroup = false;
		/// <summary>
		/// Set to true by CheckValuesDisplayed for the group variable. It is read only when the
		/// category flag is false.
		/// </summary>
		private bool m_groupAsSubgroup = false;
		/// <summary>
		/// Set to true by CheckValuesDisplayed for the depth variable. It is read only when both
		/// earlier flags are false.
		/// </summary>
		private bool m_depthAsSubgroup = false;
		private CheckBox ShowTickMarksCheckBox;
		private ComboBox DataLabelsComboBox;
		/// <summary>
		/// Six data-label entries used when the SUM role holds variables. BeforeDisplay treats
		/// positions 0 to 5 as SUM, MEAN, FREQUENCY, CUMULATIVEFREQUENCY, PERCENTAGE and
		/// CUMULATIVEPERCENTAGE, which match PropAddStats option indexes 0 to 5.
		/// </summary>
		private string[] sumVarDataItems;
		/// <summary>
		/// The last four of those entries, used when no SUM variable is assigned. Position i here
		/// stands for option i+2, and DataLabelsComboBox_SelectedIndexChanged adds that 2 back.
		/// </summary>
		private string[] noSumVarDataItems;
		/// <summary>
		/// Colour string given to the preview when PropBarColor is absent or its text is empty.
		/// </summary>
		private string m_DefaultBarColor = "CXDAA520";

		/// <summary>
		/// Static, so every panel construction replaces it. Items are added to the combo boxes with
		/// its lookups and later matched against the same lookups, so adding and matching must use
		/// identical keys.
		/// </summary>
		internal static TaskResourceManager TaskTranslate;

		/// <summary>
		/// Constructor
		/// </summary>
		public SpecifyAppearancePanel()
		{
			// Must run first because every control field used below is created inside it.
			InitializeComponent();

			// Translated texts for the combo-box entries come from this resource set, looked up
			// through the executing assembly.
			TaskTranslate = TaskResourceManager.GetResourceManager(
				"GARRETRA.EG.Tasks.BarGraph.Translate", global::System.Reflection.Assembly.GetExecutingAssembly());

			this.MultipleChartsPictureBox.Image = Images.GetBitmap(Images.IMAGEID.GRAPHTASKS_MULTIPLE_BG);

			// The preview is built once here. The next calls switch on the response-axis label,
			// the category-axis label and the category values, which is the default state that
			// CheckValuesDisplayed restores.
			this.SAPanelExampleBarLayoutGARRETRAGraph.Build();
			this.SAPanelExampleBarLayoutGARRETRAGraph.ShowResponseAxisLabel(true);
			this.SAPanelExampleBarLayoutGARRETRAGraph.ShowCategoryAxisLabel(true);
			this.SAPanelExampleBarLayoutGARRETRAGraph.ShowCategoryAxisValues(true);

			// Only the two colour modes that are always available are added here. BeforeDisplay
			// adds or removes the group, depth and stacking entries to match which variables are
			// enabled.
			this.ColorBarsByComboBox.Items.Add(TaskTranslate.GetString("PropColorBarsBy_Wiz.ALLBARSTHESAME"));
			this.ColorBarsByComboBox.Items.Add(TaskTranslate.GetString("PropColorBarsBy_Wiz.BARCATEGORY"));

			// Selecting by string works because the entry was added with the same lookup. This
			// programmatic selection does not raise SelectionChangeCommitted, so no property is
			// written yet.
			this.ColorBarsByComboBox.SelectedItem = TaskTranslate.GetString("PropColorBarsBy_Wiz.ALLBARSTHESAME");

			// Keys ending 1 to 6 fill positions 0 to 5, in the order BeforeDisplay relies on when
			// it maps statistic names to indexes.
			this.sumVarDataItems = new string[6];
			this.sumVarDataItems.SetValue(TaskTranslate.GetString("AddStats_NoAccessKey.1"), 0);
			this.sumVarDataItems.SetValue(TaskTranslate.GetString("AddStats_NoAccessKey.2"), 1);
			this.sumVarDataItems.SetValue(TaskTranslate.GetString("AddStats_NoAccessKey.3"), 2);
			this.sumVarDataItems.SetValue(TaskTranslate.GetString("AddStats_NoAccessKey.4"), 3);
			this.sumVarDataItems.SetValue(TaskTranslate.GetString("AddStats_NoAccessKey.5"), 4);
			this.sumVarDataItems.SetValue(TaskTranslate.GetString("AddStats_NoAccessKey.6"), 5);

			// Reuses keys 3 to 6, so position 0 here holds the same text as position 2 of the
			// six-entry array.
			this.noSumVarDataItems = new string[4];
			this.noSumVarDataItems.SetValue(TaskTranslate.GetString("AddStats_NoAccessKey.3"), 0);
			this.noSumVarDataItems.SetValue(TaskTranslate.GetString("AddStats_NoAccessKey.4"), 1);
			this.noSumVarDataItems.SetValue(TaskTranslate.GetString("AddStats_NoAccessKey.5"), 2);
			this.noSumVarDataItems.SetValue(TaskTranslate.GetString("AddStats_NoAccessKey.6"), 3);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only while disposing and only if it exists.
			// base.Dispose then releases the page and its child controls.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecifyAppearancePanel));
			this.ColorsGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.ColorBarsByGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.ColorBarsByComboBox = new System.Windows.Forms.ComboBox();
			this.BarColorGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.BarColorGarretraColorPicker = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAColorPicker();
			this.ColorSchemeGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.ColorSchemeGarretraComboBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.LabelsGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.ShowDataLabelsGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.EditLabelsButton = new System.Windows.Forms.Button();
			this.ShowLegendCheckBox = new System.Windows.Forms.CheckBox();
			this.LegendComboBox = new System.Windows.Forms.ComboBox();
			this.DataLabelsComboBox = new System.Windows.Forms.ComboBox();
			this.LinesAndTicksGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.ShowReferenceLinesGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.ShowTickMarksCheckBox = new System.Windows.Forms.CheckBox();
			this.DisableTickMarksGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.SASampleDataGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.SAPanelExampleBarLayoutGARRETRAGraph = new GARRETRA.EG.Tasks.BaseGraph.BarChartExample();
			this.SampleDataLabel = new System.Windows.Forms.Label();
			this.MultipleChartsPictureBox = new System.Windows.Forms.PictureBox();
			this.Chart3DCheckBox = new System.Windows.Forms.CheckBox();
			this.ColorsGarretraPlainGroupBox.SuspendLayout();
			this.LabelsGarretraPlainGroupBox.SuspendLayout();
			this.LinesAndTicksGarretraPlainGroupBox.SuspendLayout();
			this.SASampleDataGarretraPlainGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// ColorsGarretraPlainGroupBox
			// 
			resources.ApplyResources(this.ColorsGarretraPlainGroupBox, "ColorsGarretraPlainGroupBox");
			this.ColorsGarretraPlainGroupBox.AutoEnableDisable = false;
			this.ColorsGarretraPlainGroupBox.Checked = true;
			this.ColorsGarretraPlainGroupBox.Controls.Add(this.ColorBarsByGarretraLabel);
			this.ColorsGarretraPlainGroupBox.Controls.Add(this.ColorBarsByComboBox);
			this.ColorsGarretraPlainGroupBox.Controls.Add(this.BarColorGarretraLabel);
			this.ColorsGarretraPlainGroupBox.Controls.Add(this.BarColorGarretraColorPicker);
			this.ColorsGarretraPlainGroupBox.Controls.Add(this.ColorSchemeGarretraLabel);
			this.ColorsGarretraPlainGroupBox.Controls.Add(this.ColorSchemeGarretraComboBox);
			this.ColorsGarretraPlainGroupBox.Name = "ColorsGarretraPlainGroupBox";
			this.ColorsGarretraPlainGroupBox.ShowTopBorderOnly = true;
			this.ColorsGarretraPlainGroupBox.ThemesEnabled = true;
			// 
			// ColorBarsByGarretraLabel
			// 
			resources.ApplyResources(this.ColorBarsByGarretraLabel, "ColorBarsByGarretraLabel");
			this.ColorBarsByGarretraLabel.Name = "ColorBarsByGarretraLabel";
			this.ColorBarsByGarretraLabel.TabStop = false;
			// 
			// ColorBarsByComboBox
			// 
			resources.ApplyResources(this.ColorBarsByComboBox, "ColorBarsByComboBox");
			this.ColorBarsByComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ColorBarsByComboBox.Name = "ColorBarsByComboBox";
			this.ColorBarsByComboBox.SelectionChangeCommitted += new System.EventHandler(this.ColorBarsByComboBox_SelectionChangeCommitted);
			// 
			// BarColorGarretraLabel
			// 
			resources.ApplyResources(this.BarColorGarretraLabel, "BarColorGarretraLabel");
			this.BarColorGarretraLabel.Name = "BarColorGarretraLabel";
			this.BarColorGarretraLabel.TabStop = false;
			this.BarColorGarretraLabel.UsePropertyText = false;
			// 
			// BarColorGarretraColorPicker
			// 
			resources.ApplyResources(this.BarColorGarretraColorPicker, "BarColorGarretraColorPicker");
			this.BarColorGarretraColorPicker.AutomaticLabel = resources.GetString("BarColorGarretraColorPicker.AutomaticLabel");
			this.BarColorGarretraColorPicker.Name = "BarColorGarretraColorPicker";
			this.BarColorGarretraColorPicker.ShowColorName = true;
			this.BarColorGarretraColorPicker.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.BarColorGarretraColorPicker_PropertyUpdated);
			// 
			// ColorSchemeGarretraLabel
			// 
			resources.ApplyResources(this.ColorSchemeGarretraLabel, "ColorSchemeGarretraLabel");
			this.ColorSchemeGarretraLabel.Name = "ColorSchemeGarretraLabel";
			this.ColorSchemeGarretraLabel.TabStop = false;
			this.ColorSchemeGarretraLabel.UsePropertyText = false;
			// 
			// ColorSchemeGarretraComboBox
			// 
			resources.ApplyResources(this.ColorSchemeGarretraComboBox, "ColorSchemeGarretraComboBox");
			this.ColorSchemeGarretraComboBox.Name = "ColorSchemeGarretraComboBox";
			this.ColorSchemeGarretraComboBox.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.ColorSchemeGarretraComboBox_PropertyUpdated);
			// 
			// LabelsGarretraPlainGroupBox
			// 
			resources.ApplyResources(this.LabelsGarretraPlainGroupBox, "LabelsGarretraPlainGroupBox");
			this.LabelsGarretraPlainGroupBox.AutoEnableDisable = false;
			this.LabelsGarretraPlainGroupBox.Checked = true;
			this.LabelsGarretraPlainGroupBox.Controls.Add(this.ShowDataLabelsGarretraCheckBox);
			this.LabelsGarretraPlainGroupBox.Controls.Add(this.EditLabelsButton);
			this.LabelsGarretraPlainGroupBox.Controls.Add(this.ShowLegendCheckBox);
			this.LabelsGarretraPlainGroupBox.Controls.Add(this.LegendComboBox);
			this.LabelsGarretraPlainGroupBox.Controls.Add(this.DataLabelsComboBox);
			this.LabelsGarretraPlainGroupBox.Name = "LabelsGarretraPlainGroupBox";
			this.LabelsGarretraPlainGroupBox.ShowTopBorderOnly = true;
			this.LabelsGarretraPlainGroupBox.ThemesEnabled = true;
			// 
			// ShowDataLabelsGarretraCheckBox
			// 
			resources.ApplyResources(this.ShowDataLabelsGarretraCheckBox, "ShowDataLabelsGarretraCheckBox");
			this.ShowDataLabelsGarretraCheckBox.Name = "ShowDataLabelsGarretraCheckBox";
			this.ShowDataLabelsGarretraCheckBox.UsePropertyText = false;
			this.ShowDataLabelsGarretraCheckBox.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.ShowDataLabelsGarretraCheckBox_PropertyUpdated);
			// 
			// EditLabelsButton
			// 
			resources.ApplyResources(this.EditLabelsButton, "EditLabelsButton");
			this.EditLabelsButton.Name = "EditLabelsButton";
			this.EditLabelsButton.Click += new System.EventHandler(this.EditLabelsButton_Click);
			// 
			// ShowLegendCheckBox
			// 
			resources.ApplyResources(this.ShowLegendCheckBox, "ShowLegendCheckBox");
			this.ShowLegendCheckBox.Name = "ShowLegendCheckBox";
			this.ShowLegendCheckBox.CheckedChanged += new System.EventHandler(this.ShowLegendCheckBox_CheckedChanged);
			// 
			// LegendComboBox
			// 
			resources.ApplyResources(this.LegendComboBox, "LegendComboBox");
			this.LegendComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.LegendComboBox.Items.AddRange(new object[] {
            resources.GetString("LegendComboBox.Items"),
            resources.GetString("LegendComboBox.Items1"),
            resources.GetString("LegendComboBox.Items2"),
            resources.GetString("LegendComboBox.Items3")});
			this.LegendComboBox.Name = "LegendComboBox";
			this.LegendComboBox.SelectedIndexChanged += new System.EventHandler(this.LegendComboBox_SelectedIndexChanged);
			// 
			// DataLabelsComboBox
			// 
			resources.ApplyResources(this.DataLabelsComboBox, "DataLabelsComboBox");
			this.DataLabelsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.DataLabelsComboBox.Name = "DataLabelsComboBox";
			this.DataLabelsComboBox.SelectedIndexChanged += new System.EventHandler(this.DataLabelsComboBox_SelectedIndexChanged);
			// 
			// LinesAndTicksGarretraPlainGroupBox
			// 
			resources.ApplyResources(this.LinesAndTicksGarretraPlainGroupBox, "LinesAndTicksGarretraPlainGroupBox");
			this.LinesAndTicksGarretraPlainGroupBox.AutoEnableDisable = false;
			this.LinesAndTicksGarretraPlainGroupBox.Checked = true;
			this.LinesAndTicksGarretraPlainGroupBox.Controls.Add(this.ShowReferenceLinesGarretraCheckBox);
			this.LinesAndTicksGarretraPlainGroupBox.Controls.Add(this.ShowTickMarksCheckBox);
			this.LinesAndTicksGarretraPlainGroupBox.Name = "LinesAndTicksGarretraPlainGroupBox";
			this.LinesAndTicksGarretraPlainGroupBox.ShowTopBorderOnly = true;
			this.LinesAndTicksGarretraPlainGroupBox.ThemesEnabled = true;
			// 
			// ShowReferenceLinesGarretraCheckBox
			// 
			resources.ApplyResources(this.ShowReferenceLinesGarretraCheckBox, "ShowReferenceLinesGarretraCheckBox");
			this.ShowReferenceLinesGarretraCheckBox.Name = "ShowReferenceLinesGarretraCheckBox";
			this.ShowReferenceLinesGarretraCheckBox.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler(this.ShowReferenceLinesGarretraCheckBox_PropertyUpdated);
			// 
			// ShowTickMarksCheckBox
			// 
			resources.ApplyResources(this.ShowTickMarksCheckBox, "ShowTickMarksCheckBox");
			this.ShowTickMarksCheckBox.Name = "ShowTickMarksCheckBox";
			this.ShowTickMarksCheckBox.CheckedChanged += new System.EventHandler(this.ShowTickMarksCheckBox_CheckedChanged);
			// 
			// DisableTickMarksGarretraCheckBox
			// 
			resources.ApplyResources(this.DisableTickMarksGarretraCheckBox, "DisableTickMarksGarretraCheckBox");
			this.DisableTickMarksGarretraCheckBox.Name = "DisableTickMarksGarretraCheckBox";
			// 
			// SASampleDataGarretraPlainGroupBox
			// 
			this.SASampleDataGarretraPlainGroupBox.AutoEnableDisable = false;
			this.SASampleDataGarretraPlainGroupBox.BackColor = System.Drawing.Color.Silver;
			this.SASampleDataGarretraPlainGroupBox.BorderStyle = BorderStyle.FixedSingle;
			this.SASampleDataGarretraPlainGroupBox.Checked = true;
			this.SASampleDataGarretraPlainGroupBox.Controls.Add(this.SAPanelExampleBarLayoutGARRETRAGraph);
			resources.ApplyResources(this.SASampleDataGarretraPlainGroupBox, "SASampleDataGarretraPlainGroupBox");
			this.SASampleDataGarretraPlainGroupBox.Name = "SASampleDataGarretraPlainGroupBox";
			this.SASampleDataGarretraPlainGroupBox.ShowLabel = false;
			this.SASampleDataGarretraPlainGroupBox.ThemesEnabled = true;
			// 
			// SAPanelExampleBarLayoutGARRETRAGraph
			// 
			this.SAPanelExampleBarLayoutGARRETRAGraph.BackColor = System.Drawing.Color.Silver;
			this.SAPanelExampleBarLayoutGARRETRAGraph.BarColor = "blue";
			this.SAPanelExampleBarLayoutGARRETRAGraph.BarSpace = 12;
			this.SAPanelExampleBarLayoutGARRETRAGraph.BarType = GARRETRA.EG.Tasks.BaseGraph.BarChartExample.EBarType.NORMAL;
			this.SAPanelExampleBarLayoutGARRETRAGraph.BarWidth = 25;
			resources.ApplyResources(this.SAPanelExampleBarLayoutGARRETRAGraph, "SAPanelExampleBarLayoutGARRETRAGraph");
			this.SAPanelExampleBarLayoutGARRETRAGraph.Is2D = true;
			this.SAPanelExampleBarLayoutGARRETRAGraph.LabelStatistic = "Default";
			this.SAPanelExampleBarLayoutGARRETRAGraph.Name = "SAPanelExampleBarLayoutGARRETRAGraph";
			this.SAPanelExampleBarLayoutGARRETRAGraph.NumberOfDataPoints = 3;
			this.SAPanelExampleBarLayoutGARRETRAGraph.Orientation = GARRETRA.EG.Tasks.BaseGraph.BarChartExample.EOrientation.VERTICAL;
			this.SAPanelExampleBarLayoutGARRETRAGraph.OutlineColor = System.Drawing.Color.Black;
			this.SAPanelExampleBarLayoutGARRETRAGraph.OutlineColorVisibility = false;
			this.SAPanelExampleBarLayoutGARRETRAGraph.SortOrder = GARRETRA.EG.Tasks.BaseGraph.ChartExample.ESortOrder.ALPHABETICAL;
			this.SAPanelExampleBarLayoutGARRETRAGraph.StyleBy = GARRETRA.EG.Tasks.BaseGraph.ChartExample.EColorByType.ROW;
			this.SAPanelExampleBarLayoutGARRETRAGraph.TabStop = false;
			this.SAPanelExampleBarLayoutGARRETRAGraph.VisibleChanged += new System.EventHandler(this.SAPanelExampleBarLayoutGARRETRAGraph_VisibleChanged);
			// 
			// SampleDataLabel
			// 
			resources.ApplyResources(this.SampleDataLabel, "SampleDataLabel");
			this.SampleDataLabel.Name = "SampleDataLabel";
			// 
			// MultipleChartsPictureBox
			// 
			resources.ApplyResources(this.MultipleChartsPictureBox, "MultipleChartsPictureBox");
			this.MultipleChartsPictureBox.Name = "MultipleChartsPictureBox";
			this.MultipleChartsPictureBox.TabStop = false;
			// 
			// Chart3DCheckBox
			// 
			resources.ApplyResources(this.Chart3DCheckBox, "Chart3DCheckBox");
			this.Chart3DCheckBox.Name = "Chart3DCheckBox";
			this.Chart3DCheckBox.CheckedChanged += new System.EventHandler(this.Chart3DCheckBox_CheckedChanged);
			// 
			// SpecifyAppearancePanel
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.Chart3DCheckBox);
			this.Controls.Add(this.SASampleDataGarretraPlainGroupBox);
			this.Controls.Add(this.ColorsGarretraPlainGroupBox);
			this.Controls.Add(this.LabelsGarretraPlainGroupBox);
			this.Controls.Add(this.LinesAndTicksGarretraPlainGroupBox);
			this.Controls.Add(this.SampleDataLabel);
			this.Controls.Add(this.MultipleChartsPictureBox);
			this.Name = "SpecifyAppearancePanel";
			this.ColorsGarretraPlainGroupBox.ResumeLayout(false);
			this.LabelsGarretraPlainGroupBox.ResumeLayout(false);
			this.LinesAndTicksGarretraPlainGroupBox.ResumeLayout(false);
			this.SASampleDataGarretraPlainGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Binds the controls to the task properties when the model changes.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnModelChanged(EventArgs e)
		{
			base.OnModelChanged(e);
			// When the model is cleared, every smart control below gets a null property, which
			// unbinds it instead of leaving it tied to the old model.
			PropertyCollection properties = (this.Model == null ? null :
				this.Model.State.Properties);
			// Binds the colour-by label to the same option list that BeforeDisplay and
			// ColorBarsByComboBox_SelectionChangeCommitted read and write.
			this.ColorBarsByGarretraLabel.Property = (TaskStateObject)
				(this.Model == null ? null : properties["Properties_ColorBarsBy_Wiz"]);
			// The scheme combo box and its label share PropBarScheme. A change raises
			// ColorSchemeGarretraComboBox_PropertyUpdated, which redraws the preview scheme.
			this.ColorSchemeGarretraComboBox.Property = (TaskStateObject)
				(this.Model == null ? null : properties["PropBarScheme"]);
			this.ColorSchemeGarretraLabel.Property = (TaskStateObject)
				(this.Model == null ? null : properties["PropBarScheme"]);
			// The data-labels check box is bound to PropBarAdditionalStats. Its handler mirrors
			// that value into PropBarShowStats and enables the statistic combo box.
			this.ShowDataLabelsGarretraCheckBox.Property = (TaskStateObject)
				(this.Model == null ? null : properties["PropBarAdditionalStats"]);
			this.ShowReferenceLinesGarretraCheckBox.Property = (TaskStateObject)
				(this.Model == null ? null : properties["PropHorizontalSpecifyLineRef"]);

			// The colour picker and its label share PropBarColor, so both show the same colour.
			this.BarColorGarretraColorPicker.Property = (TaskStateObject)
				(this.Model == null ? null : properties["PropBarColor"]);
			this.BarColorGarretraLabel.Property = (TaskStateObject)
				(this.Model == null ? null : properties["PropBarColor"]);

			// The rich-label settings need live property groups, so they run only with a model.
			// They switch the five axis and legend labels to return only their text.
			// EditLabelsButton_Click later writes default texts to these same five labels.
			if (this.Model != null)
			{
				PropertyGroup group = properties["PropHorizontalAxisGroup"] as PropertyGroup;
				RichLabel label = group.GetPropertyRichLabel("PropHorizontalAxis");
				label.ReturnOnlyText = true;
				PropertyGroup group2 = properties["PropVerticalAxisGroup"] as PropertyGroup;
				RichLabel label2 = group2.GetPropertyRichLabel("PropVerticalAxis");
				label2.ReturnOnlyText = true;
				PropertyGroup group3 = properties["PropDepthAxisGroup"] as PropertyGroup;
				RichLabel label3 = group3.GetPropertyRichLabel("PropDepthAxis");
				label3.ReturnOnlyText = true;
				PropertyGroup group4 = properties["PropGroupAxisGroup"] as PropertyGroup;
				RichLabel label4 = group4.GetPropertyRichLabel("PropGroupAxis");
				label4.ReturnOnlyText = true;
				PropertyGroup group5 = properties["PropLegendGroup"] as PropertyGroup;
				RichLabel label5 = group5.GetPropertyRichLabel("PropLegendLabel");
				label5.ReturnOnlyText = true;
			}
		}

		/// <summary>
		/// Called before leaving the page; nothing needs validating here.
		/// </summary>
		/// <param name="e"></param>
		public override void OnDismissing(GARRETRA.SharedUI.PageDismissingEventArgs e)
		{
		}

		/// <summary>
		/// Fires an event when the Edit Lables Button Button is clicked.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void EditLabelsButton_Click(object sender, EventArgs e)
		{
			DialogResult modalPopupDialogResult, editLablesDialogResult;

			// Later clicks reshow the popup built on the first click, so earlier edits in the
			// dialog are still there.
			if (_EditLabelsModalPopup != null)
			{
				modalPopupDialogResult = _EditLabelsModalPopup.ShowDialog(this);
			}
			else
			{
				// First click: the popup gets the current model, a translated title and the
				// EditLabelsDlg panel. Its size is kept between 500x325 and 1200x400 before it is
				// shown modally.
				_EditLabelsModalPopup = new ModalPopup();
				_EditLabelsDlg = new EditLabelsDlg();

				_EditLabelsModalPopup.Model = this.Model;
				this.Model.Translatable.GetString("BarLength.Label");
				_EditLabelsModalPopup.Text = this.Model.Translatable.GetString("EditLabelsModalPopup.Text");
				_EditLabelsModalPopup.Panel = _EditLabelsDlg;
				_EditLabelsModalPopup.MinimumSize = new System.Drawing.Size(500, 325);
				_EditLabelsModalPopup.MaximumSize = new System.Drawing.Size(1200, 400);
				modalPopupDialogResult = _EditLabelsModalPopup.ShowDialog(this);
			}

			// Any result other than OK, including closing the window, is treated as Cancel and
			// leaves every label unchanged.
			if (modalPopupDialogResult == DialogResult.OK)
			{
				editLablesDialogResult = DialogResult.OK;
			}
			else
			{
				editLablesDialogResult = DialogResult.Cancel;
			}

			switch (editLablesDialogResult)
			{
				case DialogResult.OK:
					{
						// On OK all five axis and legend labels are rewritten. When a field's
						// reset is enabled, the dialog's text becomes the forced literal;
						// otherwise the forced literal is set to an empty string.
						PropertyCollection pc = this.Model.State.Properties;
						PropertyGroup horizontalAxisPropertyGroup = pc["PropHorizontalAxisGroup"] as PropertyGroup;
						PropertyGroup verticalAxisPropertyGroup = pc["PropVerticalAxisGroup"] as PropertyGroup;
						PropertyGroup depthAxisPropertyGroup = pc["PropDepthAxisGroup"] as PropertyGroup;
						PropertyGroup groupAxisPropertyGroup = pc["PropGroupAxisGroup"] as PropertyGroup;
						PropertyGroup stackLabelGroupPropertyGroup = pc["PropLegendGroup"] as PropertyGroup;

						// This flag decides which physical axis holds the bars. When it is false,
						// the bar-category text goes to PropHorizontalAxis and the height or
						// length text goes to PropVerticalAxis. When it is true, the two are
						// swapped.
						PropertyBool barsPropertyValue = this.Model.GetPropertyBool("Properties_HorizontalChart_Wiz");
						// Example: for a horizontal chart (flag true), GetBarsValue is written to
						// the vertical axis label and GetBarHeightOrLengthValue to the horizontal
						// one.
						if (_EditLabelsDlg.IsBarsResetLabelEnabled())
						{
							if (barsPropertyValue.Value == false)
							{
								horizontalAxisPropertyGroup.GetPropertyRichLabel("PropHorizontalAxis").DefaultText.ForceToLiteral = _EditLabelsDlg.GetBarsValue();
							}
							else
							{
								verticalAxisPropertyGroup.GetPropertyRichLabel("PropVerticalAxis").DefaultText.ForceToLiteral = _EditLabelsDlg.GetBarsValue();
							}
						}
						else
						{
							if (barsPropertyValue.Value == false)
							{
								horizontalAxisPropertyGroup.GetPropertyRichLabel("PropHorizontalAxis").DefaultText.ForceToLiteral = "";
							}
							else
							{
								verticalAxisPropertyGroup.GetPropertyRichLabel("PropVerticalAxis").DefaultText.ForceToLiteral = "";
							}
						}
						// Mirror of the block above. Height or length lands on the axis the bars
						// do not occupy.
						if (_EditLabelsDlg.IsBarHeightOrLengthResetLabelEnabled())
						{
							if (barsPropertyValue.Value == false)
							{
								verticalAxisPropertyGroup.GetPropertyRichLabel("PropVerticalAxis").DefaultText.ForceToLiteral = _EditLabelsDlg.GetBarHeightOrLengthValue();
							}
							else
							{
								horizontalAxisPropertyGroup.GetPropertyRichLabel("PropHorizontalAxis").DefaultText.ForceToLiteral = _EditLabelsDlg.GetBarHeightOrLengthValue();
							}
						}
						else
						{
							if (barsPropertyValue.Value == false)
							{
								verticalAxisPropertyGroup.GetPropertyRichLabel("PropVerticalAxis").DefaultText.ForceToLiteral = "";
							}
							else
							{
								horizontalAxisPropertyGroup.GetPropertyRichLabel("PropHorizontalAxis").DefaultText.ForceToLiteral = "";
							}
						}
						// Group, depth and stacking labels each have one fixed target whatever the
						// orientation. The stacking text goes to the legend label.
						if (_EditLabelsDlg.IsGroupByResetLabelEnabled())
						{
							groupAxisPropertyGroup.GetPropertyRichLabel("PropGroupAxis").DefaultText.ForceToLiteral = _EditLabelsDlg.GetGroupByValue();
						}
						else
						{
							groupAxisPropertyGroup.GetPropertyRichLabel("PropGroupAxis").DefaultText.ForceToLiteral = "";
						}
						if (_EditLabelsDlg.IsDepthResetLabelEnabled())
						{
							depthAxisPropertyGroup.GetPropertyRichLabel("PropDepthAxis").DefaultText.ForceToLiteral = _EditLabelsDlg.GetDepthValue();
						}
						else
						{
							depthAxisPropertyGroup.GetPropertyRichLabel("PropDepthAxis").DefaultText.ForceToLiteral = "";
						}
						if (_EditLabelsDlg.IsStackByResetLabelEnabled())
						{
							stackLabelGroupPropertyGroup.GetPropertyRichLabel("PropLegendLabel").DefaultText.ForceToLiteral = _EditLabelsDlg.GetStackByValue();
						}
						else
						{
							stackLabelGroupPropertyGroup.GetPropertyRichLabel("PropLegendLabel").DefaultText.ForceToLiteral = "";
						}
						break;
					}
			}
		}

		/// <summary>
		/// Called before this panel is displayed. It can be used
		/// to initialize the panel, enable/disable buttons, etc.
		/// </summary>
		public override void BeforeDisplay()
		{
			// Without a model there are no properties to read, so the page keeps its current
			// control values.
			if (this.Model == null)
			{
				return;
			}

			// Initializing the SpecifyAppearancePanel results in the chart layout being created and drawn.
			SAPanelExampleBarLayoutGARRETRAGraph_VisibleChanged(null, null);

			// Read once and used twice: it locks or unlocks the 3D check box and decides whether
			// the depth entry appears in the colour-by list.
			PropertyBool enableDepthVarProp = this.Model.GetPropertyBool("Properties_EnableDepthVar_Wiz");

			// PropBar2D is the inverse of the check box: a true 2D flag shows as an unchecked 3D
			// box. Setting Checked raises Chart3DCheckBox_CheckedChanged when the value changes,
			// and that handler writes the same value back.
			PropertyBool boolProp = this.Model.GetPropertyBool("PropBar2D");
			if (boolProp != null)
			{
				this.Chart3DCheckBox.Checked = !boolProp.Value;

				// The 3D box can be changed only when no depth variable is enabled. If the depth
				// flag is missing, the enabled state is left as it was.
				if (enableDepthVarProp != null)
				{
					if (!enableDepthVarProp.Value)
					{
						this.Chart3DCheckBox.Enabled = true;
					}
					else
					{
						this.Chart3DCheckBox.Enabled = false;
					}
				}

				((ChartExample)this.SAPanelExampleBarLayoutGARRETRAGraph).Is2D = boolProp.Value;
			}

			// Only the horizontal major-tick property seeds the check box. The handler call that
			// follows copies that value onto all six tick properties, so they match each time the
			// page is shown.
			PropertyBool tmPropertyBool = this.Model.GetPropertyBool("PropHorizontalMajorTicks");
			if (tmPropertyBool != null)
			{
				this.ShowTickMarksCheckBox.Checked = tmPropertyBool.Value;
				ShowTickMarksCheckBox_CheckedChanged(null, null);
			}

			// The legend handler below runs even when PropShowLegend is missing, so the position
			// combo box and the preview legend always follow the check box.
			PropertyBool legendPropertyBool = this.Model.GetPropertyBool("PropShowLegend");
			if (legendPropertyBool != null)
			{
				this.ShowLegendCheckBox.Checked = legendPropertyBool.Value;
			}

			ShowLegendCheckBox_CheckedChanged(null, null);
			// Sets the position combo box from the stored property. If the index changes,
			// LegendComboBox_SelectedIndexChanged runs and writes the mapped option back.
			LegendComboBox_SetValueFromProperty();

			// The legend check box stays editable only for the five stacked bar types. Any other
			// type forces it off, and if it was checked, the CheckedChanged handler also clears
			// PropShowLegend.
			PropertyOptionList barType = this.Model.GetPropertyOptionList("PropBarType");

			if (barType.Value == barType.Options["STACKED_VERTICAL"] || barType.Value == barType.Options["STACKED_HORIZONTAL"] || barType.Value == barType.Options["GROUPSTACKED_VERTICAL"] ||
				barType.Value == barType.Options["GROUPSTACKED_HORIZONTAL"] || barType.Value == barType.Options["3DGROUP_STACK_VERTICAL"])
			{
				ShowLegendCheckBox.Enabled = true;
			}
			else
			{
				ShowLegendCheckBox.Checked = false;
				ShowLegendCheckBox.Enabled = false;
			}

			// Everything after this needs the colour-by property. Without it the method returns
			// here, and the data-label combo box is not refilled.
			PropertyOptionList colorBarPropertyOptionList = this.Model.GetPropertyOptionList("Properties_ColorBarsBy_Wiz");

			if (colorBarPropertyOptionList == null)
				return;

			// The property's Condition decides whether the user may change the colour-by mode.
			if (colorBarPropertyOptionList.Condition.Value)
			{
				ColorBarsByComboBox.Enabled = true;
			}
			else
			{
				ColorBarsByComboBox.Enabled = false;
			}

			// Each optional colour-by entry is added or removed to match its enable flag. Contains
			// is checked first, so repeated displays never add a duplicate. Example: group enabled
			// and entry absent adds it; group disabled and entry present removes it.
			bool groupFlag;
			PropertyBool enableGroupByVarProp = this.Model.GetPropertyBool("Properties_EnableGroupByVar_Wiz");
			if (enableGroupByVarProp != null)
			{
				groupFlag = this.ColorBarsByComboBox.Items.Contains(TaskTranslate.GetString("PropColorBarsBy_Wiz.GROUPVARIABLE"));
				if (enableGroupByVarProp.Value)
				{
					if (!groupFlag)
					{
						this.ColorBarsByComboBox.Items.Add(TaskTranslate.GetString("PropColorBarsBy_Wiz.GROUPVARIABLE"));
					}
				}
				else
				{
					if (groupFlag)
					{
						this.ColorBarsByComboBox.Items.Remove(TaskTranslate.GetString("PropColorBarsBy_Wiz.GROUPVARIABLE"));
					}
				}
			}

			bool depthFlag;
			if (enableDepthVarProp != null)
			{
				depthFlag = this.ColorBarsByComboBox.Items.Contains(TaskTranslate.GetString("PropColorBarsBy_Wiz.DEPTHVARIABLE"));
				if (enableDepthVarProp.Value)
				{
					if (!depthFlag)
					{
						this.ColorBarsByComboBox.Items.Add(TaskTranslate.GetString("PropColorBarsBy_Wiz.DEPTHVARIABLE"));
					}
				}
				else
				{
					if (depthFlag)
					{
						this.ColorBarsByComboBox.Items.Remove(TaskTranslate.GetString("PropColorBarsBy_Wiz.DEPTHVARIABLE"));
					}
				}
			}

			bool stackByFlag;
			PropertyBool enableStackByVarProp = this.Model.GetPropertyBool("Properties_EnableStackByVar_Wiz");
			if (enableStackByVarProp != null)
			{
				stackByFlag = this.ColorBarsByComboBox.Items.Contains(TaskTranslate.GetString("PropColorBarsBy_Wiz.STACKINGVARIABLE"));
				if (enableStackByVarProp.Value)
				{
					if (!stackByFlag)
					{
						this.ColorBarsByComboBox.Items.Add(TaskTranslate.GetString("PropColorBarsBy_Wiz.STACKINGVARIABLE"));
					}
				}
				else
				{
					if (stackByFlag)
					{
						this.ColorBarsByComboBox.Items.Remove(TaskTranslate.GetString("PropColorBarsBy_Wiz.STACKINGVARIABLE"));
					}
				}
			}

			// Maps the stored option back to its translated entry, using the same TaskTranslate
			// lookups that added the entries.
			if (colorBarPropertyOptionList.Value == colorBarPropertyOptionList.Options["ALLBARSTHESAME"])
			{
				ColorBarsByComboBox.SelectedItem = TaskTranslate.GetString("PropColorBarsBy_Wiz.ALLBARSTHESAME");
			}
			else if (colorBarPropertyOptionList.Value == colorBarPropertyOptionList.Options["BARCATEGORY"])
			{
				ColorBarsByComboBox.SelectedItem = TaskTranslate.GetString("PropColorBarsBy_Wiz.BARCATEGORY");
			}
			else if (colorBarPropertyOptionList.Value == colorBarPropertyOptionList.Options["GROUPVARIABLE"])
			{
				ColorBarsByComboBox.SelectedItem = TaskTranslate.GetString("PropColorBarsBy_Wiz.GROUPVARIABLE");
			}
			else if (colorBarPropertyOptionList.Value == colorBarPropertyOptionList.Options["DEPTHVARIABLE"])
			{
				ColorBarsByComboBox.SelectedItem = TaskTranslate.GetString("PropColorBarsBy_Wiz.DEPTHVARIABLE");
			}
			else if (colorBarPropertyOptionList.Value == colorBarPropertyOptionList.Options["STACKINGVARIABLE"])
			{
				ColorBarsByComboBox.SelectedItem = TaskTranslate.GetString("PropColorBarsBy_Wiz.STACKINGVARIABLE");
			}

			// Falls back to the entry that is always present, because the handler called below
			// calls ToString on the selection.
			if (ColorBarsByComboBox.SelectedItem == null)
			{
				ColorBarsByComboBox.SelectedItem = TaskTranslate.GetString("PropColorBarsBy_Wiz.ALLBARSTHESAME");
			}

			// Programmatic selection does not raise SelectionChangeCommitted, so the handler is
			// called directly. It sets the legend text and writes the mode into the properties and
			// the preview.
			ColorBarsByComboBox.Select(0, 0);
			ColorBarsByComboBox_SelectionChangeCommitted(null, null);

			// The data-label list is rebuilt on each display because the list used depends on
			// whether the SUM role currently holds variables.
			DataLabelsComboBox.Items.Clear();
			PropertyOptionList addStatsProp = this.Model.GetPropertyOptionList("PropAddStats");

			// Full list: the stored statistic name picks the index with the same position; for
			// example, MEAN selects 1. Each SelectedIndex assignment raises
			// DataLabelsComboBox_SelectedIndexChanged, which stores that index in PropAddStats. An
			// unrecognised value therefore becomes option 2.
			if (this.Model.State.Roles["RoleSUM"].Variables.Count > 0)
			{
				DataLabelsComboBox.Items.AddRange(this.sumVarDataItems);

				if (addStatsProp.ValueAsString == "SUM")
				{
					DataLabelsComboBox.SelectedIndex = 0;
				}
				else if (addStatsProp.ValueAsString == "MEAN")
				{
					DataLabelsComboBox.SelectedIndex = 1;
				}
				else if (addStatsProp.ValueAsString == "FREQUENCY")
				{
					DataLabelsComboBox.SelectedIndex = 2;
				}
				else if (addStatsProp.ValueAsString == "CUMULATIVEFREQUENCY")
				{
					DataLabelsComboBox.SelectedIndex = 3;
				}
				else if (addStatsProp.ValueAsString == "PERCENTAGE")
				{
					DataLabelsComboBox.SelectedIndex = 4;
				}
				else if (addStatsProp.ValueAsString == "CUMULATIVEPERCENTAGE")
				{
					DataLabelsComboBox.SelectedIndex = 5;
				}
				else
				{
					DataLabelsComboBox.SelectedIndex = 2; //Default to "freuency"
					return;
				}
			}
			else
			{
				// Short list without SUM and MEAN, so each index is two lower than in the full
				// list; for example, FREQUENCY is 0 here and 2 there. Any other value, including a
				// leftover SUM or MEAN, selects 0, which the handler stores as option 2.
				DataLabelsComboBox.Items.AddRange(this.noSumVarDataItems);

				if (addStatsProp.ValueAsString == "FREQUENCY")
				{
					DataLabelsComboBox.SelectedIndex = 0;
				}
				else if (addStatsProp.ValueAsString == "CUMULATIVEFREQUENCY")
				{
					DataLabelsComboBox.SelectedIndex = 1;
				}
				else if (addStatsProp.ValueAsString == "PERCENTAGE")
				{
					DataLabelsComboBox.SelectedIndex = 2;
				}
				else if (addStatsProp.ValueAsString == "CUMULATIVEPERCENTAGE")
				{
					DataLabelsComboBox.SelectedIndex = 3;
				}
				else
				{
					DataLabelsComboBox.SelectedIndex = 0; //Default to "freuency"
				}
			}
		}

		/// <summary>
		/// Rebuilds the whole preview from the current properties. It runs on visibility changes
		/// and from BeforeDisplay, and does nothing while the page is hidden.
		/// </summary>
		private void SAPanelExampleBarLayoutGARRETRAGraph_VisibleChanged(object sender, System.EventArgs e)
		{
			if (this.Visible)
			{
				((ChartExample)this.SAPanelExampleBarLayoutGARRETRAGraph).SetHoldDisplay(true);

				// The seven option names ending in _HORIZONTAL draw the preview horizontally.
				// Every other bar type is drawn vertically.
				PropertyOptionList barTypeProp = this.Model.State.Properties["PropBarType"] as PropertyOptionList;

				if (barTypeProp.Value == barTypeProp.Options["SIMPLE_HORIZONTAL"] || barTypeProp.Value == barTypeProp.Options["GROUPED_HORIZONTAL"] ||
					barTypeProp.Value == barTypeProp.Options["STACKED_HORIZONTAL"] || barTypeProp.Value == barTypeProp.Options["GROUPSTACKED_HORIZONTAL"] ||
					barTypeProp.Value == barTypeProp.Options["COLORED_HORIZONTAL"] || barTypeProp.Value == barTypeProp.Options["GROUPEDCOLORED_HORIZONTAL"] ||
					barTypeProp.Value == barTypeProp.Options["GROUPEDGROUPED_HORIZONTAL"])
				{
					this.SAPanelExampleBarLayoutGARRETRAGraph.Orientation = BarChartExample.EOrientation.HORIZONTAL;
				}
				else
				{
					this.SAPanelExampleBarLayoutGARRETRAGraph.Orientation = BarChartExample.EOrientation.VERTICAL;
				}

				PropertyBool groupbyVarCheck = this.Model.GetPropertyBool("Properties_EnableGroupByVar_Wiz");
				PropertyBool depthVarCheck = this.Model.GetPropertyBool("Properties_EnableDepthVar_Wiz");
				// Both flags must exist. Setter order depends on the group flag: when it is on,
				// the series variable is set before group-by; when it is off, group-by comes
				// first. The values passed are the same either way.
				if (groupbyVarCheck != null && depthVarCheck != null)
				{
					if (groupbyVarCheck.Value)
					{
						this.SAPanelExampleBarLayoutGARRETRAGraph.SetSeriesVar(depthVarCheck.Value);
						this.SAPanelExampleBarLayoutGARRETRAGraph.SetGroupByVar(groupbyVarCheck.Value);
					}
					else
					{
						this.SAPanelExampleBarLayoutGARRETRAGraph.SetGroupByVar(groupbyVarCheck.Value);
						this.SAPanelExampleBarLayoutGARRETRAGraph.SetSeriesVar(depthVarCheck.Value);
					}
				}

				// Turning the stacking variable on also shows the preview legend. Turning it off
				// does not hide the legend here; the legend check box handler controls that.
				PropertyBool stackbyVarCheck = this.Model.GetPropertyBool("Properties_EnableStackByVar_Wiz");
				if (stackbyVarCheck != null)
				{
					this.SAPanelExampleBarLayoutGARRETRAGraph.SetSubgroupVar(stackbyVarCheck.Value);
					if (stackbyVarCheck.Value)
					{
						this.SAPanelExampleBarLayoutGARRETRAGraph.ShowLegend(true);
					}
				}

				// The legend text starts as the stacking variable's display name.
				// ColorBarsByComboBox_SelectionChangeCommitted may replace it later.
				PropertyOptionList stackbyProp = this.Model.GetPropertyOptionList("Properties_StackByVar_Wiz");

				Variable legendVar;
				if (stackbyProp != null && stackbyProp.SelectedIndex >= 0)
				{
					legendVar = stackbyProp.Options[stackbyProp.SelectedIndex].RelatedObject as Variable;
					if (legendVar != null)
					{
						this.SAPanelExampleBarLayoutGARRETRAGraph.SetLegendText(legendVar.DisplayString);
					}
				}

				// Refreshes reference lines and data labels from their properties. The data-labels
				// call also copies PropBarAdditionalStats into PropBarShowStats.
				ShowReferenceLinesGarretraCheckBox_PropertyUpdated(null, null);
				ShowDataLabelsGarretraCheckBox_PropertyUpdated(null, null);

				// The response-axis label is the chosen variable's name. An option with no
				// Variable is one of the counting statistics: its translated label is shown and
				// PropBarStatistics is set to the same statistic, so this refresh also writes that
				// property. Any unmatched option is treated as frequency.
				PropertyOptionList barHeightOrLengthVarProp = this.Model.GetPropertyOptionList("Properties_BarHeightOrLengthVar_Wiz");

				Variable barHeightOrLengthVariable;
				PropertyOptionList barHeightStatsProp;
				if (barHeightOrLengthVarProp != null && barHeightOrLengthVarProp.SelectedIndex >= 0)
				{
					barHeightOrLengthVariable = barHeightOrLengthVarProp.Options[barHeightOrLengthVarProp.SelectedIndex].RelatedObject as Variable;
					if (barHeightOrLengthVariable != null)
					{
						this.SAPanelExampleBarLayoutGARRETRAGraph.UpdateResponseAxisLabel(barHeightOrLengthVariable.DisplayString);
					}
					else
					{
						barHeightStatsProp = this.Model.GetPropertyOptionList("PropBarStatistics");
						if (barHeightOrLengthVarProp.Value == barHeightOrLengthVarProp.Options["PERCENTAGE"])
						{
							this.SAPanelExampleBarLayoutGARRETRAGraph.UpdateResponseAxisLabel(this.Model.Translatable.GetString("PropBarHeightOrLengthVarWiz.Percentage"));
							barHeightStatsProp.Value = barHeightStatsProp.Options["PERCENTAGE"];
						}
						else if (barHeightOrLengthVarProp.Value == barHeightOrLengthVarProp.Options["CUMULATIVEFREQUENCY"])
						{
							this.SAPanelExampleBarLayoutGARRETRAGraph.UpdateResponseAxisLabel(this.Model.Translatable.GetString("PropBarHeightOrLengthVarWiz.CumulativeFrequency"));
							barHeightStatsProp.Value = barHeightStatsProp.Options["CUMULATIVEFREQUENCY"];
						}
						else if (barHeightOrLengthVarProp.Value == barHeightOrLengthVarProp.Options["CUMULATIVEPERCENTAGE"])
						{
							this.SAPanelExampleBarLayoutGARRETRAGraph.UpdateResponseAxisLabel(this.Model.Translatable.GetString("PropBarHeightOrLengthVarWiz.CumulativePercentage"));
							barHeightStatsProp.Value = barHeightStatsProp.Options["CUMULATIVEPERCENTAGE"];
						}
						else
						{
							this.SAPanelExampleBarLayoutGARRETRAGraph.UpdateResponseAxisLabel(this.Model.Translatable.GetString("PropBarHeightOrLengthVarWiz.Frequency"));
							barHeightStatsProp.Value = barHeightStatsProp.Options["FREQUENCY"];
						}
					}
				}

				// The category-axis label shows the chosen bar variable's name when the selected
				// option carries a Variable.
				PropertyOptionList categoryVarProp = this.Model.GetPropertyOptionList("Properties_BarsVar_Wiz");

				Variable categoryVariable;
				if (categoryVarProp != null && categoryVarProp.SelectedIndex >= 0)
				{
					categoryVariable = categoryVarProp.Options[categoryVarProp.SelectedIndex].RelatedObject as Variable;
					if (categoryVariable != null)
					{
						this.SAPanelExampleBarLayoutGARRETRAGraph.UpdateCategoryAxisLabel(categoryVariable.DisplayString);
					}
				}

				// The multiple-charts image, bar colour and scheme are refreshed last. Then
				// SetHoldDisplay(false) ends the hold opened by SetHoldDisplay(true) at the top.
				EnableChartByVarGarretraCheckBox_PropertyUpdated(null, null);
				BarColorGarretraColorPicker_PropertyUpdated(null, null);
				UpdateScheme();
				((ChartExample)this.SAPanelExampleBarLayoutGARRETRAGraph).SetHoldDisplay(false);
			}
		}

		/// <summary>
		/// Picks the legend text first, then stores the selected mode. The subgroup flags are tried
		/// in the order category, group, depth, and the first one set wins. With none set, the
		/// stacking variable's name is used. An empty display name leaves the current legend text.
		/// </summary>
		private void ColorBarsByComboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			if (this.m_categoryAsSubgroup)
			{
				Variable legendVar;
				PropertyOptionList categoryVarProp = this.Model.GetPropertyOptionList("Properties_BarsVar_Wiz");
				if (categoryVarProp != null && categoryVarProp.SelectedIndex >= 0)
				{
					legendVar = categoryVarProp.Options[categoryVarProp.SelectedIndex].RelatedObject as Variable;
					if ((legendVar != null) && (legendVar.DisplayString.Length > 0))
					{
						this.SAPanelExampleBarLayoutGARRETRAGraph.SetLegendText(legendVar.DisplayString);
					}
				}
			}
			else if (this.m_groupAsSubgroup)
			{
				Variable legendVar;
				PropertyOptionList groupVarProp = this.Model.GetPropertyOptionList("Properties_GroupByVar_Wiz");
				if (groupVarProp != null && groupVarProp.SelectedIndex >= 0)
				{
					legendVar = groupVarProp.Options[groupVarProp.SelectedIndex].RelatedObject as Variable;
					if ((legendVar != null) && (legendVar.DisplayString.Length > 0))
					{
						this.SAPanelExampleBarLayoutGARRETRAGraph.SetLegendText(legendVar.DisplayString);
					}
				}
			}
			else if (this.m_depthAsSubgroup)
			{
				Variable legendVar;
				PropertyOptionList depthProp = this.Model.GetPropertyOptionList("Properties_DepthVar_Wiz");
				if (depthProp != null && depthProp.SelectedIndex >= 0)
				{
					legendVar = depthProp.Options[depthProp.SelectedIndex].RelatedObject as Variable;
					if ((legendVar != null) && (legendVar.DisplayString.Length > 0))
					{
						this.SAPanelExampleBarLayoutGARRETRAGraph.SetLegendText(legendVar.DisplayString);
					}
				}
			}
			else
			{
				// When no axis variable colours the bars, the legend text comes from the stacking
				// variable.
				PropertyOptionList stackVarProp = this.Model.GetPropertyOptionList("Properties_StackByVar_Wiz");
				if (stackVarProp != null && stackVarProp.SelectedIndex >= 0)
				{
					Variable legendVar = stackVarProp.Options[stackVarProp.SelectedIndex].RelatedObject as Variable;
					if ((legendVar != null) && (legendVar.DisplayString.Length > 0))
					{
						this.SAPanelExampleBarLayoutGARRETRAGraph.SetLegendText(legendVar.DisplayString);
					}
				}
			}

			// Both properties must exist before anything is written. Otherwise the method returns
			// after the legend-text step without saving the mode.
			PropertyBool legendPropertyBool = this.Model.GetPropertyBool("PropShowLegend");
			if (legendPropertyBool == null)
				return;

			PropertyOptionList colorBarsByProp = this.Model.GetPropertyOptionList("Properties_ColorBarsBy_Wiz");
			if (colorBarsByProp == null)
				return;

			// The selection is matched by its translated text. Each mode sets the colour-by
			// option, the preview's StyleBy and PropShowLegend: all-same uses COLUMN and turns the
			// legend off; bar category uses ROW; group uses SERIES; stacking and depth both use
			// SUBGROUP. Every mode except all-same turns the legend on.
			if (ColorBarsByComboBox.SelectedItem.ToString() == TaskTranslate.GetString("PropColorBarsBy_Wiz.ALLBARSTHESAME"))
			{
				colorBarsByProp.Value = colorBarsByProp.Options["ALLBARSTHESAME"];
				this.SAPanelExampleBarLayoutGARRETRAGraph.StyleBy = ChartExample.EColorByType.COLUMN;
				legendPropertyBool.Value = false;
			}
			else if (ColorBarsByComboBox.SelectedItem.ToString() == TaskTranslate.GetString("PropColorBarsBy_Wiz.BARCATEGORY"))
			{
				colorBarsByProp.Value = colorBarsByProp.Options["BARCATEGORY"];
				this.SAPanelExampleBarLayoutGARRETRAGraph.StyleBy = ChartExample.EColorByType.ROW;
				legendPropertyBool.Value = true;
			}
			else if (ColorBarsByComboBox.SelectedItem.ToString() == TaskTranslate.GetString("PropColorBarsBy_Wiz.GROUPVARIABLE"))
			{
				colorBarsByProp.Value = colorBarsByProp.Options["GROUPVARIABLE"];
				this.SAPanelExampleBarLayoutGARRETRAGraph.StyleBy = ChartExample.EColorByType.SERIES;
				legendPropertyBool.Value = true;
			}
			else if (ColorBarsByComboBox.SelectedItem.ToString() == TaskTranslate.GetString("PropColorBarsBy_Wiz.STACKINGVARIABLE"))
			{
				colorBarsByProp.Value = colorBarsByProp.Options["STACKINGVARIABLE"];
				this.SAPanelExampleBarLayoutGARRETRAGraph.StyleBy = ChartExample.EColorByType.SUBGROUP;
				legendPropertyBool.Value = true;
			}
			else if (ColorBarsByComboBox.SelectedItem.ToString() == TaskTranslate.GetString("PropColorBarsBy_Wiz.DEPTHVARIABLE"))
			{
				colorBarsByProp.Value = colorBarsByProp.Options["DEPTHVARIABLE"];
				this.SAPanelExampleBarLayoutGARRETRAGraph.StyleBy = ChartExample.EColorByType.SUBGROUP;
				legendPropertyBool.Value = true;
			}
		}

		/// <summary>
		/// Any scheme change redraws the preview's scheme from PropBarScheme.
		/// </summary>
		private void ColorSchemeGarretraComboBox_PropertyUpdated(object sender, PropertyUpdatedEventArgs e)
		{
			UpdateScheme();
		}

		/// <summary>
		/// The preview's data labels, the statistic combo box's enabled state and PropBarShowStats
		/// all follow PropBarAdditionalStats.
		/// </summary>
		private void ShowDataLabelsGarretraCheckBox_PropertyUpdated(object sender, PropertyUpdatedEventArgs e)
		{
			PropertyBool boolProp = this.Model.GetPropertyBool("PropBarAdditionalStats");
			if (boolProp != null)
			{
				((ChartExample)this.SAPanelExampleBarLayoutGARRETRAGraph).ShowDataLabels(boolProp.Value);
				DataLabelsComboBox.Enabled = boolProp.Value;

				PropertyBool barShowStatsProp = this.Model.GetPropertyBool("PropBarShowStats");
				if (barShowStatsProp != null)
				{
					barShowStatsProp.Value = boolProp.Value;
				}
			}
		}

		/// <summary>
		/// The preview shows reference lines only while PropHorizontalSpecifyLineRef is true.
		/// </summary>
		private void ShowReferenceLinesGarretraCheckBox_PropertyUpdated(object sender, PropertyUpdatedEventArgs e)
		{
			PropertyBool lineProp = this.Model.GetPropertyBool("PropHorizontalSpecifyLineRef");
			if (lineProp != null)
			{
				this.SAPanelExampleBarLayoutGARRETRAGraph.ShowReferenceLines(lineProp.Value);
			}
		}

		//When the bar category, group variable or depth variable colors the bars and the
		//legend is shown, hide that axis' values and label because the legend shows them.
		private void CheckValuesDisplayed()
		{
			// The three checks run independently. An axis is hidden only when its variable colours
			// the bars and the legend is checked, and that case sets its subgroup flag to true.
			// Otherwise that axis's values and label are shown again.
			if (ColorBarsByComboBox.SelectedItem.ToString() == TaskTranslate.GetString("PropColorBarsBy_Wiz.BARCATEGORY") &&
				this.ShowLegendCheckBox.Checked)
			{
				this.SAPanelExampleBarLayoutGARRETRAGraph.ShowCategoryAxisValues(false);
				this.SAPanelExampleBarLayoutGARRETRAGraph.ShowCategoryAxisLabel(false);
				this.m_categoryAsSubgroup = true;
			}
			else
			{
				this.SAPanelExampleBarLayoutGARRETRAGraph.ShowCategoryAxisValues(true);
				this.SAPanelExampleBarLayoutGARRETRAGraph.ShowCategoryAxisLabel(true);
			}
			if (ColorBarsByComboBox.SelectedItem.ToString() == TaskTranslate.GetString("PropColorBarsBy_Wiz.GROUPVARIABLE") &&
				this.ShowLegendCheckBox.Checked)
			{
				this.SAPanelExampleBarLayoutGARRETRAGraph.ShowGroupByAxisValues(false);
                this.SAPanelExampleBarLayoutGARRETRAGraph.ShowGroupByAxisLabel(false);
				this.m_groupAsSubgroup = true;
			}
			else
			{
				this.SAPanelExampleBarLayoutGARRETRAGraph.ShowGroupByAxisValues(true);
				this.SAPanelExampleBarLayoutGARRETRAGraph.ShowGroupByAxisLabel(true);
			}
			if (ColorBarsByComboBox.SelectedItem.ToString() == TaskTranslate.GetString("PropColorBarsBy_Wiz.DEPTHVARIABLE") &&
				this.ShowLegendCheckBox.Checked)
			{
				this.SAPanelExampleBarLayoutGARRETRAGraph.ShowSeriesAxisValues(false);
                this.SAPanelExampleBarLayoutGARRETRAGraph.ShowSeriesAxisLabel(false);
				this.m_depthAsSubgroup = true;
			}
			else
			{
				this.SAPanelExampleBarLayoutGARRETRAGraph.ShowSeriesAxisValues(true);
				this.SAPanelExampleBarLayoutGARRETRAGraph.ShowSeriesAxisLabel(true);
			}
		}

		private void UpdateScheme()
		{
			// Turns the option stored in PropBarScheme into the enum, then applies it to the
			// preview together with the model.
			ChartScheme.EChartScheme currentBarScheme = IdentifyScheme("PropBarScheme");
			((ChartExample)this.SAPanelExampleBarLayoutGARRETRAGraph).SetScheme(currentBarScheme, this.Model);
		}

		private void EnableChartByVarGarretraCheckBox_PropertyUpdated(object sender, PropertyUpdatedEventArgs e)
		{
			// Only the multiple-charts picture's visibility follows
			// Properties_EnableChartByVar_Wiz. A missing property leaves the picture as it is.
			PropertyBool groupByVarCheck = this.Model.GetPropertyBool("Properties_EnableChartByVar_Wiz");
			if (groupByVarCheck != null)
			{
				if (!groupByVarCheck.Value)
				{
					this.MultipleChartsPictureBox.Visible = false;
				}
				else
				{
					this.MultipleChartsPictureBox.Visible = true;
				}
			}
		}

		/// <summary>
		/// Compares the list's current option with each named option in turn, and the first match
		/// picks the enum. The four names with a numeric prefix map to members ending in 91;
		/// GRAYSCALE there pairs with GREYSCALE91. A null or empty name, a property that is not an
		/// option list, or no match all return DEFAULT.
		/// </summary>
		private ChartScheme.EChartScheme IdentifyScheme(string optionsListName)
		{
			// This isn't the most effecient way to handle
			// this task.  We felt it was the easiest for the 
			// average developer to read.
			ChartScheme.EChartScheme scheme = ChartScheme.EChartScheme.DEFAULT;

			if (optionsListName != null && optionsListName.Length > 0)
			{
				PropertyOptionList tempList = this.Model.State.Properties[optionsListName] as PropertyOptionList;
				if (tempList != null)
				{
					if (tempList.Value == tempList.Options["DEFAULT"])
						scheme = ChartScheme.EChartScheme.DEFAULT;
					else if (tempList.Value == tempList.Options["SPRING"])
						scheme = ChartScheme.EChartScheme.SPRING;
					else if (tempList.Value == tempList.Options["FALL"])
						scheme = ChartScheme.EChartScheme.FALL;
					else if (tempList.Value == tempList.Options["SOUTHWEST"])
						scheme = ChartScheme.EChartScheme.SOUTHWEST;
					else if (tempList.Value == tempList.Options["BEACH"])
						scheme = ChartScheme.EChartScheme.BEACH;
					else if (tempList.Value == tempList.Options["MIAMI99"])
						scheme = ChartScheme.EChartScheme.MIAMI99;
					else if (tempList.Value == tempList.Options["BRIGHT"])
						scheme = ChartScheme.EChartScheme.BRIGHT;
					else if (tempList.Value == tempList.Options["GREYSCALE"])
						scheme = ChartScheme.EChartScheme.GREYSCALE;
					else if (tempList.Value == tempList.Options["COMMERCE"])
						scheme = ChartScheme.EChartScheme.COMMERCE;
					else if (tempList.Value == tempList.Options["FINANCE"])
						scheme = ChartScheme.EChartScheme.FINANCE;
					else if (tempList.Value == tempList.Options["INDUSTRY"])
						scheme = ChartScheme.EChartScheme.INDUSTRY;
					else if (tempList.Value == tempList.Options["INTERNATIONAL"])
						scheme = ChartScheme.EChartScheme.INTERNATIONAL;
					else if (tempList.Value == tempList.Options["BRICK"])
						scheme = ChartScheme.EChartScheme.BRICK;
					else if (tempList.Value == tempList.Options["GRANITE"])
						scheme = ChartScheme.EChartScheme.GRANITE;
					else if (tempList.Value == tempList.Options["MEDICAL"])
						scheme = ChartScheme.EChartScheme.MEDICAL;
					else if (tempList.Value == tempList.Options["LEATHER"])
						scheme = ChartScheme.EChartScheme.LEATHER;
					else if (tempList.Value == tempList.Options["COFFEE"])
						scheme = ChartScheme.EChartScheme.COFFEE;
					else if (tempList.Value == tempList.Options["BRICKSM"])
						scheme = ChartScheme.EChartScheme.BRICKSM;
					else if (tempList.Value == tempList.Options["GRANITESM"])
						scheme = ChartScheme.EChartScheme.GRANITESM;
					else if (tempList.Value == tempList.Options["MEDICALSM"])
						scheme = ChartScheme.EChartScheme.MEDICALSM;
					else if (tempList.Value == tempList.Options["LEATHERSM"])
						scheme = ChartScheme.EChartScheme.LEATHERSM;
					else if (tempList.Value == tempList.Options["COFFEESM"])
						scheme = ChartScheme.EChartScheme.COFFEESM;
					else if (tempList.Value == tempList.Options["AUTUMN"])
						scheme = ChartScheme.EChartScheme.AUTUMN;
					else if (tempList.Value == tempList.Options["CARNIVAL"])
						scheme = ChartScheme.EChartScheme.CARNIVAL;
					else if (tempList.Value == tempList.Options["FESTIVAL"])
						scheme = ChartScheme.EChartScheme.FESTIVAL;
					else if (tempList.Value == tempList.Options["MAGELLAN"])
						scheme = ChartScheme.EChartScheme.MAGELLAN;
					else if (tempList.Value == tempList.Options["NEON"])
						scheme = ChartScheme.EChartScheme.NEON;
					else if (tempList.Value == tempList.Options["OCEAN"])
						scheme = ChartScheme.EChartScheme.OCEAN;
					else if (tempList.Value == tempList.Options["PASTEL"])
						scheme = ChartScheme.EChartScheme.PASTEL;
					else if (tempList.Value == tempList.Options["PICNIC"])
						scheme = ChartScheme.EChartScheme.PICNIC;
					else if (tempList.Value == tempList.Options["PINE"])
						scheme = ChartScheme.EChartScheme.PINE;
					else if (tempList.Value == tempList.Options["SEASIDE"])
						scheme = ChartScheme.EChartScheme.SEASIDE;
					else if (tempList.Value == tempList.Options["TERRA"])
						scheme = ChartScheme.EChartScheme.TERRA;
					else if (tempList.Value == tempList.Options["WHEAT"])
						scheme = ChartScheme.EChartScheme.WHEAT;
					else if (tempList.Value == tempList.Options["WOODLAND"])
						scheme = ChartScheme.EChartScheme.WOODLAND;
					else if (tempList.Value == tempList.Options["9.1BRIGHT"])
						scheme = ChartScheme.EChartScheme.BRIGHT91;
					else if (tempList.Value == tempList.Options["9.1COMMERCE"])
						scheme = ChartScheme.EChartScheme.COMMERCE91;
					else if (tempList.Value == tempList.Options["9.1GRAYSCALE"])
						scheme = ChartScheme.EChartScheme.GREYSCALE91;
					else if (tempList.Value == tempList.Options["9.1INDUSTRY"])
						scheme = ChartScheme.EChartScheme.INDUSTRY91;
				}
			}

			return scheme;
		}

		private void BarColorGarretraColorPicker_PropertyUpdated(object sender, PropertyUpdatedEventArgs e)
		{
			// A non-empty colour string from the property goes straight to the preview. A missing
			// property or empty text falls back to m_DefaultBarColor.
			PropertyColor barColorProp = this.Model.GetPropertyColor("PropBarColor");

			if (barColorProp != null && barColorProp.ToString() != "")
			{
				this.SAPanelExampleBarLayoutGARRETRAGraph.BarColor = barColorProp.ToString();
			}
			else
			{
				this.SAPanelExampleBarLayoutGARRETRAGraph.BarColor = m_DefaultBarColor;
			}
		}

		private void Chart3DCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Writes the inverse of the check box to PropBar2D and to the preview, so a checked 3D
			// box means Is2D is false. Without the property, nothing changes.
			PropertyBool boolProp = this.Model.GetPropertyBool("PropBar2D");
			if (boolProp == null)
				return;

			boolProp.Value = !this.Chart3DCheckBox.Checked;
			((ChartExample)this.SAPanelExampleBarLayoutGARRETRAGraph).Is2D = boolProp.Value;
		}

		private void ShowLegendCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// The property write is skipped if PropShowLegend is missing, but the position combo
			// box and the preview still follow the check box.
			PropertyBool boolProp = this.Model.GetPropertyBool("PropShowLegend");
			if (boolProp != null)
			{
				boolProp.Value = ShowLegendCheckBox.Checked;
			}

			if (ShowLegendCheckBox.Checked == true)
			{
				LegendComboBox.Enabled = true;
			}
			else
			{
				LegendComboBox.Enabled = false;
			}

			// Same legend-text choice as ColorBarsByComboBox_SelectionChangeCommitted: category,
			// then group, then depth, then the stacking variable. An empty display name leaves the
			// current text.
			if (m_categoryAsSubgroup)
			{
				PropertyOptionList categoryVarProp = this.Model.GetPropertyOptionList("Properties_BarsVar_Wiz");

				Variable legendVar;
				if (categoryVarProp != null && categoryVarProp.SelectedIndex >= 0)
				{
					legendVar = categoryVarProp.Options[categoryVarProp.SelectedIndex].RelatedObject as Variable;
					if ((legendVar != null) && (legendVar.DisplayString.Length > 0))
					{
						this.SAPanelExampleBarLayoutGARRETRAGraph.SetLegendText(legendVar.DisplayString);
					}
				}
			}
			else if (m_groupAsSubgroup)
			{
				PropertyOptionList groupVarProp = this.Model.GetPropertyOptionList("Properties_GroupByVar_Wiz");
				if (groupVarProp != null && groupVarProp.SelectedIndex >= 0)
				{
					Variable legendVar = groupVarProp.Options[groupVarProp.SelectedIndex].RelatedObject as Variable;
					if ((legendVar != null) && (legendVar.DisplayString.Length > 0))
					{
						this.SAPanelExampleBarLayoutGARRETRAGraph.SetLegendText(legendVar.DisplayString);
					}
				}
			}
			else if (m_depthAsSubgroup)
			{
				PropertyOptionList depthVarProp = this.Model.GetPropertyOptionList("Properties_DepthVar_Wiz");
				if (depthVarProp != null && depthVarProp.SelectedIndex >= 0)
				{
					Variable legendVar = depthVarProp.Options[depthVarProp.SelectedIndex].RelatedObject as Variable;
					if ((legendVar != null) && (legendVar.DisplayString.Length > 0))
					{
						this.SAPanelExampleBarLayoutGARRETRAGraph.SetLegendText(legendVar.DisplayString);
					}
				}
			}
			else
			{
				PropertyOptionList stackByProp = this.Model.GetPropertyOptionList("Properties_StackByVar_Wiz");

				if (stackByProp != null && stackByProp.SelectedIndex >= 0)
				{
					Variable legendVar = stackByProp.Options[stackByProp.SelectedIndex].RelatedObject as Variable;
					if ((legendVar != null) && (legendVar.DisplayString.Length > 0))
					{
						this.SAPanelExampleBarLayoutGARRETRAGraph.SetLegendText(legendVar.DisplayString);
					}
				}					
			}
			// Preview legend visibility follows the check box, after the legend text above has
			// been set.
			this.SAPanelExampleBarLayoutGARRETRAGraph.ShowLegend(this.ShowLegendCheckBox.Checked);
		}

		private void LegendComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Combo entries map to every second PropPosition option: index 0 to option 0 (North),
			// 1 to 2 (East), 2 to 4 (South), 3 to 6 (West). Any other index, such as -1 with
			// nothing selected, stores option 2 and shows East.
			if (this.Model != null)
			{
				PropertyGroup legendPropertyGroup = this.Model.State.Properties.GetPropertyGroup("PropLegendGroup");
				if (legendPropertyGroup != null)
				{
					PropertyOptionList optionList = legendPropertyGroup.GetPropertyOptionList("PropPosition");
					if (optionList != null)
					{
						switch (LegendComboBox.SelectedIndex)
						{
							case 0:
								optionList.Value = optionList.Options[0];
								((ChartExample)this.SAPanelExampleBarLayoutGARRETRAGraph).SetLegendPosition("North");
								break;
							case 1:
								optionList.Value = optionList.Options[2];
								((ChartExample)this.SAPanelExampleBarLayoutGARRETRAGraph).SetLegendPosition("East");
								break;
							case 2:
								optionList.Value = optionList.Options[4];
								((ChartExample)this.SAPanelExampleBarLayoutGARRETRAGraph).SetLegendPosition("South");
								break;
							case 3:
								optionList.Value = optionList.Options[6];
								((ChartExample)this.SAPanelExampleBarLayoutGARRETRAGraph).SetLegendPosition("West");
								break;
							default:
								optionList.Value = optionList.Options[2];
								((ChartExample)this.SAPanelExampleBarLayoutGARRETRAGraph).SetLegendPosition("East");
								break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Inverse of the map above: property index 0, 2, 4 or 6 selects combo entry 0 to 3. Any
		/// other index selects entry 2. If that changes the selection, the SelectedIndexChanged
		/// handler writes option 4 back. Example: property index 3 becomes entry 2, which stores
		/// option 4.
		/// </summary>
		private void LegendComboBox_SetValueFromProperty()
		{
			if (this.Model != null)
			{
				PropertyGroup legendPropertyGroup = this.Model.State.Properties.GetPropertyGroup("PropLegendGroup");
				if (legendPropertyGroup != null)
				{
					PropertyOptionList optionList = legendPropertyGroup.GetPropertyOptionList("PropPosition");
					if (optionList != null)
					{
						switch (optionList.SelectedIndex)
						{
							case 0:
								LegendComboBox.SelectedIndex = 0;
								break;
							case 2:
								LegendComboBox.SelectedIndex = 1;
								break;
							case 4:
								LegendComboBox.SelectedIndex = 2;
								break;
							case 6:
								LegendComboBox.SelectedIndex = 3;
								break;
							default:
								LegendComboBox.SelectedIndex = 2;
								break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Enables/Disables Major and Minor Tick Marks. We only have 
		/// One checkbox, but there are 6 applicable properties.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ShowTickMarksCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// One check box drives six properties: major and minor ticks on the horizontal,
			// vertical and depth axes. Each is written only if it exists, and the preview follows
			// the check box even when none exist.
			bool isEnabled = this.ShowTickMarksCheckBox.Checked;

			PropertyBool currentPropertyBool = this.Model.GetPropertyBool("PropHorizontalMajorTicks");
			if (currentPropertyBool != null)
			{
				currentPropertyBool.Value = isEnabled;
			}

			currentPropertyBool = this.Model.GetPropertyBool("PropHorizontalMinorTicks");
			if (currentPropertyBool != null)
			{
				currentPropertyBool.Value = isEnabled;
			}

			currentPropertyBool = this.Model.GetPropertyBool("PropVerticalMajorTicks");
			if (currentPropertyBool != null)
			{
				currentPropertyBool.Value = isEnabled;
			}

			currentPropertyBool = this.Model.GetPropertyBool("PropVerticalMinorTicks");
			if (currentPropertyBool != null)
			{
				currentPropertyBool.Value = isEnabled;
			}

			currentPropertyBool = this.Model.GetPropertyBool("PropDepthMajorTicks");
			if (currentPropertyBool != null)
			{
				currentPropertyBool.Value = isEnabled;
			}

			currentPropertyBool = this.Model.GetPropertyBool("PropDepthMinorTicks");
			if (currentPropertyBool != null)
			{
				currentPropertyBool.Value = isEnabled;
			}

			this.SAPanelExampleBarLayoutGARRETRAGraph.ShowTickMarks(isEnabled);
		}

		private void DataLabelsComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{	
			if (this.Model == null)
				return;

			PropertyOptionList addStatsProp = this.Model.GetPropertyOptionList("PropAddStats");

			if (addStatsProp != null)
			{
				// The entry count shows which list BeforeDisplay loaded. With six entries, index i
				// maps straight to option i. With four, index i maps to option i+2, skipping the
				// two SUM-based statistics; for example, index 1 selects option 3.
				if (DataLabelsComboBox.Items.Count == 6)
				{
					if (DataLabelsComboBox.SelectedIndex <= addStatsProp.Options.Count)
					{
						addStatsProp.SelectedIndex = DataLabelsComboBox.SelectedIndex;
					}
				}
				else if (DataLabelsComboBox.Items.Count == 4)
				{
					if ((DataLabelsComboBox.SelectedIndex + 2) <= addStatsProp.Options.Count)
					{
						addStatsProp.SelectedIndex = DataLabelsComboBox.SelectedIndex + 2;
					}
				}
				// The preview's label statistic follows the property's resulting index, not the
				// combo box, so a write that was skipped shows the option already stored. Indexes
				// outside 0 to 5 give Default.
				switch (addStatsProp.SelectedIndex)
				{
					case 0: //Sum
						this.SAPanelExampleBarLayoutGARRETRAGraph.LabelStatistic = "Sum";
						break;
					case 1: //Mean
						this.SAPanelExampleBarLayoutGARRETRAGraph.LabelStatistic = "Mean";
						break;
					case 2: //Frequency
						this.SAPanelExampleBarLayoutGARRETRAGraph.LabelStatistic = "Frequency";
						break;
					case 3: //Cumulative Frequency
						this.SAPanelExampleBarLayoutGARRETRAGraph.LabelStatistic = "CumulativeFrequency";
						break;
					case 4: //Percentage
						this.SAPanelExampleBarLayoutGARRETRAGraph.LabelStatistic = "Percentage";
						break;
					case 5: //Cumulative Percentage
						this.SAPanelExampleBarLayoutGARRETRAGraph.LabelStatistic = "CumulativePercentage";
						break;
					default: //Default
						this.SAPanelExampleBarLayoutGARRETRAGraph.LabelStatistic = "Default";
						break;
				}
				// Bar colour is reapplied to the preview from PropBarColor after the label
				// statistic changes.
				BarColorGarretraColorPicker_PropertyUpdated(null, null);
			}
		}
	}
}
