/*
 * A task panel with two radio buttons in a group box that mirror the boolean model property
 * PropSpecifyNumberParts. Each time the panel becomes visible it reloads the buttons from the
 * model, so they show the stored setting. Callers read the current choice back through
 * IsDiscreteSelected, and nothing here writes the selection back to the model.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.PieGraph
{
	public class PiePropertiesDlg : TaskPanel
	{
		private System.Windows.Forms.RadioButton DiscreteRadioButton;
		private System.Windows.Forms.RadioButton ContinuousRadioButton;
		private System.Windows.Forms.GroupBox SlicePropertiesGroupBox;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PiePropertiesDlg()
		{
			//
			// Required for Windows Form Designer support
			//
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
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PiePropertiesDlg));
			this.SlicePropertiesGroupBox = new System.Windows.Forms.GroupBox();
			this.DiscreteRadioButton = new System.Windows.Forms.RadioButton();
			this.ContinuousRadioButton = new System.Windows.Forms.RadioButton();
			this.SlicePropertiesGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// SlicePropertiesGroupBox
			// 
			this.SlicePropertiesGroupBox.AccessibleDescription = resources.GetString("SlicePropertiesGroupBox.AccessibleDescription");
			this.SlicePropertiesGroupBox.AccessibleName = resources.GetString("SlicePropertiesGroupBox.AccessibleName");
			this.SlicePropertiesGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SlicePropertiesGroupBox.Anchor")));
			this.SlicePropertiesGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SlicePropertiesGroupBox.BackgroundImage")));
			this.SlicePropertiesGroupBox.Controls.Add(this.DiscreteRadioButton);
			this.SlicePropertiesGroupBox.Controls.Add(this.ContinuousRadioButton);
			this.SlicePropertiesGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SlicePropertiesGroupBox.Dock")));
			this.SlicePropertiesGroupBox.Enabled = ((bool)(resources.GetObject("SlicePropertiesGroupBox.Enabled")));
			this.SlicePropertiesGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.SlicePropertiesGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("SlicePropertiesGroupBox.Font")));
			this.SlicePropertiesGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SlicePropertiesGroupBox.ImeMode")));
			this.SlicePropertiesGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("SlicePropertiesGroupBox.Location")));
			this.SlicePropertiesGroupBox.Name = "SlicePropertiesGroupBox";
			this.SlicePropertiesGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SlicePropertiesGroupBox.RightToLeft")));
			this.SlicePropertiesGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("SlicePropertiesGroupBox.Size")));
			this.SlicePropertiesGroupBox.TabIndex = ((int)(resources.GetObject("SlicePropertiesGroupBox.TabIndex")));
			this.SlicePropertiesGroupBox.TabStop = false;
			this.SlicePropertiesGroupBox.Text = resources.GetString("SlicePropertiesGroupBox.Text");
			this.SlicePropertiesGroupBox.Visible = ((bool)(resources.GetObject("SlicePropertiesGroupBox.Visible")));
			// 
			// DiscreteRadioButton
			// 
			this.DiscreteRadioButton.AccessibleDescription = resources.GetString("DiscreteRadioButton.AccessibleDescription");
			this.DiscreteRadioButton.AccessibleName = resources.GetString("DiscreteRadioButton.AccessibleName");
			this.DiscreteRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DiscreteRadioButton.Anchor")));
			this.DiscreteRadioButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("DiscreteRadioButton.Appearance")));
			this.DiscreteRadioButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DiscreteRadioButton.BackgroundImage")));
			this.DiscreteRadioButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DiscreteRadioButton.CheckAlign")));
			this.DiscreteRadioButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DiscreteRadioButton.Dock")));
			this.DiscreteRadioButton.Enabled = ((bool)(resources.GetObject("DiscreteRadioButton.Enabled")));
			this.DiscreteRadioButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("DiscreteRadioButton.FlatStyle")));
			this.DiscreteRadioButton.Font = ((System.Drawing.Font)(resources.GetObject("DiscreteRadioButton.Font")));
			this.DiscreteRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("DiscreteRadioButton.Image")));
			this.DiscreteRadioButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DiscreteRadioButton.ImageAlign")));
			this.DiscreteRadioButton.ImageIndex = ((int)(resources.GetObject("DiscreteRadioButton.ImageIndex")));
			this.DiscreteRadioButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DiscreteRadioButton.ImeMode")));
			this.DiscreteRadioButton.Location = ((System.Drawing.Point)(resources.GetObject("DiscreteRadioButton.Location")));
			this.DiscreteRadioButton.Name = "DiscreteRadioButton";
			this.DiscreteRadioButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DiscreteRadioButton.RightToLeft")));
			this.DiscreteRadioButton.Size = ((System.Drawing.Size)(resources.GetObject("DiscreteRadioButton.Size")));
			this.DiscreteRadioButton.TabIndex = ((int)(resources.GetObject("DiscreteRadioButton.TabIndex")));
			this.DiscreteRadioButton.Text = resources.GetString("DiscreteRadioButton.Text");
			this.DiscreteRadioButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DiscreteRadioButton.TextAlign")));
			this.DiscreteRadioButton.Visible = ((bool)(resources.GetObject("DiscreteRadioButton.Visible")));
			// 
			// ContinuousRadioButton
			// 
			this.ContinuousRadioButton.AccessibleDescription = resources.GetString("ContinuousRadioButton.AccessibleDescription");
			this.ContinuousRadioButton.AccessibleName = resources.GetString("ContinuousRadioButton.AccessibleName");
			this.ContinuousRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ContinuousRadioButton.Anchor")));
			this.ContinuousRadioButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ContinuousRadioButton.Appearance")));
			this.ContinuousRadioButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ContinuousRadioButton.BackgroundImage")));
			this.ContinuousRadioButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ContinuousRadioButton.CheckAlign")));
			this.ContinuousRadioButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ContinuousRadioButton.Dock")));
			this.ContinuousRadioButton.Enabled = ((bool)(resources.GetObject("ContinuousRadioButton.Enabled")));
			this.ContinuousRadioButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ContinuousRadioButton.FlatStyle")));
			this.ContinuousRadioButton.Font = ((System.Drawing.Font)(resources.GetObject("ContinuousRadioButton.Font")));
			this.ContinuousRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("ContinuousRadioButton.Image")));
			this.ContinuousRadioButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ContinuousRadioButton.ImageAlign")));
			this.ContinuousRadioButton.ImageIndex = ((int)(resources.GetObject("ContinuousRadioButton.ImageIndex")));
			this.ContinuousRadioButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ContinuousRadioButton.ImeMode")));
			this.ContinuousRadioButton.Location = ((System.Drawing.Point)(resources.GetObject("ContinuousRadioButton.Location")));
			this.ContinuousRadioButton.Name = "ContinuousRadioButton";
			this.ContinuousRadioButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ContinuousRadioButton.RightToLeft")));
			this.ContinuousRadioButton.Size = ((System.Drawing.Size)(resources.GetObject("ContinuousRadioButton.Size")));
			this.ContinuousRadioButton.TabIndex = ((int)(resources.GetObject("ContinuousRadioButton.TabIndex")));
			this.ContinuousRadioButton.Text = resources.GetString("ContinuousRadioButton.Text");
			this.ContinuousRadioButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ContinuousRadioButton.TextAlign")));
			this.ContinuousRadioButton.Visible = ((bool)(resources.GetObject("ContinuousRadioButton.Visible")));
			// 
			// PiePropertiesDlg
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.SlicePropertiesGroupBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PiePropertiesDlg";
			this.PageDescription = resources.GetString("$this.PageDescription");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.VisibleChanged += new System.EventHandler(this.PiePropertiesDlg_VisibleChanged);
			this.SlicePropertiesGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void OnModelChanged(EventArgs e)
		{
			base.OnModelChanged (e);
		}

		private void PiePropertiesDlg_VisibleChanged(object sender, System.EventArgs e)
		{
			// Refreshes only when the panel becomes visible, not when it is hidden, so edits made
			// while it is shown are kept.
			if( this.Visible )
			{
				this.UpdateRadioButtonsFromModelProperties();
			}
		}

		public void UpdateRadioButtonsFromModelProperties()
		{
			PropertyBool PropSpecifyNumberParts = Model.GetPropertyBool("PropSpecifyNumberParts");
			// False checks Continuous and true checks Discrete. Both buttons are set explicitly,
			// so exactly one ends up checked whatever the previous state was.
			if ( PropSpecifyNumberParts.Value == false )
			{
				this.DiscreteRadioButton.Checked = false;
				this.ContinuousRadioButton.Checked = true;
			}
			else
			{
				this.DiscreteRadioButton.Checked = true;
				this.ContinuousRadioButton.Checked = false;
			}
		}

		public bool IsDiscreteSelected()
		{
			return this.DiscreteRadioButton.Checked;
		}

	}

}
