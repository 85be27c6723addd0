using System;
using System.Drawing;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.EG.Tasks.CommonTaskClasses;

namespace GARRETRA.EG.Tasks.LogisticRegression
{
	/// <summary>
	/// The response's properties: the order of its levels (which one is modelled), and its
	/// distinct values as the data hold them.
	/// </summary>
	public class DependentRolePropertiesPanel : RoleVariablePropertiesPanel
	{
		public delegate void DiscreteValuesPopulator(Variable variable);

		private Label	_valuesLabel = new Label();
		private ListBox	_values = new ListBox();

		public DependentRolePropertiesPanel(TaskModel model) : base(model, "RoleDEP")
		{
			_valuesLabel.Width = 180;
			_valuesLabel.Text = model.TaskString("DependentRolePropertiesPanel.Values");
			_values.Size = new Size(180, 60);
			_values.IntegralHeight = false;
		}

		protected override void OnVariableSelected(Variable v)
		{
			PropertiesArea.Controls.Add(_valuesLabel);
			PropertiesArea.Controls.Add(_values);
			PopulateDiscreteValues(v);
		}

		/// <summary>Shows the response's distinct values (none for null).</summary>
		public void PopulateDiscreteValues(Variable variable)
		{
			_values.Items.Clear();
			if (variable == null || variable.DiscreteValues == null)
				return;
			foreach (object value in variable.DiscreteValues)
				_values.Items.Add(value == null ? string.Empty : value.ToString());
		}
	}


	/// <summary>The units of change of the chosen independent variable (for its odds ratios).</summary>
	public class IndependentRolePropertiesPanel : RoleVariablePropertiesPanel
	{
		public IndependentRolePropertiesPanel(TaskModel model) : base(model, "RoleINDEP") {}
	}


	/// <summary>How the levels of the chosen classification variable are coded.</summary>
	public class LogisticClassPropertiesPanel : RoleVariablePropertiesPanel
	{
		public LogisticClassPropertiesPanel(TaskModel model) : base(model, "RoleCLASS") {}
	}


	/// <summary>Whether the weights are normalized.</summary>
	public class WeightRolePropertiesPanel : RoleVariablePropertiesPanel
	{
		public WeightRolePropertiesPanel(TaskModel model) : base(model, "RoleWEIGHT") {}
	}
}
