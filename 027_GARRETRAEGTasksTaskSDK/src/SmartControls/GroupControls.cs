using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace GARRETRA.EG.Tasks.TaskSDK.SmartControls
{
	/// <summary>
	/// What the check box and radio button groups share: their design-time settings and, with
	/// ShowCheckbox, a heading check box bound to CheckBoxProperty.
	/// </summary>
	public abstract class GARRETRAHeadedGroup : SmartUserControl
	{
		private bool	_showCheckbox = false;
		private TaskStateObject _checkBoxProperty;
		protected CheckBox _check = new CheckBox();

		/// <summary>Raised when the user checks or clears the heading's check box.</summary>
		public event EventHandler CheckBoxCheckedChanged;

		protected GARRETRAHeadedGroup()
		{
			_check.Visible = false;
			_check.CheckedChanged += new EventHandler(Check_CheckedChanged);
		}

		public bool AutoEnableDisable { get; set; } = true;
		public bool Checked { get; set; } = true;
		public string SubLabel { get; set; }
		public bool ShowImages { get; set; }

		public bool ShowCheckbox
		{
			get { return _showCheckbox; }
			set { _showCheckbox = value; _check.Visible = value; ShowCheckboxChanged(); }
		}

		/// <summary>Shows the heading as ShowCheckbox now asks.</summary>
		protected abstract void ShowCheckboxChanged();

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TaskStateObject CheckBoxProperty
		{
			get { return _checkBoxProperty; }
			set
			{
				_checkBoxProperty = value;
				if (value != null && !value.Description.IsEmpty)
					_check.Text = value.Description.Value;
				ShowEnabled(Property == null || Property.Enabled);
			}
		}

		private void Check_CheckedChanged(object sender, EventArgs e)
		{
			PropertyBool check = _checkBoxProperty as PropertyBool;
			if (check == null || check.Value == _check.Checked)
				return;
			check.Value = _check.Checked;
			ShowEnabled(Property == null || Property.Enabled);
			if (CheckBoxCheckedChanged != null)
				CheckBoxCheckedChanged(this, EventArgs.Empty);
		}
	}


	/// <summary>
	/// A frame of check boxes, one for each PropertyBool of the PropertyGroup it is bound to (the
	/// group's description is its heading); each box follows its property's condition. With
	/// ShowCheckbox the heading is a check box bound to CheckBoxProperty, and the boxes and the
	/// controls placed in the group are enabled while it is checked.
	/// </summary>
	public class GARRETRACheckBoxGroup : GARRETRAHeadedGroup
	{
		private GroupBox _frame = new GroupBox();
		private FlowLayoutPanel _boxes = new FlowLayoutPanel();

		public GARRETRACheckBoxGroup()
		{
			_boxes.Dock = DockStyle.Fill;
			_boxes.FlowDirection = FlowDirection.TopDown;
			_boxes.WrapContents = false;
			_boxes.AutoScroll = true;
			_frame.Dock = DockStyle.Fill;
			_frame.Controls.Add(_boxes);
			_check.AutoSize = true;
			_check.Location = new Point(6, 0);
			Controls.Add(_check);
			Controls.Add(_frame);
			Size = new Size(300, 120);
		}

		protected override void ShowCheckboxChanged()
		{
			ShowText(Text);
			ShowEnabled(Property == null || Property.Enabled);
		}

		[Browsable(true)]
		public override string Text
		{
			get { return ShowCheckbox ? _check.Text : _frame.Text; }
			set { ShowText(value); }
		}

		protected override void ShowText(string text)
		{
			if (ShowCheckbox)
			{
				// The heading names the check box's own property once that has a description.
				if (CheckBoxProperty == null || CheckBoxProperty.Description.IsEmpty)
					_check.Text = text;
				_frame.Text = string.Empty;
			}
			else
				_frame.Text = text;
		}

		/// <summary>Controls placed in the group show over its frame.</summary>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (e.Control != _frame && e.Control != _check)
				e.Control.BringToFront();
		}

		protected override void ShowEnabled(bool enabled)
		{
			PropertyBool check = CheckBoxProperty as PropertyBool;
			if (!ShowCheckbox || check == null)
			{
				base.ShowEnabled(enabled);
				return;
			}
			_check.Enabled = enabled && check.Enabled;
			_check.Checked = check.Value;
			foreach (Control c in Controls)
			{
				// A control bound to its own state object also keeps following that object's condition.
				SmartUserControl bound = c as SmartUserControl;
				if (c != _check)
					c.Enabled = enabled && check.Enabled && check.Value && (bound == null || bound.Property == null || bound.Property.Enabled);
			}
		}

		/// <summary>Makes a box per member the first time, then lets each box show its own value.</summary>
		protected override void ShowProperty()
		{
			PropertyGroup group = Property as PropertyGroup;
			if (group == null || _boxes.Controls.Count > 0)
				return;
			foreach (Property p in group.Properties)
			{
				if (!(p is PropertyBool))
					continue;
				GARRETRACheckBox box = new GARRETRACheckBox();
				box.Size = new Size(Math.Max(200, Width - 24), 20);
				box.Margin = new Padding(0);
				box.Property = p;
				_boxes.Controls.Add(box);
			}
		}
	}


	/// <summary>
	/// A label showing the description of the state object it is bound to (or its own text), or,
	/// when AutoTextMember names one of the object's members, that member's value.
	/// </summary>
	public class GARRETRALabel : SmartUserControl
	{
		private Label _label = new Label();
		private string _autoTextMember = string.Empty;

		public GARRETRALabel()
		{
			_label.Dock = DockStyle.Fill;
			Controls.Add(_label);
			Size = new Size(200, 20);
		}

		public string AutoTextMember
		{
			get { return _autoTextMember; }
			set { _autoTextMember = value == null ? string.Empty : value; }
		}

		[Browsable(true)]
		public override string Text
		{
			get { return _label.Text; }
			set { _label.Text = value; }
		}

		protected override void ShowProperty()
		{
			System.Reflection.PropertyInfo member = _autoTextMember.Length > 0 ? Property.GetType().GetProperty(_autoTextMember) : null;
			if (member != null)
			{
				object value = member.GetValue(Property, null);
				_label.Text = value == null ? string.Empty : value.ToString();
			}
		}

		protected override void ShowText(string text)
		{
			if (_autoTextMember.Length == 0)
				_label.Text = text;
		}
	}


	/// <summary>
	/// A text box for a PropertyString, or for the items of a PropertyUserItemList (separated by
	/// its delimiter); a text the property refuses, or an item the list does not take, undoes the
	/// edit.
	/// </summary>
	public class GARRETRAStringEdit : SmartUserControl
	{
		private TextBox _text = new TextBox();

		public GARRETRAStringEdit()
		{
			_text.Dock = DockStyle.Fill;
			_text.Validated += new EventHandler(Text_Validated);
			Controls.Add(_text);
			Size = new Size(200, 22);
		}

		/// <summary>True shows the value without letting the user change it.</summary>
		public bool ReadOnly
		{
			get { return _text.ReadOnly; }
			set { _text.ReadOnly = value; }
		}

		protected override void ShowProperty()
		{
			if (Property is PropertyString)
				_text.Text = ((PropertyString)Property).Value;
			else if (Property is PropertyUserItemList)
				_text.Text = ((PropertyUserItemList)Property).Items.ToString();
		}

		private void Text_Validated(object sender, EventArgs e)
		{
			if (Property is PropertyString)
			{
				PropertyString p = (PropertyString)Property;
				string prior = p.Value;
				try
				{
					Update(delegate { p.Value = _text.Text; }, prior);
				}
				catch (ArgumentException)
				{
					ShowProperty();
				}
			}
			else if (Property is PropertyUserItemList)
			{
				PropertyUserItemList p = (PropertyUserItemList)Property;
				string prior = p.Items.ToString();
				try
				{
					Update(delegate { p.Items.FromString(_text.Text); }, prior);
				}
				catch (Exception ex)
				{
					if (!(ex is FormatException || ex is ArgumentException))
						throw;
					p.Items.FromString(prior);
					ShowProperty();
				}
			}
		}
	}


	/// <summary>
	/// The items of a PropertyUserItemList, one to a line: a text box with an Add button for a new
	/// item, Save to put the text in place of the chosen item, and Remove to drop it. An item the
	/// list does not take undoes the edit.
	/// </summary>
	public class GARRETRAListEditControl : SmartUserControl
	{
		private TextBox	_text = new TextBox();
		private Button	_add = new Button();
		private Button	_save = new Button();
		private Button	_remove = new Button();
		private ListBox	_items = new ListBox();
		private bool	_useStandardContextHelp = true;

		public GARRETRAListEditControl()
		{
			_text.SetBounds(0, 0, 120, 22);
			_text.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			_add.SetBounds(126, 0, 74, 23);
			_add.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_add.Text = TaskModel.TranslateSDK.GetString("ListEdit.Add");
			_add.Click += new EventHandler(Add_Click);
			_save.SetBounds(126, 28, 74, 23);
			_save.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_save.Text = TaskModel.TranslateSDK.GetString("ListEdit.Save");
			_save.Click += new EventHandler(Save_Click);
			_remove.SetBounds(126, 56, 74, 23);
			_remove.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			_remove.Text = TaskModel.TranslateSDK.GetString("ListEdit.Remove");
			_remove.Click += new EventHandler(Remove_Click);
			_items.SetBounds(0, 28, 120, 72);
			_items.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_items.IntegralHeight = false;
			_items.SelectedIndexChanged += new EventHandler(Items_SelectedIndexChanged);
			Size = new Size(200, 100);
			Controls.AddRange(new Control[] { _text, _add, _save, _remove, _items });
		}

		public string AddButtonText
		{
			get { return _add.Text; }
			set { _add.Text = value; }
		}

		public string SaveButtonText
		{
			get { return _save.Text; }
			set { _save.Text = value; }
		}

		public bool UseStandardContextHelp
		{
			get { return _useStandardContextHelp; }
			set { _useStandardContextHelp = value; }
		}

		protected override void ShowProperty()
		{
			PropertyUserItemList p = Property as PropertyUserItemList;
			if (p == null)
				return;
			_items.Items.Clear();
			foreach (string item in p.Items)
				_items.Items.Add(item);
		}

		private void Items_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_items.SelectedItem != null)
				_text.Text = (string)_items.SelectedItem;
		}

		private void Add_Click(object sender, EventArgs e)
		{
			Change(-1, _text.Text);
		}

		private void Save_Click(object sender, EventArgs e)
		{
			if (_items.SelectedIndex >= 0)
				Change(_items.SelectedIndex, _text.Text);
		}

		private void Remove_Click(object sender, EventArgs e)
		{
			if (_items.SelectedIndex >= 0)
				Change(_items.SelectedIndex, null);
		}

		/// <summary>Puts the text at the index (-1 adds it; null removes the item there) and writes the items back.</summary>
		private void Change(int index, string text)
		{
			PropertyUserItemList p = Property as PropertyUserItemList;
			if (p == null || (text != null && text.Trim().Length == 0))
				return;
			System.Collections.ArrayList items = new System.Collections.ArrayList();
			foreach (string item in p.Items)
				items.Add(item);
			System.Collections.ArrayList prior = (System.Collections.ArrayList)items.Clone();
			if (index < 0)
				items.Add(text.Trim());
			else if (text == null)
				items.RemoveAt(index);
			else
				items[index] = text.Trim();
			try
			{
				Update(delegate { p.Items.Set((string[])items.ToArray(typeof(string))); }, prior);
			}
			catch (Exception ex)
			{
				if (!(ex is FormatException || ex is ArgumentException))
					throw;
				p.Items.Set((string[])prior.ToArray(typeof(string)));
			}
			ShowProperty();
			if (text == null)
				_text.Text = string.Empty;
		}
	}


	/// <summary>
	/// The confidence level of a PropertyConfidenceLevel: a box that offers its values in
	/// percent and, unless only those are allowed, takes another typed in.
	/// </summary>
	public class GARRETRAConfidenceLevel : SmartUserControl
	{
		private Label		_label = new Label();
		private ComboBox	_combo = new ComboBox();

		public GARRETRAConfidenceLevel()
		{
			_label.SetBounds(0, 3, 130, 20);
			_combo.SetBounds(134, 0, 80, 22);
			_combo.Validated += new EventHandler(Combo_Changed);
			_combo.SelectionChangeCommitted += new EventHandler(Combo_Changed);
			Controls.Add(_label);
			Controls.Add(_combo);
			Size = new Size(220, 24);
		}

		protected override void ShowText(string text)
		{
			_label.Text = text;
		}

		protected override void ShowProperty()
		{
			PropertyConfidenceLevel p = Property as PropertyConfidenceLevel;
			if (p == null)
				return;
			_combo.DropDownStyle = p.OnlyAllowValuesInList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
			_combo.Items.Clear();
			foreach (double v in p.Values)
				_combo.Items.Add(v.ToString(CultureInfo.CurrentCulture));
			_combo.Text = p.Percent;
		}

		private void Combo_Changed(object sender, EventArgs e)
		{
			PropertyConfidenceLevel p = Property as PropertyConfidenceLevel;
			double percent;
			if (p == null || !double.TryParse(_combo.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out percent) || percent <= 0 || percent >= 100)
			{
				ShowProperty();
				return;
			}
			string prior = p.Percent;
			Update(delegate { p.SetPercentValue(percent); }, prior);
		}
	}
}
