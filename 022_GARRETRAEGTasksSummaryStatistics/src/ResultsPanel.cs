/*
 * Builds the results page of the summary statistics task and ties its controls to the task's
 * stored settings. The constructor lays out the controls from resources. UpdateControlProperties
 * then binds each control to a property in Model.State: IDMIN, outds, show, ways and specifyWays,
 * plus the output data set "out". When the specify-ways edit box is validated, the model checks
 * that text and the user sees an error if it is rejected. Model.State is the shared state between
 * the controls and the model.
 */
using GARRETRA.SharedUI.Controls;
using System;
using System.Windows.Forms;
using GARRETRA.EG.Utilities;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.SummaryStatistics
{
	/// <summary>
	/// 
	/// This Panel allows the user to specify what statistics are reported in the results
	/// of the task.  The user can also specify which IDMIN statistic is reported if both
	/// min and max are requested.
	/// 
	/// </summary>
    public class ResultsPanel : TaskPanel
    {
        private GARRETRAComboBox garretraComboBox1;
        private GARRETRALabel garretraLabel1;
        private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector garretraDatasetSel1;
        private GARRETRALabel garretraLabel2;
        private GARRETRACheckBox cbShow;
        private GARRETRAComboBox comboWays;
        private GARRETRALabel labelSpecifyWays1;
        private GARRETRAStringEdit editSpecifyWays;
        private GARRETRALabel labelSpecifyWays2;
        private GARRETRACheckedGroupBox garretraCheckedGroupBox1;

		/// <summary>
		/// Never assigned in InitializeComponent, so it stays null unless something else adds
		/// components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region constructor
		/// <summary>
		/// Initialize the user interface components and base panel properties.
		/// </summary>
		public ResultsPanel()
		{
			// InitializeComponent sets Title from the resource file, so the translated title
			// assigned next replaces that value.
			InitializeComponent();

			// title for this panel
			Title = SummaryStatisticsModel._TaskTranslate.GetString("Title.Results");
		}
		#endregion constructor

		#region method OnDataBinding

		/// <summary>
		/// Needs Model, so binding happens here rather than in the constructor. Several controls
		/// share one property: the IDMIN combo and label, the ways combo and label, and three
		/// controls on specifyWays.
		/// </summary>
		protected override void UpdateControlProperties()
		{
			// set the control properties

            this.garretraComboBox1.Property = Model.State.Properties["IDMIN"];
            this.garretraLabel1.Property = Model.State.Properties["IDMIN"];
 
            // The dataset selector sits inside this group box, so the outds property and the "out"
            // data set drive the same area.
            this.garretraCheckedGroupBox1.Property = Model.State.Properties["outds"];

            this.cbShow.Property = Model.State.Properties["show"];
            this.comboWays.Property = Model.State.Properties["ways"];
            this.garretraLabel2.Property = Model.State.Properties["ways"];
            this.labelSpecifyWays1.Property = Model.State.Properties["specifyWays"];
            this.labelSpecifyWays2.Property = Model.State.Properties["specifyWays"];
            this.editSpecifyWays.Property = Model.State.Properties["specifyWays"];
            this.editSpecifyWays.Validating += new System.ComponentModel.CancelEventHandler(this.editSpecifyWays_Validating);
            // Link the Out= data set control with the appropriate data set
         
            this.garretraDatasetSel1.Dataset = Model.State.OutputData["out"];
		}

		#endregion method OnDataBinding





		#region method Dispose

		protected override void Dispose( bool disposing )
		{
		    // With components null, only the base class disposal runs.
		    if (disposing && components != null)
		    {
		        components.Dispose();
		    }
		    base.Dispose( disposing );
		}

		#endregion method Dispose

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ResultsPanel));
            this.garretraComboBox1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
            this.garretraLabel1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.cbShow = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
            this.garretraDatasetSel1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector();
            this.comboWays = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
            this.garretraLabel2 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.labelSpecifyWays1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.editSpecifyWays = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAStringEdit();
            this.labelSpecifyWays2 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
            this.garretraCheckedGroupBox1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
            this.garretraCheckedGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // garretraComboBox1
            // 
            this.garretraComboBox1.AccessibleDescription = resources.GetString("garretraComboBox1.AccessibleDescription");
            this.garretraComboBox1.AccessibleName = resources.GetString("garretraComboBox1.AccessibleName");
            this.garretraComboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraComboBox1.Anchor")));
            this.garretraComboBox1.AutoScroll = ((bool)(resources.GetObject("garretraComboBox1.AutoScroll")));
            this.garretraComboBox1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraComboBox1.AutoScrollMargin")));
            this.garretraComboBox1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraComboBox1.AutoScrollMinSize")));
            this.garretraComboBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraComboBox1.BackgroundImage")));
            this.garretraComboBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraComboBox1.Dock")));
            this.garretraComboBox1.Enabled = ((bool)(resources.GetObject("garretraComboBox1.Enabled")));
            this.garretraComboBox1.Font = ((System.Drawing.Font)(resources.GetObject("garretraComboBox1.Font")));
            this.garretraComboBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraComboBox1.ImeMode")));
            this.garretraComboBox1.Location = ((System.Drawing.Point)(resources.GetObject("garretraComboBox1.Location")));
            this.garretraComboBox1.Name = "garretraComboBox1";
            this.garretraComboBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraComboBox1.RightToLeft")));
            this.garretraComboBox1.Size = ((System.Drawing.Size)(resources.GetObject("garretraComboBox1.Size")));
            this.garretraComboBox1.TabIndex = ((int)(resources.GetObject("garretraComboBox1.TabIndex")));
            this.garretraComboBox1.Text = resources.GetString("garretraComboBox1.Text");
            this.garretraComboBox1.Visible = ((bool)(resources.GetObject("garretraComboBox1.Visible")));
            // 
            // garretraLabel1
            // 
            this.garretraLabel1.AccessibleDescription = resources.GetString("garretraLabel1.AccessibleDescription");
            this.garretraLabel1.AccessibleName = resources.GetString("garretraLabel1.AccessibleName");
            this.garretraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraLabel1.Anchor")));
            this.garretraLabel1.AutoScroll = ((bool)(resources.GetObject("garretraLabel1.AutoScroll")));
            this.garretraLabel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraLabel1.AutoScrollMargin")));
            this.garretraLabel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraLabel1.AutoScrollMinSize")));
            this.garretraLabel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraLabel1.BackgroundImage")));
            this.garretraLabel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraLabel1.Dock")));
            this.garretraLabel1.Enabled = ((bool)(resources.GetObject("garretraLabel1.Enabled")));
            this.garretraLabel1.Font = ((System.Drawing.Font)(resources.GetObject("garretraLabel1.Font")));
            this.garretraLabel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraLabel1.ImeMode")));
            this.garretraLabel1.Location = ((System.Drawing.Point)(resources.GetObject("garretraLabel1.Location")));
            this.garretraLabel1.Name = "garretraLabel1";
            this.garretraLabel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraLabel1.RightToLeft")));
            this.garretraLabel1.Size = ((System.Drawing.Size)(resources.GetObject("garretraLabel1.Size")));
            this.garretraLabel1.TabIndex = ((int)(resources.GetObject("garretraLabel1.TabIndex")));
            this.garretraLabel1.TabStop = false;
            this.garretraLabel1.Text = resources.GetString("garretraLabel1.Text");
            this.garretraLabel1.Visible = ((bool)(resources.GetObject("garretraLabel1.Visible")));
            // 
            // cbShow
            // 
            this.cbShow.AccessibleDescription = resources.GetString("cbShow.AccessibleDescription");
            this.cbShow.AccessibleName = resources.GetString("cbShow.AccessibleName");
            this.cbShow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbShow.Anchor")));
            this.cbShow.AutoScroll = ((bool)(resources.GetObject("cbShow.AutoScroll")));
            this.cbShow.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("cbShow.AutoScrollMargin")));
            this.cbShow.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("cbShow.AutoScrollMinSize")));
            this.cbShow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbShow.BackgroundImage")));
            this.cbShow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbShow.Dock")));
            this.cbShow.Enabled = ((bool)(resources.GetObject("cbShow.Enabled")));
            this.cbShow.Font = ((System.Drawing.Font)(resources.GetObject("cbShow.Font")));
            this.cbShow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbShow.ImeMode")));
            this.cbShow.Location = ((System.Drawing.Point)(resources.GetObject("cbShow.Location")));
            this.cbShow.Name = "cbShow";
            this.cbShow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbShow.RightToLeft")));
            this.cbShow.Size = ((System.Drawing.Size)(resources.GetObject("cbShow.Size")));
            this.cbShow.TabIndex = ((int)(resources.GetObject("cbShow.TabIndex")));
            this.cbShow.Text = resources.GetString("cbShow.Text");
            this.cbShow.Visible = ((bool)(resources.GetObject("cbShow.Visible")));
            // 
            // garretraDatasetSel1
            // 
            this.garretraDatasetSel1.AccessibleDescription = resources.GetString("garretraDatasetSel1.AccessibleDescription");
            this.garretraDatasetSel1.AccessibleName = resources.GetString("garretraDatasetSel1.AccessibleName");
            this.garretraDatasetSel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraDatasetSel1.Anchor")));
            this.garretraDatasetSel1.AutoScroll = ((bool)(resources.GetObject("garretraDatasetSel1.AutoScroll")));
            this.garretraDatasetSel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraDatasetSel1.AutoScrollMargin")));
            this.garretraDatasetSel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraDatasetSel1.AutoScrollMinSize")));
            this.garretraDatasetSel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraDatasetSel1.BackgroundImage")));
            this.garretraDatasetSel1.BrowseButtonText = resources.GetString("garretraDatasetSel1.BrowseButtonText");
            this.garretraDatasetSel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraDatasetSel1.Dock")));
            this.garretraDatasetSel1.Enabled = ((bool)(resources.GetObject("garretraDatasetSel1.Enabled")));
            this.garretraDatasetSel1.Font = ((System.Drawing.Font)(resources.GetObject("garretraDatasetSel1.Font")));
            this.garretraDatasetSel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraDatasetSel1.ImeMode")));
            this.garretraDatasetSel1.Location = ((System.Drawing.Point)(resources.GetObject("garretraDatasetSel1.Location")));
            this.garretraDatasetSel1.Name = "garretraDatasetSel1";
            this.garretraDatasetSel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraDatasetSel1.RightToLeft")));
            this.garretraDatasetSel1.Size = ((System.Drawing.Size)(resources.GetObject("garretraDatasetSel1.Size")));
            this.garretraDatasetSel1.TabIndex = ((int)(resources.GetObject("garretraDatasetSel1.TabIndex")));
            this.garretraDatasetSel1.Visible = ((bool)(resources.GetObject("garretraDatasetSel1.Visible")));
            // 
            // comboWays
            // 
            this.comboWays.AccessibleDescription = resources.GetString("comboWays.AccessibleDescription");
            this.comboWays.AccessibleName = resources.GetString("comboWays.AccessibleName");
            this.comboWays.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboWays.Anchor")));
            this.comboWays.AutoScroll = ((bool)(resources.GetObject("comboWays.AutoScroll")));
            this.comboWays.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("comboWays.AutoScrollMargin")));
            this.comboWays.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("comboWays.AutoScrollMinSize")));
            this.comboWays.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboWays.BackgroundImage")));
            this.comboWays.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboWays.Dock")));
            this.comboWays.Enabled = ((bool)(resources.GetObject("comboWays.Enabled")));
            this.comboWays.Font = ((System.Drawing.Font)(resources.GetObject("comboWays.Font")));
            this.comboWays.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboWays.ImeMode")));
            this.comboWays.Location = ((System.Drawing.Point)(resources.GetObject("comboWays.Location")));
            this.comboWays.Name = "comboWays";
            this.comboWays.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboWays.RightToLeft")));
            this.comboWays.Size = ((System.Drawing.Size)(resources.GetObject("comboWays.Size")));
            this.comboWays.TabIndex = ((int)(resources.GetObject("comboWays.TabIndex")));
            this.comboWays.Text = resources.GetString("comboWays.Text");
            this.comboWays.Visible = ((bool)(resources.GetObject("comboWays.Visible")));
            // 
            // garretraLabel2
            // 
            this.garretraLabel2.AccessibleDescription = resources.GetString("garretraLabel2.AccessibleDescription");
            this.garretraLabel2.AccessibleName = resources.GetString("garretraLabel2.AccessibleName");
            this.garretraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraLabel2.Anchor")));
            this.garretraLabel2.AutoScroll = ((bool)(resources.GetObject("garretraLabel2.AutoScroll")));
            this.garretraLabel2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraLabel2.AutoScrollMargin")));
            this.garretraLabel2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraLabel2.AutoScrollMinSize")));
            this.garretraLabel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraLabel2.BackgroundImage")));
            this.garretraLabel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraLabel2.Dock")));
            this.garretraLabel2.Enabled = ((bool)(resources.GetObject("garretraLabel2.Enabled")));
            this.garretraLabel2.Font = ((System.Drawing.Font)(resources.GetObject("garretraLabel2.Font")));
            this.garretraLabel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraLabel2.ImeMode")));
            this.garretraLabel2.Location = ((System.Drawing.Point)(resources.GetObject("garretraLabel2.Location")));
            this.garretraLabel2.Name = "garretraLabel2";
            this.garretraLabel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraLabel2.RightToLeft")));
            this.garretraLabel2.Size = ((System.Drawing.Size)(resources.GetObject("garretraLabel2.Size")));
            this.garretraLabel2.TabIndex = ((int)(resources.GetObject("garretraLabel2.TabIndex")));
            this.garretraLabel2.TabStop = false;
            this.garretraLabel2.Text = resources.GetString("garretraLabel2.Text");
            this.garretraLabel2.Visible = ((bool)(resources.GetObject("garretraLabel2.Visible")));
            // 
            // labelSpecifyWays1
            // 
            this.labelSpecifyWays1.AccessibleDescription = resources.GetString("labelSpecifyWays1.AccessibleDescription");
            this.labelSpecifyWays1.AccessibleName = resources.GetString("labelSpecifyWays1.AccessibleName");
            this.labelSpecifyWays1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelSpecifyWays1.Anchor")));
            this.labelSpecifyWays1.AutoScroll = ((bool)(resources.GetObject("labelSpecifyWays1.AutoScroll")));
            this.labelSpecifyWays1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("labelSpecifyWays1.AutoScrollMargin")));
            this.labelSpecifyWays1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("labelSpecifyWays1.AutoScrollMinSize")));
            this.labelSpecifyWays1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("labelSpecifyWays1.BackgroundImage")));
            this.labelSpecifyWays1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelSpecifyWays1.Dock")));
            this.labelSpecifyWays1.Enabled = ((bool)(resources.GetObject("labelSpecifyWays1.Enabled")));
            this.labelSpecifyWays1.Font = ((System.Drawing.Font)(resources.GetObject("labelSpecifyWays1.Font")));
            this.labelSpecifyWays1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelSpecifyWays1.ImeMode")));
            this.labelSpecifyWays1.Location = ((System.Drawing.Point)(resources.GetObject("labelSpecifyWays1.Location")));
            this.labelSpecifyWays1.Name = "labelSpecifyWays1";
            this.labelSpecifyWays1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelSpecifyWays1.RightToLeft")));
            this.labelSpecifyWays1.Size = ((System.Drawing.Size)(resources.GetObject("labelSpecifyWays1.Size")));
            this.labelSpecifyWays1.TabIndex = ((int)(resources.GetObject("labelSpecifyWays1.TabIndex")));
            this.labelSpecifyWays1.TabStop = false;
            this.labelSpecifyWays1.Text = resources.GetString("labelSpecifyWays1.Text");
            this.labelSpecifyWays1.Visible = ((bool)(resources.GetObject("labelSpecifyWays1.Visible")));
            // 
            // editSpecifyWays
            // 
            this.editSpecifyWays.AccessibleDescription = resources.GetString("editSpecifyWays.AccessibleDescription");
            this.editSpecifyWays.AccessibleName = resources.GetString("editSpecifyWays.AccessibleName");
            this.editSpecifyWays.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("editSpecifyWays.Anchor")));
            this.editSpecifyWays.AutoScroll = ((bool)(resources.GetObject("editSpecifyWays.AutoScroll")));
            this.editSpecifyWays.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("editSpecifyWays.AutoScrollMargin")));
            this.editSpecifyWays.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("editSpecifyWays.AutoScrollMinSize")));
            this.editSpecifyWays.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("editSpecifyWays.BackgroundImage")));
            this.editSpecifyWays.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("editSpecifyWays.Dock")));
            this.editSpecifyWays.Enabled = ((bool)(resources.GetObject("editSpecifyWays.Enabled")));
            this.editSpecifyWays.Font = ((System.Drawing.Font)(resources.GetObject("editSpecifyWays.Font")));
            this.editSpecifyWays.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("editSpecifyWays.ImeMode")));
            this.editSpecifyWays.Location = ((System.Drawing.Point)(resources.GetObject("editSpecifyWays.Location")));
            this.editSpecifyWays.Name = "editSpecifyWays";
            this.editSpecifyWays.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("editSpecifyWays.RightToLeft")));
            this.editSpecifyWays.Size = ((System.Drawing.Size)(resources.GetObject("editSpecifyWays.Size")));
            this.editSpecifyWays.TabIndex = ((int)(resources.GetObject("editSpecifyWays.TabIndex")));
            this.editSpecifyWays.Visible = ((bool)(resources.GetObject("editSpecifyWays.Visible")));
            // 
            // labelSpecifyWays2
            // 
            this.labelSpecifyWays2.AccessibleDescription = resources.GetString("labelSpecifyWays2.AccessibleDescription");
            this.labelSpecifyWays2.AccessibleName = resources.GetString("labelSpecifyWays2.AccessibleName");
            this.labelSpecifyWays2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelSpecifyWays2.Anchor")));
            this.labelSpecifyWays2.AutoScroll = ((bool)(resources.GetObject("labelSpecifyWays2.AutoScroll")));
            this.labelSpecifyWays2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("labelSpecifyWays2.AutoScrollMargin")));
            this.labelSpecifyWays2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("labelSpecifyWays2.AutoScrollMinSize")));
            this.labelSpecifyWays2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("labelSpecifyWays2.BackgroundImage")));
            this.labelSpecifyWays2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelSpecifyWays2.Dock")));
            this.labelSpecifyWays2.Enabled = ((bool)(resources.GetObject("labelSpecifyWays2.Enabled")));
            this.labelSpecifyWays2.Font = ((System.Drawing.Font)(resources.GetObject("labelSpecifyWays2.Font")));
            this.labelSpecifyWays2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelSpecifyWays2.ImeMode")));
            this.labelSpecifyWays2.Location = ((System.Drawing.Point)(resources.GetObject("labelSpecifyWays2.Location")));
            this.labelSpecifyWays2.Name = "labelSpecifyWays2";
            this.labelSpecifyWays2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelSpecifyWays2.RightToLeft")));
            this.labelSpecifyWays2.Size = ((System.Drawing.Size)(resources.GetObject("labelSpecifyWays2.Size")));
            this.labelSpecifyWays2.TabIndex = ((int)(resources.GetObject("labelSpecifyWays2.TabIndex")));
            this.labelSpecifyWays2.TabStop = false;
            this.labelSpecifyWays2.Text = resources.GetString("labelSpecifyWays2.Text");
            this.labelSpecifyWays2.UsePropertyText = false;
            this.labelSpecifyWays2.Visible = ((bool)(resources.GetObject("labelSpecifyWays2.Visible")));
            // 
            // garretraCheckedGroupBox1
            // 
            this.garretraCheckedGroupBox1.AccessibleDescription = resources.GetString("garretraCheckedGroupBox1.AccessibleDescription");
            this.garretraCheckedGroupBox1.AccessibleName = resources.GetString("garretraCheckedGroupBox1.AccessibleName");
            this.garretraCheckedGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckedGroupBox1.Anchor")));
            this.garretraCheckedGroupBox1.AutoEnableDisable = false;
            this.garretraCheckedGroupBox1.AutoScroll = ((bool)(resources.GetObject("garretraCheckedGroupBox1.AutoScroll")));
            this.garretraCheckedGroupBox1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckedGroupBox1.AutoScrollMargin")));
            this.garretraCheckedGroupBox1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckedGroupBox1.AutoScrollMinSize")));
            this.garretraCheckedGroupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckedGroupBox1.BackgroundImage")));
            this.garretraCheckedGroupBox1.Checked = true;
            this.garretraCheckedGroupBox1.Controls.Add(this.garretraDatasetSel1);
            this.garretraCheckedGroupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckedGroupBox1.Dock")));
            this.garretraCheckedGroupBox1.Enabled = ((bool)(resources.GetObject("garretraCheckedGroupBox1.Enabled")));
            this.garretraCheckedGroupBox1.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckedGroupBox1.Font")));
            this.garretraCheckedGroupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckedGroupBox1.ImeMode")));
            this.garretraCheckedGroupBox1.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckedGroupBox1.Location")));
            this.garretraCheckedGroupBox1.Name = "garretraCheckedGroupBox1";
            this.garretraCheckedGroupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckedGroupBox1.RightToLeft")));
            this.garretraCheckedGroupBox1.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckedGroupBox1.Size")));
            this.garretraCheckedGroupBox1.SubLabel = resources.GetString("garretraCheckedGroupBox1.SubLabel");
            this.garretraCheckedGroupBox1.TabIndex = ((int)(resources.GetObject("garretraCheckedGroupBox1.TabIndex")));
            this.garretraCheckedGroupBox1.Text = resources.GetString("garretraCheckedGroupBox1.Text");
            this.garretraCheckedGroupBox1.ThemesEnabled = true;
            this.garretraCheckedGroupBox1.Visible = ((bool)(resources.GetObject("garretraCheckedGroupBox1.Visible")));
            // 
            // ResultsPanel
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.garretraCheckedGroupBox1);
            this.Controls.Add(this.labelSpecifyWays2);
            this.Controls.Add(this.editSpecifyWays);
            this.Controls.Add(this.labelSpecifyWays1);
            this.Controls.Add(this.garretraLabel2);
            this.Controls.Add(this.comboWays);
            this.Controls.Add(this.cbShow);
            this.Controls.Add(this.garretraLabel1);
            this.Controls.Add(this.garretraComboBox1);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ResultsPanel";
            this.PageDescription = resources.GetString("$this.PageDescription");
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Title = resources.GetString("$this.Title");
            this.garretraCheckedGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion Windows Form Designer generated code


        private void editSpecifyWays_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SummaryStatisticsModel summaryModel = (SummaryStatisticsModel)this.Model;
            // Checks the value held in the state property, not the edit box's text directly.
            TaskStateObject o = (TaskStateObject)summaryModel.State.Properties["specifyWays"];
            // Only a message is shown; e.Cancel is never set, so focus can still leave the box.
            if (!summaryModel.ValidSpecifyWays(o.ValueAsString))
            {
                //bad format
                int i = summaryModel.State.Roles["RoleCLASS"].Variables.Count;
                string messageFormat = SummaryStatisticsModel._TaskTranslate.GetString("specifyWays.FormatError");
                // The count of RoleCLASS variables fills the format's placeholder; with 3 class
                // variables the message receives 3.
                string messageText = String.Format(messageFormat, i);
                string messageCaption = SummaryStatisticsModel._TaskTranslate.GetString("SpecifyWaysError.Caption");
                EGMessageBox.Show(messageText, messageCaption, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
	}
}
