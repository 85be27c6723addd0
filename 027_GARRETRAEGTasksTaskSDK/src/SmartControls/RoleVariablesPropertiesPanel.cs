using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.EG.Tasks.TaskSDK.SmartControls
{
	/// <summary>
	/// The panel that shows the properties of the variable chosen in a role (a task view shows it
	/// beside the role); SetRoleAndVariable binds it and UpdateControlProperties shows them.
	/// </summary>
	public class RoleVariablesPropertiesPanel : UserControl
	{
		private TaskModel		_model;
		private TaskStateObject	_property;

		public RoleVariablesPropertiesPanel()
		{
		}

		public RoleVariablesPropertiesPanel(TaskModel model)
		{
			_model = model;
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TaskModel Model
		{
			get { return _model; }
		}

		/// <summary>The properties of the chosen variable, or null.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TaskStateObject Property
		{
			get { return _property; }
		}

		public virtual void SetRoleAndVariable(Role role, Variable var)
		{
			_property = role != null && var != null ? role.VariableProperties[var.Name] : null;
			UpdateControlProperties();
		}

		public virtual void UpdateControlProperties()
		{
		}
	}
}
