using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using GARRETRA.Shared.AddIns;

namespace GARRETRA.EG.Tasks.TaskSDK.SmartControls
{
	/// <summary>A check box bound to a PropertyBool, or to an option of a list (checked while selected).</summary>
	public class GARRETRACheckBox : SmartUserControl
	{
		private CheckBox _box = new CheckBox();

		public GARRETRACheckBox()
		{
			_box.Dock = DockStyle.Fill;
			_box.CheckedChanged += new EventHandler(Box_CheckedChanged);
			Controls.Add(_box);
			Size = new Size(200, 24);
		}

		[Browsable(true)]
		public override string Text
		{
			get { return _box.Text; }
			set { _box.Text = value; }
		}

		public ContentAlignment TextAlign
		{
			get { return _box.TextAlign; }
			set { _box.TextAlign = value; }
		}

		public bool Checked
		{
			get { return _box.Checked; }
		}

		protected override void ShowProperty()
		{
			PropertyBool p = Property as PropertyBool;
			if (p != null)
				_box.Checked = p.Value;
			else if (Property is Option)
				_box.Checked = ((Option)Property).Selected;
		}

		protected override void ShowText(string text)
		{
			_box.Text = text;
		}

		private void Box_CheckedChanged(object sender, EventArgs e)
		{
			PropertyBool p = Property as PropertyBool;
			Option o = Property as Option;
			if (p != null)
				Update(delegate { p.Value = _box.Checked; }, !_box.Checked);
			else if (o != null)
				Update(delegate { o.Selected = _box.Checked; }, !_box.Checked);
		}
	}


	/// <summary>A text box for a number, bound to a PropertyDouble or PropertyInt.</summary>
	public class GARRETRANumericEdit : SmartUserControl
	{
		private TextBox _text = new TextBox();

		public GARRETRANumericEdit()
		{
			_text.Dock = DockStyle.Fill;
			_text.Validating += new CancelEventHandler(Text_Validating);
			Controls.Add(_text);
			Size = new Size(100, 22);
		}

		protected override void ShowProperty()
		{
			if (Property is PropertyDouble)
				_text.Text = ((PropertyDouble)Property).ValueAsString;
			else if (Property is PropertyInt)
				_text.Text = ((PropertyInt)Property).ValueAsString;
		}

		/// <summary>Writes the number typed; one that is not a number or fails the check is undone.</summary>
		private void Text_Validating(object sender, CancelEventArgs e)
		{
			double value;
			if (!double.TryParse(_text.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out value))
			{
				ShowProperty();
				return;
			}
			try
			{
				if (Property is PropertyDouble)
				{
					PropertyDouble p = (PropertyDouble)Property;
					double prior = p.Value;
					Update(delegate { p.Value = value; }, prior);
				}
				else if (Property is PropertyInt)
				{
					PropertyInt p = (PropertyInt)Property;
					int prior = p.Value;
					Update(delegate { p.Value = (int)value; }, prior);
				}
			}
			catch (ArgumentOutOfRangeException)
			{
				ShowProperty();
			}
		}
	}


	/// <summary>
	/// A frame with a heading around other controls (a GARRETRAGroupBox); bound to a state object,
	/// it follows the object's condition and shows its text, as the smart controls do.
	/// </summary>
	public class GARRETRAPlainGroupBox : GARRETRA.SharedUI.Controls.GARRETRAGroupBox
	{
		private StateBinding	_binding;

