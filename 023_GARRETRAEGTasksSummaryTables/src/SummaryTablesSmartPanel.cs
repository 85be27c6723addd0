/*
 * Hosts one tabulation control inside a task panel, loads its layout and captions from resources,
 * and on each property refresh hands the control the task state object stored under "TabMo".
 * Dispose releases designer components only when disposing, but disposes the hosted control in
 * either case.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GARRETRA.EG.Controls;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.CommonTaskClasses;
 
namespace GARRETRA.EG.Tasks.SummaryTables
{
	/// <summary>
	/// Custom panel for configuring the SummaryTableSmart task.
	/// </summary>
	public class SummaryTablesSmartPanel : GARRETRA.EG.Tasks.TaskSDK.TaskPanel
	{
		private GARRETRA.EG.Tasks.SummaryTables.GARRETRATabulateModel garretraTabulateModel1;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Initializes the object.
		/// </summary>
		public SummaryTablesSmartPanel()
		{
			// This call is required by the Windows.Forms Designer
			InitializeComponent();

            //Get the title of the task from the resource file.
            Title = SummaryTablesModel._Translatable.GetString("SummaryTablesSmart.Title");
		}

		/// <summary>
		/// Updates all of the control properties that have changed since the last time this method
		/// was called.
		/// </summary>
		protected override void UpdateControlProperties()
		{
			PropertyCollection pc = this.Model.State.Properties;
			// A non-null value under "TabMo" that is not a TaskStateObject makes this cast throw
			// InvalidCastException.
			this.garretraTabulateModel1.Property = (TaskStateObject)pc["TabMo"];
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
					components.Dispose();
			}

			// This was added manually.
			if (this.garretraTabulateModel1 != null)
				this.garretraTabulateModel1.Dispose();

			base.Dispose( disposing );
		}

		/// <summary>
		/// The control is created before its properties are set, and it is added to Controls while
		/// layout is suspended.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SummaryTablesSmartPanel));
			this.garretraTabulateModel1 = new GARRETRA.EG.Tasks.SummaryTables.GARRETRATabulateModel();
			this.SuspendLayout();
			// 
			// garretraTabulateModel1
			// 
			this.garretraTabulateModel1.AccessibleDescription = resources.GetString("garretraTabulateModel1.AccessibleDescription");
			this.garretraTabulateModel1.AccessibleName = resources.GetString("garretraTabulateModel1.AccessibleName");
			this.garretraTabulateModel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraTabulateModel1.Anchor")));
			this.garretraTabulateModel1.AutoScroll = ((bool)(resources.GetObject("garretraTabulateModel1.AutoScroll")));
			this.garretraTabulateModel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraTabulateModel1.AutoScrollMargin")));
			this.garretraTabulateModel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraTabulateModel1.AutoScrollMinSize")));
			this.garretraTabulateModel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraTabulateModel1.BackgroundImage")));
			this.garretraTabulateModel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraTabulateModel1.Dock")));
			this.garretraTabulateModel1.Enabled = ((bool)(resources.GetObject("garretraTabulateModel1.Enabled")));
			this.garretraTabulateModel1.Font = ((System.Drawing.Font)(resources.GetObject("garretraTabulateModel1.Font")));
			this.garretraTabulateModel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraTabulateModel1.ImeMode")));
			this.garretraTabulateModel1.Location = ((System.Drawing.Point)(resources.GetObject("garretraTabulateModel1.Location")));
			this.garretraTabulateModel1.Name = "garretraTabulateModel1";
			this.garretraTabulateModel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraTabulateModel1.RightToLeft")));
			this.garretraTabulateModel1.Size = ((System.Drawing.Size)(resources.GetObject("garretraTabulateModel1.Size")));
			this.garretraTabulateModel1.TabIndex = ((int)(resources.GetObject("garretraTabulateModel1.TabIndex")));
			this.garretraTabulateModel1.Visible = ((bool)(resources.GetObject("garretraTabulateModel1.Visible")));
			// 
			// SummaryTablesSmartPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.garretraTabulateModel1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SummaryTablesSmartPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.ResumeLayout(false);

		}
	}

}
