#pragma warning disable 1591
namespace GARRETRA.EG.Tasks.PieGraph {
	partial class TitleAndFootnotePanel {

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		#region Constructor/Dispose

		public TitleAndFootnotePanel()
		{
			InitializeComponent();
		}
        
		/// <summary>
		/// Clean up any resources being used.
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
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GARRETRA.EG.Tasks.PieGraph.TitleAndFootnotePanel));
            this.ChartTitleGarretraTitleEditor = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRATitleEditor();
            this.ChartFootnoteGarretraTitleEditor = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRATitleEditor();
            this.SuspendLayout();
            // 
            // ChartTitleGarretraTitleEditor
            // 
            this.ChartTitleGarretraTitleEditor.AccessibleDescription = resources.GetString("ChartTitleGarretraTitleEditor.AccessibleDescription");
            this.ChartTitleGarretraTitleEditor.AccessibleName = resources.GetString("ChartTitleGarretraTitleEditor.AccessibleName");
            this.ChartTitleGarretraTitleEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ChartTitleGarretraTitleEditor.Anchor")));
            this.ChartTitleGarretraTitleEditor.AutoScroll = ((bool)(resources.GetObject("ChartTitleGarretraTitleEditor.AutoScroll")));
            this.ChartTitleGarretraTitleEditor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ChartTitleGarretraTitleEditor.AutoScrollMargin")));
            this.ChartTitleGarretraTitleEditor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ChartTitleGarretraTitleEditor.AutoScrollMinSize")));
            this.ChartTitleGarretraTitleEditor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ChartTitleGarretraTitleEditor.BackgroundImage")));
            this.ChartTitleGarretraTitleEditor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ChartTitleGarretraTitleEditor.Dock")));
            this.ChartTitleGarretraTitleEditor.Enabled = ((bool)(resources.GetObject("ChartTitleGarretraTitleEditor.Enabled")));
            this.ChartTitleGarretraTitleEditor.Font = ((System.Drawing.Font)(resources.GetObject("ChartTitleGarretraTitleEditor.Font")));
            this.ChartTitleGarretraTitleEditor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ChartTitleGarretraTitleEditor.ImeMode")));
            this.ChartTitleGarretraTitleEditor.Location = ((System.Drawing.Point)(resources.GetObject("ChartTitleGarretraTitleEditor.Location")));
            this.ChartTitleGarretraTitleEditor.Name = "ChartTitleGarretraTitleEditor";
            this.ChartTitleGarretraTitleEditor.ResetButtonText = resources.GetString("ChartTitleGarretraTitleEditor.ResetButtonText");
            this.ChartTitleGarretraTitleEditor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ChartTitleGarretraTitleEditor.RightToLeft")));
            this.ChartTitleGarretraTitleEditor.Size = ((System.Drawing.Size)(resources.GetObject("ChartTitleGarretraTitleEditor.Size")));
            this.ChartTitleGarretraTitleEditor.TabIndex = ((int)(resources.GetObject("ChartTitleGarretraTitleEditor.TabIndex")));
            this.ChartTitleGarretraTitleEditor.Visible = ((bool)(resources.GetObject("ChartTitleGarretraTitleEditor.Visible")));
            // 
            // ChartFootnoteGarretraTitleEditor
            // 
            this.ChartFootnoteGarretraTitleEditor.AccessibleDescription = resources.GetString("ChartFootnoteGarretraTitleEditor.AccessibleDescription");
            this.ChartFootnoteGarretraTitleEditor.AccessibleName = resources.GetString("ChartFootnoteGarretraTitleEditor.AccessibleName");
            this.ChartFootnoteGarretraTitleEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ChartFootnoteGarretraTitleEditor.Anchor")));
            this.ChartFootnoteGarretraTitleEditor.AutoScroll = ((bool)(resources.GetObject("ChartFootnoteGarretraTitleEditor.AutoScroll")));
            this.ChartFootnoteGarretraTitleEditor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ChartFootnoteGarretraTitleEditor.AutoScrollMargin")));
            this.ChartFootnoteGarretraTitleEditor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ChartFootnoteGarretraTitleEditor.AutoScrollMinSize")));
            this.ChartFootnoteGarretraTitleEditor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ChartFootnoteGarretraTitleEditor.BackgroundImage")));
            this.ChartFootnoteGarretraTitleEditor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ChartFootnoteGarretraTitleEditor.Dock")));
            this.ChartFootnoteGarretraTitleEditor.Enabled = ((bool)(resources.GetObject("ChartFootnoteGarretraTitleEditor.Enabled")));
            this.ChartFootnoteGarretraTitleEditor.Font = ((System.Drawing.Font)(resources.GetObject("ChartFootnoteGarretraTitleEditor.Font")));
            this.ChartFootnoteGarretraTitleEditor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ChartFootnoteGarretraTitleEditor.ImeMode")));
            this.ChartFootnoteGarretraTitleEditor.Location = ((System.Drawing.Point)(resources.GetObject("ChartFootnoteGarretraTitleEditor.Location")));
            this.ChartFootnoteGarretraTitleEditor.Name = "ChartFootnoteGarretraTitleEditor";
            this.ChartFootnoteGarretraTitleEditor.ResetButtonText = resources.GetString("ChartFootnoteGarretraTitleEditor.ResetButtonText");
            this.ChartFootnoteGarretraTitleEditor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ChartFootnoteGarretraTitleEditor.RightToLeft")));
            this.ChartFootnoteGarretraTitleEditor.Size = ((System.Drawing.Size)(resources.GetObject("ChartFootnoteGarretraTitleEditor.Size")));
            this.ChartFootnoteGarretraTitleEditor.TabIndex = ((int)(resources.GetObject("ChartFootnoteGarretraTitleEditor.TabIndex")));
            this.ChartFootnoteGarretraTitleEditor.Visible = ((bool)(resources.GetObject("ChartFootnoteGarretraTitleEditor.Visible")));
            // 
            // TitleAndFootnotePanel
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.ChartFootnoteGarretraTitleEditor);
            this.Controls.Add(this.ChartTitleGarretraTitleEditor);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "TitleAndFootnotePanel";
            this.PageDescription = resources.GetString("$this.PageDescription");
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Title = resources.GetString("$this.Title");
            this.ResumeLayout(false);

		}
		#endregion
	}
}
#pragma warning restore
