using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.TaskSDK
{
	/// <summary>
	/// A page that gives variables to roles: the available variables on the left (the derived
	/// page puts its role controls on the right), and an Advanced button for more roles.
	/// </summary>
	public class VariableSelectionPanel : TaskWizardPage
	{
		protected AvailableVariablesControl availableVariablesCtl;
		private Button _advanced = new Button();
		private bool _showAdvanced = true;

		public VariableSelectionPanel()
		{
			availableVariablesCtl = new AvailableVariablesControl();
			availableVariablesCtl.SetBounds(8, 8, 180, 260);
			availableVariablesCtl.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom;
			availableVariablesCtl.Name = "availableVariablesCtl";
			_advanced.Text = TaskModel.TranslateSDK.GetString("Panel.Advanced");
			_advanced.SetBounds(8, 276, 100, 24);
			_advanced.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
			_advanced.Click += new EventHandler(Advanced_Click);
			Size = new Size(480, 308);
			Controls.Add(availableVariablesCtl);
			Controls.Add(_advanced);
		}

		/// <summary>The variables offered to the roles.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IEnumerable Variables
		{
			set { availableVariablesCtl.Variables = value; }
		}

		public bool ShowAdvancedButton
		{
			get { return _showAdvanced; }
			set
			{
				_showAdvanced = value;
				_advanced.Visible = value;
			}
		}

		private void Advanced_Click(object sender, EventArgs e)
		{
			OnAdvancedButtonClick(e);
		}

		/// <summary>Called when the user presses Advanced.</summary>
		protected virtual void OnAdvancedButtonClick(EventArgs e)
		{
		}
	}
}
