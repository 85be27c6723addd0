/*
 * Builds a task options panel of check boxes, check-box groups and numeric edits, and binds each
 * control to a named entry in the task model's state. InitializeComponent creates the controls and
 * reads their layout and text from the class's resources. UpdateControlProperties then links each
 * control to its state object.
 */
#region Using Directives

using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;
using GARRETRA.EG.Tasks.TaskSDK;


#endregion

namespace GARRETRA.EG.Tasks.LinearModels
{
	/// <summary>
	/// The advanced model options panel.
	/// </summary>
	public class AdvancedModelPanel : TaskPanel
	{
		/// <summary>
		/// Group box 1 holds the estimable-function and aliasing controls; group box 3 holds the
		/// tolerance check box, both numeric edits and both labels.
		/// </summary>
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox garretraPlainGroupBox1;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox garretraPlainGroupBox3;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel garretraLabel1;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel garretraLabel2;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox generalEstimableFunctionsCtl;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox aliasingCtl;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericEdit zetaCtl;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox toleranceCtl;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericEdit singularCtl;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup estimableFunctionsToShowCtl;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup matricesToShowCtl;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Constructors and Disposers
		/// <summary>
		/// Sets up the advanced options panel.
		/// </summary>
		public AdvancedModelPanel()
		{
			InitializeComponent();

			// Runs after InitializeComponent, so it replaces the Title value that method read from
			// the resources.
			Title = TaskString("Title.AdvancedOptions");
		}
		#endregion		
		
