/*
 * Builds a panel of labels and task input controls whose layout, text and other settings all come
 * from the panel's resource file. After the controls are built, the constructor replaces the
 * resource title with a localized one. UpdateControlProperties later links each input control to a
 * named entry in the model state's property collection, so the controls read and edit those shared
 * values.
 */
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.PrincipalComponents 
{
	public class AnalysisPanel : TaskPanel
	{
		private System.Windows.Forms.Label AnalysisLabel;
		private System.Windows.Forms.Label PrefixLabel;
		private System.Windows.Forms.Label PrincipalComponentsToBeComputedLabel;
		private System.Windows.Forms.Label SingularityCriterionLabel;
		private GARRETRANumericUpDown PrincipalComponentsToBeComputedNumericUpDown;
		private GARRETRAStringEdit PrefixStringEdit;
		private GARRETRANumericEdit SingularityCriterionNumericEdit;
		private GARRETRAComboBox AnalysisCombo;
		private GARRETRAVardef VarianceOfDivisorGarretraVardef;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent must run first, because it also sets Title from resources and the
		/// TaskString value below has to overwrite it.
		/// </summary>
		public AnalysisPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// Localization
			Title = TaskString("Titles.Analysis");
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is released only on an explicit dispose, while the base
			// dispose runs in both cases.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AnalysisPanel));
			this.AnalysisLabel = new System.Windows.Forms.Label();
			this.PrefixLabel = new System.Windows.Forms.Label();
			this.PrincipalComponentsToBeComputedLabel = new System.Windows.Forms.Label();
			this.SingularityCriterionLabel = new System.Windows.Forms.Label();
			this.PrincipalComponentsToBeComputedNumericUpDown = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown();
			this.PrefixStringEdit = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAStringEdit();
			this.SingularityCriterionNumericEdit = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericEdit();
			this.AnalysisCombo = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.VarianceOfDivisorGarretraVardef = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAVardef();
			this.SuspendLayout();
			// 
			// AnalysisLabel
			// 
			this.AnalysisLabel.AccessibleDescription = resources.GetString("AnalysisLabel.AccessibleDescription");
			this.AnalysisLabel.AccessibleName = resources.GetString("AnalysisLabel.AccessibleName");
			this.AnalysisLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AnalysisLabel.Anchor")));
			this.AnalysisLabel.AutoSize = ((bool)(resources.GetObject("AnalysisLabel.AutoSize")));
			this.AnalysisLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AnalysisLabel.Dock")));
			this.AnalysisLabel.Enabled = ((bool)(resources.GetObject("AnalysisLabel.Enabled")));
			this.AnalysisLabel.Font = ((System.Drawing.Font)(resources.GetObject("AnalysisLabel.Font")));
			this.AnalysisLabel.Image = ((System.Drawing.Image)(resources.GetObject("AnalysisLabel.Image")));
			this.AnalysisLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AnalysisLabel.ImageAlign")));
			this.AnalysisLabel.ImageIndex = ((int)(resources.GetObject("AnalysisLabel.ImageIndex")));
			this.AnalysisLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AnalysisLabel.ImeMode")));
			this.AnalysisLabel.Location = ((System.Drawing.Point)(resources.GetObject("AnalysisLabel.Location")));
			this.AnalysisLabel.Name = "AnalysisLabel";
			this.AnalysisLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AnalysisLabel.RightToLeft")));
			this.AnalysisLabel.Size = ((System.Drawing.Size)(resources.GetObject("AnalysisLabel.Size")));
			this.AnalysisLabel.TabIndex = ((int)(resources.GetObject("AnalysisLabel.TabIndex")));
			this.AnalysisLabel.Text = resources.GetString("AnalysisLabel.Text");
			this.AnalysisLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AnalysisLabel.TextAlign")));
			this.AnalysisLabel.Visible = ((bool)(resources.GetObject("AnalysisLabel.Visible")));
			// 
			// PrefixLabel
			// 
			this.PrefixLabel.AccessibleDescription = resources.GetString("PrefixLabel.AccessibleDescription");
			this.PrefixLabel.AccessibleName = resources.GetString("PrefixLabel.AccessibleName");
			this.PrefixLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PrefixLabel.Anchor")));
			this.PrefixLabel.AutoSize = ((bool)(resources.GetObject("PrefixLabel.AutoSize")));
			this.PrefixLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PrefixLabel.Dock")));
			this.PrefixLabel.Enabled = ((bool)(resources.GetObject("PrefixLabel.Enabled")));
			this.PrefixLabel.Font = ((System.Drawing.Font)(resources.GetObject("PrefixLabel.Font")));
			this.PrefixLabel.Image = ((System.Drawing.Image)(resources.GetObject("PrefixLabel.Image")));
			this.PrefixLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("PrefixLabel.ImageAlign")));
			this.PrefixLabel.ImageIndex = ((int)(resources.GetObject("PrefixLabel.ImageIndex")));
			this.PrefixLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PrefixLabel.ImeMode")));
			this.PrefixLabel.Location = ((System.Drawing.Point)(resources.GetObject("PrefixLabel.Location")));
			this.PrefixLabel.Name = "PrefixLabel";
			this.PrefixLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PrefixLabel.RightToLeft")));
			this.PrefixLabel.Size = ((System.Drawing.Size)(resources.GetObject("PrefixLabel.Size")));
			this.PrefixLabel.TabIndex = ((int)(resources.GetObject("PrefixLabel.TabIndex")));
			this.PrefixLabel.Text = resources.GetString("PrefixLabel.Text");
			this.PrefixLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("PrefixLabel.TextAlign")));
			this.PrefixLabel.Visible = ((bool)(resources.GetObject("PrefixLabel.Visible")));
			// 
			// PrincipalComponentsToBeComputedLabel
			// 
			this.PrincipalComponentsToBeComputedLabel.AccessibleDescription = resources.GetString("PrincipalComponentsToBeComputedLabel.AccessibleDescription");
			this.PrincipalComponentsToBeComputedLabel.AccessibleName = resources.GetString("PrincipalComponentsToBeComputedLabel.AccessibleName");
			this.PrincipalComponentsToBeComputedLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PrincipalComponentsToBeComputedLabel.Anchor")));
			this.PrincipalComponentsToBeComputedLabel.AutoSize = ((bool)(resources.GetObject("PrincipalComponentsToBeComputedLabel.AutoSize")));
			this.PrincipalComponentsToBeComputedLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PrincipalComponentsToBeComputedLabel.Dock")));
			this.PrincipalComponentsToBeComputedLabel.Enabled = ((bool)(resources.GetObject("PrincipalComponentsToBeComputedLabel.Enabled")));
			this.PrincipalComponentsToBeComputedLabel.Font = ((System.Drawing.Font)(resources.GetObject("PrincipalComponentsToBeComputedLabel.Font")));
			this.PrincipalComponentsToBeComputedLabel.Image = ((System.Drawing.Image)(resources.GetObject("PrincipalComponentsToBeComputedLabel.Image")));
			this.PrincipalComponentsToBeComputedLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("PrincipalComponentsToBeComputedLabel.ImageAlign")));
			this.PrincipalComponentsToBeComputedLabel.ImageIndex = ((int)(resources.GetObject("PrincipalComponentsToBeComputedLabel.ImageIndex")));
			this.PrincipalComponentsToBeComputedLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PrincipalComponentsToBeComputedLabel.ImeMode")));
			this.PrincipalComponentsToBeComputedLabel.Location = ((System.Drawing.Point)(resources.GetObject("PrincipalComponentsToBeComputedLabel.Location")));
			this.PrincipalComponentsToBeComputedLabel.Name = "PrincipalComponentsToBeComputedLabel";
			this.PrincipalComponentsToBeComputedLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PrincipalComponentsToBeComputedLabel.RightToLeft")));
			this.PrincipalComponentsToBeComputedLabel.Size = ((System.Drawing.Size)(resources.GetObject("PrincipalComponentsToBeComputedLabel.Size")));
			this.PrincipalComponentsToBeComputedLabel.TabIndex = ((int)(resources.GetObject("PrincipalComponentsToBeComputedLabel.TabIndex")));
			this.PrincipalComponentsToBeComputedLabel.Text = resources.GetString("PrincipalComponentsToBeComputedLabel.Text");
			this.PrincipalComponentsToBeComputedLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("PrincipalComponentsToBeComputedLabel.TextAlign")));
			this.PrincipalComponentsToBeComputedLabel.Visible = ((bool)(resources.GetObject("PrincipalComponentsToBeComputedLabel.Visible")));
			// 
			// SingularityCriterionLabel
			// 
			this.SingularityCriterionLabel.AccessibleDescription = resources.GetString("SingularityCriterionLabel.AccessibleDescription");
			this.SingularityCriterionLabel.AccessibleName = resources.GetString("SingularityCriterionLabel.AccessibleName");
			this.SingularityCriterionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SingularityCriterionLabel.Anchor")));
			this.SingularityCriterionLabel.AutoSize = ((bool)(resources.GetObject("SingularityCriterionLabel.AutoSize")));
			this.SingularityCriterionLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SingularityCriterionLabel.Dock")));
			this.SingularityCriterionLabel.Enabled = ((bool)(resources.GetObject("SingularityCriterionLabel.Enabled")));
			this.SingularityCriterionLabel.Font = ((System.Drawing.Font)(resources.GetObject("SingularityCriterionLabel.Font")));
			this.SingularityCriterionLabel.Image = ((System.Drawing.Image)(resources.GetObject("SingularityCriterionLabel.Image")));
			this.SingularityCriterionLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SingularityCriterionLabel.ImageAlign")));
			this.SingularityCriterionLabel.ImageIndex = ((int)(resources.GetObject("SingularityCriterionLabel.ImageIndex")));
			this.SingularityCriterionLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SingularityCriterionLabel.ImeMode")));
			this.SingularityCriterionLabel.Location = ((System.Drawing.Point)(resources.GetObject("SingularityCriterionLabel.Location")));
			this.SingularityCriterionLabel.Name = "SingularityCriterionLabel";
			this.SingularityCriterionLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SingularityCriterionLabel.RightToLeft")));
			this.SingularityCriterionLabel.Size = ((System.Drawing.Size)(resources.GetObject("SingularityCriterionLabel.Size")));
			this.SingularityCriterionLabel.TabIndex = ((int)(resources.GetObject("SingularityCriterionLabel.TabIndex")));
			this.SingularityCriterionLabel.Text = resources.GetString("SingularityCriterionLabel.Text");
			this.SingularityCriterionLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SingularityCriterionLabel.TextAlign")));
			this.SingularityCriterionLabel.Visible = ((bool)(resources.GetObject("SingularityCriterionLabel.Visible")));
			// 
			// PrincipalComponentsToBeComputedNumericUpDown
			// 
			this.PrincipalComponentsToBeComputedNumericUpDown.AccessibleDescription = resources.GetString("PrincipalComponentsToBeComputedNumericUpDown.AccessibleDescription");
			this.PrincipalComponentsToBeComputedNumericUpDown.AccessibleName = resources.GetString("PrincipalComponentsToBeComputedNumericUpDown.AccessibleName");
			this.PrincipalComponentsToBeComputedNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PrincipalComponentsToBeComputedNumericUpDown.Anchor")));
			this.PrincipalComponentsToBeComputedNumericUpDown.AutoScroll = ((bool)(resources.GetObject("PrincipalComponentsToBeComputedNumericUpDown.AutoScroll")));
			this.PrincipalComponentsToBeComputedNumericUpDown.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PrincipalComponentsToBeComputedNumericUpDown.AutoScrollMargin")));
			this.PrincipalComponentsToBeComputedNumericUpDown.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PrincipalComponentsToBeComputedNumericUpDown.AutoScrollMinSize")));
			this.PrincipalComponentsToBeComputedNumericUpDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PrincipalComponentsToBeComputedNumericUpDown.BackgroundImage")));
			this.PrincipalComponentsToBeComputedNumericUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PrincipalComponentsToBeComputedNumericUpDown.Dock")));
			this.PrincipalComponentsToBeComputedNumericUpDown.Enabled = ((bool)(resources.GetObject("PrincipalComponentsToBeComputedNumericUpDown.Enabled")));
			this.PrincipalComponentsToBeComputedNumericUpDown.Font = ((System.Drawing.Font)(resources.GetObject("PrincipalComponentsToBeComputedNumericUpDown.Font")));
			this.PrincipalComponentsToBeComputedNumericUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PrincipalComponentsToBeComputedNumericUpDown.ImeMode")));
			this.PrincipalComponentsToBeComputedNumericUpDown.Location = ((System.Drawing.Point)(resources.GetObject("PrincipalComponentsToBeComputedNumericUpDown.Location")));
			this.PrincipalComponentsToBeComputedNumericUpDown.Name = "PrincipalComponentsToBeComputedNumericUpDown";
			this.PrincipalComponentsToBeComputedNumericUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PrincipalComponentsToBeComputedNumericUpDown.RightToLeft")));
			this.PrincipalComponentsToBeComputedNumericUpDown.Size = ((System.Drawing.Size)(resources.GetObject("PrincipalComponentsToBeComputedNumericUpDown.Size")));
			this.PrincipalComponentsToBeComputedNumericUpDown.TabIndex = ((int)(resources.GetObject("PrincipalComponentsToBeComputedNumericUpDown.TabIndex")));
			this.PrincipalComponentsToBeComputedNumericUpDown.Visible = ((bool)(resources.GetObject("PrincipalComponentsToBeComputedNumericUpDown.Visible")));
			// 
			// PrefixStringEdit
			// 
			this.PrefixStringEdit.AccessibleDescription = resources.GetString("PrefixStringEdit.AccessibleDescription");
			this.PrefixStringEdit.AccessibleName = resources.GetString("PrefixStringEdit.AccessibleName");
			this.PrefixStringEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PrefixStringEdit.Anchor")));
			this.PrefixStringEdit.AutoScroll = ((bool)(resources.GetObject("PrefixStringEdit.AutoScroll")));
			this.PrefixStringEdit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PrefixStringEdit.AutoScrollMargin")));
			this.PrefixStringEdit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PrefixStringEdit.AutoScrollMinSize")));
			this.PrefixStringEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PrefixStringEdit.BackgroundImage")));
			this.PrefixStringEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PrefixStringEdit.Dock")));
			this.PrefixStringEdit.Enabled = ((bool)(resources.GetObject("PrefixStringEdit.Enabled")));
			this.PrefixStringEdit.Font = ((System.Drawing.Font)(resources.GetObject("PrefixStringEdit.Font")));
			this.PrefixStringEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PrefixStringEdit.ImeMode")));
			this.PrefixStringEdit.Location = ((System.Drawing.Point)(resources.GetObject("PrefixStringEdit.Location")));
			this.PrefixStringEdit.Name = "PrefixStringEdit";
			this.PrefixStringEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PrefixStringEdit.RightToLeft")));
			this.PrefixStringEdit.Size = ((System.Drawing.Size)(resources.GetObject("PrefixStringEdit.Size")));
			this.PrefixStringEdit.TabIndex = ((int)(resources.GetObject("PrefixStringEdit.TabIndex")));
			this.PrefixStringEdit.Visible = ((bool)(resources.GetObject("PrefixStringEdit.Visible")));
			// 
			// SingularityCriterionNumericEdit
			// 
			this.SingularityCriterionNumericEdit.AccessibleDescription = resources.GetString("SingularityCriterionNumericEdit.AccessibleDescription");
			this.SingularityCriterionNumericEdit.AccessibleName = resources.GetString("SingularityCriterionNumericEdit.AccessibleName");
			this.SingularityCriterionNumericEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SingularityCriterionNumericEdit.Anchor")));
			this.SingularityCriterionNumericEdit.AutoScroll = ((bool)(resources.GetObject("SingularityCriterionNumericEdit.AutoScroll")));
			this.SingularityCriterionNumericEdit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SingularityCriterionNumericEdit.AutoScrollMargin")));
			this.SingularityCriterionNumericEdit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SingularityCriterionNumericEdit.AutoScrollMinSize")));
			this.SingularityCriterionNumericEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SingularityCriterionNumericEdit.BackgroundImage")));
			this.SingularityCriterionNumericEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SingularityCriterionNumericEdit.Dock")));
			this.SingularityCriterionNumericEdit.Enabled = ((bool)(resources.GetObject("SingularityCriterionNumericEdit.Enabled")));
			this.SingularityCriterionNumericEdit.Font = ((System.Drawing.Font)(resources.GetObject("SingularityCriterionNumericEdit.Font")));
			this.SingularityCriterionNumericEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SingularityCriterionNumericEdit.ImeMode")));
			this.SingularityCriterionNumericEdit.Location = ((System.Drawing.Point)(resources.GetObject("SingularityCriterionNumericEdit.Location")));
			this.SingularityCriterionNumericEdit.Name = "SingularityCriterionNumericEdit";
			this.SingularityCriterionNumericEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SingularityCriterionNumericEdit.RightToLeft")));
			this.SingularityCriterionNumericEdit.Size = ((System.Drawing.Size)(resources.GetObject("SingularityCriterionNumericEdit.Size")));
			this.SingularityCriterionNumericEdit.TabIndex = ((int)(resources.GetObject("SingularityCriterionNumericEdit.TabIndex")));
			this.SingularityCriterionNumericEdit.Visible = ((bool)(resources.GetObject("SingularityCriterionNumericEdit.Visible")));
			// 
			// AnalysisCombo
			// 
			this.AnalysisCombo.AccessibleDescription = resources.GetString("AnalysisCombo.AccessibleDescription");
			this.AnalysisCombo.AccessibleName = resources.GetString("AnalysisCombo.AccessibleName");
			this.AnalysisCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AnalysisCombo.Anchor")));
			this.AnalysisCombo.AutoScroll = ((bool)(resources.GetObject("AnalysisCombo.AutoScroll")));
			this.AnalysisCombo.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("AnalysisCombo.AutoScrollMargin")));
			this.AnalysisCombo.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("AnalysisCombo.AutoScrollMinSize")));
			this.AnalysisCombo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AnalysisCombo.BackgroundImage")));
			this.AnalysisCombo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AnalysisCombo.Dock")));
			this.AnalysisCombo.Enabled = ((bool)(resources.GetObject("AnalysisCombo.Enabled")));
			this.AnalysisCombo.Font = ((System.Drawing.Font)(resources.GetObject("AnalysisCombo.Font")));
			this.AnalysisCombo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AnalysisCombo.ImeMode")));
			this.AnalysisCombo.Location = ((System.Drawing.Point)(resources.GetObject("AnalysisCombo.Location")));
			this.AnalysisCombo.Name = "AnalysisCombo";
			this.AnalysisCombo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AnalysisCombo.RightToLeft")));
			this.AnalysisCombo.Size = ((System.Drawing.Size)(resources.GetObject("AnalysisCombo.Size")));
			this.AnalysisCombo.TabIndex = ((int)(resources.GetObject("AnalysisCombo.TabIndex")));
			this.AnalysisCombo.Text = resources.GetString("AnalysisCombo.Text");
			this.AnalysisCombo.Visible = ((bool)(resources.GetObject("AnalysisCombo.Visible")));
			// 
			// VarianceOfDivisorGarretraVardef
			// 
			this.VarianceOfDivisorGarretraVardef.AccessibleDescription = resources.GetString("VarianceOfDivisorGarretraVardef.AccessibleDescription");
			this.VarianceOfDivisorGarretraVardef.AccessibleName = resources.GetString("VarianceOfDivisorGarretraVardef.AccessibleName");
			this.VarianceOfDivisorGarretraVardef.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("VarianceOfDivisorGarretraVardef.Anchor")));
			this.VarianceOfDivisorGarretraVardef.AutoScroll = ((bool)(resources.GetObject("VarianceOfDivisorGarretraVardef.AutoScroll")));
			this.VarianceOfDivisorGarretraVardef.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("VarianceOfDivisorGarretraVardef.AutoScrollMargin")));
			this.VarianceOfDivisorGarretraVardef.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("VarianceOfDivisorGarretraVardef.AutoScrollMinSize")));
			this.VarianceOfDivisorGarretraVardef.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VarianceOfDivisorGarretraVardef.BackgroundImage")));
			this.VarianceOfDivisorGarretraVardef.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("VarianceOfDivisorGarretraVardef.Dock")));
			this.VarianceOfDivisorGarretraVardef.Enabled = ((bool)(resources.GetObject("VarianceOfDivisorGarretraVardef.Enabled")));
			this.VarianceOfDivisorGarretraVardef.Font = ((System.Drawing.Font)(resources.GetObject("VarianceOfDivisorGarretraVardef.Font")));
			this.VarianceOfDivisorGarretraVardef.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("VarianceOfDivisorGarretraVardef.ImeMode")));
			this.VarianceOfDivisorGarretraVardef.Location = ((System.Drawing.Point)(resources.GetObject("VarianceOfDivisorGarretraVardef.Location")));
			this.VarianceOfDivisorGarretraVardef.Name = "VarianceOfDivisorGarretraVardef";
			this.VarianceOfDivisorGarretraVardef.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("VarianceOfDivisorGarretraVardef.RightToLeft")));
			this.VarianceOfDivisorGarretraVardef.Size = ((System.Drawing.Size)(resources.GetObject("VarianceOfDivisorGarretraVardef.Size")));
			this.VarianceOfDivisorGarretraVardef.TabIndex = ((int)(resources.GetObject("VarianceOfDivisorGarretraVardef.TabIndex")));
			this.VarianceOfDivisorGarretraVardef.UseStandardContextHelp = false;
			this.VarianceOfDivisorGarretraVardef.Visible = ((bool)(resources.GetObject("VarianceOfDivisorGarretraVardef.Visible")));
			// 
			// AnalysisPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.VarianceOfDivisorGarretraVardef);
			this.Controls.Add(this.AnalysisCombo);
			this.Controls.Add(this.SingularityCriterionNumericEdit);
			this.Controls.Add(this.PrefixStringEdit);
			this.Controls.Add(this.PrincipalComponentsToBeComputedNumericUpDown);
			this.Controls.Add(this.SingularityCriterionLabel);
			this.Controls.Add(this.PrincipalComponentsToBeComputedLabel);
			this.Controls.Add(this.PrefixLabel);
			this.Controls.Add(this.AnalysisLabel);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "AnalysisPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Update control properties
		/// </summary>
		protected override void UpdateControlProperties()
		{
			// Only the five input controls are linked here; the labels keep their static resource
			// text. Each key string must match an entry name in the model's properties.
			PropertyCollection props = Model.State.Properties;
			
			// Analysis
			AnalysisCombo.Property = (TaskStateObject)props["Properties_AnalysisType"];

			// Primary Analysis Options
			PrincipalComponentsToBeComputedNumericUpDown.Property = (TaskStateObject)props["Properties_NumPrincipalComponentsToBeComputed"];
			PrefixStringEdit.Property = (TaskStateObject)props["Properties_PrefixString"];
			SingularityCriterionNumericEdit.Property = (TaskStateObject)props["Properties_SingularityCriterion"];

			VarianceOfDivisorGarretraVardef.Property = (TaskStateObject)props["Properties_VarianceOfDivisor"];
		}

	}
}
