/*
 * A task panel with no controls of its own: the designer method loads its layout and accessibility
 * settings from the class's resources. The constructor then replaces the resource title with a
 * task string.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.BaseGraph;
using GARRETRA.EG.Tasks.GraphAppearance;

namespace GARRETRA.EG.Tasks.PieGraph
{
	public class PieAppearancePanel : TaskPanel
	{

		private System.ComponentModel.IContainer components = null;

		public PieAppearancePanel()
		{

			InitializeComponent();
			
			// Runs after InitializeComponent, so this task string overrides the title read from
			// resources there.
			this.Title = this.TaskString("Appearance.Title");

		}

		protected override void UpdateControlProperties()
		{
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PieAppearancePanel));
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PieAppearancePanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.Load += new System.EventHandler(this.PieAppearancePanel_Load);
		}
		#endregion

		private void PieAppearancePanel_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}
