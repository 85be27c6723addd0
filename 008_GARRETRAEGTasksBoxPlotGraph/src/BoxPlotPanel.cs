/*
 * A Windows Forms options panel for a box plot task that ties each on-screen control to one entry
 * in the task model's state. The constructor builds the child controls and their layout from the
 * class's resource file, then sets the panel title from a task string. UpdateControlProperties
 * then gives each control its state object, looked up by a fixed key in the model's property
 * collection. The sample picture box gets sixteen embedded bitmaps, each paired with a state
 * object of its own. The outlier type, symbol and height controls sit inside a checked group box
 * whose checkbox is hidden.
 */
#region Using declarations

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.BaseGraph;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.SharedUI.Controls;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

#endregion

namespace GARRETRA.EG.Tasks.BoxPlotGraph
{
    /// <summary>
    /// Model, TaskString and Title are used here but not declared in this class, so they must come
    /// from TaskPanel or further up.
    /// </summary>
    public class BoxPlotPanel : TaskPanel
    {
        private GARRETRACheckBox _DrawMedianLines;
        private GARRETRACheckBox _DrawTops;
        private Label _WhiskerLengthLbl;
        private GARRETRAComboBox _WhiskerLengthCB;
        /// <summary>
        /// InitializeComponent makes this the parent of the six outlier controls and sets Checked
        /// to true, ShowCheckbox to false and AutoEnableDisable to false.
        /// </summary>
        private GARRETRACheckedGroupBox _OutliersCBG;
        private GARRETRALabel _OutlineLbl;
        private GARRETRAColorPicker _BoxFillColor;
        private GARRETRAColorPicker _OutlineColor;
        private GARRETRACheckBox _SpecifyColors;
        private GARRETRAComboBox _OutlierSymbolCB;
        private GARRETRAComboBox _OutlierTypeCB;
        private GARRETRALabel _OutlierTypeLabel;
        private GARRETRALabel _OutlierSymbolLabel;
        private GARRETRALabel _OutlierHeightLabel;
        private GARRETRANumericUpDown _OutlierHeightUpDown;
        private GARRETRAPictureBox _BoxPB;
        private GARRETRALabel _BoxFillLbl;
		/// <summary>
		/// InitializeComponent never assigns this field, so it stays null unless something else
		/// sets it; the null check in Dispose covers that case.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public BoxPlotPanel()
		{
            // This must run first because it creates every control field. It also sets Title from
            // the resource file, and the next line then overwrites that value.
            InitializeComponent();
            this.Title = this.TaskString("BoxPlot.Title");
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
			base.Dispose( disposing );
		}


