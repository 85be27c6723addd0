/*
 * Lays out a task panel page of prediction options and binds its checkboxes and dataset selectors
 * to task state. InitializeComponent builds the controls from resources. It puts the two save
 * checkboxes and two output dataset selectors in one group box, and the original-sample and
 * additional-data controls in another. UpdateControlProperties later wires the controls to named
 * entries in Property.Properties and the model's input and output data, so Property must be set
 * before that call.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.MixedModels
{
	public class PredictionsPanel : GARRETRA.EG.Tasks.TaskSDK.TaskPanel
	{
		private System.ComponentModel.IContainer components=null;
		/// <summary>
		/// Holds the property group whose Properties collection supplies the checkbox state
		/// objects; if it is null, UpdateControlProperties throws when reading Properties.
		/// </summary>
		private GARRETRA.EG.Tasks.TaskSDK.PropertyGroup _property;
		private GARRETRA.SharedUI.Controls.GARRETRAGroupBox garretraGroupBox1;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox showPredictionsCtl;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox savePredictionsCtl;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector additionalDataToPredictCtl;
		private System.Windows.Forms.GroupBox groupBox1;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox predictOriginalSampleCtl;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox savePredictedMeansCtl;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector _OUTPDataset;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector _OUTPMDataset;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox _AdditionalData;
	
		public PredictionsPanel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Disposes the designer container only when disposing is true, then always calls the base.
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

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PredictionsPanel));
			this.additionalDataToPredictCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector();
			this.garretraGroupBox1 = new GARRETRA.SharedUI.Controls.GARRETRAGroupBox();
			this._AdditionalData = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.savePredictedMeansCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.savePredictionsCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.showPredictionsCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.predictOriginalSampleCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this._OUTPMDataset = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector();
			this._OUTPDataset = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector();
			this.garretraGroupBox1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// additionalDataToPredictCtl
			// 
			this.additionalDataToPredictCtl.AccessibleDescription = resources.GetString("additionalDataToPredictCtl.AccessibleDescription");
			this.additionalDataToPredictCtl.AccessibleName = resources.GetString("additionalDataToPredictCtl.AccessibleName");
			this.additionalDataToPredictCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("additionalDataToPredictCtl.Anchor")));
			this.additionalDataToPredictCtl.AutoScroll = ((bool)(resources.GetObject("additionalDataToPredictCtl.AutoScroll")));
			this.additionalDataToPredictCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("additionalDataToPredictCtl.AutoScrollMargin")));
			this.additionalDataToPredictCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("additionalDataToPredictCtl.AutoScrollMinSize")));
			this.additionalDataToPredictCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("additionalDataToPredictCtl.BackgroundImage")));
			this.additionalDataToPredictCtl.BrowseButtonText = resources.GetString("additionalDataToPredictCtl.BrowseButtonText");
			this.additionalDataToPredictCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("additionalDataToPredictCtl.Dock")));
			this.additionalDataToPredictCtl.Enabled = ((bool)(resources.GetObject("additionalDataToPredictCtl.Enabled")));
			this.additionalDataToPredictCtl.Font = ((System.Drawing.Font)(resources.GetObject("additionalDataToPredictCtl.Font")));
			this.additionalDataToPredictCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("additionalDataToPredictCtl.ImeMode")));
			this.additionalDataToPredictCtl.Location = ((System.Drawing.Point)(resources.GetObject("additionalDataToPredictCtl.Location")));
			this.additionalDataToPredictCtl.Name = "additionalDataToPredictCtl";
			this.additionalDataToPredictCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("additionalDataToPredictCtl.RightToLeft")));
			this.additionalDataToPredictCtl.Size = ((System.Drawing.Size)(resources.GetObject("additionalDataToPredictCtl.Size")));
			this.additionalDataToPredictCtl.TabIndex = ((int)(resources.GetObject("additionalDataToPredictCtl.TabIndex")));
			this.additionalDataToPredictCtl.Visible = ((bool)(resources.GetObject("additionalDataToPredictCtl.Visible")));
			// 
			// garretraGroupBox1
			// 
			this.garretraGroupBox1.AccessibleDescription = resources.GetString("garretraGroupBox1.AccessibleDescription");
			this.garretraGroupBox1.AccessibleName = resources.GetString("garretraGroupBox1.AccessibleName");
			this.garretraGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraGroupBox1.Anchor")));
			this.garretraGroupBox1.AutoScroll = ((bool)(resources.GetObject("garretraGroupBox1.AutoScroll")));
			this.garretraGroupBox1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraGroupBox1.AutoScrollMargin")));
			this.garretraGroupBox1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraGroupBox1.AutoScrollMinSize")));
			this.garretraGroupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraGroupBox1.BackgroundImage")));
			this.garretraGroupBox1.Checked = true;
			this.garretraGroupBox1.Controls.Add(this._OUTPMDataset);
			this.garretraGroupBox1.Controls.Add(this._OUTPDataset);
			this.garretraGroupBox1.Controls.Add(this.savePredictedMeansCtl);
			this.garretraGroupBox1.Controls.Add(this.savePredictionsCtl);
			this.garretraGroupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraGroupBox1.Dock")));
			this.garretraGroupBox1.Enabled = ((bool)(resources.GetObject("garretraGroupBox1.Enabled")));
			this.garretraGroupBox1.Font = ((System.Drawing.Font)(resources.GetObject("garretraGroupBox1.Font")));
			this.garretraGroupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraGroupBox1.ImeMode")));
			this.garretraGroupBox1.Location = ((System.Drawing.Point)(resources.GetObject("garretraGroupBox1.Location")));
			this.garretraGroupBox1.Name = "garretraGroupBox1";
			this.garretraGroupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraGroupBox1.RightToLeft")));
			this.garretraGroupBox1.Size = ((System.Drawing.Size)(resources.GetObject("garretraGroupBox1.Size")));
			this.garretraGroupBox1.SubLabel = resources.GetString("garretraGroupBox1.SubLabel");
			this.garretraGroupBox1.TabIndex = ((int)(resources.GetObject("garretraGroupBox1.TabIndex")));
			this.garretraGroupBox1.Text = resources.GetString("garretraGroupBox1.Text");
			this.garretraGroupBox1.ThemesEnabled = true;
			this.garretraGroupBox1.Visible = ((bool)(resources.GetObject("garretraGroupBox1.Visible")));
			// 
			// _AdditionalData
			// 
			this._AdditionalData.AccessibleDescription = resources.GetString("_AdditionalData.AccessibleDescription");
			this._AdditionalData.AccessibleName = resources.GetString("_AdditionalData.AccessibleName");
			this._AdditionalData.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_AdditionalData.Anchor")));
			this._AdditionalData.AutoScroll = ((bool)(resources.GetObject("_AdditionalData.AutoScroll")));
			this._AdditionalData.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_AdditionalData.AutoScrollMargin")));
			this._AdditionalData.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_AdditionalData.AutoScrollMinSize")));
			this._AdditionalData.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_AdditionalData.BackgroundImage")));
			this._AdditionalData.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_AdditionalData.Dock")));
			this._AdditionalData.Enabled = ((bool)(resources.GetObject("_AdditionalData.Enabled")));
			this._AdditionalData.Font = ((System.Drawing.Font)(resources.GetObject("_AdditionalData.Font")));
			this._AdditionalData.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_AdditionalData.ImeMode")));
			this._AdditionalData.Location = ((System.Drawing.Point)(resources.GetObject("_AdditionalData.Location")));
			this._AdditionalData.Name = "_AdditionalData";
			this._AdditionalData.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_AdditionalData.RightToLeft")));
			this._AdditionalData.Size = ((System.Drawing.Size)(resources.GetObject("_AdditionalData.Size")));
			this._AdditionalData.TabIndex = ((int)(resources.GetObject("_AdditionalData.TabIndex")));
			this._AdditionalData.Text = resources.GetString("_AdditionalData.Text");
			this._AdditionalData.Visible = ((bool)(resources.GetObject("_AdditionalData.Visible")));
			// 
			// savePredictedMeansCtl
			// 
			this.savePredictedMeansCtl.AccessibleDescription = resources.GetString("savePredictedMeansCtl.AccessibleDescription");
			this.savePredictedMeansCtl.AccessibleName = resources.GetString("savePredictedMeansCtl.AccessibleName");
			this.savePredictedMeansCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("savePredictedMeansCtl.Anchor")));
			this.savePredictedMeansCtl.AutoScroll = ((bool)(resources.GetObject("savePredictedMeansCtl.AutoScroll")));
			this.savePredictedMeansCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("savePredictedMeansCtl.AutoScrollMargin")));
			this.savePredictedMeansCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("savePredictedMeansCtl.AutoScrollMinSize")));
			this.savePredictedMeansCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("savePredictedMeansCtl.BackgroundImage")));
			this.savePredictedMeansCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("savePredictedMeansCtl.Dock")));
			this.savePredictedMeansCtl.Enabled = ((bool)(resources.GetObject("savePredictedMeansCtl.Enabled")));
			this.savePredictedMeansCtl.Font = ((System.Drawing.Font)(resources.GetObject("savePredictedMeansCtl.Font")));
			this.savePredictedMeansCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("savePredictedMeansCtl.ImeMode")));
			this.savePredictedMeansCtl.Location = ((System.Drawing.Point)(resources.GetObject("savePredictedMeansCtl.Location")));
			this.savePredictedMeansCtl.Name = "savePredictedMeansCtl";
			this.savePredictedMeansCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("savePredictedMeansCtl.RightToLeft")));
			this.savePredictedMeansCtl.Size = ((System.Drawing.Size)(resources.GetObject("savePredictedMeansCtl.Size")));
			this.savePredictedMeansCtl.TabIndex = ((int)(resources.GetObject("savePredictedMeansCtl.TabIndex")));
			this.savePredictedMeansCtl.Text = resources.GetString("savePredictedMeansCtl.Text");
			this.savePredictedMeansCtl.Visible = ((bool)(resources.GetObject("savePredictedMeansCtl.Visible")));
			// 
			// savePredictionsCtl
			// 
			this.savePredictionsCtl.AccessibleDescription = resources.GetString("savePredictionsCtl.AccessibleDescription");
			this.savePredictionsCtl.AccessibleName = resources.GetString("savePredictionsCtl.AccessibleName");
			this.savePredictionsCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("savePredictionsCtl.Anchor")));
			this.savePredictionsCtl.AutoScroll = ((bool)(resources.GetObject("savePredictionsCtl.AutoScroll")));
			this.savePredictionsCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("savePredictionsCtl.AutoScrollMargin")));
			this.savePredictionsCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("savePredictionsCtl.AutoScrollMinSize")));
			this.savePredictionsCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("savePredictionsCtl.BackgroundImage")));
			this.savePredictionsCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("savePredictionsCtl.Dock")));
			this.savePredictionsCtl.Enabled = ((bool)(resources.GetObject("savePredictionsCtl.Enabled")));
			this.savePredictionsCtl.Font = ((System.Drawing.Font)(resources.GetObject("savePredictionsCtl.Font")));
			this.savePredictionsCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("savePredictionsCtl.ImeMode")));
			this.savePredictionsCtl.Location = ((System.Drawing.Point)(resources.GetObject("savePredictionsCtl.Location")));
			this.savePredictionsCtl.Name = "savePredictionsCtl";
			this.savePredictionsCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("savePredictionsCtl.RightToLeft")));
			this.savePredictionsCtl.Size = ((System.Drawing.Size)(resources.GetObject("savePredictionsCtl.Size")));
			this.savePredictionsCtl.TabIndex = ((int)(resources.GetObject("savePredictionsCtl.TabIndex")));
			this.savePredictionsCtl.Text = resources.GetString("savePredictionsCtl.Text");
			this.savePredictionsCtl.Visible = ((bool)(resources.GetObject("savePredictionsCtl.Visible")));
			// 
			// showPredictionsCtl
			// 
			this.showPredictionsCtl.AccessibleDescription = resources.GetString("showPredictionsCtl.AccessibleDescription");
			this.showPredictionsCtl.AccessibleName = resources.GetString("showPredictionsCtl.AccessibleName");
			this.showPredictionsCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("showPredictionsCtl.Anchor")));
			this.showPredictionsCtl.AutoScroll = ((bool)(resources.GetObject("showPredictionsCtl.AutoScroll")));
			this.showPredictionsCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("showPredictionsCtl.AutoScrollMargin")));
			this.showPredictionsCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("showPredictionsCtl.AutoScrollMinSize")));
			this.showPredictionsCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("showPredictionsCtl.BackgroundImage")));
			this.showPredictionsCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("showPredictionsCtl.Dock")));
			this.showPredictionsCtl.Enabled = ((bool)(resources.GetObject("showPredictionsCtl.Enabled")));
			this.showPredictionsCtl.Font = ((System.Drawing.Font)(resources.GetObject("showPredictionsCtl.Font")));
			this.showPredictionsCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("showPredictionsCtl.ImeMode")));
			this.showPredictionsCtl.Location = ((System.Drawing.Point)(resources.GetObject("showPredictionsCtl.Location")));
			this.showPredictionsCtl.Name = "showPredictionsCtl";
			this.showPredictionsCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("showPredictionsCtl.RightToLeft")));
			this.showPredictionsCtl.Size = ((System.Drawing.Size)(resources.GetObject("showPredictionsCtl.Size")));
			this.showPredictionsCtl.TabIndex = ((int)(resources.GetObject("showPredictionsCtl.TabIndex")));
			this.showPredictionsCtl.Text = resources.GetString("showPredictionsCtl.Text");
			this.showPredictionsCtl.Visible = ((bool)(resources.GetObject("showPredictionsCtl.Visible")));
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this._AdditionalData);
			this.groupBox1.Controls.Add(this.predictOriginalSampleCtl);
			this.groupBox1.Controls.Add(this.additionalDataToPredictCtl);
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// predictOriginalSampleCtl
			// 
			this.predictOriginalSampleCtl.AccessibleDescription = resources.GetString("predictOriginalSampleCtl.AccessibleDescription");
			this.predictOriginalSampleCtl.AccessibleName = resources.GetString("predictOriginalSampleCtl.AccessibleName");
			this.predictOriginalSampleCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("predictOriginalSampleCtl.Anchor")));
			this.predictOriginalSampleCtl.AutoScroll = ((bool)(resources.GetObject("predictOriginalSampleCtl.AutoScroll")));
			this.predictOriginalSampleCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("predictOriginalSampleCtl.AutoScrollMargin")));
			this.predictOriginalSampleCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("predictOriginalSampleCtl.AutoScrollMinSize")));
			this.predictOriginalSampleCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("predictOriginalSampleCtl.BackgroundImage")));
			this.predictOriginalSampleCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("predictOriginalSampleCtl.Dock")));
			this.predictOriginalSampleCtl.Enabled = ((bool)(resources.GetObject("predictOriginalSampleCtl.Enabled")));
			this.predictOriginalSampleCtl.Font = ((System.Drawing.Font)(resources.GetObject("predictOriginalSampleCtl.Font")));
			this.predictOriginalSampleCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("predictOriginalSampleCtl.ImeMode")));
			this.predictOriginalSampleCtl.Location = ((System.Drawing.Point)(resources.GetObject("predictOriginalSampleCtl.Location")));
			this.predictOriginalSampleCtl.Name = "predictOriginalSampleCtl";
			this.predictOriginalSampleCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("predictOriginalSampleCtl.RightToLeft")));
			this.predictOriginalSampleCtl.Size = ((System.Drawing.Size)(resources.GetObject("predictOriginalSampleCtl.Size")));
			this.predictOriginalSampleCtl.TabIndex = ((int)(resources.GetObject("predictOriginalSampleCtl.TabIndex")));
			this.predictOriginalSampleCtl.Text = resources.GetString("predictOriginalSampleCtl.Text");
			this.predictOriginalSampleCtl.Visible = ((bool)(resources.GetObject("predictOriginalSampleCtl.Visible")));
			// 
			// _OUTPMDataset
			// 
			this._OUTPMDataset.AccessibleDescription = resources.GetString("_OUTPMDataset.AccessibleDescription");
			this._OUTPMDataset.AccessibleName = resources.GetString("_OUTPMDataset.AccessibleName");
			this._OUTPMDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_OUTPMDataset.Anchor")));
			this._OUTPMDataset.AutoScroll = ((bool)(resources.GetObject("_OUTPMDataset.AutoScroll")));
			this._OUTPMDataset.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_OUTPMDataset.AutoScrollMargin")));
			this._OUTPMDataset.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_OUTPMDataset.AutoScrollMinSize")));
			this._OUTPMDataset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_OUTPMDataset.BackgroundImage")));
			this._OUTPMDataset.BrowseButtonText = resources.GetString("_OUTPMDataset.BrowseButtonText");
			this._OUTPMDataset.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_OUTPMDataset.Dock")));
			this._OUTPMDataset.Enabled = ((bool)(resources.GetObject("_OUTPMDataset.Enabled")));
			this._OUTPMDataset.Font = ((System.Drawing.Font)(resources.GetObject("_OUTPMDataset.Font")));
			this._OUTPMDataset.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_OUTPMDataset.ImeMode")));
			this._OUTPMDataset.Location = ((System.Drawing.Point)(resources.GetObject("_OUTPMDataset.Location")));
			this._OUTPMDataset.Name = "_OUTPMDataset";
			this._OUTPMDataset.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_OUTPMDataset.RightToLeft")));
			this._OUTPMDataset.Size = ((System.Drawing.Size)(resources.GetObject("_OUTPMDataset.Size")));
			this._OUTPMDataset.TabIndex = ((int)(resources.GetObject("_OUTPMDataset.TabIndex")));
			this._OUTPMDataset.Visible = ((bool)(resources.GetObject("_OUTPMDataset.Visible")));
			// 
			// _OUTPDataset
			// 
			this._OUTPDataset.AccessibleDescription = resources.GetString("_OUTPDataset.AccessibleDescription");
			this._OUTPDataset.AccessibleName = resources.GetString("_OUTPDataset.AccessibleName");
			this._OUTPDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_OUTPDataset.Anchor")));
			this._OUTPDataset.AutoScroll = ((bool)(resources.GetObject("_OUTPDataset.AutoScroll")));
			this._OUTPDataset.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_OUTPDataset.AutoScrollMargin")));
			this._OUTPDataset.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_OUTPDataset.AutoScrollMinSize")));
			this._OUTPDataset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_OUTPDataset.BackgroundImage")));
			this._OUTPDataset.BrowseButtonText = resources.GetString("_OUTPDataset.BrowseButtonText");
			this._OUTPDataset.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_OUTPDataset.Dock")));
			this._OUTPDataset.Enabled = ((bool)(resources.GetObject("_OUTPDataset.Enabled")));
			this._OUTPDataset.Font = ((System.Drawing.Font)(resources.GetObject("_OUTPDataset.Font")));
			this._OUTPDataset.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_OUTPDataset.ImeMode")));
			this._OUTPDataset.Location = ((System.Drawing.Point)(resources.GetObject("_OUTPDataset.Location")));
			this._OUTPDataset.Name = "_OUTPDataset";
			this._OUTPDataset.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_OUTPDataset.RightToLeft")));
			this._OUTPDataset.Size = ((System.Drawing.Size)(resources.GetObject("_OUTPDataset.Size")));
			this._OUTPDataset.TabIndex = ((int)(resources.GetObject("_OUTPDataset.TabIndex")));
			this._OUTPDataset.Visible = ((bool)(resources.GetObject("_OUTPDataset.Visible")));
			// 
			// PredictionsPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.garretraGroupBox1);
			this.Controls.Add(this.showPredictionsCtl);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PredictionsPanel";
			this.PageDescription = resources.GetString("$this.PageDescription");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.garretraGroupBox1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public GARRETRA.EG.Tasks.TaskSDK.PropertyGroup Property
		{
			get { return _property; }
			set { _property = value; }
		}
		
		protected override void UpdateControlProperties()
		{
			GARRETRA.EG.Tasks.TaskSDK.PropertyCollection propertyPO = Property.Properties;
			// These direct casts throw if an entry is not a TaskStateObject, while the dataset
			// lookups use as and yield null instead.
			predictOriginalSampleCtl.Property = (GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)propertyPO["Properties_OriginalSample"];
			_AdditionalData.Property = (GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)propertyPO["Properties_AdditionalData"];
			additionalDataToPredictCtl.Dataset = this.Model.State.InputData["AdditionalDataToPredict"] as GARRETRA.EG.Tasks.TaskSDK.TaskDataset;
			savePredictionsCtl.Property = (GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)propertyPO["Properties_SavePredictions"];
			showPredictionsCtl.Property = (GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)propertyPO["Properties_ShowPredictions"];
			savePredictedMeansCtl.Property = (GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)propertyPO["Properties_SavePredictedMeans"];
			// The two output selectors bind to separately keyed output datasets, one for
			// predictions and one for predicted means.
			_OUTPDataset.Dataset = this.Model.State.OutputData["OutDatasets_PredOut"] as GARRETRA.EG.Tasks.TaskSDK.TaskDataset;
			_OUTPMDataset.Dataset = this.Model.State.OutputData["OutDatasets_PredMeansOut"] as GARRETRA.EG.Tasks.TaskSDK.TaskDataset;
		}
	}
}
