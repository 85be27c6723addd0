/*
 * A correlation task's output-data panel: an outer checked group box holds four caption-only group
 * boxes, each wrapping a dataset selector for one correlation's output. The constructor builds the
 * controls from localized resources and then sets the title from a task string.
 * UpdateControlProperties binds the outer box to the save-data property and each selector to its
 * output dataset, so Model.State must be set before it runs.
 */
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.SharedUI.Controls;

using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;


namespace GARRETRA.EG.Tasks.Correlations 
{ 
  /// <summary>
  /// Task Panel class for the output data options.
  /// </summary>    
  public class OutputDataPanel : TaskPanel 
  {
    #region "Controls"
    /// <summary>
    /// Starts checked and parents all four inner boxes; its checked state is tied to the save-data
    /// property in UpdateControlProperties.
    /// </summary>
    private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox saveOutputDataCtl;
    private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector pearsonOutCtl;
    private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector spearmanOutCtl;
    private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector hoeffdingOutCtl;
    private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector kendallOutCtl;
    /// <summary>
    /// Inner boxes 1 to 4 hold the Pearson, Spearman, Hoeffding and Kendall selectors; ShowCheckbox
    /// is false, so each acts only as a caption frame.
    /// </summary>
    private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox garretraCheckedGroupBox1;
    private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox garretraCheckedGroupBox2;
    private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox garretraCheckedGroupBox3;
    private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox garretraCheckedGroupBox4;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    #endregion


    #region "Constructors"
    /// <summary>
    /// Task Panel Constructor.
    /// </summary>
    public OutputDataPanel() 
    {
      // This call is required by the Windows Form Designer.
      InitializeComponent();

      // Runs after InitializeComponent, so this title replaces the one loaded from the resource
      // file.
      this.Title = TaskString("Title.OutputData");
	}
    #endregion


    #region "Disposal Operations"
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) 
    {     
      // The null check skips disposing components when the container was never created;
      // base.Dispose still runs on every call.
      if( disposing && components != null )
      components.Dispose();
          
      base.Dispose(disposing);
    }
    #endregion


