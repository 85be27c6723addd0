using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.EG.Tasks.TaskSDK.SmartControls
{
	/// <summary>
	/// The properties of a property group, one row each: a check box for a PropertyBool, a list for
	/// an option list, a text for a string; a group held in the group shows its rows under its name.
	/// </summary>
	public class GARRETRAPropertyGrid : SmartUserControl
	{
		private Panel _rows = new Panel();

		public GARRETRAPropertyGrid()
		{
			UsePropertyText = false;
			_rows.Dock = DockStyle.Fill;
			_rows.AutoScroll = true;
			Controls.Add(_rows);
			Size = new Size(260, 200);
		}

		protected override void ShowProperty()
		{
			_rows.SuspendLayout();
			foreach (Control c in _rows.Controls)
			{
				SmartUserControl smart = c as SmartUserControl;
				if (smart != null)
					smart.Property = null;
			}
			_rows.Controls.Clear();
			PropertyGroup group = Property as PropertyGroup;
			if (group != null)
			{
				int y = 4;
				AddRows(group, 0, ref y);
			}
			_rows.ResumeLayout();
		}

		private static string Text(Property p)
		{
			return p.Description.IsEmpty ? p.Name : p.Description.Value;
		}

		private void AddRows(PropertyGroup group, int indent, ref int y)
		{
			int width = Math.Max(_rows.ClientSize.Width - indent - 8, 120);
			foreach (Property p in group.Properties)
			{
				if (p is PropertyGroup)
				{
					Label heading = new Label();
					heading.Text = Text(p);
					heading.Font = new Font(Font, FontStyle.Bold);
					heading.SetBounds(indent + 4, y, width, 18);
					_rows.Controls.Add(heading);
					y += 20;
					AddRows((PropertyGroup)p, indent + 12, ref y);
					continue;
				}
				SmartUserControl editor;
				if (p is PropertyBool)
					editor = new GARRETRACheckBox();
				else if (p is PropertyOptionList)
					editor = new GARRETRAComboBox();
				else if (p is PropertyString)
					editor = new GARRETRAStringEdit();
				else
					continue;
				if (!(p is PropertyBool))
				{
					Label label = new Label();
					label.Text = Text(p);
					label.SetBounds(indent + 4, y, width, 16);
					_rows.Controls.Add(label);
					y += 18;
				}
				editor.SetBounds(indent + 4, y, width, editor.Height);
				editor.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
				_rows.Controls.Add(editor);
				editor.Property = p;
				y += editor.Height + 4;
			}
		}
	}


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
