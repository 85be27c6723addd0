/*
 * Builds the settings panel for high-low plot options: one picture box and four check boxes whose
 * layout, text and accessibility values come from the class's resource file.
 * UpdateControlProperties binds each check box to a state object from the model's property
 * collection, and gives the picture box sample images, each paired with its own state object.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.EG.Tasks.BaseGraph;

namespace GARRETRA.EG.Tasks.BoxPlotGraph {
	public class HiLoPanel : TaskPanel {
		private GARRETRAPictureBox    _HiLoPB;
		private GARRETRACheckBox      _DrawMedianLines;
		private GARRETRACheckBox      _DrawTops;
		private GARRETRACheckBox _ConnectEmptyCB;
		private GARRETRACheckBox _CloseValueTickCB;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public HiLoPanel()
		{
			InitializeComponent();
			// Runs after InitializeComponent, so this string replaces the Title the designer code
			// set from resources.
			Title = TaskString("HiLo.Title");
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing )	{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HiLoPanel));
			this._HiLoPB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPictureBox();
			this._DrawMedianLines = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this._DrawTops = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this._ConnectEmptyCB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this._CloseValueTickCB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.SuspendLayout();
			// 
			// _HiLoPB
			// 
			this._HiLoPB.AccessibleDescription = resources.GetString("_HiLoPB.AccessibleDescription");
			this._HiLoPB.AccessibleName = resources.GetString("_HiLoPB.AccessibleName");
			this._HiLoPB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_HiLoPB.Anchor")));
			this._HiLoPB.AutoScroll = ((bool)(resources.GetObject("_HiLoPB.AutoScroll")));
			this._HiLoPB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_HiLoPB.AutoScrollMargin")));
			this._HiLoPB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_HiLoPB.AutoScrollMinSize")));
			this._HiLoPB.BackColor = System.Drawing.SystemColors.Window;
			this._HiLoPB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_HiLoPB.BackgroundImage")));
			this._HiLoPB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_HiLoPB.Dock")));
			this._HiLoPB.Enabled = ((bool)(resources.GetObject("_HiLoPB.Enabled")));
			this._HiLoPB.Font = ((System.Drawing.Font)(resources.GetObject("_HiLoPB.Font")));
			this._HiLoPB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_HiLoPB.ImeMode")));
			this._HiLoPB.Location = ((System.Drawing.Point)(resources.GetObject("_HiLoPB.Location")));
			this._HiLoPB.Name = "_HiLoPB";
			this._HiLoPB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_HiLoPB.RightToLeft")));
			this._HiLoPB.Size = ((System.Drawing.Size)(resources.GetObject("_HiLoPB.Size")));
			this._HiLoPB.TabIndex = ((int)(resources.GetObject("_HiLoPB.TabIndex")));
			this._HiLoPB.Visible = ((bool)(resources.GetObject("_HiLoPB.Visible")));
			// 
			// _DrawMedianLines
			// 
			this._DrawMedianLines.AccessibleDescription = resources.GetString("_DrawMedianLines.AccessibleDescription");
			this._DrawMedianLines.AccessibleName = resources.GetString("_DrawMedianLines.AccessibleName");
			this._DrawMedianLines.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_DrawMedianLines.Anchor")));
			this._DrawMedianLines.AutoScroll = ((bool)(resources.GetObject("_DrawMedianLines.AutoScroll")));
			this._DrawMedianLines.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_DrawMedianLines.AutoScrollMargin")));
			this._DrawMedianLines.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_DrawMedianLines.AutoScrollMinSize")));
			this._DrawMedianLines.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_DrawMedianLines.BackgroundImage")));
			this._DrawMedianLines.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_DrawMedianLines.Dock")));
			this._DrawMedianLines.Enabled = ((bool)(resources.GetObject("_DrawMedianLines.Enabled")));
			this._DrawMedianLines.Font = ((System.Drawing.Font)(resources.GetObject("_DrawMedianLines.Font")));
			this._DrawMedianLines.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_DrawMedianLines.ImeMode")));
			this._DrawMedianLines.Location = ((System.Drawing.Point)(resources.GetObject("_DrawMedianLines.Location")));
			this._DrawMedianLines.Name = "_DrawMedianLines";
			this._DrawMedianLines.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_DrawMedianLines.RightToLeft")));
			this._DrawMedianLines.Size = ((System.Drawing.Size)(resources.GetObject("_DrawMedianLines.Size")));
			this._DrawMedianLines.TabIndex = ((int)(resources.GetObject("_DrawMedianLines.TabIndex")));
			this._DrawMedianLines.Text = resources.GetString("_DrawMedianLines.Text");
			this._DrawMedianLines.ThemesEnabled = true;
			this._DrawMedianLines.Visible = ((bool)(resources.GetObject("_DrawMedianLines.Visible")));
			// 
			// _DrawTops
			// 
			this._DrawTops.AccessibleDescription = resources.GetString("_DrawTops.AccessibleDescription");
			this._DrawTops.AccessibleName = resources.GetString("_DrawTops.AccessibleName");
			this._DrawTops.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_DrawTops.Anchor")));
			this._DrawTops.AutoScroll = ((bool)(resources.GetObject("_DrawTops.AutoScroll")));
			this._DrawTops.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_DrawTops.AutoScrollMargin")));
			this._DrawTops.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_DrawTops.AutoScrollMinSize")));
			this._DrawTops.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_DrawTops.BackgroundImage")));
			this._DrawTops.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_DrawTops.Dock")));
			this._DrawTops.Enabled = ((bool)(resources.GetObject("_DrawTops.Enabled")));
			this._DrawTops.Font = ((System.Drawing.Font)(resources.GetObject("_DrawTops.Font")));
			this._DrawTops.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_DrawTops.ImeMode")));
			this._DrawTops.Location = ((System.Drawing.Point)(resources.GetObject("_DrawTops.Location")));
			this._DrawTops.Name = "_DrawTops";
			this._DrawTops.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_DrawTops.RightToLeft")));
			this._DrawTops.Size = ((System.Drawing.Size)(resources.GetObject("_DrawTops.Size")));
			this._DrawTops.TabIndex = ((int)(resources.GetObject("_DrawTops.TabIndex")));
			this._DrawTops.Text = resources.GetString("_DrawTops.Text");
			this._DrawTops.ThemesEnabled = true;
			this._DrawTops.Visible = ((bool)(resources.GetObject("_DrawTops.Visible")));
			// 
			// _ConnectEmptyCB
			// 
			this._ConnectEmptyCB.AccessibleDescription = resources.GetString("_ConnectEmptyCB.AccessibleDescription");
			this._ConnectEmptyCB.AccessibleName = resources.GetString("_ConnectEmptyCB.AccessibleName");
			this._ConnectEmptyCB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_ConnectEmptyCB.Anchor")));
			this._ConnectEmptyCB.AutoScroll = ((bool)(resources.GetObject("_ConnectEmptyCB.AutoScroll")));
			this._ConnectEmptyCB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_ConnectEmptyCB.AutoScrollMargin")));
			this._ConnectEmptyCB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_ConnectEmptyCB.AutoScrollMinSize")));
			this._ConnectEmptyCB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_ConnectEmptyCB.BackgroundImage")));
			this._ConnectEmptyCB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_ConnectEmptyCB.Dock")));
			this._ConnectEmptyCB.Enabled = ((bool)(resources.GetObject("_ConnectEmptyCB.Enabled")));
			this._ConnectEmptyCB.Font = ((System.Drawing.Font)(resources.GetObject("_ConnectEmptyCB.Font")));
			this._ConnectEmptyCB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_ConnectEmptyCB.ImeMode")));
			this._ConnectEmptyCB.Location = ((System.Drawing.Point)(resources.GetObject("_ConnectEmptyCB.Location")));
			this._ConnectEmptyCB.Name = "_ConnectEmptyCB";
			this._ConnectEmptyCB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_ConnectEmptyCB.RightToLeft")));
			this._ConnectEmptyCB.Size = ((System.Drawing.Size)(resources.GetObject("_ConnectEmptyCB.Size")));
			this._ConnectEmptyCB.TabIndex = ((int)(resources.GetObject("_ConnectEmptyCB.TabIndex")));
			this._ConnectEmptyCB.Text = resources.GetString("_ConnectEmptyCB.Text");
			this._ConnectEmptyCB.ThemesEnabled = true;
			this._ConnectEmptyCB.Visible = ((bool)(resources.GetObject("_ConnectEmptyCB.Visible")));
			// 
			// _CloseValueTickCB
			// 
			this._CloseValueTickCB.AccessibleDescription = resources.GetString("_CloseValueTickCB.AccessibleDescription");
			this._CloseValueTickCB.AccessibleName = resources.GetString("_CloseValueTickCB.AccessibleName");
			this._CloseValueTickCB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_CloseValueTickCB.Anchor")));
			this._CloseValueTickCB.AutoScroll = ((bool)(resources.GetObject("_CloseValueTickCB.AutoScroll")));
			this._CloseValueTickCB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_CloseValueTickCB.AutoScrollMargin")));
			this._CloseValueTickCB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_CloseValueTickCB.AutoScrollMinSize")));
			this._CloseValueTickCB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_CloseValueTickCB.BackgroundImage")));
			this._CloseValueTickCB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_CloseValueTickCB.Dock")));
			this._CloseValueTickCB.Enabled = ((bool)(resources.GetObject("_CloseValueTickCB.Enabled")));
			this._CloseValueTickCB.Font = ((System.Drawing.Font)(resources.GetObject("_CloseValueTickCB.Font")));
			this._CloseValueTickCB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_CloseValueTickCB.ImeMode")));
			this._CloseValueTickCB.Location = ((System.Drawing.Point)(resources.GetObject("_CloseValueTickCB.Location")));
			this._CloseValueTickCB.Name = "_CloseValueTickCB";
			this._CloseValueTickCB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_CloseValueTickCB.RightToLeft")));
			this._CloseValueTickCB.Size = ((System.Drawing.Size)(resources.GetObject("_CloseValueTickCB.Size")));
			this._CloseValueTickCB.TabIndex = ((int)(resources.GetObject("_CloseValueTickCB.TabIndex")));
			this._CloseValueTickCB.Text = resources.GetString("_CloseValueTickCB.Text");
			this._CloseValueTickCB.ThemesEnabled = true;
			this._CloseValueTickCB.Visible = ((bool)(resources.GetObject("_CloseValueTickCB.Visible")));
			// 
			// HiLoPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this._CloseValueTickCB);
			this.Controls.Add(this._ConnectEmptyCB);
			this.Controls.Add(this._DrawTops);
			this.Controls.Add(this._DrawMedianLines);
			this.Controls.Add(this._HiLoPB);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "HiLoPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code

		protected override void UpdateControlProperties() {
			PropertyCollection Props = Model.State.Properties;

			// Each value is cast to TaskStateObject; a value of any other type makes the cast
			// throw InvalidCastException.
			_DrawMedianLines.Property   = (TaskStateObject)Props["PropDrawHiloMeanLines"];
			_DrawTops.Property          = (TaskStateObject)Props["PropDrawHiloTops"];
			_ConnectEmptyCB.Property= (TaskStateObject)Props["PropHiloConnectEmpty"];
			_CloseValueTickCB.Property= (TaskStateObject)Props["PropHiloCloseValue"];

			//add the pictures
			_HiLoPB.AddPicture(new Bitmap(GetType(),"HiLoPlotSample0.gif"), (TaskStateObject)Model.State.Properties["PropNull0_HiLoPB"]);
			// Bitmap(Type, string) loads each sample image as a manifest resource scoped to this
			// type's namespace, and each image is paired with its own PropNullN_HiLoPB entry, in
			// order from 0 to 5.
			_HiLoPB.AddPicture(new Bitmap(GetType(),"HiLoPlotSample1.gif"), (TaskStateObject)Model.State.Properties["PropNull1_HiLoPB"]);
			_HiLoPB.AddPicture(new Bitmap(GetType(),"HiLoPlotSample2.gif"), (TaskStateObject)Model.State.Properties["PropNull2_HiLoPB"]);
			_HiLoPB.AddPicture(new Bitmap(GetType(),"HiLoPlotSample3.gif"), (TaskStateObject)Model.State.Properties["PropNull3_HiLoPB"]);
			_HiLoPB.AddPicture(new Bitmap(GetType(),"HiLoPlotSample4.gif"), (TaskStateObject)Model.State.Properties["PropNull4_HiLoPB"]);
			_HiLoPB.AddPicture(new Bitmap(GetType(),"HiLoPlotSample5.gif"), (TaskStateObject)Model.State.Properties["PropNull5_HiLoPB"]);
		}
	}
}
