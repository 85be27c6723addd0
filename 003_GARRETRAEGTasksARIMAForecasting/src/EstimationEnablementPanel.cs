/*
 * A task panel with a checked group box that switches an estimation step on or off, and a plain
 * group box holding three informational labels, all laid out from resources. The constructor
 * builds the controls, then sets the panel title. UpdateControlProperties then binds the checked
 * box to one property of the task state.
 */
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.ARIMAForecasting
{
	///<summary>
	/// Panel of an EG task
	///</summary>
	public class EstimationEnablementPanel: TaskPanel
	{

		#region Class constructors
		///<summary>
		/// Constructor for this panel.
		///</summary>
		public EstimationEnablementPanel()
		{
			// Required for VS Windows Forms Designer support
			InitializeComponent();
			// This runs after InitializeComponent, which also sets Title from the "$this.Title"
			// resource, so this task string is the one that stays.
			Title = TaskString("Title.EnableEstimationSteps");
		}

		#endregion


		#region Class overrides

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components starts as null, so this check keeps Dispose from throwing when no
				// container was created.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base call runs for both values of disposing.
			base.Dispose( disposing );
		}

		#endregion

		#region Control and component declarations
		/// <summary>
		/// This box starts checked and is the only control bound to task state, in
		/// UpdateControlProperties.
		/// </summary>
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox PerformEstimationStepGarretraCheckedGroupBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel EstimationInformationalTextGarretraLabel2;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel EstimationInformationalTextGarretraLabel3;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox EstimationInformationalTextGarretraPlainGroupBox;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel EstimationInformationalTextGarretraLabel1;
		private System.ComponentModel.IContainer components = null;
		#endregion

		// NOTE: The following code is required by the Windows Forms Designer
		//		 and cannot be modified.
		//		 It can be modified using the Windows Forms Designer.
		//		 If you modify it using the code editor, you may not be able to use the designer.
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EstimationEnablementPanel));
			this.PerformEstimationStepGarretraCheckedGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRACheckedGroupBox();
			this.EstimationInformationalTextGarretraLabel2 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.EstimationInformationalTextGarretraLabel3 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.EstimationInformationalTextGarretraPlainGroupBox = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRAPlainGroupBox();
			this.EstimationInformationalTextGarretraLabel1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.GARRETRALabel();
			this.EstimationInformationalTextGarretraPlainGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// PerformEstimationStepGarretraCheckedGroupBox
			// 
			this.PerformEstimationStepGarretraCheckedGroupBox.AccessibleDescription = resources.GetString("PerformEstimationStepGarretraCheckedGroupBox.AccessibleDescription");
			this.PerformEstimationStepGarretraCheckedGroupBox.AccessibleName = resources.GetString("PerformEstimationStepGarretraCheckedGroupBox.AccessibleName");
			this.PerformEstimationStepGarretraCheckedGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("PerformEstimationStepGarretraCheckedGroupBox.Anchor")));
			this.PerformEstimationStepGarretraCheckedGroupBox.AutoEnableDisable = false;
			this.PerformEstimationStepGarretraCheckedGroupBox.AutoScroll = ((bool)(resources.GetObject("PerformEstimationStepGarretraCheckedGroupBox.AutoScroll")));
			this.PerformEstimationStepGarretraCheckedGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("PerformEstimationStepGarretraCheckedGroupBox.AutoScrollMargin")));
			this.PerformEstimationStepGarretraCheckedGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("PerformEstimationStepGarretraCheckedGroupBox.AutoScrollMinSize")));
			this.PerformEstimationStepGarretraCheckedGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PerformEstimationStepGarretraCheckedGroupBox.BackgroundImage")));
			this.PerformEstimationStepGarretraCheckedGroupBox.Checked = true;
			this.PerformEstimationStepGarretraCheckedGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("PerformEstimationStepGarretraCheckedGroupBox.Dock")));
			this.PerformEstimationStepGarretraCheckedGroupBox.Enabled = ((bool)(resources.GetObject("PerformEstimationStepGarretraCheckedGroupBox.Enabled")));
			this.PerformEstimationStepGarretraCheckedGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("PerformEstimationStepGarretraCheckedGroupBox.Font")));
			this.PerformEstimationStepGarretraCheckedGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("PerformEstimationStepGarretraCheckedGroupBox.ImeMode")));
			this.PerformEstimationStepGarretraCheckedGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("PerformEstimationStepGarretraCheckedGroupBox.Location")));
			this.PerformEstimationStepGarretraCheckedGroupBox.Name = "PerformEstimationStepGarretraCheckedGroupBox";
			this.PerformEstimationStepGarretraCheckedGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("PerformEstimationStepGarretraCheckedGroupBox.RightToLeft")));
			this.PerformEstimationStepGarretraCheckedGroupBox.ShowTopBorderOnly = true;
			this.PerformEstimationStepGarretraCheckedGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("PerformEstimationStepGarretraCheckedGroupBox.Size")));
			this.PerformEstimationStepGarretraCheckedGroupBox.SubLabel = resources.GetString("PerformEstimationStepGarretraCheckedGroupBox.SubLabel");
			this.PerformEstimationStepGarretraCheckedGroupBox.TabIndex = ((int)(resources.GetObject("PerformEstimationStepGarretraCheckedGroupBox.TabIndex")));
			this.PerformEstimationStepGarretraCheckedGroupBox.Text = resources.GetString("PerformEstimationStepGarretraCheckedGroupBox.Text");
			this.PerformEstimationStepGarretraCheckedGroupBox.Visible = ((bool)(resources.GetObject("PerformEstimationStepGarretraCheckedGroupBox.Visible")));
			// 
			// EstimationInformationalTextGarretraLabel2
			// 
			this.EstimationInformationalTextGarretraLabel2.AccessibleDescription = resources.GetString("EstimationInformationalTextGarretraLabel2.AccessibleDescription");
			this.EstimationInformationalTextGarretraLabel2.AccessibleName = resources.GetString("EstimationInformationalTextGarretraLabel2.AccessibleName");
			this.EstimationInformationalTextGarretraLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EstimationInformationalTextGarretraLabel2.Anchor")));
			this.EstimationInformationalTextGarretraLabel2.AutoScroll = ((bool)(resources.GetObject("EstimationInformationalTextGarretraLabel2.AutoScroll")));
			this.EstimationInformationalTextGarretraLabel2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("EstimationInformationalTextGarretraLabel2.AutoScrollMargin")));
			this.EstimationInformationalTextGarretraLabel2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("EstimationInformationalTextGarretraLabel2.AutoScrollMinSize")));
			this.EstimationInformationalTextGarretraLabel2.AutoTextMember = "";
			this.EstimationInformationalTextGarretraLabel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EstimationInformationalTextGarretraLabel2.BackgroundImage")));
			this.EstimationInformationalTextGarretraLabel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EstimationInformationalTextGarretraLabel2.Dock")));
			this.EstimationInformationalTextGarretraLabel2.Enabled = ((bool)(resources.GetObject("EstimationInformationalTextGarretraLabel2.Enabled")));
			this.EstimationInformationalTextGarretraLabel2.Font = ((System.Drawing.Font)(resources.GetObject("EstimationInformationalTextGarretraLabel2.Font")));
			this.EstimationInformationalTextGarretraLabel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EstimationInformationalTextGarretraLabel2.ImeMode")));
			this.EstimationInformationalTextGarretraLabel2.Location = ((System.Drawing.Point)(resources.GetObject("EstimationInformationalTextGarretraLabel2.Location")));
			this.EstimationInformationalTextGarretraLabel2.Name = "EstimationInformationalTextGarretraLabel2";
			this.EstimationInformationalTextGarretraLabel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EstimationInformationalTextGarretraLabel2.RightToLeft")));
			this.EstimationInformationalTextGarretraLabel2.Size = ((System.Drawing.Size)(resources.GetObject("EstimationInformationalTextGarretraLabel2.Size")));
			this.EstimationInformationalTextGarretraLabel2.TabIndex = ((int)(resources.GetObject("EstimationInformationalTextGarretraLabel2.TabIndex")));
			this.EstimationInformationalTextGarretraLabel2.Text = resources.GetString("EstimationInformationalTextGarretraLabel2.Text");
			this.EstimationInformationalTextGarretraLabel2.Visible = ((bool)(resources.GetObject("EstimationInformationalTextGarretraLabel2.Visible")));
			// 
			// EstimationInformationalTextGarretraLabel3
			// 
			this.EstimationInformationalTextGarretraLabel3.AccessibleDescription = resources.GetString("EstimationInformationalTextGarretraLabel3.AccessibleDescription");
			this.EstimationInformationalTextGarretraLabel3.AccessibleName = resources.GetString("EstimationInformationalTextGarretraLabel3.AccessibleName");
			this.EstimationInformationalTextGarretraLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EstimationInformationalTextGarretraLabel3.Anchor")));
			this.EstimationInformationalTextGarretraLabel3.AutoScroll = ((bool)(resources.GetObject("EstimationInformationalTextGarretraLabel3.AutoScroll")));
			this.EstimationInformationalTextGarretraLabel3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("EstimationInformationalTextGarretraLabel3.AutoScrollMargin")));
			this.EstimationInformationalTextGarretraLabel3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("EstimationInformationalTextGarretraLabel3.AutoScrollMinSize")));
			this.EstimationInformationalTextGarretraLabel3.AutoTextMember = "";
			this.EstimationInformationalTextGarretraLabel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EstimationInformationalTextGarretraLabel3.BackgroundImage")));
			this.EstimationInformationalTextGarretraLabel3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EstimationInformationalTextGarretraLabel3.Dock")));
			this.EstimationInformationalTextGarretraLabel3.Enabled = ((bool)(resources.GetObject("EstimationInformationalTextGarretraLabel3.Enabled")));
			this.EstimationInformationalTextGarretraLabel3.Font = ((System.Drawing.Font)(resources.GetObject("EstimationInformationalTextGarretraLabel3.Font")));
			this.EstimationInformationalTextGarretraLabel3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EstimationInformationalTextGarretraLabel3.ImeMode")));
			this.EstimationInformationalTextGarretraLabel3.Location = ((System.Drawing.Point)(resources.GetObject("EstimationInformationalTextGarretraLabel3.Location")));
			this.EstimationInformationalTextGarretraLabel3.Name = "EstimationInformationalTextGarretraLabel3";
			this.EstimationInformationalTextGarretraLabel3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EstimationInformationalTextGarretraLabel3.RightToLeft")));
			this.EstimationInformationalTextGarretraLabel3.Size = ((System.Drawing.Size)(resources.GetObject("EstimationInformationalTextGarretraLabel3.Size")));
			this.EstimationInformationalTextGarretraLabel3.TabIndex = ((int)(resources.GetObject("EstimationInformationalTextGarretraLabel3.TabIndex")));
			this.EstimationInformationalTextGarretraLabel3.Text = resources.GetString("EstimationInformationalTextGarretraLabel3.Text");
			this.EstimationInformationalTextGarretraLabel3.Visible = ((bool)(resources.GetObject("EstimationInformationalTextGarretraLabel3.Visible")));
			// 
			// EstimationInformationalTextGarretraPlainGroupBox
			// 
			this.EstimationInformationalTextGarretraPlainGroupBox.AccessibleDescription = resources.GetString("EstimationInformationalTextGarretraPlainGroupBox.AccessibleDescription");
			this.EstimationInformationalTextGarretraPlainGroupBox.AccessibleName = resources.GetString("EstimationInformationalTextGarretraPlainGroupBox.AccessibleName");
			this.EstimationInformationalTextGarretraPlainGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EstimationInformationalTextGarretraPlainGroupBox.Anchor")));
			this.EstimationInformationalTextGarretraPlainGroupBox.AutoEnableDisable = false;
			this.EstimationInformationalTextGarretraPlainGroupBox.AutoScroll = ((bool)(resources.GetObject("EstimationInformationalTextGarretraPlainGroupBox.AutoScroll")));
			this.EstimationInformationalTextGarretraPlainGroupBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("EstimationInformationalTextGarretraPlainGroupBox.AutoScrollMargin")));
			this.EstimationInformationalTextGarretraPlainGroupBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("EstimationInformationalTextGarretraPlainGroupBox.AutoScrollMinSize")));
			this.EstimationInformationalTextGarretraPlainGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EstimationInformationalTextGarretraPlainGroupBox.BackgroundImage")));
			this.EstimationInformationalTextGarretraPlainGroupBox.Checked = true;
			this.EstimationInformationalTextGarretraPlainGroupBox.Controls.Add(this.EstimationInformationalTextGarretraLabel2);
			this.EstimationInformationalTextGarretraPlainGroupBox.Controls.Add(this.EstimationInformationalTextGarretraLabel3);
			this.EstimationInformationalTextGarretraPlainGroupBox.Controls.Add(this.EstimationInformationalTextGarretraLabel1);
			this.EstimationInformationalTextGarretraPlainGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EstimationInformationalTextGarretraPlainGroupBox.Dock")));
			this.EstimationInformationalTextGarretraPlainGroupBox.Enabled = ((bool)(resources.GetObject("EstimationInformationalTextGarretraPlainGroupBox.Enabled")));
			this.EstimationInformationalTextGarretraPlainGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("EstimationInformationalTextGarretraPlainGroupBox.Font")));
			this.EstimationInformationalTextGarretraPlainGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EstimationInformationalTextGarretraPlainGroupBox.ImeMode")));
			this.EstimationInformationalTextGarretraPlainGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("EstimationInformationalTextGarretraPlainGroupBox.Location")));
			this.EstimationInformationalTextGarretraPlainGroupBox.Name = "EstimationInformationalTextGarretraPlainGroupBox";
			this.EstimationInformationalTextGarretraPlainGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EstimationInformationalTextGarretraPlainGroupBox.RightToLeft")));
			this.EstimationInformationalTextGarretraPlainGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("EstimationInformationalTextGarretraPlainGroupBox.Size")));
			this.EstimationInformationalTextGarretraPlainGroupBox.SubLabel = resources.GetString("EstimationInformationalTextGarretraPlainGroupBox.SubLabel");
			this.EstimationInformationalTextGarretraPlainGroupBox.TabIndex = ((int)(resources.GetObject("EstimationInformationalTextGarretraPlainGroupBox.TabIndex")));
			this.EstimationInformationalTextGarretraPlainGroupBox.Text = resources.GetString("EstimationInformationalTextGarretraPlainGroupBox.Text");
			this.EstimationInformationalTextGarretraPlainGroupBox.Visible = ((bool)(resources.GetObject("EstimationInformationalTextGarretraPlainGroupBox.Visible")));
			// 
			// EstimationInformationalTextGarretraLabel1
			// 
			this.EstimationInformationalTextGarretraLabel1.AccessibleDescription = resources.GetString("EstimationInformationalTextGarretraLabel1.AccessibleDescription");
			this.EstimationInformationalTextGarretraLabel1.AccessibleName = resources.GetString("EstimationInformationalTextGarretraLabel1.AccessibleName");
			this.EstimationInformationalTextGarretraLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EstimationInformationalTextGarretraLabel1.Anchor")));
			this.EstimationInformationalTextGarretraLabel1.AutoScroll = ((bool)(resources.GetObject("EstimationInformationalTextGarretraLabel1.AutoScroll")));
			this.EstimationInformationalTextGarretraLabel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("EstimationInformationalTextGarretraLabel1.AutoScrollMargin")));
			this.EstimationInformationalTextGarretraLabel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("EstimationInformationalTextGarretraLabel1.AutoScrollMinSize")));
			this.EstimationInformationalTextGarretraLabel1.AutoTextMember = "";
			this.EstimationInformationalTextGarretraLabel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EstimationInformationalTextGarretraLabel1.BackgroundImage")));
			this.EstimationInformationalTextGarretraLabel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EstimationInformationalTextGarretraLabel1.Dock")));
			this.EstimationInformationalTextGarretraLabel1.Enabled = ((bool)(resources.GetObject("EstimationInformationalTextGarretraLabel1.Enabled")));
			this.EstimationInformationalTextGarretraLabel1.Font = ((System.Drawing.Font)(resources.GetObject("EstimationInformationalTextGarretraLabel1.Font")));
			this.EstimationInformationalTextGarretraLabel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EstimationInformationalTextGarretraLabel1.ImeMode")));
			this.EstimationInformationalTextGarretraLabel1.Location = ((System.Drawing.Point)(resources.GetObject("EstimationInformationalTextGarretraLabel1.Location")));
			this.EstimationInformationalTextGarretraLabel1.Name = "EstimationInformationalTextGarretraLabel1";
			this.EstimationInformationalTextGarretraLabel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EstimationInformationalTextGarretraLabel1.RightToLeft")));
			this.EstimationInformationalTextGarretraLabel1.Size = ((System.Drawing.Size)(resources.GetObject("EstimationInformationalTextGarretraLabel1.Size")));
			this.EstimationInformationalTextGarretraLabel1.TabIndex = ((int)(resources.GetObject("EstimationInformationalTextGarretraLabel1.TabIndex")));
			this.EstimationInformationalTextGarretraLabel1.Text = resources.GetString("EstimationInformationalTextGarretraLabel1.Text");
			this.EstimationInformationalTextGarretraLabel1.Visible = ((bool)(resources.GetObject("EstimationInformationalTextGarretraLabel1.Visible")));
			// 
			// EstimationEnablementPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.PerformEstimationStepGarretraCheckedGroupBox);
			this.Controls.Add(this.EstimationInformationalTextGarretraPlainGroupBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "EstimationEnablementPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.EstimationInformationalTextGarretraPlainGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		///<summary>
		/// Updates the controls with values from the task
		///</summary>
		///<remarks>UpdateControls overwrites the text values of a control with values
		/// from the task</remarks>
		protected override void UpdateControlProperties()
		{
			PropertyCollection properties = Model.State.Properties;
			// The explicit cast throws InvalidCastException if this entry holds some other type.
			PerformEstimationStepGarretraCheckedGroupBox.Property = (TaskStateObject)properties["Properties_PerformEstimationStep"];
		}
	}
}
