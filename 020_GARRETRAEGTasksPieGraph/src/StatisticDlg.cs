/*
 * A task panel offering sum or average as the statistic, mirrored from the option-list model
 * property PropStatistics. When the panel becomes visible it sets the radio buttons from the
 * model. Callers read the choice through IsSumChecked, and nothing here writes the selection back
 * to the model.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.PieGraph
{
	public class StatisticDlg : TaskPanel
	{
		private System.Windows.Forms.GroupBox StatisticTypeGroupBox;
		private System.Windows.Forms.RadioButton SumRadioButton;
		private System.Windows.Forms.RadioButton AverageRadioButton;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public StatisticDlg()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StatisticDlg));
			this.StatisticTypeGroupBox = new System.Windows.Forms.GroupBox();
			this.SumRadioButton = new System.Windows.Forms.RadioButton();
			this.AverageRadioButton = new System.Windows.Forms.RadioButton();
			this.StatisticTypeGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// StatisticTypeGroupBox
			// 
			this.StatisticTypeGroupBox.AccessibleDescription = resources.GetString("StatisticTypeGroupBox.AccessibleDescription");
			this.StatisticTypeGroupBox.AccessibleName = resources.GetString("StatisticTypeGroupBox.AccessibleName");
			this.StatisticTypeGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("StatisticTypeGroupBox.Anchor")));
			this.StatisticTypeGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("StatisticTypeGroupBox.BackgroundImage")));
			this.StatisticTypeGroupBox.Controls.Add(this.SumRadioButton);
			this.StatisticTypeGroupBox.Controls.Add(this.AverageRadioButton);
			this.StatisticTypeGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("StatisticTypeGroupBox.Dock")));
			this.StatisticTypeGroupBox.Enabled = ((bool)(resources.GetObject("StatisticTypeGroupBox.Enabled")));
			this.StatisticTypeGroupBox.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.StatisticTypeGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("StatisticTypeGroupBox.Font")));
			this.StatisticTypeGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("StatisticTypeGroupBox.ImeMode")));
			this.StatisticTypeGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("StatisticTypeGroupBox.Location")));
			this.StatisticTypeGroupBox.Name = "StatisticTypeGroupBox";
			this.StatisticTypeGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("StatisticTypeGroupBox.RightToLeft")));
			this.StatisticTypeGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("StatisticTypeGroupBox.Size")));
			this.StatisticTypeGroupBox.TabIndex = ((int)(resources.GetObject("StatisticTypeGroupBox.TabIndex")));
			this.StatisticTypeGroupBox.TabStop = false;
			this.StatisticTypeGroupBox.Text = resources.GetString("StatisticTypeGroupBox.Text");
			this.StatisticTypeGroupBox.Visible = ((bool)(resources.GetObject("StatisticTypeGroupBox.Visible")));
			// 
			// SumRadioButton
			// 
			this.SumRadioButton.AccessibleDescription = resources.GetString("SumRadioButton.AccessibleDescription");
			this.SumRadioButton.AccessibleName = resources.GetString("SumRadioButton.AccessibleName");
			this.SumRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SumRadioButton.Anchor")));
			this.SumRadioButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("SumRadioButton.Appearance")));
			this.SumRadioButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SumRadioButton.BackgroundImage")));
			this.SumRadioButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SumRadioButton.CheckAlign")));
			this.SumRadioButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SumRadioButton.Dock")));
			this.SumRadioButton.Enabled = ((bool)(resources.GetObject("SumRadioButton.Enabled")));
			this.SumRadioButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("SumRadioButton.FlatStyle")));
			this.SumRadioButton.Font = ((System.Drawing.Font)(resources.GetObject("SumRadioButton.Font")));
			this.SumRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("SumRadioButton.Image")));
			this.SumRadioButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SumRadioButton.ImageAlign")));
			this.SumRadioButton.ImageIndex = ((int)(resources.GetObject("SumRadioButton.ImageIndex")));
			this.SumRadioButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SumRadioButton.ImeMode")));
			this.SumRadioButton.Location = ((System.Drawing.Point)(resources.GetObject("SumRadioButton.Location")));
			this.SumRadioButton.Name = "SumRadioButton";
			this.SumRadioButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SumRadioButton.RightToLeft")));
			this.SumRadioButton.Size = ((System.Drawing.Size)(resources.GetObject("SumRadioButton.Size")));
			this.SumRadioButton.TabIndex = ((int)(resources.GetObject("SumRadioButton.TabIndex")));
			this.SumRadioButton.Text = resources.GetString("SumRadioButton.Text");
			this.SumRadioButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SumRadioButton.TextAlign")));
			this.SumRadioButton.Visible = ((bool)(resources.GetObject("SumRadioButton.Visible")));
			// 
			// AverageRadioButton
			// 
			this.AverageRadioButton.AccessibleDescription = resources.GetString("AverageRadioButton.AccessibleDescription");
			this.AverageRadioButton.AccessibleName = resources.GetString("AverageRadioButton.AccessibleName");
			this.AverageRadioButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AverageRadioButton.Anchor")));
			this.AverageRadioButton.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("AverageRadioButton.Appearance")));
			this.AverageRadioButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AverageRadioButton.BackgroundImage")));
			this.AverageRadioButton.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AverageRadioButton.CheckAlign")));
			this.AverageRadioButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AverageRadioButton.Dock")));
			this.AverageRadioButton.Enabled = ((bool)(resources.GetObject("AverageRadioButton.Enabled")));
			this.AverageRadioButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AverageRadioButton.FlatStyle")));
			this.AverageRadioButton.Font = ((System.Drawing.Font)(resources.GetObject("AverageRadioButton.Font")));
			this.AverageRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("AverageRadioButton.Image")));
			this.AverageRadioButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AverageRadioButton.ImageAlign")));
			this.AverageRadioButton.ImageIndex = ((int)(resources.GetObject("AverageRadioButton.ImageIndex")));
			this.AverageRadioButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AverageRadioButton.ImeMode")));
			this.AverageRadioButton.Location = ((System.Drawing.Point)(resources.GetObject("AverageRadioButton.Location")));
			this.AverageRadioButton.Name = "AverageRadioButton";
			this.AverageRadioButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AverageRadioButton.RightToLeft")));
			this.AverageRadioButton.Size = ((System.Drawing.Size)(resources.GetObject("AverageRadioButton.Size")));
			this.AverageRadioButton.TabIndex = ((int)(resources.GetObject("AverageRadioButton.TabIndex")));
			this.AverageRadioButton.Text = resources.GetString("AverageRadioButton.Text");
			this.AverageRadioButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AverageRadioButton.TextAlign")));
			this.AverageRadioButton.Visible = ((bool)(resources.GetObject("AverageRadioButton.Visible")));
			// 
			// StatisticDlg
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.StatisticTypeGroupBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "StatisticDlg";
			this.PageDescription = resources.GetString("$this.PageDescription");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.VisibleChanged += new System.EventHandler(this.StatisticDlg_VisibleChanged);
			this.StatisticTypeGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public void UpdateRadioButtonsFromModelProperties()
		{
			PropertyOptionList aggMethod = Model.GetPropertyOptionList("PropStatistics");
			// If the lookup returns null, both buttons keep whatever state they already had.
			if ( aggMethod != null )
			{
				// Only an exact match with the SUM option checks Sum; any other value, not just an
				// average option, checks Average.
				if ( aggMethod.Value == aggMethod.Options["SUM"] )
				{
					this.SumRadioButton.Checked = true;
					this.AverageRadioButton.Checked = false;
				}
				else
				{
					this.SumRadioButton.Checked = false;
					this.AverageRadioButton.Checked = true;
				}
			}
		}

		private void StatisticDlg_VisibleChanged(object sender, System.EventArgs e)
		{
			if (this.Visible)
			{
				this.UpdateRadioButtonsFromModelProperties();
			}
		}

		public bool IsSumChecked()
		{
			return this.SumRadioButton.Checked;
		}
	}

}
