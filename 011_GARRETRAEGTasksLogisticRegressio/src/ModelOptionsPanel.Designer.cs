namespace GARRETRA.EG.Tasks.LogisticRegression
{
	public class ModelOptionsPanel : GARRETRA.EG.Tasks.TaskSDK.TaskPanel
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ModelOptionsPanel()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ModelOptionsPanel));
			this.label1 = new System.Windows.Forms.Label();
			this.confidenceLevelCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAConfidenceLevel();
			this.statisticsCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup();
			this.linkFunctionCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARadioButtonGroup();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.pprobsLabelCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.ctableCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.pprobsCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAStringEdit();
			this.cutpointsExampleLabelCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.condOddsRatiosCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup();
			this.confLimitsParamsCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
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
			// confidenceLevelCtl
			// 
			this.confidenceLevelCtl.AccessibleDescription = resources.GetString("confidenceLevelCtl.AccessibleDescription");
			this.confidenceLevelCtl.AccessibleName = resources.GetString("confidenceLevelCtl.AccessibleName");
			this.confidenceLevelCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("confidenceLevelCtl.Anchor")));
			this.confidenceLevelCtl.AutoScroll = ((bool)(resources.GetObject("confidenceLevelCtl.AutoScroll")));
			this.confidenceLevelCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("confidenceLevelCtl.AutoScrollMargin")));
			this.confidenceLevelCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("confidenceLevelCtl.AutoScrollMinSize")));
			this.confidenceLevelCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("confidenceLevelCtl.BackgroundImage")));
			this.confidenceLevelCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("confidenceLevelCtl.Dock")));
			this.confidenceLevelCtl.Enabled = ((bool)(resources.GetObject("confidenceLevelCtl.Enabled")));
			this.confidenceLevelCtl.Font = ((System.Drawing.Font)(resources.GetObject("confidenceLevelCtl.Font")));
			this.confidenceLevelCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("confidenceLevelCtl.ImeMode")));
			this.confidenceLevelCtl.Location = ((System.Drawing.Point)(resources.GetObject("confidenceLevelCtl.Location")));
			this.confidenceLevelCtl.Name = "confidenceLevelCtl";
			this.confidenceLevelCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("confidenceLevelCtl.RightToLeft")));
			this.confidenceLevelCtl.Size = ((System.Drawing.Size)(resources.GetObject("confidenceLevelCtl.Size")));
			this.confidenceLevelCtl.TabIndex = ((int)(resources.GetObject("confidenceLevelCtl.TabIndex")));
			this.confidenceLevelCtl.Visible = ((bool)(resources.GetObject("confidenceLevelCtl.Visible")));
			// 
			// statisticsCtl
			// 
			this.statisticsCtl.AccessibleDescription = resources.GetString("statisticsCtl.AccessibleDescription");
			this.statisticsCtl.AccessibleName = resources.GetString("statisticsCtl.AccessibleName");
			this.statisticsCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("statisticsCtl.Anchor")));
			this.statisticsCtl.AutoEnableDisable = false;
			this.statisticsCtl.AutoScroll = ((bool)(resources.GetObject("statisticsCtl.AutoScroll")));
			this.statisticsCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("statisticsCtl.AutoScrollMargin")));
			this.statisticsCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("statisticsCtl.AutoScrollMinSize")));
			this.statisticsCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("statisticsCtl.BackgroundImage")));
			this.statisticsCtl.Checked = true;
			this.statisticsCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("statisticsCtl.Dock")));
			this.statisticsCtl.Enabled = ((bool)(resources.GetObject("statisticsCtl.Enabled")));
			this.statisticsCtl.Font = ((System.Drawing.Font)(resources.GetObject("statisticsCtl.Font")));
			this.statisticsCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("statisticsCtl.ImeMode")));
			this.statisticsCtl.Location = ((System.Drawing.Point)(resources.GetObject("statisticsCtl.Location")));
			this.statisticsCtl.Name = "statisticsCtl";
			this.statisticsCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("statisticsCtl.RightToLeft")));
			this.statisticsCtl.ShowImages = true;
			this.statisticsCtl.Size = ((System.Drawing.Size)(resources.GetObject("statisticsCtl.Size")));
			this.statisticsCtl.SubLabel = resources.GetString("statisticsCtl.SubLabel");
			this.statisticsCtl.TabIndex = ((int)(resources.GetObject("statisticsCtl.TabIndex")));
			this.statisticsCtl.Text = resources.GetString("statisticsCtl.Text");
			this.statisticsCtl.ThemesEnabled = true;
			this.statisticsCtl.Visible = ((bool)(resources.GetObject("statisticsCtl.Visible")));
			// 
			// linkFunctionCtl
			// 
			this.linkFunctionCtl.AccessibleDescription = resources.GetString("linkFunctionCtl.AccessibleDescription");
			this.linkFunctionCtl.AccessibleName = resources.GetString("linkFunctionCtl.AccessibleName");
			this.linkFunctionCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("linkFunctionCtl.Anchor")));
			this.linkFunctionCtl.AutoEnableDisable = false;
			this.linkFunctionCtl.AutoScroll = ((bool)(resources.GetObject("linkFunctionCtl.AutoScroll")));
			this.linkFunctionCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("linkFunctionCtl.AutoScrollMargin")));
			this.linkFunctionCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("linkFunctionCtl.AutoScrollMinSize")));
			this.linkFunctionCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("linkFunctionCtl.BackgroundImage")));
			this.linkFunctionCtl.Checked = true;
			this.linkFunctionCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("linkFunctionCtl.Dock")));
			this.linkFunctionCtl.Enabled = ((bool)(resources.GetObject("linkFunctionCtl.Enabled")));
			this.linkFunctionCtl.Font = ((System.Drawing.Font)(resources.GetObject("linkFunctionCtl.Font")));
			this.linkFunctionCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("linkFunctionCtl.ImeMode")));
			this.linkFunctionCtl.Location = ((System.Drawing.Point)(resources.GetObject("linkFunctionCtl.Location")));
			this.linkFunctionCtl.Name = "linkFunctionCtl";
			this.linkFunctionCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("linkFunctionCtl.RightToLeft")));
			this.linkFunctionCtl.ShowImages = true;
			this.linkFunctionCtl.Size = ((System.Drawing.Size)(resources.GetObject("linkFunctionCtl.Size")));
			this.linkFunctionCtl.SubLabel = resources.GetString("linkFunctionCtl.SubLabel");
			this.linkFunctionCtl.TabIndex = ((int)(resources.GetObject("linkFunctionCtl.TabIndex")));
			this.linkFunctionCtl.Text = resources.GetString("linkFunctionCtl.Text");
			this.linkFunctionCtl.ThemesEnabled = true;
			this.linkFunctionCtl.Visible = ((bool)(resources.GetObject("linkFunctionCtl.Visible")));
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.pprobsLabelCtl);
			this.groupBox1.Controls.Add(this.ctableCtl);
			this.groupBox1.Controls.Add(this.pprobsCtl);
			this.groupBox1.Controls.Add(this.cutpointsExampleLabelCtl);
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// pprobsLabelCtl
			// 
			this.pprobsLabelCtl.AccessibleDescription = resources.GetString("pprobsLabelCtl.AccessibleDescription");
			this.pprobsLabelCtl.AccessibleName = resources.GetString("pprobsLabelCtl.AccessibleName");
			this.pprobsLabelCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pprobsLabelCtl.Anchor")));
			this.pprobsLabelCtl.AutoScroll = ((bool)(resources.GetObject("pprobsLabelCtl.AutoScroll")));
			this.pprobsLabelCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pprobsLabelCtl.AutoScrollMargin")));
			this.pprobsLabelCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pprobsLabelCtl.AutoScrollMinSize")));
			this.pprobsLabelCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pprobsLabelCtl.BackgroundImage")));
			this.pprobsLabelCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pprobsLabelCtl.Dock")));
			this.pprobsLabelCtl.Enabled = ((bool)(resources.GetObject("pprobsLabelCtl.Enabled")));
			this.pprobsLabelCtl.Font = ((System.Drawing.Font)(resources.GetObject("pprobsLabelCtl.Font")));
			this.pprobsLabelCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pprobsLabelCtl.ImeMode")));
			this.pprobsLabelCtl.Location = ((System.Drawing.Point)(resources.GetObject("pprobsLabelCtl.Location")));
			this.pprobsLabelCtl.Name = "pprobsLabelCtl";
			this.pprobsLabelCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pprobsLabelCtl.RightToLeft")));
			this.pprobsLabelCtl.Size = ((System.Drawing.Size)(resources.GetObject("pprobsLabelCtl.Size")));
			this.pprobsLabelCtl.TabIndex = ((int)(resources.GetObject("pprobsLabelCtl.TabIndex")));
			this.pprobsLabelCtl.TabStop = false;
			this.pprobsLabelCtl.Text = resources.GetString("pprobsLabelCtl.Text");
			this.pprobsLabelCtl.UsePropertyText = false;
			this.pprobsLabelCtl.Visible = ((bool)(resources.GetObject("pprobsLabelCtl.Visible")));
			// 
			// ctableCtl
			// 
			this.ctableCtl.AccessibleDescription = resources.GetString("ctableCtl.AccessibleDescription");
			this.ctableCtl.AccessibleName = resources.GetString("ctableCtl.AccessibleName");
			this.ctableCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ctableCtl.Anchor")));
			this.ctableCtl.AutoScroll = ((bool)(resources.GetObject("ctableCtl.AutoScroll")));
			this.ctableCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ctableCtl.AutoScrollMargin")));
			this.ctableCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ctableCtl.AutoScrollMinSize")));
			this.ctableCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ctableCtl.BackgroundImage")));
			this.ctableCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ctableCtl.Dock")));
			this.ctableCtl.Enabled = ((bool)(resources.GetObject("ctableCtl.Enabled")));
			this.ctableCtl.Font = ((System.Drawing.Font)(resources.GetObject("ctableCtl.Font")));
			this.ctableCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ctableCtl.ImeMode")));
			this.ctableCtl.Location = ((System.Drawing.Point)(resources.GetObject("ctableCtl.Location")));
			this.ctableCtl.Name = "ctableCtl";
			this.ctableCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ctableCtl.RightToLeft")));
			this.ctableCtl.Size = ((System.Drawing.Size)(resources.GetObject("ctableCtl.Size")));
			this.ctableCtl.TabIndex = ((int)(resources.GetObject("ctableCtl.TabIndex")));
			this.ctableCtl.Text = resources.GetString("ctableCtl.Text");
			this.ctableCtl.Visible = ((bool)(resources.GetObject("ctableCtl.Visible")));
			// 
			// pprobsCtl
			// 
			this.pprobsCtl.AccessibleDescription = resources.GetString("pprobsCtl.AccessibleDescription");
			this.pprobsCtl.AccessibleName = resources.GetString("pprobsCtl.AccessibleName");
			this.pprobsCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pprobsCtl.Anchor")));
			this.pprobsCtl.AutoScroll = ((bool)(resources.GetObject("pprobsCtl.AutoScroll")));
			this.pprobsCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pprobsCtl.AutoScrollMargin")));
			this.pprobsCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pprobsCtl.AutoScrollMinSize")));
			this.pprobsCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pprobsCtl.BackgroundImage")));
			this.pprobsCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pprobsCtl.Dock")));
			this.pprobsCtl.Enabled = ((bool)(resources.GetObject("pprobsCtl.Enabled")));
			this.pprobsCtl.Font = ((System.Drawing.Font)(resources.GetObject("pprobsCtl.Font")));
			this.pprobsCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pprobsCtl.ImeMode")));
			this.pprobsCtl.Location = ((System.Drawing.Point)(resources.GetObject("pprobsCtl.Location")));
			this.pprobsCtl.Name = "pprobsCtl";
			this.pprobsCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pprobsCtl.RightToLeft")));
			this.pprobsCtl.Size = ((System.Drawing.Size)(resources.GetObject("pprobsCtl.Size")));
			this.pprobsCtl.TabIndex = ((int)(resources.GetObject("pprobsCtl.TabIndex")));
			this.pprobsCtl.Visible = ((bool)(resources.GetObject("pprobsCtl.Visible")));
			// 
			// cutpointsExampleLabelCtl
			// 
			this.cutpointsExampleLabelCtl.AccessibleDescription = resources.GetString("cutpointsExampleLabelCtl.AccessibleDescription");
			this.cutpointsExampleLabelCtl.AccessibleName = resources.GetString("cutpointsExampleLabelCtl.AccessibleName");
			this.cutpointsExampleLabelCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cutpointsExampleLabelCtl.Anchor")));
			this.cutpointsExampleLabelCtl.AutoScroll = ((bool)(resources.GetObject("cutpointsExampleLabelCtl.AutoScroll")));
			this.cutpointsExampleLabelCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("cutpointsExampleLabelCtl.AutoScrollMargin")));
			this.cutpointsExampleLabelCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("cutpointsExampleLabelCtl.AutoScrollMinSize")));
			this.cutpointsExampleLabelCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cutpointsExampleLabelCtl.BackgroundImage")));
			this.cutpointsExampleLabelCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cutpointsExampleLabelCtl.Dock")));
			this.cutpointsExampleLabelCtl.Enabled = ((bool)(resources.GetObject("cutpointsExampleLabelCtl.Enabled")));
			this.cutpointsExampleLabelCtl.Font = ((System.Drawing.Font)(resources.GetObject("cutpointsExampleLabelCtl.Font")));
			this.cutpointsExampleLabelCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cutpointsExampleLabelCtl.ImeMode")));
			this.cutpointsExampleLabelCtl.Location = ((System.Drawing.Point)(resources.GetObject("cutpointsExampleLabelCtl.Location")));
			this.cutpointsExampleLabelCtl.Name = "cutpointsExampleLabelCtl";
			this.cutpointsExampleLabelCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cutpointsExampleLabelCtl.RightToLeft")));
			this.cutpointsExampleLabelCtl.Size = ((System.Drawing.Size)(resources.GetObject("cutpointsExampleLabelCtl.Size")));
			this.cutpointsExampleLabelCtl.TabIndex = ((int)(resources.GetObject("cutpointsExampleLabelCtl.TabIndex")));
			this.cutpointsExampleLabelCtl.TabStop = false;
			this.cutpointsExampleLabelCtl.Text = resources.GetString("cutpointsExampleLabelCtl.Text");
			this.cutpointsExampleLabelCtl.UsePropertyText = false;
			this.cutpointsExampleLabelCtl.Visible = ((bool)(resources.GetObject("cutpointsExampleLabelCtl.Visible")));
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = resources.GetString("groupBox2.AccessibleDescription");
			this.groupBox2.AccessibleName = resources.GetString("groupBox2.AccessibleName");
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox2.Anchor")));
			this.groupBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox2.BackgroundImage")));
			this.groupBox2.Controls.Add(this.condOddsRatiosCtl);
			this.groupBox2.Controls.Add(this.confLimitsParamsCtl);
			this.groupBox2.Controls.Add(this.confidenceLevelCtl);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox2.Dock")));
			this.groupBox2.Enabled = ((bool)(resources.GetObject("groupBox2.Enabled")));
			this.groupBox2.Font = ((System.Drawing.Font)(resources.GetObject("groupBox2.Font")));
			this.groupBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox2.ImeMode")));
			this.groupBox2.Location = ((System.Drawing.Point)(resources.GetObject("groupBox2.Location")));
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox2.RightToLeft")));
			this.groupBox2.Size = ((System.Drawing.Size)(resources.GetObject("groupBox2.Size")));
			this.groupBox2.TabIndex = ((int)(resources.GetObject("groupBox2.TabIndex")));
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = resources.GetString("groupBox2.Text");
			this.groupBox2.Visible = ((bool)(resources.GetObject("groupBox2.Visible")));
			// 
			// condOddsRatiosCtl
			// 
			this.condOddsRatiosCtl.AccessibleDescription = resources.GetString("condOddsRatiosCtl.AccessibleDescription");
			this.condOddsRatiosCtl.AccessibleName = resources.GetString("condOddsRatiosCtl.AccessibleName");
			this.condOddsRatiosCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("condOddsRatiosCtl.Anchor")));
			this.condOddsRatiosCtl.AutoEnableDisable = false;
			this.condOddsRatiosCtl.AutoScroll = ((bool)(resources.GetObject("condOddsRatiosCtl.AutoScroll")));
			this.condOddsRatiosCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("condOddsRatiosCtl.AutoScrollMargin")));
			this.condOddsRatiosCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("condOddsRatiosCtl.AutoScrollMinSize")));
			this.condOddsRatiosCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("condOddsRatiosCtl.BackgroundImage")));
			this.condOddsRatiosCtl.Checked = true;
			this.condOddsRatiosCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("condOddsRatiosCtl.Dock")));
			this.condOddsRatiosCtl.Enabled = ((bool)(resources.GetObject("condOddsRatiosCtl.Enabled")));
			this.condOddsRatiosCtl.Font = ((System.Drawing.Font)(resources.GetObject("condOddsRatiosCtl.Font")));
			this.condOddsRatiosCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("condOddsRatiosCtl.ImeMode")));
			this.condOddsRatiosCtl.Location = ((System.Drawing.Point)(resources.GetObject("condOddsRatiosCtl.Location")));
			this.condOddsRatiosCtl.Name = "condOddsRatiosCtl";
			this.condOddsRatiosCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("condOddsRatiosCtl.RightToLeft")));
			this.condOddsRatiosCtl.ShowImages = true;
			this.condOddsRatiosCtl.Size = ((System.Drawing.Size)(resources.GetObject("condOddsRatiosCtl.Size")));
			this.condOddsRatiosCtl.SubLabel = resources.GetString("condOddsRatiosCtl.SubLabel");
			this.condOddsRatiosCtl.TabIndex = ((int)(resources.GetObject("condOddsRatiosCtl.TabIndex")));
			this.condOddsRatiosCtl.Text = resources.GetString("condOddsRatiosCtl.Text");
			this.condOddsRatiosCtl.ThemesEnabled = true;
			this.condOddsRatiosCtl.Visible = ((bool)(resources.GetObject("condOddsRatiosCtl.Visible")));
			// 
			// confLimitsParamsCtl
			// 
			this.confLimitsParamsCtl.AccessibleDescription = resources.GetString("confLimitsParamsCtl.AccessibleDescription");
			this.confLimitsParamsCtl.AccessibleName = resources.GetString("confLimitsParamsCtl.AccessibleName");
			this.confLimitsParamsCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("confLimitsParamsCtl.Anchor")));
			this.confLimitsParamsCtl.AutoEnableDisable = false;
			this.confLimitsParamsCtl.AutoScroll = ((bool)(resources.GetObject("confLimitsParamsCtl.AutoScroll")));
			this.confLimitsParamsCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("confLimitsParamsCtl.AutoScrollMargin")));
			this.confLimitsParamsCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("confLimitsParamsCtl.AutoScrollMinSize")));
			this.confLimitsParamsCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("confLimitsParamsCtl.BackgroundImage")));
			this.confLimitsParamsCtl.Checked = true;
			this.confLimitsParamsCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("confLimitsParamsCtl.Dock")));
			this.confLimitsParamsCtl.Enabled = ((bool)(resources.GetObject("confLimitsParamsCtl.Enabled")));
			this.confLimitsParamsCtl.Font = ((System.Drawing.Font)(resources.GetObject("confLimitsParamsCtl.Font")));
			this.confLimitsParamsCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("confLimitsParamsCtl.ImeMode")));
			this.confLimitsParamsCtl.Location = ((System.Drawing.Point)(resources.GetObject("confLimitsParamsCtl.Location")));
			this.confLimitsParamsCtl.Name = "confLimitsParamsCtl";
			this.confLimitsParamsCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("confLimitsParamsCtl.RightToLeft")));
			this.confLimitsParamsCtl.ShowImages = true;
			this.confLimitsParamsCtl.Size = ((System.Drawing.Size)(resources.GetObject("confLimitsParamsCtl.Size")));
			this.confLimitsParamsCtl.SubLabel = resources.GetString("confLimitsParamsCtl.SubLabel");
			this.confLimitsParamsCtl.TabIndex = ((int)(resources.GetObject("confLimitsParamsCtl.TabIndex")));
			this.confLimitsParamsCtl.Text = resources.GetString("confLimitsParamsCtl.Text");
			this.confLimitsParamsCtl.ThemesEnabled = true;
			this.confLimitsParamsCtl.Visible = ((bool)(resources.GetObject("confLimitsParamsCtl.Visible")));
			// 
			// ModelOptionsPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.linkFunctionCtl);
			this.Controls.Add(this.statisticsCtl);
			this.Controls.Add(this.groupBox2);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "ModelOptionsPanel";
			this.PageDescription = resources.GetString("$this.PageDescription");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private TaskSDK.SmartControls.GARRETRAConfidenceLevel confidenceLevelCtl;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
	private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup statisticsCtl;
	private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRARadioButtonGroup linkFunctionCtl;
	private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup confLimitsParamsCtl;
	private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup condOddsRatiosCtl;
	private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAStringEdit pprobsCtl;
	private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox ctableCtl;
	private TaskSDK.SmartControls.GARRETRALabel pprobsLabelCtl;
	private TaskSDK.SmartControls.GARRETRALabel cutpointsExampleLabelCtl;



		protected override void UpdateControlProperties()
		{
			GARRETRA.EG.Tasks.TaskSDK.PropertyCollection Props = base.Model.State.Properties;
			this.statisticsCtl.Property = (GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)Props["Properties_Statistics"];
			this.ctableCtl.Property = (GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)Props["Properties_CTABLE"];
			this.pprobsLabelCtl.Property = (GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)Props["Properties_PPROB"];
			this.pprobsCtl.Property = (GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)Props["Properties_PPROB"];
			this.cutpointsExampleLabelCtl.Property = (GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)Props["Properties_PPROB"];
			this.linkFunctionCtl.Property =		(GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)Props["Properties_LinkFunction"];
			this.confLimitsParamsCtl.Property =	(GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)Props["Properties_ConfLimitsParams"];
			this.condOddsRatiosCtl.Property =		(GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)Props["Properties_CondOddsRatios"];
			this.confidenceLevelCtl.Property = (GARRETRA.EG.Tasks.TaskSDK.TaskStateObject)Props["Properties_ConfidenceLevel"];

		}

	}
}
