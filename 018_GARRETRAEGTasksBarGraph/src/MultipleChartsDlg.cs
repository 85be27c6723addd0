/*
 * Variable-selection page whose one role control assigns variables to the model's RoleBY role.
 * InitializeComponent links that control to the inherited list of available variables. On each
 * model change the page rebinds both the list and the role control to the new model's state, or
 * clears them when there is no model.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.BarGraph
{
	public class MultipleChartsDlg : VariableSelectionPanel
	{
		private GARRETRA.EG.Tasks.TaskSDK.SmartControls.RoleControl SelectedChartByVarsRoleControl;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MultipleChartsDlg()
		{
			InitializeComponent();
		}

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

		#region Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MultipleChartsDlg));
			this.SelectedChartByVarsRoleControl = new GARRETRA.EG.Tasks.TaskSDK.SmartControls.RoleControl();
			this.SuspendLayout();
			// 
			// availableVariablesCtl
			// 
			this.availableVariablesCtl.Name = "availableVariablesCtl";
			this.availableVariablesCtl.Size = ((System.Drawing.Size)(resources.GetObject("availableVariablesCtl.Size")));
			// 
			// SelectedChartByVarsRoleControl
			// 
			this.SelectedChartByVarsRoleControl.AccessibleDescription = resources.GetString("SelectedChartByVarsRoleControl.AccessibleDescription");
			this.SelectedChartByVarsRoleControl.AccessibleName = resources.GetString("SelectedChartByVarsRoleControl.AccessibleName");
			this.SelectedChartByVarsRoleControl.AddButtonText = resources.GetString("SelectedChartByVarsRoleControl.AddButtonText");
			this.SelectedChartByVarsRoleControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SelectedChartByVarsRoleControl.Anchor")));
			this.SelectedChartByVarsRoleControl.AutoScroll = ((bool)(resources.GetObject("SelectedChartByVarsRoleControl.AutoScroll")));
			this.SelectedChartByVarsRoleControl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("SelectedChartByVarsRoleControl.AutoScrollMargin")));
			this.SelectedChartByVarsRoleControl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("SelectedChartByVarsRoleControl.AutoScrollMinSize")));
			this.SelectedChartByVarsRoleControl.AvailableVariablesCtl = this.availableVariablesCtl;
			this.SelectedChartByVarsRoleControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SelectedChartByVarsRoleControl.BackgroundImage")));
			this.SelectedChartByVarsRoleControl.DisplayVariableProperties = false;
			this.SelectedChartByVarsRoleControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SelectedChartByVarsRoleControl.Dock")));
			this.SelectedChartByVarsRoleControl.Enabled = ((bool)(resources.GetObject("SelectedChartByVarsRoleControl.Enabled")));
			this.SelectedChartByVarsRoleControl.Font = ((System.Drawing.Font)(resources.GetObject("SelectedChartByVarsRoleControl.Font")));
			this.SelectedChartByVarsRoleControl.HintTextForEmptyList = resources.GetString("SelectedChartByVarsRoleControl.HintTextForEmptyList");
			this.SelectedChartByVarsRoleControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SelectedChartByVarsRoleControl.ImeMode")));
			this.SelectedChartByVarsRoleControl.Label = resources.GetString("SelectedChartByVarsRoleControl.Label");
			this.SelectedChartByVarsRoleControl.Location = ((System.Drawing.Point)(resources.GetObject("SelectedChartByVarsRoleControl.Location")));
			this.SelectedChartByVarsRoleControl.Name = "SelectedChartByVarsRoleControl";
			this.SelectedChartByVarsRoleControl.Order = null;
			this.SelectedChartByVarsRoleControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SelectedChartByVarsRoleControl.RightToLeft")));
			this.SelectedChartByVarsRoleControl.Size = ((System.Drawing.Size)(resources.GetObject("SelectedChartByVarsRoleControl.Size")));
			this.SelectedChartByVarsRoleControl.TabIndex = ((int)(resources.GetObject("SelectedChartByVarsRoleControl.TabIndex")));
			this.SelectedChartByVarsRoleControl.Visible = ((bool)(resources.GetObject("SelectedChartByVarsRoleControl.Visible")));
			// 
			// MultipleChartsDlg
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.SelectedChartByVarsRoleControl);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MultipleChartsDlg";
			this.PageDescription = resources.GetString("$this.PageDescription");
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowAdvancedButton = false;
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Title = resources.GetString("$this.Title");
			this.Controls.SetChildIndex(this.SelectedChartByVarsRoleControl, 0);
			this.Controls.SetChildIndex(this.availableVariablesCtl, 0);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void OnModelChanged(EventArgs e)
		{
			base.OnModelChanged(e);
			Variables = (Model != null ? Model.State.Variables : null);
			// With no model, the control is bound to null rather than left on the previous model's
			// role.
			SelectedChartByVarsRoleControl.Property = (Model != null ? Model.State.Roles["RoleBY"] : null);
		}	}
}
