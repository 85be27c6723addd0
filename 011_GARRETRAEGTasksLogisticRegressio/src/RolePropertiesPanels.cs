using System;
using System.Drawing;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.LogisticRegression
{
	/// <summary>
	/// The control shown on the Data panel for the variables of one role: the role's variables,
	/// and for the chosen one the controls of its variable properties.
	/// </summary>
	public class RoleVariablePropertiesPanel : TaskPanel
	{
		private string			_roleName;
		private ListBox			_variables = new ListBox();
		private FlowLayoutPanel	_properties = new FlowLayoutPanel();

		public RoleVariablePropertiesPanel(TaskModel model, string roleName)
		{
			_roleName = roleName;
			Size = new Size(300, 170);
			_variables.Dock = DockStyle.Left;
			_variables.Width = 110;
			_variables.IntegralHeight = false;
			_variables.SelectedIndexChanged += new EventHandler(Variables_SelectedIndexChanged);
			_properties.Dock = DockStyle.Fill;
			_properties.FlowDirection = FlowDirection.TopDown;
			_properties.WrapContents = false;
			_properties.AutoScroll = true;
			Controls.Add(_properties);
			Controls.Add(_variables);
			Model = model;
		}

		protected Role Role
		{
			get { return Model != null ? Model.State.Roles[_roleName] : null; }
		}

		protected override void UpdateControlProperties()
		{
			_variables.Items.Clear();
			if (Role == null)
				return;
			foreach (Variable v in Role.Variables)
				_variables.Items.Add(v);
			if (_variables.Items.Count > 0)
				_variables.SelectedIndex = 0;
			else
				_properties.Controls.Clear();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible && Model != null)
				UpdateControlProperties();
		}

		/// <summary>The variable chosen in the list, or null.</summary>
		protected Variable SelectedVariable
		{
			get { return _variables.SelectedItem as Variable; }
		}

		private void Variables_SelectedIndexChanged(object sender, EventArgs e)
		{
			_properties.Controls.Clear();
			Variable v = SelectedVariable;
			if (v == null || Role == null)
				return;
			VariableProperties props = Role.VariableProperties[v.Name];
			if (props != null)
				AddControls(props.Properties);
			OnVariableSelected(v);
		}

		/// <summary>Called when a variable is chosen, after its properties are shown.</summary>
		protected virtual void OnVariableSelected(Variable v)
		{
		}

		/// <summary>The container of the chosen variable's controls.</summary>
		protected Control PropertiesArea
		{
			get { return _properties; }
		}

		private void AddControls(PropertyCollection props)
		{
			int width = Math.Max(160, _properties.ClientSize.Width - 24);
			foreach (Property p in props)
			{
				SmartUserControl control = null;
				if (p is PropertyGroup)
				{
					AddControls(((PropertyGroup)p).Properties);
					continue;
				}
				if (p is PropertyOptionList || (p is PropertyBool && !((PropertyBool)p).TrueDescription.IsEmpty))
				{
					control = new GARRETRARadioButtonGroup();
					control.Height = 80;
				}
				else if (p is PropertyBool)
					control = new GARRETRACheckBox();
				else if (p is PropertyUserItemList)
				{
					GARRETRALabel label = new GARRETRALabel();
					label.Width = width;
					label.Property = p;
					_properties.Controls.Add(label);
					control = new GARRETRAStringEdit();
				}
				if (control == null)
					continue;
				control.Width = width;
				control.Property = p;
				_properties.Controls.Add(control);
			}
		}
	}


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
