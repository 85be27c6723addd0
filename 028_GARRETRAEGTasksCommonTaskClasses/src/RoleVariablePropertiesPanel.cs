using System;
using System.Drawing;
using System.Windows.Forms;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

namespace GARRETRA.EG.Tasks.CommonTaskClasses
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
			// Laid out again once shown: a layout made while it is filled, before it has a window, shows no scroll bar.
			_properties.HandleCreated += delegate { _properties.PerformLayout(); };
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

		/// <summary>Shows the state again each time the dialog puts the panel up.</summary>
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (Parent != null && Model != null)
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
					// As tall as its options: the heading and a row of 24 px for each (80 for two).
					control.Height = p is PropertyOptionList ? 32 + 24 * ((PropertyOptionList)p).Options.Count : 80;
				}
				else if (p is PropertyBool)
					control = new GARRETRACheckBox();
				else if (p is PropertyUserItemList || (p is PropertyString && p.Parameterizable) || p is PropertyDouble || p is PropertyInt)
				{
					GARRETRALabel label = new GARRETRALabel();
					label.Width = width;
					label.Property = p;
					_properties.Controls.Add(label);
					if (p is PropertyDouble || p is PropertyInt)
						control = new GARRETRANumericEdit();
					else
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


	/// <summary>The properties of the chosen classification variable.</summary>
	public class ClassPropertiesPanel : RoleVariablePropertiesPanel
	{
		public ClassPropertiesPanel(TaskModel model) : base(model, "RoleCLASS") {}
	}


	/// <summary>How the time ID is made: from an existing date, date parts, or a start date and interval.</summary>
	public class TimeIDPropertyPanel : RoleVariablePropertiesPanel
	{
		public TimeIDPropertyPanel(TaskModel model) : base(model, "RoleTimeID") {}
	}
}
