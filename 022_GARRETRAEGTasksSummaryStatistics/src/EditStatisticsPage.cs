/*
 * A wizard page that lets the user pick which statistics to produce, laid out on three tabs of
 * check boxes, two combo boxes and a confidence-level control. Every layout value comes from the
 * class's resource file in InitializeComponent. Each time the model changes, OnModelChanged binds
 * every control to an option or property of that model, so checking a box writes straight to the
 * model. OnDismissing then refuses to leave the page until at least one option in the BasicStats
 * list is selected.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GARRETRA.EG.Tasks;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.SummaryStatistics
{
	public class EditStatisticsPage : TaskWizardPage
	{
		/// <summary>
		/// The first tab holds check boxes 1 to 11 and garretraComboBox1, the second holds boxes 12
		/// to 20 and garretraComboBox2, and the third holds boxes 21 to 25 and the confidence-level
		/// control.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox2;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox3;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox4;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox5;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox6;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox7;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox8;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox9;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox10;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox11;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox12;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox13;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox14;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox15;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox16;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox17;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox18;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox19;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox20;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel garretraLabel1;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox garretraComboBox1;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel garretraLabel2;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox garretraComboBox2;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox21;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox22;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox23;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox24;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox25;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel garretraLabel3;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox garretraCheckBox1;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAConfidenceLevel garretraConfidenceLevel1;

		private System.ComponentModel.Container components = null;

		public EditStatisticsPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Releases the designer container only on an explicit dispose, where disposing is true,
		/// and then always defers to the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Generated component code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EditStatisticsPage));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.garretraCheckBox11 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraCheckBox10 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraCheckBox9 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraCheckBox8 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraCheckBox7 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraCheckBox6 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraCheckBox5 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraCheckBox4 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraCheckBox3 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraCheckBox2 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraCheckBox1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraLabel1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.garretraComboBox1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.garretraComboBox2 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.garretraLabel2 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.garretraCheckBox20 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraCheckBox19 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraCheckBox18 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraCheckBox17 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraCheckBox16 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraCheckBox15 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraCheckBox14 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraCheckBox13 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraCheckBox12 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.garretraConfidenceLevel1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAConfidenceLevel();
			this.garretraLabel3 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.garretraCheckBox25 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraCheckBox24 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraCheckBox23 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraCheckBox22 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraCheckBox21 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.AccessibleDescription = resources.GetString("tabControl1.AccessibleDescription");
			this.tabControl1.AccessibleName = resources.GetString("tabControl1.AccessibleName");
			this.tabControl1.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabControl1.Alignment")));
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControl1.Anchor")));
			this.tabControl1.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabControl1.Appearance")));
			this.tabControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabControl1.BackgroundImage")));
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControl1.Dock")));
			this.tabControl1.Enabled = ((bool)(resources.GetObject("tabControl1.Enabled")));
			this.tabControl1.Font = ((System.Drawing.Font)(resources.GetObject("tabControl1.Font")));
			this.tabControl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControl1.ImeMode")));
			this.tabControl1.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabControl1.ItemSize")));
			this.tabControl1.Location = ((System.Drawing.Point)(resources.GetObject("tabControl1.Location")));
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Padding = ((System.Drawing.Point)(resources.GetObject("tabControl1.Padding")));
			this.tabControl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControl1.RightToLeft")));
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.ShowToolTips = ((bool)(resources.GetObject("tabControl1.ShowToolTips")));
			this.tabControl1.Size = ((System.Drawing.Size)(resources.GetObject("tabControl1.Size")));
			this.tabControl1.TabIndex = ((int)(resources.GetObject("tabControl1.TabIndex")));
			this.tabControl1.Text = resources.GetString("tabControl1.Text");
			this.tabControl1.Visible = ((bool)(resources.GetObject("tabControl1.Visible")));
			// 
			// tabPage1
			// 
			this.tabPage1.AccessibleDescription = resources.GetString("tabPage1.AccessibleDescription");
			this.tabPage1.AccessibleName = resources.GetString("tabPage1.AccessibleName");
			this.tabPage1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPage1.Anchor")));
			this.tabPage1.AutoScroll = ((bool)(resources.GetObject("tabPage1.AutoScroll")));
			this.tabPage1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPage1.AutoScrollMargin")));
			this.tabPage1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPage1.AutoScrollMinSize")));
			this.tabPage1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPage1.BackgroundImage")));
			this.tabPage1.Controls.Add(this.garretraCheckBox11);
			this.tabPage1.Controls.Add(this.garretraCheckBox10);
			this.tabPage1.Controls.Add(this.garretraCheckBox9);
			this.tabPage1.Controls.Add(this.garretraCheckBox8);
			this.tabPage1.Controls.Add(this.garretraCheckBox7);
			this.tabPage1.Controls.Add(this.garretraCheckBox6);
			this.tabPage1.Controls.Add(this.garretraCheckBox5);
			this.tabPage1.Controls.Add(this.garretraCheckBox4);
			this.tabPage1.Controls.Add(this.garretraCheckBox3);
			this.tabPage1.Controls.Add(this.garretraCheckBox2);
			this.tabPage1.Controls.Add(this.garretraCheckBox1);
			this.tabPage1.Controls.Add(this.garretraLabel1);
			this.tabPage1.Controls.Add(this.garretraComboBox1);
			this.tabPage1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPage1.Dock")));
			this.tabPage1.Enabled = ((bool)(resources.GetObject("tabPage1.Enabled")));
			this.tabPage1.Font = ((System.Drawing.Font)(resources.GetObject("tabPage1.Font")));
			this.tabPage1.ImageIndex = ((int)(resources.GetObject("tabPage1.ImageIndex")));
			this.tabPage1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPage1.ImeMode")));
			this.tabPage1.Location = ((System.Drawing.Point)(resources.GetObject("tabPage1.Location")));
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPage1.RightToLeft")));
			this.tabPage1.Size = ((System.Drawing.Size)(resources.GetObject("tabPage1.Size")));
			this.tabPage1.TabIndex = ((int)(resources.GetObject("tabPage1.TabIndex")));
			this.tabPage1.Text = resources.GetString("tabPage1.Text");
			this.tabPage1.ToolTipText = resources.GetString("tabPage1.ToolTipText");
			this.tabPage1.Visible = ((bool)(resources.GetObject("tabPage1.Visible")));
			// 
			// garretraCheckBox11
			// 
			this.garretraCheckBox11.AccessibleDescription = resources.GetString("garretraCheckBox11.AccessibleDescription");
			this.garretraCheckBox11.AccessibleName = resources.GetString("garretraCheckBox11.AccessibleName");
			this.garretraCheckBox11.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox11.Anchor")));
			this.garretraCheckBox11.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox11.AutoScroll")));
			this.garretraCheckBox11.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox11.AutoScrollMargin")));
			this.garretraCheckBox11.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox11.AutoScrollMinSize")));
			this.garretraCheckBox11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox11.BackgroundImage")));
			this.garretraCheckBox11.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox11.Dock")));
			this.garretraCheckBox11.Enabled = ((bool)(resources.GetObject("garretraCheckBox11.Enabled")));
			this.garretraCheckBox11.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox11.Font")));
			this.garretraCheckBox11.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox11.ImeMode")));
			this.garretraCheckBox11.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox11.Location")));
			this.garretraCheckBox11.Name = "garretraCheckBox11";
			this.garretraCheckBox11.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox11.RightToLeft")));
			this.garretraCheckBox11.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox11.Size")));
			this.garretraCheckBox11.TabIndex = ((int)(resources.GetObject("garretraCheckBox11.TabIndex")));
			this.garretraCheckBox11.Text = resources.GetString("garretraCheckBox11.Text");
			this.garretraCheckBox11.Visible = ((bool)(resources.GetObject("garretraCheckBox11.Visible")));
			// 
			// garretraCheckBox10
			// 
			this.garretraCheckBox10.AccessibleDescription = resources.GetString("garretraCheckBox10.AccessibleDescription");
			this.garretraCheckBox10.AccessibleName = resources.GetString("garretraCheckBox10.AccessibleName");
			this.garretraCheckBox10.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox10.Anchor")));
			this.garretraCheckBox10.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox10.AutoScroll")));
			this.garretraCheckBox10.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox10.AutoScrollMargin")));
			this.garretraCheckBox10.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox10.AutoScrollMinSize")));
			this.garretraCheckBox10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox10.BackgroundImage")));
			this.garretraCheckBox10.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox10.Dock")));
			this.garretraCheckBox10.Enabled = ((bool)(resources.GetObject("garretraCheckBox10.Enabled")));
			this.garretraCheckBox10.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox10.Font")));
			this.garretraCheckBox10.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox10.ImeMode")));
			this.garretraCheckBox10.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox10.Location")));
			this.garretraCheckBox10.Name = "garretraCheckBox10";
			this.garretraCheckBox10.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox10.RightToLeft")));
			this.garretraCheckBox10.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox10.Size")));
			this.garretraCheckBox10.TabIndex = ((int)(resources.GetObject("garretraCheckBox10.TabIndex")));
			this.garretraCheckBox10.Text = resources.GetString("garretraCheckBox10.Text");
			this.garretraCheckBox10.Visible = ((bool)(resources.GetObject("garretraCheckBox10.Visible")));
			// 
			// garretraCheckBox9
			// 
			this.garretraCheckBox9.AccessibleDescription = resources.GetString("garretraCheckBox9.AccessibleDescription");
			this.garretraCheckBox9.AccessibleName = resources.GetString("garretraCheckBox9.AccessibleName");
			this.garretraCheckBox9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox9.Anchor")));
			this.garretraCheckBox9.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox9.AutoScroll")));
			this.garretraCheckBox9.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox9.AutoScrollMargin")));
			this.garretraCheckBox9.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox9.AutoScrollMinSize")));
			this.garretraCheckBox9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox9.BackgroundImage")));
			this.garretraCheckBox9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox9.Dock")));
			this.garretraCheckBox9.Enabled = ((bool)(resources.GetObject("garretraCheckBox9.Enabled")));
			this.garretraCheckBox9.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox9.Font")));
			this.garretraCheckBox9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox9.ImeMode")));
			this.garretraCheckBox9.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox9.Location")));
			this.garretraCheckBox9.Name = "garretraCheckBox9";
			this.garretraCheckBox9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox9.RightToLeft")));
			this.garretraCheckBox9.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox9.Size")));
			this.garretraCheckBox9.TabIndex = ((int)(resources.GetObject("garretraCheckBox9.TabIndex")));
			this.garretraCheckBox9.Text = resources.GetString("garretraCheckBox9.Text");
			this.garretraCheckBox9.Visible = ((bool)(resources.GetObject("garretraCheckBox9.Visible")));
			// 
			// garretraCheckBox8
			// 
			this.garretraCheckBox8.AccessibleDescription = resources.GetString("garretraCheckBox8.AccessibleDescription");
			this.garretraCheckBox8.AccessibleName = resources.GetString("garretraCheckBox8.AccessibleName");
			this.garretraCheckBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox8.Anchor")));
			this.garretraCheckBox8.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox8.AutoScroll")));
			this.garretraCheckBox8.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox8.AutoScrollMargin")));
			this.garretraCheckBox8.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox8.AutoScrollMinSize")));
			this.garretraCheckBox8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox8.BackgroundImage")));
			this.garretraCheckBox8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox8.Dock")));
			this.garretraCheckBox8.Enabled = ((bool)(resources.GetObject("garretraCheckBox8.Enabled")));
			this.garretraCheckBox8.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox8.Font")));
			this.garretraCheckBox8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox8.ImeMode")));
			this.garretraCheckBox8.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox8.Location")));
			this.garretraCheckBox8.Name = "garretraCheckBox8";
			this.garretraCheckBox8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox8.RightToLeft")));
			this.garretraCheckBox8.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox8.Size")));
			this.garretraCheckBox8.TabIndex = ((int)(resources.GetObject("garretraCheckBox8.TabIndex")));
			this.garretraCheckBox8.Text = resources.GetString("garretraCheckBox8.Text");
			this.garretraCheckBox8.Visible = ((bool)(resources.GetObject("garretraCheckBox8.Visible")));
			// 
			// garretraCheckBox7
			// 
			this.garretraCheckBox7.AccessibleDescription = resources.GetString("garretraCheckBox7.AccessibleDescription");
			this.garretraCheckBox7.AccessibleName = resources.GetString("garretraCheckBox7.AccessibleName");
			this.garretraCheckBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox7.Anchor")));
			this.garretraCheckBox7.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox7.AutoScroll")));
			this.garretraCheckBox7.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox7.AutoScrollMargin")));
			this.garretraCheckBox7.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox7.AutoScrollMinSize")));
			this.garretraCheckBox7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox7.BackgroundImage")));
			this.garretraCheckBox7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox7.Dock")));
			this.garretraCheckBox7.Enabled = ((bool)(resources.GetObject("garretraCheckBox7.Enabled")));
			this.garretraCheckBox7.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox7.Font")));
			this.garretraCheckBox7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox7.ImeMode")));
			this.garretraCheckBox7.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox7.Location")));
			this.garretraCheckBox7.Name = "garretraCheckBox7";
			this.garretraCheckBox7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox7.RightToLeft")));
			this.garretraCheckBox7.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox7.Size")));
			this.garretraCheckBox7.TabIndex = ((int)(resources.GetObject("garretraCheckBox7.TabIndex")));
			this.garretraCheckBox7.Text = resources.GetString("garretraCheckBox7.Text");
			this.garretraCheckBox7.Visible = ((bool)(resources.GetObject("garretraCheckBox7.Visible")));
			// 
			// garretraCheckBox6
			// 
			this.garretraCheckBox6.AccessibleDescription = resources.GetString("garretraCheckBox6.AccessibleDescription");
			this.garretraCheckBox6.AccessibleName = resources.GetString("garretraCheckBox6.AccessibleName");
			this.garretraCheckBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox6.Anchor")));
			this.garretraCheckBox6.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox6.AutoScroll")));
			this.garretraCheckBox6.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox6.AutoScrollMargin")));
			this.garretraCheckBox6.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox6.AutoScrollMinSize")));
			this.garretraCheckBox6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox6.BackgroundImage")));
			this.garretraCheckBox6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox6.Dock")));
			this.garretraCheckBox6.Enabled = ((bool)(resources.GetObject("garretraCheckBox6.Enabled")));
			this.garretraCheckBox6.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox6.Font")));
			this.garretraCheckBox6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox6.ImeMode")));
			this.garretraCheckBox6.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox6.Location")));
			this.garretraCheckBox6.Name = "garretraCheckBox6";
			this.garretraCheckBox6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox6.RightToLeft")));
			this.garretraCheckBox6.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox6.Size")));
			this.garretraCheckBox6.TabIndex = ((int)(resources.GetObject("garretraCheckBox6.TabIndex")));
			this.garretraCheckBox6.Text = resources.GetString("garretraCheckBox6.Text");
			this.garretraCheckBox6.Visible = ((bool)(resources.GetObject("garretraCheckBox6.Visible")));
			// 
			// garretraCheckBox5
			// 
			this.garretraCheckBox5.AccessibleDescription = resources.GetString("garretraCheckBox5.AccessibleDescription");
			this.garretraCheckBox5.AccessibleName = resources.GetString("garretraCheckBox5.AccessibleName");
			this.garretraCheckBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox5.Anchor")));
			this.garretraCheckBox5.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox5.AutoScroll")));
			this.garretraCheckBox5.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox5.AutoScrollMargin")));
			this.garretraCheckBox5.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox5.AutoScrollMinSize")));
			this.garretraCheckBox5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox5.BackgroundImage")));
			this.garretraCheckBox5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox5.Dock")));
			this.garretraCheckBox5.Enabled = ((bool)(resources.GetObject("garretraCheckBox5.Enabled")));
			this.garretraCheckBox5.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox5.Font")));
			this.garretraCheckBox5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox5.ImeMode")));
			this.garretraCheckBox5.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox5.Location")));
			this.garretraCheckBox5.Name = "garretraCheckBox5";
			this.garretraCheckBox5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox5.RightToLeft")));
			this.garretraCheckBox5.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox5.Size")));
			this.garretraCheckBox5.TabIndex = ((int)(resources.GetObject("garretraCheckBox5.TabIndex")));
			this.garretraCheckBox5.Text = resources.GetString("garretraCheckBox5.Text");
			this.garretraCheckBox5.Visible = ((bool)(resources.GetObject("garretraCheckBox5.Visible")));
			// 
			// garretraCheckBox4
			// 
			this.garretraCheckBox4.AccessibleDescription = resources.GetString("garretraCheckBox4.AccessibleDescription");
			this.garretraCheckBox4.AccessibleName = resources.GetString("garretraCheckBox4.AccessibleName");
			this.garretraCheckBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox4.Anchor")));
			this.garretraCheckBox4.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox4.AutoScroll")));
			this.garretraCheckBox4.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox4.AutoScrollMargin")));
			this.garretraCheckBox4.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox4.AutoScrollMinSize")));
			this.garretraCheckBox4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox4.BackgroundImage")));
			this.garretraCheckBox4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox4.Dock")));
			this.garretraCheckBox4.Enabled = ((bool)(resources.GetObject("garretraCheckBox4.Enabled")));
			this.garretraCheckBox4.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox4.Font")));
			this.garretraCheckBox4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox4.ImeMode")));
			this.garretraCheckBox4.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox4.Location")));
			this.garretraCheckBox4.Name = "garretraCheckBox4";
			this.garretraCheckBox4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox4.RightToLeft")));
			this.garretraCheckBox4.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox4.Size")));
			this.garretraCheckBox4.TabIndex = ((int)(resources.GetObject("garretraCheckBox4.TabIndex")));
			this.garretraCheckBox4.Text = resources.GetString("garretraCheckBox4.Text");
			this.garretraCheckBox4.Visible = ((bool)(resources.GetObject("garretraCheckBox4.Visible")));
			// 
			// garretraCheckBox3
			// 
			this.garretraCheckBox3.AccessibleDescription = resources.GetString("garretraCheckBox3.AccessibleDescription");
			this.garretraCheckBox3.AccessibleName = resources.GetString("garretraCheckBox3.AccessibleName");
			this.garretraCheckBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox3.Anchor")));
			this.garretraCheckBox3.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox3.AutoScroll")));
			this.garretraCheckBox3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox3.AutoScrollMargin")));
			this.garretraCheckBox3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox3.AutoScrollMinSize")));
			this.garretraCheckBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox3.BackgroundImage")));
			this.garretraCheckBox3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox3.Dock")));
			this.garretraCheckBox3.Enabled = ((bool)(resources.GetObject("garretraCheckBox3.Enabled")));
			this.garretraCheckBox3.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox3.Font")));
			this.garretraCheckBox3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox3.ImeMode")));
			this.garretraCheckBox3.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox3.Location")));
			this.garretraCheckBox3.Name = "garretraCheckBox3";
			this.garretraCheckBox3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox3.RightToLeft")));
			this.garretraCheckBox3.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox3.Size")));
			this.garretraCheckBox3.TabIndex = ((int)(resources.GetObject("garretraCheckBox3.TabIndex")));
			this.garretraCheckBox3.Text = resources.GetString("garretraCheckBox3.Text");
			this.garretraCheckBox3.Visible = ((bool)(resources.GetObject("garretraCheckBox3.Visible")));
			// 
			// garretraCheckBox2
			// 
			this.garretraCheckBox2.AccessibleDescription = resources.GetString("garretraCheckBox2.AccessibleDescription");
			this.garretraCheckBox2.AccessibleName = resources.GetString("garretraCheckBox2.AccessibleName");
			this.garretraCheckBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox2.Anchor")));
			this.garretraCheckBox2.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox2.AutoScroll")));
			this.garretraCheckBox2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox2.AutoScrollMargin")));
			this.garretraCheckBox2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox2.AutoScrollMinSize")));
			this.garretraCheckBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox2.BackgroundImage")));
			this.garretraCheckBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox2.Dock")));
			this.garretraCheckBox2.Enabled = ((bool)(resources.GetObject("garretraCheckBox2.Enabled")));
			this.garretraCheckBox2.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox2.Font")));
			this.garretraCheckBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox2.ImeMode")));
			this.garretraCheckBox2.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox2.Location")));
			this.garretraCheckBox2.Name = "garretraCheckBox2";
			this.garretraCheckBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox2.RightToLeft")));
			this.garretraCheckBox2.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox2.Size")));
			this.garretraCheckBox2.TabIndex = ((int)(resources.GetObject("garretraCheckBox2.TabIndex")));
			this.garretraCheckBox2.Text = resources.GetString("garretraCheckBox2.Text");
			this.garretraCheckBox2.Visible = ((bool)(resources.GetObject("garretraCheckBox2.Visible")));
			// 
			// garretraCheckBox1
			// 
			this.garretraCheckBox1.AccessibleDescription = resources.GetString("garretraCheckBox1.AccessibleDescription");
			this.garretraCheckBox1.AccessibleName = resources.GetString("garretraCheckBox1.AccessibleName");
			this.garretraCheckBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox1.Anchor")));
			this.garretraCheckBox1.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox1.AutoScroll")));
			this.garretraCheckBox1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox1.AutoScrollMargin")));
			this.garretraCheckBox1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox1.AutoScrollMinSize")));
			this.garretraCheckBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox1.BackgroundImage")));
			this.garretraCheckBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox1.Dock")));
			this.garretraCheckBox1.Enabled = ((bool)(resources.GetObject("garretraCheckBox1.Enabled")));
			this.garretraCheckBox1.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox1.Font")));
			this.garretraCheckBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox1.ImeMode")));
			this.garretraCheckBox1.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox1.Location")));
			this.garretraCheckBox1.Name = "garretraCheckBox1";
			this.garretraCheckBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox1.RightToLeft")));
			this.garretraCheckBox1.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox1.Size")));
			this.garretraCheckBox1.TabIndex = ((int)(resources.GetObject("garretraCheckBox1.TabIndex")));
			this.garretraCheckBox1.Text = resources.GetString("garretraCheckBox1.Text");
			this.garretraCheckBox1.Visible = ((bool)(resources.GetObject("garretraCheckBox1.Visible")));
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
			// garretraComboBox1
			// 
			this.garretraComboBox1.AccessibleDescription = resources.GetString("garretraComboBox1.AccessibleDescription");
			this.garretraComboBox1.AccessibleName = resources.GetString("garretraComboBox1.AccessibleName");
			this.garretraComboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraComboBox1.Anchor")));
			this.garretraComboBox1.AutoScroll = ((bool)(resources.GetObject("garretraComboBox1.AutoScroll")));
			this.garretraComboBox1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraComboBox1.AutoScrollMargin")));
			this.garretraComboBox1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraComboBox1.AutoScrollMinSize")));
			this.garretraComboBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraComboBox1.BackgroundImage")));
			this.garretraComboBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraComboBox1.Dock")));
			this.garretraComboBox1.Enabled = ((bool)(resources.GetObject("garretraComboBox1.Enabled")));
			this.garretraComboBox1.Font = ((System.Drawing.Font)(resources.GetObject("garretraComboBox1.Font")));
			this.garretraComboBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraComboBox1.ImeMode")));
			this.garretraComboBox1.Location = ((System.Drawing.Point)(resources.GetObject("garretraComboBox1.Location")));
			this.garretraComboBox1.Name = "garretraComboBox1";
			this.garretraComboBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraComboBox1.RightToLeft")));
			this.garretraComboBox1.Size = ((System.Drawing.Size)(resources.GetObject("garretraComboBox1.Size")));
			this.garretraComboBox1.TabIndex = ((int)(resources.GetObject("garretraComboBox1.TabIndex")));
			this.garretraComboBox1.Text = resources.GetString("garretraComboBox1.Text");
			this.garretraComboBox1.Visible = ((bool)(resources.GetObject("garretraComboBox1.Visible")));
			// 
			// tabPage2
			// 
			this.tabPage2.AccessibleDescription = resources.GetString("tabPage2.AccessibleDescription");
			this.tabPage2.AccessibleName = resources.GetString("tabPage2.AccessibleName");
			this.tabPage2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPage2.Anchor")));
			this.tabPage2.AutoScroll = ((bool)(resources.GetObject("tabPage2.AutoScroll")));
			this.tabPage2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPage2.AutoScrollMargin")));
			this.tabPage2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPage2.AutoScrollMinSize")));
			this.tabPage2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPage2.BackgroundImage")));
			this.tabPage2.Controls.Add(this.garretraComboBox2);
			this.tabPage2.Controls.Add(this.garretraLabel2);
			this.tabPage2.Controls.Add(this.garretraCheckBox20);
			this.tabPage2.Controls.Add(this.garretraCheckBox19);
			this.tabPage2.Controls.Add(this.garretraCheckBox18);
			this.tabPage2.Controls.Add(this.garretraCheckBox17);
			this.tabPage2.Controls.Add(this.garretraCheckBox16);
			this.tabPage2.Controls.Add(this.garretraCheckBox15);
			this.tabPage2.Controls.Add(this.garretraCheckBox14);
			this.tabPage2.Controls.Add(this.garretraCheckBox13);
			this.tabPage2.Controls.Add(this.garretraCheckBox12);
			this.tabPage2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPage2.Dock")));
			this.tabPage2.Enabled = ((bool)(resources.GetObject("tabPage2.Enabled")));
			this.tabPage2.Font = ((System.Drawing.Font)(resources.GetObject("tabPage2.Font")));
			this.tabPage2.ImageIndex = ((int)(resources.GetObject("tabPage2.ImageIndex")));
			this.tabPage2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPage2.ImeMode")));
			this.tabPage2.Location = ((System.Drawing.Point)(resources.GetObject("tabPage2.Location")));
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPage2.RightToLeft")));
			this.tabPage2.Size = ((System.Drawing.Size)(resources.GetObject("tabPage2.Size")));
			this.tabPage2.TabIndex = ((int)(resources.GetObject("tabPage2.TabIndex")));
			this.tabPage2.Text = resources.GetString("tabPage2.Text");
			this.tabPage2.ToolTipText = resources.GetString("tabPage2.ToolTipText");
			this.tabPage2.Visible = ((bool)(resources.GetObject("tabPage2.Visible")));
			// 
			// garretraComboBox2
			// 
			this.garretraComboBox2.AccessibleDescription = resources.GetString("garretraComboBox2.AccessibleDescription");
			this.garretraComboBox2.AccessibleName = resources.GetString("garretraComboBox2.AccessibleName");
			this.garretraComboBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraComboBox2.Anchor")));
			this.garretraComboBox2.AutoScroll = ((bool)(resources.GetObject("garretraComboBox2.AutoScroll")));
			this.garretraComboBox2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraComboBox2.AutoScrollMargin")));
			this.garretraComboBox2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraComboBox2.AutoScrollMinSize")));
			this.garretraComboBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraComboBox2.BackgroundImage")));
			this.garretraComboBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraComboBox2.Dock")));
			this.garretraComboBox2.Enabled = ((bool)(resources.GetObject("garretraComboBox2.Enabled")));
			this.garretraComboBox2.Font = ((System.Drawing.Font)(resources.GetObject("garretraComboBox2.Font")));
			this.garretraComboBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraComboBox2.ImeMode")));
			this.garretraComboBox2.Location = ((System.Drawing.Point)(resources.GetObject("garretraComboBox2.Location")));
			this.garretraComboBox2.Name = "garretraComboBox2";
			this.garretraComboBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraComboBox2.RightToLeft")));
			this.garretraComboBox2.Size = ((System.Drawing.Size)(resources.GetObject("garretraComboBox2.Size")));
			this.garretraComboBox2.TabIndex = ((int)(resources.GetObject("garretraComboBox2.TabIndex")));
			this.garretraComboBox2.Text = resources.GetString("garretraComboBox2.Text");
			this.garretraComboBox2.Visible = ((bool)(resources.GetObject("garretraComboBox2.Visible")));
			// 
			// garretraLabel2
			// 
			this.garretraLabel2.AccessibleDescription = resources.GetString("garretraLabel2.AccessibleDescription");
			this.garretraLabel2.AccessibleName = resources.GetString("garretraLabel2.AccessibleName");
			this.garretraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraLabel2.Anchor")));
			this.garretraLabel2.AutoScroll = ((bool)(resources.GetObject("garretraLabel2.AutoScroll")));
			this.garretraLabel2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraLabel2.AutoScrollMargin")));
			this.garretraLabel2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraLabel2.AutoScrollMinSize")));
			this.garretraLabel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraLabel2.BackgroundImage")));
			this.garretraLabel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraLabel2.Dock")));
			this.garretraLabel2.Enabled = ((bool)(resources.GetObject("garretraLabel2.Enabled")));
			this.garretraLabel2.Font = ((System.Drawing.Font)(resources.GetObject("garretraLabel2.Font")));
			this.garretraLabel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraLabel2.ImeMode")));
			this.garretraLabel2.Location = ((System.Drawing.Point)(resources.GetObject("garretraLabel2.Location")));
			this.garretraLabel2.Name = "garretraLabel2";
			this.garretraLabel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraLabel2.RightToLeft")));
			this.garretraLabel2.Size = ((System.Drawing.Size)(resources.GetObject("garretraLabel2.Size")));
			this.garretraLabel2.TabIndex = ((int)(resources.GetObject("garretraLabel2.TabIndex")));
			this.garretraLabel2.TabStop = false;
			this.garretraLabel2.Text = resources.GetString("garretraLabel2.Text");
			this.garretraLabel2.Visible = ((bool)(resources.GetObject("garretraLabel2.Visible")));
			// 
			// garretraCheckBox20
			// 
			this.garretraCheckBox20.AccessibleDescription = resources.GetString("garretraCheckBox20.AccessibleDescription");
			this.garretraCheckBox20.AccessibleName = resources.GetString("garretraCheckBox20.AccessibleName");
			this.garretraCheckBox20.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox20.Anchor")));
			this.garretraCheckBox20.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox20.AutoScroll")));
			this.garretraCheckBox20.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox20.AutoScrollMargin")));
			this.garretraCheckBox20.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox20.AutoScrollMinSize")));
			this.garretraCheckBox20.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox20.BackgroundImage")));
			this.garretraCheckBox20.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox20.Dock")));
			this.garretraCheckBox20.Enabled = ((bool)(resources.GetObject("garretraCheckBox20.Enabled")));
			this.garretraCheckBox20.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox20.Font")));
			this.garretraCheckBox20.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox20.ImeMode")));
			this.garretraCheckBox20.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox20.Location")));
			this.garretraCheckBox20.Name = "garretraCheckBox20";
			this.garretraCheckBox20.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox20.RightToLeft")));
			this.garretraCheckBox20.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox20.Size")));
			this.garretraCheckBox20.TabIndex = ((int)(resources.GetObject("garretraCheckBox20.TabIndex")));
			this.garretraCheckBox20.Text = resources.GetString("garretraCheckBox20.Text");
			this.garretraCheckBox20.Visible = ((bool)(resources.GetObject("garretraCheckBox20.Visible")));
			// 
			// garretraCheckBox19
			// 
			this.garretraCheckBox19.AccessibleDescription = resources.GetString("garretraCheckBox19.AccessibleDescription");
			this.garretraCheckBox19.AccessibleName = resources.GetString("garretraCheckBox19.AccessibleName");
			this.garretraCheckBox19.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox19.Anchor")));
			this.garretraCheckBox19.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox19.AutoScroll")));
			this.garretraCheckBox19.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox19.AutoScrollMargin")));
			this.garretraCheckBox19.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox19.AutoScrollMinSize")));
			this.garretraCheckBox19.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox19.BackgroundImage")));
			this.garretraCheckBox19.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox19.Dock")));
			this.garretraCheckBox19.Enabled = ((bool)(resources.GetObject("garretraCheckBox19.Enabled")));
			this.garretraCheckBox19.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox19.Font")));
			this.garretraCheckBox19.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox19.ImeMode")));
			this.garretraCheckBox19.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox19.Location")));
			this.garretraCheckBox19.Name = "garretraCheckBox19";
			this.garretraCheckBox19.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox19.RightToLeft")));
			this.garretraCheckBox19.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox19.Size")));
			this.garretraCheckBox19.TabIndex = ((int)(resources.GetObject("garretraCheckBox19.TabIndex")));
			this.garretraCheckBox19.Text = resources.GetString("garretraCheckBox19.Text");
			this.garretraCheckBox19.Visible = ((bool)(resources.GetObject("garretraCheckBox19.Visible")));
			// 
			// garretraCheckBox18
			// 
			this.garretraCheckBox18.AccessibleDescription = resources.GetString("garretraCheckBox18.AccessibleDescription");
			this.garretraCheckBox18.AccessibleName = resources.GetString("garretraCheckBox18.AccessibleName");
			this.garretraCheckBox18.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox18.Anchor")));
			this.garretraCheckBox18.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox18.AutoScroll")));
			this.garretraCheckBox18.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox18.AutoScrollMargin")));
			this.garretraCheckBox18.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox18.AutoScrollMinSize")));
			this.garretraCheckBox18.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox18.BackgroundImage")));
			this.garretraCheckBox18.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox18.Dock")));
			this.garretraCheckBox18.Enabled = ((bool)(resources.GetObject("garretraCheckBox18.Enabled")));
			this.garretraCheckBox18.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox18.Font")));
			this.garretraCheckBox18.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox18.ImeMode")));
			this.garretraCheckBox18.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox18.Location")));
			this.garretraCheckBox18.Name = "garretraCheckBox18";
			this.garretraCheckBox18.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox18.RightToLeft")));
			this.garretraCheckBox18.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox18.Size")));
			this.garretraCheckBox18.TabIndex = ((int)(resources.GetObject("garretraCheckBox18.TabIndex")));
			this.garretraCheckBox18.Text = resources.GetString("garretraCheckBox18.Text");
			this.garretraCheckBox18.Visible = ((bool)(resources.GetObject("garretraCheckBox18.Visible")));
			// 
			// garretraCheckBox17
			// 
			this.garretraCheckBox17.AccessibleDescription = resources.GetString("garretraCheckBox17.AccessibleDescription");
			this.garretraCheckBox17.AccessibleName = resources.GetString("garretraCheckBox17.AccessibleName");
			this.garretraCheckBox17.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox17.Anchor")));
			this.garretraCheckBox17.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox17.AutoScroll")));
			this.garretraCheckBox17.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox17.AutoScrollMargin")));
			this.garretraCheckBox17.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox17.AutoScrollMinSize")));
			this.garretraCheckBox17.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox17.BackgroundImage")));
			this.garretraCheckBox17.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox17.Dock")));
			this.garretraCheckBox17.Enabled = ((bool)(resources.GetObject("garretraCheckBox17.Enabled")));
			this.garretraCheckBox17.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox17.Font")));
			this.garretraCheckBox17.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox17.ImeMode")));
			this.garretraCheckBox17.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox17.Location")));
			this.garretraCheckBox17.Name = "garretraCheckBox17";
			this.garretraCheckBox17.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox17.RightToLeft")));
			this.garretraCheckBox17.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox17.Size")));
			this.garretraCheckBox17.TabIndex = ((int)(resources.GetObject("garretraCheckBox17.TabIndex")));
			this.garretraCheckBox17.Text = resources.GetString("garretraCheckBox17.Text");
			this.garretraCheckBox17.Visible = ((bool)(resources.GetObject("garretraCheckBox17.Visible")));
			// 
			// garretraCheckBox16
			// 
			this.garretraCheckBox16.AccessibleDescription = resources.GetString("garretraCheckBox16.AccessibleDescription");
			this.garretraCheckBox16.AccessibleName = resources.GetString("garretraCheckBox16.AccessibleName");
			this.garretraCheckBox16.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox16.Anchor")));
			this.garretraCheckBox16.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox16.AutoScroll")));
			this.garretraCheckBox16.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox16.AutoScrollMargin")));
			this.garretraCheckBox16.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox16.AutoScrollMinSize")));
			this.garretraCheckBox16.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox16.BackgroundImage")));
			this.garretraCheckBox16.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox16.Dock")));
			this.garretraCheckBox16.Enabled = ((bool)(resources.GetObject("garretraCheckBox16.Enabled")));
			this.garretraCheckBox16.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox16.Font")));
			this.garretraCheckBox16.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox16.ImeMode")));
			this.garretraCheckBox16.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox16.Location")));
			this.garretraCheckBox16.Name = "garretraCheckBox16";
			this.garretraCheckBox16.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox16.RightToLeft")));
			this.garretraCheckBox16.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox16.Size")));
			this.garretraCheckBox16.TabIndex = ((int)(resources.GetObject("garretraCheckBox16.TabIndex")));
			this.garretraCheckBox16.Text = resources.GetString("garretraCheckBox16.Text");
			this.garretraCheckBox16.Visible = ((bool)(resources.GetObject("garretraCheckBox16.Visible")));
			// 
			// garretraCheckBox15
			// 
			this.garretraCheckBox15.AccessibleDescription = resources.GetString("garretraCheckBox15.AccessibleDescription");
			this.garretraCheckBox15.AccessibleName = resources.GetString("garretraCheckBox15.AccessibleName");
			this.garretraCheckBox15.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox15.Anchor")));
			this.garretraCheckBox15.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox15.AutoScroll")));
			this.garretraCheckBox15.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox15.AutoScrollMargin")));
			this.garretraCheckBox15.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox15.AutoScrollMinSize")));
			this.garretraCheckBox15.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox15.BackgroundImage")));
			this.garretraCheckBox15.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox15.Dock")));
			this.garretraCheckBox15.Enabled = ((bool)(resources.GetObject("garretraCheckBox15.Enabled")));
			this.garretraCheckBox15.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox15.Font")));
			this.garretraCheckBox15.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox15.ImeMode")));
			this.garretraCheckBox15.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox15.Location")));
			this.garretraCheckBox15.Name = "garretraCheckBox15";
			this.garretraCheckBox15.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox15.RightToLeft")));
			this.garretraCheckBox15.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox15.Size")));
			this.garretraCheckBox15.TabIndex = ((int)(resources.GetObject("garretraCheckBox15.TabIndex")));
			this.garretraCheckBox15.Text = resources.GetString("garretraCheckBox15.Text");
			this.garretraCheckBox15.Visible = ((bool)(resources.GetObject("garretraCheckBox15.Visible")));
			// 
			// garretraCheckBox14
			// 
			this.garretraCheckBox14.AccessibleDescription = resources.GetString("garretraCheckBox14.AccessibleDescription");
			this.garretraCheckBox14.AccessibleName = resources.GetString("garretraCheckBox14.AccessibleName");
			this.garretraCheckBox14.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox14.Anchor")));
			this.garretraCheckBox14.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox14.AutoScroll")));
			this.garretraCheckBox14.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox14.AutoScrollMargin")));
			this.garretraCheckBox14.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox14.AutoScrollMinSize")));
			this.garretraCheckBox14.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox14.BackgroundImage")));
			this.garretraCheckBox14.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox14.Dock")));
			this.garretraCheckBox14.Enabled = ((bool)(resources.GetObject("garretraCheckBox14.Enabled")));
			this.garretraCheckBox14.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox14.Font")));
			this.garretraCheckBox14.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox14.ImeMode")));
			this.garretraCheckBox14.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox14.Location")));
			this.garretraCheckBox14.Name = "garretraCheckBox14";
			this.garretraCheckBox14.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox14.RightToLeft")));
			this.garretraCheckBox14.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox14.Size")));
			this.garretraCheckBox14.TabIndex = ((int)(resources.GetObject("garretraCheckBox14.TabIndex")));
			this.garretraCheckBox14.Text = resources.GetString("garretraCheckBox14.Text");
			this.garretraCheckBox14.Visible = ((bool)(resources.GetObject("garretraCheckBox14.Visible")));
			// 
			// garretraCheckBox13
			// 
			this.garretraCheckBox13.AccessibleDescription = resources.GetString("garretraCheckBox13.AccessibleDescription");
			this.garretraCheckBox13.AccessibleName = resources.GetString("garretraCheckBox13.AccessibleName");
			this.garretraCheckBox13.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox13.Anchor")));
			this.garretraCheckBox13.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox13.AutoScroll")));
			this.garretraCheckBox13.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox13.AutoScrollMargin")));
			this.garretraCheckBox13.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox13.AutoScrollMinSize")));
			this.garretraCheckBox13.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox13.BackgroundImage")));
			this.garretraCheckBox13.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox13.Dock")));
			this.garretraCheckBox13.Enabled = ((bool)(resources.GetObject("garretraCheckBox13.Enabled")));
			this.garretraCheckBox13.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox13.Font")));
			this.garretraCheckBox13.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox13.ImeMode")));
			this.garretraCheckBox13.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox13.Location")));
			this.garretraCheckBox13.Name = "garretraCheckBox13";
			this.garretraCheckBox13.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox13.RightToLeft")));
			this.garretraCheckBox13.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox13.Size")));
			this.garretraCheckBox13.TabIndex = ((int)(resources.GetObject("garretraCheckBox13.TabIndex")));
			this.garretraCheckBox13.Text = resources.GetString("garretraCheckBox13.Text");
			this.garretraCheckBox13.Visible = ((bool)(resources.GetObject("garretraCheckBox13.Visible")));
			// 
			// garretraCheckBox12
			// 
			this.garretraCheckBox12.AccessibleDescription = resources.GetString("garretraCheckBox12.AccessibleDescription");
			this.garretraCheckBox12.AccessibleName = resources.GetString("garretraCheckBox12.AccessibleName");
			this.garretraCheckBox12.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox12.Anchor")));
			this.garretraCheckBox12.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox12.AutoScroll")));
			this.garretraCheckBox12.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox12.AutoScrollMargin")));
			this.garretraCheckBox12.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox12.AutoScrollMinSize")));
			this.garretraCheckBox12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox12.BackgroundImage")));
			this.garretraCheckBox12.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox12.Dock")));
			this.garretraCheckBox12.Enabled = ((bool)(resources.GetObject("garretraCheckBox12.Enabled")));
			this.garretraCheckBox12.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox12.Font")));
			this.garretraCheckBox12.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox12.ImeMode")));
			this.garretraCheckBox12.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox12.Location")));
			this.garretraCheckBox12.Name = "garretraCheckBox12";
			this.garretraCheckBox12.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox12.RightToLeft")));
			this.garretraCheckBox12.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox12.Size")));
			this.garretraCheckBox12.TabIndex = ((int)(resources.GetObject("garretraCheckBox12.TabIndex")));
			this.garretraCheckBox12.Text = resources.GetString("garretraCheckBox12.Text");
			this.garretraCheckBox12.Visible = ((bool)(resources.GetObject("garretraCheckBox12.Visible")));
			// 
			// tabPage3
			// 
			this.tabPage3.AccessibleDescription = resources.GetString("tabPage3.AccessibleDescription");
			this.tabPage3.AccessibleName = resources.GetString("tabPage3.AccessibleName");
			this.tabPage3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPage3.Anchor")));
			this.tabPage3.AutoScroll = ((bool)(resources.GetObject("tabPage3.AutoScroll")));
			this.tabPage3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPage3.AutoScrollMargin")));
			this.tabPage3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPage3.AutoScrollMinSize")));
			this.tabPage3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPage3.BackgroundImage")));
			this.tabPage3.Controls.Add(this.garretraConfidenceLevel1);
			this.tabPage3.Controls.Add(this.garretraLabel3);
			this.tabPage3.Controls.Add(this.garretraCheckBox25);
			this.tabPage3.Controls.Add(this.garretraCheckBox24);
			this.tabPage3.Controls.Add(this.garretraCheckBox23);
			this.tabPage3.Controls.Add(this.garretraCheckBox22);
			this.tabPage3.Controls.Add(this.garretraCheckBox21);
			this.tabPage3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPage3.Dock")));
			this.tabPage3.Enabled = ((bool)(resources.GetObject("tabPage3.Enabled")));
			this.tabPage3.Font = ((System.Drawing.Font)(resources.GetObject("tabPage3.Font")));
			this.tabPage3.ImageIndex = ((int)(resources.GetObject("tabPage3.ImageIndex")));
			this.tabPage3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPage3.ImeMode")));
			this.tabPage3.Location = ((System.Drawing.Point)(resources.GetObject("tabPage3.Location")));
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPage3.RightToLeft")));
			this.tabPage3.Size = ((System.Drawing.Size)(resources.GetObject("tabPage3.Size")));
			this.tabPage3.TabIndex = ((int)(resources.GetObject("tabPage3.TabIndex")));
			this.tabPage3.Text = resources.GetString("tabPage3.Text");
			this.tabPage3.ToolTipText = resources.GetString("tabPage3.ToolTipText");
			this.tabPage3.Visible = ((bool)(resources.GetObject("tabPage3.Visible")));
			// 
			// garretraConfidenceLevel1
			// 
			this.garretraConfidenceLevel1.AccessibleDescription = resources.GetString("garretraConfidenceLevel1.AccessibleDescription");
			this.garretraConfidenceLevel1.AccessibleName = resources.GetString("garretraConfidenceLevel1.AccessibleName");
			this.garretraConfidenceLevel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraConfidenceLevel1.Anchor")));
			this.garretraConfidenceLevel1.AutoScroll = ((bool)(resources.GetObject("garretraConfidenceLevel1.AutoScroll")));
			this.garretraConfidenceLevel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraConfidenceLevel1.AutoScrollMargin")));
			this.garretraConfidenceLevel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraConfidenceLevel1.AutoScrollMinSize")));
			this.garretraConfidenceLevel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraConfidenceLevel1.BackgroundImage")));
			this.garretraConfidenceLevel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraConfidenceLevel1.Dock")));
			this.garretraConfidenceLevel1.Enabled = ((bool)(resources.GetObject("garretraConfidenceLevel1.Enabled")));
			this.garretraConfidenceLevel1.Font = ((System.Drawing.Font)(resources.GetObject("garretraConfidenceLevel1.Font")));
			this.garretraConfidenceLevel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraConfidenceLevel1.ImeMode")));
			this.garretraConfidenceLevel1.Location = ((System.Drawing.Point)(resources.GetObject("garretraConfidenceLevel1.Location")));
			this.garretraConfidenceLevel1.Name = "garretraConfidenceLevel1";
			this.garretraConfidenceLevel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraConfidenceLevel1.RightToLeft")));
			this.garretraConfidenceLevel1.Size = ((System.Drawing.Size)(resources.GetObject("garretraConfidenceLevel1.Size")));
			this.garretraConfidenceLevel1.TabIndex = ((int)(resources.GetObject("garretraConfidenceLevel1.TabIndex")));
			this.garretraConfidenceLevel1.Visible = ((bool)(resources.GetObject("garretraConfidenceLevel1.Visible")));
			// 
			// garretraLabel3
			// 
			this.garretraLabel3.AccessibleDescription = resources.GetString("garretraLabel3.AccessibleDescription");
			this.garretraLabel3.AccessibleName = resources.GetString("garretraLabel3.AccessibleName");
			this.garretraLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraLabel3.Anchor")));
			this.garretraLabel3.AutoScroll = ((bool)(resources.GetObject("garretraLabel3.AutoScroll")));
			this.garretraLabel3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraLabel3.AutoScrollMargin")));
			this.garretraLabel3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraLabel3.AutoScrollMinSize")));
			this.garretraLabel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraLabel3.BackgroundImage")));
			this.garretraLabel3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraLabel3.Dock")));
			this.garretraLabel3.Enabled = ((bool)(resources.GetObject("garretraLabel3.Enabled")));
			this.garretraLabel3.Font = ((System.Drawing.Font)(resources.GetObject("garretraLabel3.Font")));
			this.garretraLabel3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraLabel3.ImeMode")));
			this.garretraLabel3.Location = ((System.Drawing.Point)(resources.GetObject("garretraLabel3.Location")));
			this.garretraLabel3.Name = "garretraLabel3";
			this.garretraLabel3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraLabel3.RightToLeft")));
			this.garretraLabel3.Size = ((System.Drawing.Size)(resources.GetObject("garretraLabel3.Size")));
			this.garretraLabel3.TabIndex = ((int)(resources.GetObject("garretraLabel3.TabIndex")));
			this.garretraLabel3.TabStop = false;
			this.garretraLabel3.Text = resources.GetString("garretraLabel3.Text");
			this.garretraLabel3.Visible = ((bool)(resources.GetObject("garretraLabel3.Visible")));
			// 
			// garretraCheckBox25
			// 
			this.garretraCheckBox25.AccessibleDescription = resources.GetString("garretraCheckBox25.AccessibleDescription");
			this.garretraCheckBox25.AccessibleName = resources.GetString("garretraCheckBox25.AccessibleName");
			this.garretraCheckBox25.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox25.Anchor")));
			this.garretraCheckBox25.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox25.AutoScroll")));
			this.garretraCheckBox25.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox25.AutoScrollMargin")));
			this.garretraCheckBox25.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox25.AutoScrollMinSize")));
			this.garretraCheckBox25.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox25.BackgroundImage")));
			this.garretraCheckBox25.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox25.Dock")));
			this.garretraCheckBox25.Enabled = ((bool)(resources.GetObject("garretraCheckBox25.Enabled")));
			this.garretraCheckBox25.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox25.Font")));
			this.garretraCheckBox25.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox25.ImeMode")));
			this.garretraCheckBox25.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox25.Location")));
			this.garretraCheckBox25.Name = "garretraCheckBox25";
			this.garretraCheckBox25.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox25.RightToLeft")));
			this.garretraCheckBox25.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox25.Size")));
			this.garretraCheckBox25.TabIndex = ((int)(resources.GetObject("garretraCheckBox25.TabIndex")));
			this.garretraCheckBox25.Text = resources.GetString("garretraCheckBox25.Text");
			this.garretraCheckBox25.Visible = ((bool)(resources.GetObject("garretraCheckBox25.Visible")));
			// 
			// garretraCheckBox24
			// 
			this.garretraCheckBox24.AccessibleDescription = resources.GetString("garretraCheckBox24.AccessibleDescription");
			this.garretraCheckBox24.AccessibleName = resources.GetString("garretraCheckBox24.AccessibleName");
			this.garretraCheckBox24.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox24.Anchor")));
			this.garretraCheckBox24.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox24.AutoScroll")));
			this.garretraCheckBox24.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox24.AutoScrollMargin")));
			this.garretraCheckBox24.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox24.AutoScrollMinSize")));
			this.garretraCheckBox24.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox24.BackgroundImage")));
			this.garretraCheckBox24.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox24.Dock")));
			this.garretraCheckBox24.Enabled = ((bool)(resources.GetObject("garretraCheckBox24.Enabled")));
			this.garretraCheckBox24.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox24.Font")));
			this.garretraCheckBox24.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox24.ImeMode")));
			this.garretraCheckBox24.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox24.Location")));
			this.garretraCheckBox24.Name = "garretraCheckBox24";
			this.garretraCheckBox24.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox24.RightToLeft")));
			this.garretraCheckBox24.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox24.Size")));
			this.garretraCheckBox24.TabIndex = ((int)(resources.GetObject("garretraCheckBox24.TabIndex")));
			this.garretraCheckBox24.Text = resources.GetString("garretraCheckBox24.Text");
			this.garretraCheckBox24.Visible = ((bool)(resources.GetObject("garretraCheckBox24.Visible")));
			// 
			// garretraCheckBox23
			// 
			this.garretraCheckBox23.AccessibleDescription = resources.GetString("garretraCheckBox23.AccessibleDescription");
			this.garretraCheckBox23.AccessibleName = resources.GetString("garretraCheckBox23.AccessibleName");
			this.garretraCheckBox23.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox23.Anchor")));
			this.garretraCheckBox23.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox23.AutoScroll")));
			this.garretraCheckBox23.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox23.AutoScrollMargin")));
			this.garretraCheckBox23.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox23.AutoScrollMinSize")));
			this.garretraCheckBox23.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox23.BackgroundImage")));
			this.garretraCheckBox23.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox23.Dock")));
			this.garretraCheckBox23.Enabled = ((bool)(resources.GetObject("garretraCheckBox23.Enabled")));
			this.garretraCheckBox23.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox23.Font")));
			this.garretraCheckBox23.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox23.ImeMode")));
			this.garretraCheckBox23.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox23.Location")));
			this.garretraCheckBox23.Name = "garretraCheckBox23";
			this.garretraCheckBox23.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox23.RightToLeft")));
			this.garretraCheckBox23.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox23.Size")));
			this.garretraCheckBox23.TabIndex = ((int)(resources.GetObject("garretraCheckBox23.TabIndex")));
			this.garretraCheckBox23.Text = resources.GetString("garretraCheckBox23.Text");
			this.garretraCheckBox23.Visible = ((bool)(resources.GetObject("garretraCheckBox23.Visible")));
			// 
			// garretraCheckBox22
			// 
			this.garretraCheckBox22.AccessibleDescription = resources.GetString("garretraCheckBox22.AccessibleDescription");
			this.garretraCheckBox22.AccessibleName = resources.GetString("garretraCheckBox22.AccessibleName");
			this.garretraCheckBox22.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox22.Anchor")));
			this.garretraCheckBox22.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox22.AutoScroll")));
			this.garretraCheckBox22.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox22.AutoScrollMargin")));
			this.garretraCheckBox22.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox22.AutoScrollMinSize")));
			this.garretraCheckBox22.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox22.BackgroundImage")));
			this.garretraCheckBox22.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox22.Dock")));
			this.garretraCheckBox22.Enabled = ((bool)(resources.GetObject("garretraCheckBox22.Enabled")));
			this.garretraCheckBox22.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox22.Font")));
			this.garretraCheckBox22.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox22.ImeMode")));
			this.garretraCheckBox22.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox22.Location")));
			this.garretraCheckBox22.Name = "garretraCheckBox22";
			this.garretraCheckBox22.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox22.RightToLeft")));
			this.garretraCheckBox22.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox22.Size")));
			this.garretraCheckBox22.TabIndex = ((int)(resources.GetObject("garretraCheckBox22.TabIndex")));
			this.garretraCheckBox22.Text = resources.GetString("garretraCheckBox22.Text");
			this.garretraCheckBox22.Visible = ((bool)(resources.GetObject("garretraCheckBox22.Visible")));
			// 
			// garretraCheckBox21
			// 
			this.garretraCheckBox21.AccessibleDescription = resources.GetString("garretraCheckBox21.AccessibleDescription");
			this.garretraCheckBox21.AccessibleName = resources.GetString("garretraCheckBox21.AccessibleName");
			this.garretraCheckBox21.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraCheckBox21.Anchor")));
			this.garretraCheckBox21.AutoScroll = ((bool)(resources.GetObject("garretraCheckBox21.AutoScroll")));
			this.garretraCheckBox21.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox21.AutoScrollMargin")));
			this.garretraCheckBox21.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox21.AutoScrollMinSize")));
			this.garretraCheckBox21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraCheckBox21.BackgroundImage")));
			this.garretraCheckBox21.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraCheckBox21.Dock")));
			this.garretraCheckBox21.Enabled = ((bool)(resources.GetObject("garretraCheckBox21.Enabled")));
			this.garretraCheckBox21.Font = ((System.Drawing.Font)(resources.GetObject("garretraCheckBox21.Font")));
			this.garretraCheckBox21.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraCheckBox21.ImeMode")));
			this.garretraCheckBox21.Location = ((System.Drawing.Point)(resources.GetObject("garretraCheckBox21.Location")));
			this.garretraCheckBox21.Name = "garretraCheckBox21";
			this.garretraCheckBox21.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraCheckBox21.RightToLeft")));
			this.garretraCheckBox21.Size = ((System.Drawing.Size)(resources.GetObject("garretraCheckBox21.Size")));
			this.garretraCheckBox21.TabIndex = ((int)(resources.GetObject("garretraCheckBox21.TabIndex")));
			this.garretraCheckBox21.Text = resources.GetString("garretraCheckBox21.Text");
			this.garretraCheckBox21.Visible = ((bool)(resources.GetObject("garretraCheckBox21.Visible")));
			// 
			// EditStatisticsPage
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.tabControl1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "EditStatisticsPage";
			this.PageDescription = resources.GetString("$this.PageDescription");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Rebinds every control on each model change, so the page always edits the current model.
		/// Options are looked up by string key, and each key must match a name in the model's
		/// option lists.
		/// </summary>
		protected override void OnModelChanged(EventArgs e)
		{
			base.OnModelChanged (e);
			// Single-valued settings are read from the model's state properties, while the check
			// boxes bind to entries inside the named option lists.
			PropertyCollection props = Model.State.Properties;
			OptionsCollection indstat = Model.GetPropertyOptionList("BasicStats").Options;
			garretraCheckBox1.Property = indstat["Mean"];
			garretraCheckBox2.Property = indstat["Stddev"];
			garretraCheckBox3.Property = indstat["Stderr"];
			garretraCheckBox4.Property = indstat["Var"];
			garretraCheckBox5.Property = indstat["Min"];
			garretraCheckBox6.Property = indstat["Max"];
			garretraCheckBox7.Property = indstat["Range"];
			garretraCheckBox8.Property = indstat["Sum"];
			garretraCheckBox9.Property = indstat["SumWgt"];
			garretraCheckBox10.Property = indstat["N"];
			garretraCheckBox11.Property = indstat["NMISS"];
			// Binds the nine percentile check boxes on the second tab, from P1 through P99, plus
			// the quantile-method combo box.
			OptionsCollection percs = Model.GetPropertyOptionList("Percentiles").Options;
			garretraCheckBox12.Property = percs["P1"];
			garretraCheckBox13.Property = percs["P5"];
			garretraCheckBox14.Property = percs["P10"];
			garretraCheckBox15.Property = percs["P25"];
			garretraCheckBox16.Property = percs["P50"];
			garretraCheckBox17.Property = percs["P75"];
			garretraCheckBox18.Property = percs["P90"];
			garretraCheckBox19.Property = percs["P95"];
			garretraCheckBox20.Property = percs["P99"];
			garretraComboBox2.Property = props["QuantileMethod"];
			OptionsCollection other = Model.GetPropertyOptionList("AdditionalStats").Options;
			garretraCheckBox21.Property = other["CLM"];
			garretraCheckBox22.Property = other["TandProbT"];
			garretraCheckBox23.Property = other["CV"];
			garretraCheckBox24.Property = other["CSS"];
			garretraCheckBox25.Property = other["UCSS"];
			garretraConfidenceLevel1.Property = props["ConfLevel"];
			// This binding is for the combo box on the first tab, even though it is set last.
			garretraComboBox1.Property = props["MaxDec"];
		}

		/// <summary>
		/// Only the BasicStats list is checked. For example, if only P50 and CV are ticked, no
		/// basic option is selected, so e.Cancel becomes true and the "no statistic" message is
		/// shown.
		/// </summary>
		public override void OnDismissing(GARRETRA.SharedUI.PageDismissingEventArgs e)
		{
			bool flag = false;
			// The refusal message is loaded up front and cleared only when a selected option is
			// found.
			string reason = SummaryStatisticsModel._TaskTranslate.GetString("NoStatSelected.Reason");
			// If there is no model, flag stays false and leaving the page is refused.
			if (Model != null)
			{
				OptionsCollection indstat = Model.GetPropertyOptionList("BasicStats").Options;
				// The count is read once, and the loop stops at the first selected option.
				for (int i = 0, n = indstat.Count; i < n; i++)
				{
					if (indstat[i].Selected)
					{
						flag = true;
						reason = String.Empty;
						break;
					}
				}
			}
			// Cancel and CancelMessage are assigned on both paths, so any value set earlier is
			// overwritten.
			e.Cancel = !flag;
			e.CancelMessage = reason;
		}
	}
}
