/*
 * A Windows Forms task panel for a cluster analysis task, holding controls for saving output
 * datasets and setting print options, with layout and text loaded from the class's resources. The
 * constructor builds the control tree; UpdateControlProperties then binds each group box, number
 * box and dataset selector to an entry in Model.State.Properties or Model.State.OutputData.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using TaskSDKControls = GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using SharedUIControls = GARRETRA.SharedUI.Controls;

namespace GARRETRA.EG.Tasks.ClusterAnalysis
{
	public class ResultsPanel : GARRETRA.EG.Tasks.TaskSDK.TaskPanel
	{
		private TaskSDKControls.GARRETRANumericUpDown nClustersCtl;
		private TaskSDKControls.GARRETRANumericUpDown printGenCtl;
		private System.Windows.Forms.Label label1;
		private TaskSDKControls.GARRETRACheckedGroupBox clusterOutCGB;
		private TaskSDKControls.GARRETRADatasetSelector clusterOutCtl;
		private TaskSDKControls.GARRETRADatasetSelector treeOutCtl;
		private TaskSDKControls.GARRETRADatasetSelector kmeansOutCtl;
		private SharedUIControls.GARRETRAGroupBox saveOutputDataGB;
		private TaskSDKControls.GARRETRACheckedGroupBox treeOutCGB;
		private TaskSDKControls.GARRETRACheckedGroupBox kmeansOutCGB;
		private TaskSDKControls.GARRETRACheckBoxGroup clusterOptionsCtl;
		private TaskSDKControls.GARRETRALabel printGenLabelCtl;
		private System.ComponentModel.IContainer components = null;

		public ResultsPanel() {
			InitializeComponent();
		}

		/// <summary>
		/// Frees the designer container only on explicit disposal; the base call runs either way so
		/// the panel and its child controls are released.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ResultsPanel));
			this.saveOutputDataGB = new SharedUIControls.GARRETRAGroupBox();
			this.clusterOutCGB = new TaskSDKControls.GARRETRACheckedGroupBox();
			this.clusterOutCtl = new TaskSDKControls.GARRETRADatasetSelector();
			this.treeOutCGB = new TaskSDKControls.GARRETRACheckedGroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.treeOutCtl = new TaskSDKControls.GARRETRADatasetSelector();
			this.nClustersCtl = new TaskSDKControls.GARRETRANumericUpDown();
			this.kmeansOutCGB = new TaskSDKControls.GARRETRACheckedGroupBox();
			this.kmeansOutCtl = new TaskSDKControls.GARRETRADatasetSelector();
			this.printGenCtl = new TaskSDKControls.GARRETRANumericUpDown();
			this.clusterOptionsCtl = new TaskSDKControls.GARRETRACheckBoxGroup();
			this.printGenLabelCtl = new TaskSDKControls.GARRETRALabel();
			this.saveOutputDataGB.SuspendLayout();
			this.clusterOutCGB.SuspendLayout();
			this.treeOutCGB.SuspendLayout();
			this.kmeansOutCGB.SuspendLayout();
			this.clusterOptionsCtl.SuspendLayout();
			this.SuspendLayout();
			// 
			// saveOutputDataGB
			// 
			this.saveOutputDataGB.AccessibleDescription = resources.GetString("saveOutputDataGB.AccessibleDescription");
			this.saveOutputDataGB.AccessibleName = resources.GetString("saveOutputDataGB.AccessibleName");
			this.saveOutputDataGB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("saveOutputDataGB.Anchor")));
			this.saveOutputDataGB.AutoScroll = ((bool)(resources.GetObject("saveOutputDataGB.AutoScroll")));
			this.saveOutputDataGB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("saveOutputDataGB.AutoScrollMargin")));
			this.saveOutputDataGB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("saveOutputDataGB.AutoScrollMinSize")));
			this.saveOutputDataGB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("saveOutputDataGB.BackgroundImage")));
			this.saveOutputDataGB.Checked = true;
			this.saveOutputDataGB.Controls.Add(this.clusterOutCGB);
			this.saveOutputDataGB.Controls.Add(this.treeOutCGB);
			this.saveOutputDataGB.Controls.Add(this.kmeansOutCGB);
			this.saveOutputDataGB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("saveOutputDataGB.Dock")));
			this.saveOutputDataGB.Enabled = ((bool)(resources.GetObject("saveOutputDataGB.Enabled")));
			this.saveOutputDataGB.Font = ((System.Drawing.Font)(resources.GetObject("saveOutputDataGB.Font")));
			this.saveOutputDataGB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("saveOutputDataGB.ImeMode")));
			this.saveOutputDataGB.Location = ((System.Drawing.Point)(resources.GetObject("saveOutputDataGB.Location")));
			this.saveOutputDataGB.Name = "saveOutputDataGB";
			this.saveOutputDataGB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("saveOutputDataGB.RightToLeft")));
			this.saveOutputDataGB.Size = ((System.Drawing.Size)(resources.GetObject("saveOutputDataGB.Size")));
			this.saveOutputDataGB.SubLabel = resources.GetString("saveOutputDataGB.SubLabel");
			this.saveOutputDataGB.TabIndex = ((int)(resources.GetObject("saveOutputDataGB.TabIndex")));
			this.saveOutputDataGB.Text = resources.GetString("saveOutputDataGB.Text");
			this.saveOutputDataGB.ThemesEnabled = true;
			this.saveOutputDataGB.Visible = ((bool)(resources.GetObject("saveOutputDataGB.Visible")));
			// 
			// clusterOutCGB
			// 
			this.clusterOutCGB.AccessibleDescription = resources.GetString("clusterOutCGB.AccessibleDescription");
			this.clusterOutCGB.AccessibleName = resources.GetString("clusterOutCGB.AccessibleName");
			this.clusterOutCGB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("clusterOutCGB.Anchor")));
			this.clusterOutCGB.AutoEnableDisable = false;
			this.clusterOutCGB.AutoScroll = ((bool)(resources.GetObject("clusterOutCGB.AutoScroll")));
			this.clusterOutCGB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("clusterOutCGB.AutoScrollMargin")));
			this.clusterOutCGB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("clusterOutCGB.AutoScrollMinSize")));
			this.clusterOutCGB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("clusterOutCGB.BackgroundImage")));
			this.clusterOutCGB.Checked = true;
			this.clusterOutCGB.Controls.Add(this.clusterOutCtl);
			this.clusterOutCGB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("clusterOutCGB.Dock")));
			this.clusterOutCGB.Enabled = ((bool)(resources.GetObject("clusterOutCGB.Enabled")));
			this.clusterOutCGB.Font = ((System.Drawing.Font)(resources.GetObject("clusterOutCGB.Font")));
			this.clusterOutCGB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("clusterOutCGB.ImeMode")));
			this.clusterOutCGB.Location = ((System.Drawing.Point)(resources.GetObject("clusterOutCGB.Location")));
			this.clusterOutCGB.Name = "clusterOutCGB";
			this.clusterOutCGB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("clusterOutCGB.RightToLeft")));
			this.clusterOutCGB.ShowCheckbox = false;
			this.clusterOutCGB.Size = ((System.Drawing.Size)(resources.GetObject("clusterOutCGB.Size")));
			this.clusterOutCGB.SubLabel = resources.GetString("clusterOutCGB.SubLabel");
			this.clusterOutCGB.TabIndex = ((int)(resources.GetObject("clusterOutCGB.TabIndex")));
			this.clusterOutCGB.Text = resources.GetString("clusterOutCGB.Text");
			this.clusterOutCGB.ThemesEnabled = true;
			this.clusterOutCGB.Visible = ((bool)(resources.GetObject("clusterOutCGB.Visible")));
			// 
			// clusterOutCtl
			// 
			this.clusterOutCtl.AccessibleDescription = resources.GetString("clusterOutCtl.AccessibleDescription");
			this.clusterOutCtl.AccessibleName = resources.GetString("clusterOutCtl.AccessibleName");
			this.clusterOutCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("clusterOutCtl.Anchor")));
			this.clusterOutCtl.AutoScroll = ((bool)(resources.GetObject("clusterOutCtl.AutoScroll")));
			this.clusterOutCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("clusterOutCtl.AutoScrollMargin")));
			this.clusterOutCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("clusterOutCtl.AutoScrollMinSize")));
			this.clusterOutCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("clusterOutCtl.BackgroundImage")));
			this.clusterOutCtl.BrowseButtonText = resources.GetString("clusterOutCtl.BrowseButtonText");
			this.clusterOutCtl.Dataset = null;
			this.clusterOutCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("clusterOutCtl.Dock")));
			this.clusterOutCtl.Enabled = ((bool)(resources.GetObject("clusterOutCtl.Enabled")));
			this.clusterOutCtl.Font = ((System.Drawing.Font)(resources.GetObject("clusterOutCtl.Font")));
			this.clusterOutCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("clusterOutCtl.ImeMode")));
			this.clusterOutCtl.Location = ((System.Drawing.Point)(resources.GetObject("clusterOutCtl.Location")));
			this.clusterOutCtl.Name = "clusterOutCtl";
			this.clusterOutCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("clusterOutCtl.RightToLeft")));
			this.clusterOutCtl.Size = ((System.Drawing.Size)(resources.GetObject("clusterOutCtl.Size")));
			this.clusterOutCtl.TabIndex = ((int)(resources.GetObject("clusterOutCtl.TabIndex")));
			this.clusterOutCtl.Visible = ((bool)(resources.GetObject("clusterOutCtl.Visible")));
			// 
			// treeOutCGB
			// 
			this.treeOutCGB.AccessibleDescription = resources.GetString("treeOutCGB.AccessibleDescription");
			this.treeOutCGB.AccessibleName = resources.GetString("treeOutCGB.AccessibleName");
			this.treeOutCGB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("treeOutCGB.Anchor")));
			this.treeOutCGB.AutoEnableDisable = false;
			this.treeOutCGB.AutoScroll = ((bool)(resources.GetObject("treeOutCGB.AutoScroll")));
			this.treeOutCGB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("treeOutCGB.AutoScrollMargin")));
			this.treeOutCGB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("treeOutCGB.AutoScrollMinSize")));
			this.treeOutCGB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("treeOutCGB.BackgroundImage")));
			this.treeOutCGB.Checked = true;
			this.treeOutCGB.Controls.Add(this.label1);
			this.treeOutCGB.Controls.Add(this.treeOutCtl);
			this.treeOutCGB.Controls.Add(this.nClustersCtl);
			this.treeOutCGB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("treeOutCGB.Dock")));
			this.treeOutCGB.Enabled = ((bool)(resources.GetObject("treeOutCGB.Enabled")));
			this.treeOutCGB.Font = ((System.Drawing.Font)(resources.GetObject("treeOutCGB.Font")));
			this.treeOutCGB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("treeOutCGB.ImeMode")));
			this.treeOutCGB.Location = ((System.Drawing.Point)(resources.GetObject("treeOutCGB.Location")));
			this.treeOutCGB.Name = "treeOutCGB";
			this.treeOutCGB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("treeOutCGB.RightToLeft")));
			this.treeOutCGB.Size = ((System.Drawing.Size)(resources.GetObject("treeOutCGB.Size")));
			this.treeOutCGB.SubLabel = resources.GetString("treeOutCGB.SubLabel");
			this.treeOutCGB.TabIndex = ((int)(resources.GetObject("treeOutCGB.TabIndex")));
			this.treeOutCGB.Text = resources.GetString("treeOutCGB.Text");
			this.treeOutCGB.ThemesEnabled = true;
			this.treeOutCGB.Visible = ((bool)(resources.GetObject("treeOutCGB.Visible")));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// treeOutCtl
			// 
			this.treeOutCtl.AccessibleDescription = resources.GetString("treeOutCtl.AccessibleDescription");
			this.treeOutCtl.AccessibleName = resources.GetString("treeOutCtl.AccessibleName");
			this.treeOutCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("treeOutCtl.Anchor")));
			this.treeOutCtl.AutoScroll = ((bool)(resources.GetObject("treeOutCtl.AutoScroll")));
			this.treeOutCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("treeOutCtl.AutoScrollMargin")));
			this.treeOutCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("treeOutCtl.AutoScrollMinSize")));
			this.treeOutCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("treeOutCtl.BackgroundImage")));
			this.treeOutCtl.BrowseButtonText = resources.GetString("treeOutCtl.BrowseButtonText");
			this.treeOutCtl.Dataset = null;
			this.treeOutCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("treeOutCtl.Dock")));
			this.treeOutCtl.Enabled = ((bool)(resources.GetObject("treeOutCtl.Enabled")));
			this.treeOutCtl.Font = ((System.Drawing.Font)(resources.GetObject("treeOutCtl.Font")));
			this.treeOutCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("treeOutCtl.ImeMode")));
			this.treeOutCtl.Location = ((System.Drawing.Point)(resources.GetObject("treeOutCtl.Location")));
			this.treeOutCtl.Name = "treeOutCtl";
			this.treeOutCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("treeOutCtl.RightToLeft")));
			this.treeOutCtl.Size = ((System.Drawing.Size)(resources.GetObject("treeOutCtl.Size")));
			this.treeOutCtl.TabIndex = ((int)(resources.GetObject("treeOutCtl.TabIndex")));
			this.treeOutCtl.Visible = ((bool)(resources.GetObject("treeOutCtl.Visible")));
			// 
			// nClustersCtl
			// 
			this.nClustersCtl.AccessibleDescription = resources.GetString("nClustersCtl.AccessibleDescription");
			this.nClustersCtl.AccessibleName = resources.GetString("nClustersCtl.AccessibleName");
			this.nClustersCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nClustersCtl.Anchor")));
			this.nClustersCtl.AutoScroll = ((bool)(resources.GetObject("nClustersCtl.AutoScroll")));
			this.nClustersCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("nClustersCtl.AutoScrollMargin")));
			this.nClustersCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("nClustersCtl.AutoScrollMinSize")));
			this.nClustersCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("nClustersCtl.BackgroundImage")));
			this.nClustersCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nClustersCtl.Dock")));
			this.nClustersCtl.Enabled = ((bool)(resources.GetObject("nClustersCtl.Enabled")));
			this.nClustersCtl.Font = ((System.Drawing.Font)(resources.GetObject("nClustersCtl.Font")));
			this.nClustersCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nClustersCtl.ImeMode")));
			this.nClustersCtl.Location = ((System.Drawing.Point)(resources.GetObject("nClustersCtl.Location")));
			this.nClustersCtl.Name = "nClustersCtl";
			this.nClustersCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nClustersCtl.RightToLeft")));
			this.nClustersCtl.Size = ((System.Drawing.Size)(resources.GetObject("nClustersCtl.Size")));
			this.nClustersCtl.TabIndex = ((int)(resources.GetObject("nClustersCtl.TabIndex")));
			this.nClustersCtl.Visible = ((bool)(resources.GetObject("nClustersCtl.Visible")));
			// 
			// kmeansOutCGB
			// 
			this.kmeansOutCGB.AccessibleDescription = resources.GetString("kmeansOutCGB.AccessibleDescription");
			this.kmeansOutCGB.AccessibleName = resources.GetString("kmeansOutCGB.AccessibleName");
			this.kmeansOutCGB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("kmeansOutCGB.Anchor")));
			this.kmeansOutCGB.AutoEnableDisable = false;
			this.kmeansOutCGB.AutoScroll = ((bool)(resources.GetObject("kmeansOutCGB.AutoScroll")));
			this.kmeansOutCGB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("kmeansOutCGB.AutoScrollMargin")));
			this.kmeansOutCGB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("kmeansOutCGB.AutoScrollMinSize")));
			this.kmeansOutCGB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("kmeansOutCGB.BackgroundImage")));
			this.kmeansOutCGB.Checked = true;
			this.kmeansOutCGB.Controls.Add(this.kmeansOutCtl);
			this.kmeansOutCGB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("kmeansOutCGB.Dock")));
			this.kmeansOutCGB.Enabled = ((bool)(resources.GetObject("kmeansOutCGB.Enabled")));
			this.kmeansOutCGB.Font = ((System.Drawing.Font)(resources.GetObject("kmeansOutCGB.Font")));
			this.kmeansOutCGB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("kmeansOutCGB.ImeMode")));
			this.kmeansOutCGB.Location = ((System.Drawing.Point)(resources.GetObject("kmeansOutCGB.Location")));
			this.kmeansOutCGB.Name = "kmeansOutCGB";
			this.kmeansOutCGB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("kmeansOutCGB.RightToLeft")));
			this.kmeansOutCGB.Size = ((System.Drawing.Size)(resources.GetObject("kmeansOutCGB.Size")));
			this.kmeansOutCGB.SubLabel = resources.GetString("kmeansOutCGB.SubLabel");
			this.kmeansOutCGB.TabIndex = ((int)(resources.GetObject("kmeansOutCGB.TabIndex")));
			this.kmeansOutCGB.Text = resources.GetString("kmeansOutCGB.Text");
			this.kmeansOutCGB.ThemesEnabled = true;
			this.kmeansOutCGB.Visible = ((bool)(resources.GetObject("kmeansOutCGB.Visible")));
			// 
			// kmeansOutCtl
			// 
			this.kmeansOutCtl.AccessibleDescription = resources.GetString("kmeansOutCtl.AccessibleDescription");
			this.kmeansOutCtl.AccessibleName = resources.GetString("kmeansOutCtl.AccessibleName");
			this.kmeansOutCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("kmeansOutCtl.Anchor")));
			this.kmeansOutCtl.AutoScroll = ((bool)(resources.GetObject("kmeansOutCtl.AutoScroll")));
			this.kmeansOutCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("kmeansOutCtl.AutoScrollMargin")));
			this.kmeansOutCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("kmeansOutCtl.AutoScrollMinSize")));
			this.kmeansOutCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("kmeansOutCtl.BackgroundImage")));
			this.kmeansOutCtl.BrowseButtonText = resources.GetString("kmeansOutCtl.BrowseButtonText");
			this.kmeansOutCtl.Dataset = null;
			this.kmeansOutCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("kmeansOutCtl.Dock")));
			this.kmeansOutCtl.Enabled = ((bool)(resources.GetObject("kmeansOutCtl.Enabled")));
			this.kmeansOutCtl.Font = ((System.Drawing.Font)(resources.GetObject("kmeansOutCtl.Font")));
			this.kmeansOutCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("kmeansOutCtl.ImeMode")));
			this.kmeansOutCtl.Location = ((System.Drawing.Point)(resources.GetObject("kmeansOutCtl.Location")));
			this.kmeansOutCtl.Name = "kmeansOutCtl";
			this.kmeansOutCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("kmeansOutCtl.RightToLeft")));
			this.kmeansOutCtl.Size = ((System.Drawing.Size)(resources.GetObject("kmeansOutCtl.Size")));
			this.kmeansOutCtl.TabIndex = ((int)(resources.GetObject("kmeansOutCtl.TabIndex")));
			this.kmeansOutCtl.Visible = ((bool)(resources.GetObject("kmeansOutCtl.Visible")));
			// 
			// printGenCtl
			// 
			this.printGenCtl.AccessibleDescription = resources.GetString("printGenCtl.AccessibleDescription");
			this.printGenCtl.AccessibleName = resources.GetString("printGenCtl.AccessibleName");
			this.printGenCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("printGenCtl.Anchor")));
			this.printGenCtl.AutoScroll = ((bool)(resources.GetObject("printGenCtl.AutoScroll")));
			this.printGenCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("printGenCtl.AutoScrollMargin")));
			this.printGenCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("printGenCtl.AutoScrollMinSize")));
			this.printGenCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("printGenCtl.BackgroundImage")));
			this.printGenCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("printGenCtl.Dock")));
			this.printGenCtl.Enabled = ((bool)(resources.GetObject("printGenCtl.Enabled")));
			this.printGenCtl.Font = ((System.Drawing.Font)(resources.GetObject("printGenCtl.Font")));
			this.printGenCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("printGenCtl.ImeMode")));
			this.printGenCtl.Location = ((System.Drawing.Point)(resources.GetObject("printGenCtl.Location")));
			this.printGenCtl.Name = "printGenCtl";
			this.printGenCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("printGenCtl.RightToLeft")));
			this.printGenCtl.Size = ((System.Drawing.Size)(resources.GetObject("printGenCtl.Size")));
			this.printGenCtl.TabIndex = ((int)(resources.GetObject("printGenCtl.TabIndex")));
			this.printGenCtl.Visible = ((bool)(resources.GetObject("printGenCtl.Visible")));
			// 
			// clusterOptionsCtl
			// 
			this.clusterOptionsCtl.AccessibleDescription = resources.GetString("clusterOptionsCtl.AccessibleDescription");
			this.clusterOptionsCtl.AccessibleName = resources.GetString("clusterOptionsCtl.AccessibleName");
			this.clusterOptionsCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("clusterOptionsCtl.Anchor")));
			this.clusterOptionsCtl.AutoEnableDisable = false;
			this.clusterOptionsCtl.AutoScroll = ((bool)(resources.GetObject("clusterOptionsCtl.AutoScroll")));
			this.clusterOptionsCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("clusterOptionsCtl.AutoScrollMargin")));
			this.clusterOptionsCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("clusterOptionsCtl.AutoScrollMinSize")));
			this.clusterOptionsCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("clusterOptionsCtl.BackgroundImage")));
			this.clusterOptionsCtl.Checked = true;
			this.clusterOptionsCtl.Controls.Add(this.printGenLabelCtl);
			this.clusterOptionsCtl.Controls.Add(this.printGenCtl);
			this.clusterOptionsCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("clusterOptionsCtl.Dock")));
			this.clusterOptionsCtl.Enabled = ((bool)(resources.GetObject("clusterOptionsCtl.Enabled")));
			this.clusterOptionsCtl.Font = ((System.Drawing.Font)(resources.GetObject("clusterOptionsCtl.Font")));
			this.clusterOptionsCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("clusterOptionsCtl.ImeMode")));
			this.clusterOptionsCtl.Location = ((System.Drawing.Point)(resources.GetObject("clusterOptionsCtl.Location")));
			this.clusterOptionsCtl.Name = "clusterOptionsCtl";
			this.clusterOptionsCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("clusterOptionsCtl.RightToLeft")));
			this.clusterOptionsCtl.ShowCheckbox = true;
			this.clusterOptionsCtl.Size = ((System.Drawing.Size)(resources.GetObject("clusterOptionsCtl.Size")));
			this.clusterOptionsCtl.SubLabel = resources.GetString("clusterOptionsCtl.SubLabel");
			this.clusterOptionsCtl.TabIndex = ((int)(resources.GetObject("clusterOptionsCtl.TabIndex")));
			this.clusterOptionsCtl.Text = resources.GetString("clusterOptionsCtl.Text");
			this.clusterOptionsCtl.ThemesEnabled = true;
			this.clusterOptionsCtl.Visible = ((bool)(resources.GetObject("clusterOptionsCtl.Visible")));
			this.clusterOptionsCtl.Paint += new System.Windows.Forms.PaintEventHandler(this.clusterOptionsCtl_Paint);
			// 
			// printGenLabelCtl
			// 
			this.printGenLabelCtl.AccessibleDescription = resources.GetString("printGenLabelCtl.AccessibleDescription");
			this.printGenLabelCtl.AccessibleName = resources.GetString("printGenLabelCtl.AccessibleName");
			this.printGenLabelCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("printGenLabelCtl.Anchor")));
			this.printGenLabelCtl.AutoScroll = ((bool)(resources.GetObject("printGenLabelCtl.AutoScroll")));
			this.printGenLabelCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("printGenLabelCtl.AutoScrollMargin")));
			this.printGenLabelCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("printGenLabelCtl.AutoScrollMinSize")));
			this.printGenLabelCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("printGenLabelCtl.BackgroundImage")));
			this.printGenLabelCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("printGenLabelCtl.Dock")));
			this.printGenLabelCtl.Enabled = ((bool)(resources.GetObject("printGenLabelCtl.Enabled")));
			this.printGenLabelCtl.Font = ((System.Drawing.Font)(resources.GetObject("printGenLabelCtl.Font")));
			this.printGenLabelCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("printGenLabelCtl.ImeMode")));
			this.printGenLabelCtl.Location = ((System.Drawing.Point)(resources.GetObject("printGenLabelCtl.Location")));
			this.printGenLabelCtl.Name = "printGenLabelCtl";
			this.printGenLabelCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("printGenLabelCtl.RightToLeft")));
			this.printGenLabelCtl.Size = ((System.Drawing.Size)(resources.GetObject("printGenLabelCtl.Size")));
			this.printGenLabelCtl.TabIndex = ((int)(resources.GetObject("printGenLabelCtl.TabIndex")));
			this.printGenLabelCtl.TabStop = false;
			this.printGenLabelCtl.Text = resources.GetString("printGenLabelCtl.Text");
			this.printGenLabelCtl.Visible = ((bool)(resources.GetObject("printGenLabelCtl.Visible")));
			// 
			// ResultsPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.clusterOptionsCtl);
			this.Controls.Add(this.saveOutputDataGB);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ResultsPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.saveOutputDataGB.ResumeLayout(false);
			this.clusterOutCGB.ResumeLayout(false);
			this.treeOutCGB.ResumeLayout(false);
			this.kmeansOutCGB.ResumeLayout(false);
			this.clusterOptionsCtl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		protected override void UpdateControlProperties() {
			// The bindings below cast entries to TaskStateObject, so each named property must be
			// of that type or the cast throws.
			TaskSDK.PropertyCollection properties = Model.State.Properties;		

			clusterOutCGB.Property=(TaskStateObject)properties["Properties_SaveClusterTreeData"];
			clusterOutCtl.Dataset = Model.State.OutputData["OutDatasets_OutClusterData"];
			treeOutCGB.Property=(TaskStateObject)properties["Properties_CreateOutTreeData"];
			nClustersCtl.Property=(TaskStateObject)properties["Properties_NClusters"];
			treeOutCtl.Dataset = Model.State.OutputData["OutDatasets_OutTreeData"];
			kmeansOutCGB.Property=(TaskStateObject)properties["Properties_CreateOutKmeansData"];
			kmeansOutCtl.Dataset = Model.State.OutputData["OutDatasets_OutKmeansData"];
			clusterOptionsCtl.Property=(TaskStateObject)properties["Properties_ClusterOptions"];
			// The options box's own checkbox follows the NOPRINT flag, read as a bool, separately
			// from the Properties_ClusterOptions binding above.
			clusterOptionsCtl.CheckBoxProperty = properties.GetPropertyBool("NOPRINT");
			// The label and the number box are bound to the same Properties_PrintGen entry.
			printGenLabelCtl.Property=(TaskStateObject)properties["Properties_PrintGen"];
			printGenCtl.Property=(TaskStateObject)properties["Properties_PrintGen"];
		}

		/// <summary>
		/// Hooked to the options box's Paint event in InitializeComponent; it draws nothing extra.
		/// </summary>
		private void clusterOptionsCtl_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
		
		}
	}
}