		#region Windows menu generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false, the components container is left alone; base.Dispose runs
			// in both cases.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AdvancedModelPanel));
			this.garretraPlainGroupBox1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.estimableFunctionsToShowCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup();
			this.aliasingCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.generalEstimableFunctionsCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraPlainGroupBox3 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.toleranceCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.garretraLabel1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.zetaCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericEdit();
			this.singularCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericEdit();
			this.garretraLabel2 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.matricesToShowCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup();
			this.garretraPlainGroupBox1.SuspendLayout();
			this.garretraPlainGroupBox3.SuspendLayout();
			this.SuspendLayout();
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
			this.garretraPlainGroupBox1.Controls.Add(this.estimableFunctionsToShowCtl);
			this.garretraPlainGroupBox1.Controls.Add(this.aliasingCtl);
			this.garretraPlainGroupBox1.Controls.Add(this.generalEstimableFunctionsCtl);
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
			this.garretraPlainGroupBox1.Visible = ((bool)(resources.GetObject("garretraPlainGroupBox1.Visible")));
			// 
			// estimableFunctionsToShowCtl
			// 
			this.estimableFunctionsToShowCtl.AccessibleDescription = resources.GetString("estimableFunctionsToShowCtl.AccessibleDescription");
			this.estimableFunctionsToShowCtl.AccessibleName = resources.GetString("estimableFunctionsToShowCtl.AccessibleName");
			this.estimableFunctionsToShowCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("estimableFunctionsToShowCtl.Anchor")));
			this.estimableFunctionsToShowCtl.AutoEnableDisable = false;
			this.estimableFunctionsToShowCtl.AutoScroll = ((bool)(resources.GetObject("estimableFunctionsToShowCtl.AutoScroll")));
			this.estimableFunctionsToShowCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("estimableFunctionsToShowCtl.AutoScrollMargin")));
			this.estimableFunctionsToShowCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("estimableFunctionsToShowCtl.AutoScrollMinSize")));
			this.estimableFunctionsToShowCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("estimableFunctionsToShowCtl.BackgroundImage")));
			this.estimableFunctionsToShowCtl.Checked = true;
			this.estimableFunctionsToShowCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("estimableFunctionsToShowCtl.Dock")));
			this.estimableFunctionsToShowCtl.Enabled = ((bool)(resources.GetObject("estimableFunctionsToShowCtl.Enabled")));
			this.estimableFunctionsToShowCtl.Font = ((System.Drawing.Font)(resources.GetObject("estimableFunctionsToShowCtl.Font")));
			this.estimableFunctionsToShowCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("estimableFunctionsToShowCtl.ImeMode")));
			this.estimableFunctionsToShowCtl.Location = ((System.Drawing.Point)(resources.GetObject("estimableFunctionsToShowCtl.Location")));
			this.estimableFunctionsToShowCtl.Name = "estimableFunctionsToShowCtl";
			this.estimableFunctionsToShowCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("estimableFunctionsToShowCtl.RightToLeft")));
			this.estimableFunctionsToShowCtl.Size = ((System.Drawing.Size)(resources.GetObject("estimableFunctionsToShowCtl.Size")));
			this.estimableFunctionsToShowCtl.SubLabel = resources.GetString("estimableFunctionsToShowCtl.SubLabel");
			this.estimableFunctionsToShowCtl.TabIndex = ((int)(resources.GetObject("estimableFunctionsToShowCtl.TabIndex")));
			this.estimableFunctionsToShowCtl.Text = resources.GetString("estimableFunctionsToShowCtl.Text");
			this.estimableFunctionsToShowCtl.Visible = ((bool)(resources.GetObject("estimableFunctionsToShowCtl.Visible")));
			// 
			// aliasingCtl
			// 
			this.aliasingCtl.AccessibleDescription = resources.GetString("aliasingCtl.AccessibleDescription");
			this.aliasingCtl.AccessibleName = resources.GetString("aliasingCtl.AccessibleName");
			this.aliasingCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("aliasingCtl.Anchor")));
			this.aliasingCtl.AutoScroll = ((bool)(resources.GetObject("aliasingCtl.AutoScroll")));
			this.aliasingCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("aliasingCtl.AutoScrollMargin")));
			this.aliasingCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("aliasingCtl.AutoScrollMinSize")));
			this.aliasingCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aliasingCtl.BackgroundImage")));
			this.aliasingCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("aliasingCtl.Dock")));
			this.aliasingCtl.Enabled = ((bool)(resources.GetObject("aliasingCtl.Enabled")));
			this.aliasingCtl.Font = ((System.Drawing.Font)(resources.GetObject("aliasingCtl.Font")));
			this.aliasingCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("aliasingCtl.ImeMode")));
			this.aliasingCtl.Location = ((System.Drawing.Point)(resources.GetObject("aliasingCtl.Location")));
			this.aliasingCtl.Name = "aliasingCtl";
			this.aliasingCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("aliasingCtl.RightToLeft")));
			this.aliasingCtl.Size = ((System.Drawing.Size)(resources.GetObject("aliasingCtl.Size")));
			this.aliasingCtl.TabIndex = ((int)(resources.GetObject("aliasingCtl.TabIndex")));
			this.aliasingCtl.Text = resources.GetString("aliasingCtl.Text");
			this.aliasingCtl.ThemesEnabled = true;
			this.aliasingCtl.Visible = ((bool)(resources.GetObject("aliasingCtl.Visible")));
			// 
			// generalEstimableFunctionsCtl
			// 
			this.generalEstimableFunctionsCtl.AccessibleDescription = resources.GetString("generalEstimableFunctionsCtl.AccessibleDescription");
			this.generalEstimableFunctionsCtl.AccessibleName = resources.GetString("generalEstimableFunctionsCtl.AccessibleName");
			this.generalEstimableFunctionsCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("generalEstimableFunctionsCtl.Anchor")));
			this.generalEstimableFunctionsCtl.AutoScroll = ((bool)(resources.GetObject("generalEstimableFunctionsCtl.AutoScroll")));
			this.generalEstimableFunctionsCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("generalEstimableFunctionsCtl.AutoScrollMargin")));
			this.generalEstimableFunctionsCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("generalEstimableFunctionsCtl.AutoScrollMinSize")));
			this.generalEstimableFunctionsCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("generalEstimableFunctionsCtl.BackgroundImage")));
			this.generalEstimableFunctionsCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("generalEstimableFunctionsCtl.Dock")));
			this.generalEstimableFunctionsCtl.Enabled = ((bool)(resources.GetObject("generalEstimableFunctionsCtl.Enabled")));
			this.generalEstimableFunctionsCtl.Font = ((System.Drawing.Font)(resources.GetObject("generalEstimableFunctionsCtl.Font")));
			this.generalEstimableFunctionsCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("generalEstimableFunctionsCtl.ImeMode")));
			this.generalEstimableFunctionsCtl.Location = ((System.Drawing.Point)(resources.GetObject("generalEstimableFunctionsCtl.Location")));
			this.generalEstimableFunctionsCtl.Name = "generalEstimableFunctionsCtl";
			this.generalEstimableFunctionsCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("generalEstimableFunctionsCtl.RightToLeft")));
			this.generalEstimableFunctionsCtl.Size = ((System.Drawing.Size)(resources.GetObject("generalEstimableFunctionsCtl.Size")));
			this.generalEstimableFunctionsCtl.TabIndex = ((int)(resources.GetObject("generalEstimableFunctionsCtl.TabIndex")));
			this.generalEstimableFunctionsCtl.Text = resources.GetString("generalEstimableFunctionsCtl.Text");
			this.generalEstimableFunctionsCtl.ThemesEnabled = true;
			this.generalEstimableFunctionsCtl.Visible = ((bool)(resources.GetObject("generalEstimableFunctionsCtl.Visible")));
			// 
			// garretraPlainGroupBox3
			// 
			this.garretraPlainGroupBox3.AccessibleDescription = resources.GetString("garretraPlainGroupBox3.AccessibleDescription");
			this.garretraPlainGroupBox3.AccessibleName = resources.GetString("garretraPlainGroupBox3.AccessibleName");
			this.garretraPlainGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraPlainGroupBox3.Anchor")));
			this.garretraPlainGroupBox3.AutoEnableDisable = false;
			this.garretraPlainGroupBox3.AutoScroll = ((bool)(resources.GetObject("garretraPlainGroupBox3.AutoScroll")));
			this.garretraPlainGroupBox3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraPlainGroupBox3.AutoScrollMargin")));
			this.garretraPlainGroupBox3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraPlainGroupBox3.AutoScrollMinSize")));
			this.garretraPlainGroupBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("garretraPlainGroupBox3.BackgroundImage")));
			this.garretraPlainGroupBox3.Checked = true;
			this.garretraPlainGroupBox3.Controls.Add(this.toleranceCtl);
			this.garretraPlainGroupBox3.Controls.Add(this.garretraLabel1);
			this.garretraPlainGroupBox3.Controls.Add(this.zetaCtl);
			this.garretraPlainGroupBox3.Controls.Add(this.singularCtl);
			this.garretraPlainGroupBox3.Controls.Add(this.garretraLabel2);
			this.garretraPlainGroupBox3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("garretraPlainGroupBox3.Dock")));
			this.garretraPlainGroupBox3.Enabled = ((bool)(resources.GetObject("garretraPlainGroupBox3.Enabled")));
			this.garretraPlainGroupBox3.Font = ((System.Drawing.Font)(resources.GetObject("garretraPlainGroupBox3.Font")));
			this.garretraPlainGroupBox3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("garretraPlainGroupBox3.ImeMode")));
			this.garretraPlainGroupBox3.Location = ((System.Drawing.Point)(resources.GetObject("garretraPlainGroupBox3.Location")));
			this.garretraPlainGroupBox3.Name = "garretraPlainGroupBox3";
			this.garretraPlainGroupBox3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("garretraPlainGroupBox3.RightToLeft")));
			this.garretraPlainGroupBox3.Size = ((System.Drawing.Size)(resources.GetObject("garretraPlainGroupBox3.Size")));
			this.garretraPlainGroupBox3.SubLabel = resources.GetString("garretraPlainGroupBox3.SubLabel");
			this.garretraPlainGroupBox3.TabIndex = ((int)(resources.GetObject("garretraPlainGroupBox3.TabIndex")));
			this.garretraPlainGroupBox3.Text = resources.GetString("garretraPlainGroupBox3.Text");
			this.garretraPlainGroupBox3.Visible = ((bool)(resources.GetObject("garretraPlainGroupBox3.Visible")));
			// 
			// toleranceCtl
			// 
			this.toleranceCtl.AccessibleDescription = resources.GetString("toleranceCtl.AccessibleDescription");
			this.toleranceCtl.AccessibleName = resources.GetString("toleranceCtl.AccessibleName");
			this.toleranceCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("toleranceCtl.Anchor")));
			this.toleranceCtl.AutoScroll = ((bool)(resources.GetObject("toleranceCtl.AutoScroll")));
			this.toleranceCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("toleranceCtl.AutoScrollMargin")));
			this.toleranceCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("toleranceCtl.AutoScrollMinSize")));
			this.toleranceCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toleranceCtl.BackgroundImage")));
			this.toleranceCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("toleranceCtl.Dock")));
			this.toleranceCtl.Enabled = ((bool)(resources.GetObject("toleranceCtl.Enabled")));
			this.toleranceCtl.Font = ((System.Drawing.Font)(resources.GetObject("toleranceCtl.Font")));
			this.toleranceCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("toleranceCtl.ImeMode")));
			this.toleranceCtl.Location = ((System.Drawing.Point)(resources.GetObject("toleranceCtl.Location")));
			this.toleranceCtl.Name = "toleranceCtl";
			this.toleranceCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("toleranceCtl.RightToLeft")));
			this.toleranceCtl.Size = ((System.Drawing.Size)(resources.GetObject("toleranceCtl.Size")));
			this.toleranceCtl.TabIndex = ((int)(resources.GetObject("toleranceCtl.TabIndex")));
			this.toleranceCtl.Text = resources.GetString("toleranceCtl.Text");
			this.toleranceCtl.ThemesEnabled = true;
			this.toleranceCtl.Visible = ((bool)(resources.GetObject("toleranceCtl.Visible")));
			// 
			// garretraLabel1
			// 
			this.garretraLabel1.AccessibleDescription = resources.GetString("garretraLabel1.AccessibleDescription");
			this.garretraLabel1.AccessibleName = resources.GetString("garretraLabel1.AccessibleName");
			this.garretraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraLabel1.Anchor")));
			this.garretraLabel1.AutoScroll = ((bool)(resources.GetObject("garretraLabel1.AutoScroll")));
			this.garretraLabel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraLabel1.AutoScrollMargin")));
			this.garretraLabel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraLabel1.AutoScrollMinSize")));
			this.garretraLabel1.AutoTextMember = "";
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
			this.garretraLabel1.Text = resources.GetString("garretraLabel1.Text");
			this.garretraLabel1.Visible = ((bool)(resources.GetObject("garretraLabel1.Visible")));
			// 
			// zetaCtl
			// 
			this.zetaCtl.AccessibleDescription = resources.GetString("zetaCtl.AccessibleDescription");
			this.zetaCtl.AccessibleName = resources.GetString("zetaCtl.AccessibleName");
			this.zetaCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("zetaCtl.Anchor")));
			this.zetaCtl.AutoScroll = ((bool)(resources.GetObject("zetaCtl.AutoScroll")));
			this.zetaCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("zetaCtl.AutoScrollMargin")));
			this.zetaCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("zetaCtl.AutoScrollMinSize")));
			this.zetaCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("zetaCtl.BackgroundImage")));
			this.zetaCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("zetaCtl.Dock")));
			this.zetaCtl.Enabled = ((bool)(resources.GetObject("zetaCtl.Enabled")));
			this.zetaCtl.Font = ((System.Drawing.Font)(resources.GetObject("zetaCtl.Font")));
			this.zetaCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("zetaCtl.ImeMode")));
			this.zetaCtl.Location = ((System.Drawing.Point)(resources.GetObject("zetaCtl.Location")));
			this.zetaCtl.Name = "zetaCtl";
			this.zetaCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("zetaCtl.RightToLeft")));
			this.zetaCtl.Size = ((System.Drawing.Size)(resources.GetObject("zetaCtl.Size")));
			this.zetaCtl.TabIndex = ((int)(resources.GetObject("zetaCtl.TabIndex")));
			this.zetaCtl.Visible = ((bool)(resources.GetObject("zetaCtl.Visible")));
			// 
			// singularCtl
			// 
			this.singularCtl.AccessibleDescription = resources.GetString("singularCtl.AccessibleDescription");
			this.singularCtl.AccessibleName = resources.GetString("singularCtl.AccessibleName");
			this.singularCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("singularCtl.Anchor")));
			this.singularCtl.AutoScroll = ((bool)(resources.GetObject("singularCtl.AutoScroll")));
			this.singularCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("singularCtl.AutoScrollMargin")));
			this.singularCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("singularCtl.AutoScrollMinSize")));
			this.singularCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("singularCtl.BackgroundImage")));
			this.singularCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("singularCtl.Dock")));
			this.singularCtl.Enabled = ((bool)(resources.GetObject("singularCtl.Enabled")));
			this.singularCtl.Font = ((System.Drawing.Font)(resources.GetObject("singularCtl.Font")));
			this.singularCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("singularCtl.ImeMode")));
			this.singularCtl.Location = ((System.Drawing.Point)(resources.GetObject("singularCtl.Location")));
			this.singularCtl.Name = "singularCtl";
			this.singularCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("singularCtl.RightToLeft")));
			this.singularCtl.Size = ((System.Drawing.Size)(resources.GetObject("singularCtl.Size")));
			this.singularCtl.TabIndex = ((int)(resources.GetObject("singularCtl.TabIndex")));
			this.singularCtl.Visible = ((bool)(resources.GetObject("singularCtl.Visible")));
			// 
			// garretraLabel2
			// 
			this.garretraLabel2.AccessibleDescription = resources.GetString("garretraLabel2.AccessibleDescription");
			this.garretraLabel2.AccessibleName = resources.GetString("garretraLabel2.AccessibleName");
			this.garretraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("garretraLabel2.Anchor")));
			this.garretraLabel2.AutoScroll = ((bool)(resources.GetObject("garretraLabel2.AutoScroll")));
			this.garretraLabel2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("garretraLabel2.AutoScrollMargin")));
			this.garretraLabel2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("garretraLabel2.AutoScrollMinSize")));
			this.garretraLabel2.AutoTextMember = "";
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
			this.garretraLabel2.Text = resources.GetString("garretraLabel2.Text");
			this.garretraLabel2.Visible = ((bool)(resources.GetObject("garretraLabel2.Visible")));
			// 
			// matricesToShowCtl
			// 
			this.matricesToShowCtl.AccessibleDescription = resources.GetString("matricesToShowCtl.AccessibleDescription");
			this.matricesToShowCtl.AccessibleName = resources.GetString("matricesToShowCtl.AccessibleName");
			this.matricesToShowCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("matricesToShowCtl.Anchor")));
			this.matricesToShowCtl.AutoEnableDisable = false;
			this.matricesToShowCtl.AutoScroll = ((bool)(resources.GetObject("matricesToShowCtl.AutoScroll")));
			this.matricesToShowCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("matricesToShowCtl.AutoScrollMargin")));
			this.matricesToShowCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("matricesToShowCtl.AutoScrollMinSize")));
			this.matricesToShowCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("matricesToShowCtl.BackgroundImage")));
			this.matricesToShowCtl.Checked = true;
			this.matricesToShowCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("matricesToShowCtl.Dock")));
			this.matricesToShowCtl.Enabled = ((bool)(resources.GetObject("matricesToShowCtl.Enabled")));
			this.matricesToShowCtl.Font = ((System.Drawing.Font)(resources.GetObject("matricesToShowCtl.Font")));
			this.matricesToShowCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("matricesToShowCtl.ImeMode")));
			this.matricesToShowCtl.Location = ((System.Drawing.Point)(resources.GetObject("matricesToShowCtl.Location")));
			this.matricesToShowCtl.Name = "matricesToShowCtl";
			this.matricesToShowCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("matricesToShowCtl.RightToLeft")));
			this.matricesToShowCtl.Size = ((System.Drawing.Size)(resources.GetObject("matricesToShowCtl.Size")));
			this.matricesToShowCtl.SubLabel = resources.GetString("matricesToShowCtl.SubLabel");
			this.matricesToShowCtl.TabIndex = ((int)(resources.GetObject("matricesToShowCtl.TabIndex")));
			this.matricesToShowCtl.Text = resources.GetString("matricesToShowCtl.Text");
			this.matricesToShowCtl.Visible = ((bool)(resources.GetObject("matricesToShowCtl.Visible")));
			// 
			// AdvancedModelPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.matricesToShowCtl);
			this.Controls.Add(this.garretraPlainGroupBox1);
			this.Controls.Add(this.garretraPlainGroupBox3);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "AdvancedModelPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.garretraPlainGroupBox1.ResumeLayout(false);
			this.garretraPlainGroupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region TaskPanel Implementation
		/// <summary>
		/// Ties the controls to the program properties.
		/// </summary>
		protected override void UpdateControlProperties()
		{
			// Each key below must match a property name in the model's state collection.
			PropertyCollection myProps = Model.State.Properties;

			// Each cast throws InvalidCastException if the entry exists but is not a
			// TaskStateObject.
			generalEstimableFunctionsCtl.Property = (TaskStateObject)myProps["ShowGeneralEstimableFunctions"];
			estimableFunctionsToShowCtl.Property  = (TaskStateObject)myProps["EGroup"];
			aliasingCtl.Property                  = (TaskStateObject)myProps["Aliasing"];
			matricesToShowCtl.Property            = (TaskStateObject)myProps["MatricesToShow"];
			zetaCtl.Property                      = (TaskStateObject)myProps["Zeta"];
			singularCtl.Property                  = (TaskStateObject)myProps["Singular"];
			toleranceCtl.Property                 = (TaskStateObject)myProps["Tolerance"];
		}
		#endregion

	}
}