    #region "Windows Form Design Code"
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    void InitializeComponent()
    {
      ResourceManager resources = new System.Resources.ResourceManager(typeof(OutputDataPanel));
      this.saveOutputDataCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
      this.garretraCheckedGroupBox4 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
      this.kendallOutCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector();
      this.garretraCheckedGroupBox3 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
      this.hoeffdingOutCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector();
      this.garretraCheckedGroupBox2 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
      this.spearmanOutCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector();
      this.garretraCheckedGroupBox1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
      this.pearsonOutCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector();
      this.saveOutputDataCtl.SuspendLayout();
      this.garretraCheckedGroupBox4.SuspendLayout();
      this.garretraCheckedGroupBox3.SuspendLayout();
      this.garretraCheckedGroupBox2.SuspendLayout();
      this.garretraCheckedGroupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // saveOutputDataCtl
      // 
      this.saveOutputDataCtl.AccessibleDescription = resources.GetString("saveOutputDataCtl.AccessibleDescription");
      this.saveOutputDataCtl.AccessibleName = resources.GetString("saveOutputDataCtl.AccessibleName");
      this.saveOutputDataCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("saveOutputDataCtl.Anchor")));
      this.saveOutputDataCtl.AutoEnableDisable = false;
      this.saveOutputDataCtl.AutoScroll = ((bool)(resources.GetObject("saveOutputDataCtl.AutoScroll")));
      this.saveOutputDataCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("saveOutputDataCtl.AutoScrollMargin")));
      this.saveOutputDataCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("saveOutputDataCtl.AutoScrollMinSize")));
      this.saveOutputDataCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("saveOutputDataCtl.BackgroundImage")));
      this.saveOutputDataCtl.Checked = true;
      this.saveOutputDataCtl.Controls.Add(this.garretraCheckedGroupBox4);
      this.saveOutputDataCtl.Controls.Add(this.garretraCheckedGroupBox3);
      this.saveOutputDataCtl.Controls.Add(this.garretraCheckedGroupBox2);
      this.saveOutputDataCtl.Controls.Add(this.garretraCheckedGroupBox1);
      this.saveOutputDataCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("saveOutputDataCtl.Dock")));
      this.saveOutputDataCtl.Enabled = ((bool)(resources.GetObject("saveOutputDataCtl.Enabled")));
      this.saveOutputDataCtl.Font = ((System.Drawing.Font)(resources.GetObject("saveOutputDataCtl.Font")));
      this.saveOutputDataCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("saveOutputDataCtl.ImeMode")));
      this.saveOutputDataCtl.Location = ((System.Drawing.Point)(resources.GetObject("saveOutputDataCtl.Location")));
      this.saveOutputDataCtl.Name = "saveOutputDataCtl";
      this.saveOutputDataCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("saveOutputDataCtl.RightToLeft")));
      this.saveOutputDataCtl.Size = ((System.Drawing.Size)(resources.GetObject("saveOutputDataCtl.Size")));
      this.saveOutputDataCtl.SubLabel = resources.GetString("saveOutputDataCtl.SubLabel");
      this.saveOutputDataCtl.TabIndex = ((int)(resources.GetObject("saveOutputDataCtl.TabIndex")));
      this.saveOutputDataCtl.Text = resources.GetString("saveOutputDataCtl.Text");
      this.saveOutputDataCtl.ThemesEnabled = true;
      this.saveOutputDataCtl.Visible = ((bool)(resources.GetObject("saveOutputDataCtl.Visible")));
      // 
      // garretraCheckedGroupBox4
      // 
      this.garretraCheckedGroupBox4.AccessibleDescription = resources.GetString("garretraCheckedGroupBox4.AccessibleDescription");
      this.garretraCheckedGroupBox4.AccessibleName = resources.GetString("garretraCheckedGroupBox4.AccessibleName");
      this.garretraCheckedGroupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckedGroupBox4.Anchor")));
      this.garretraCheckedGroupBox4.AutoEnableDisable = false;
      this.garretraCheckedGroupBox4.AutoScroll = ((bool)(resources.GetObject("garretraCheckedGroupBox4.AutoScroll")));
      this.garretraCheckedGroupBox4.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckedGroupBox4.AutoScrollMargin")));
      this.garretraCheckedGroupBox4.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckedGroupBox4.AutoScrollMinSize")));
      this.garretraCheckedGroupBox4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckedGroupBox4.BackgroundImage")));
      this.garretraCheckedGroupBox4.Checked = true;
      this.garretraCheckedGroupBox4.Controls.Add(this.kendallOutCtl);
      this.garretraCheckedGroupBox4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckedGroupBox4.Dock")));
      this.garretraCheckedGroupBox4.Enabled = ((bool)(resources.GetObject("garretraCheckedGroupBox4.Enabled")));
      this.garretraCheckedGroupBox4.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckedGroupBox4.Font")));
      this.garretraCheckedGroupBox4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckedGroupBox4.ImeMode")));
      this.garretraCheckedGroupBox4.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckedGroupBox4.Location")));
      this.garretraCheckedGroupBox4.Name = "garretraCheckedGroupBox4";
      this.garretraCheckedGroupBox4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckedGroupBox4.RightToLeft")));
      this.garretraCheckedGroupBox4.ShowCheckbox = false;
      this.garretraCheckedGroupBox4.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckedGroupBox4.Size")));
      this.garretraCheckedGroupBox4.SubLabel = resources.GetString("garretraCheckedGroupBox4.SubLabel");
      this.garretraCheckedGroupBox4.TabIndex = ((int)(resources.GetObject("garretraCheckedGroupBox4.TabIndex")));
      this.garretraCheckedGroupBox4.Text = resources.GetString("garretraCheckedGroupBox4.Text");
      this.garretraCheckedGroupBox4.ThemesEnabled = true;
      this.garretraCheckedGroupBox4.Visible = ((bool)(resources.GetObject("garretraCheckedGroupBox4.Visible")));
      // 
      // kendallOutCtl
      // 
      this.kendallOutCtl.AccessibleDescription = resources.GetString("kendallOutCtl.AccessibleDescription");
      this.kendallOutCtl.AccessibleName = resources.GetString("kendallOutCtl.AccessibleName");
      this.kendallOutCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("kendallOutCtl.Anchor")));
      this.kendallOutCtl.AutoScroll = ((bool)(resources.GetObject("kendallOutCtl.AutoScroll")));
      this.kendallOutCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("kendallOutCtl.AutoScrollMargin")));
      this.kendallOutCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("kendallOutCtl.AutoScrollMinSize")));
      this.kendallOutCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("kendallOutCtl.BackgroundImage")));
      this.kendallOutCtl.BrowseButtonText = resources.GetString("kendallOutCtl.BrowseButtonText");
      this.kendallOutCtl.Dataset = null;
      this.kendallOutCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("kendallOutCtl.Dock")));
      this.kendallOutCtl.Enabled = ((bool)(resources.GetObject("kendallOutCtl.Enabled")));
      this.kendallOutCtl.Font = ((System.Drawing.Font)(resources.GetObject("kendallOutCtl.Font")));
      this.kendallOutCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("kendallOutCtl.ImeMode")));
      this.kendallOutCtl.Location = ((System.Drawing.Point)(resources.GetObject("kendallOutCtl.Location")));
      this.kendallOutCtl.Name = "kendallOutCtl";
      this.kendallOutCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("kendallOutCtl.RightToLeft")));
      this.kendallOutCtl.Size = ((System.Drawing.Size)(resources.GetObject("kendallOutCtl.Size")));
      this.kendallOutCtl.TabIndex = ((int)(resources.GetObject("kendallOutCtl.TabIndex")));
      this.kendallOutCtl.Visible = ((bool)(resources.GetObject("kendallOutCtl.Visible")));
      // 
      // garretraCheckedGroupBox3
      // 
      this.garretraCheckedGroupBox3.AccessibleDescription = resources.GetString("garretraCheckedGroupBox3.AccessibleDescription");
      this.garretraCheckedGroupBox3.AccessibleName = resources.GetString("garretraCheckedGroupBox3.AccessibleName");
      this.garretraCheckedGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckedGroupBox3.Anchor")));
      this.garretraCheckedGroupBox3.AutoEnableDisable = false;
      this.garretraCheckedGroupBox3.AutoScroll = ((bool)(resources.GetObject("garretraCheckedGroupBox3.AutoScroll")));
      this.garretraCheckedGroupBox3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckedGroupBox3.AutoScrollMargin")));
      this.garretraCheckedGroupBox3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckedGroupBox3.AutoScrollMinSize")));
      this.garretraCheckedGroupBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckedGroupBox3.BackgroundImage")));
      this.garretraCheckedGroupBox3.Checked = true;
      this.garretraCheckedGroupBox3.Controls.Add(this.hoeffdingOutCtl);
      this.garretraCheckedGroupBox3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckedGroupBox3.Dock")));
      this.garretraCheckedGroupBox3.Enabled = ((bool)(resources.GetObject("garretraCheckedGroupBox3.Enabled")));
      this.garretraCheckedGroupBox3.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckedGroupBox3.Font")));
      this.garretraCheckedGroupBox3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckedGroupBox3.ImeMode")));
      this.garretraCheckedGroupBox3.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckedGroupBox3.Location")));
      this.garretraCheckedGroupBox3.Name = "garretraCheckedGroupBox3";
      this.garretraCheckedGroupBox3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckedGroupBox3.RightToLeft")));
      this.garretraCheckedGroupBox3.ShowCheckbox = false;
      this.garretraCheckedGroupBox3.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckedGroupBox3.Size")));
      this.garretraCheckedGroupBox3.SubLabel = resources.GetString("garretraCheckedGroupBox3.SubLabel");
      this.garretraCheckedGroupBox3.TabIndex = ((int)(resources.GetObject("garretraCheckedGroupBox3.TabIndex")));
      this.garretraCheckedGroupBox3.Text = resources.GetString("garretraCheckedGroupBox3.Text");
      this.garretraCheckedGroupBox3.ThemesEnabled = true;
      this.garretraCheckedGroupBox3.Visible = ((bool)(resources.GetObject("garretraCheckedGroupBox3.Visible")));
      // 
      // hoeffdingOutCtl
      // 
      this.hoeffdingOutCtl.AccessibleDescription = resources.GetString("hoeffdingOutCtl.AccessibleDescription");
      this.hoeffdingOutCtl.AccessibleName = resources.GetString("hoeffdingOutCtl.AccessibleName");
      this.hoeffdingOutCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("hoeffdingOutCtl.Anchor")));
      this.hoeffdingOutCtl.AutoScroll = ((bool)(resources.GetObject("hoeffdingOutCtl.AutoScroll")));
      this.hoeffdingOutCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("hoeffdingOutCtl.AutoScrollMargin")));
      this.hoeffdingOutCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("hoeffdingOutCtl.AutoScrollMinSize")));
      this.hoeffdingOutCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hoeffdingOutCtl.BackgroundImage")));
      this.hoeffdingOutCtl.BrowseButtonText = resources.GetString("hoeffdingOutCtl.BrowseButtonText");
      this.hoeffdingOutCtl.Dataset = null;
      this.hoeffdingOutCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("hoeffdingOutCtl.Dock")));
      this.hoeffdingOutCtl.Enabled = ((bool)(resources.GetObject("hoeffdingOutCtl.Enabled")));
      this.hoeffdingOutCtl.Font = ((System.Drawing.Font)(resources.GetObject("hoeffdingOutCtl.Font")));
      this.hoeffdingOutCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("hoeffdingOutCtl.ImeMode")));
      this.hoeffdingOutCtl.Location = ((System.Drawing.Point)(resources.GetObject("hoeffdingOutCtl.Location")));
      this.hoeffdingOutCtl.Name = "hoeffdingOutCtl";
      this.hoeffdingOutCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("hoeffdingOutCtl.RightToLeft")));
      this.hoeffdingOutCtl.Size = ((System.Drawing.Size)(resources.GetObject("hoeffdingOutCtl.Size")));
      this.hoeffdingOutCtl.TabIndex = ((int)(resources.GetObject("hoeffdingOutCtl.TabIndex")));
      this.hoeffdingOutCtl.Visible = ((bool)(resources.GetObject("hoeffdingOutCtl.Visible")));
      // 
      // garretraCheckedGroupBox2
      // 
      this.garretraCheckedGroupBox2.AccessibleDescription = resources.GetString("garretraCheckedGroupBox2.AccessibleDescription");
      this.garretraCheckedGroupBox2.AccessibleName = resources.GetString("garretraCheckedGroupBox2.AccessibleName");
      this.garretraCheckedGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckedGroupBox2.Anchor")));
      this.garretraCheckedGroupBox2.AutoEnableDisable = false;
      this.garretraCheckedGroupBox2.AutoScroll = ((bool)(resources.GetObject("garretraCheckedGroupBox2.AutoScroll")));
      this.garretraCheckedGroupBox2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckedGroupBox2.AutoScrollMargin")));
      this.garretraCheckedGroupBox2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckedGroupBox2.AutoScrollMinSize")));
      this.garretraCheckedGroupBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckedGroupBox2.BackgroundImage")));
      this.garretraCheckedGroupBox2.Checked = true;
      this.garretraCheckedGroupBox2.Controls.Add(this.spearmanOutCtl);
      this.garretraCheckedGroupBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckedGroupBox2.Dock")));
      this.garretraCheckedGroupBox2.Enabled = ((bool)(resources.GetObject("garretraCheckedGroupBox2.Enabled")));
      this.garretraCheckedGroupBox2.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckedGroupBox2.Font")));
      this.garretraCheckedGroupBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckedGroupBox2.ImeMode")));
      this.garretraCheckedGroupBox2.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckedGroupBox2.Location")));
      this.garretraCheckedGroupBox2.Name = "garretraCheckedGroupBox2";
      this.garretraCheckedGroupBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckedGroupBox2.RightToLeft")));
      this.garretraCheckedGroupBox2.ShowCheckbox = false;
      this.garretraCheckedGroupBox2.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckedGroupBox2.Size")));
      this.garretraCheckedGroupBox2.SubLabel = resources.GetString("garretraCheckedGroupBox2.SubLabel");
      this.garretraCheckedGroupBox2.TabIndex = ((int)(resources.GetObject("garretraCheckedGroupBox2.TabIndex")));
      this.garretraCheckedGroupBox2.Text = resources.GetString("garretraCheckedGroupBox2.Text");
      this.garretraCheckedGroupBox2.ThemesEnabled = true;
      this.garretraCheckedGroupBox2.Visible = ((bool)(resources.GetObject("garretraCheckedGroupBox2.Visible")));
      // 
      // spearmanOutCtl
      // 
      this.spearmanOutCtl.AccessibleDescription = resources.GetString("spearmanOutCtl.AccessibleDescription");
      this.spearmanOutCtl.AccessibleName = resources.GetString("spearmanOutCtl.AccessibleName");
      this.spearmanOutCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("spearmanOutCtl.Anchor")));
      this.spearmanOutCtl.AutoScroll = ((bool)(resources.GetObject("spearmanOutCtl.AutoScroll")));
      this.spearmanOutCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("spearmanOutCtl.AutoScrollMargin")));
      this.spearmanOutCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("spearmanOutCtl.AutoScrollMinSize")));
      this.spearmanOutCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("spearmanOutCtl.BackgroundImage")));
      this.spearmanOutCtl.BrowseButtonText = resources.GetString("spearmanOutCtl.BrowseButtonText");
      this.spearmanOutCtl.Dataset = null;
      this.spearmanOutCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("spearmanOutCtl.Dock")));
      this.spearmanOutCtl.Enabled = ((bool)(resources.GetObject("spearmanOutCtl.Enabled")));
      this.spearmanOutCtl.Font = ((System.Drawing.Font)(resources.GetObject("spearmanOutCtl.Font")));
      this.spearmanOutCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("spearmanOutCtl.ImeMode")));
      this.spearmanOutCtl.Location = ((System.Drawing.Point)(resources.GetObject("spearmanOutCtl.Location")));
      this.spearmanOutCtl.Name = "spearmanOutCtl";
      this.spearmanOutCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("spearmanOutCtl.RightToLeft")));
      this.spearmanOutCtl.Size = ((System.Drawing.Size)(resources.GetObject("spearmanOutCtl.Size")));
      this.spearmanOutCtl.TabIndex = ((int)(resources.GetObject("spearmanOutCtl.TabIndex")));
      this.spearmanOutCtl.Visible = ((bool)(resources.GetObject("spearmanOutCtl.Visible")));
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
      this.garretraCheckedGroupBox1.Controls.Add(this.pearsonOutCtl);
      this.garretraCheckedGroupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckedGroupBox1.Dock")));
      this.garretraCheckedGroupBox1.Enabled = ((bool)(resources.GetObject("garretraCheckedGroupBox1.Enabled")));
      this.garretraCheckedGroupBox1.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckedGroupBox1.Font")));
      this.garretraCheckedGroupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckedGroupBox1.ImeMode")));
      this.garretraCheckedGroupBox1.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckedGroupBox1.Location")));
      this.garretraCheckedGroupBox1.Name = "garretraCheckedGroupBox1";
      this.garretraCheckedGroupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckedGroupBox1.RightToLeft")));
      this.garretraCheckedGroupBox1.ShowCheckbox = false;
      this.garretraCheckedGroupBox1.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckedGroupBox1.Size")));
      this.garretraCheckedGroupBox1.SubLabel = resources.GetString("garretraCheckedGroupBox1.SubLabel");
      this.garretraCheckedGroupBox1.TabIndex = ((int)(resources.GetObject("garretraCheckedGroupBox1.TabIndex")));
      this.garretraCheckedGroupBox1.Text = resources.GetString("garretraCheckedGroupBox1.Text");
      this.garretraCheckedGroupBox1.ThemesEnabled = true;
      this.garretraCheckedGroupBox1.Visible = ((bool)(resources.GetObject("garretraCheckedGroupBox1.Visible")));
      // 
      // pearsonOutCtl
      // 
      this.pearsonOutCtl.AccessibleDescription = resources.GetString("pearsonOutCtl.AccessibleDescription");
      this.pearsonOutCtl.AccessibleName = resources.GetString("pearsonOutCtl.AccessibleName");
      this.pearsonOutCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pearsonOutCtl.Anchor")));
      this.pearsonOutCtl.AutoScroll = ((bool)(resources.GetObject("pearsonOutCtl.AutoScroll")));
      this.pearsonOutCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pearsonOutCtl.AutoScrollMargin")));
      this.pearsonOutCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pearsonOutCtl.AutoScrollMinSize")));
      this.pearsonOutCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pearsonOutCtl.BackgroundImage")));
      this.pearsonOutCtl.BrowseButtonText = resources.GetString("pearsonOutCtl.BrowseButtonText");
      this.pearsonOutCtl.Dataset = null;
      this.pearsonOutCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pearsonOutCtl.Dock")));
      this.pearsonOutCtl.Enabled = ((bool)(resources.GetObject("pearsonOutCtl.Enabled")));
      this.pearsonOutCtl.Font = ((System.Drawing.Font)(resources.GetObject("pearsonOutCtl.Font")));
      this.pearsonOutCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pearsonOutCtl.ImeMode")));
      this.pearsonOutCtl.Location = ((System.Drawing.Point)(resources.GetObject("pearsonOutCtl.Location")));
      this.pearsonOutCtl.Name = "pearsonOutCtl";
      this.pearsonOutCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pearsonOutCtl.RightToLeft")));
      this.pearsonOutCtl.Size = ((System.Drawing.Size)(resources.GetObject("pearsonOutCtl.Size")));
      this.pearsonOutCtl.TabIndex = ((int)(resources.GetObject("pearsonOutCtl.TabIndex")));
      this.pearsonOutCtl.Visible = ((bool)(resources.GetObject("pearsonOutCtl.Visible")));
      // 
      // OutputDataPanel
      // 
      this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
      this.AccessibleName = resources.GetString("$this.AccessibleName");
      this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
      this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
      this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.Controls.Add(this.saveOutputDataCtl);
      this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
      this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
      this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
      this.Name = "OutputDataPanel";
      this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
      this.Title = resources.GetString("$this.Title");
      this.saveOutputDataCtl.ResumeLayout(false);
      this.garretraCheckedGroupBox4.ResumeLayout(false);
      this.garretraCheckedGroupBox3.ResumeLayout(false);
      this.garretraCheckedGroupBox2.ResumeLayout(false);
      this.garretraCheckedGroupBox1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion


    #region "Utility Code"
    #region "Update Control Properties"
    /// <summary>
    /// Looks up entries by fixed key strings, so these keys must match the names defined in the
    /// task state.
    /// </summary>
    protected override void UpdateControlProperties()
    {
      // Get convenient object references      
      PropertyCollection pc = this.Model.State.Properties;
      DatasetCollection outputDataset = this.Model.State.OutputData;

      // Save data option.
      this.saveOutputDataCtl.Property = (TaskStateObject)pc["Properties_SaveOutputData"];

      // Datasets.
      this.pearsonOutCtl.Dataset = outputDataset["OutDatasets_Pearson"];
      this.spearmanOutCtl.Dataset = outputDataset["OutDatasets_Spearman"];
      this.hoeffdingOutCtl.Dataset = outputDataset["OutDatasets_Hoeffding"];
      this.kendallOutCtl.Dataset = outputDataset["OutDatasets_Kendall"];
    }
    #endregion
    #endregion

  }
}