		public GARRETRAPlainGroupBox()
		{
			_binding = new StateBinding(this);
			Size = new Size(300, 150);
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TaskStateObject Property
		{
			get { return _binding.Property; }
			set { _binding.Property = value; }
		}

		public bool UsePropertyText
		{
			get { return _binding.UsePropertyText; }
			set { _binding.UsePropertyText = value; }
		}

		/// <summary>Follows the bound object's condition: the frame is enabled while it holds.</summary>
		protected virtual void ShowEnabled(bool enabled)
		{
			Enabled = enabled;
		}

		/// <summary>Shows the bound object's value in the frame.</summary>
		protected virtual void ShowProperty()
		{
		}

		protected virtual void ShowText(string text)
		{
			Text = text;
		}

		/// <summary>Writes a change from the user to the state.</summary>
		protected void Update(Action change, object priorValue)
		{
			_binding.Write(change, priorValue);
		}

		/// <summary>The binding of a smart control to its state object, working for the frame.</summary>
		private class StateBinding : SmartUserControl
		{
			private GARRETRAPlainGroupBox	_owner;

			public StateBinding(GARRETRAPlainGroupBox owner)
			{
				_owner = owner;
			}

			public void Write(Action change, object priorValue)
			{
				Update(change, priorValue);
			}

			protected override void ShowEnabled(bool enabled)
			{
				if (Property.HideWhenConditionFalse)
					_owner.Visible = enabled;
				_owner.ShowEnabled(enabled);
			}

			protected override void ShowProperty()
			{
				_owner.ShowProperty();
			}

			protected override void ShowText(string text)
			{
				_owner.ShowText(text);
			}
		}
	}


	/// <summary>
	/// A frame whose heading is a check box bound to a PropertyBool: the controls inside are
	/// enabled while it is checked. Without ShowCheckbox it is a plain frame.
	/// </summary>
	public class GARRETRACheckedGroupBox : GARRETRAPlainGroupBox
	{
		private CheckBox	_box = new CheckBox();
		private bool		_showCheckbox = true;

		public GARRETRACheckedGroupBox()
		{
			_box.AutoSize = true;
			_box.Location = new Point(6, 0);
			_box.CheckedChanged += new EventHandler(Box_CheckedChanged);
			Controls.Add(_box);
			ShowLabel = false;
		}

		public bool ShowCheckbox
		{
			get { return _showCheckbox; }
			set
			{
				_showCheckbox = value;
				_box.Visible = value;
				ShowLabel = !value;
				EnableInside();
			}
		}

		/// <summary>The check box's state (the bound PropertyBool's value once bound).</summary>
		public new bool Checked
		{
			get { return _box.Checked; }
			set { _box.Checked = value; }
		}

		[Browsable(true)]
		public override string Text
		{
			get { return base.Text; }
			set
			{
				base.Text = value;
				_box.Text = value;
				_box.Size = _box.PreferredSize;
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
				e.Control.Enabled = !_showCheckbox || _box.Checked;
		}

		private void EnableInside()
		{
			foreach (Control c in Controls)
			{
				if (c != _box)
					c.Enabled = !_showCheckbox || _box.Checked;
			}
		}

		private void Box_CheckedChanged(object sender, EventArgs e)
		{
			EnableInside();
			PropertyBool p = Property as PropertyBool;
			Option o = Property as Option;
			if (p != null)
				Update(delegate { p.Value = _box.Checked; }, !_box.Checked);
			else if (o != null)
				Update(delegate { o.Selected = _box.Checked; }, !_box.Checked);
		}
	}


	/// <summary>
	/// Radio buttons for a choice: the two texts of a PropertyBool (TrueDescription,
	/// FalseDescription), or the options of a PropertyOptionList.
	/// </summary>
	public class GARRETRARadioButtonGroup : GARRETRAHeadedGroup
	{
		private bool	_showBorder = true;
		private Label	_label = new Label();
		private FlowLayoutPanel _buttons = new FlowLayoutPanel();

		public GARRETRARadioButtonGroup()
		{
			_label.Dock = DockStyle.Top;
			_label.Height = 20;
			_buttons.Dock = DockStyle.Fill;
			_buttons.FlowDirection = FlowDirection.TopDown;
			_buttons.WrapContents = false;
			_check.Dock = DockStyle.Top;
			_check.Height = 20;
			Controls.Add(_buttons);
			Controls.Add(_label);
			Controls.Add(_check);
			Size = new Size(300, 100);
		}

		public bool ShowBorder
		{
			get { return _showBorder; }
			set { _showBorder = value; BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None; }
		}

		public PictureBoxSizeMode ImageSizeMode { get; set; }

		/// <summary>With ShowCheckbox the check box heads the buttons; they are enabled while it is checked.</summary>
		protected override void ShowCheckboxChanged()
		{
			_label.Visible = !ShowCheckbox;
		}

