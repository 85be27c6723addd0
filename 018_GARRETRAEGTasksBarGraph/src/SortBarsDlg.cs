/*
 * Page holding one radio-button group bound to the model's PropBarOrder property.
 * InitializeComponent builds the group with automatic enable and disable turned off and with it
 * initially checked. Each model change rebinds it to the new model's property, or to null when no
 * model is set.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.BarGraph
{
	public class SortBarsDlg : TaskPanel
	{
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARadioButtonGroup SortBarsGarretraRadioButtonGroup;
	
		private System.ComponentModel.Container components = null;

		public SortBarsDlg()
		{
			InitializeComponent();
		}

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

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SortBarsDlg));
			this.SortBarsGarretraRadioButtonGroup = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARadioButtonGroup();
			this.SuspendLayout();
			// 
			// SortBarsGarretraRadioButtonGroup
			// 
			this.SortBarsGarretraRadioButtonGroup.AccessibleDescription = resources.GetString("SortBarsGarretraRadioButtonGroup.AccessibleDescription");
			this.SortBarsGarretraRadioButtonGroup.AccessibleName = resources.GetString("SortBarsGarretraRadioButtonGroup.AccessibleName");
			this.SortBarsGarretraRadioButtonGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SortBarsGarretraRadioButtonGroup.Anchor")));
			this.SortBarsGarretraRadioButtonGroup.AutoEnableDisable = false;
			this.SortBarsGarretraRadioButtonGroup.AutoScroll = ((bool)(resources.GetObject("SortBarsGarretraRadioButtonGroup.AutoScroll")));
			this.SortBarsGarretraRadioButtonGroup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SortBarsGarretraRadioButtonGroup.AutoScrollMargin")));
			this.SortBarsGarretraRadioButtonGroup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SortBarsGarretraRadioButtonGroup.AutoScrollMinSize")));
			this.SortBarsGarretraRadioButtonGroup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SortBarsGarretraRadioButtonGroup.BackgroundImage")));
			this.SortBarsGarretraRadioButtonGroup.Checked = true;
			this.SortBarsGarretraRadioButtonGroup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SortBarsGarretraRadioButtonGroup.Dock")));
			this.SortBarsGarretraRadioButtonGroup.Enabled = ((bool)(resources.GetObject("SortBarsGarretraRadioButtonGroup.Enabled")));
			this.SortBarsGarretraRadioButtonGroup.Font = ((System.Drawing.Font)(resources.GetObject("SortBarsGarretraRadioButtonGroup.Font")));
			this.SortBarsGarretraRadioButtonGroup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SortBarsGarretraRadioButtonGroup.ImeMode")));
			this.SortBarsGarretraRadioButtonGroup.Location = ((System.Drawing.Point)(resources.GetObject("SortBarsGarretraRadioButtonGroup.Location")));
			this.SortBarsGarretraRadioButtonGroup.Name = "SortBarsGarretraRadioButtonGroup";
			this.SortBarsGarretraRadioButtonGroup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SortBarsGarretraRadioButtonGroup.RightToLeft")));
			this.SortBarsGarretraRadioButtonGroup.ShowImages = true;
			this.SortBarsGarretraRadioButtonGroup.Size = ((System.Drawing.Size)(resources.GetObject("SortBarsGarretraRadioButtonGroup.Size")));
			this.SortBarsGarretraRadioButtonGroup.SubLabel = resources.GetString("SortBarsGarretraRadioButtonGroup.SubLabel");
			this.SortBarsGarretraRadioButtonGroup.TabIndex = ((int)(resources.GetObject("SortBarsGarretraRadioButtonGroup.TabIndex")));
			this.SortBarsGarretraRadioButtonGroup.Text = resources.GetString("SortBarsGarretraRadioButtonGroup.Text");
			this.SortBarsGarretraRadioButtonGroup.ThemesEnabled = true;
			this.SortBarsGarretraRadioButtonGroup.Visible = ((bool)(resources.GetObject("SortBarsGarretraRadioButtonGroup.Visible")));
			// 
			// SortBarsDlg
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.SortBarsGarretraRadioButtonGroup);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SortBarsDlg";
			this.PageDescription = resources.GetString("$this.PageDescription");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.ResumeLayout(false);

		}
		#endregion

		protected override void OnModelChanged(EventArgs e)
		{
			base.OnModelChanged(e);
			// This is read only when Model is non-null, so the null case on the next line never
			// indexes into it.
			PropertyCollection properties = (Model != null ? Model.State.Properties : null);
			SortBarsGarretraRadioButtonGroup.Property = (Model != null ? properties["PropBarOrder"] : null);
		}

	}	
}
