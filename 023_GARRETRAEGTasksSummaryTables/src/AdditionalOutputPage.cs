/*
 * A wizard page with a dataset selector and a check box, both laid out from localized resources,
 * binds them to the task model's state on each model change. The selector shows the output data
 * keyed "out" and the check box follows the property "outds".
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.SummaryTables
{
	public class AdditionalOutputPage : TaskWizardPage
	{
		private GARRETRADatasetSelector _Dataset;
		private GARRETRACheckBox _Save;
		private System.ComponentModel.IContainer components = null;

		public AdditionalOutputPage()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager (typeof (AdditionalOutputPage));
			this._Dataset = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRADatasetSelector();
			this._Save = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.SuspendLayout();
			// 
			// _Dataset
			// 
			this._Dataset.AccessibleDescription = resources.GetString ("_Dataset.AccessibleDescription");
			this._Dataset.AccessibleName = resources.GetString ("_Dataset.AccessibleName");
			this._Dataset.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject ("_Dataset.Anchor")));
			this._Dataset.AutoScroll = ((bool)(resources.GetObject ("_Dataset.AutoScroll")));
			this._Dataset.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject ("_Dataset.AutoScrollMargin")));
			this._Dataset.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject ("_Dataset.AutoScrollMinSize")));
			this._Dataset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject ("_Dataset.BackgroundImage")));
			this._Dataset.BrowseButtonText = resources.GetString ("_Dataset.BrowseButtonText");
			this._Dataset.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject ("_Dataset.Dock")));
			this._Dataset.Enabled = ((bool)(resources.GetObject ("_Dataset.Enabled")));
			this._Dataset.Font = ((System.Drawing.Font)(resources.GetObject ("_Dataset.Font")));
			this._Dataset.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject ("_Dataset.ImeMode")));
			this._Dataset.Location = ((System.Drawing.Point)(resources.GetObject ("_Dataset.Location")));
			this._Dataset.Name = "_Dataset";
			this._Dataset.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject ("_Dataset.RightToLeft")));
			this._Dataset.Size = ((System.Drawing.Size)(resources.GetObject ("_Dataset.Size")));
			this._Dataset.TabIndex = ((int)(resources.GetObject ("_Dataset.TabIndex")));
			this._Dataset.Visible = ((bool)(resources.GetObject ("_Dataset.Visible")));
			// 
			// _Save
			// 
			this._Save.AccessibleDescription = resources.GetString ("_Save.AccessibleDescription");
			this._Save.AccessibleName = resources.GetString ("_Save.AccessibleName");
			this._Save.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject ("_Save.Anchor")));
			this._Save.AutoScroll = ((bool)(resources.GetObject ("_Save.AutoScroll")));
			this._Save.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject ("_Save.AutoScrollMargin")));
			this._Save.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject ("_Save.AutoScrollMinSize")));
			this._Save.BackgroundImage = ((System.Drawing.Image)(resources.GetObject ("_Save.BackgroundImage")));
			this._Save.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject ("_Save.Dock")));
			this._Save.Enabled = ((bool)(resources.GetObject ("_Save.Enabled")));
			this._Save.Font = ((System.Drawing.Font)(resources.GetObject ("_Save.Font")));
			this._Save.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject ("_Save.ImeMode")));
			this._Save.Location = ((System.Drawing.Point)(resources.GetObject ("_Save.Location")));
			this._Save.Name = "_Save";
			this._Save.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject ("_Save.RightToLeft")));
			this._Save.Size = ((System.Drawing.Size)(resources.GetObject ("_Save.Size")));
			this._Save.TabIndex = ((int)(resources.GetObject ("_Save.TabIndex")));
			this._Save.Text = resources.GetString ("_Save.Text");
			this._Save.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this._Save.Visible = ((bool)(resources.GetObject ("_Save.Visible")));
			// 
			// AdditionalOutputPage
			// 
			this.AccessibleDescription = resources.GetString ("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString ("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject ("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject ("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject ("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject ("$this.BackgroundImage")));
			this.Controls.Add(this._Save);
			this.Controls.Add(this._Dataset);
			this.Enabled = ((bool)(resources.GetObject ("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject ("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject ("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject ("$this.Location")));
			this.Name = "AdditionalOutputPage";
			this.PageDescription = resources.GetString ("$this.PageDescription");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject ("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject ("$this.Size")));
			this.Title = resources.GetString ("$this.Title");
			this.ResumeLayout(false);

		}
		#endregion
	
		protected override void OnModelChanged(EventArgs e)
		{
			base.OnModelChanged (e);
			if(Model != null)
			{
				_Dataset.Dataset = Model.State.OutputData["out"];
				_Save.Property = (TaskStateObject)Model.State.Properties["outds"];
			}
			else
			{
				// With no model, both controls are unbound so they don't keep showing the earlier
				// model's state.
				_Dataset.Dataset = null;
				_Save.Property = null;
			}
		}


	}
}