		[Browsable(true)]
		public override string Text
		{
			get { return _label.Text; }
			set { _label.Text = value; _check.Text = value; }
		}

		protected override void ShowText(string text)
		{
			_label.Text = text;
		}

		protected override void ShowEnabled(bool enabled)
		{
			PropertyBool check = CheckBoxProperty as PropertyBool;
			if (!ShowCheckbox || check == null)
			{
				base.ShowEnabled(enabled);
				return;
			}
			_check.Enabled = check.Enabled;
			_check.Checked = check.Value;
			_buttons.Enabled = enabled && check.Enabled && check.Value;
		}

		/// <summary>Controls placed in the group (options of a choice) show above its buttons.</summary>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (e.Control != _buttons && e.Control != _label && e.Control != _check)
				e.Control.BringToFront();
		}

		private RadioButton AddButton(string text, bool selected, object tag)
		{
			RadioButton b = new RadioButton();
			b.Text = text;
			b.Tag = tag;
			b.Checked = selected;
			b.AutoSize = true;
			b.CheckedChanged += new EventHandler(Button_CheckedChanged);
			_buttons.Controls.Add(b);
			return b;
		}

		protected override void ShowProperty()
		{
			_buttons.Controls.Clear();
			if (Property is PropertyBool)
			{
				PropertyBool p = (PropertyBool)Property;
				AddButton(p.TrueDescription.Value, p.Value, true);
				AddButton(p.FalseDescription.Value, !p.Value, false);
			}
			else if (Property is PropertyOptionList)
			{
				foreach (Option o in ((PropertyOptionList)Property).Options)
					AddButton(o.Description.IsEmpty ? o.Name : o.Description.Value, o.Selected, o).Enabled = o.Enabled;
			}
			PerformLayout();
		}

		private void Button_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton b = (RadioButton)sender;
			if (!b.Checked)
				return;
			if (Property is PropertyBool)
			{
				PropertyBool p = (PropertyBool)Property;
				bool prior = p.Value;
				Update(delegate { p.Value = (bool)b.Tag; }, prior);
			}
			else if (Property is PropertyOptionList)
			{
				PropertyOptionList p = (PropertyOptionList)Property;
				Option prior = p.Value;
				Update(delegate { p.Value = (Option)b.Tag; }, prior);
			}
		}
	}


	/// <summary>Radio buttons for the divisor of variances, bound to a PropertyVardef.</summary>
	public class GARRETRAVardef : SmartUserControl
	{
		private static readonly PropertyVardef.Vardef[] Choices = new PropertyVardef.Vardef[] {
			PropertyVardef.Vardef.DF, PropertyVardef.Vardef.N, PropertyVardef.Vardef.WDF, PropertyVardef.Vardef.Weight };
		private bool		_useStandardContextHelp = true;
		private GroupBox	_frame = new GroupBox();
		private RadioButton[] _buttons = new RadioButton[Choices.Length];

		public GARRETRAVardef()
		{
			_frame.Dock = DockStyle.Fill;
			_frame.Text = TaskModel.TranslateSDK.GetString("Vardef.Description");
			for (int i = 0; i < Choices.Length; i++)
			{
				RadioButton b = new RadioButton();
				b.Text = TaskModel.TranslateSDK.GetString("Vardef." + PropertyVardef.Keyword(Choices[i]));
				b.Tag = Choices[i];
				b.SetBounds(10, 18 + i * 22, 260, 20);
				b.CheckedChanged += new EventHandler(Button_CheckedChanged);
				_buttons[i] = b;
				_frame.Controls.Add(b);
			}
			Controls.Add(_frame);
			Size = new Size(280, 112);
		}

		public bool UseStandardContextHelp
		{
			get { return _useStandardContextHelp; }
			set { _useStandardContextHelp = value; }
		}

		protected override void ShowText(string text)
		{
			_frame.Text = text;
		}

		protected override void ShowProperty()
		{
			PropertyVardef p = Property as PropertyVardef;
			if (p == null)
				return;
			foreach (RadioButton b in _buttons)
				b.Checked = (PropertyVardef.Vardef)b.Tag == p.Value;
		}

