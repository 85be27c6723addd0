/*
 * A settings panel that binds three role lists to the task model's roles. InitializeComponent
 * builds the controls from localized resources and points each role control at the inherited
 * available-variables list. OnModelChanged then rebinds the variable list and the three roles on
 * every model change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.SummaryStatistics
{
	/// <summary>
	/// Summary description for AdvancedRolesPanel.
	/// </summary>
	public class AdvancedRolesPanel : VariableSelectionPanel
	{
		/// <summary>
		/// Bound in OnModelChanged to the roles keyed RoleFREQ, RoleWEIGHT and RoleCOPY, in that
		/// order.
		/// </summary>
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.RoleControl roleControl1;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.RoleControl roleControl2;
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.RoleControl roleControl3;

		public AdvancedRolesPanel()
		{
			// Must run before OnModelChanged, which dereferences the role controls created here.
			InitializeComponent();
		}

		#region Code from Windows Form Designer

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
		#endregion
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;



		void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AdvancedRolesPanel));
			this.roleControl1 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.RoleControl();
			this.roleControl2 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.RoleControl();
			this.roleControl3 = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.RoleControl();
			this.SuspendLayout();
			// 
			// availableVariablesCtl
			// 
			this.availableVariablesCtl.AccessibleDescription = ((string)(resources.GetObject("availableVariablesCtl.AccessibleDescription")));
			this.availableVariablesCtl.AccessibleName = ((string)(resources.GetObject("availableVariablesCtl.AccessibleName")));
			this.availableVariablesCtl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("availableVariablesCtl.Anchor")));
			this.availableVariablesCtl.AutoScroll = ((bool)(resources.GetObject("availableVariablesCtl.AutoScroll")));
			this.availableVariablesCtl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("availableVariablesCtl.AutoScrollMargin")));
			this.availableVariablesCtl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("availableVariablesCtl.AutoScrollMinSize")));
			this.availableVariablesCtl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("availableVariablesCtl.BackgroundImage")));
			this.availableVariablesCtl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("availableVariablesCtl.Dock")));
			this.availableVariablesCtl.Enabled = ((bool)(resources.GetObject("availableVariablesCtl.Enabled")));
			this.availableVariablesCtl.Font = ((System.Drawing.Font)(resources.GetObject("availableVariablesCtl.Font")));
			this.availableVariablesCtl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("availableVariablesCtl.ImeMode")));
			this.availableVariablesCtl.Location = ((System.Drawing.Point)(resources.GetObject("availableVariablesCtl.Location")));
			this.availableVariablesCtl.Name = "availableVariablesCtl";
			this.availableVariablesCtl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("availableVariablesCtl.RightToLeft")));
			this.availableVariablesCtl.Size = ((System.Drawing.Size)(resources.GetObject("availableVariablesCtl.Size")));
			this.availableVariablesCtl.TabIndex = ((int)(resources.GetObject("availableVariablesCtl.TabIndex")));
			this.availableVariablesCtl.Visible = ((bool)(resources.GetObject("availableVariablesCtl.Visible")));
			// 
			// roleControl1
			// 
			this.roleControl1.AccessibleDescription = resources.GetString("roleControl1.AccessibleDescription");
			this.roleControl1.AccessibleName = resources.GetString("roleControl1.AccessibleName");
			this.roleControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("roleControl1.Anchor")));
			this.roleControl1.AutoScroll = ((bool)(resources.GetObject("roleControl1.AutoScroll")));
			this.roleControl1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("roleControl1.AutoScrollMargin")));
			this.roleControl1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("roleControl1.AutoScrollMinSize")));
			this.roleControl1.AvailableVariablesCtl = this.availableVariablesCtl;
			this.roleControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("roleControl1.BackgroundImage")));
			this.roleControl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("roleControl1.Dock")));
			this.roleControl1.Enabled = ((bool)(resources.GetObject("roleControl1.Enabled")));
			this.roleControl1.Font = ((System.Drawing.Font)(resources.GetObject("roleControl1.Font")));
			this.roleControl1.HintTextForEmptyList = resources.GetString("roleControl1.HintTextForEmptyList");
			this.roleControl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("roleControl1.ImeMode")));
			this.roleControl1.Label = resources.GetString("roleControl1.Label");
			this.roleControl1.Location = ((System.Drawing.Point)(resources.GetObject("roleControl1.Location")));
			this.roleControl1.Name = "roleControl1";
			this.roleControl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("roleControl1.RightToLeft")));
			this.roleControl1.ShowHintTextForEmptyList = true;
			this.roleControl1.Size = ((System.Drawing.Size)(resources.GetObject("roleControl1.Size")));
			this.roleControl1.TabIndex = ((int)(resources.GetObject("roleControl1.TabIndex")));
			this.roleControl1.Visible = ((bool)(resources.GetObject("roleControl1.Visible")));
			// 
			// roleControl2
			// 
			this.roleControl2.AccessibleDescription = resources.GetString("roleControl2.AccessibleDescription");
			this.roleControl2.AccessibleName = resources.GetString("roleControl2.AccessibleName");
			this.roleControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("roleControl2.Anchor")));
			this.roleControl2.AutoScroll = ((bool)(resources.GetObject("roleControl2.AutoScroll")));
			this.roleControl2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("roleControl2.AutoScrollMargin")));
			this.roleControl2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("roleControl2.AutoScrollMinSize")));
			this.roleControl2.AvailableVariablesCtl = this.availableVariablesCtl;
			this.roleControl2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("roleControl2.BackgroundImage")));
			this.roleControl2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("roleControl2.Dock")));
			this.roleControl2.Enabled = ((bool)(resources.GetObject("roleControl2.Enabled")));
			this.roleControl2.Font = ((System.Drawing.Font)(resources.GetObject("roleControl2.Font")));
			this.roleControl2.HintTextForEmptyList = resources.GetString("roleControl2.HintTextForEmptyList");
			this.roleControl2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("roleControl2.ImeMode")));
			this.roleControl2.Label = resources.GetString("roleControl2.Label");
			this.roleControl2.Location = ((System.Drawing.Point)(resources.GetObject("roleControl2.Location")));
			this.roleControl2.Name = "roleControl2";
			this.roleControl2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("roleControl2.RightToLeft")));
			this.roleControl2.ShowHintTextForEmptyList = true;
			this.roleControl2.Size = ((System.Drawing.Size)(resources.GetObject("roleControl2.Size")));
			this.roleControl2.TabIndex = ((int)(resources.GetObject("roleControl2.TabIndex")));
			this.roleControl2.Visible = ((bool)(resources.GetObject("roleControl2.Visible")));
			// 
			// roleControl3
			// 
			this.roleControl3.AccessibleDescription = resources.GetString("roleControl3.AccessibleDescription");
			this.roleControl3.AccessibleName = resources.GetString("roleControl3.AccessibleName");
			this.roleControl3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("roleControl3.Anchor")));
			this.roleControl3.AutoScroll = ((bool)(resources.GetObject("roleControl3.AutoScroll")));
			this.roleControl3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("roleControl3.AutoScrollMargin")));
			this.roleControl3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("roleControl3.AutoScrollMinSize")));
			this.roleControl3.AvailableVariablesCtl = this.availableVariablesCtl;
			this.roleControl3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("roleControl3.BackgroundImage")));
			this.roleControl3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("roleControl3.Dock")));
			this.roleControl3.Enabled = ((bool)(resources.GetObject("roleControl3.Enabled")));
			this.roleControl3.Font = ((System.Drawing.Font)(resources.GetObject("roleControl3.Font")));
			this.roleControl3.HintTextForEmptyList = resources.GetString("roleControl3.HintTextForEmptyList");
			this.roleControl3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("roleControl3.ImeMode")));
			this.roleControl3.Label = resources.GetString("roleControl3.Label");
			this.roleControl3.Location = ((System.Drawing.Point)(resources.GetObject("roleControl3.Location")));
			this.roleControl3.Name = "roleControl3";
			this.roleControl3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("roleControl3.RightToLeft")));
			this.roleControl3.ShowHintTextForEmptyList = true;
			this.roleControl3.Size = ((System.Drawing.Size)(resources.GetObject("roleControl3.Size")));
			this.roleControl3.TabIndex = ((int)(resources.GetObject("roleControl3.TabIndex")));
			this.roleControl3.Visible = ((bool)(resources.GetObject("roleControl3.Visible")));
			// 
			// AdvancedRolesPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.roleControl1);
			this.Controls.Add(this.roleControl2);
			this.Controls.Add(this.roleControl3);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "AdvancedRolesPanel";
			this.PageDescription = resources.GetString("$this.PageDescription");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowAdvancedButton = false;
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.Controls.SetChildIndex(this.roleControl3, 0);
			this.Controls.SetChildIndex(this.roleControl2, 0);
			this.Controls.SetChildIndex(this.roleControl1, 0);
			this.Controls.SetChildIndex(this.availableVariablesCtl, 0);
			this.ResumeLayout(false);
		}

		#region Initializing The Control with the Model

		// Method that handles when the Model contains a new value

		protected override void OnModelChanged(System.EventArgs e)
		{
			base.OnModelChanged (e);
			// A null model clears the variables and all three role bindings rather than leaving
			// them on the previous model's state.
			if(this.Model != null)
			{
				this.Variables = Model.ActiveData.Columns;

				// The cast throws if a role entry is not a TaskStateObject.
				roleControl1.Property = (TaskStateObject)this.Model.State.Roles["RoleFREQ"];
				roleControl2.Property = (TaskStateObject)this.Model.State.Roles["RoleWEIGHT"];
				roleControl3.Property = (TaskStateObject)this.Model.State.Roles["RoleCOPY"];
			}
			else
			{
				this.Variables = null;
				roleControl1.Property = null;
				roleControl2.Property = null;
				roleControl3.Property = null;
			}
		}
		#endregion
	}
}