        /// <summary>
        /// Each control is bound by assigning a TaskStateObject to its Property. The keys are plain
        /// strings, so they must match the names the model uses exactly.
        /// </summary>
        protected override void UpdateControlProperties()
        {
            PropertyCollection properties = Model.State.Properties;
            _DrawMedianLines.Property = (TaskStateObject)properties["PropDrawMedianLines"];
            _DrawTops.Property = (TaskStateObject)properties["PropDrawTops"];
            _SpecifyColors.Property = (TaskStateObject)properties["PropSpecifyColors"];
            _WhiskerLengthCB.Property = (TaskStateObject)properties["PropWhiskerLength"];
            _OutlierTypeCB.Property = (TaskStateObject)properties["PropOutlierType"];
            _OutlierSymbolCB.Property = (TaskStateObject)properties["PropOutlierSymbol"];
            _OutlierHeightUpDown.Property = (TaskStateObject)properties["PropOutlierHeight"];
            _BoxFillLbl.Property = (TaskStateObject)properties["PropBoxFillColorLabel"];
            _OutlineLbl.Property = (TaskStateObject)properties["PropOutlineColorLabel"];
            // Bitmap(Type, string) loads a manifest resource found through this type, so each gif
            // must be embedded with this class. The sixteen files, numbered 0 to 15, each pair
            // with a matching state key. These lines read Model.State.Properties directly, which
            // is the same collection the local variable holds.
            _BoxPB.AddPicture(new Bitmap(GetType(), "BoxPlotSample0.gif"), (TaskStateObject)Model.State.Properties["PropNull0_BoxPB"]);
			_BoxPB.AddPicture(new Bitmap(GetType(), "BoxPlotSample1.gif"), (TaskStateObject)Model.State.Properties["PropNull1_BoxPB"]);
			_BoxPB.AddPicture(new Bitmap(GetType(), "BoxPlotSample2.gif"), (TaskStateObject)Model.State.Properties["PropNull2_BoxPB"]);
			_BoxPB.AddPicture(new Bitmap(GetType(), "BoxPlotSample3.gif"), (TaskStateObject)Model.State.Properties["PropNull3_BoxPB"]);
			_BoxPB.AddPicture(new Bitmap(GetType(), "BoxPlotSample4.gif"), (TaskStateObject)Model.State.Properties["PropNull4_BoxPB"]);
			_BoxPB.AddPicture(new Bitmap(GetType(), "BoxPlotSample5.gif"), (TaskStateObject)Model.State.Properties["PropNull5_BoxPB"]);
			_BoxPB.AddPicture(new Bitmap(GetType(), "BoxPlotSample6.gif"), (TaskStateObject)Model.State.Properties["PropNull6_BoxPB"]);
			_BoxPB.AddPicture(new Bitmap(GetType(), "BoxPlotSample7.gif"), (TaskStateObject)Model.State.Properties["PropNull7_BoxPB"]);
			_BoxPB.AddPicture(new Bitmap(GetType(), "BoxPlotSample8.gif"), (TaskStateObject)Model.State.Properties["PropNull8_BoxPB"]);
			_BoxPB.AddPicture(new Bitmap(GetType(), "BoxPlotSample9.gif"), (TaskStateObject)Model.State.Properties["PropNull9_BoxPB"]);
			_BoxPB.AddPicture(new Bitmap(GetType(), "BoxPlotSample10.gif"), (TaskStateObject)Model.State.Properties["PropNull10_BoxPB"]);
			_BoxPB.AddPicture(new Bitmap(GetType(), "BoxPlotSample11.gif"), (TaskStateObject)Model.State.Properties["PropNull11_BoxPB"]);
			_BoxPB.AddPicture(new Bitmap(GetType(), "BoxPlotSample12.gif"), (TaskStateObject)Model.State.Properties["PropNull12_BoxPB"]);
			_BoxPB.AddPicture(new Bitmap(GetType(), "BoxPlotSample13.gif"), (TaskStateObject)Model.State.Properties["PropNull13_BoxPB"]);
			_BoxPB.AddPicture(new Bitmap(GetType(), "BoxPlotSample14.gif"), (TaskStateObject)Model.State.Properties["PropNull14_BoxPB"]);
			_BoxPB.AddPicture(new Bitmap(GetType(), "BoxPlotSample15.gif"), (TaskStateObject)Model.State.Properties["PropNull15_BoxPB"]);
			// The colour pickers bind to their own colour properties. These are separate from the
			// label properties bound to _BoxFillLbl and _OutlineLbl above.
			_BoxFillColor.Property = (TaskStateObject)properties["PropBoxFillColor"];
			_OutlineColor.Property = (TaskStateObject)properties["PropOutlineColor"];
        }

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BoxPlotPanel));
			this._DrawMedianLines = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this._DrawTops = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this._BoxPB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPictureBox();
			this._SpecifyColors = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this._WhiskerLengthLbl = new System.Windows.Forms.Label();
			this._WhiskerLengthCB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this._OutliersCBG = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
			this._OutlierTypeLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._OutlierTypeCB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this._OutlierSymbolLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._OutlierSymbolCB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this._OutlierHeightLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._OutlierHeightUpDown = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown();
			this._OutlineLbl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._BoxFillColor = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAColorPicker();
			this._OutlineColor = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAColorPicker();
			this._BoxFillLbl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._OutliersCBG.SuspendLayout();
			this.SuspendLayout();
			// 
			// _DrawMedianLines
			// 
			this._DrawMedianLines.AccessibleDescription = ((string)(resources.GetObject("_DrawMedianLines.AccessibleDescription")));
			this._DrawMedianLines.AccessibleName = ((string)(resources.GetObject("_DrawMedianLines.AccessibleName")));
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
			this._DrawTops.AccessibleDescription = ((string)(resources.GetObject("_DrawTops.AccessibleDescription")));
			this._DrawTops.AccessibleName = ((string)(resources.GetObject("_DrawTops.AccessibleName")));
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
			// _BoxPB
			// 
			this._BoxPB.AccessibleDescription = ((string)(resources.GetObject("_BoxPB.AccessibleDescription")));
			this._BoxPB.AccessibleName = ((string)(resources.GetObject("_BoxPB.AccessibleName")));
			this._BoxPB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_BoxPB.Anchor")));
			this._BoxPB.AutoScroll = ((bool)(resources.GetObject("_BoxPB.AutoScroll")));
			this._BoxPB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_BoxPB.AutoScrollMargin")));
			this._BoxPB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_BoxPB.AutoScrollMinSize")));
			this._BoxPB.BackColor = System.Drawing.SystemColors.Window;
			this._BoxPB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_BoxPB.BackgroundImage")));
			this._BoxPB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_BoxPB.Dock")));
			this._BoxPB.Enabled = ((bool)(resources.GetObject("_BoxPB.Enabled")));
			this._BoxPB.Font = ((System.Drawing.Font)(resources.GetObject("_BoxPB.Font")));
			this._BoxPB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_BoxPB.ImeMode")));
			this._BoxPB.Location = ((System.Drawing.Point)(resources.GetObject("_BoxPB.Location")));
			this._BoxPB.Name = "_BoxPB";
			this._BoxPB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_BoxPB.RightToLeft")));
			this._BoxPB.Size = ((System.Drawing.Size)(resources.GetObject("_BoxPB.Size")));
			this._BoxPB.TabIndex = ((int)(resources.GetObject("_BoxPB.TabIndex")));
			this._BoxPB.Visible = ((bool)(resources.GetObject("_BoxPB.Visible")));
			// 
			// _SpecifyColors
			// 
			this._SpecifyColors.AccessibleDescription = ((string)(resources.GetObject("_SpecifyColors.AccessibleDescription")));
			this._SpecifyColors.AccessibleName = ((string)(resources.GetObject("_SpecifyColors.AccessibleName")));
			this._SpecifyColors.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_SpecifyColors.Anchor")));
			this._SpecifyColors.AutoScroll = ((bool)(resources.GetObject("_SpecifyColors.AutoScroll")));
			this._SpecifyColors.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_SpecifyColors.AutoScrollMargin")));
			this._SpecifyColors.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_SpecifyColors.AutoScrollMinSize")));
			this._SpecifyColors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_SpecifyColors.BackgroundImage")));
			this._SpecifyColors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_SpecifyColors.Dock")));
			this._SpecifyColors.Enabled = ((bool)(resources.GetObject("_SpecifyColors.Enabled")));
			this._SpecifyColors.Font = ((System.Drawing.Font)(resources.GetObject("_SpecifyColors.Font")));
			this._SpecifyColors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_SpecifyColors.ImeMode")));
			this._SpecifyColors.Location = ((System.Drawing.Point)(resources.GetObject("_SpecifyColors.Location")));
			this._SpecifyColors.Name = "_SpecifyColors";
			this._SpecifyColors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_SpecifyColors.RightToLeft")));
			this._SpecifyColors.Size = ((System.Drawing.Size)(resources.GetObject("_SpecifyColors.Size")));
			this._SpecifyColors.TabIndex = ((int)(resources.GetObject("_SpecifyColors.TabIndex")));
			this._SpecifyColors.Text = resources.GetString("_SpecifyColors.Text");
			this._SpecifyColors.ThemesEnabled = true;
			this._SpecifyColors.Visible = ((bool)(resources.GetObject("_SpecifyColors.Visible")));
			// 
			// _WhiskerLengthLbl
			// 
			this._WhiskerLengthLbl.AccessibleDescription = ((string)(resources.GetObject("_WhiskerLengthLbl.AccessibleDescription")));
			this._WhiskerLengthLbl.AccessibleName = ((string)(resources.GetObject("_WhiskerLengthLbl.AccessibleName")));
			this._WhiskerLengthLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_WhiskerLengthLbl.Anchor")));
			this._WhiskerLengthLbl.AutoSize = ((bool)(resources.GetObject("_WhiskerLengthLbl.AutoSize")));
			this._WhiskerLengthLbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_WhiskerLengthLbl.Dock")));
			this._WhiskerLengthLbl.Enabled = ((bool)(resources.GetObject("_WhiskerLengthLbl.Enabled")));
			this._WhiskerLengthLbl.Font = ((System.Drawing.Font)(resources.GetObject("_WhiskerLengthLbl.Font")));
			this._WhiskerLengthLbl.Image = ((System.Drawing.Image)(resources.GetObject("_WhiskerLengthLbl.Image")));
			this._WhiskerLengthLbl.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_WhiskerLengthLbl.ImageAlign")));
			this._WhiskerLengthLbl.ImageIndex = ((int)(resources.GetObject("_WhiskerLengthLbl.ImageIndex")));
			this._WhiskerLengthLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_WhiskerLengthLbl.ImeMode")));
			this._WhiskerLengthLbl.Location = ((System.Drawing.Point)(resources.GetObject("_WhiskerLengthLbl.Location")));
			this._WhiskerLengthLbl.Name = "_WhiskerLengthLbl";
			this._WhiskerLengthLbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_WhiskerLengthLbl.RightToLeft")));
			this._WhiskerLengthLbl.Size = ((System.Drawing.Size)(resources.GetObject("_WhiskerLengthLbl.Size")));
			this._WhiskerLengthLbl.TabIndex = ((int)(resources.GetObject("_WhiskerLengthLbl.TabIndex")));
			this._WhiskerLengthLbl.Text = resources.GetString("_WhiskerLengthLbl.Text");
			this._WhiskerLengthLbl.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("_WhiskerLengthLbl.TextAlign")));
			this._WhiskerLengthLbl.Visible = ((bool)(resources.GetObject("_WhiskerLengthLbl.Visible")));
			// 
			// _WhiskerLengthCB
			// 
			this._WhiskerLengthCB.AccessibleDescription = ((string)(resources.GetObject("_WhiskerLengthCB.AccessibleDescription")));
			this._WhiskerLengthCB.AccessibleName = ((string)(resources.GetObject("_WhiskerLengthCB.AccessibleName")));
			this._WhiskerLengthCB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_WhiskerLengthCB.Anchor")));
			this._WhiskerLengthCB.AutoScroll = ((bool)(resources.GetObject("_WhiskerLengthCB.AutoScroll")));
			this._WhiskerLengthCB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_WhiskerLengthCB.AutoScrollMargin")));
			this._WhiskerLengthCB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_WhiskerLengthCB.AutoScrollMinSize")));
			this._WhiskerLengthCB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_WhiskerLengthCB.BackgroundImage")));
			this._WhiskerLengthCB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_WhiskerLengthCB.Dock")));
			this._WhiskerLengthCB.Enabled = ((bool)(resources.GetObject("_WhiskerLengthCB.Enabled")));
			this._WhiskerLengthCB.Font = ((System.Drawing.Font)(resources.GetObject("_WhiskerLengthCB.Font")));
			this._WhiskerLengthCB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_WhiskerLengthCB.ImeMode")));
			this._WhiskerLengthCB.Location = ((System.Drawing.Point)(resources.GetObject("_WhiskerLengthCB.Location")));
			this._WhiskerLengthCB.Name = "_WhiskerLengthCB";
			this._WhiskerLengthCB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_WhiskerLengthCB.RightToLeft")));
			this._WhiskerLengthCB.Size = ((System.Drawing.Size)(resources.GetObject("_WhiskerLengthCB.Size")));
			this._WhiskerLengthCB.TabIndex = ((int)(resources.GetObject("_WhiskerLengthCB.TabIndex")));
			this._WhiskerLengthCB.Text = resources.GetString("_WhiskerLengthCB.Text");
			this._WhiskerLengthCB.Visible = ((bool)(resources.GetObject("_WhiskerLengthCB.Visible")));
			// 
			// _OutliersCBG
			// 
			this._OutliersCBG.AccessibleDescription = ((string)(resources.GetObject("_OutliersCBG.AccessibleDescription")));
			this._OutliersCBG.AccessibleName = ((string)(resources.GetObject("_OutliersCBG.AccessibleName")));
			this._OutliersCBG.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_OutliersCBG.Anchor")));
			this._OutliersCBG.AutoEnableDisable = false;
			this._OutliersCBG.AutoScroll = ((bool)(resources.GetObject("_OutliersCBG.AutoScroll")));
			this._OutliersCBG.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_OutliersCBG.AutoScrollMargin")));
			this._OutliersCBG.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_OutliersCBG.AutoScrollMinSize")));
			this._OutliersCBG.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_OutliersCBG.BackgroundImage")));
			this._OutliersCBG.Checked = true;
			this._OutliersCBG.Controls.Add(this._OutlierTypeLabel);
			this._OutliersCBG.Controls.Add(this._OutlierTypeCB);
			this._OutliersCBG.Controls.Add(this._OutlierSymbolLabel);
			this._OutliersCBG.Controls.Add(this._OutlierSymbolCB);
			this._OutliersCBG.Controls.Add(this._OutlierHeightLabel);
			this._OutliersCBG.Controls.Add(this._OutlierHeightUpDown);
			this._OutliersCBG.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_OutliersCBG.Dock")));
			this._OutliersCBG.Enabled = ((bool)(resources.GetObject("_OutliersCBG.Enabled")));
			this._OutliersCBG.Font = ((System.Drawing.Font)(resources.GetObject("_OutliersCBG.Font")));
			this._OutliersCBG.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_OutliersCBG.ImeMode")));
			this._OutliersCBG.Location = ((System.Drawing.Point)(resources.GetObject("_OutliersCBG.Location")));
			this._OutliersCBG.Name = "_OutliersCBG";
			this._OutliersCBG.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_OutliersCBG.RightToLeft")));
			this._OutliersCBG.ShowCheckbox = false;
			this._OutliersCBG.Size = ((System.Drawing.Size)(resources.GetObject("_OutliersCBG.Size")));
			this._OutliersCBG.SubLabel = resources.GetString("_OutliersCBG.SubLabel");
			this._OutliersCBG.TabIndex = ((int)(resources.GetObject("_OutliersCBG.TabIndex")));
			this._OutliersCBG.Text = resources.GetString("_OutliersCBG.Text");
			this._OutliersCBG.Visible = ((bool)(resources.GetObject("_OutliersCBG.Visible")));
			// 
			// _OutlierTypeLabel
			// 
			this._OutlierTypeLabel.AccessibleDescription = ((string)(resources.GetObject("_OutlierTypeLabel.AccessibleDescription")));
			this._OutlierTypeLabel.AccessibleName = ((string)(resources.GetObject("_OutlierTypeLabel.AccessibleName")));
			this._OutlierTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_OutlierTypeLabel.Anchor")));
			this._OutlierTypeLabel.AutoScroll = ((bool)(resources.GetObject("_OutlierTypeLabel.AutoScroll")));
			this._OutlierTypeLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_OutlierTypeLabel.AutoScrollMargin")));
			this._OutlierTypeLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_OutlierTypeLabel.AutoScrollMinSize")));
			this._OutlierTypeLabel.AutoTextMember = "";
			this._OutlierTypeLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_OutlierTypeLabel.BackgroundImage")));
			this._OutlierTypeLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_OutlierTypeLabel.Dock")));
			this._OutlierTypeLabel.Enabled = ((bool)(resources.GetObject("_OutlierTypeLabel.Enabled")));
			this._OutlierTypeLabel.Font = ((System.Drawing.Font)(resources.GetObject("_OutlierTypeLabel.Font")));
			this._OutlierTypeLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_OutlierTypeLabel.ImeMode")));
			this._OutlierTypeLabel.Location = ((System.Drawing.Point)(resources.GetObject("_OutlierTypeLabel.Location")));
			this._OutlierTypeLabel.Name = "_OutlierTypeLabel";
			this._OutlierTypeLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_OutlierTypeLabel.RightToLeft")));
			this._OutlierTypeLabel.Size = ((System.Drawing.Size)(resources.GetObject("_OutlierTypeLabel.Size")));
			this._OutlierTypeLabel.TabIndex = ((int)(resources.GetObject("_OutlierTypeLabel.TabIndex")));
			this._OutlierTypeLabel.Text = resources.GetString("_OutlierTypeLabel.Text");
			this._OutlierTypeLabel.Visible = ((bool)(resources.GetObject("_OutlierTypeLabel.Visible")));
			// 
			// _OutlierTypeCB
			// 
			this._OutlierTypeCB.AccessibleDescription = ((string)(resources.GetObject("_OutlierTypeCB.AccessibleDescription")));
			this._OutlierTypeCB.AccessibleName = ((string)(resources.GetObject("_OutlierTypeCB.AccessibleName")));
			this._OutlierTypeCB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_OutlierTypeCB.Anchor")));
			this._OutlierTypeCB.AutoScroll = ((bool)(resources.GetObject("_OutlierTypeCB.AutoScroll")));
			this._OutlierTypeCB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_OutlierTypeCB.AutoScrollMargin")));
			this._OutlierTypeCB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_OutlierTypeCB.AutoScrollMinSize")));
			this._OutlierTypeCB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_OutlierTypeCB.BackgroundImage")));
			this._OutlierTypeCB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_OutlierTypeCB.Dock")));
			this._OutlierTypeCB.Enabled = ((bool)(resources.GetObject("_OutlierTypeCB.Enabled")));
			this._OutlierTypeCB.Font = ((System.Drawing.Font)(resources.GetObject("_OutlierTypeCB.Font")));
			this._OutlierTypeCB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_OutlierTypeCB.ImeMode")));
			this._OutlierTypeCB.Location = ((System.Drawing.Point)(resources.GetObject("_OutlierTypeCB.Location")));
			this._OutlierTypeCB.Name = "_OutlierTypeCB";
			this._OutlierTypeCB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_OutlierTypeCB.RightToLeft")));
			this._OutlierTypeCB.Size = ((System.Drawing.Size)(resources.GetObject("_OutlierTypeCB.Size")));
			this._OutlierTypeCB.TabIndex = ((int)(resources.GetObject("_OutlierTypeCB.TabIndex")));
			this._OutlierTypeCB.Text = resources.GetString("_OutlierTypeCB.Text");
			this._OutlierTypeCB.Visible = ((bool)(resources.GetObject("_OutlierTypeCB.Visible")));
			// 
			// _OutlierSymbolLabel
			// 
			this._OutlierSymbolLabel.AccessibleDescription = ((string)(resources.GetObject("_OutlierSymbolLabel.AccessibleDescription")));
			this._OutlierSymbolLabel.AccessibleName = ((string)(resources.GetObject("_OutlierSymbolLabel.AccessibleName")));
			this._OutlierSymbolLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_OutlierSymbolLabel.Anchor")));
			this._OutlierSymbolLabel.AutoScroll = ((bool)(resources.GetObject("_OutlierSymbolLabel.AutoScroll")));
			this._OutlierSymbolLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_OutlierSymbolLabel.AutoScrollMargin")));
			this._OutlierSymbolLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_OutlierSymbolLabel.AutoScrollMinSize")));
			this._OutlierSymbolLabel.AutoTextMember = "";
			this._OutlierSymbolLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_OutlierSymbolLabel.BackgroundImage")));
			this._OutlierSymbolLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_OutlierSymbolLabel.Dock")));
			this._OutlierSymbolLabel.Enabled = ((bool)(resources.GetObject("_OutlierSymbolLabel.Enabled")));
			this._OutlierSymbolLabel.Font = ((System.Drawing.Font)(resources.GetObject("_OutlierSymbolLabel.Font")));
			this._OutlierSymbolLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_OutlierSymbolLabel.ImeMode")));
			this._OutlierSymbolLabel.Location = ((System.Drawing.Point)(resources.GetObject("_OutlierSymbolLabel.Location")));
			this._OutlierSymbolLabel.Name = "_OutlierSymbolLabel";
			this._OutlierSymbolLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_OutlierSymbolLabel.RightToLeft")));
			this._OutlierSymbolLabel.Size = ((System.Drawing.Size)(resources.GetObject("_OutlierSymbolLabel.Size")));
			this._OutlierSymbolLabel.TabIndex = ((int)(resources.GetObject("_OutlierSymbolLabel.TabIndex")));
			this._OutlierSymbolLabel.Text = resources.GetString("_OutlierSymbolLabel.Text");
			this._OutlierSymbolLabel.Visible = ((bool)(resources.GetObject("_OutlierSymbolLabel.Visible")));
			// 
			// _OutlierSymbolCB
			// 
			this._OutlierSymbolCB.AccessibleDescription = ((string)(resources.GetObject("_OutlierSymbolCB.AccessibleDescription")));
			this._OutlierSymbolCB.AccessibleName = ((string)(resources.GetObject("_OutlierSymbolCB.AccessibleName")));
			this._OutlierSymbolCB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_OutlierSymbolCB.Anchor")));
			this._OutlierSymbolCB.AutoScroll = ((bool)(resources.GetObject("_OutlierSymbolCB.AutoScroll")));
			this._OutlierSymbolCB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_OutlierSymbolCB.AutoScrollMargin")));
			this._OutlierSymbolCB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_OutlierSymbolCB.AutoScrollMinSize")));
			this._OutlierSymbolCB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_OutlierSymbolCB.BackgroundImage")));
			this._OutlierSymbolCB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_OutlierSymbolCB.Dock")));
			this._OutlierSymbolCB.Enabled = ((bool)(resources.GetObject("_OutlierSymbolCB.Enabled")));
			this._OutlierSymbolCB.Font = ((System.Drawing.Font)(resources.GetObject("_OutlierSymbolCB.Font")));
			this._OutlierSymbolCB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_OutlierSymbolCB.ImeMode")));
			this._OutlierSymbolCB.Location = ((System.Drawing.Point)(resources.GetObject("_OutlierSymbolCB.Location")));
			this._OutlierSymbolCB.Name = "_OutlierSymbolCB";
			this._OutlierSymbolCB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_OutlierSymbolCB.RightToLeft")));
			this._OutlierSymbolCB.Size = ((System.Drawing.Size)(resources.GetObject("_OutlierSymbolCB.Size")));
			this._OutlierSymbolCB.TabIndex = ((int)(resources.GetObject("_OutlierSymbolCB.TabIndex")));
			this._OutlierSymbolCB.Text = resources.GetString("_OutlierSymbolCB.Text");
			this._OutlierSymbolCB.Visible = ((bool)(resources.GetObject("_OutlierSymbolCB.Visible")));
			// 
			// _OutlierHeightLabel
			// 
			this._OutlierHeightLabel.AccessibleDescription = ((string)(resources.GetObject("_OutlierHeightLabel.AccessibleDescription")));
			this._OutlierHeightLabel.AccessibleName = ((string)(resources.GetObject("_OutlierHeightLabel.AccessibleName")));
			this._OutlierHeightLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_OutlierHeightLabel.Anchor")));
			this._OutlierHeightLabel.AutoScroll = ((bool)(resources.GetObject("_OutlierHeightLabel.AutoScroll")));
			this._OutlierHeightLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_OutlierHeightLabel.AutoScrollMargin")));
			this._OutlierHeightLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_OutlierHeightLabel.AutoScrollMinSize")));
			this._OutlierHeightLabel.AutoTextMember = "";
			this._OutlierHeightLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_OutlierHeightLabel.BackgroundImage")));
			this._OutlierHeightLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_OutlierHeightLabel.Dock")));
			this._OutlierHeightLabel.Enabled = ((bool)(resources.GetObject("_OutlierHeightLabel.Enabled")));
			this._OutlierHeightLabel.Font = ((System.Drawing.Font)(resources.GetObject("_OutlierHeightLabel.Font")));
			this._OutlierHeightLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_OutlierHeightLabel.ImeMode")));
			this._OutlierHeightLabel.Location = ((System.Drawing.Point)(resources.GetObject("_OutlierHeightLabel.Location")));
			this._OutlierHeightLabel.Name = "_OutlierHeightLabel";
			this._OutlierHeightLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_OutlierHeightLabel.RightToLeft")));
			this._OutlierHeightLabel.Size = ((System.Drawing.Size)(resources.GetObject("_OutlierHeightLabel.Size")));
			this._OutlierHeightLabel.TabIndex = ((int)(resources.GetObject("_OutlierHeightLabel.TabIndex")));
			this._OutlierHeightLabel.Text = resources.GetString("_OutlierHeightLabel.Text");
			this._OutlierHeightLabel.Visible = ((bool)(resources.GetObject("_OutlierHeightLabel.Visible")));
			// 
			// _OutlierHeightUpDown
			// 
			this._OutlierHeightUpDown.AccessibleDescription = ((string)(resources.GetObject("_OutlierHeightUpDown.AccessibleDescription")));
			this._OutlierHeightUpDown.AccessibleName = ((string)(resources.GetObject("_OutlierHeightUpDown.AccessibleName")));
			this._OutlierHeightUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_OutlierHeightUpDown.Anchor")));
			this._OutlierHeightUpDown.AutoScroll = ((bool)(resources.GetObject("_OutlierHeightUpDown.AutoScroll")));
			this._OutlierHeightUpDown.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_OutlierHeightUpDown.AutoScrollMargin")));
			this._OutlierHeightUpDown.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_OutlierHeightUpDown.AutoScrollMinSize")));
			this._OutlierHeightUpDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_OutlierHeightUpDown.BackgroundImage")));
			this._OutlierHeightUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_OutlierHeightUpDown.Dock")));
			this._OutlierHeightUpDown.Enabled = ((bool)(resources.GetObject("_OutlierHeightUpDown.Enabled")));
			this._OutlierHeightUpDown.Font = ((System.Drawing.Font)(resources.GetObject("_OutlierHeightUpDown.Font")));
			this._OutlierHeightUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_OutlierHeightUpDown.ImeMode")));
			this._OutlierHeightUpDown.Location = ((System.Drawing.Point)(resources.GetObject("_OutlierHeightUpDown.Location")));
			this._OutlierHeightUpDown.Name = "_OutlierHeightUpDown";
			this._OutlierHeightUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_OutlierHeightUpDown.RightToLeft")));
			this._OutlierHeightUpDown.Size = ((System.Drawing.Size)(resources.GetObject("_OutlierHeightUpDown.Size")));
			this._OutlierHeightUpDown.TabIndex = ((int)(resources.GetObject("_OutlierHeightUpDown.TabIndex")));
			this._OutlierHeightUpDown.Visible = ((bool)(resources.GetObject("_OutlierHeightUpDown.Visible")));
			// 
			// _OutlineLbl
			// 
			this._OutlineLbl.AccessibleDescription = ((string)(resources.GetObject("_OutlineLbl.AccessibleDescription")));
			this._OutlineLbl.AccessibleName = ((string)(resources.GetObject("_OutlineLbl.AccessibleName")));
			this._OutlineLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_OutlineLbl.Anchor")));
			this._OutlineLbl.AutoScroll = ((bool)(resources.GetObject("_OutlineLbl.AutoScroll")));
			this._OutlineLbl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_OutlineLbl.AutoScrollMargin")));
			this._OutlineLbl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_OutlineLbl.AutoScrollMinSize")));
			this._OutlineLbl.AutoTextMember = "";
			this._OutlineLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_OutlineLbl.BackgroundImage")));
			this._OutlineLbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_OutlineLbl.Dock")));
			this._OutlineLbl.Enabled = ((bool)(resources.GetObject("_OutlineLbl.Enabled")));
			this._OutlineLbl.Font = ((System.Drawing.Font)(resources.GetObject("_OutlineLbl.Font")));
			this._OutlineLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_OutlineLbl.ImeMode")));
			this._OutlineLbl.Location = ((System.Drawing.Point)(resources.GetObject("_OutlineLbl.Location")));
			this._OutlineLbl.Name = "_OutlineLbl";
			this._OutlineLbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_OutlineLbl.RightToLeft")));
			this._OutlineLbl.Size = ((System.Drawing.Size)(resources.GetObject("_OutlineLbl.Size")));
			this._OutlineLbl.TabIndex = ((int)(resources.GetObject("_OutlineLbl.TabIndex")));
			this._OutlineLbl.Text = resources.GetString("_OutlineLbl.Text");
			this._OutlineLbl.Visible = ((bool)(resources.GetObject("_OutlineLbl.Visible")));
			// 
			// _BoxFillColor
			// 
			this._BoxFillColor.AccessibleDescription = ((string)(resources.GetObject("_BoxFillColor.AccessibleDescription")));
			this._BoxFillColor.AccessibleName = ((string)(resources.GetObject("_BoxFillColor.AccessibleName")));
			this._BoxFillColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_BoxFillColor.Anchor")));
			this._BoxFillColor.AutoScroll = ((bool)(resources.GetObject("_BoxFillColor.AutoScroll")));
			this._BoxFillColor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_BoxFillColor.AutoScrollMargin")));
			this._BoxFillColor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_BoxFillColor.AutoScrollMinSize")));
			this._BoxFillColor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_BoxFillColor.BackgroundImage")));
			this._BoxFillColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_BoxFillColor.Dock")));
			this._BoxFillColor.Enabled = ((bool)(resources.GetObject("_BoxFillColor.Enabled")));
			this._BoxFillColor.Font = ((System.Drawing.Font)(resources.GetObject("_BoxFillColor.Font")));
			this._BoxFillColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_BoxFillColor.ImeMode")));
			this._BoxFillColor.Location = ((System.Drawing.Point)(resources.GetObject("_BoxFillColor.Location")));
			this._BoxFillColor.Name = "_BoxFillColor";
			this._BoxFillColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_BoxFillColor.RightToLeft")));
			this._BoxFillColor.Size = ((System.Drawing.Size)(resources.GetObject("_BoxFillColor.Size")));
			this._BoxFillColor.TabIndex = ((int)(resources.GetObject("_BoxFillColor.TabIndex")));
			this._BoxFillColor.Visible = ((bool)(resources.GetObject("_BoxFillColor.Visible")));
			// 
			// _OutlineColor
			// 
			this._OutlineColor.AccessibleDescription = ((string)(resources.GetObject("_OutlineColor.AccessibleDescription")));
			this._OutlineColor.AccessibleName = ((string)(resources.GetObject("_OutlineColor.AccessibleName")));
			this._OutlineColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_OutlineColor.Anchor")));
			this._OutlineColor.AutoScroll = ((bool)(resources.GetObject("_OutlineColor.AutoScroll")));
			this._OutlineColor.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_OutlineColor.AutoScrollMargin")));
			this._OutlineColor.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_OutlineColor.AutoScrollMinSize")));
			this._OutlineColor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_OutlineColor.BackgroundImage")));
			this._OutlineColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_OutlineColor.Dock")));
			this._OutlineColor.Enabled = ((bool)(resources.GetObject("_OutlineColor.Enabled")));
			this._OutlineColor.Font = ((System.Drawing.Font)(resources.GetObject("_OutlineColor.Font")));
			this._OutlineColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_OutlineColor.ImeMode")));
			this._OutlineColor.Location = ((System.Drawing.Point)(resources.GetObject("_OutlineColor.Location")));
			this._OutlineColor.Name = "_OutlineColor";
			this._OutlineColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_OutlineColor.RightToLeft")));
			this._OutlineColor.Size = ((System.Drawing.Size)(resources.GetObject("_OutlineColor.Size")));
			this._OutlineColor.TabIndex = ((int)(resources.GetObject("_OutlineColor.TabIndex")));
			this._OutlineColor.Visible = ((bool)(resources.GetObject("_OutlineColor.Visible")));
			// 
			// _BoxFillLbl
			// 
			this._BoxFillLbl.AccessibleDescription = ((string)(resources.GetObject("_BoxFillLbl.AccessibleDescription")));
			this._BoxFillLbl.AccessibleName = ((string)(resources.GetObject("_BoxFillLbl.AccessibleName")));
			this._BoxFillLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_BoxFillLbl.Anchor")));
			this._BoxFillLbl.AutoScroll = ((bool)(resources.GetObject("_BoxFillLbl.AutoScroll")));
			this._BoxFillLbl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_BoxFillLbl.AutoScrollMargin")));
			this._BoxFillLbl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_BoxFillLbl.AutoScrollMinSize")));
			this._BoxFillLbl.AutoTextMember = "";
			this._BoxFillLbl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_BoxFillLbl.BackgroundImage")));
			this._BoxFillLbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_BoxFillLbl.Dock")));
			this._BoxFillLbl.Enabled = ((bool)(resources.GetObject("_BoxFillLbl.Enabled")));
			this._BoxFillLbl.Font = ((System.Drawing.Font)(resources.GetObject("_BoxFillLbl.Font")));
			this._BoxFillLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_BoxFillLbl.ImeMode")));
			this._BoxFillLbl.Location = ((System.Drawing.Point)(resources.GetObject("_BoxFillLbl.Location")));
			this._BoxFillLbl.Name = "_BoxFillLbl";
			this._BoxFillLbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_BoxFillLbl.RightToLeft")));
			this._BoxFillLbl.Size = ((System.Drawing.Size)(resources.GetObject("_BoxFillLbl.Size")));
			this._BoxFillLbl.TabIndex = ((int)(resources.GetObject("_BoxFillLbl.TabIndex")));
			this._BoxFillLbl.Text = resources.GetString("_BoxFillLbl.Text");
			this._BoxFillLbl.Visible = ((bool)(resources.GetObject("_BoxFillLbl.Visible")));
			// 
			// BoxPlotPanel
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this._BoxPB);
			this.Controls.Add(this._DrawMedianLines);
			this.Controls.Add(this._DrawTops);
			this.Controls.Add(this._SpecifyColors);
			this.Controls.Add(this._BoxFillLbl);
			this.Controls.Add(this._BoxFillColor);
			this.Controls.Add(this._OutlineLbl);
			this.Controls.Add(this._OutlineColor);
			this.Controls.Add(this._WhiskerLengthLbl);
			this.Controls.Add(this._WhiskerLengthCB);
			this.Controls.Add(this._OutliersCBG);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "BoxPlotPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this._OutliersCBG.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
    }
}
