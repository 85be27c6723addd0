/*
 * Presents a wizard page for row, column and page totals, binding its editing controls to named
 * entries of the task state and showing a preview image of the table. The constructor builds the
 * controls, then subscribes to the model's static preview event. OnModelChanged connects each
 * control to its state entry once a model is attached. Dispose drops the event subscription before
 * releasing designer components.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;


namespace GARRETRA.EG.Tasks.SummaryTables
{
	public class SpecifyTotalsPage : TaskWizardPage
	{
		private GARRETRAComboBox _Columns;
		private GARRETRAComboBox _Rows;
		private GARRETRAComboBox _Pages;
		private GARRETRALabel _ColumnsLabel;
		private GARRETRALabel _RowsLabel;
		private GARRETRALabel _PagesLabel;
		private GARRETRAStringEdit _Totals;
		private GARRETRALabel _TotalsLabel;
		private GARRETRARadioButtonGroup _Placement;
		private Panel _PreviewPanel;
		private PictureBox _PreviewBitmap;
		private Label label1;
		/// <summary>
		/// Stays null unless the designer registers components, so Dispose checks for null before
		/// disposing it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public SpecifyTotalsPage()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			// PreviewEvent is static on SummaryTablesModel, so the handler subscribes once per
			// page instance and is removed in Dispose so the event does not keep this page reachable.
			SummaryTablesModel.PreviewEvent+=new SummaryTablesModel.PreviewEventHandler(this.SummaryTablesModel_PreviewEvent);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// A new delegate instance still removes the handler, because delegates compare
				// equal when their target and method match.
				SummaryTablesModel.PreviewEvent-=new SummaryTablesModel.PreviewEventHandler(this.SummaryTablesModel_PreviewEvent);
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SpecifyTotalsPage));
			this._Columns = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this._Rows = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this._Pages = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this._ColumnsLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._RowsLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._PagesLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._Totals = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAStringEdit();
			this._TotalsLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._Placement = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARadioButtonGroup();
			this._PreviewPanel = new System.Windows.Forms.Panel();
			this._PreviewBitmap = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this._PreviewPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _Columns
			// 
			this._Columns.AccessibleDescription = resources.GetString("_Columns.AccessibleDescription");
			this._Columns.AccessibleName = resources.GetString("_Columns.AccessibleName");
			this._Columns.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_Columns.Anchor")));
			this._Columns.AutoScroll = ((bool)(resources.GetObject("_Columns.AutoScroll")));
			this._Columns.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_Columns.AutoScrollMargin")));
			this._Columns.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_Columns.AutoScrollMinSize")));
			this._Columns.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_Columns.BackgroundImage")));
			this._Columns.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_Columns.Dock")));
			this._Columns.Enabled = ((bool)(resources.GetObject("_Columns.Enabled")));
			this._Columns.Font = ((System.Drawing.Font)(resources.GetObject("_Columns.Font")));
			this._Columns.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_Columns.ImeMode")));
			this._Columns.Location = ((System.Drawing.Point)(resources.GetObject("_Columns.Location")));
			this._Columns.Name = "_Columns";
			this._Columns.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_Columns.RightToLeft")));
			this._Columns.Size = ((System.Drawing.Size)(resources.GetObject("_Columns.Size")));
			this._Columns.TabIndex = ((int)(resources.GetObject("_Columns.TabIndex")));
			this._Columns.Text = resources.GetString("_Columns.Text");
			this._Columns.Visible = ((bool)(resources.GetObject("_Columns.Visible")));
			// 
			// _Rows
			// 
			this._Rows.AccessibleDescription = resources.GetString("_Rows.AccessibleDescription");
			this._Rows.AccessibleName = resources.GetString("_Rows.AccessibleName");
			this._Rows.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_Rows.Anchor")));
			this._Rows.AutoScroll = ((bool)(resources.GetObject("_Rows.AutoScroll")));
			this._Rows.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_Rows.AutoScrollMargin")));
			this._Rows.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_Rows.AutoScrollMinSize")));
			this._Rows.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_Rows.BackgroundImage")));
			this._Rows.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_Rows.Dock")));
			this._Rows.Enabled = ((bool)(resources.GetObject("_Rows.Enabled")));
			this._Rows.Font = ((System.Drawing.Font)(resources.GetObject("_Rows.Font")));
			this._Rows.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_Rows.ImeMode")));
			this._Rows.Location = ((System.Drawing.Point)(resources.GetObject("_Rows.Location")));
			this._Rows.Name = "_Rows";
			this._Rows.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_Rows.RightToLeft")));
			this._Rows.Size = ((System.Drawing.Size)(resources.GetObject("_Rows.Size")));
			this._Rows.TabIndex = ((int)(resources.GetObject("_Rows.TabIndex")));
			this._Rows.Text = resources.GetString("_Rows.Text");
			this._Rows.Visible = ((bool)(resources.GetObject("_Rows.Visible")));
			// 
			// _Pages
			// 
			this._Pages.AccessibleDescription = resources.GetString("_Pages.AccessibleDescription");
			this._Pages.AccessibleName = resources.GetString("_Pages.AccessibleName");
			this._Pages.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_Pages.Anchor")));
			this._Pages.AutoScroll = ((bool)(resources.GetObject("_Pages.AutoScroll")));
			this._Pages.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_Pages.AutoScrollMargin")));
			this._Pages.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_Pages.AutoScrollMinSize")));
			this._Pages.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_Pages.BackgroundImage")));
			this._Pages.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_Pages.Dock")));
			this._Pages.Enabled = ((bool)(resources.GetObject("_Pages.Enabled")));
			this._Pages.Font = ((System.Drawing.Font)(resources.GetObject("_Pages.Font")));
			this._Pages.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_Pages.ImeMode")));
			this._Pages.Location = ((System.Drawing.Point)(resources.GetObject("_Pages.Location")));
			this._Pages.Name = "_Pages";
			this._Pages.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_Pages.RightToLeft")));
			this._Pages.Size = ((System.Drawing.Size)(resources.GetObject("_Pages.Size")));
			this._Pages.TabIndex = ((int)(resources.GetObject("_Pages.TabIndex")));
			this._Pages.Text = resources.GetString("_Pages.Text");
			this._Pages.Visible = ((bool)(resources.GetObject("_Pages.Visible")));
			// 
			// _ColumnsLabel
			// 
			this._ColumnsLabel.AccessibleDescription = resources.GetString("_ColumnsLabel.AccessibleDescription");
			this._ColumnsLabel.AccessibleName = resources.GetString("_ColumnsLabel.AccessibleName");
			this._ColumnsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_ColumnsLabel.Anchor")));
			this._ColumnsLabel.AutoScroll = ((bool)(resources.GetObject("_ColumnsLabel.AutoScroll")));
			this._ColumnsLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_ColumnsLabel.AutoScrollMargin")));
			this._ColumnsLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_ColumnsLabel.AutoScrollMinSize")));
			this._ColumnsLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_ColumnsLabel.BackgroundImage")));
			this._ColumnsLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_ColumnsLabel.Dock")));
			this._ColumnsLabel.Enabled = ((bool)(resources.GetObject("_ColumnsLabel.Enabled")));
			this._ColumnsLabel.Font = ((System.Drawing.Font)(resources.GetObject("_ColumnsLabel.Font")));
			this._ColumnsLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_ColumnsLabel.ImeMode")));
			this._ColumnsLabel.Location = ((System.Drawing.Point)(resources.GetObject("_ColumnsLabel.Location")));
			this._ColumnsLabel.Name = "_ColumnsLabel";
			this._ColumnsLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_ColumnsLabel.RightToLeft")));
			this._ColumnsLabel.Size = ((System.Drawing.Size)(resources.GetObject("_ColumnsLabel.Size")));
			this._ColumnsLabel.TabIndex = ((int)(resources.GetObject("_ColumnsLabel.TabIndex")));
			this._ColumnsLabel.TabStop = false;
			this._ColumnsLabel.Text = resources.GetString("_ColumnsLabel.Text");
			this._ColumnsLabel.Visible = ((bool)(resources.GetObject("_ColumnsLabel.Visible")));
			// 
			// _RowsLabel
			// 
			this._RowsLabel.AccessibleDescription = resources.GetString("_RowsLabel.AccessibleDescription");
			this._RowsLabel.AccessibleName = resources.GetString("_RowsLabel.AccessibleName");
			this._RowsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_RowsLabel.Anchor")));
			this._RowsLabel.AutoScroll = ((bool)(resources.GetObject("_RowsLabel.AutoScroll")));
			this._RowsLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_RowsLabel.AutoScrollMargin")));
			this._RowsLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_RowsLabel.AutoScrollMinSize")));
			this._RowsLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_RowsLabel.BackgroundImage")));
			this._RowsLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_RowsLabel.Dock")));
			this._RowsLabel.Enabled = ((bool)(resources.GetObject("_RowsLabel.Enabled")));
			this._RowsLabel.Font = ((System.Drawing.Font)(resources.GetObject("_RowsLabel.Font")));
			this._RowsLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_RowsLabel.ImeMode")));
			this._RowsLabel.Location = ((System.Drawing.Point)(resources.GetObject("_RowsLabel.Location")));
			this._RowsLabel.Name = "_RowsLabel";
			this._RowsLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_RowsLabel.RightToLeft")));
			this._RowsLabel.Size = ((System.Drawing.Size)(resources.GetObject("_RowsLabel.Size")));
			this._RowsLabel.TabIndex = ((int)(resources.GetObject("_RowsLabel.TabIndex")));
			this._RowsLabel.TabStop = false;
			this._RowsLabel.Text = resources.GetString("_RowsLabel.Text");
			this._RowsLabel.Visible = ((bool)(resources.GetObject("_RowsLabel.Visible")));
			// 
			// _PagesLabel
			// 
			this._PagesLabel.AccessibleDescription = resources.GetString("_PagesLabel.AccessibleDescription");
			this._PagesLabel.AccessibleName = resources.GetString("_PagesLabel.AccessibleName");
			this._PagesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_PagesLabel.Anchor")));
			this._PagesLabel.AutoScroll = ((bool)(resources.GetObject("_PagesLabel.AutoScroll")));
			this._PagesLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_PagesLabel.AutoScrollMargin")));
			this._PagesLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_PagesLabel.AutoScrollMinSize")));
			this._PagesLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_PagesLabel.BackgroundImage")));
			this._PagesLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_PagesLabel.Dock")));
			this._PagesLabel.Enabled = ((bool)(resources.GetObject("_PagesLabel.Enabled")));
			this._PagesLabel.Font = ((System.Drawing.Font)(resources.GetObject("_PagesLabel.Font")));
			this._PagesLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_PagesLabel.ImeMode")));
			this._PagesLabel.Location = ((System.Drawing.Point)(resources.GetObject("_PagesLabel.Location")));
			this._PagesLabel.Name = "_PagesLabel";
			this._PagesLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_PagesLabel.RightToLeft")));
			this._PagesLabel.Size = ((System.Drawing.Size)(resources.GetObject("_PagesLabel.Size")));
			this._PagesLabel.TabIndex = ((int)(resources.GetObject("_PagesLabel.TabIndex")));
			this._PagesLabel.TabStop = false;
			this._PagesLabel.Text = resources.GetString("_PagesLabel.Text");
			this._PagesLabel.Visible = ((bool)(resources.GetObject("_PagesLabel.Visible")));
			// 
			// _Totals
			// 
			this._Totals.AccessibleDescription = resources.GetString("_Totals.AccessibleDescription");
			this._Totals.AccessibleName = resources.GetString("_Totals.AccessibleName");
			this._Totals.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_Totals.Anchor")));
			this._Totals.AutoScroll = ((bool)(resources.GetObject("_Totals.AutoScroll")));
			this._Totals.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_Totals.AutoScrollMargin")));
			this._Totals.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_Totals.AutoScrollMinSize")));
			this._Totals.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_Totals.BackgroundImage")));
			this._Totals.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_Totals.Dock")));
			this._Totals.Enabled = ((bool)(resources.GetObject("_Totals.Enabled")));
			this._Totals.Font = ((System.Drawing.Font)(resources.GetObject("_Totals.Font")));
			this._Totals.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_Totals.ImeMode")));
			this._Totals.Location = ((System.Drawing.Point)(resources.GetObject("_Totals.Location")));
			this._Totals.Name = "_Totals";
			this._Totals.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_Totals.RightToLeft")));
			this._Totals.Size = ((System.Drawing.Size)(resources.GetObject("_Totals.Size")));
			this._Totals.TabIndex = ((int)(resources.GetObject("_Totals.TabIndex")));
			this._Totals.Visible = ((bool)(resources.GetObject("_Totals.Visible")));
			// 
			// _TotalsLabel
			// 
			this._TotalsLabel.AccessibleDescription = resources.GetString("_TotalsLabel.AccessibleDescription");
			this._TotalsLabel.AccessibleName = resources.GetString("_TotalsLabel.AccessibleName");
			this._TotalsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_TotalsLabel.Anchor")));
			this._TotalsLabel.AutoScroll = ((bool)(resources.GetObject("_TotalsLabel.AutoScroll")));
			this._TotalsLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_TotalsLabel.AutoScrollMargin")));
			this._TotalsLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_TotalsLabel.AutoScrollMinSize")));
			this._TotalsLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_TotalsLabel.BackgroundImage")));
			this._TotalsLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_TotalsLabel.Dock")));
			this._TotalsLabel.Enabled = ((bool)(resources.GetObject("_TotalsLabel.Enabled")));
			this._TotalsLabel.Font = ((System.Drawing.Font)(resources.GetObject("_TotalsLabel.Font")));
			this._TotalsLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_TotalsLabel.ImeMode")));
			this._TotalsLabel.Location = ((System.Drawing.Point)(resources.GetObject("_TotalsLabel.Location")));
			this._TotalsLabel.Name = "_TotalsLabel";
			this._TotalsLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_TotalsLabel.RightToLeft")));
			this._TotalsLabel.Size = ((System.Drawing.Size)(resources.GetObject("_TotalsLabel.Size")));
			this._TotalsLabel.TabIndex = ((int)(resources.GetObject("_TotalsLabel.TabIndex")));
			this._TotalsLabel.TabStop = false;
			this._TotalsLabel.Text = resources.GetString("_TotalsLabel.Text");
			this._TotalsLabel.Visible = ((bool)(resources.GetObject("_TotalsLabel.Visible")));
			// 
			// _Placement
			// 
			this._Placement.AccessibleDescription = resources.GetString("_Placement.AccessibleDescription");
			this._Placement.AccessibleName = resources.GetString("_Placement.AccessibleName");
			this._Placement.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_Placement.Anchor")));
			this._Placement.AutoEnableDisable = false;
			this._Placement.AutoScroll = ((bool)(resources.GetObject("_Placement.AutoScroll")));
			this._Placement.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_Placement.AutoScrollMargin")));
			this._Placement.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_Placement.AutoScrollMinSize")));
			this._Placement.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_Placement.BackgroundImage")));
			this._Placement.Checked = true;
			this._Placement.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_Placement.Dock")));
			this._Placement.Enabled = ((bool)(resources.GetObject("_Placement.Enabled")));
			this._Placement.Font = ((System.Drawing.Font)(resources.GetObject("_Placement.Font")));
			this._Placement.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_Placement.ImeMode")));
			this._Placement.Location = ((System.Drawing.Point)(resources.GetObject("_Placement.Location")));
			this._Placement.Name = "_Placement";
			this._Placement.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_Placement.RightToLeft")));
			this._Placement.ShowBorder = false;
			this._Placement.ShowImages = true;
			this._Placement.Size = ((System.Drawing.Size)(resources.GetObject("_Placement.Size")));
			this._Placement.SubLabel = resources.GetString("_Placement.SubLabel");
			this._Placement.TabIndex = ((int)(resources.GetObject("_Placement.TabIndex")));
			this._Placement.Text = resources.GetString("_Placement.Text");
			this._Placement.ThemesEnabled = true;
			this._Placement.Visible = ((bool)(resources.GetObject("_Placement.Visible")));
			// 
			// _PreviewPanel
			// 
			this._PreviewPanel.AccessibleDescription = resources.GetString("_PreviewPanel.AccessibleDescription");
			this._PreviewPanel.AccessibleName = resources.GetString("_PreviewPanel.AccessibleName");
			this._PreviewPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_PreviewPanel.Anchor")));
			this._PreviewPanel.AutoScroll = ((bool)(resources.GetObject("_PreviewPanel.AutoScroll")));
			this._PreviewPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_PreviewPanel.AutoScrollMargin")));
			this._PreviewPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_PreviewPanel.AutoScrollMinSize")));
			this._PreviewPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_PreviewPanel.BackgroundImage")));
			this._PreviewPanel.Controls.Add(this._PreviewBitmap);
			this._PreviewPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_PreviewPanel.Dock")));
			this._PreviewPanel.Enabled = ((bool)(resources.GetObject("_PreviewPanel.Enabled")));
			this._PreviewPanel.Font = ((System.Drawing.Font)(resources.GetObject("_PreviewPanel.Font")));
			this._PreviewPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_PreviewPanel.ImeMode")));
			this._PreviewPanel.Location = ((System.Drawing.Point)(resources.GetObject("_PreviewPanel.Location")));
			this._PreviewPanel.Name = "_PreviewPanel";
			this._PreviewPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_PreviewPanel.RightToLeft")));
			this._PreviewPanel.Size = ((System.Drawing.Size)(resources.GetObject("_PreviewPanel.Size")));
			this._PreviewPanel.TabIndex = ((int)(resources.GetObject("_PreviewPanel.TabIndex")));
			this._PreviewPanel.Text = resources.GetString("_PreviewPanel.Text");
			this._PreviewPanel.Visible = ((bool)(resources.GetObject("_PreviewPanel.Visible")));
			// 
			// _PreviewBitmap
			// 
			this._PreviewBitmap.AccessibleDescription = resources.GetString("_PreviewBitmap.AccessibleDescription");
			this._PreviewBitmap.AccessibleName = resources.GetString("_PreviewBitmap.AccessibleName");
			this._PreviewBitmap.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_PreviewBitmap.Anchor")));
			this._PreviewBitmap.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_PreviewBitmap.BackgroundImage")));
			this._PreviewBitmap.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_PreviewBitmap.Dock")));
			this._PreviewBitmap.Enabled = ((bool)(resources.GetObject("_PreviewBitmap.Enabled")));
			this._PreviewBitmap.Font = ((System.Drawing.Font)(resources.GetObject("_PreviewBitmap.Font")));
			this._PreviewBitmap.Image = ((System.Drawing.Image)(resources.GetObject("_PreviewBitmap.Image")));
			this._PreviewBitmap.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_PreviewBitmap.ImeMode")));
			this._PreviewBitmap.Location = ((System.Drawing.Point)(resources.GetObject("_PreviewBitmap.Location")));
			this._PreviewBitmap.Name = "_PreviewBitmap";
			this._PreviewBitmap.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_PreviewBitmap.RightToLeft")));
			this._PreviewBitmap.Size = ((System.Drawing.Size)(resources.GetObject("_PreviewBitmap.Size")));
			this._PreviewBitmap.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("_PreviewBitmap.SizeMode")));
			this._PreviewBitmap.TabIndex = ((int)(resources.GetObject("_PreviewBitmap.TabIndex")));
			this._PreviewBitmap.TabStop = false;
			this._PreviewBitmap.Text = resources.GetString("_PreviewBitmap.Text");
			this._PreviewBitmap.Visible = ((bool)(resources.GetObject("_PreviewBitmap.Visible")));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// SpecifyTotalsPage
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.label1);
			this.Controls.Add(this._PreviewPanel);
			this.Controls.Add(this._Placement);
			this.Controls.Add(this._TotalsLabel);
			this.Controls.Add(this._Totals);
			this.Controls.Add(this._PagesLabel);
			this.Controls.Add(this._RowsLabel);
			this.Controls.Add(this._ColumnsLabel);
			this.Controls.Add(this._Pages);
			this.Controls.Add(this._Rows);
			this.Controls.Add(this._Columns);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SpecifyTotalsPage";
			this.PageDescription = resources.GetString("$this.PageDescription");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this._PreviewPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		protected override void OnModelChanged(EventArgs e)
		{
			base.OnModelChanged(e);

			// When the model is cleared, this block is skipped, so the controls keep their
			// bindings to the previous state.
			if (Model != null)
			{
				// Each control is bound to the state entry under its key; the cast throws
				// InvalidCastException if that entry is not a TaskStateObject.
				_Columns.Property = (TaskStateObject)Model.State.Properties["PropColumnsTotals"];
				_Rows.Property = (TaskStateObject)Model.State.Properties["PropRowTotals"];
				_Pages.Property = (TaskStateObject)Model.State.Properties["PropPageTotals"];
				_ColumnsLabel.Property = (TaskStateObject)Model.State.Properties["PropColumnsTotalsLabel"];
				_RowsLabel.Property = (TaskStateObject)Model.State.Properties["PropRowTotalsLabel"];
				_PagesLabel.Property = (TaskStateObject)Model.State.Properties["PropPageTotalsLabel"];
				_Totals.Property = (TaskStateObject)Model.State.Properties["PropTotalLabels"];
				_TotalsLabel.Property = (TaskStateObject)Model.State.Properties["PropTotalLabelsLabel"];
				_Placement.Property = (TaskStateObject)Model.State.Properties["PropLabelPlacement"];
			}
		}

		
		
		private void SummaryTablesModel_PreviewEvent(object sender, PreviewChangedEventArgs pv)
		{
			// Since the event is static, a preview raised by any model instance replaces the image
			// on every live page.
			_PreviewBitmap.Image=pv.Preview;
		}

	}
}
