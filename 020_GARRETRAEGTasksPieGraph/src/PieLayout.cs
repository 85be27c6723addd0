/*
 * Binds a pie graph layout page's controls to the task state's properties. The constructor runs
 * InitializeComponent, which names the controls, moves two children of the grouped layout group to
 * the front and loads the page's own settings from resources. It then sets the title from a task
 * string. UpdateControlProperties reads the PropertyCollection of Model.State, gives each control
 * the property stored under a fixed key, and then registers preview images on four picture
 * controls, each image paired with its own property.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.EG.Tasks.BaseGraph;



namespace GARRETRA.EG.Tasks.PieGraph {
	/// <summary>
	/// Summary description for PieLayout.
	/// </summary>
#pragma warning disable 1591
	public partial class PieLayout : PDLayout
	{
		/// <summary>
		/// InitializeComponent never assigns this, so it stays null unless set elsewhere.
		/// </summary>
		private IContainer components = null;
	}
#pragma warning restore

}
namespace GARRETRA.EG.Tasks.PieGraph {
#pragma warning disable 1591
	public partial class PieLayout
	{

		#region Dispose
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public PieLayout() {
			InitializeComponent();
			// This runs after InitializeComponent, so the task string replaces the title loaded
			// from resources there.
			Title = TaskString("PieLayout.Title");
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Owned components are disposed only on an explicit Dispose call, when disposing is
			// true.
			if( disposing ) {
				// The null check matters because the shown code never creates the container.
				if(components != null) {
					components.Dispose();
				}
			}
			// Base cleanup runs whether or not disposing is true.
			base.Dispose( disposing );
		}
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GARRETRA.EG.Tasks.PieGraph.PieLayout));

			this.pictureBox1.Name = "pictureBox1";
			this._LayoutNameLbl.Name = "_LayoutNameLbl";
			this._LayoutPercentageLlbl.Name = "_LayoutPercentageLlbl";
			this._LayoutStatisticLbl.Name = "_LayoutStatisticLbl";
			this._LayoutOutlineColorLbl.Name = "_LayoutOutlineColorLbl";
			this._SliceColorsCB.Name = "_SliceColorsCB";
			this._GroupedLayoutRBGTF.Name = "_GroupedLayoutRBGTF";
			this._GroupedLayoutRBGTF.Controls.SetChildIndex(this._GroupedLayoutUpDown, 0);
			this._GroupedLayoutRBGTF.Controls.SetChildIndex(this._GroupedLayoutPB, 0);
			this._GroupedLayoutUpDown.Name = "_GroupedLayoutUpDown";
			this._LayoutNameCB.Name = "_LayoutNameCB";
			this._LayoutPercentageCB.Name = "_LayoutPercentageCB";
			this._LayoutStatValCB.Name = "_LayoutStatValCB";
			this._LayoutOutlineColor.Name = "_LayoutOutlineColor";
			this._DimensionRBGTF.Name = "_DimensionRBGTF";
			this._PDNamePB.Name = "_PDNamePB";
			this._PDPcntPB.Name = "_PDPcntPB";
			this._PDStatPB.Name = "_PDStatPB";
			this._OtherEdit.Name = "_OtherEdit";
			this._OtherUpDown.Name = "_OtherUpDown";
			this.label1.Name = "label1";
			this._GroupedLayoutPB.Name = "_GroupedLayoutPB";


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
			this.Name = "PieLayout";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
		}
		#endregion

		/// <summary>
		/// Update the controls to show the current state of the task.
		/// </summary>	
		protected override void UpdateControlProperties() 
		{
			// Model must already be set, since Model.State is read with no null check; each
			// control is then bound by string key.
			PropertyCollection props = Model.State.Properties;
			_LayoutNameCB.Property = props["PropSliceName"];
			_LayoutPercentageCB.Property = props["PropSlicePercentage"];
			_LayoutStatValCB.Property = props["PropSliceStatVal"];
			_SliceColorsCB.Property = props["PropSliceColors"];
			_OtherUpDown.Property = props["PropOtherNumber"];
			_OtherEdit.Property = props["PropOtherLabel"];
			_GroupedLayoutRBGTF.Property = props["PropGroupedLayout"];
			_GroupedLayoutUpDown.Property = props["PropNumberAcrossDown"];
			_DimensionRBGTF.Property = props["PropDimension"];
			_LayoutOutlineColor.Property = props["PropLayoutOutlineColor"];
			// The label gets the switch that turns the outline color on, while the color control
			// above gets the color value itself.
			_LayoutOutlineColorLbl.Property = props["PropLayoutSpecifyOutlineColor"];

			// Bitmap(Type, string) loads an embedded resource found through the type's assembly
			// and namespace; each picture box gets three images, each paired with one property.
			_PDNamePB.AddPicture(new Bitmap(GetType(), "SliceNameOn.gif"), props["PropNull1_PieNamePB"]);
			_PDNamePB.AddPicture(new Bitmap(GetType(), "SliceNameOut.gif"), props["PropNull2_PieNamePB"]);
			_PDNamePB.AddPicture(new Bitmap(GetType(), "SliceNameArrow.gif"), props["PropNull3_PieNamePB"]);

			_PDPcntPB.AddPicture(new Bitmap(GetType(), "SlicePctOn.gif"), props["PropNull1_PiePcntPB"]);
			_PDPcntPB.AddPicture(new Bitmap(GetType(), "SlicePctOut.gif"), props["PropNull2_PiePcntPB"]);
			_PDPcntPB.AddPicture(new Bitmap(GetType(), "SlicePctArrow.gif"), props["PropNull3_PiePcntPB"]);

			_PDStatPB.AddPicture(new Bitmap(GetType(), "SliceStatOn.gif"), props["PropNull1_PieStatPB"]);
			_PDStatPB.AddPicture(new Bitmap(GetType(), "SliceStatOut.gif"), props["PropNull2_PieStatPB"]);
			_PDStatPB.AddPicture(new Bitmap(GetType(), "SliceStatArrow.gif"), props["PropNull3_PieStatPB"]);

			// Eight images are added, four Across images followed by four Down images, paired in
			// order with properties 1 to 8.
			_GroupedLayoutPB.AddPicture(new Bitmap(GetType(), "PieLayoutAcross1.gif"), props["PropNull1_PieLayoutPB"]);
			_GroupedLayoutPB.AddPicture(new Bitmap(GetType(), "PieLayoutAcross2.gif"), props["PropNull2_PieLayoutPB"]);
			_GroupedLayoutPB.AddPicture(new Bitmap(GetType(), "PieLayoutAcross3.gif"), props["PropNull3_PieLayoutPB"]);
			_GroupedLayoutPB.AddPicture(new Bitmap(GetType(), "PieLayoutAcross4.gif"), props["PropNull4_PieLayoutPB"]);
			_GroupedLayoutPB.AddPicture(new Bitmap(GetType(), "PieLayoutDown1.gif"), props["PropNull5_PieLayoutPB"]);
			_GroupedLayoutPB.AddPicture(new Bitmap(GetType(), "PieLayoutDown2.gif"), props["PropNull6_PieLayoutPB"]);
			_GroupedLayoutPB.AddPicture(new Bitmap(GetType(), "PieLayoutDown3.gif"), props["PropNull7_PieLayoutPB"]);
			_GroupedLayoutPB.AddPicture(new Bitmap(GetType(), "PieLayoutDown4.gif"), props["PropNull8_PieLayoutPB"]);
		}

	}
#pragma warning restore
}
