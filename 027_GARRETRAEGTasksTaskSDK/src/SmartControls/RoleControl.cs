using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.EG.Tasks.TaskSDK.SmartControls
{
	/// <summary>The columns a page offers to its roles; role controls take the chosen ones from it.</summary>
	public class AvailableVariablesControl : UserControl
	{
		private Label	_label = new Label();
		private ListBox	_list = new ListBox();

		public AvailableVariablesControl()
		{
			_label.Text = TaskModel.TranslateSDK.GetString("Panel.Data.Columns");
			_label.Dock = DockStyle.Top;
			_label.Height = 18;
			_list.Dock = DockStyle.Fill;
			_list.IntegralHeight = false;
			_list.SelectionMode = SelectionMode.MultiExtended;
			Controls.Add(_list);
			Controls.Add(_label);
			Size = new Size(180, 240);
		}

		/// <summary>The variables listed (any collection of Variable), or null for none.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IEnumerable Variables
		{
			set
			{
				_list.Items.Clear();
				if (value != null)
					foreach (Variable v in value)
						_list.Items.Add(v);
			}
		}

		/// <summary>The variables the user has chosen.</summary>
		public Variable[] SelectedVariables
		{
			get
			{
				Variable[] selected = new Variable[_list.SelectedItems.Count];
				_list.SelectedItems.CopyTo(selected, 0);
				return selected;
			}
		}
	}


	/// <summary>
	/// The variables of one role: its label, the list of its variables, and buttons that give it
	/// the variables chosen in the page's available variables or take the chosen ones away.
	/// </summary>
	public class RoleControl : SmartUserControl
	{
		private Label		_label = new Label();
		private ListBox		_list = new ListBox();
		private Label		_hint = new Label();
		private Button		_add = new Button();
		private Button		_remove = new Button();
		private AvailableVariablesControl _available;
		private ContextMenuStrip _columns = new ContextMenuStrip();
		private ContextMenuStrip _statistics = new ContextMenuStrip();
		private ArrayList	_pairs = new ArrayList();
		private bool		_showHint = false;
		private bool		_displayVariableProperties = true;
		private TaskStateObject	_order;

		public RoleControl()
		{
			UsePropertyText = false;
			_label.SetBounds(32, 0, 168, 18);
			_label.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			_add.Text = ">";
			_add.SetBounds(0, 20, 28, 24);
			_add.Click += new EventHandler(Add_Click);
			_remove.Text = "<";
			_remove.SetBounds(0, 48, 28, 24);
			_remove.Click += new EventHandler(Remove_Click);
			_list.SetBounds(32, 20, 168, 60);
			_list.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
			_list.IntegralHeight = false;
			_list.SelectionMode = SelectionMode.MultiExtended;
			_list.ContextMenuStrip = _statistics;
			_list.MouseDown += new MouseEventHandler(List_MouseDown);
			_statistics.Opening += new CancelEventHandler(Statistics_Opening);
			_hint.SetBounds(36, 24, 160, 40);
			_hint.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			_hint.ForeColor = SystemColors.GrayText;
			_hint.BackColor = SystemColors.Window;
			_hint.Visible = false;
			// The size comes first: the anchored controls keep their distances to these edges.
			Size = new Size(200, 80);
			Controls.AddRange(new Control[] { _hint, _label, _add, _remove, _list });
		}

		/// <summary>The role's text above the list; the role's own label when none is given.</summary>
		public string Label
		{
			get { return _label.Text; }
			set { _label.Text = value; }
		}

		private Icon		_roleIcon;
		private bool		_showRoleIcon = false;
		private bool		_standAlone = false;
		private bool		_allowSameVariable = false;

		/// <summary>The icon drawn before the role's label (when ShowRoleIcon).</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Icon RoleIcon
		{
			get { return _roleIcon; }
			set
			{
				_roleIcon = value;
				Invalidate();
			}
		}

		public bool ShowRoleIcon
		{
			get { return _showRoleIcon; }
			set
			{
				_showRoleIcon = value;
				Invalidate();
			}
		}

		/// <summary>True when the control has no page list of its own columns to answer to.</summary>
		public bool StandAloneMode
		{
			get { return _standAlone; }
			set { _standAlone = value; }
		}

		/// <summary>Adding a variable the role holds again gives it another set of choices.</summary>
		public bool AllowAddingSameVariableMultipleTimes
		{
			get { return _allowSameVariable; }
			set { _allowSameVariable = value; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (_showRoleIcon && _roleIcon != null)
				e.Graphics.DrawIcon(_roleIcon, new Rectangle(8, 1, 16, 16));
		}

		/// <summary>The text shown in the empty list (when ShowHintTextForEmptyList).</summary>
		public string HintTextForEmptyList
		{
			get { return _hint.Text; }
			set { _hint.Text = value; }
		}

		/// <summary>The text of the button that moves the chosen variables into the role.</summary>
		public string AddButtonText
		{
			get { return _add.Text; }
			set { _add.Text = value; }
		}

		/// <summary>Whether each entry names its pair's statistic (with an Order), which its menu changes.</summary>
		public bool DisplayVariableProperties
		{
			get { return _displayVariableProperties; }
			set { _displayVariableProperties = value; }
		}

		/// <summary>The state object that orders the role's variables (none: the role's own order).</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TaskStateObject Order
		{
			get { return _order; }
			set { _order = value; }
		}

		public bool ShowHintTextForEmptyList
		{
			get { return _showHint; }
			set
			{
				_showHint = value;
				ShowHint();
			}
		}

		/// <summary>The page's list of variables this role takes its variables from.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public AvailableVariablesControl AvailableVariablesCtl
		{
			get { return _available; }
			set { _available = value; }
		}

		private Role Role
		{
			get { return Property as Role; }
		}

		protected override void ShowProperty()
		{
			_list.Items.Clear();
			_pairs.Clear();
			Role role = Role;
			if (role == null)
				return;
			if (_label.Text.Length == 0)
				_label.Text = role.Label;
			OrderGroup order = _order as OrderGroup;
			if (_displayVariableProperties && order != null)
			{
				// The variables in the order of their pairs, each with its statistic.
				for (int i = 0; i < order.VarStatCount; i++)
				{
					string variable;
					PropertyOptionList stat = order.GetStatListAt(i, out variable);
					if (stat != null && stat.Value != null)
					{
						_list.Items.Add(role.Variables[variable] + " (" + OptionText(stat.Value) + ")");
						_pairs.Add(i);
					}
				}
			}
			else
			{
				foreach (Variable v in role.Variables)
					_list.Items.Add(v);
			}
			ShowHint();
		}

		/// <summary>An option as the SDK's lists show it: its description, else its name.</summary>
		private static string OptionText(Option o)
		{
			return o.Description.IsEmpty ? o.Name : o.Description.Value;
		}

		/// <summary>A right click chooses the entry under the pointer, whose statistics the menu then offers.</summary>
		private void List_MouseDown(object sender, MouseEventArgs e)
		{
			int index = _list.IndexFromPoint(e.Location);
			if (e.Button == MouseButtons.Right && index >= 0 && !_list.GetSelected(index))
			{
				_list.ClearSelected();
				_list.SelectedIndex = index;
			}
		}

		/// <summary>The statistics of the chosen entry's pair, its own checked; the one picked becomes the pair's.</summary>
		private void Statistics_Opening(object sender, CancelEventArgs e)
		{
			_statistics.Items.Clear();
			string variable;
			PropertyOptionList stat = _pairs.Count > 0 && _list.SelectedIndices.Count == 1 ? ((OrderGroup)_order).GetStatListAt((int)_pairs[_list.SelectedIndex], out variable) : null;
			if (stat != null)
				foreach (Option o in stat.Options)
					((ToolStripMenuItem)_statistics.Items.Add(OptionText(o), null, delegate
					{
						// The role tells the task too: a pair added here has no handler of the task's own.
						Update(delegate { stat.Value = o; Role.RaiseStateChanged(new StateChangedEventArgs(Role, EventTypes.RoleVarPropertiesChanged)); }, null);
						ShowProperty();
					})).Checked = o.Selected;
			e.Cancel = _statistics.Items.Count == 0;
		}

		private void ShowHint()
		{
			_hint.Visible = _showHint && _list.Items.Count == 0 && _hint.Text.Length > 0;
		}

		/// <summary>Gives the role each chosen variable that it accepts, up to its maximum.</summary>
		private void Add_Click(object sender, EventArgs e)
		{
			Role role = Role;
			if (role != null && _available == null && _standAlone)
			{
				// With no page list to answer to, the button offers the data's columns that the role takes.
				_add.ContextMenuStrip = _columns;
				_columns.Items.Clear();
				foreach (Variable v in role.Model.ActiveData.Columns)
					if (role.Accepts(v))
						_columns.Items.Add(v.ToString(), null, delegate { Add(role, new Variable[] { v }); });
				_columns.Show(_add, new Point(_add.Width, 0));
				return;
			}
			if (role == null || _available == null)
				return;
			Add(role, _available.SelectedVariables);
		}

		private void Add(Role role, Variable[] variables)
		{
			foreach (Variable v in variables)
			{
				if ((role.MaxNumVars > 0 && role.Variables.Count >= role.MaxNumVars) || !role.Accepts(v))
					continue;
				if (role.Unique && role.Variables.Contains(v))
				{
					// A variable added again gets another set of choices where the role allows it.
					SmartControls.IRoleControlVariableProperties again = _allowSameVariable ? role.VariableProperties[v.Name] as SmartControls.IRoleControlVariableProperties : null;
					if (again != null)
						Update(delegate { again.OnAdditionalVarAdded(); }, null);
					continue;
				}
				Update(delegate { role.Variables.Add(v); }, null);
			}
			ShowProperty();
		}

		private void Remove_Click(object sender, EventArgs e)
		{
			Role role = Role;
			if (role == null)
				return;
			if (_pairs.Count > 0)
			{
				// An entry takes its pair away, the last first so that the others keep their places.
				for (int i = _list.SelectedIndices.Count - 1; i >= 0; i--)
				{
					int pair = (int)_pairs[_list.SelectedIndices[i]];
					Update(delegate { ((OrderGroup)_order).RemoveVarStatAt(pair); }, null);
				}
				ShowProperty();
				return;
			}
			Variable[] selected = new Variable[_list.SelectedItems.Count];
			_list.SelectedItems.CopyTo(selected, 0);
			foreach (Variable v in selected)
				Update(delegate { role.Variables.Remove(v); }, v);
			ShowProperty();
		}
	}
}
