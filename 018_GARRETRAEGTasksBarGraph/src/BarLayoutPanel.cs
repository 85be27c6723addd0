/*
 * Binds the bar layout controls to task-state properties and mirrors their values onto a preview
 * bar chart. UpdateControlProperties attaches each smart control to its property in
 * Model.State.Properties by key. After that, each control's PropertyUpdated event calls a handler
 * that reads the property back from the model and sets the matching preview setting. When the
 * panel becomes visible, BarLayoutPage_VisibleChanged rebuilds the preview from the current state
 * in this order: orientation, 2D or 3D, outline color, color or scheme, sort order, bar sizing and
 * bar shape.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.BaseGraph;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using static GARRETRA.EG.Tasks.BaseGraph.ChartScheme;

using GARRETRA.Shared.AddIns;
using GARRETRA.SharedUI;
namespace GARRETRA.EG.Tasks.BarGraph
{
	/// <summary>
	/// Provides the ability to override methods so that control
	/// behaviors specific to the bar graph task can be customized.
	/// </summary>
	public class BarLayoutPanel : GARRETRA.EG.Tasks.BaseGraph.BarPieDonutBasePanel
	{
		private GARRETRACheckBox _2DCB;
		private System.Windows.Forms.Label _BarShapeLabel;
		private GARRETRAComboBox _BarShapeCB;
		private GARRETRAComboBox _BarOrderCB;
		/// <summary>
		/// Check box bound to PropSpecifyOutlineColor; its handler only switches the preview's
		/// outline visibility, while the outline color itself comes from _BarOutlineColorSelector.
		/// </summary>
		private GARRETRACheckBox _BarOutlineColorLabel;
		private GARRETRAColorPicker _BarOutlineColorSelector;
		/// <summary>
		/// Preview chart that every handler writes to; nothing in this class reads settings back
		/// from it.
		/// </summary>
		private BarChartExample _BarLayoutGARRETRAGraph;
		private GARRETRANumericUpDown _BarSpacingUpDown;
		private GARRETRANumericUpDown _BarWidthUpDown;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox _BarSizeCB;
		private System.Windows.Forms.Label label1;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel _BarOrderLabel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructs an instance of this class.
		/// </summary>
		public BarLayoutPanel()
		{
			// Call designer generated code.
			InitializeComponent();
			// Set after InitializeComponent, which assigns Title from resources, so this localized
			// task string replaces that value.
			Title = TaskString("BarLayout.Title");

			
			// Built after InitializeComponent so the preview starts from the designer values:
			// width 25, space 12, three data points, vertical and 2D.
			_BarLayoutGARRETRAGraph.Build();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose; on the finalizer path
			// only the base class runs.
			if( disposing )
			{
				if(components != null)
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
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BarLayoutPanel));
			this._BarLayoutGARRETRAGraph = new GARRETRA.EG.Tasks.BaseGraph.BarChartExample();
			this._2DCB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this._BarShapeLabel = new System.Windows.Forms.Label();
			this._BarShapeCB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this._BarOrderCB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this._BarOutlineColorLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this._BarOutlineColorSelector = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAColorPicker();
			this._BarSpacingUpDown = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown();
			this._BarWidthUpDown = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown();
			this._BarSizeCB = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this._BarOrderLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.SuspendLayout();
			// 
			// _BarLayoutGARRETRAGraph
			// 
			this._BarLayoutGARRETRAGraph.AccessibleDescription = resources.GetString( "_BarLayoutGARRETRAGraph.AccessibleDescription" );
			this._BarLayoutGARRETRAGraph.AccessibleName = resources.GetString( "_BarLayoutGARRETRAGraph.AccessibleName" );
			this._BarLayoutGARRETRAGraph.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "_BarLayoutGARRETRAGraph.Anchor" ) ) );
			this._BarLayoutGARRETRAGraph.AutoScroll = ( (bool)( resources.GetObject( "_BarLayoutGARRETRAGraph.AutoScroll" ) ) );
			this._BarLayoutGARRETRAGraph.AutoScrollMargin = ( (System.Drawing.Size)( resources.GetObject( "_BarLayoutGARRETRAGraph.AutoScrollMargin" ) ) );
			this._BarLayoutGARRETRAGraph.AutoScrollMinSize = ( (System.Drawing.Size)( resources.GetObject( "_BarLayoutGARRETRAGraph.AutoScrollMinSize" ) ) );
			this._BarLayoutGARRETRAGraph.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "_BarLayoutGARRETRAGraph.BackgroundImage" ) ) );
			this._BarLayoutGARRETRAGraph.BarColor = "blue";
			this._BarLayoutGARRETRAGraph.BarSpace = 12;
			this._BarLayoutGARRETRAGraph.BarType = GARRETRA.EG.Tasks.BaseGraph.BarChartExample.EBarType.NORMAL;
			this._BarLayoutGARRETRAGraph.BarWidth = 25;
			this._BarLayoutGARRETRAGraph.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "_BarLayoutGARRETRAGraph.Dock" ) ) );
			this._BarLayoutGARRETRAGraph.Enabled = ( (bool)( resources.GetObject( "_BarLayoutGARRETRAGraph.Enabled" ) ) );
			this._BarLayoutGARRETRAGraph.Font = ( (System.Drawing.Font)( resources.GetObject( "_BarLayoutGARRETRAGraph.Font" ) ) );
			this._BarLayoutGARRETRAGraph.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "_BarLayoutGARRETRAGraph.ImeMode" ) ) );
			this._BarLayoutGARRETRAGraph.Is2D = true;
			this._BarLayoutGARRETRAGraph.LabelStatistic = "Default";
			this._BarLayoutGARRETRAGraph.Location = ( (System.Drawing.Point)( resources.GetObject( "_BarLayoutGARRETRAGraph.Location" ) ) );
			this._BarLayoutGARRETRAGraph.Name = "_BarLayoutGARRETRAGraph";
			this._BarLayoutGARRETRAGraph.NumberOfDataPoints = 3;
			this._BarLayoutGARRETRAGraph.Orientation = GARRETRA.EG.Tasks.BaseGraph.BarChartExample.EOrientation.VERTICAL;
			this._BarLayoutGARRETRAGraph.OutlineColor = System.Drawing.Color.Black;
			this._BarLayoutGARRETRAGraph.OutlineColorVisibility = false;
			this._BarLayoutGARRETRAGraph.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "_BarLayoutGARRETRAGraph.RightToLeft" ) ) );
			this._BarLayoutGARRETRAGraph.Size = ( (System.Drawing.Size)( resources.GetObject( "_BarLayoutGARRETRAGraph.Size" ) ) );
			this._BarLayoutGARRETRAGraph.SortOrder = GARRETRA.EG.Tasks.BaseGraph.ChartExample.ESortOrder.NONE;
			this._BarLayoutGARRETRAGraph.StyleBy = GARRETRA.EG.Tasks.BaseGraph.ChartExample.EColorByType.GROUP;
			this._BarLayoutGARRETRAGraph.TabIndex = ( (int)( resources.GetObject( "_BarLayoutGARRETRAGraph.TabIndex" ) ) );
			this._BarLayoutGARRETRAGraph.TabStop = false;
			this._BarLayoutGARRETRAGraph.Visible = ( (bool)( resources.GetObject( "_BarLayoutGARRETRAGraph.Visible" ) ) );
			// 
			// _2DCB
			// 
			this._2DCB.AccessibleDescription = resources.GetString( "_2DCB.AccessibleDescription" );
			this._2DCB.AccessibleName = resources.GetString( "_2DCB.AccessibleName" );
			this._2DCB.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "_2DCB.Anchor" ) ) );
			this._2DCB.AutoScroll = ( (bool)( resources.GetObject( "_2DCB.AutoScroll" ) ) );
			this._2DCB.AutoScrollMargin = ( (System.Drawing.Size)( resources.GetObject( "_2DCB.AutoScrollMargin" ) ) );
			this._2DCB.AutoScrollMinSize = ( (System.Drawing.Size)( resources.GetObject( "_2DCB.AutoScrollMinSize" ) ) );
			this._2DCB.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "_2DCB.BackgroundImage" ) ) );
			this._2DCB.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "_2DCB.Dock" ) ) );
			this._2DCB.Enabled = ( (bool)( resources.GetObject( "_2DCB.Enabled" ) ) );
			this._2DCB.Font = ( (System.Drawing.Font)( resources.GetObject( "_2DCB.Font" ) ) );
			this._2DCB.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "_2DCB.ImeMode" ) ) );
			this._2DCB.Location = ( (System.Drawing.Point)( resources.GetObject( "_2DCB.Location" ) ) );
			this._2DCB.Name = "_2DCB";
			this._2DCB.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "_2DCB.RightToLeft" ) ) );
			this._2DCB.Size = ( (System.Drawing.Size)( resources.GetObject( "_2DCB.Size" ) ) );
			this._2DCB.TabIndex = ( (int)( resources.GetObject( "_2DCB.TabIndex" ) ) );
			this._2DCB.Text = resources.GetString( "_2DCB.Text" );
			this._2DCB.Visible = ( (bool)( resources.GetObject( "_2DCB.Visible" ) ) );
			this._2DCB.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler( this._2DCB_CheckedChanged );
			// 
			// _BarShapeLabel
			// 
			this._BarShapeLabel.AccessibleDescription = resources.GetString( "_BarShapeLabel.AccessibleDescription" );
			this._BarShapeLabel.AccessibleName = resources.GetString( "_BarShapeLabel.AccessibleName" );
			this._BarShapeLabel.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "_BarShapeLabel.Anchor" ) ) );
			this._BarShapeLabel.AutoSize = ( (bool)( resources.GetObject( "_BarShapeLabel.AutoSize" ) ) );
			this._BarShapeLabel.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "_BarShapeLabel.Dock" ) ) );
			this._BarShapeLabel.Enabled = ( (bool)( resources.GetObject( "_BarShapeLabel.Enabled" ) ) );
			this._BarShapeLabel.Font = ( (System.Drawing.Font)( resources.GetObject( "_BarShapeLabel.Font" ) ) );
			this._BarShapeLabel.Image = ( (System.Drawing.Image)( resources.GetObject( "_BarShapeLabel.Image" ) ) );
			this._BarShapeLabel.ImageAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "_BarShapeLabel.ImageAlign" ) ) );
			this._BarShapeLabel.ImageIndex = ( (int)( resources.GetObject( "_BarShapeLabel.ImageIndex" ) ) );
			this._BarShapeLabel.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "_BarShapeLabel.ImeMode" ) ) );
			this._BarShapeLabel.Location = ( (System.Drawing.Point)( resources.GetObject( "_BarShapeLabel.Location" ) ) );
			this._BarShapeLabel.Name = "_BarShapeLabel";
			this._BarShapeLabel.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "_BarShapeLabel.RightToLeft" ) ) );
			this._BarShapeLabel.Size = ( (System.Drawing.Size)( resources.GetObject( "_BarShapeLabel.Size" ) ) );
			this._BarShapeLabel.TabIndex = ( (int)( resources.GetObject( "_BarShapeLabel.TabIndex" ) ) );
			this._BarShapeLabel.Text = resources.GetString( "_BarShapeLabel.Text" );
			this._BarShapeLabel.TextAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "_BarShapeLabel.TextAlign" ) ) );
			this._BarShapeLabel.Visible = ( (bool)( resources.GetObject( "_BarShapeLabel.Visible" ) ) );
			// 
			// _BarShapeCB
			// 
			this._BarShapeCB.AccessibleDescription = resources.GetString( "_BarShapeCB.AccessibleDescription" );
			this._BarShapeCB.AccessibleName = resources.GetString( "_BarShapeCB.AccessibleName" );
			this._BarShapeCB.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "_BarShapeCB.Anchor" ) ) );
			this._BarShapeCB.AutoScroll = ( (bool)( resources.GetObject( "_BarShapeCB.AutoScroll" ) ) );
			this._BarShapeCB.AutoScrollMargin = ( (System.Drawing.Size)( resources.GetObject( "_BarShapeCB.AutoScrollMargin" ) ) );
			this._BarShapeCB.AutoScrollMinSize = ( (System.Drawing.Size)( resources.GetObject( "_BarShapeCB.AutoScrollMinSize" ) ) );
			this._BarShapeCB.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "_BarShapeCB.BackgroundImage" ) ) );
			this._BarShapeCB.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "_BarShapeCB.Dock" ) ) );
			this._BarShapeCB.Enabled = ( (bool)( resources.GetObject( "_BarShapeCB.Enabled" ) ) );
			this._BarShapeCB.Font = ( (System.Drawing.Font)( resources.GetObject( "_BarShapeCB.Font" ) ) );
			this._BarShapeCB.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "_BarShapeCB.ImeMode" ) ) );
			this._BarShapeCB.Location = ( (System.Drawing.Point)( resources.GetObject( "_BarShapeCB.Location" ) ) );
			this._BarShapeCB.Name = "_BarShapeCB";
			this._BarShapeCB.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "_BarShapeCB.RightToLeft" ) ) );
			this._BarShapeCB.Size = ( (System.Drawing.Size)( resources.GetObject( "_BarShapeCB.Size" ) ) );
			this._BarShapeCB.TabIndex = ( (int)( resources.GetObject( "_BarShapeCB.TabIndex" ) ) );
			this._BarShapeCB.Text = resources.GetString( "_BarShapeCB.Text" );
			this._BarShapeCB.Visible = ( (bool)( resources.GetObject( "_BarShapeCB.Visible" ) ) );
			this._BarShapeCB.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler( this._BarShapeCB_SelectedIndexChanged );
			// 
			// _BarOrderCB
			// 
			this._BarOrderCB.AccessibleDescription = resources.GetString( "_BarOrderCB.AccessibleDescription" );
			this._BarOrderCB.AccessibleName = resources.GetString( "_BarOrderCB.AccessibleName" );
			this._BarOrderCB.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "_BarOrderCB.Anchor" ) ) );
			this._BarOrderCB.AutoScroll = ( (bool)( resources.GetObject( "_BarOrderCB.AutoScroll" ) ) );
			this._BarOrderCB.AutoScrollMargin = ( (System.Drawing.Size)( resources.GetObject( "_BarOrderCB.AutoScrollMargin" ) ) );
			this._BarOrderCB.AutoScrollMinSize = ( (System.Drawing.Size)( resources.GetObject( "_BarOrderCB.AutoScrollMinSize" ) ) );
			this._BarOrderCB.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "_BarOrderCB.BackgroundImage" ) ) );
			this._BarOrderCB.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "_BarOrderCB.Dock" ) ) );
			this._BarOrderCB.Enabled = ( (bool)( resources.GetObject( "_BarOrderCB.Enabled" ) ) );
			this._BarOrderCB.Font = ( (System.Drawing.Font)( resources.GetObject( "_BarOrderCB.Font" ) ) );
			this._BarOrderCB.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "_BarOrderCB.ImeMode" ) ) );
			this._BarOrderCB.Location = ( (System.Drawing.Point)( resources.GetObject( "_BarOrderCB.Location" ) ) );
			this._BarOrderCB.Name = "_BarOrderCB";
			this._BarOrderCB.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "_BarOrderCB.RightToLeft" ) ) );
			this._BarOrderCB.Size = ( (System.Drawing.Size)( resources.GetObject( "_BarOrderCB.Size" ) ) );
			this._BarOrderCB.TabIndex = ( (int)( resources.GetObject( "_BarOrderCB.TabIndex" ) ) );
			this._BarOrderCB.Text = resources.GetString( "_BarOrderCB.Text" );
			this._BarOrderCB.Visible = ( (bool)( resources.GetObject( "_BarOrderCB.Visible" ) ) );
			this._BarOrderCB.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler( this._BarOrderCB_SelectedIndexChanged );
			// 
			// _BarOutlineColorLabel
			// 
			this._BarOutlineColorLabel.AccessibleDescription = resources.GetString( "_BarOutlineColorLabel.AccessibleDescription" );
			this._BarOutlineColorLabel.AccessibleName = resources.GetString( "_BarOutlineColorLabel.AccessibleName" );
			this._BarOutlineColorLabel.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "_BarOutlineColorLabel.Anchor" ) ) );
			this._BarOutlineColorLabel.AutoScroll = ( (bool)( resources.GetObject( "_BarOutlineColorLabel.AutoScroll" ) ) );
			this._BarOutlineColorLabel.AutoScrollMargin = ( (System.Drawing.Size)( resources.GetObject( "_BarOutlineColorLabel.AutoScrollMargin" ) ) );
			this._BarOutlineColorLabel.AutoScrollMinSize = ( (System.Drawing.Size)( resources.GetObject( "_BarOutlineColorLabel.AutoScrollMinSize" ) ) );
			this._BarOutlineColorLabel.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "_BarOutlineColorLabel.BackgroundImage" ) ) );
			this._BarOutlineColorLabel.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "_BarOutlineColorLabel.Dock" ) ) );
			this._BarOutlineColorLabel.Enabled = ( (bool)( resources.GetObject( "_BarOutlineColorLabel.Enabled" ) ) );
			this._BarOutlineColorLabel.Font = ( (System.Drawing.Font)( resources.GetObject( "_BarOutlineColorLabel.Font" ) ) );
			this._BarOutlineColorLabel.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "_BarOutlineColorLabel.ImeMode" ) ) );
			this._BarOutlineColorLabel.Location = ( (System.Drawing.Point)( resources.GetObject( "_BarOutlineColorLabel.Location" ) ) );
			this._BarOutlineColorLabel.Name = "_BarOutlineColorLabel";
			this._BarOutlineColorLabel.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "_BarOutlineColorLabel.RightToLeft" ) ) );
			this._BarOutlineColorLabel.Size = ( (System.Drawing.Size)( resources.GetObject( "_BarOutlineColorLabel.Size" ) ) );
			this._BarOutlineColorLabel.TabIndex = ( (int)( resources.GetObject( "_BarOutlineColorLabel.TabIndex" ) ) );
			this._BarOutlineColorLabel.Text = resources.GetString( "_BarOutlineColorLabel.Text" );
			this._BarOutlineColorLabel.Visible = ( (bool)( resources.GetObject( "_BarOutlineColorLabel.Visible" ) ) );
			this._BarOutlineColorLabel.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler( this._BarOutlineColorLabel_PropertyUpdated );
			// 
			// _BarOutlineColorSelector
			// 
			this._BarOutlineColorSelector.AccessibleDescription = resources.GetString( "_BarOutlineColorSelector.AccessibleDescription" );
			this._BarOutlineColorSelector.AccessibleName = resources.GetString( "_BarOutlineColorSelector.AccessibleName" );
			this._BarOutlineColorSelector.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "_BarOutlineColorSelector.Anchor" ) ) );
			this._BarOutlineColorSelector.AutomaticLabel = resources.GetString( "_BarOutlineColorSelector.AutomaticLabel" );
			this._BarOutlineColorSelector.AutoScroll = ( (bool)( resources.GetObject( "_BarOutlineColorSelector.AutoScroll" ) ) );
			this._BarOutlineColorSelector.AutoScrollMargin = ( (System.Drawing.Size)( resources.GetObject( "_BarOutlineColorSelector.AutoScrollMargin" ) ) );
			this._BarOutlineColorSelector.AutoScrollMinSize = ( (System.Drawing.Size)( resources.GetObject( "_BarOutlineColorSelector.AutoScrollMinSize" ) ) );
			this._BarOutlineColorSelector.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "_BarOutlineColorSelector.BackgroundImage" ) ) );
			this._BarOutlineColorSelector.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "_BarOutlineColorSelector.Dock" ) ) );
			this._BarOutlineColorSelector.Enabled = ( (bool)( resources.GetObject( "_BarOutlineColorSelector.Enabled" ) ) );
			this._BarOutlineColorSelector.Font = ( (System.Drawing.Font)( resources.GetObject( "_BarOutlineColorSelector.Font" ) ) );
			this._BarOutlineColorSelector.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "_BarOutlineColorSelector.ImeMode" ) ) );
			this._BarOutlineColorSelector.Location = ( (System.Drawing.Point)( resources.GetObject( "_BarOutlineColorSelector.Location" ) ) );
			this._BarOutlineColorSelector.Name = "_BarOutlineColorSelector";
			this._BarOutlineColorSelector.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "_BarOutlineColorSelector.RightToLeft" ) ) );
			this._BarOutlineColorSelector.Size = ( (System.Drawing.Size)( resources.GetObject( "_BarOutlineColorSelector.Size" ) ) );
			this._BarOutlineColorSelector.TabIndex = ( (int)( resources.GetObject( "_BarOutlineColorSelector.TabIndex" ) ) );
			this._BarOutlineColorSelector.Visible = ( (bool)( resources.GetObject( "_BarOutlineColorSelector.Visible" ) ) );
			this._BarOutlineColorSelector.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler( this._BarOutlineColor_Selected );
			// 
			// _BarSpacingUpDown
			// 
			this._BarSpacingUpDown.AccessibleDescription = resources.GetString( "_BarSpacingUpDown.AccessibleDescription" );
			this._BarSpacingUpDown.AccessibleName = resources.GetString( "_BarSpacingUpDown.AccessibleName" );
			this._BarSpacingUpDown.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "_BarSpacingUpDown.Anchor" ) ) );
			this._BarSpacingUpDown.AutoScroll = ( (bool)( resources.GetObject( "_BarSpacingUpDown.AutoScroll" ) ) );
			this._BarSpacingUpDown.AutoScrollMargin = ( (System.Drawing.Size)( resources.GetObject( "_BarSpacingUpDown.AutoScrollMargin" ) ) );
			this._BarSpacingUpDown.AutoScrollMinSize = ( (System.Drawing.Size)( resources.GetObject( "_BarSpacingUpDown.AutoScrollMinSize" ) ) );
			this._BarSpacingUpDown.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "_BarSpacingUpDown.BackgroundImage" ) ) );
			this._BarSpacingUpDown.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "_BarSpacingUpDown.Dock" ) ) );
			this._BarSpacingUpDown.Enabled = ( (bool)( resources.GetObject( "_BarSpacingUpDown.Enabled" ) ) );
			this._BarSpacingUpDown.Font = ( (System.Drawing.Font)( resources.GetObject( "_BarSpacingUpDown.Font" ) ) );
			this._BarSpacingUpDown.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "_BarSpacingUpDown.ImeMode" ) ) );
			this._BarSpacingUpDown.Location = ( (System.Drawing.Point)( resources.GetObject( "_BarSpacingUpDown.Location" ) ) );
			this._BarSpacingUpDown.Name = "_BarSpacingUpDown";
			this._BarSpacingUpDown.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "_BarSpacingUpDown.RightToLeft" ) ) );
			this._BarSpacingUpDown.Size = ( (System.Drawing.Size)( resources.GetObject( "_BarSpacingUpDown.Size" ) ) );
			this._BarSpacingUpDown.TabIndex = ( (int)( resources.GetObject( "_BarSpacingUpDown.TabIndex" ) ) );
			this._BarSpacingUpDown.Visible = ( (bool)( resources.GetObject( "_BarSpacingUpDown.Visible" ) ) );
			// 
			// _BarWidthUpDown
			// 
			this._BarWidthUpDown.AccessibleDescription = resources.GetString( "_BarWidthUpDown.AccessibleDescription" );
			this._BarWidthUpDown.AccessibleName = resources.GetString( "_BarWidthUpDown.AccessibleName" );
			this._BarWidthUpDown.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "_BarWidthUpDown.Anchor" ) ) );
			this._BarWidthUpDown.AutoScroll = ( (bool)( resources.GetObject( "_BarWidthUpDown.AutoScroll" ) ) );
			this._BarWidthUpDown.AutoScrollMargin = ( (System.Drawing.Size)( resources.GetObject( "_BarWidthUpDown.AutoScrollMargin" ) ) );
			this._BarWidthUpDown.AutoScrollMinSize = ( (System.Drawing.Size)( resources.GetObject( "_BarWidthUpDown.AutoScrollMinSize" ) ) );
			this._BarWidthUpDown.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "_BarWidthUpDown.BackgroundImage" ) ) );
			this._BarWidthUpDown.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "_BarWidthUpDown.Dock" ) ) );
			this._BarWidthUpDown.Enabled = ( (bool)( resources.GetObject( "_BarWidthUpDown.Enabled" ) ) );
			this._BarWidthUpDown.Font = ( (System.Drawing.Font)( resources.GetObject( "_BarWidthUpDown.Font" ) ) );
			this._BarWidthUpDown.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "_BarWidthUpDown.ImeMode" ) ) );
			this._BarWidthUpDown.Location = ( (System.Drawing.Point)( resources.GetObject( "_BarWidthUpDown.Location" ) ) );
			this._BarWidthUpDown.Name = "_BarWidthUpDown";
			this._BarWidthUpDown.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "_BarWidthUpDown.RightToLeft" ) ) );
			this._BarWidthUpDown.Size = ( (System.Drawing.Size)( resources.GetObject( "_BarWidthUpDown.Size" ) ) );
			this._BarWidthUpDown.TabIndex = ( (int)( resources.GetObject( "_BarWidthUpDown.TabIndex" ) ) );
			this._BarWidthUpDown.Visible = ( (bool)( resources.GetObject( "_BarWidthUpDown.Visible" ) ) );
			// 
			// _BarSizeCB
			// 
			this._BarSizeCB.AccessibleDescription = resources.GetString( "_BarSizeCB.AccessibleDescription" );
			this._BarSizeCB.AccessibleName = resources.GetString( "_BarSizeCB.AccessibleName" );
			this._BarSizeCB.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "_BarSizeCB.Anchor" ) ) );
			this._BarSizeCB.AutoScroll = ( (bool)( resources.GetObject( "_BarSizeCB.AutoScroll" ) ) );
			this._BarSizeCB.AutoScrollMargin = ( (System.Drawing.Size)( resources.GetObject( "_BarSizeCB.AutoScrollMargin" ) ) );
			this._BarSizeCB.AutoScrollMinSize = ( (System.Drawing.Size)( resources.GetObject( "_BarSizeCB.AutoScrollMinSize" ) ) );
			this._BarSizeCB.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "_BarSizeCB.BackgroundImage" ) ) );
			this._BarSizeCB.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "_BarSizeCB.Dock" ) ) );
			this._BarSizeCB.Enabled = ( (bool)( resources.GetObject( "_BarSizeCB.Enabled" ) ) );
			this._BarSizeCB.Font = ( (System.Drawing.Font)( resources.GetObject( "_BarSizeCB.Font" ) ) );
			this._BarSizeCB.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "_BarSizeCB.ImeMode" ) ) );
			this._BarSizeCB.Location = ( (System.Drawing.Point)( resources.GetObject( "_BarSizeCB.Location" ) ) );
			this._BarSizeCB.Name = "_BarSizeCB";
			this._BarSizeCB.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "_BarSizeCB.RightToLeft" ) ) );
			this._BarSizeCB.Size = ( (System.Drawing.Size)( resources.GetObject( "_BarSizeCB.Size" ) ) );
			this._BarSizeCB.TabIndex = ( (int)( resources.GetObject( "_BarSizeCB.TabIndex" ) ) );
			this._BarSizeCB.Text = resources.GetString( "_BarSizeCB.Text" );
			this._BarSizeCB.Visible = ( (bool)( resources.GetObject( "_BarSizeCB.Visible" ) ) );
			this._BarSizeCB.PropertyUpdated += new GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventHandler( this._BarSizeCB_PropertyUpdated );
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString( "label1.AccessibleDescription" );
			this.label1.AccessibleName = resources.GetString( "label1.AccessibleName" );
			this.label1.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "label1.Anchor" ) ) );
			this.label1.AutoSize = ( (bool)( resources.GetObject( "label1.AutoSize" ) ) );
			this.label1.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "label1.Dock" ) ) );
			this.label1.Enabled = ( (bool)( resources.GetObject( "label1.Enabled" ) ) );
			this.label1.Font = ( (System.Drawing.Font)( resources.GetObject( "label1.Font" ) ) );
			this.label1.Image = ( (System.Drawing.Image)( resources.GetObject( "label1.Image" ) ) );
			this.label1.ImageAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "label1.ImageAlign" ) ) );
			this.label1.ImageIndex = ( (int)( resources.GetObject( "label1.ImageIndex" ) ) );
			this.label1.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "label1.ImeMode" ) ) );
			this.label1.Location = ( (System.Drawing.Point)( resources.GetObject( "label1.Location" ) ) );
			this.label1.Name = "label1";
			this.label1.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "label1.RightToLeft" ) ) );
			this.label1.Size = ( (System.Drawing.Size)( resources.GetObject( "label1.Size" ) ) );
			this.label1.TabIndex = ( (int)( resources.GetObject( "label1.TabIndex" ) ) );
			this.label1.Text = resources.GetString( "label1.Text" );
			this.label1.TextAlign = ( (System.Drawing.ContentAlignment)( resources.GetObject( "label1.TextAlign" ) ) );
			this.label1.Visible = ( (bool)( resources.GetObject( "label1.Visible" ) ) );
			// 
			// _BarOrderLabel
			// 
			this._BarOrderLabel.AccessibleDescription = resources.GetString( "_BarOrderLabel.AccessibleDescription" );
			this._BarOrderLabel.AccessibleName = resources.GetString( "_BarOrderLabel.AccessibleName" );
			this._BarOrderLabel.Anchor = ( (System.Windows.Forms.AnchorStyles)( resources.GetObject( "_BarOrderLabel.Anchor" ) ) );
			this._BarOrderLabel.AutoScroll = ( (bool)( resources.GetObject( "_BarOrderLabel.AutoScroll" ) ) );
			this._BarOrderLabel.AutoScrollMargin = ( (System.Drawing.Size)( resources.GetObject( "_BarOrderLabel.AutoScrollMargin" ) ) );
			this._BarOrderLabel.AutoScrollMinSize = ( (System.Drawing.Size)( resources.GetObject( "_BarOrderLabel.AutoScrollMinSize" ) ) );
			this._BarOrderLabel.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "_BarOrderLabel.BackgroundImage" ) ) );
			this._BarOrderLabel.Dock = ( (System.Windows.Forms.DockStyle)( resources.GetObject( "_BarOrderLabel.Dock" ) ) );
			this._BarOrderLabel.Enabled = ( (bool)( resources.GetObject( "_BarOrderLabel.Enabled" ) ) );
			this._BarOrderLabel.Font = ( (System.Drawing.Font)( resources.GetObject( "_BarOrderLabel.Font" ) ) );
			this._BarOrderLabel.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "_BarOrderLabel.ImeMode" ) ) );
			this._BarOrderLabel.Location = ( (System.Drawing.Point)( resources.GetObject( "_BarOrderLabel.Location" ) ) );
			this._BarOrderLabel.Name = "_BarOrderLabel";
			this._BarOrderLabel.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "_BarOrderLabel.RightToLeft" ) ) );
			this._BarOrderLabel.Size = ( (System.Drawing.Size)( resources.GetObject( "_BarOrderLabel.Size" ) ) );
			this._BarOrderLabel.TabIndex = ( (int)( resources.GetObject( "_BarOrderLabel.TabIndex" ) ) );
			this._BarOrderLabel.TabStop = false;
			this._BarOrderLabel.Text = resources.GetString( "_BarOrderLabel.Text" );
			this._BarOrderLabel.Visible = ( (bool)( resources.GetObject( "_BarOrderLabel.Visible" ) ) );
			// 
			// BarLayoutPanel
			// 
			this.AccessibleDescription = resources.GetString( "$this.AccessibleDescription" );
			this.AccessibleName = resources.GetString( "$this.AccessibleName" );
			this.AutoScroll = ( (bool)( resources.GetObject( "$this.AutoScroll" ) ) );
			this.AutoScrollMargin = ( (System.Drawing.Size)( resources.GetObject( "$this.AutoScrollMargin" ) ) );
			this.AutoScrollMinSize = ( (System.Drawing.Size)( resources.GetObject( "$this.AutoScrollMinSize" ) ) );
			this.BackgroundImage = ( (System.Drawing.Image)( resources.GetObject( "$this.BackgroundImage" ) ) );
			this.Controls.Add( this._BarOrderLabel );
			this.Controls.Add( this._BarLayoutGARRETRAGraph );
			this.Controls.Add( this._2DCB );
			this.Controls.Add( this._BarShapeLabel );
			this.Controls.Add( this._BarShapeCB );
			this.Controls.Add( this._BarOrderCB );
			this.Controls.Add( this._BarOutlineColorLabel );
			this.Controls.Add( this._BarOutlineColorSelector );
			this.Controls.Add( this.label1 );
			this.Controls.Add( this._BarSizeCB );
			this.Controls.Add( this._BarWidthUpDown );
			this.Controls.Add( this._BarSpacingUpDown );
			this.Enabled = ( (bool)( resources.GetObject( "$this.Enabled" ) ) );
			this.Font = ( (System.Drawing.Font)( resources.GetObject( "$this.Font" ) ) );
			this.ImeMode = ( (System.Windows.Forms.ImeMode)( resources.GetObject( "$this.ImeMode" ) ) );
			this.Location = ( (System.Drawing.Point)( resources.GetObject( "$this.Location" ) ) );
			this.Name = "BarLayoutPanel";
			this.PageDescription = resources.GetString( "$this.PageDescription" );
			this.RightToLeft = ( (System.Windows.Forms.RightToLeft)( resources.GetObject( "$this.RightToLeft" ) ) );
			this.Size = ( (System.Drawing.Size)( resources.GetObject( "$this.Size" ) ) );
			this.Title = resources.GetString( "$this.Title" );
			this.VisibleChanged += new System.EventHandler( this.BarLayoutPage_VisibleChanged );
			this.ResumeLayout( false );

		}
		#endregion

		/// <summary>
		/// Each entry is cast to TaskStateObject, so a property stored under one of these keys with
		/// another type throws an InvalidCastException here.
		/// </summary>
		protected override void UpdateControlProperties()
		{
            PropertyCollection properties = this.Model.State.Properties;
			this._BarShapeCB.Property = (TaskStateObject)properties["PropBarShape"];
			this._BarOrderCB.Property = (TaskStateObject)properties["PropBarOrder"];
			this._BarOrderLabel.Property = (TaskStateObject)properties["PropBarOrderLabel"];
			this._2DCB.Property = (TaskStateObject)properties["PropBar2D"];
			this._BarSizeCB.Property = (TaskStateObject)properties["PropBarSize"];
			this._BarSpacingUpDown.Property = (TaskStateObject)properties["PropBarSpace"];
			this._BarWidthUpDown.Property = (TaskStateObject)properties["PropBarWidth"];
			this._BarOutlineColorLabel.Property = (TaskStateObject) properties["PropSpecifyOutlineColor"];
			this._BarOutlineColorSelector.Property = (TaskStateObject)properties["PropBarOutlineColor"];
		}


		#region Event Handlers
		
		protected void BarLayoutPage_VisibleChanged(object sender, System.EventArgs e)
		{
			// Only showing the panel refreshes the preview; hiding it does nothing.
			if ( this.Visible )
			{
				PropertyOptionList optType = this.Model.State.Properties["PropBarType"] as PropertyOptionList;
				// Only these seven horizontal bar types turn the preview horizontal; every other
				// type, including the 3DGROUP ones, is drawn vertical.
				if (optType.Value == optType.Options["SIMPLE_HORIZONTAL"] ||
					optType.Value == optType.Options["GROUPED_HORIZONTAL"] ||
					optType.Value == optType.Options["STACKED_HORIZONTAL"] ||
					optType.Value == optType.Options["GROUPSTACKED_HORIZONTAL"] ||
					optType.Value == optType.Options["COLORED_HORIZONTAL"] ||	
					optType.Value == optType.Options["GROUPEDCOLORED_HORIZONTAL"] ||
					optType.Value == optType.Options["GROUPEDGROUPED_HORIZONTAL"])
				{
					this._BarLayoutGARRETRAGraph.Orientation = BarChartExample.EOrientation.HORIZONTAL;
				}
				else
				{
					this._BarLayoutGARRETRAGraph.Orientation = BarChartExample.EOrientation.VERTICAL;
				}

				
				PropertyBool prop2D = this.Model.State.Properties["PropBar2D"] as PropertyBool;
				// These four 3DGROUP types force a 3D preview whatever PropBar2D holds; any other
				// type follows the 2D check box.
				if (optType.Value == optType.Options["3DGROUP_VERTICAL"] ||
					optType.Value == optType.Options["3DGROUP_COLOR_VERTICAL"] ||
					optType.Value == optType.Options["3DGROUP_STACK_VERTICAL"] ||
					optType.Value == optType.Options["3DGROUP_VERTICAL_GROUP"])
				{
					this._BarLayoutGARRETRAGraph.Is2D = false;
				}
				else
				{
					this._BarLayoutGARRETRAGraph.Is2D = prop2D.Value;
				}
				prop2D = this.Model.State.Properties["PropSpecifyOutlineColor"] as PropertyBool;
				// The outline color is pushed only when outline coloring is turned on; otherwise
				// the preview keeps its previous outline color.
				if(prop2D.Value) 
				{
					TaskStateObject barOutline = (TaskStateObject)this.Model.State.Properties["PropBarOutlineColor"];
					// The color is read through the selector's bound property and turned into the
					// name that SetOutlineColor expects.
					string colorName = GARRETRA.SharedUI.Controls.GARRETRAColorSelector.GetColorGARRETRAName(((PropertyColor) this._BarOutlineColorSelector.Property).Value);
					this._BarLayoutGARRETRAGraph.SetOutlineColor(colorName);
				}


				// These ten types draw with a single color or a texture, and all other types take
				// a named chart scheme through UpdateScheme.
				if (optType.Value == optType.Options["SIMPLE_VERTICAL"] ||
					optType.Value == optType.Options["SIMPLE_HORIZONTAL"] ||
					optType.Value == optType.Options["STACKED_VERTICAL"] ||	
					optType.Value == optType.Options["STACKED_HORIZONTAL"] ||
					optType.Value == optType.Options["GROUPSTACKED_VERTICAL"] ||
					    optType.Value == optType.Options["GROUPSTACKED_HORIZONTAL"] ||
					        optType.Value == optType.Options["GROUPED_HORIZONTAL"] ||
					            optType.Value == optType.Options["GROUPED_VERTICAL"] ||
					                optType.Value == optType.Options["3DGROUP_VERTICAL"] ||
        					          optType.Value == optType.Options["3DGROUP_STACK_VERTICAL"])
					
				{
                    PropertyBool propColor = this.Model.State.Properties["PropBarColorTexture"] as PropertyBool;

                    // When PropBarColorTexture is true, the preview uses a plain color: the scheme
                    // is null and the color is named from PropBarColor. When it is false, the
                    // preview uses the selected texture's qualified name, with "RED" as the color
                    // argument.
                    if (propColor.Value)
                    {
                        PropertyColor prop = this.Model.State.Properties["PropBarColor"] as PropertyColor;
                        string name = GARRETRA.SharedUI.Controls.GARRETRAColorSelector.GetColorGARRETRAName(prop.Value);
                        this._BarLayoutGARRETRAGraph.SetScheme((string)null, name);
                    }
                    else
                    {
		                string schemeName    = BarTextureUtility.GetSelectedTextureQualifiedName(this.Model);
                        this._BarLayoutGARRETRAGraph.SetScheme(schemeName, "RED");
                    }
				}
				else
				{
					this.UpdateScheme();
				}
				PropertyOptionList optType2 = this.Model.State.Properties["PropBarOrder"] as PropertyOptionList;
				// The first option means no sorting. A value that matches none of the three
				// branches leaves the preview's current sort order unchanged.
				if(optType2.Value == optType2.Options[0])
				{
					this._BarLayoutGARRETRAGraph.SortOrder = ChartExample.ESortOrder.NONE;
				}
				else if (optType2.Value == optType2.Options["DESCENDING"])
				{
					this._BarLayoutGARRETRAGraph.SortOrder = ChartExample.ESortOrder.DESCENDING;
				}
				else if (optType2.Value == optType2.Options["ASCENDING"])
				{
					this._BarLayoutGARRETRAGraph.SortOrder = ChartExample.ESortOrder.ASCENDING;
				}
				PropertyOptionList optType3 = this.Model.State.Properties["PropBarSize"] as PropertyOptionList;
				// SPACE updates only the spacing, and there is no WIDTH branch here, so the width
				// keeps its last preview value. AUTOMATIC restores the designer defaults of 25 and
				// 12.
				if(optType3.Value == optType3.Options["SPACE"])
				{
					this._BarLayoutGARRETRAGraph.BarSpace = Convert.ToInt32(((PropertyInt)this._BarSpacingUpDown.Property).Value);
				}
				else if(optType3.Value == optType3.Options["AUTOMATIC"])
				{
					this._BarLayoutGARRETRAGraph.BarWidth = 25;
					this._BarLayoutGARRETRAGraph.BarSpace = 12;
				}

				prop2D = this.Model.State.Properties["PropBar2D"] as PropertyBool;
				// Bar shapes apply only in 3D. For example, PropBar2D true with CYLINDER selected
				// still gives NORMAL bars. Note that this reads PropBar2D itself, not the 3DGROUP
				// override applied above.
				if(!prop2D.Value)
				{
					PropertyOptionList optType4 = this.Model.State.Properties["PropBarShape"] as PropertyOptionList;
					if(optType4.Value == optType4.Options["CYLINDER"])
					{
						this._BarLayoutGARRETRAGraph.BarType = BarChartExample.EBarType.CYLINDER;
					}
					else if(optType4.Value == optType4.Options["HEXAGON"])
					{
						this._BarLayoutGARRETRAGraph.BarType = BarChartExample.EBarType.HEXAGON;
					}
					else if(optType4.Value == optType4.Options["PRISM"])
					{
						this._BarLayoutGARRETRAGraph.BarType = BarChartExample.EBarType.PRISM;
					}
					else if (optType4.Value == optType4.Options["STAR"])
					{
						this._BarLayoutGARRETRAGraph.BarType = BarChartExample.EBarType.STAR;
					}
					else
					{
						this._BarLayoutGARRETRAGraph.BarType = BarChartExample.EBarType.NORMAL;
					}
				}
				else
				{
					this._BarLayoutGARRETRAGraph.BarType = BarChartExample.EBarType.NORMAL;
				}
			}
		}

	
		/// <summary>
		/// Copies the check box state straight to the preview without checking the bar type, so the
		/// 3DGROUP forcing is applied again only the next time the panel is shown.
		/// </summary>
		private void _2DCB_CheckedChanged(object sender, PropertyUpdatedEventArgs e)
		{
			PropertyBool prop2D = this.Model.State.Properties["PropBar2D"] as PropertyBool;
			this._BarLayoutGARRETRAGraph.Is2D = prop2D.Value;
		}
		/// <summary>
		/// Unlike the refresh on showing, this sets the shape even when the preview is 2D.
		/// </summary>
		private void _BarShapeCB_SelectedIndexChanged(object sender, PropertyUpdatedEventArgs e)
		{
			PropertyOptionList optType = this.Model.State.Properties["PropBarShape"] as PropertyOptionList;
			if(optType.Value == optType.Options["CYLINDER"])
			{
				this._BarLayoutGARRETRAGraph.BarType = BarChartExample.EBarType.CYLINDER;
			}
			else if(optType.Value == optType.Options["HEXAGON"])
			{
				this._BarLayoutGARRETRAGraph.BarType = BarChartExample.EBarType.HEXAGON;
			}
			else if(optType.Value == optType.Options["PRISM"])
			{
				this._BarLayoutGARRETRAGraph.BarType = BarChartExample.EBarType.PRISM;
			}
			else if (optType.Value == optType.Options["STAR"])
			{
				this._BarLayoutGARRETRAGraph.BarType = BarChartExample.EBarType.STAR;
			}
			else
			{
				this._BarLayoutGARRETRAGraph.BarType = BarChartExample.EBarType.NORMAL;
			}
		}
		/// <summary>
		/// Uses the same option-to-sort mapping as the refresh on showing; an unmatched value
		/// leaves the sort order as it was.
		/// </summary>
		private void _BarOrderCB_SelectedIndexChanged(object sender, PropertyUpdatedEventArgs e)
		{                
			PropertyOptionList optType = this.Model.State.Properties["PropBarOrder"] as PropertyOptionList;
			if(optType.Value == optType.Options[0])
			{
				this._BarLayoutGARRETRAGraph.SortOrder = ChartExample.ESortOrder.NONE;
			}
			else if (optType.Value == optType.Options["DESCENDING"])
			{
				this._BarLayoutGARRETRAGraph.SortOrder = ChartExample.ESortOrder.DESCENDING;
			}
			else if(optType.Value == optType.Options["ASCENDING"])
			{
				this._BarLayoutGARRETRAGraph.SortOrder = ChartExample.ESortOrder.ASCENDING;
			}
		}
		private void _BarOutlineColor_Selected(object sender, PropertyUpdatedEventArgs e)
		{
			// Reads the color from the model, not from the event arguments, so the preview matches
			// whatever the bound property holds after the update.
			PropertyColor prop = this.Model.State.Properties["PropBarOutlineColor"] as PropertyColor;
			string name = GARRETRA.SharedUI.Controls.GARRETRAColorSelector.GetColorGARRETRAName(prop.Value);
				this._BarLayoutGARRETRAGraph.SetOutlineColor(name);
		}

		/// <summary>
		/// IdentifyScheme is inherited and maps the PropBarScheme option to a chart scheme; the
		/// model is passed along with it to SetScheme.
		/// </summary>
		private void UpdateScheme()
		{
			EChartScheme scheme = IdentifyScheme("PropBarScheme");
			this._BarLayoutGARRETRAGraph.SetScheme(scheme, this.Model);
		}
		private void _BarWidthUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			// Convert.ToInt32 turns the bound integer property's value into the pixel width the
			// preview uses.
			this._BarLayoutGARRETRAGraph.BarWidth = Convert.ToInt32(((PropertyInt) this._BarWidthUpDown.Property).Value);

		}

		private void _BarSpacingUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			this._BarLayoutGARRETRAGraph.BarSpace = Convert.ToInt32(((PropertyInt)this._BarSpacingUpDown.Property).Value);
		}
		#endregion

		private void _BarSizeCB_PropertyUpdated(object sender, PropertyUpdatedEventArgs e)
		{
			// A missing or non-option property, or an unset value, is skipped. A value that
			// matches none of the three options also leaves the preview alone.
			PropertyOptionList prop = this.Model.State.Properties["PropBarSize"] as PropertyOptionList;
			if (prop != null && prop.Value != null )
			{
				// WIDTH and SPACE each apply only their own up-down value, leaving the other
				// dimension as it was. For example, choosing SPACE after AUTOMATIC keeps the width
				// at 25.
				if (prop.Value == prop.Options["WIDTH"] )
				{
					this._BarLayoutGARRETRAGraph.BarWidth = Convert.ToInt32(((PropertyInt) this._BarWidthUpDown.Property).Value);
				}
				else if (prop.Value == prop.Options["SPACE"] )
				{
					this._BarLayoutGARRETRAGraph.BarSpace = Convert.ToInt32(((PropertyInt)this._BarSpacingUpDown.Property).Value);
				}
				else if(prop.Value == prop.Options["AUTOMATIC"])
				{
					this._BarLayoutGARRETRAGraph.BarWidth = 25;
					this._BarLayoutGARRETRAGraph.BarSpace = 12;
				}
			}
		}

		private void _BarOutlineColorLabel_PropertyUpdated(object sender, GARRETRA.EG.Tasks.TaskSDK.SmartControls.PropertyUpdatedEventArgs e)
		{
			// Only the visibility flag changes here; the color that will show comes from the last
			// outline selection or the refresh on showing.
			PropertyBool prop = this.Model.State.Properties["PropSpecifyOutlineColor"] as PropertyBool;
			this._BarLayoutGARRETRAGraph.OutlineColorVisibility = prop.Value;
		}
	}
}
