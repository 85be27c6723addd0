using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.EG.Tasks.TaskSDK.SmartControls
{
	/// <summary>
	/// Builds the effects of a PropertyGLMEffects from the variables of a quantitative and a
	/// classification role: the chosen variables become a main effect each, or one crossed effect
	/// (a*b); an effect of the model can be removed.
	/// </summary>
	public class GARRETRAModelBuilder : SmartUserControl
	{
		private Role	_quantitativeRole;
		private Role	_classRole;
		private Label	_variablesLabel = new Label();
		private Label	_effectsLabel = new Label();
		private ListBox	_variables = new ListBox();
		private ListBox	_effects = new ListBox();
		private Button	_main = new Button();
		private Button	_cross = new Button();
		private Button	_remove = new Button();

		public GARRETRAModelBuilder()
		{
			_variablesLabel.SetBounds(0, 0, 180, 18);
			_variablesLabel.Text = TaskModel.TranslateSDK.GetString("ModelBuilder.Variables");
			_variables.SetBounds(0, 20, 180, 260);
			_variables.SelectionMode = SelectionMode.MultiExtended;
			_variables.IntegralHeight = false;
			_main.SetBounds(188, 80, 90, 26);
			_main.Text = TaskModel.TranslateSDK.GetString("ModelBuilder.Main");
			_main.Click += new EventHandler(Main_Click);
			_cross.SetBounds(188, 114, 90, 26);
			_cross.Text = TaskModel.TranslateSDK.GetString("ModelBuilder.Cross");
			_cross.Click += new EventHandler(Cross_Click);
			_remove.SetBounds(188, 148, 90, 26);
			_remove.Text = TaskModel.TranslateSDK.GetString("ModelBuilder.Remove");
			_remove.Click += new EventHandler(Remove_Click);
			_effectsLabel.SetBounds(286, 0, 200, 18);
			_effectsLabel.Text = TaskModel.TranslateSDK.GetString("ModelBuilder.Effects");
			_effects.SetBounds(286, 20, 200, 260);
			_effects.IntegralHeight = false;
			Controls.AddRange(new Control[] { _variablesLabel, _variables, _main, _cross, _remove, _effectsLabel, _effects });
			Size = new Size(490, 284);
			UsePropertyText = false;
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Role QuantitativeRole
		{
			get { return _quantitativeRole; }
			set { _quantitativeRole = value; ShowVariables(); }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Role ClassRole
		{
			get { return _classRole; }
			set { _classRole = value; ShowVariables(); }
		}

		public string VariablesLabel
		{
			get { return _variablesLabel.Text; }
			set { _variablesLabel.Text = value; }
		}

		public string EffectsLabel
		{
			get { return _effectsLabel.Text; }
			set { _effectsLabel.Text = value; }
		}

		private PropertyGLMEffects Effects
		{
			get { return Property as PropertyGLMEffects; }
		}

		/// <summary>The variables of both roles, the quantitative ones first.</summary>
		private void ShowVariables()
		{
			_variables.Items.Clear();
			foreach (Role role in new Role[] { _quantitativeRole, _classRole })
				if (role != null)
					foreach (Variable v in role.Variables)
						_variables.Items.Add(v);
		}

		protected override void ShowProperty()
		{
			ShowVariables();
			_effects.Items.Clear();
			if (Effects != null)
				foreach (PropertyGLMEffects.Effect effect in Effects.Effects)
					_effects.Items.Add(effect);
		}

		private bool IsClass(Variable v)
		{
			return _classRole != null && _classRole.Variables.Contains(v);
		}

		private void Main_Click(object sender, EventArgs e)
		{
			if (Effects == null)
				return;
			foreach (Variable v in _variables.SelectedItems)
				Effects.Effects.Add(v.Name, IsClass(v));
			ShowProperty();
		}

		private void Cross_Click(object sender, EventArgs e)
		{
			if (Effects == null || _variables.SelectedItems.Count < 2)
				return;
			string[] names = new string[_variables.SelectedItems.Count];
			bool allClass = true;
			for (int i = 0; i < names.Length; i++)
			{
				Variable v = (Variable)_variables.SelectedItems[i];
				names[i] = v.Name;
				allClass &= IsClass(v);
			}
			Effects.Effects.Add(string.Join("*", names), allClass);
			ShowProperty();
		}

		private void Remove_Click(object sender, EventArgs e)
		{
			if (Effects == null || _effects.SelectedIndex < 0)
				return;
			Effects.Effects.RemoveAt(_effects.SelectedIndex);
			ShowProperty();
		}
	}


	/// <summary>
	/// The members of the PropertyGroup it is bound to, one row each, sub-groups as headings with
	/// their members below: a check box for a PropertyBool, a list for a PropertyOptionList, an
	/// edit box for a number or a text, the classification variables to choose for a
	/// PropertyGLMEffects. Members without a description get no row.
	/// </summary>
	public class GARRETRAPropertyGrid : SmartUserControl
	{
		private FlowLayoutPanel _rows = new FlowLayoutPanel();

		public GARRETRAPropertyGrid()
		{
			_rows.Dock = DockStyle.Fill;
			_rows.FlowDirection = FlowDirection.TopDown;
			_rows.WrapContents = false;
			_rows.AutoScroll = true;
			_rows.BorderStyle = BorderStyle.Fixed3D;
			Controls.Add(_rows);
			Size = new Size(400, 300);
			UsePropertyText = false;
		}

		/// <summary>Makes the rows the first time; each row then follows its own property.</summary>
		protected override void ShowProperty()
		{
			PropertyGroup group = Property as PropertyGroup;
			if (group == null || _rows.Controls.Count > 0)
				return;
			AddRows(group, 0);
		}

		private void AddRows(PropertyGroup group, int indent)
		{
			int width = Math.Max(200, Width - 30 - indent);
			foreach (Property p in group.Properties)
			{
				if (p.Description.IsEmpty)
					continue;
				if (p is PropertyGroup)
				{
					Label heading = new Label();
					heading.Text = p.Description.Value;
					heading.Font = new Font(Font, FontStyle.Bold);
					heading.Size = new Size(width, 20);
					heading.Margin = new Padding(indent, 6, 0, 0);
					_rows.Controls.Add(heading);
					AddRows((PropertyGroup)p, indent + 16);
					continue;
				}
				SmartUserControl row;
				if (p is PropertyBool)
					row = new GARRETRACheckBox();
				else
				{
					GARRETRALabel label = new GARRETRALabel();
					label.Margin = new Padding(indent, 3, 0, 0);
					label.Width = width;
					label.Property = p;
					_rows.Controls.Add(label);
					if (p is PropertyOptionList)
						row = new GARRETRAComboBox();
					else if (p is PropertyDouble || p is PropertyInt)
						row = new GARRETRANumericEdit();
					else if (p is PropertyGLMEffects)
						row = new GARRETRAEffectsChooser();
					else
						row = new GARRETRAStringEdit();
				}
				row.Margin = new Padding(indent, 0, 0, 0);
				row.Width = width;
				row.Property = p;
				_rows.Controls.Add(row);
			}
		}
	}


	/// <summary>
	/// The effects of a PropertyGLMEffects chosen from the model's classification variables (and
	/// its quantitative ones unless the effects take only classification effects), as many as
	/// its Max allows.
	/// </summary>
	internal class GARRETRAEffectsChooser : SmartUserControl
	{
		private CheckedListBox _list = new CheckedListBox();

		public GARRETRAEffectsChooser()
		{
			_list.Dock = DockStyle.Fill;
			_list.CheckOnClick = true;
			_list.IntegralHeight = false;
			_list.ItemCheck += new ItemCheckEventHandler(List_ItemCheck);
			Controls.Add(_list);
			Size = new Size(200, 80);
			UsePropertyText = false;
		}

		protected override void ShowProperty()
		{
			PropertyGLMEffects p = Property as PropertyGLMEffects;
			if (p == null)
				return;
			_list.Items.Clear();
			foreach (string role in new string[] { "RoleCLASS", "RoleINDEP" })
			{
				Role r = p.Model.State.Roles[role];
				if (r == null || (role == "RoleINDEP" && p.Effects.ClassOnly))
					continue;
				foreach (Variable v in r.Variables)
					_list.Items.Add(v.Name, p.Effects.IndexOf(v.Name) >= 0);
			}
		}

		private void List_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			PropertyGLMEffects p = Property as PropertyGLMEffects;
			if (p == null || Updating)
				return;
			string name = (string)_list.Items[e.Index];
			if (e.NewValue == CheckState.Checked)
			{
				if (p.Effects.Max > 0 && p.Effects.Count >= p.Effects.Max)
				{
					e.NewValue = CheckState.Unchecked;
					return;
				}
				Role classRole = p.Model.State.Roles["RoleCLASS"];
				Update(delegate { p.Effects.Add(name, classRole != null && classRole.Variables[name] != null); }, null);
			}
			else if (p.Effects.IndexOf(name) >= 0)
				Update(delegate { p.Effects.RemoveAt(p.Effects.IndexOf(name)); }, null);
		}
	}
}
