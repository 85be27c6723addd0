namespace GARRETRA.EG.Tasks.ClusterAnalysis 
{
	partial class PlotsPanel
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
	
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlotsPanel));
			this.treeOrientCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARadioButtonGroup();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pseudoFCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.pseudoTCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.cccCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.plotsGBCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.verticalTreeBmp = new System.Windows.Forms.PictureBox();
			this.horizontalTreeBmp = new System.Windows.Forms.PictureBox();
			this.plotsGBCtl.SuspendLayout();
			this.SuspendLayout();
			// 
			// treeOrientCtl
			// 
			resources.ApplyResources(this.treeOrientCtl, "treeOrientCtl");
			this.treeOrientCtl.AutoEnableDisable = false;
			this.treeOrientCtl.Checked = true;
			this.treeOrientCtl.Name = "treeOrientCtl";
			this.treeOrientCtl.ShowBorder = false;
			this.treeOrientCtl.ShowCheckbox = true;
			this.treeOrientCtl.ShowImages = true;
			this.treeOrientCtl.SubLabel = resources.GetString("treeOrientCtl.SubLabel");
			this.treeOrientCtl.ThemesEnabled = true;
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// pseudoFCtl
			// 
			resources.ApplyResources(this.pseudoFCtl, "pseudoFCtl");
			this.pseudoFCtl.Name = "pseudoFCtl";
			// 
			// pseudoTCtl
			// 
			resources.ApplyResources(this.pseudoTCtl, "pseudoTCtl");
			this.pseudoTCtl.Name = "pseudoTCtl";
			// 
			// cccCtl
			// 
			resources.ApplyResources(this.cccCtl, "cccCtl");
			this.cccCtl.Name = "cccCtl";
			// 
			// plotsGBCtl
			// 
			resources.ApplyResources(this.plotsGBCtl, "plotsGBCtl");
			this.plotsGBCtl.AutoEnableDisable = false;
			this.plotsGBCtl.Checked = true;
			this.plotsGBCtl.Controls.Add(this.treeOrientCtl);
			this.plotsGBCtl.Controls.Add(this.pictureBox1);
			this.plotsGBCtl.Controls.Add(this.pseudoTCtl);
			this.plotsGBCtl.Controls.Add(this.pseudoFCtl);
			this.plotsGBCtl.Controls.Add(this.cccCtl);
			this.plotsGBCtl.Controls.Add(this.verticalTreeBmp);
			this.plotsGBCtl.Controls.Add(this.horizontalTreeBmp);
			this.plotsGBCtl.Name = "plotsGBCtl";
			this.plotsGBCtl.SubLabel = resources.GetString("plotsGBCtl.SubLabel");
			this.plotsGBCtl.ThemesEnabled = true;
			this.plotsGBCtl.UsePropertyText = false;
			// 
			// verticalTreeBmp
			// 
			resources.ApplyResources(this.verticalTreeBmp, "verticalTreeBmp");
			this.verticalTreeBmp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("verticalTreeBmp.BackgroundImage")));
			this.verticalTreeBmp.Image = ((System.Drawing.Image)(resources.GetObject("verticalTreeBmp.Image")));
			this.verticalTreeBmp.Name = "verticalTreeBmp";
			this.verticalTreeBmp.TabStop = false;
			// 
			// horizontalTreeBmp
			// 
			resources.ApplyResources(this.horizontalTreeBmp, "horizontalTreeBmp");
			this.horizontalTreeBmp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("horizontalTreeBmp.BackgroundImage")));
			this.horizontalTreeBmp.Image = ((System.Drawing.Image)(resources.GetObject("horizontalTreeBmp.Image")));
			this.horizontalTreeBmp.Name = "horizontalTreeBmp";
			this.horizontalTreeBmp.TabStop = false;
			// 
			// PlotsPanel
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.plotsGBCtl);
			this.Name = "PlotsPanel";
			this.plotsGBCtl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARadioButtonGroup treeOrientCtl;
		private System.Windows.Forms.PictureBox pictureBox1;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox pseudoFCtl;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox pseudoTCtl;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox cccCtl;
		private System.Windows.Forms.PictureBox verticalTreeBmp;
		private System.Windows.Forms.PictureBox horizontalTreeBmp;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox plotsGBCtl;
	}
}
