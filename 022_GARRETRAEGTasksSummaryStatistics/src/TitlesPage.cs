/*
 * A wizard page that shows four title editor controls, with their layout, text and page title
 * loaded from this class's resources. Whenever the page's model changes, each editor is bound to
 * one entry of the model state's title collection (means, histogram plot and box plot titles, and
 * a footnote), or all four are cleared when there is no model.
 */
#region Imports

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;

#endregion

namespace GARRETRA.EG.Tasks.SummaryStatistics
{
	/// <summary>
	/// Summary description for TitlesPage.
	/// </summary>
	public class TitlesPage : TaskWizardPage
	{
		//Define the properties to edit on this page
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRATitleEditor garretraTitleEditor1;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRATitleEditor garretraTitleEditor2;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRATitleEditor garretraTitleEditor3;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRATitleEditor garretraTitleEditor4;

		private System.ComponentModel.Container components = null;

		//Define a constructor
		public TitlesPage()
		{
			InitializeComponent();
		}
		
		// Clean up any resources being used
		protected override void Dispose(bool disposing)
		{
			if (disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		//Visual configurations (done mainly in the designer)
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TitlesPage));
			this.garretraTitleEditor1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRATitleEditor();
			this.garretraTitleEditor2 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRATitleEditor();
			this.garretraTitleEditor3 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRATitleEditor();
			this.garretraTitleEditor4 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRATitleEditor();
			this.SuspendLayout();
			// 
			// garretraTitleEditor1
			// 
			this.garretraTitleEditor1.AccessibleDescription = resources.GetString("garretraTitleEditor1.AccessibleDescription");
			this.garretraTitleEditor1.AccessibleName = resources.GetString("garretraTitleEditor1.AccessibleName");
			this.garretraTitleEditor1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraTitleEditor1.Anchor")));
			this.garretraTitleEditor1.AutoScroll = ((bool)(resources.GetObject("garretraTitleEditor1.AutoScroll")));
			this.garretraTitleEditor1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraTitleEditor1.AutoScrollMargin")));
			this.garretraTitleEditor1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraTitleEditor1.AutoScrollMinSize")));
			this.garretraTitleEditor1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraTitleEditor1.BackgroundImage")));
			this.garretraTitleEditor1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraTitleEditor1.Dock")));
			this.garretraTitleEditor1.Enabled = ((bool)(resources.GetObject("garretraTitleEditor1.Enabled")));
			this.garretraTitleEditor1.Font = ((System.Drawing.Font)(resources.GetObject("garretraTitleEditor1.Font")));
			this.garretraTitleEditor1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraTitleEditor1.ImeMode")));
			this.garretraTitleEditor1.Location = ((System.Drawing.Point)(resources.GetObject("garretraTitleEditor1.Location")));
			this.garretraTitleEditor1.Name = "garretraTitleEditor1";
			this.garretraTitleEditor1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraTitleEditor1.RightToLeft")));
			this.garretraTitleEditor1.Size = ((System.Drawing.Size)(resources.GetObject("garretraTitleEditor1.Size")));
			this.garretraTitleEditor1.TabIndex = ((int)(resources.GetObject("garretraTitleEditor1.TabIndex")));
			this.garretraTitleEditor1.Visible = ((bool)(resources.GetObject("garretraTitleEditor1.Visible")));
			// 
			// garretraTitleEditor2
			// 
			this.garretraTitleEditor2.AccessibleDescription = resources.GetString("garretraTitleEditor2.AccessibleDescription");
			this.garretraTitleEditor2.AccessibleName = resources.GetString("garretraTitleEditor2.AccessibleName");
			this.garretraTitleEditor2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraTitleEditor2.Anchor")));
			this.garretraTitleEditor2.AutoScroll = ((bool)(resources.GetObject("garretraTitleEditor2.AutoScroll")));
			this.garretraTitleEditor2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraTitleEditor2.AutoScrollMargin")));
			this.garretraTitleEditor2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraTitleEditor2.AutoScrollMinSize")));
			this.garretraTitleEditor2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraTitleEditor2.BackgroundImage")));
			this.garretraTitleEditor2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraTitleEditor2.Dock")));
			this.garretraTitleEditor2.Enabled = ((bool)(resources.GetObject("garretraTitleEditor2.Enabled")));
			this.garretraTitleEditor2.Font = ((System.Drawing.Font)(resources.GetObject("garretraTitleEditor2.Font")));
			this.garretraTitleEditor2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraTitleEditor2.ImeMode")));
			this.garretraTitleEditor2.Location = ((System.Drawing.Point)(resources.GetObject("garretraTitleEditor2.Location")));
			this.garretraTitleEditor2.Name = "garretraTitleEditor2";
			this.garretraTitleEditor2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraTitleEditor2.RightToLeft")));
			this.garretraTitleEditor2.Size = ((System.Drawing.Size)(resources.GetObject("garretraTitleEditor2.Size")));
			this.garretraTitleEditor2.TabIndex = ((int)(resources.GetObject("garretraTitleEditor2.TabIndex")));
			this.garretraTitleEditor2.Visible = ((bool)(resources.GetObject("garretraTitleEditor2.Visible")));
			// 
			// garretraTitleEditor3
			// 
			this.garretraTitleEditor3.AccessibleDescription = resources.GetString("garretraTitleEditor3.AccessibleDescription");
			this.garretraTitleEditor3.AccessibleName = resources.GetString("garretraTitleEditor3.AccessibleName");
			this.garretraTitleEditor3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraTitleEditor3.Anchor")));
			this.garretraTitleEditor3.AutoScroll = ((bool)(resources.GetObject("garretraTitleEditor3.AutoScroll")));
			this.garretraTitleEditor3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraTitleEditor3.AutoScrollMargin")));
			this.garretraTitleEditor3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraTitleEditor3.AutoScrollMinSize")));
			this.garretraTitleEditor3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraTitleEditor3.BackgroundImage")));
			this.garretraTitleEditor3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraTitleEditor3.Dock")));
			this.garretraTitleEditor3.Enabled = ((bool)(resources.GetObject("garretraTitleEditor3.Enabled")));
			this.garretraTitleEditor3.Font = ((System.Drawing.Font)(resources.GetObject("garretraTitleEditor3.Font")));
			this.garretraTitleEditor3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraTitleEditor3.ImeMode")));
			this.garretraTitleEditor3.Location = ((System.Drawing.Point)(resources.GetObject("garretraTitleEditor3.Location")));
			this.garretraTitleEditor3.Name = "garretraTitleEditor3";
			this.garretraTitleEditor3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraTitleEditor3.RightToLeft")));
			this.garretraTitleEditor3.Size = ((System.Drawing.Size)(resources.GetObject("garretraTitleEditor3.Size")));
			this.garretraTitleEditor3.TabIndex = ((int)(resources.GetObject("garretraTitleEditor3.TabIndex")));
			this.garretraTitleEditor3.Visible = ((bool)(resources.GetObject("garretraTitleEditor3.Visible")));
			// 
			// garretraTitleEditor4
			// 
			this.garretraTitleEditor4.AccessibleDescription = resources.GetString("garretraTitleEditor4.AccessibleDescription");
			this.garretraTitleEditor4.AccessibleName = resources.GetString("garretraTitleEditor4.AccessibleName");
			this.garretraTitleEditor4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraTitleEditor4.Anchor")));
			this.garretraTitleEditor4.AutoScroll = ((bool)(resources.GetObject("garretraTitleEditor4.AutoScroll")));
			this.garretraTitleEditor4.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraTitleEditor4.AutoScrollMargin")));
			this.garretraTitleEditor4.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraTitleEditor4.AutoScrollMinSize")));
			this.garretraTitleEditor4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraTitleEditor4.BackgroundImage")));
			this.garretraTitleEditor4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraTitleEditor4.Dock")));
			this.garretraTitleEditor4.Enabled = ((bool)(resources.GetObject("garretraTitleEditor4.Enabled")));
			this.garretraTitleEditor4.Font = ((System.Drawing.Font)(resources.GetObject("garretraTitleEditor4.Font")));
			this.garretraTitleEditor4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraTitleEditor4.ImeMode")));
			this.garretraTitleEditor4.Location = ((System.Drawing.Point)(resources.GetObject("garretraTitleEditor4.Location")));
			this.garretraTitleEditor4.Name = "garretraTitleEditor4";
			this.garretraTitleEditor4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraTitleEditor4.RightToLeft")));
			this.garretraTitleEditor4.Size = ((System.Drawing.Size)(resources.GetObject("garretraTitleEditor4.Size")));
			this.garretraTitleEditor4.TabIndex = ((int)(resources.GetObject("garretraTitleEditor4.TabIndex")));
			this.garretraTitleEditor4.Visible = ((bool)(resources.GetObject("garretraTitleEditor4.Visible")));
			// 
			// TitlesPage
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.garretraTitleEditor4);
			this.Controls.Add(this.garretraTitleEditor3);
			this.Controls.Add(this.garretraTitleEditor2);
			this.Controls.Add(this.garretraTitleEditor1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "TitlesPage";
			this.PageDescription = resources.GetString("$this.PageDescription");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.ResumeLayout(false);
		}
		#endregion

		protected override void OnModelChanged(EventArgs e)
		{
			// Base handling of the new model runs before the editors are rebound.
			base.OnModelChanged (e);

			// With no model, each editor is detached so none keeps pointing at the previous
			// model's titles.
			if ( Model == null ) 
			{
				garretraTitleEditor1.Property = null;
				garretraTitleEditor2.Property = null;
				garretraTitleEditor3.Property = null;
				garretraTitleEditor4.Property = null;
			}
			else
			{           
				// Each key must match an entry name in the model's title collection, and each
				// lookup result is cast to TaskStateObject before it reaches an editor.
				TitleCollection titles = Model.State.Titles;
				garretraTitleEditor1.Property = (TaskStateObject)titles["TitleMeans"];
				garretraTitleEditor2.Property = (TaskStateObject)titles["TitleHistogramPlot"];
				garretraTitleEditor3.Property = (TaskStateObject)titles["TitleBoxPlot"];
				garretraTitleEditor4.Property = (TaskStateObject)titles["Footnote"];
			}
		}
	}
}