		private void Button_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton b = (RadioButton)sender;
			PropertyVardef p = Property as PropertyVardef;
			if (!b.Checked || p == null)
				return;
			PropertyVardef.Vardef prior = p.Value;
			Update(delegate { p.Value = (PropertyVardef.Vardef)b.Tag; }, prior);
		}
	}


	/// <summary>
	/// The name of an output table: its description, its LIBREF.MEMBER to edit, and a button
	/// that asks the host for a place.
	/// </summary>
	public class GARRETRADatasetSelector : UserControl
	{
		private TaskDataset	_dataset;
		private Label		_label = new Label();
		private TextBox		_name = new TextBox();
		private Button		_browse = new Button();

		public GARRETRADatasetSelector()
		{
			_label.SetBounds(0, 0, 300, 18);
			_label.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			_name.SetBounds(0, 22, 210, 22);
			_name.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			_name.Validated += new EventHandler(Name_Validated);
			_browse.SetBounds(216, 21, 84, 24);
			_browse.Anchor = AnchorStyles.Right | AnchorStyles.Top;
			_browse.Text = TaskModel.TranslateSDK.GetString("DatasetSelector.Browse");
			_browse.Click += new EventHandler(Browse_Click);
			// The size comes first: the anchored controls keep their distances to these edges.
			Size = new Size(300, 48);
			Controls.AddRange(new Control[] { _label, _name, _browse });
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TaskDataset Dataset
		{
			get { return _dataset; }
			set
			{
				if (_dataset != null && _dataset.Model != null)
					_dataset.Model.StateChanged -= new StateChangedEventHandler(Model_StateChanged);
				_dataset = value;
				if (_dataset != null && _dataset.Model != null)
					_dataset.Model.StateChanged += new StateChangedEventHandler(Model_StateChanged);
				ShowDataset();
			}
		}

		/// <summary>The table's condition may follow other options: it is shown again on each change.</summary>
		private void Model_StateChanged(object sender, StateChangedEventArgs e)
		{
			if (!_name.Focused)
				ShowDataset();
		}

		public string BrowseButtonText
		{
			get { return _browse.Text; }
			set { if (value != null && value.Length > 0) _browse.Text = value; }
		}

		private void ShowDataset()
		{
			if (_dataset == null)
				return;
			_label.Text = _dataset.Description.Value;
			// A table not chosen yet (no member) shows an empty name.
			_name.Text = _dataset.Member.Length > 0 ? _dataset.ShortName : string.Empty;
			Enabled = _dataset.Enabled;
		}

		/// <summary>LIBREF.MEMBER typed by the user names the table (a bare name keeps the libref).</summary>
		private void Name_Validated(object sender, EventArgs e)
		{
			if (_dataset == null || _name.Text.Trim().Length == 0)
				return;
			string[] split = _name.Text.Trim().Split(new char[] { '.' }, 2);
			if (split.Length == 2)
			{
				_dataset.Libref = split[0];
				_dataset.Member = split[1];
			}
			else
				_dataset.Member = split[0];
			_dataset.RaiseStateChanged(new StateChangedEventArgs(_dataset, EventTypes.PropertyValueChanged));
			ShowDataset();
		}

		private void Browse_Click(object sender, EventArgs e)
		{
			if (_dataset == null || _dataset.Model == null)
				return;
			ISASTaskConsumer consumer = _dataset.Model.Consumer;
			if (consumer == null || !consumer.Supported(OptionalName.DataName))
				return;
			ISASTaskDataName name = consumer.DataName(this, _dataset.Name, _dataset.Member, true);
			if (name == null)
				return;
			_dataset.Server = name.Server;
			_dataset.Libref = name.Library;
			_dataset.Member = name.Member;
			_dataset.RaiseStateChanged(new StateChangedEventArgs(_dataset, EventTypes.PropertyValueChanged));
			ShowDataset();
		}
	}


	/// <summary>The output table selector of the wizard pages.</summary>
	public class GARRETRADatasetSelectorWithDetails : GARRETRADatasetSelector
	{
	}
}
