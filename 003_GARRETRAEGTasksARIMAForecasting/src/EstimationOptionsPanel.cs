/*
 * Builds an options panel of six task SDK controls and binds each one to an entry in the task's
 * shared state. InitializeComponent creates two labels, a combo box, a numeric up-down and two
 * check boxes, and loads their layout, text and accessibility settings from the class's resource
 * file. UpdateControlProperties then attaches each control to a named entry of
 * Model.State.Properties, so edits flow into that shared state.
 */
namespace GARRETRA.EG.Tasks.ARIMAForecasting
{
	using GARRETRA.EG.Tasks.TaskSDK;
	using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class EstimationOptionsPanel : GARRETRA.EG.Tasks.TaskSDK.TaskPanel
	{
		#region Constructor

		public EstimationOptionsPanel()
		{
			InitializeComponent();
			// This runs after InitializeComponent, so the TaskString title replaces the
			// "$this.Title" resource value set there. Reversing the two calls would let the
			// resource title win.
			base.Title = base.TaskString("Title.ModelOptions");
		}

		#endregion

		#region Dispose( bool disposing )

		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose (disposing true). The base
			// call still runs in both cases.
			if( disposing )
			{
				if(this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
		#region Component Designer Generated Code

		/// <summary>
		/// These controls get their appearance in InitializeComponent and their state binding in
		/// UpdateControlProperties. Both methods must keep the same set of fields.
		/// </summary>
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel MaxIterationsGarretraLabel;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox PlotAutocorrelationsGarretraCheckBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox EstimationMethodGarretraComboBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown MaxIterationsGarretraNumericUpDown;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox DropMeanTermGarretraCheckBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel EstimationMethodGarretraLabel;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EstimationOptionsPanel));
			this.EstimationMethodGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.MaxIterationsGarretraLabel = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.PlotAutocorrelationsGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.EstimationMethodGarretraComboBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAComboBox();
			this.MaxIterationsGarretraNumericUpDown = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRANumericUpDown();
			this.DropMeanTermGarretraCheckBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckBox();
			this.SuspendLayout();
			// 
			// EstimationMethodGarretraLabel
			// 
			this.EstimationMethodGarretraLabel.AccessibleDescription = resources.GetString("EstimationMethodGarretraLabel.AccessibleDescription");
			this.EstimationMethodGarretraLabel.AccessibleName = resources.GetString("EstimationMethodGarretraLabel.AccessibleName");
			this.EstimationMethodGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EstimationMethodGarretraLabel.Anchor")));
			this.EstimationMethodGarretraLabel.AutoScroll = ((bool)(resources.GetObject("EstimationMethodGarretraLabel.AutoScroll")));
			this.EstimationMethodGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("EstimationMethodGarretraLabel.AutoScrollMargin")));
			this.EstimationMethodGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("EstimationMethodGarretraLabel.AutoScrollMinSize")));
			this.EstimationMethodGarretraLabel.AutoTextMember = "";
			this.EstimationMethodGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EstimationMethodGarretraLabel.BackgroundImage")));
			this.EstimationMethodGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EstimationMethodGarretraLabel.Dock")));
			this.EstimationMethodGarretraLabel.Enabled = ((bool)(resources.GetObject("EstimationMethodGarretraLabel.Enabled")));
			this.EstimationMethodGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("EstimationMethodGarretraLabel.Font")));
			this.EstimationMethodGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EstimationMethodGarretraLabel.ImeMode")));
			this.EstimationMethodGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("EstimationMethodGarretraLabel.Location")));
			this.EstimationMethodGarretraLabel.Name = "EstimationMethodGarretraLabel";
			this.EstimationMethodGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EstimationMethodGarretraLabel.RightToLeft")));
			this.EstimationMethodGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("EstimationMethodGarretraLabel.Size")));
			this.EstimationMethodGarretraLabel.TabIndex = ((int)(resources.GetObject("EstimationMethodGarretraLabel.TabIndex")));
			this.EstimationMethodGarretraLabel.Text = resources.GetString("EstimationMethodGarretraLabel.Text");
			this.EstimationMethodGarretraLabel.Visible = ((bool)(resources.GetObject("EstimationMethodGarretraLabel.Visible")));
			// 
			// MaxIterationsGarretraLabel
			// 
			this.MaxIterationsGarretraLabel.AccessibleDescription = resources.GetString("MaxIterationsGarretraLabel.AccessibleDescription");
			this.MaxIterationsGarretraLabel.AccessibleName = resources.GetString("MaxIterationsGarretraLabel.AccessibleName");
			this.MaxIterationsGarretraLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("MaxIterationsGarretraLabel.Anchor")));
			this.MaxIterationsGarretraLabel.AutoScroll = ((bool)(resources.GetObject("MaxIterationsGarretraLabel.AutoScroll")));
			this.MaxIterationsGarretraLabel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("MaxIterationsGarretraLabel.AutoScrollMargin")));
			this.MaxIterationsGarretraLabel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("MaxIterationsGarretraLabel.AutoScrollMinSize")));
			this.MaxIterationsGarretraLabel.AutoTextMember = "";
			this.MaxIterationsGarretraLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MaxIterationsGarretraLabel.BackgroundImage")));
			this.MaxIterationsGarretraLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("MaxIterationsGarretraLabel.Dock")));
			this.MaxIterationsGarretraLabel.Enabled = ((bool)(resources.GetObject("MaxIterationsGarretraLabel.Enabled")));
			this.MaxIterationsGarretraLabel.Font = ((System.Drawing.Font)(resources.GetObject("MaxIterationsGarretraLabel.Font")));
			this.MaxIterationsGarretraLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("MaxIterationsGarretraLabel.ImeMode")));
			this.MaxIterationsGarretraLabel.Location = ((System.Drawing.Point)(resources.GetObject("MaxIterationsGarretraLabel.Location")));
			this.MaxIterationsGarretraLabel.Name = "MaxIterationsGarretraLabel";
			this.MaxIterationsGarretraLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("MaxIterationsGarretraLabel.RightToLeft")));
			this.MaxIterationsGarretraLabel.Size = ((System.Drawing.Size)(resources.GetObject("MaxIterationsGarretraLabel.Size")));
			this.MaxIterationsGarretraLabel.TabIndex = ((int)(resources.GetObject("MaxIterationsGarretraLabel.TabIndex")));
			this.MaxIterationsGarretraLabel.Text = resources.GetString("MaxIterationsGarretraLabel.Text");
			this.MaxIterationsGarretraLabel.Visible = ((bool)(resources.GetObject("MaxIterationsGarretraLabel.Visible")));
			// 
			// PlotAutocorrelationsGarretraCheckBox
			// 
			this.PlotAutocorrelationsGarretraCheckBox.AccessibleDescription = resources.GetString("PlotAutocorrelationsGarretraCheckBox.AccessibleDescription");
			this.PlotAutocorrelationsGarretraCheckBox.AccessibleName = resources.GetString("PlotAutocorrelationsGarretraCheckBox.AccessibleName");
			this.PlotAutocorrelationsGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PlotAutocorrelationsGarretraCheckBox.Anchor")));
			this.PlotAutocorrelationsGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("PlotAutocorrelationsGarretraCheckBox.AutoScroll")));
			this.PlotAutocorrelationsGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PlotAutocorrelationsGarretraCheckBox.AutoScrollMargin")));
			this.PlotAutocorrelationsGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PlotAutocorrelationsGarretraCheckBox.AutoScrollMinSize")));
			this.PlotAutocorrelationsGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PlotAutocorrelationsGarretraCheckBox.BackgroundImage")));
			this.PlotAutocorrelationsGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PlotAutocorrelationsGarretraCheckBox.Dock")));
			this.PlotAutocorrelationsGarretraCheckBox.Enabled = ((bool)(resources.GetObject("PlotAutocorrelationsGarretraCheckBox.Enabled")));
			this.PlotAutocorrelationsGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("PlotAutocorrelationsGarretraCheckBox.Font")));
			this.PlotAutocorrelationsGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PlotAutocorrelationsGarretraCheckBox.ImeMode")));
			this.PlotAutocorrelationsGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("PlotAutocorrelationsGarretraCheckBox.Location")));
			this.PlotAutocorrelationsGarretraCheckBox.Name = "PlotAutocorrelationsGarretraCheckBox";
			this.PlotAutocorrelationsGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PlotAutocorrelationsGarretraCheckBox.RightToLeft")));
			this.PlotAutocorrelationsGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("PlotAutocorrelationsGarretraCheckBox.Size")));
			this.PlotAutocorrelationsGarretraCheckBox.TabIndex = ((int)(resources.GetObject("PlotAutocorrelationsGarretraCheckBox.TabIndex")));
			this.PlotAutocorrelationsGarretraCheckBox.Text = resources.GetString("PlotAutocorrelationsGarretraCheckBox.Text");
			this.PlotAutocorrelationsGarretraCheckBox.ThemesEnabled = true;
			this.PlotAutocorrelationsGarretraCheckBox.Visible = ((bool)(resources.GetObject("PlotAutocorrelationsGarretraCheckBox.Visible")));
			// 
			// EstimationMethodGarretraComboBox
			// 
			this.EstimationMethodGarretraComboBox.AccessibleDescription = resources.GetString("EstimationMethodGarretraComboBox.AccessibleDescription");
			this.EstimationMethodGarretraComboBox.AccessibleName = resources.GetString("EstimationMethodGarretraComboBox.AccessibleName");
			this.EstimationMethodGarretraComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EstimationMethodGarretraComboBox.Anchor")));
			this.EstimationMethodGarretraComboBox.AutoScroll = ((bool)(resources.GetObject("EstimationMethodGarretraComboBox.AutoScroll")));
			this.EstimationMethodGarretraComboBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("EstimationMethodGarretraComboBox.AutoScrollMargin")));
			this.EstimationMethodGarretraComboBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("EstimationMethodGarretraComboBox.AutoScrollMinSize")));
			this.EstimationMethodGarretraComboBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EstimationMethodGarretraComboBox.BackgroundImage")));
			this.EstimationMethodGarretraComboBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EstimationMethodGarretraComboBox.Dock")));
			this.EstimationMethodGarretraComboBox.Enabled = ((bool)(resources.GetObject("EstimationMethodGarretraComboBox.Enabled")));
			this.EstimationMethodGarretraComboBox.Font = ((System.Drawing.Font)(resources.GetObject("EstimationMethodGarretraComboBox.Font")));
			this.EstimationMethodGarretraComboBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EstimationMethodGarretraComboBox.ImeMode")));
			this.EstimationMethodGarretraComboBox.Location = ((System.Drawing.Point)(resources.GetObject("EstimationMethodGarretraComboBox.Location")));
			this.EstimationMethodGarretraComboBox.Name = "EstimationMethodGarretraComboBox";
			this.EstimationMethodGarretraComboBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EstimationMethodGarretraComboBox.RightToLeft")));
			this.EstimationMethodGarretraComboBox.Size = ((System.Drawing.Size)(resources.GetObject("EstimationMethodGarretraComboBox.Size")));
			this.EstimationMethodGarretraComboBox.TabIndex = ((int)(resources.GetObject("EstimationMethodGarretraComboBox.TabIndex")));
			this.EstimationMethodGarretraComboBox.Text = resources.GetString("EstimationMethodGarretraComboBox.Text");
			this.EstimationMethodGarretraComboBox.Visible = ((bool)(resources.GetObject("EstimationMethodGarretraComboBox.Visible")));
			// 
			// MaxIterationsGarretraNumericUpDown
			// 
			this.MaxIterationsGarretraNumericUpDown.AccessibleDescription = resources.GetString("MaxIterationsGarretraNumericUpDown.AccessibleDescription");
			this.MaxIterationsGarretraNumericUpDown.AccessibleName = resources.GetString("MaxIterationsGarretraNumericUpDown.AccessibleName");
			this.MaxIterationsGarretraNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("MaxIterationsGarretraNumericUpDown.Anchor")));
			this.MaxIterationsGarretraNumericUpDown.AutoScroll = ((bool)(resources.GetObject("MaxIterationsGarretraNumericUpDown.AutoScroll")));
			this.MaxIterationsGarretraNumericUpDown.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("MaxIterationsGarretraNumericUpDown.AutoScrollMargin")));
			this.MaxIterationsGarretraNumericUpDown.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("MaxIterationsGarretraNumericUpDown.AutoScrollMinSize")));
			this.MaxIterationsGarretraNumericUpDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MaxIterationsGarretraNumericUpDown.BackgroundImage")));
			this.MaxIterationsGarretraNumericUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("MaxIterationsGarretraNumericUpDown.Dock")));
			this.MaxIterationsGarretraNumericUpDown.Enabled = ((bool)(resources.GetObject("MaxIterationsGarretraNumericUpDown.Enabled")));
			this.MaxIterationsGarretraNumericUpDown.Font = ((System.Drawing.Font)(resources.GetObject("MaxIterationsGarretraNumericUpDown.Font")));
			this.MaxIterationsGarretraNumericUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("MaxIterationsGarretraNumericUpDown.ImeMode")));
			this.MaxIterationsGarretraNumericUpDown.Location = ((System.Drawing.Point)(resources.GetObject("MaxIterationsGarretraNumericUpDown.Location")));
			this.MaxIterationsGarretraNumericUpDown.Name = "MaxIterationsGarretraNumericUpDown";
			this.MaxIterationsGarretraNumericUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("MaxIterationsGarretraNumericUpDown.RightToLeft")));
			this.MaxIterationsGarretraNumericUpDown.Size = ((System.Drawing.Size)(resources.GetObject("MaxIterationsGarretraNumericUpDown.Size")));
			this.MaxIterationsGarretraNumericUpDown.TabIndex = ((int)(resources.GetObject("MaxIterationsGarretraNumericUpDown.TabIndex")));
			this.MaxIterationsGarretraNumericUpDown.Visible = ((bool)(resources.GetObject("MaxIterationsGarretraNumericUpDown.Visible")));
			// 
			// DropMeanTermGarretraCheckBox
			// 
			this.DropMeanTermGarretraCheckBox.AccessibleDescription = resources.GetString("DropMeanTermGarretraCheckBox.AccessibleDescription");
			this.DropMeanTermGarretraCheckBox.AccessibleName = resources.GetString("DropMeanTermGarretraCheckBox.AccessibleName");
			this.DropMeanTermGarretraCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DropMeanTermGarretraCheckBox.Anchor")));
			this.DropMeanTermGarretraCheckBox.AutoScroll = ((bool)(resources.GetObject("DropMeanTermGarretraCheckBox.AutoScroll")));
			this.DropMeanTermGarretraCheckBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("DropMeanTermGarretraCheckBox.AutoScrollMargin")));
			this.DropMeanTermGarretraCheckBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("DropMeanTermGarretraCheckBox.AutoScrollMinSize")));
			this.DropMeanTermGarretraCheckBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DropMeanTermGarretraCheckBox.BackgroundImage")));
			this.DropMeanTermGarretraCheckBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DropMeanTermGarretraCheckBox.Dock")));
			this.DropMeanTermGarretraCheckBox.Enabled = ((bool)(resources.GetObject("DropMeanTermGarretraCheckBox.Enabled")));
			this.DropMeanTermGarretraCheckBox.Font = ((System.Drawing.Font)(resources.GetObject("DropMeanTermGarretraCheckBox.Font")));
			this.DropMeanTermGarretraCheckBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DropMeanTermGarretraCheckBox.ImeMode")));
			this.DropMeanTermGarretraCheckBox.Location = ((System.Drawing.Point)(resources.GetObject("DropMeanTermGarretraCheckBox.Location")));
			this.DropMeanTermGarretraCheckBox.Name = "DropMeanTermGarretraCheckBox";
			this.DropMeanTermGarretraCheckBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DropMeanTermGarretraCheckBox.RightToLeft")));
			this.DropMeanTermGarretraCheckBox.Size = ((System.Drawing.Size)(resources.GetObject("DropMeanTermGarretraCheckBox.Size")));
			this.DropMeanTermGarretraCheckBox.TabIndex = ((int)(resources.GetObject("DropMeanTermGarretraCheckBox.TabIndex")));
			this.DropMeanTermGarretraCheckBox.Text = resources.GetString("DropMeanTermGarretraCheckBox.Text");
			this.DropMeanTermGarretraCheckBox.ThemesEnabled = true;
			this.DropMeanTermGarretraCheckBox.Visible = ((bool)(resources.GetObject("DropMeanTermGarretraCheckBox.Visible")));
			// 
			// EstimationOptionsPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.EstimationMethodGarretraComboBox);
			this.Controls.Add(this.MaxIterationsGarretraLabel);
			this.Controls.Add(this.DropMeanTermGarretraCheckBox);
			this.Controls.Add(this.MaxIterationsGarretraNumericUpDown);
			this.Controls.Add(this.PlotAutocorrelationsGarretraCheckBox);
			this.Controls.Add(this.EstimationMethodGarretraLabel);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "EstimationOptionsPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Labels are bound too, so their state entries can drive them like the inputs. Every key
		/// looked up here must name an entry whose value casts to TaskStateObject; otherwise the
		/// cast throws.
		/// </summary>
		protected override void UpdateControlProperties()
		{
			// Initialize the designer data binding
			// Properties_EstimationMethodGarretraLabel is placed on the GARRETRALabel control
			// EstimationMethodGarretraLabel
			((SmartUserControl)EstimationMethodGarretraLabel).Property = (TaskStateObject)Model.State.Properties["Properties_EstimationMethodGarretraLabel"];
			// Properties_EstimationMethod is placed on the GARRETRAComboBox control
			// EstimationMethodGarretraComboBox
			((SmartUserControl)EstimationMethodGarretraComboBox).Property = (TaskStateObject)Model.State.Properties["Properties_EstimationMethod"];
			// Properties_MaxIterationsGarretraLabel is placed on the GARRETRALabel control
			// MaxIterationsGarretraLabel
			((SmartUserControl)MaxIterationsGarretraLabel).Property = (TaskStateObject)Model.State.Properties["Properties_MaxIterationsGarretraLabel"];
			// Properties_MaxIterations is placed on the GARRETRANumericUpDown control
			// MaxIterationsGarretraNumericUpDown
			((SmartUserControl)MaxIterationsGarretraNumericUpDown).Property = (TaskStateObject)Model.State.Properties["Properties_MaxIterations"];
			// Properties_PlotAutocorrelations is placed on the GARRETRACheckBox control
			// PlotAutocorrelationsGarretraCheckBox
			((SmartUserControl)PlotAutocorrelationsGarretraCheckBox).Property = (TaskStateObject)Model.State.Properties["Properties_PlotAutocorrelations"];
			// Properties_DropMeanTerm is placed on the GARRETRACheckBox control
			// DropMeanTermGarretraCheckBox
			((SmartUserControl)DropMeanTermGarretraCheckBox).Property = (TaskStateObject)Model.State.Properties["Properties_DropMeanTerm"];
		}
	}
}
