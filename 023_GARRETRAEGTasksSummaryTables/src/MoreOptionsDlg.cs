/*
 * Builds a task panel with three group boxes (columns, rows, page), each holding an arrangement
 * radio-button group and a hide-headers check box, taking text, layout and tab order from the
 * class's resources. When the model changes, each of the six controls is bound to a named property
 * of the model's state.
 */
#pragma warning disable 1591

namespace GARRETRA.EG.Tasks.SummaryTables
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;
    using System.Resources;

    using GARRETRA.SharedUI;
    using GARRETRA.SharedUI.Controls;
    using GARRETRA.EG.Tasks.TaskSDK;
    using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

    
    public class MoreOptionsDlg : GARRETRA.EG.Tasks.TaskSDK.TaskPanel
	{       
		private GARRETRAPlainGroupBox _ColumnsGroupBox; 
		private GARRETRARadioButtonGroup _ColumnArrangement; 
		private GARRETRACheckBox _HideColumnHeaders;
		private GARRETRAPlainGroupBox _RowsGroupBox; 
		private GARRETRAPlainGroupBox _PageGroupBox; 
		private GARRETRARadioButtonGroup _RowArrangement; 
		/// <summary>
		/// Nothing in this class assigns components, so Dispose only releases it if other code sets
		/// it.
		/// </summary>
		private System.ComponentModel.IContainer components = null; 		private GARRETRACheckBox _HideRowHeaders;
		private GARRETRARadioButtonGroup _PageArrangement; 
		private GARRETRACheckBox _HidePageHeaders;
 		public MoreOptionsDlg()
		{   
			InitializeComponent();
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
		/// Layout is suspended on each group box and on the panel before any properties are set,
		/// and resumed at the end, so resource-driven sizes and positions are applied in one pass.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof(MoreOptionsDlg));
			this._ColumnsGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this._ColumnArrangement = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARadioButtonGroup();
			this._HideColumnHeaders = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this._RowsGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this._RowArrangement = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARadioButtonGroup();
			this._HideRowHeaders = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this._PageGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this._PageArrangement = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARadioButtonGroup();
			this._HidePageHeaders = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this._ColumnsGroupBox.SuspendLayout();
			this._RowsGroupBox.SuspendLayout();
			this._PageGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// _ColumnsGroupBox
			// 
			this._ColumnsGroupBox.AccessibleDescription = resources.GetString("_ColumnsGroupBox.AccessibleDescription");
			this._ColumnsGroupBox.AccessibleName = resources.GetString("_ColumnsGroupBox.AccessibleName");
			this._ColumnsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_ColumnsGroupBox.Anchor")));
			this._ColumnsGroupBox.AutoEnableDisable = false;
			this._ColumnsGroupBox.AutoScroll = ((bool)(resources.GetObject("_ColumnsGroupBox.AutoScroll")));
			this._ColumnsGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_ColumnsGroupBox.AutoScrollMargin")));
			this._ColumnsGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_ColumnsGroupBox.AutoScrollMinSize")));
			this._ColumnsGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_ColumnsGroupBox.BackgroundImage")));
			this._ColumnsGroupBox.Checked = true;
			this._ColumnsGroupBox.Controls.Add(this._ColumnArrangement);
			this._ColumnsGroupBox.Controls.Add(this._HideColumnHeaders);
			this._ColumnsGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_ColumnsGroupBox.Dock")));
			this._ColumnsGroupBox.Enabled = ((bool)(resources.GetObject("_ColumnsGroupBox.Enabled")));
			this._ColumnsGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("_ColumnsGroupBox.Font")));
			this._ColumnsGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_ColumnsGroupBox.ImeMode")));
			this._ColumnsGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("_ColumnsGroupBox.Location")));
			this._ColumnsGroupBox.Name = "_ColumnsGroupBox";
			this._ColumnsGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_ColumnsGroupBox.RightToLeft")));
			this._ColumnsGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("_ColumnsGroupBox.Size")));
			this._ColumnsGroupBox.SubLabel = resources.GetString("_ColumnsGroupBox.SubLabel");
			this._ColumnsGroupBox.TabIndex = ((int)(resources.GetObject("_ColumnsGroupBox.TabIndex")));
			this._ColumnsGroupBox.Text = resources.GetString("_ColumnsGroupBox.Text");
			this._ColumnsGroupBox.ThemesEnabled = true;
			this._ColumnsGroupBox.Visible = ((bool)(resources.GetObject("_ColumnsGroupBox.Visible")));
			// 
			// _ColumnArrangement
			// 
			this._ColumnArrangement.AccessibleDescription = resources.GetString("_ColumnArrangement.AccessibleDescription");
			this._ColumnArrangement.AccessibleName = resources.GetString("_ColumnArrangement.AccessibleName");
			this._ColumnArrangement.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_ColumnArrangement.Anchor")));
			this._ColumnArrangement.AutoEnableDisable = false;
			this._ColumnArrangement.AutoScroll = ((bool)(resources.GetObject("_ColumnArrangement.AutoScroll")));
			this._ColumnArrangement.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_ColumnArrangement.AutoScrollMargin")));
			this._ColumnArrangement.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_ColumnArrangement.AutoScrollMinSize")));
			this._ColumnArrangement.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_ColumnArrangement.BackgroundImage")));
			this._ColumnArrangement.Checked = true;
			this._ColumnArrangement.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_ColumnArrangement.Dock")));
			this._ColumnArrangement.Enabled = ((bool)(resources.GetObject("_ColumnArrangement.Enabled")));
			this._ColumnArrangement.Font = ((System.Drawing.Font)(resources.GetObject("_ColumnArrangement.Font")));
			this._ColumnArrangement.ImageSizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this._ColumnArrangement.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_ColumnArrangement.ImeMode")));
			this._ColumnArrangement.Location = ((System.Drawing.Point)(resources.GetObject("_ColumnArrangement.Location")));
			this._ColumnArrangement.Name = "_ColumnArrangement";
			this._ColumnArrangement.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_ColumnArrangement.RightToLeft")));
			this._ColumnArrangement.ShowBorder = false;
			this._ColumnArrangement.ShowImages = true;
			this._ColumnArrangement.Size = ((System.Drawing.Size)(resources.GetObject("_ColumnArrangement.Size")));
			this._ColumnArrangement.SubLabel = resources.GetString("_ColumnArrangement.SubLabel");
			this._ColumnArrangement.TabIndex = ((int)(resources.GetObject("_ColumnArrangement.TabIndex")));
			this._ColumnArrangement.Text = resources.GetString("_ColumnArrangement.Text");
			this._ColumnArrangement.ThemesEnabled = true;
			this._ColumnArrangement.Visible = ((bool)(resources.GetObject("_ColumnArrangement.Visible")));
			// 
			// _HideColumnHeaders
			// 
			this._HideColumnHeaders.AccessibleDescription = resources.GetString("_HideColumnHeaders.AccessibleDescription");
			this._HideColumnHeaders.AccessibleName = resources.GetString("_HideColumnHeaders.AccessibleName");
			this._HideColumnHeaders.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_HideColumnHeaders.Anchor")));
			this._HideColumnHeaders.AutoScroll = ((bool)(resources.GetObject("_HideColumnHeaders.AutoScroll")));
			this._HideColumnHeaders.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_HideColumnHeaders.AutoScrollMargin")));
			this._HideColumnHeaders.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_HideColumnHeaders.AutoScrollMinSize")));
			this._HideColumnHeaders.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_HideColumnHeaders.BackgroundImage")));
			this._HideColumnHeaders.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_HideColumnHeaders.Dock")));
			this._HideColumnHeaders.Enabled = ((bool)(resources.GetObject("_HideColumnHeaders.Enabled")));
			this._HideColumnHeaders.Font = ((System.Drawing.Font)(resources.GetObject("_HideColumnHeaders.Font")));
			this._HideColumnHeaders.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_HideColumnHeaders.ImeMode")));
			this._HideColumnHeaders.Location = ((System.Drawing.Point)(resources.GetObject("_HideColumnHeaders.Location")));
			this._HideColumnHeaders.Name = "_HideColumnHeaders";
			this._HideColumnHeaders.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_HideColumnHeaders.RightToLeft")));
			this._HideColumnHeaders.Size = ((System.Drawing.Size)(resources.GetObject("_HideColumnHeaders.Size")));
			this._HideColumnHeaders.TabIndex = ((int)(resources.GetObject("_HideColumnHeaders.TabIndex")));
			this._HideColumnHeaders.Text = resources.GetString("_HideColumnHeaders.Text");
			this._HideColumnHeaders.Visible = ((bool)(resources.GetObject("_HideColumnHeaders.Visible")));
			// 
			// _RowsGroupBox
			// 
			this._RowsGroupBox.AccessibleDescription = resources.GetString("_RowsGroupBox.AccessibleDescription");
			this._RowsGroupBox.AccessibleName = resources.GetString("_RowsGroupBox.AccessibleName");
			this._RowsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_RowsGroupBox.Anchor")));
			this._RowsGroupBox.AutoEnableDisable = false;
			this._RowsGroupBox.AutoScroll = ((bool)(resources.GetObject("_RowsGroupBox.AutoScroll")));
			this._RowsGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_RowsGroupBox.AutoScrollMargin")));
			this._RowsGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_RowsGroupBox.AutoScrollMinSize")));
			this._RowsGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_RowsGroupBox.BackgroundImage")));
			this._RowsGroupBox.Checked = true;
			this._RowsGroupBox.Controls.Add(this._RowArrangement);
			this._RowsGroupBox.Controls.Add(this._HideRowHeaders);
			this._RowsGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_RowsGroupBox.Dock")));
			this._RowsGroupBox.Enabled = ((bool)(resources.GetObject("_RowsGroupBox.Enabled")));
			this._RowsGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("_RowsGroupBox.Font")));
			this._RowsGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_RowsGroupBox.ImeMode")));
			this._RowsGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("_RowsGroupBox.Location")));
			this._RowsGroupBox.Name = "_RowsGroupBox";
			this._RowsGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_RowsGroupBox.RightToLeft")));
			this._RowsGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("_RowsGroupBox.Size")));
			this._RowsGroupBox.SubLabel = resources.GetString("_RowsGroupBox.SubLabel");
			this._RowsGroupBox.TabIndex = ((int)(resources.GetObject("_RowsGroupBox.TabIndex")));
			this._RowsGroupBox.Text = resources.GetString("_RowsGroupBox.Text");
			this._RowsGroupBox.ThemesEnabled = true;
			this._RowsGroupBox.Visible = ((bool)(resources.GetObject("_RowsGroupBox.Visible")));
			// 
			// _RowArrangement
			// 
			this._RowArrangement.AccessibleDescription = resources.GetString("_RowArrangement.AccessibleDescription");
			this._RowArrangement.AccessibleName = resources.GetString("_RowArrangement.AccessibleName");
			this._RowArrangement.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_RowArrangement.Anchor")));
			this._RowArrangement.AutoEnableDisable = false;
			this._RowArrangement.AutoScroll = ((bool)(resources.GetObject("_RowArrangement.AutoScroll")));
			this._RowArrangement.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_RowArrangement.AutoScrollMargin")));
			this._RowArrangement.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_RowArrangement.AutoScrollMinSize")));
			this._RowArrangement.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_RowArrangement.BackgroundImage")));
			this._RowArrangement.Checked = true;
			this._RowArrangement.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_RowArrangement.Dock")));
			this._RowArrangement.Enabled = ((bool)(resources.GetObject("_RowArrangement.Enabled")));
			this._RowArrangement.Font = ((System.Drawing.Font)(resources.GetObject("_RowArrangement.Font")));
			this._RowArrangement.ImageSizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this._RowArrangement.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_RowArrangement.ImeMode")));
			this._RowArrangement.Location = ((System.Drawing.Point)(resources.GetObject("_RowArrangement.Location")));
			this._RowArrangement.Name = "_RowArrangement";
			this._RowArrangement.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_RowArrangement.RightToLeft")));
			this._RowArrangement.ShowBorder = false;
			this._RowArrangement.ShowImages = true;
			this._RowArrangement.Size = ((System.Drawing.Size)(resources.GetObject("_RowArrangement.Size")));
			this._RowArrangement.SubLabel = resources.GetString("_RowArrangement.SubLabel");
			this._RowArrangement.TabIndex = ((int)(resources.GetObject("_RowArrangement.TabIndex")));
			this._RowArrangement.Text = resources.GetString("_RowArrangement.Text");
			this._RowArrangement.ThemesEnabled = true;
			this._RowArrangement.Visible = ((bool)(resources.GetObject("_RowArrangement.Visible")));
			// 
			// _HideRowHeaders
			// 
			this._HideRowHeaders.AccessibleDescription = resources.GetString("_HideRowHeaders.AccessibleDescription");
			this._HideRowHeaders.AccessibleName = resources.GetString("_HideRowHeaders.AccessibleName");
			this._HideRowHeaders.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_HideRowHeaders.Anchor")));
			this._HideRowHeaders.AutoScroll = ((bool)(resources.GetObject("_HideRowHeaders.AutoScroll")));
			this._HideRowHeaders.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_HideRowHeaders.AutoScrollMargin")));
			this._HideRowHeaders.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_HideRowHeaders.AutoScrollMinSize")));
			this._HideRowHeaders.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_HideRowHeaders.BackgroundImage")));
			this._HideRowHeaders.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_HideRowHeaders.Dock")));
			this._HideRowHeaders.Enabled = ((bool)(resources.GetObject("_HideRowHeaders.Enabled")));
			this._HideRowHeaders.Font = ((System.Drawing.Font)(resources.GetObject("_HideRowHeaders.Font")));
			this._HideRowHeaders.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_HideRowHeaders.ImeMode")));
			this._HideRowHeaders.Location = ((System.Drawing.Point)(resources.GetObject("_HideRowHeaders.Location")));
			this._HideRowHeaders.Name = "_HideRowHeaders";
			this._HideRowHeaders.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_HideRowHeaders.RightToLeft")));
			this._HideRowHeaders.Size = ((System.Drawing.Size)(resources.GetObject("_HideRowHeaders.Size")));
			this._HideRowHeaders.TabIndex = ((int)(resources.GetObject("_HideRowHeaders.TabIndex")));
			this._HideRowHeaders.Text = resources.GetString("_HideRowHeaders.Text");
			this._HideRowHeaders.Visible = ((bool)(resources.GetObject("_HideRowHeaders.Visible")));
			// 
			// _PageGroupBox
			// 
			this._PageGroupBox.AccessibleDescription = resources.GetString("_PageGroupBox.AccessibleDescription");
			this._PageGroupBox.AccessibleName = resources.GetString("_PageGroupBox.AccessibleName");
			this._PageGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_PageGroupBox.Anchor")));
			this._PageGroupBox.AutoEnableDisable = false;
			this._PageGroupBox.AutoScroll = ((bool)(resources.GetObject("_PageGroupBox.AutoScroll")));
			this._PageGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_PageGroupBox.AutoScrollMargin")));
			this._PageGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_PageGroupBox.AutoScrollMinSize")));
			this._PageGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_PageGroupBox.BackgroundImage")));
			this._PageGroupBox.Checked = true;
			this._PageGroupBox.Controls.Add(this._PageArrangement);
			this._PageGroupBox.Controls.Add(this._HidePageHeaders);
			this._PageGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_PageGroupBox.Dock")));
			this._PageGroupBox.Enabled = ((bool)(resources.GetObject("_PageGroupBox.Enabled")));
			this._PageGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("_PageGroupBox.Font")));
			this._PageGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_PageGroupBox.ImeMode")));
			this._PageGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("_PageGroupBox.Location")));
			this._PageGroupBox.Name = "_PageGroupBox";
			this._PageGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_PageGroupBox.RightToLeft")));
			this._PageGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("_PageGroupBox.Size")));
			this._PageGroupBox.SubLabel = resources.GetString("_PageGroupBox.SubLabel");
			this._PageGroupBox.TabIndex = ((int)(resources.GetObject("_PageGroupBox.TabIndex")));
			this._PageGroupBox.Text = resources.GetString("_PageGroupBox.Text");
			this._PageGroupBox.ThemesEnabled = true;
			this._PageGroupBox.Visible = ((bool)(resources.GetObject("_PageGroupBox.Visible")));
			// 
			// _PageArrangement
			// 
			this._PageArrangement.AccessibleDescription = resources.GetString("_PageArrangement.AccessibleDescription");
			this._PageArrangement.AccessibleName = resources.GetString("_PageArrangement.AccessibleName");
			this._PageArrangement.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_PageArrangement.Anchor")));
			this._PageArrangement.AutoEnableDisable = false;
			this._PageArrangement.AutoScroll = ((bool)(resources.GetObject("_PageArrangement.AutoScroll")));
			this._PageArrangement.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_PageArrangement.AutoScrollMargin")));
			this._PageArrangement.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_PageArrangement.AutoScrollMinSize")));
			this._PageArrangement.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_PageArrangement.BackgroundImage")));
			this._PageArrangement.Checked = true;
			this._PageArrangement.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_PageArrangement.Dock")));
			this._PageArrangement.Enabled = ((bool)(resources.GetObject("_PageArrangement.Enabled")));
			this._PageArrangement.Font = ((System.Drawing.Font)(resources.GetObject("_PageArrangement.Font")));
			this._PageArrangement.ImageSizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this._PageArrangement.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_PageArrangement.ImeMode")));
			this._PageArrangement.Location = ((System.Drawing.Point)(resources.GetObject("_PageArrangement.Location")));
			this._PageArrangement.Name = "_PageArrangement";
			this._PageArrangement.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_PageArrangement.RightToLeft")));
			this._PageArrangement.ShowBorder = false;
			this._PageArrangement.ShowImages = true;
			this._PageArrangement.Size = ((System.Drawing.Size)(resources.GetObject("_PageArrangement.Size")));
			this._PageArrangement.SubLabel = resources.GetString("_PageArrangement.SubLabel");
			this._PageArrangement.TabIndex = ((int)(resources.GetObject("_PageArrangement.TabIndex")));
			this._PageArrangement.Text = resources.GetString("_PageArrangement.Text");
			this._PageArrangement.ThemesEnabled = true;
			this._PageArrangement.Visible = ((bool)(resources.GetObject("_PageArrangement.Visible")));
			// 
			// _HidePageHeaders
			// 
			this._HidePageHeaders.AccessibleDescription = resources.GetString("_HidePageHeaders.AccessibleDescription");
			this._HidePageHeaders.AccessibleName = resources.GetString("_HidePageHeaders.AccessibleName");
			this._HidePageHeaders.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_HidePageHeaders.Anchor")));
			this._HidePageHeaders.AutoScroll = ((bool)(resources.GetObject("_HidePageHeaders.AutoScroll")));
			this._HidePageHeaders.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_HidePageHeaders.AutoScrollMargin")));
			this._HidePageHeaders.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_HidePageHeaders.AutoScrollMinSize")));
			this._HidePageHeaders.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_HidePageHeaders.BackgroundImage")));
			this._HidePageHeaders.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_HidePageHeaders.Dock")));
			this._HidePageHeaders.Enabled = ((bool)(resources.GetObject("_HidePageHeaders.Enabled")));
			this._HidePageHeaders.Font = ((System.Drawing.Font)(resources.GetObject("_HidePageHeaders.Font")));
			this._HidePageHeaders.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_HidePageHeaders.ImeMode")));
			this._HidePageHeaders.Location = ((System.Drawing.Point)(resources.GetObject("_HidePageHeaders.Location")));
			this._HidePageHeaders.Name = "_HidePageHeaders";
			this._HidePageHeaders.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_HidePageHeaders.RightToLeft")));
			this._HidePageHeaders.Size = ((System.Drawing.Size)(resources.GetObject("_HidePageHeaders.Size")));
			this._HidePageHeaders.TabIndex = ((int)(resources.GetObject("_HidePageHeaders.TabIndex")));
			this._HidePageHeaders.Text = resources.GetString("_HidePageHeaders.Text");
			this._HidePageHeaders.Visible = ((bool)(resources.GetObject("_HidePageHeaders.Visible")));
			// 
			// MoreOptionsDlg
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this._ColumnsGroupBox);
			this.Controls.Add(this._RowsGroupBox);
			this.Controls.Add(this._PageGroupBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MoreOptionsDlg";
			this.PageDescription = resources.GetString("$this.PageDescription");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.Load += new System.EventHandler(this.MoreOptionsDlg_Load);
			this._ColumnsGroupBox.ResumeLayout(false);
			this._RowsGroupBox.ResumeLayout(false);
			this._PageGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		#endregion	
		
		
		private void MoreOptionsDlg_Load(object sender, System.EventArgs e)
		{

		}

		protected override void OnModelChanged(EventArgs e)
		{
			base.OnModelChanged(e);

			// With a null model the controls keep whatever properties they were bound to before.
			if (Model != null)
			{
				this._HideColumnHeaders.Property = (TaskStateObject)Model.State.Properties["PropHideColumnHeaders"]; 
				this._ColumnArrangement.Property = (TaskStateObject)Model.State.Properties["PropColumnArrangement"];

				this._HideRowHeaders.Property = (TaskStateObject)Model.State.Properties["PropHideRowHeaders"]; 
				this._RowArrangement.Property = (TaskStateObject)Model.State.Properties["PropRowArrangement"];

				this._HidePageHeaders.Property = (TaskStateObject)Model.State.Properties["PropHidePageHeaders"]; 
				this._PageArrangement.Property = (TaskStateObject)Model.State.Properties["PropPageArrangement"];
			}
		}
	}
}
