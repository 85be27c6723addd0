using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.EG.Tasks.TaskSDK.SmartControls
{
	/// <summary>
	/// Builds the effects of a model (bound to a PropertyGLMEffects): the variables of
	/// QuantitativeRole and ClassRole on the left; the chosen ones become a main effect each, or
	/// one crossed effect; the model's effects on the right, where they can be removed. An effect
	/// of classification variables only is a class effect.
	/// </summary>
	public class GARRETRAModelBuilder : SmartUserControl
	{
		private Label	_variablesLabel = new Label();
		private Label	_effectsLabel = new Label();
		private ListBox	_variables = new ListBox();
		private ListBox	_effects = new ListBox();
		private Button	_main = new Button();
		private Button	_cross = new Button();
		private Button	_remove = new Button();
		private Role	_quantitativeRole;
		private Role	_classRole;

		public GARRETRAModelBuilder()
		{
			UsePropertyText = false;
			Size = new Size(500, 330);
			_variablesLabel.SetBounds(0, 0, 180, 18);
			_variables.SetBounds(0, 20, 180, 300);
			_variables.SelectionMode = SelectionMode.MultiExtended;
			_variables.IntegralHeight = false;
			_variables.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			_main.SetBounds(188, 90, 100, 26);
			_main.Text = Translate("ModelBuilder.Main");
			_main.Click += new EventHandler(Main_Click);
			_cross.SetBounds(188, 124, 100, 26);
			_cross.Text = Translate("ModelBuilder.Cross");
			_cross.Click += new EventHandler(Cross_Click);
			_remove.SetBounds(188, 158, 100, 26);
			_remove.Text = Translate("ModelBuilder.Remove");
			_remove.Click += new EventHandler(Remove_Click);
			_effectsLabel.SetBounds(296, 0, 200, 18);
			_effects.SetBounds(296, 20, 200, 300);
			_effects.IntegralHeight = false;
			_effects.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Controls.AddRange(new Control[] { _variablesLabel, _variables, _main, _cross, _remove, _effectsLabel, _effects });
		}

		internal static string Translate(string key)
		{
			return TaskModel.TranslateSDK.GetString(key);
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

		/// <summary>The role whose variables are continuous.</summary>
		public Role QuantitativeRole
		{
			get { return _quantitativeRole; }
			set { _quantitativeRole = value; }
		}

		/// <summary>The role whose variables are classification variables.</summary>
		public Role ClassRole
		{
			get { return _classRole; }
			set { _classRole = value; }
		}

		private PropertyGLMEffects Effects
		{
			get { return Property as PropertyGLMEffects; }
		}

		protected override void ShowProperty()
		{
			_variables.Items.Clear();
			foreach (Role role in new Role[] { _quantitativeRole, _classRole })
				if (role != null)
					foreach (Variable v in role.Variables)
						_variables.Items.Add(v);
			_effects.Items.Clear();
			if (Effects != null)
				foreach (PropertyGLMEffects.Effect effect in Effects.Effects)
					_effects.Items.Add(effect);
		}

		/// <summary>Shows the roles' variables each time the panel is put up, the first time too: the dialog
		/// then puts the panel in (its parent changes; its visibility does not).</summary>
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (Parent != null)
				Parent.ParentChanged += new EventHandler(Panel_ParentChanged);
		}

		private void Panel_ParentChanged(object sender, EventArgs e)
		{
			if (((Control)sender).Parent != null)
				ShowProperty();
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
	/// Edits a collection of property groups kept in a group of the state (bound to that group):
	/// the list of items, Add (a new CollectionType made with (name, model), named obj0, obj1, ...)
	/// and Remove, and the options of the chosen item, each member with its control.
	/// </summary>
	public class GARRETRACollectionEditor : SmartUserControl
	{
		private Label			_listLabel = new Label();
		private Label			_gridLabel = new Label();
		private ListBox			_items = new ListBox();
		private Button			_add = new Button();
		private Button			_remove = new Button();
		private FlowLayoutPanel	_options = new FlowLayoutPanel();
		private Type			_collectionType;
		private bool			_allowReorder = true;

		public GARRETRACollectionEditor()
		{
			UsePropertyText = false;
			Size = new Size(500, 360);
			_listLabel.SetBounds(0, 0, 180, 18);
			_items.SetBounds(0, 20, 180, 300);
			_items.IntegralHeight = false;
			_items.SelectedIndexChanged += new EventHandler(Items_SelectedIndexChanged);
			_add.SetBounds(0, 328, 86, 26);
			_add.Text = GARRETRAModelBuilder.Translate("CollectionEditor.Add");
			_add.Click += new EventHandler(Add_Click);
			_remove.SetBounds(94, 328, 86, 26);
			_remove.Text = GARRETRAModelBuilder.Translate("CollectionEditor.Remove");
			_remove.Click += new EventHandler(Remove_Click);
			_gridLabel.SetBounds(188, 0, 300, 18);
			_options.SetBounds(188, 20, 310, 334);
			_options.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_options.FlowDirection = FlowDirection.TopDown;
			_options.WrapContents = false;
			_options.AutoScroll = true;
			_options.BorderStyle = BorderStyle.FixedSingle;
			Controls.AddRange(new Control[] { _listLabel, _items, _add, _remove, _gridLabel, _options });
		}

		public string CollectionItemsListLabel
		{
			get { return _listLabel.Text; }
			set { _listLabel.Text = value; }
		}

		public string PropertyGridLabel
		{
			get { return _gridLabel.Text; }
			set { _gridLabel.Text = value; }
		}

		public bool AllowReorder
		{
			get { return _allowReorder; }
			set { _allowReorder = value; }
		}

		/// <summary>The class of the items: a PropertyGroup made with (string name, TaskModel model).</summary>
		public Type CollectionType
		{
			get { return _collectionType; }
			set { _collectionType = value; }
		}

		private PropertyGroup Collection
		{
			get { return Property as PropertyGroup; }
		}

		protected override void ShowProperty()
		{
			object selected = _items.SelectedItem;
			_items.Items.Clear();
			if (Collection == null)
				return;
			foreach (Property p in Collection.Properties)
				_items.Items.Add(p);
			if (selected != null && _items.Items.Contains(selected))
				_items.SelectedItem = selected;
			else if (_items.Items.Count > 0)
				_items.SelectedIndex = 0;
			else
				_options.Controls.Clear();
		}

		private void Items_SelectedIndexChanged(object sender, EventArgs e)
		{
			_options.Controls.Clear();
			PropertyGroup item = _items.SelectedItem as PropertyGroup;
			if (item != null)
				AddMemberControls(item);
		}

		/// <summary>
		/// A control for each member of the group: a group as its title and its members'
		/// controls, a check box, a checked list for a list of options, an edit box for a number.
		/// </summary>
		private void AddMemberControls(PropertyGroup group)
		{
			int width = Math.Max(200, _options.Width - 30);
			foreach (Property p in group.Properties)
			{
				if (p is PropertyGroup)
				{
					Label title = new Label();
					title.AutoSize = true;
					title.Font = new Font(Font, FontStyle.Bold);
					title.Text = p.Description.Value;
					_options.Controls.Add(title);
					AddMemberControls((PropertyGroup)p);
				}
				else if (p is PropertyBool)
				{
					GARRETRACheckBox box = new GARRETRACheckBox();
					box.Width = width;
					box.Property = p;
					_options.Controls.Add(box);
				}
				else if (p is PropertyOptionList)
					_options.Controls.Add(new OptionsList((PropertyOptionList)p, width));
				else if (p is PropertyDouble || p is PropertyInt)
				{
					GARRETRALabel label = new GARRETRALabel();
					label.Width = width;
					label.Property = p;
					_options.Controls.Add(label);
					GARRETRANumericEdit edit = new GARRETRANumericEdit();
					edit.Property = p;
					_options.Controls.Add(edit);
				}
			}
		}

		private void Add_Click(object sender, EventArgs e)
		{
			if (Collection == null || _collectionType == null)
				return;
			int n = 0;
			while (Collection.Properties.Contains("obj" + n))
				n++;
			Property item = (Property)Activator.CreateInstance(_collectionType, new object[] { "obj" + n, Collection.Model });
			Collection.Properties.Add(item);
			ShowProperty();
			_items.SelectedItem = item;
		}

		private void Remove_Click(object sender, EventArgs e)
		{
			Property item = _items.SelectedItem as Property;
			if (item == null || Collection == null)
				return;
			Collection.Properties.Remove(item);
			ShowProperty();
		}

		/// <summary>The options of a list, each with its box (one or several chosen); the plots panels show theirs in it too.</summary>
		public class OptionsList : CheckedListBox
		{
			private PropertyOptionList _list;

			public OptionsList(PropertyOptionList list, int width)
			{
				_list = list;
				Size = new Size(width, Math.Min(150, 24 + 18 * list.Options.Count));
				CheckOnClick = true;
				foreach (Option o in list.Options)
					Items.Add(o, o.Selected);
				Enabled = list.Enabled;
				ItemCheck += new ItemCheckEventHandler(List_ItemCheck);
			}

			private void List_ItemCheck(object sender, ItemCheckEventArgs e)
			{
				Option o = (Option)Items[e.Index];
				if (_list.MutuallyExclusive && e.NewValue == CheckState.Checked)
					_list.Value = o;
				else
					o.Selected = e.NewValue == CheckState.Checked;
			}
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
	public class GARRETRAEffectsChooser : SmartUserControl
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
