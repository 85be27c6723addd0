/*
 * Builds a results-options panel with two check boxes and two checked group boxes, each group box
 * holding a dataset selector for one output table. InitializeComponent creates the controls and
 * loads their layout and text from the class's resources. UpdateControlProperties then binds each
 * control to a named property or output dataset of the model state.
 */
namespace GARRETRA.EG.Tasks.PrincipalComponents
{
    using GARRETRA.EG.Tasks.TaskSDK;
    using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class ResultsPanel : TaskPanel
    {
        private GARRETRADatasetSelector DataAndScoresTableDatasetSel;
        private GARRETRACheckBox StandardizePrinCompScoresCheckBox;
        private GARRETRACheckBox SuppressReportCheckBox;
        private GARRETRADatasetSelector StaticsTableDatasetSel;
        private GARRETRACheckedGroupBox CreateStaticsTableGarretraCheckedGroupBox;
        private GARRETRACheckedGroupBox CreateDataAndScoresTableGarretraCheckedGroupBox;
        private IContainer components = null;

        public ResultsPanel()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent because that method also sets Title from resources,
            // and this task string overwrites it.
            base.Title = base.TaskString("Title.Results");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ResourceManager manager = new ResourceManager(typeof(ResultsPanel));
            this.DataAndScoresTableDatasetSel = new GARRETRADatasetSelector();
            this.StandardizePrinCompScoresCheckBox = new GARRETRACheckBox();
            this.SuppressReportCheckBox = new GARRETRACheckBox();
            this.StaticsTableDatasetSel = new GARRETRADatasetSelector();
            this.CreateStaticsTableGarretraCheckedGroupBox = new GARRETRACheckedGroupBox();
            this.CreateDataAndScoresTableGarretraCheckedGroupBox = new GARRETRACheckedGroupBox();
            this.CreateStaticsTableGarretraCheckedGroupBox.SuspendLayout();
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.SuspendLayout();
            base.SuspendLayout();
            this.DataAndScoresTableDatasetSel.AccessibleDescription = manager.GetString("DataAndScoresTableDatasetSel.AccessibleDescription");
            this.DataAndScoresTableDatasetSel.AccessibleName = manager.GetString("DataAndScoresTableDatasetSel.AccessibleName");
            this.DataAndScoresTableDatasetSel.Anchor = (AnchorStyles) manager.GetObject("DataAndScoresTableDatasetSel.Anchor");
            this.DataAndScoresTableDatasetSel.AutoScroll = (bool) manager.GetObject("DataAndScoresTableDatasetSel.AutoScroll");
            this.DataAndScoresTableDatasetSel.AutoScrollMargin = (Size) manager.GetObject("DataAndScoresTableDatasetSel.AutoScrollMargin");
            this.DataAndScoresTableDatasetSel.AutoScrollMinSize = (Size) manager.GetObject("DataAndScoresTableDatasetSel.AutoScrollMinSize");
            this.DataAndScoresTableDatasetSel.BackgroundImage = (Image) manager.GetObject("DataAndScoresTableDatasetSel.BackgroundImage");
            this.DataAndScoresTableDatasetSel.BrowseButtonText = manager.GetString("DataAndScoresTableDatasetSel.BrowseButtonText");
            this.DataAndScoresTableDatasetSel.Dataset = null;
            this.DataAndScoresTableDatasetSel.Dock = (DockStyle) manager.GetObject("DataAndScoresTableDatasetSel.Dock");
            this.DataAndScoresTableDatasetSel.Enabled = (bool) manager.GetObject("DataAndScoresTableDatasetSel.Enabled");
            this.DataAndScoresTableDatasetSel.Font = (Font) manager.GetObject("DataAndScoresTableDatasetSel.Font");
            this.DataAndScoresTableDatasetSel.ImeMode = (ImeMode) manager.GetObject("DataAndScoresTableDatasetSel.ImeMode");
            this.DataAndScoresTableDatasetSel.Location = (Point) manager.GetObject("DataAndScoresTableDatasetSel.Location");
            this.DataAndScoresTableDatasetSel.Name = "DataAndScoresTableDatasetSel";
            this.DataAndScoresTableDatasetSel.RightToLeft = (RightToLeft) manager.GetObject("DataAndScoresTableDatasetSel.RightToLeft");
            this.DataAndScoresTableDatasetSel.Size = (Size) manager.GetObject("DataAndScoresTableDatasetSel.Size");
            this.DataAndScoresTableDatasetSel.TabIndex = (int) manager.GetObject("DataAndScoresTableDatasetSel.TabIndex");
            this.DataAndScoresTableDatasetSel.Visible = (bool) manager.GetObject("DataAndScoresTableDatasetSel.Visible");
            this.StandardizePrinCompScoresCheckBox.AccessibleDescription = manager.GetString("StandardizePrinCompScoresCheckBox.AccessibleDescription");
            this.StandardizePrinCompScoresCheckBox.AccessibleName = manager.GetString("StandardizePrinCompScoresCheckBox.AccessibleName");
            this.StandardizePrinCompScoresCheckBox.Anchor = (AnchorStyles) manager.GetObject("StandardizePrinCompScoresCheckBox.Anchor");
            this.StandardizePrinCompScoresCheckBox.AutoScroll = (bool) manager.GetObject("StandardizePrinCompScoresCheckBox.AutoScroll");
            this.StandardizePrinCompScoresCheckBox.AutoScrollMargin = (Size) manager.GetObject("StandardizePrinCompScoresCheckBox.AutoScrollMargin");
            this.StandardizePrinCompScoresCheckBox.AutoScrollMinSize = (Size) manager.GetObject("StandardizePrinCompScoresCheckBox.AutoScrollMinSize");
            this.StandardizePrinCompScoresCheckBox.BackgroundImage = (Image) manager.GetObject("StandardizePrinCompScoresCheckBox.BackgroundImage");
            this.StandardizePrinCompScoresCheckBox.Dock = (DockStyle) manager.GetObject("StandardizePrinCompScoresCheckBox.Dock");
            this.StandardizePrinCompScoresCheckBox.Enabled = (bool) manager.GetObject("StandardizePrinCompScoresCheckBox.Enabled");
            this.StandardizePrinCompScoresCheckBox.Font = (Font) manager.GetObject("StandardizePrinCompScoresCheckBox.Font");
            this.StandardizePrinCompScoresCheckBox.ImeMode = (ImeMode) manager.GetObject("StandardizePrinCompScoresCheckBox.ImeMode");
            this.StandardizePrinCompScoresCheckBox.Location = (Point) manager.GetObject("StandardizePrinCompScoresCheckBox.Location");
            this.StandardizePrinCompScoresCheckBox.Name = "StandardizePrinCompScoresCheckBox";
            this.StandardizePrinCompScoresCheckBox.RightToLeft = (RightToLeft) manager.GetObject("StandardizePrinCompScoresCheckBox.RightToLeft");
            this.StandardizePrinCompScoresCheckBox.Size = (Size) manager.GetObject("StandardizePrinCompScoresCheckBox.Size");
            this.StandardizePrinCompScoresCheckBox.TabIndex = (int) manager.GetObject("StandardizePrinCompScoresCheckBox.TabIndex");
            this.StandardizePrinCompScoresCheckBox.Text = manager.GetString("StandardizePrinCompScoresCheckBox.Text");
            this.StandardizePrinCompScoresCheckBox.Visible = (bool) manager.GetObject("StandardizePrinCompScoresCheckBox.Visible");
            this.SuppressReportCheckBox.AccessibleDescription = manager.GetString("SuppressReportCheckBox.AccessibleDescription");
            this.SuppressReportCheckBox.AccessibleName = manager.GetString("SuppressReportCheckBox.AccessibleName");
            this.SuppressReportCheckBox.Anchor = (AnchorStyles) manager.GetObject("SuppressReportCheckBox.Anchor");
            this.SuppressReportCheckBox.AutoScroll = (bool) manager.GetObject("SuppressReportCheckBox.AutoScroll");
            this.SuppressReportCheckBox.AutoScrollMargin = (Size) manager.GetObject("SuppressReportCheckBox.AutoScrollMargin");
            this.SuppressReportCheckBox.AutoScrollMinSize = (Size) manager.GetObject("SuppressReportCheckBox.AutoScrollMinSize");
            this.SuppressReportCheckBox.BackgroundImage = (Image) manager.GetObject("SuppressReportCheckBox.BackgroundImage");
            this.SuppressReportCheckBox.Dock = (DockStyle) manager.GetObject("SuppressReportCheckBox.Dock");
            this.SuppressReportCheckBox.Enabled = (bool) manager.GetObject("SuppressReportCheckBox.Enabled");
            this.SuppressReportCheckBox.Font = (Font) manager.GetObject("SuppressReportCheckBox.Font");
            this.SuppressReportCheckBox.ImeMode = (ImeMode) manager.GetObject("SuppressReportCheckBox.ImeMode");
            this.SuppressReportCheckBox.Location = (Point) manager.GetObject("SuppressReportCheckBox.Location");
            this.SuppressReportCheckBox.Name = "SuppressReportCheckBox";
            this.SuppressReportCheckBox.RightToLeft = (RightToLeft) manager.GetObject("SuppressReportCheckBox.RightToLeft");
            this.SuppressReportCheckBox.Size = (Size) manager.GetObject("SuppressReportCheckBox.Size");
            this.SuppressReportCheckBox.TabIndex = (int) manager.GetObject("SuppressReportCheckBox.TabIndex");
            this.SuppressReportCheckBox.Text = manager.GetString("SuppressReportCheckBox.Text");
            this.SuppressReportCheckBox.Visible = (bool) manager.GetObject("SuppressReportCheckBox.Visible");
            this.StaticsTableDatasetSel.AccessibleDescription = manager.GetString("StaticsTableDatasetSel.AccessibleDescription");
            this.StaticsTableDatasetSel.AccessibleName = manager.GetString("StaticsTableDatasetSel.AccessibleName");
            this.StaticsTableDatasetSel.Anchor = (AnchorStyles) manager.GetObject("StaticsTableDatasetSel.Anchor");
            this.StaticsTableDatasetSel.AutoScroll = (bool) manager.GetObject("StaticsTableDatasetSel.AutoScroll");
            this.StaticsTableDatasetSel.AutoScrollMargin = (Size) manager.GetObject("StaticsTableDatasetSel.AutoScrollMargin");
            this.StaticsTableDatasetSel.AutoScrollMinSize = (Size) manager.GetObject("StaticsTableDatasetSel.AutoScrollMinSize");
            this.StaticsTableDatasetSel.BackgroundImage = (Image) manager.GetObject("StaticsTableDatasetSel.BackgroundImage");
            this.StaticsTableDatasetSel.BrowseButtonText = manager.GetString("StaticsTableDatasetSel.BrowseButtonText");
            this.StaticsTableDatasetSel.Dataset = null;
            this.StaticsTableDatasetSel.Dock = (DockStyle) manager.GetObject("StaticsTableDatasetSel.Dock");
            this.StaticsTableDatasetSel.Enabled = (bool) manager.GetObject("StaticsTableDatasetSel.Enabled");
            this.StaticsTableDatasetSel.Font = (Font) manager.GetObject("StaticsTableDatasetSel.Font");
            this.StaticsTableDatasetSel.ImeMode = (ImeMode) manager.GetObject("StaticsTableDatasetSel.ImeMode");
            this.StaticsTableDatasetSel.Location = (Point) manager.GetObject("StaticsTableDatasetSel.Location");
            this.StaticsTableDatasetSel.Name = "StaticsTableDatasetSel";
            this.StaticsTableDatasetSel.RightToLeft = (RightToLeft) manager.GetObject("StaticsTableDatasetSel.RightToLeft");
            this.StaticsTableDatasetSel.Size = (Size) manager.GetObject("StaticsTableDatasetSel.Size");
            this.StaticsTableDatasetSel.TabIndex = (int) manager.GetObject("StaticsTableDatasetSel.TabIndex");
            this.StaticsTableDatasetSel.Visible = (bool) manager.GetObject("StaticsTableDatasetSel.Visible");
            this.CreateStaticsTableGarretraCheckedGroupBox.AccessibleDescription = manager.GetString("CreateStaticsTableGarretraCheckedGroupBox.AccessibleDescription");
            this.CreateStaticsTableGarretraCheckedGroupBox.AccessibleName = manager.GetString("CreateStaticsTableGarretraCheckedGroupBox.AccessibleName");
            this.CreateStaticsTableGarretraCheckedGroupBox.Anchor = (AnchorStyles) manager.GetObject("CreateStaticsTableGarretraCheckedGroupBox.Anchor");
            this.CreateStaticsTableGarretraCheckedGroupBox.AutoEnableDisable = false;
            this.CreateStaticsTableGarretraCheckedGroupBox.AutoScroll = (bool) manager.GetObject("CreateStaticsTableGarretraCheckedGroupBox.AutoScroll");
            this.CreateStaticsTableGarretraCheckedGroupBox.AutoScrollMargin = (Size) manager.GetObject("CreateStaticsTableGarretraCheckedGroupBox.AutoScrollMargin");
            this.CreateStaticsTableGarretraCheckedGroupBox.AutoScrollMinSize = (Size) manager.GetObject("CreateStaticsTableGarretraCheckedGroupBox.AutoScrollMinSize");
            this.CreateStaticsTableGarretraCheckedGroupBox.BackgroundImage = (Image) manager.GetObject("CreateStaticsTableGarretraCheckedGroupBox.BackgroundImage");
            this.CreateStaticsTableGarretraCheckedGroupBox.Checked = true;
            this.CreateStaticsTableGarretraCheckedGroupBox.Controls.Add(this.StaticsTableDatasetSel);
            this.CreateStaticsTableGarretraCheckedGroupBox.Dock = (DockStyle) manager.GetObject("CreateStaticsTableGarretraCheckedGroupBox.Dock");
            this.CreateStaticsTableGarretraCheckedGroupBox.Enabled = (bool) manager.GetObject("CreateStaticsTableGarretraCheckedGroupBox.Enabled");
            this.CreateStaticsTableGarretraCheckedGroupBox.Font = (Font) manager.GetObject("CreateStaticsTableGarretraCheckedGroupBox.Font");
            this.CreateStaticsTableGarretraCheckedGroupBox.ImeMode = (ImeMode) manager.GetObject("CreateStaticsTableGarretraCheckedGroupBox.ImeMode");
            this.CreateStaticsTableGarretraCheckedGroupBox.Location = (Point) manager.GetObject("CreateStaticsTableGarretraCheckedGroupBox.Location");
            this.CreateStaticsTableGarretraCheckedGroupBox.Name = "CreateStaticsTableGarretraCheckedGroupBox";
            this.CreateStaticsTableGarretraCheckedGroupBox.RightToLeft = (RightToLeft) manager.GetObject("CreateStaticsTableGarretraCheckedGroupBox.RightToLeft");
            this.CreateStaticsTableGarretraCheckedGroupBox.Size = (Size) manager.GetObject("CreateStaticsTableGarretraCheckedGroupBox.Size");
            this.CreateStaticsTableGarretraCheckedGroupBox.SubLabel = manager.GetString("CreateStaticsTableGarretraCheckedGroupBox.SubLabel");
            this.CreateStaticsTableGarretraCheckedGroupBox.TabIndex = (int) manager.GetObject("CreateStaticsTableGarretraCheckedGroupBox.TabIndex");
            this.CreateStaticsTableGarretraCheckedGroupBox.Text = manager.GetString("CreateStaticsTableGarretraCheckedGroupBox.Text");
            this.CreateStaticsTableGarretraCheckedGroupBox.ThemesEnabled = true;
            this.CreateStaticsTableGarretraCheckedGroupBox.Visible = (bool) manager.GetObject("CreateStaticsTableGarretraCheckedGroupBox.Visible");
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.AccessibleDescription = manager.GetString("CreateDataAndScoresTableGarretraCheckedGroupBox.AccessibleDescription");
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.AccessibleName = manager.GetString("CreateDataAndScoresTableGarretraCheckedGroupBox.AccessibleName");
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.Anchor = (AnchorStyles) manager.GetObject("CreateDataAndScoresTableGarretraCheckedGroupBox.Anchor");
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.AutoEnableDisable = false;
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.AutoScroll = (bool) manager.GetObject("CreateDataAndScoresTableGarretraCheckedGroupBox.AutoScroll");
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.AutoScrollMargin = (Size) manager.GetObject("CreateDataAndScoresTableGarretraCheckedGroupBox.AutoScrollMargin");
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.AutoScrollMinSize = (Size) manager.GetObject("CreateDataAndScoresTableGarretraCheckedGroupBox.AutoScrollMinSize");
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.BackgroundImage = (Image) manager.GetObject("CreateDataAndScoresTableGarretraCheckedGroupBox.BackgroundImage");
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.Checked = true;
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.Controls.Add(this.DataAndScoresTableDatasetSel);
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.Dock = (DockStyle) manager.GetObject("CreateDataAndScoresTableGarretraCheckedGroupBox.Dock");
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.Enabled = (bool) manager.GetObject("CreateDataAndScoresTableGarretraCheckedGroupBox.Enabled");
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.Font = (Font) manager.GetObject("CreateDataAndScoresTableGarretraCheckedGroupBox.Font");
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.ImeMode = (ImeMode) manager.GetObject("CreateDataAndScoresTableGarretraCheckedGroupBox.ImeMode");
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.Location = (Point) manager.GetObject("CreateDataAndScoresTableGarretraCheckedGroupBox.Location");
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.Name = "CreateDataAndScoresTableGarretraCheckedGroupBox";
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.RightToLeft = (RightToLeft) manager.GetObject("CreateDataAndScoresTableGarretraCheckedGroupBox.RightToLeft");
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.Size = (Size) manager.GetObject("CreateDataAndScoresTableGarretraCheckedGroupBox.Size");
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.SubLabel = manager.GetString("CreateDataAndScoresTableGarretraCheckedGroupBox.SubLabel");
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.TabIndex = (int) manager.GetObject("CreateDataAndScoresTableGarretraCheckedGroupBox.TabIndex");
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.Text = manager.GetString("CreateDataAndScoresTableGarretraCheckedGroupBox.Text");
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.ThemesEnabled = true;
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.Visible = (bool) manager.GetObject("CreateDataAndScoresTableGarretraCheckedGroupBox.Visible");
            base.AccessibleDescription = manager.GetString("$this.AccessibleDescription");
            base.AccessibleName = manager.GetString("$this.AccessibleName");
            this.AutoScroll = (bool) manager.GetObject("$this.AutoScroll");
            base.AutoScrollMargin = (Size) manager.GetObject("$this.AutoScrollMargin");
            base.AutoScrollMinSize = (Size) manager.GetObject("$this.AutoScrollMinSize");
            this.BackgroundImage = (Image) manager.GetObject("$this.BackgroundImage");
            base.Controls.Add(this.CreateDataAndScoresTableGarretraCheckedGroupBox);
            base.Controls.Add(this.CreateStaticsTableGarretraCheckedGroupBox);
            base.Controls.Add(this.SuppressReportCheckBox);
            base.Controls.Add(this.StandardizePrinCompScoresCheckBox);
            base.Enabled = (bool) manager.GetObject("$this.Enabled");
            this.Font = (Font) manager.GetObject("$this.Font");
            base.ImeMode = (ImeMode) manager.GetObject("$this.ImeMode");
            base.Location = (Point) manager.GetObject("$this.Location");
            base.Name = "ResultsPanel";
            this.RightToLeft = (RightToLeft) manager.GetObject("$this.RightToLeft");
            base.Size = (Size) manager.GetObject("$this.Size");
            base.Title = manager.GetString("$this.Title");
            this.CreateStaticsTableGarretraCheckedGroupBox.ResumeLayout(false);
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Binding goes through string keys, so each key must match an entry name in the state's
        /// properties or output data.
        /// </summary>
        protected override void UpdateControlProperties()
        {
            PropertyCollection properties = base.Model.State.Properties;
            this.StandardizePrinCompScoresCheckBox.Property = properties["Properties_StandardizeCompScores"];
            this.SuppressReportCheckBox.Property = properties["Properties_SuppressReport"];
            this.CreateDataAndScoresTableGarretraCheckedGroupBox.Property = properties["Properties_CreateDataAndScoresTable"];
            this.CreateStaticsTableGarretraCheckedGroupBox.Property = properties["Properties_CreateStaticsTable"];
            // Replaces the null datasets the selectors were given in InitializeComponent.
            this.DataAndScoresTableDatasetSel.Dataset = base.Model.State.OutputData["OutDatasets_OutPrincipalComponents"];
            this.StaticsTableDatasetSel.Dataset = base.Model.State.OutputData["OutDatasets_OutStatPrincipalComponents"];
        }
    }
}
