/*
 * Builds the Windows Forms options page for the correlations task. The designer code creates four
 * smart controls and takes their layout and text from the panel's resources.
 * UpdateControlProperties then binds each control to a task-state object looked up by key. The
 * constructor sets the title after the designer code has run.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.Correlations
{
	/// <summary>
	/// The Options panel for the Correlations task.
	/// </summary>
	public class OptionsPanel : TaskPanel
	{
		/// <summary>
		/// Each of these four controls gets its Property in UpdateControlProperties.
		/// </summary>
		private GARRETRACheckBoxGroup correlationTypesCtl;
		private GARRETRAVardef varianceCtl;
		private GARRETRACheckBox omitMissingCtl;
		private GARRETRACheckBoxGroup pearsonCorrOptionsCtl;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public OptionsPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Runs after InitializeComponent, so it replaces the Title that the designer code set
			// from resources.
			Title = TaskString("Title.Options");
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Stays null unless designer code creates a container.
				if(components != null)
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OptionsPanel));
			this.correlationTypesCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup();
			this.omitMissingCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.varianceCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAVardef();
			this.pearsonCorrOptionsCtl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBoxGroup();
			this.SuspendLayout();
			// 
			// correlationTypesCtl
			// 
			this.correlationTypesCtl.AccessibleDescription = resources.GetString("correlationTypesCtl.AccessibleDescription");
			this.correlationTypesCtl.AccessibleName = resources.GetString("correlationTypesCtl.AccessibleName");
			this.correlationTypesCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("correlationTypesCtl.Anchor")));
			this.correlationTypesCtl.AutoEnableDisable = false;
			this.correlationTypesCtl.AutoScroll = ((bool)(resources.GetObject("correlationTypesCtl.AutoScroll")));
			this.correlationTypesCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("correlationTypesCtl.AutoScrollMargin")));
			this.correlationTypesCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("correlationTypesCtl.AutoScrollMinSize")));
			this.correlationTypesCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("correlationTypesCtl.BackgroundImage")));
			this.correlationTypesCtl.Checked = true;
			this.correlationTypesCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("correlationTypesCtl.Dock")));
			this.correlationTypesCtl.Enabled = ((bool)(resources.GetObject("correlationTypesCtl.Enabled")));
			this.correlationTypesCtl.Font = ((System.Drawing.Font)(resources.GetObject("correlationTypesCtl.Font")));
			this.correlationTypesCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("correlationTypesCtl.ImeMode")));
			this.correlationTypesCtl.Location = ((System.Drawing.Point)(resources.GetObject("correlationTypesCtl.Location")));
			this.correlationTypesCtl.Name = "correlationTypesCtl";
			this.correlationTypesCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("correlationTypesCtl.RightToLeft")));
			this.correlationTypesCtl.ShowImages = true;
			this.correlationTypesCtl.Size = ((System.Drawing.Size)(resources.GetObject("correlationTypesCtl.Size")));
			this.correlationTypesCtl.SubLabel = resources.GetString("correlationTypesCtl.SubLabel");
			this.correlationTypesCtl.TabIndex = ((int)(resources.GetObject("correlationTypesCtl.TabIndex")));
			this.correlationTypesCtl.Text = resources.GetString("correlationTypesCtl.Text");
			this.correlationTypesCtl.ThemesEnabled = true;
			this.correlationTypesCtl.Visible = ((bool)(resources.GetObject("correlationTypesCtl.Visible")));
			// 
			// omitMissingCtl
			// 
			this.omitMissingCtl.AccessibleDescription = resources.GetString("omitMissingCtl.AccessibleDescription");
			this.omitMissingCtl.AccessibleName = resources.GetString("omitMissingCtl.AccessibleName");
			this.omitMissingCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("omitMissingCtl.Anchor")));
			this.omitMissingCtl.AutoScroll = ((bool)(resources.GetObject("omitMissingCtl.AutoScroll")));
			this.omitMissingCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("omitMissingCtl.AutoScrollMargin")));
			this.omitMissingCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("omitMissingCtl.AutoScrollMinSize")));
			this.omitMissingCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("omitMissingCtl.BackgroundImage")));
			this.omitMissingCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("omitMissingCtl.Dock")));
			this.omitMissingCtl.Enabled = ((bool)(resources.GetObject("omitMissingCtl.Enabled")));
			this.omitMissingCtl.Font = ((System.Drawing.Font)(resources.GetObject("omitMissingCtl.Font")));
			this.omitMissingCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("omitMissingCtl.ImeMode")));
			this.omitMissingCtl.Location = ((System.Drawing.Point)(resources.GetObject("omitMissingCtl.Location")));
			this.omitMissingCtl.Name = "omitMissingCtl";
			this.omitMissingCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("omitMissingCtl.RightToLeft")));
			this.omitMissingCtl.Size = ((System.Drawing.Size)(resources.GetObject("omitMissingCtl.Size")));
			this.omitMissingCtl.TabIndex = ((int)(resources.GetObject("omitMissingCtl.TabIndex")));
			this.omitMissingCtl.Text = resources.GetString("omitMissingCtl.Text");
			this.omitMissingCtl.Visible = ((bool)(resources.GetObject("omitMissingCtl.Visible")));
			// 
			// varianceCtl
			// 
			this.varianceCtl.AccessibleDescription = resources.GetString("varianceCtl.AccessibleDescription");
			this.varianceCtl.AccessibleName = resources.GetString("varianceCtl.AccessibleName");
			this.varianceCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("varianceCtl.Anchor")));
			this.varianceCtl.AutoScroll = ((bool)(resources.GetObject("varianceCtl.AutoScroll")));
			this.varianceCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("varianceCtl.AutoScrollMargin")));
			this.varianceCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("varianceCtl.AutoScrollMinSize")));
			this.varianceCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("varianceCtl.BackgroundImage")));
			this.varianceCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("varianceCtl.Dock")));
			this.varianceCtl.Enabled = ((bool)(resources.GetObject("varianceCtl.Enabled")));
			this.varianceCtl.Font = ((System.Drawing.Font)(resources.GetObject("varianceCtl.Font")));
			this.varianceCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("varianceCtl.ImeMode")));
			this.varianceCtl.Location = ((System.Drawing.Point)(resources.GetObject("varianceCtl.Location")));
			this.varianceCtl.Name = "varianceCtl";
			this.varianceCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("varianceCtl.RightToLeft")));
			this.varianceCtl.Size = ((System.Drawing.Size)(resources.GetObject("varianceCtl.Size")));
			this.varianceCtl.TabIndex = ((int)(resources.GetObject("varianceCtl.TabIndex")));
			this.varianceCtl.UseStandardContextHelp = false;
			this.varianceCtl.Visible = ((bool)(resources.GetObject("varianceCtl.Visible")));
			// 
			// pearsonCorrOptionsCtl
			// 
			this.pearsonCorrOptionsCtl.AccessibleDescription = resources.GetString("pearsonCorrOptionsCtl.AccessibleDescription");
			this.pearsonCorrOptionsCtl.AccessibleName = resources.GetString("pearsonCorrOptionsCtl.AccessibleName");
			this.pearsonCorrOptionsCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pearsonCorrOptionsCtl.Anchor")));
			this.pearsonCorrOptionsCtl.AutoEnableDisable = false;
			this.pearsonCorrOptionsCtl.AutoScroll = ((bool)(resources.GetObject("pearsonCorrOptionsCtl.AutoScroll")));
			this.pearsonCorrOptionsCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pearsonCorrOptionsCtl.AutoScrollMargin")));
			this.pearsonCorrOptionsCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pearsonCorrOptionsCtl.AutoScrollMinSize")));
			this.pearsonCorrOptionsCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pearsonCorrOptionsCtl.BackgroundImage")));
			this.pearsonCorrOptionsCtl.Checked = true;
			this.pearsonCorrOptionsCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pearsonCorrOptionsCtl.Dock")));
			this.pearsonCorrOptionsCtl.Enabled = ((bool)(resources.GetObject("pearsonCorrOptionsCtl.Enabled")));
			this.pearsonCorrOptionsCtl.Font = ((System.Drawing.Font)(resources.GetObject("pearsonCorrOptionsCtl.Font")));
			this.pearsonCorrOptionsCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pearsonCorrOptionsCtl.ImeMode")));
			this.pearsonCorrOptionsCtl.Location = ((System.Drawing.Point)(resources.GetObject("pearsonCorrOptionsCtl.Location")));
			this.pearsonCorrOptionsCtl.Name = "pearsonCorrOptionsCtl";
			this.pearsonCorrOptionsCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pearsonCorrOptionsCtl.RightToLeft")));
			this.pearsonCorrOptionsCtl.ShowImages = true;
			this.pearsonCorrOptionsCtl.Size = ((System.Drawing.Size)(resources.GetObject("pearsonCorrOptionsCtl.Size")));
			this.pearsonCorrOptionsCtl.SubLabel = resources.GetString("pearsonCorrOptionsCtl.SubLabel");
			this.pearsonCorrOptionsCtl.TabIndex = ((int)(resources.GetObject("pearsonCorrOptionsCtl.TabIndex")));
			this.pearsonCorrOptionsCtl.Text = resources.GetString("pearsonCorrOptionsCtl.Text");
			this.pearsonCorrOptionsCtl.ThemesEnabled = true;
			this.pearsonCorrOptionsCtl.Visible = ((bool)(resources.GetObject("pearsonCorrOptionsCtl.Visible")));
			// 
			// OptionsPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.pearsonCorrOptionsCtl);
			this.Controls.Add(this.varianceCtl);
			this.Controls.Add(this.omitMissingCtl);
			this.Controls.Add(this.correlationTypesCtl);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "OptionsPanel";
			this.PageDescription = resources.GetString("$this.PageDescription");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.ResumeLayout(false);

		}
		#endregion

		#region Panel class overrides

		/// <summary>
		/// Update the panel's various controls with the current values
		/// from the task state.
		/// </summary>
		protected override void UpdateControlProperties()
		{
			PropertyCollection properties = Model.State.Properties;

			// The string keys must match the task state's property names, and each value must be
			// castable to TaskStateObject.
			correlationTypesCtl.Property = (TaskStateObject)properties["Properties_CorrelationTypes"];
			varianceCtl.Property = (TaskStateObject)properties["Properties_Variance"];
			pearsonCorrOptionsCtl.Property = (TaskStateObject)properties["Properties_PearsonCorrOptions"];
			omitMissingCtl.Property = (TaskStateObject)properties["Properties_OmitMissing"];
		}

		#endregion

	}
}
