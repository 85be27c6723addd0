/*
 * Panel with no child controls of its own: the constructor lays it out from the class's resources
 * and then sets its title from a task string.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.EG.Tasks.CommonTaskClasses;

namespace GARRETRA.EG.Tasks.BarGraph
{
	public class BarAppearancePanel : TaskPanel
	{
		private System.ComponentModel.IContainer components = null;

		public BarAppearancePanel()
		{
			InitializeComponent();
			// Runs after InitializeComponent, which also assigns Title from resources, so this
			// task string is the title that remains.
			Title = TaskString("Appearance.Title");
		}
       
		protected override void UpdateControlProperties()
		{		
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			// Base disposal runs on both paths, but the component container is released only when
			// disposing is true.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BarAppearancePanel));
			// 
			// BarAppearancePanel
			// 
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
			this.Name = "BarAppearancePanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.Load += new EventHandler(BarAppearancePanel_Load);

		}
		#endregion

		private void BarAppearancePanel_Load(object sender, System.EventArgs e)
		{
		}
	}
	
}
