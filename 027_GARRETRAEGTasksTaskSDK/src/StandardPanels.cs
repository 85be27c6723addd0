/*
 * Four panels of a task's dialog read the task model's state and write the user's edits straight
 * back into it. Each one fills its controls in its UpdateControlProperties override. The roles
 * panel moves variables between the active data's columns and a role's Variables, and the titles
 * panel stores each title section's default flag and user lines. The code panel shows
 * GARRETRACode() and sets it again on StateChanged, and the BY panel binds the chosen BY
 * variable's SortHow option list to a radio-button group. The roles panel also hosts the control
 * its View gives for the chosen role, handing a TaskPanel control the same Model.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.EG.Tasks.TaskSDK
{
	/// <summary>
	/// The Data panel: the columns of the active data on the left, the task's roles on the right;
	/// a chosen column is given to the chosen role, or taken from it.
	/// </summary>
	public class RolesPanel : TaskPanel
	{
		private ListBox	_columns = new ListBox();
		private ListBox	_roles = new ListBox();
		private ListBox	_assigned = new ListBox();
		private Button	_add = new Button();
		private Button	_remove = new Button();
		/// <summary>
		/// Holds the control that the view gives for the chosen role; ShowRole empties and refills
		/// it on each role change.
		/// </summary>
		private Panel	_roleControl = new Panel();

		public RolesPanel()
		{
			Title = TaskModel.TranslateSDK.GetString("Panel.Data.Title");
			PageDescription = TaskModel.TranslateSDK.GetString("Panel.Data.Description");
			Size = new Size(560, 420);

			Label columnsLabel = new Label();
			columnsLabel.Text = TaskModel.TranslateSDK.GetString("Panel.Data.Columns");
			columnsLabel.SetBounds(8, 8, 180, 18);
			_columns.SetBounds(8, 28, 180, 300);
			_columns.IntegralHeight = false;

			_add.Text = ">";
			_add.SetBounds(196, 120, 40, 24);
			_add.Click += new EventHandler(Add_Click);
			_remove.Text = "<";
			_remove.SetBounds(196, 152, 40, 24);
			_remove.Click += new EventHandler(Remove_Click);

			Label rolesLabel = new Label();
			rolesLabel.Text = TaskModel.TranslateSDK.GetString("Panel.Data.Roles");
			rolesLabel.SetBounds(244, 8, 300, 18);
			_roles.SetBounds(244, 28, 300, 110);
			_roles.IntegralHeight = false;
			_roles.SelectedIndexChanged += new EventHandler(Roles_SelectedIndexChanged);
			_assigned.SetBounds(244, 146, 300, 90);
			_assigned.IntegralHeight = false;
			_assigned.SelectedIndexChanged += new EventHandler(Assigned_SelectedIndexChanged);
			_roleControl.SetBounds(244, 244, 300, 170);

			Controls.AddRange(new Control[] { columnsLabel, _columns, _add, _remove, rolesLabel, _roles, _assigned, _roleControl });
		}

		protected override void UpdateControlProperties()
		{
			// With no role yet, only the data's columns are listed; selecting the first role
			// raises Roles_SelectedIndexChanged, which adds that role's allowed pseudo variables
			// and shows its variables.
			FillColumns(null);
			_roles.Items.Clear();
			foreach (Role r in Model.State.Roles)
				_roles.Items.Add(new RoleEntry(r));
			if (_roles.Items.Count > 0)
				_roles.SelectedIndex = 0;
		}

		private Role SelectedRole
		{
			// Null when no role is selected, so each handler below returns early on an empty role
			// list.
			get { return _roles.SelectedItem != null ? ((RoleEntry)_roles.SelectedItem).Role : null; }
		}

		private void ShowRole()
		{
			Role role = SelectedRole;
			_assigned.Items.Clear();
			// Clearing both first means a null role leaves the assigned list and the control host
			// empty.
			_roleControl.Controls.Clear();
			if (role == null)
				return;
			foreach (Variable v in role.Variables)
				_assigned.Items.Add(v);
			Control control = View != null ? View.PropertyControlForRoleVariables(role) : null;
			if (control != null)
			{
				if (control is TaskPanel)
					((TaskPanel)control).Model = Model;
				control.Dock = DockStyle.Fill;
				_roleControl.Controls.Add(control);
			}
			_roles.Refresh();
		}

		/// <summary>The data's columns, then the task's pseudo variables (a new time ID) that the role does not prohibit.</summary>
		private void FillColumns(Role role)
		{
			_columns.Items.Clear();
			foreach (Variable v in Model.ActiveData.Columns)
				_columns.Items.Add(v);
			if (role != null)
				foreach (Variable v in Model.State.Variables)
					if (v.Class == Variable.VariableClasses.Pseudo && !role.ProhibitedVariables.Contains(v))
						_columns.Items.Add(v);
		}

		private void Roles_SelectedIndexChanged(object sender, EventArgs e)
		{
			FillColumns(SelectedRole);
			ShowRole();
		}

		private void Add_Click(object sender, EventArgs e)
		{
			Role role = SelectedRole;
			Variable v = _columns.SelectedItem as Variable;
			// Refuses the add when the role is full: with MaxNumVars 1 and one variable already
			// assigned, a second is dropped, while a MaxNumVars of 0 or less sets no limit.
			if (role == null || v == null || (role.MaxNumVars > 0 && role.Variables.Count >= role.MaxNumVars) || !role.Accepts(v))
				return;
			// A unique role holds a variable once; other roles may take the same variable again.
			if (role.Unique && role.Variables.Contains(v))
				return;
			role.Variables.Add(v);
			// Assigning the selected entry back to its own slot makes the list box call
			// RoleEntry.ToString again, so the shown count changes, e.g. from "X (1)" to "X (2)".
			_roles.Items[_roles.SelectedIndex] = _roles.SelectedItem;
			ShowRole();
		}

		private void Remove_Click(object sender, EventArgs e)
		{
			Role role = SelectedRole;
			Variable v = _assigned.SelectedItem as Variable;
			if (role == null || v == null)
				return;
			role.Variables.Remove(v);
			// Same slot reassignment as in Add_Click, so the count drops after the removal.
			_roles.Items[_roles.SelectedIndex] = _roles.SelectedItem;
			ShowRole();
		}

		/// <summary>A variable of the role chosen: the role's properties control (RoleVariablesPropertiesPanel) shows its properties.</summary>
		private void Assigned_SelectedIndexChanged(object sender, EventArgs e)
		{
			Role role = SelectedRole;
			Variable v = _assigned.SelectedItem as Variable;
			// The view is asked again for the role's control, and only a
			// RoleVariablesPropertiesPanel is told the chosen role and variable; any other
			// control, or none, leaves nothing to do.
			SmartControls.RoleVariablesPropertiesPanel control = (role != null && View != null ? View.PropertyControlForRoleVariables(role) : null) as SmartControls.RoleVariablesPropertiesPanel;
			if (control != null && v != null)
				control.SetRoleAndVariable(role, v);
		}

		private class RoleEntry
		{
			public Role Role;

			public RoleEntry(Role role)
			{
				Role = role;
			}

			public override string ToString()
			{
				// The role list's text: its label and its variable count, e.g. a role labelled
				// Analysis with two variables reads "Analysis (2)".
				return Role.Label + " (" + Role.Variables.Count + ")";
			}
		}
	}


	/// <summary>The titles panel: for each title section, the default text or the user's lines.</summary>
	public class TitlesPanel : TaskPanel
	{
		private ListBox		_sections = new ListBox();
		private CheckBox	_useDefault = new CheckBox();
		private TextBox		_lines = new TextBox();
		/// <summary>
		/// True while Sections_SelectedIndexChanged copies a section into the controls, so the
		/// change events that copying raises are not written back through Edited.
		/// </summary>
		private bool		_loading = false;

		public TitlesPanel()
		{
			Title = TaskModel.TranslateSDK.GetString("Panel.Titles.Title");
			PageDescription = TaskModel.TranslateSDK.GetString("Panel.Titles.Description");
			Size = new Size(560, 420);
			_sections.SetBounds(8, 8, 180, 300);
			_sections.IntegralHeight = false;
			_sections.SelectedIndexChanged += new EventHandler(Sections_SelectedIndexChanged);
			_useDefault.Text = TaskModel.TranslateSDK.GetString("Panel.Titles.UseDefault");
			_useDefault.SetBounds(196, 8, 300, 20);
			_useDefault.CheckedChanged += new EventHandler(Edited);
			_lines.Multiline = true;
			_lines.SetBounds(196, 32, 350, 276);
			_lines.TextChanged += new EventHandler(Edited);
			Controls.AddRange(new Control[] { _sections, _useDefault, _lines });
		}

		protected override void UpdateControlProperties()
		{
			_sections.Items.Clear();
			foreach (TitleSection t in Model.State.Titles)
				_sections.Items.Add(t);
			if (_sections.Items.Count > 0)
				_sections.SelectedIndex = 0;
		}

		private void Sections_SelectedIndexChanged(object sender, EventArgs e)
		{
			TitleSection t = _sections.SelectedItem as TitleSection;
			if (t == null)
				return;
			_loading = true;
			_useDefault.Checked = t.UseDefault;
			// A section using its default shows its DefaultText read-only; otherwise its UserLines
			// can be edited.
			_lines.Text = t.UseDefault ? t.DefaultText : t.UserLines;
			_lines.ReadOnly = t.UseDefault;
			_loading = false;
		}

		private void Edited(object sender, EventArgs e)
		{
			TitleSection t = _sections.SelectedItem as TitleSection;
			if (t == null || _loading)
				return;
			t.UseDefault = _useDefault.Checked;
			// User lines are stored only while the default is off, so checking the box leaves the
			// section's earlier UserLines in place.
			if (!t.UseDefault)
				t.UserLines = _lines.Text;
			_lines.ReadOnly = t.UseDefault;
		}
	}


	/// <summary>The task's program as it stands, refreshed when the state changes.</summary>
	public class CodePreviewPanel : TaskPanel
	{
		private TextBox _code = new TextBox();

		public CodePreviewPanel()
		{
			Title = TaskModel.TranslateSDK.GetString("Panel.Code.Title");
			Size = new Size(560, 420);
			_code.Multiline = true;
			_code.ReadOnly = true;
			_code.ScrollBars = ScrollBars.Both;
			_code.WordWrap = false;
			_code.Font = new Font(FontFamily.GenericMonospace, 9f);
			_code.Dock = DockStyle.Fill;
			Controls.Add(_code);
		}

		protected override void UpdateControlProperties()
		{
			// From here on, each state change sets the text again through Model_StateChanged.
			Model.StateChanged += new StateChangedEventHandler(Model_StateChanged);
			_code.Text = Model.GARRETRACode();
		}

		private void Model_StateChanged(object sender, StateChangedEventArgs e)
		{
			_code.Text = Model.GARRETRACode();
		}
	}


	/// <summary>
	/// The control shown for the BY role's variables: the sort order (SortHow) of the chosen
	/// variable.
	/// </summary>
	public class ByPropertiesPanel : TaskPanel
	{
		private ListBox		_variables = new ListBox();
		private SmartControls.GARRETRARadioButtonGroup _sortHow = new SmartControls.GARRETRARadioButtonGroup();

		public ByPropertiesPanel(TaskModel model)
		{
			Title = TaskModel.TranslateSDK.GetString("Panel.ByProperties.Title");
			Size = new Size(300, 160);
			_variables.SetBounds(0, 0, 120, 150);
			_variables.IntegralHeight = false;
			_variables.SelectedIndexChanged += new EventHandler(Variables_SelectedIndexChanged);
			_sortHow.SetBounds(126, 0, 174, 90);
			_sortHow.ShowBorder = false;
			Controls.AddRange(new Control[] { _variables, _sortHow });
			Model = model;
		}

		protected override void UpdateControlProperties()
		{
			_variables.Items.Clear();
			// The BY role is looked up by the name RoleBY; a task without it shows an empty list.
			Role by = Model.State.Roles["RoleBY"];
			if (by != null)
				foreach (Variable v in by.Variables)
					_variables.Items.Add(v);
			if (_variables.Items.Count > 0)
				_variables.SelectedIndex = 0;
		}

		private void Variables_SelectedIndexChanged(object sender, EventArgs e)
		{
			Variable v = _variables.SelectedItem as Variable;
			Role by = Model.State.Roles["RoleBY"];
			// Looks up the variable's properties by name in the BY role, which DefineProperties
			// gives ByVariableProperties with SortHow. No selection or no BY role passes null,
			// leaving the radio group with no option list bound.
			VariableProperties vp = v != null && by != null ? by.VariableProperties[v.Name] : null;
			_sortHow.Property = vp != null ? vp.GetPropertyOptionList("SortHow") : null;
		}
	}
}
