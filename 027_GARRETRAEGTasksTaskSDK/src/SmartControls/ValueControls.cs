using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace GARRETRA.EG.Tasks.TaskSDK.SmartControls
{
	/// <summary>An up-down box for a whole number, bound to a PropertyInt (its Min and Max bound the box).</summary>
	public class GARRETRANumericUpDown : SmartUserControl
	{
		private NumericUpDown _box = new NumericUpDown();

		public event EventHandler ValueChanged;

		public GARRETRANumericUpDown()
		{
			_box.Dock = DockStyle.Fill;
			_box.ValueChanged += new EventHandler(Box_ValueChanged);
			Controls.Add(_box);
			Size = new Size(80, 22);
		}

		protected override void ShowProperty()
		{
			PropertyInt p = Property as PropertyInt;
			if (p == null)
				return;
			_box.Minimum = Math.Max(p.Min, (long)int.MinValue);
			_box.Maximum = Math.Max(Math.Min(p.Max, (long)int.MaxValue), (long)_box.Minimum);
			_box.Value = Math.Min(Math.Max(p.Value, _box.Minimum), _box.Maximum);
		}

		private void Box_ValueChanged(object sender, EventArgs e)
		{
			PropertyInt p = Property as PropertyInt;
			if (p != null)
			{
				int prior = p.Value;
				try
				{
					Update(delegate { p.Value = (int)_box.Value; }, prior);
				}
				catch (ArgumentOutOfRangeException)
				{
					ShowProperty();
				}
			}
			if (ValueChanged != null)
				ValueChanged(this, e);
		}
	}


	/// <summary>
	/// A drop-down list of the options of a PropertyOptionList; where no selection is valid, an
	/// empty first entry clears it.
	/// </summary>
	public class GARRETRAComboBox : SmartUserControl
	{
		private ComboBox _combo = new ComboBox();

		public GARRETRAComboBox()
		{
			_combo.Dock = DockStyle.Fill;
			_combo.DropDownStyle = ComboBoxStyle.DropDownList;
			_combo.SelectedIndexChanged += new EventHandler(Combo_SelectedIndexChanged);
			Controls.Add(_combo);
			Size = new Size(200, 22);
		}

		protected override void ShowProperty()
		{
			PropertyOptionList p = Property as PropertyOptionList;
			if (p == null)
				return;
			p.Options.Populate();
			_combo.Items.Clear();
			if (p.NullSelectionIsValid)
				_combo.Items.Add(new Entry(null));
			foreach (Option o in p.Options)
			{
				if (!o.Enabled)
					continue;
				int index = _combo.Items.Add(new Entry(o));
				if (o.Selected)
					_combo.SelectedIndex = index;
			}
			if (_combo.SelectedIndex < 0 && p.NullSelectionIsValid)
				_combo.SelectedIndex = 0;
		}

		private void Combo_SelectedIndexChanged(object sender, EventArgs e)
		{
			PropertyOptionList p = Property as PropertyOptionList;
			Entry entry = _combo.SelectedItem as Entry;
			if (p == null || entry == null)
				return;
			Option prior = p.Value;
			Update(delegate { p.Value = entry.Option; }, prior);
		}

		/// <summary>An option as the list shows it: its description, else its name.</summary>
		private class Entry
		{
			public readonly Option Option;

			public Entry(Option option)
			{
				Option = option;
			}

			public override string ToString()
			{
				if (Option == null)
					return string.Empty;
				return Option.Description.IsEmpty ? Option.Name : Option.Description.Value;
			}
		}
	}


	/// <summary>The divisor of variances (VARDEF=): a label and a drop-down list, bound to a PropertyVardef.</summary>
	public class GARRETRAVardef : SmartUserControl
	{
		private static readonly PropertyVardef.Vardef[] Divisors = new PropertyVardef.Vardef[]
			{ PropertyVardef.Vardef.DF, PropertyVardef.Vardef.N, PropertyVardef.Vardef.WDF, PropertyVardef.Vardef.Weight };

		private Label		_label = new Label();
		private ComboBox	_combo = new ComboBox();
		private bool		_useStandardContextHelp = true;

		public GARRETRAVardef()
		{
			_label.SetBounds(0, 0, 300, 18);
			_label.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			_label.Text = TaskModel.TranslateSDK.GetString("Vardef.Description");
			_combo.SetBounds(0, 20, 300, 22);
			_combo.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			_combo.DropDownStyle = ComboBoxStyle.DropDownList;
			foreach (PropertyVardef.Vardef d in Divisors)
				_combo.Items.Add(TaskModel.TranslateSDK.GetString("Vardef." + d));
			_combo.SelectedIndexChanged += new EventHandler(Combo_SelectedIndexChanged);
			Controls.AddRange(new Control[] { _label, _combo });
			Size = new Size(300, 44);
		}

		/// <summary>True lets the host's standard help explain the divisors.</summary>
		public bool UseStandardContextHelp
		{
			get { return _useStandardContextHelp; }
			set { _useStandardContextHelp = value; }
		}

		protected override void ShowProperty()
		{
			PropertyVardef p = Property as PropertyVardef;
			if (p != null)
				_combo.SelectedIndex = Array.IndexOf(Divisors, p.Value);
		}

		protected override void ShowText(string text)
		{
			_label.Text = text;
		}

		private void Combo_SelectedIndexChanged(object sender, EventArgs e)
		{
			PropertyVardef p = Property as PropertyVardef;
			if (p == null || _combo.SelectedIndex < 0)
				return;
			PropertyVardef.Vardef prior = p.Value;
			Update(delegate { p.Value = Divisors[_combo.SelectedIndex]; }, prior);
		}
	}


	/// <summary>
	/// A frame whose heading is a check box bound to a PropertyBool; the controls inside are
	/// enabled only while it is checked.
	/// </summary>
	public class GARRETRACheckedGroupBox : GARRETRAPlainGroupBox
	{
		private CheckBox	_box = new CheckBox();
		private bool		_showCheckbox = true;

		public GARRETRACheckedGroupBox()
		{
			_box.SetBounds(6, 0, 280, 20);
			_box.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			_box.Checked = true;
			_box.CheckedChanged += new EventHandler(Box_CheckedChanged);
			Controls.Add(_box);
			ShowLabel = false;
		}

		/// <summary>False shows the heading as plain text, with no check box.</summary>
		public bool ShowCheckbox
		{
			get { return _showCheckbox; }
			set
			{
				_showCheckbox = value;
				_box.Visible = value;
				ShowLabel = !value;
			}
		}

		[Browsable(true)]
		public override string Text
		{
			get { return base.Text; }
			set
			{
				base.Text = value;
				if (_box != null)
				{
					_box.Text = value;
					_box.Width = Math.Min(Width - 12, TextRenderer.MeasureText(value + "MM", _box.Font).Width);
				}
			}
		}

		protected override void ShowProperty()
		{
			PropertyBool p = Property as PropertyBool;
			if (p != null)
				_box.Checked = p.Value;
			EnableInside();
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (e.Control != _box)
				e.Control.Enabled = _box.Checked;
		}

		private void EnableInside()
		{
			foreach (Control c in Controls)
				if (c != _box)
					c.Enabled = _box.Checked;
		}

		private void Box_CheckedChanged(object sender, EventArgs e)
		{
			Checked = _box.Checked;
			EnableInside();
			PropertyBool p = Property as PropertyBool;
			if (p != null)
				Update(delegate { p.Value = _box.Checked; }, !_box.Checked);
		}
	}


	/// <summary>
	/// A label showing the description of the state object it is bound to, or, when
	/// AutoTextMember names one of the object's members, that member's value.
	/// </summary>
	public class GARRETRALabel : SmartUserControl
	{
		private Label	_label = new Label();
		private string	_autoTextMember = string.Empty;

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

		public ContentAlignment TextAlign
		{
			get { return _label.TextAlign; }
			set { _label.TextAlign = value; }
		}

		protected override void ShowProperty()
		{
			if (_autoTextMember.Length == 0)
				return;
			PropertyInfo member = Property.GetType().GetProperty(_autoTextMember);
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


	/// <summary>A text box for a PropertyString; a text the property refuses is undone.</summary>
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

		public bool ReadOnly
		{
			get { return _text.ReadOnly; }
			set { _text.ReadOnly = value; }
		}

		protected override void ShowProperty()
		{
			PropertyString p = Property as PropertyString;
			if (p != null)
				_text.Text = p.Value;
		}

		private void Text_Validated(object sender, EventArgs e)
		{
			PropertyString p = Property as PropertyString;
			if (p == null)
				return;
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
	}
}
