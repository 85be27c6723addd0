/*
 * Binds two role controls, which share the panel's available-variables list, to the model's
 * RoleVAR and RoleCLASS roles, and rebinds or clears them whenever the model changes. Setting
 * AdvancedRolesPanel toggles the Advanced button, and clicking it shows that panel in a modal
 * popup on the same model.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.SummaryStatistics
{
	/// <summary>
	/// Wizard page that gives the analysis and classification variables; Advanced opens the
	/// AdvancedRolesPanel for the other roles.
	/// </summary>
	public class RolesPage : VariableSelectionPanel
	{
		private RoleControl roleControlVar = new RoleControl();
		private RoleControl roleControlClass = new RoleControl();
		private VariableSelectionPanel _advancedRolesPanel;

		public RolesPage()
		{
			Title = SummaryStatisticsModel._TaskTranslate.GetString("RolesPage.Title");
			roleControlVar.AvailableVariablesCtl = availableVariablesCtl;
			roleControlVar.SetBounds(196, 8, 276, 130);
			roleControlVar.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			roleControlClass.AvailableVariablesCtl = availableVariablesCtl;
			// The stacked bounds (y 8 and 146, each 130 tall) leave an 8-pixel gap below the first
			// control.
			roleControlClass.SetBounds(196, 146, 276, 130);
			roleControlClass.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			Controls.Add(roleControlVar);
			Controls.Add(roleControlClass);
		}

		/// <summary>The panel the Advanced button opens.</summary>
		public VariableSelectionPanel AdvancedRolesPanel
		{
			get { return _advancedRolesPanel; }
			set
			{
				_advancedRolesPanel = value;
				ShowAdvancedButton = value != null;
			}
		}

		protected override void OnModelChanged(EventArgs e)
		{
			base.OnModelChanged(e);
			if (Model != null)
			{
				Variables = Model.ActiveData.Columns;
				roleControlVar.Property = Model.State.Roles["RoleVAR"];
				roleControlClass.Property = Model.State.Roles["RoleCLASS"];
			}
			else
			{
				// With no model, the list and both controls are cleared so none still points at
				// the old model's roles.
				Variables = null;
				roleControlVar.Property = null;
				roleControlClass.Property = null;
			}
		}

		protected override void OnAdvancedButtonClick(EventArgs e)
		{
			ModalPopup popup = new ModalPopup();
			// The popup gets the page's current model, so the advanced panel edits the same roles.
			popup.Model = Model;
			popup.Text = _advancedRolesPanel.Title;
			popup.Panel = _advancedRolesPanel;
			popup.ShowDialog(this);
			// The popup keeps no hold on the panel, which the next Advanced shows again.
			popup.Panel = null;
		}
	}
}
