using System;
using System.Drawing;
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
			else if (_combo.SelectedIndex < 0 && _combo.Items.Count > 0)
			{
				// With no empty entry the list always shows one of its options: the first is
				// chosen, as a user would, and selected in the list.
				_combo.SelectedIndex = 0;
				p.Value = ((Entry)_combo.Items[0]).Option;
			}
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
}
