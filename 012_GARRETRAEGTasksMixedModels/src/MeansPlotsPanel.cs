/*
 * Builds a means-plots page: InitializeComponent creates two effect checkbox groups, a plot
 * options group holding an error bar height combo box, and a note label, taking their layout and
 * text from the class's resources. UpdateControlProperties then ties each control to a named
 * property so the control shows and edits that value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.CommonTaskClasses;

using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.SharedUI.Controls;
using System.Resources;

namespace GARRETRA.EG.Tasks.MixedModels
{
	public class MeansPlotsPanel : PlotsPanel
	{
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox garretraPlainGroupBox1;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel garretraLabel1;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox errorBarHeightCtl;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup _TwoWayEffects;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup _MainEffects;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel InformationalNoteGarretraLabel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public MeansPlotsPanel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only when disposing is true, while the base cleanup
			// runs in both cases.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MeansPlotsPanel));
			this.garretraPlainGroupBox1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.errorBarHeightCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.garretraLabel1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this._TwoWayEffects = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup();
			this._MainEffects = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup();
			this.InformationalNoteGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.garretraPlainGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _summaryImageList
			// 
			this._summaryImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_summaryImageList.ImageStream")));

			// 
			// garretraPlainGroupBox1
			// 
			this.garretraPlainGroupBox1.AccessibleDescription = resources.GetString("garretraPlainGroupBox1.AccessibleDescription");
			this.garretraPlainGroupBox1.AccessibleName = resources.GetString("garretraPlainGroupBox1.AccessibleName");
			this.garretraPlainGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraPlainGroupBox1.Anchor")));
			this.garretraPlainGroupBox1.AutoEnableDisable = false;
			this.garretraPlainGroupBox1.AutoScroll = ((bool)(resources.GetObject("garretraPlainGroupBox1.AutoScroll")));
			this.garretraPlainGroupBox1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraPlainGroupBox1.AutoScrollMargin")));
			this.garretraPlainGroupBox1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraPlainGroupBox1.AutoScrollMinSize")));
			this.garretraPlainGroupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraPlainGroupBox1.BackgroundImage")));

			this.garretraPlainGroupBox1.Checked = true;
			this.garretraPlainGroupBox1.Controls.Add(this.errorBarHeightCtl);
			this.garretraPlainGroupBox1.Controls.Add(this.garretraLabel1);
			this.garretraPlainGroupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraPlainGroupBox1.Dock")));
			this.garretraPlainGroupBox1.Enabled = ((bool)(resources.GetObject("garretraPlainGroupBox1.Enabled")));
			this.garretraPlainGroupBox1.Font = ((System.Drawing.Font)(resources.GetObject("garretraPlainGroupBox1.Font")));
			this.garretraPlainGroupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraPlainGroupBox1.ImeMode")));
			this.garretraPlainGroupBox1.Location = ((System.Drawing.Point)(resources.GetObject("garretraPlainGroupBox1.Location")));
			this.garretraPlainGroupBox1.Name = "garretraPlainGroupBox1";
			this.garretraPlainGroupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraPlainGroupBox1.RightToLeft")));
			this.garretraPlainGroupBox1.Size = ((System.Drawing.Size)(resources.GetObject("garretraPlainGroupBox1.Size")));
			this.garretraPlainGroupBox1.SubLabel = resources.GetString("garretraPlainGroupBox1.SubLabel");
			this.garretraPlainGroupBox1.TabIndex = ((int)(resources.GetObject("garretraPlainGroupBox1.TabIndex")));
			this.garretraPlainGroupBox1.Text = resources.GetString("garretraPlainGroupBox1.Text");
			this.garretraPlainGroupBox1.ThemesEnabled = true;
			this.garretraPlainGroupBox1.Visible = ((bool)(resources.GetObject("garretraPlainGroupBox1.Visible")));
			// 
			// errorBarHeightCtl
			// 
			this.errorBarHeightCtl.AccessibleDescription = resources.GetString("errorBarHeightCtl.AccessibleDescription");
			this.errorBarHeightCtl.AccessibleName = resources.GetString("errorBarHeightCtl.AccessibleName");
			this.errorBarHeightCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("errorBarHeightCtl.Anchor")));
			this.errorBarHeightCtl.AutoScroll = ((bool)(resources.GetObject("errorBarHeightCtl.AutoScroll")));
			this.errorBarHeightCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("errorBarHeightCtl.AutoScrollMargin")));
			this.errorBarHeightCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("errorBarHeightCtl.AutoScrollMinSize")));
			this.errorBarHeightCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("errorBarHeightCtl.BackgroundImage")));
			this.errorBarHeightCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("errorBarHeightCtl.Dock")));
			this.errorBarHeightCtl.Enabled = ((bool)(resources.GetObject("errorBarHeightCtl.Enabled")));
			this.errorBarHeightCtl.Font = ((System.Drawing.Font)(resources.GetObject("errorBarHeightCtl.Font")));
			this.errorBarHeightCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("errorBarHeightCtl.ImeMode")));
			this.errorBarHeightCtl.Location = ((System.Drawing.Point)(resources.GetObject("errorBarHeightCtl.Location")));
			this.errorBarHeightCtl.Name = "errorBarHeightCtl";
			this.errorBarHeightCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("errorBarHeightCtl.RightToLeft")));
			this.errorBarHeightCtl.Size = ((System.Drawing.Size)(resources.GetObject("errorBarHeightCtl.Size")));
			this.errorBarHeightCtl.TabIndex = ((int)(resources.GetObject("errorBarHeightCtl.TabIndex")));
			this.errorBarHeightCtl.Text = resources.GetString("errorBarHeightCtl.Text");
			this.errorBarHeightCtl.Visible = ((bool)(resources.GetObject("errorBarHeightCtl.Visible")));
			// 
			// garretraLabel1
			// 
			this.garretraLabel1.AccessibleDescription = resources.GetString("garretraLabel1.AccessibleDescription");
			this.garretraLabel1.AccessibleName = resources.GetString("garretraLabel1.AccessibleName");
			this.garretraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraLabel1.Anchor")));
			this.garretraLabel1.AutoScroll = ((bool)(resources.GetObject("garretraLabel1.AutoScroll")));
			this.garretraLabel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraLabel1.AutoScrollMargin")));
			this.garretraLabel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraLabel1.AutoScrollMinSize")));
			this.garretraLabel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraLabel1.BackgroundImage")));
			this.garretraLabel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraLabel1.Dock")));
			this.garretraLabel1.Enabled = ((bool)(resources.GetObject("garretraLabel1.Enabled")));
			this.garretraLabel1.Font = ((System.Drawing.Font)(resources.GetObject("garretraLabel1.Font")));
			this.garretraLabel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraLabel1.ImeMode")));
			this.garretraLabel1.Location = ((System.Drawing.Point)(resources.GetObject("garretraLabel1.Location")));
			this.garretraLabel1.Name = "garretraLabel1";
			this.garretraLabel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraLabel1.RightToLeft")));
			this.garretraLabel1.Size = ((System.Drawing.Size)(resources.GetObject("garretraLabel1.Size")));
			this.garretraLabel1.TabIndex = ((int)(resources.GetObject("garretraLabel1.TabIndex")));
			this.garretraLabel1.TabStop = false;
			this.garretraLabel1.Text = resources.GetString("garretraLabel1.Text");
			this.garretraLabel1.Visible = ((bool)(resources.GetObject("garretraLabel1.Visible")));
			// 
			// _TwoWayEffects
			// 
			this._TwoWayEffects.AccessibleDescription = resources.GetString("_TwoWayEffects.AccessibleDescription");
			this._TwoWayEffects.AccessibleName = resources.GetString("_TwoWayEffects.AccessibleName");
			this._TwoWayEffects.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_TwoWayEffects.Anchor")));
			this._TwoWayEffects.AutoEnableDisable = false;
			this._TwoWayEffects.AutoScroll = ((bool)(resources.GetObject("_TwoWayEffects.AutoScroll")));
			this._TwoWayEffects.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_TwoWayEffects.AutoScrollMargin")));
			this._TwoWayEffects.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_TwoWayEffects.AutoScrollMinSize")));
			this._TwoWayEffects.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_TwoWayEffects.BackgroundImage")));

			this._TwoWayEffects.Checked = true;
			this._TwoWayEffects.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_TwoWayEffects.Dock")));
			this._TwoWayEffects.Enabled = ((bool)(resources.GetObject("_TwoWayEffects.Enabled")));
			this._TwoWayEffects.Font = ((System.Drawing.Font)(resources.GetObject("_TwoWayEffects.Font")));
			this._TwoWayEffects.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_TwoWayEffects.ImeMode")));
			this._TwoWayEffects.Location = ((System.Drawing.Point)(resources.GetObject("_TwoWayEffects.Location")));
			this._TwoWayEffects.Name = "_TwoWayEffects";
			this._TwoWayEffects.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_TwoWayEffects.RightToLeft")));
			this._TwoWayEffects.ShowImages = true;
			this._TwoWayEffects.Size = ((System.Drawing.Size)(resources.GetObject("_TwoWayEffects.Size")));
			this._TwoWayEffects.SubLabel = resources.GetString("_TwoWayEffects.SubLabel");
			this._TwoWayEffects.TabIndex = ((int)(resources.GetObject("_TwoWayEffects.TabIndex")));
			this._TwoWayEffects.Text = resources.GetString("_TwoWayEffects.Text");
			this._TwoWayEffects.ThemesEnabled = true;
			this._TwoWayEffects.Visible = ((bool)(resources.GetObject("_TwoWayEffects.Visible")));
			// 
			// _MainEffects
			// 
			this._MainEffects.AccessibleDescription = resources.GetString("_MainEffects.AccessibleDescription");
			this._MainEffects.AccessibleName = resources.GetString("_MainEffects.AccessibleName");
			this._MainEffects.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("_MainEffects.Anchor")));
			this._MainEffects.AutoEnableDisable = false;
			this._MainEffects.AutoScroll = ((bool)(resources.GetObject("_MainEffects.AutoScroll")));
			this._MainEffects.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("_MainEffects.AutoScrollMargin")));
			this._MainEffects.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("_MainEffects.AutoScrollMinSize")));
			this._MainEffects.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_MainEffects.BackgroundImage")));

			this._MainEffects.Checked = true;
			this._MainEffects.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("_MainEffects.Dock")));
			this._MainEffects.Enabled = ((bool)(resources.GetObject("_MainEffects.Enabled")));
			this._MainEffects.Font = ((System.Drawing.Font)(resources.GetObject("_MainEffects.Font")));
			this._MainEffects.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("_MainEffects.ImeMode")));
			this._MainEffects.Location = ((System.Drawing.Point)(resources.GetObject("_MainEffects.Location")));
			this._MainEffects.Name = "_MainEffects";
			this._MainEffects.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("_MainEffects.RightToLeft")));
			this._MainEffects.ShowImages = true;
			this._MainEffects.Size = ((System.Drawing.Size)(resources.GetObject("_MainEffects.Size")));
			this._MainEffects.SubLabel = resources.GetString("_MainEffects.SubLabel");
			this._MainEffects.TabIndex = ((int)(resources.GetObject("_MainEffects.TabIndex")));
			this._MainEffects.Text = resources.GetString("_MainEffects.Text");
			this._MainEffects.ThemesEnabled = true;
			this._MainEffects.Visible = ((bool)(resources.GetObject("_MainEffects.Visible")));
			this._MainEffects.CheckBoxCheckedChanged += new System.EventHandler(this._MainEffects_CheckBoxCheckedChanged);
			// 
			// InformationalNoteGarretraLabel
			// 
			this.InformationalNoteGarretraLabel.AccessibleDescription = resources.GetString("InformationalNoteGarretraLabel.AccessibleDescription");
			this.InformationalNoteGarretraLabel.AccessibleName = resources.GetString("InformationalNoteGarretraLabel.AccessibleName");
			this.InformationalNoteGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("InformationalNoteGarretraLabel.Anchor")));
			this.InformationalNoteGarretraLabel.AutoScroll = ((bool)(resources.GetObject("InformationalNoteGarretraLabel.AutoScroll")));
			this.InformationalNoteGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("InformationalNoteGarretraLabel.AutoScrollMargin")));
			this.InformationalNoteGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("InformationalNoteGarretraLabel.AutoScrollMinSize")));
			this.InformationalNoteGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("InformationalNoteGarretraLabel.BackgroundImage")));
			this.InformationalNoteGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("InformationalNoteGarretraLabel.Dock")));
			this.InformationalNoteGarretraLabel.Enabled = ((bool)(resources.GetObject("InformationalNoteGarretraLabel.Enabled")));
			this.InformationalNoteGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("InformationalNoteGarretraLabel.Font")));
			this.InformationalNoteGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("InformationalNoteGarretraLabel.ImeMode")));
			this.InformationalNoteGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("InformationalNoteGarretraLabel.Location")));
			this.InformationalNoteGarretraLabel.Name = "InformationalNoteGarretraLabel";
			this.InformationalNoteGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("InformationalNoteGarretraLabel.RightToLeft")));
			this.InformationalNoteGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("InformationalNoteGarretraLabel.Size")));
			this.InformationalNoteGarretraLabel.TabIndex = ((int)(resources.GetObject("InformationalNoteGarretraLabel.TabIndex")));
			this.InformationalNoteGarretraLabel.TabStop = false;
			this.InformationalNoteGarretraLabel.Text = resources.GetString("InformationalNoteGarretraLabel.Text");
			this.InformationalNoteGarretraLabel.UsePropertyText = false;
			this.InformationalNoteGarretraLabel.Visible = ((bool)(resources.GetObject("InformationalNoteGarretraLabel.Visible")));
			// 
			// MeansPlotsPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));

			this.Controls.Add(this.InformationalNoteGarretraLabel);
			this.Controls.Add(this._TwoWayEffects);
			this.Controls.Add(this.garretraPlainGroupBox1);
			this.Controls.Add(this._MainEffects);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Image = ((System.Drawing.Image)(resources.GetObject("$this.Image")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MeansPlotsPanel";
			this.PageDescription = resources.GetString("$this.PageDescription");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.Controls.SetChildIndex(this._MainEffects, 0);
			this.Controls.SetChildIndex(this.garretraPlainGroupBox1, 0);
			this.Controls.SetChildIndex(this._TwoWayEffects, 0);
			this.Controls.SetChildIndex(this.InformationalNoteGarretraLabel, 0);
			this.garretraPlainGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Properties are found by string key, so each name here must match a key in the collection
		/// exactly.
		/// </summary>
		protected override void UpdateControlProperties ()
		{
			// assign properties to controls
			PropertyCollection properties = Property.Properties;
			_MainEffects.Property = properties["PropMainEffectsGroup"];
			_TwoWayEffects.Property = properties["PropTwoWayEffectsGroup"];
			errorBarHeightCtl.Property = properties["StandardErrorBarHeight"];
			garretraPlainGroupBox1.Property = properties["PropPlotOptionsGroup"];

			// Unlike the other controls, this label's property comes from the model's state rather
			// than from the panel's own property collection.
			InformationalNoteGarretraLabel.Property = Model.State.Properties["InformationalNote"];
		}

		private void _MainEffects_CheckBoxCheckedChanged(object sender, EventArgs e)
		{
		}

	}
}
