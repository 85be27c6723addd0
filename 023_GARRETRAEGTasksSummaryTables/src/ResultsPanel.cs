/*
 * A results panel holding one checked group box that wraps a dataset selector, with layout and
 * text loaded from localized resources in InitializeComponent. The constructor then replaces the
 * resource title with the model's translated one, and UpdateControlProperties binds the box to the
 * "outds" state property and the selector to the "out" output dataset.
 */
using System.Windows.Forms;
using GARRETRA.Shared;
using GARRETRA.EG.Tasks.TaskSDK;


namespace GARRETRA.EG.Tasks.SummaryTables
{
	public class ResultsPanel : TaskPanel
	{
		private System.ComponentModel.IContainer components = null;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox garretraCheckedGroupBox1;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector garretraDatasetSel1;


		public ResultsPanel()
		{
			InitializeComponent();


			base.Title = SummaryTablesModel._Translatable.GetString("Results.Title");
		}


		protected override void UpdateControlProperties()
		{
			// Base.Model must already hold an "outds" property of type TaskStateObject, or the
			// cast throws.
			this.garretraCheckedGroupBox1.Property = (TaskStateObject) base.Model.State.Properties["outds"];
			this.garretraDatasetSel1.Dataset = base.Model.State.OutputData["out"];
		}

		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ResultsPanel));
			this.garretraDatasetSel1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector();
			this.garretraCheckedGroupBox1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
			this.garretraCheckedGroupBox1.SuspendLayout();
			this.SuspendLayout();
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
			this.garretraDatasetSel1.Dataset = null;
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
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ResultsPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.garretraCheckedGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
