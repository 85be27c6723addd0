using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.EG.Tasks.TaskSDK.SmartControls
{
	/// <summary>A push button showing the description of the state object it is bound to.</summary>
	public class GARRETRAButton : SmartUserControl
	{
		private Button _button = new Button();

		public GARRETRAButton()
		{
			_button.Dock = DockStyle.Fill;
			_button.Click += new EventHandler(Button_Click);
			Controls.Add(_button);
			Size = new Size(75, 23);
		}

		[Browsable(true)]
		public override string Text
		{
			get { return _button.Text; }
			set { _button.Text = value; }
		}

		protected override void ShowText(string text)
		{
			_button.Text = text;
		}

		/// <summary>A click on the button is a click on the control.</summary>
		private void Button_Click(object sender, EventArgs e)
		{
			OnClick(e);
		}
	}


	/// <summary>
	/// The options of a PropertyOptionList as a gallery of pictures (each option's Image, with its
	/// text beneath); choosing a picture selects its option. A double click on a picture is a
	/// double click on the control.
	/// </summary>
	public class GARRETRAGalleryChooser : SmartUserControl
	{
		private ListView	_list = new ListView();
		private ImageList	_images = new ImageList();
		private bool		_useStandardContextHelp = true;

		public GARRETRAGalleryChooser()
		{
			_images.ColorDepth = ColorDepth.Depth24Bit;
			_images.ImageSize = new Size(64, 48);
			_list.Dock = DockStyle.Fill;
			_list.MultiSelect = false;
			_list.HideSelection = false;
			_list.LargeImageList = _images;
			_list.View = View.LargeIcon;
			_list.SelectedIndexChanged += new EventHandler(List_SelectedIndexChanged);
			_list.DoubleClick += new EventHandler(List_DoubleClick);
			Controls.Add(_list);
			Size = new Size(300, 200);
		}

		public bool UseStandardContextHelp
		{
			get { return _useStandardContextHelp; }
			set { _useStandardContextHelp = value; }
		}

		protected override void ShowProperty()
		{
			_list.Items.Clear();
			_images.Images.Clear();
			PropertyOptionList p = Property as PropertyOptionList;
			if (p == null)
				return;
			foreach (Option o in p.Options)
			{
				ListViewItem item = new ListViewItem(o.Description.IsEmpty ? o.Name : o.Description.Value);
				if (o.Image != null)
				{
					_images.Images.Add(o.Image);
					item.ImageIndex = _images.Images.Count - 1;
				}
				item.Tag = o;
				_list.Items.Add(item);
				item.Selected = o.Selected;
				if (o.Selected)
					item.EnsureVisible();
			}
		}

		private void List_SelectedIndexChanged(object sender, EventArgs e)
		{
			PropertyOptionList p = Property as PropertyOptionList;
			if (p == null || _list.SelectedItems.Count == 0)
				return;
			Option prior = p.Value;
			Option chosen = (Option)_list.SelectedItems[0].Tag;
			if (chosen != prior)
				Update(delegate { p.Value = chosen; }, prior);
		}

		private void List_DoubleClick(object sender, EventArgs e)
		{
			OnDoubleClick(e);
		}
	}


	public delegate void ItemCheckedEventHandler(object sender, ItemCheckedEventArgs e);

	/// <summary>An item of a GARRETRACheckListBox checked or cleared by the user.</summary>
	public class ItemCheckedEventArgs : EventArgs
	{
		private Option	_option;
		private bool	_checked;

		public ItemCheckedEventArgs(Option option, bool isChecked)
		{
			_option = option;
			_checked = isChecked;
		}

		public bool Checked
		{
			get { return _checked; }
		}

		/// <summary>The name of the item's option.</summary>
		public override string ToString()
		{
			return _option.Name;
		}
	}


	/// <summary>
	/// A list of check boxes, one for each option of the PropertyOptionList it is bound to (the
	/// option's text); checking an item selects its option. A control may go with an item
	/// (AddControlForItem): with ItemControlsUpdateType.OnChange only the control of the item
	/// under the cursor shows.
	/// </summary>
	public class GARRETRACheckListBox : SmartUserControl
	{
		public enum ItemControlsUpdateType
		{
			/// <summary>The controls of the items are left as they are.</summary>
			WhenRequested,
			/// <summary>The control of the current item shows, the others hide.</summary>
			OnChange
		}

		private CheckedListBox	_list = new CheckedListBox();
		private Label			_hint = new Label();
		private Hashtable		_itemControls = new Hashtable();
		private ItemControlsUpdateType _updateBehavior = ItemControlsUpdateType.WhenRequested;
		private bool			_checkOnClickWithControls = false;
		private bool			_useStandardContextHelp = true;

		public event ItemCheckedEventHandler ItemChecked;

		public GARRETRACheckListBox()
		{
			_list.Dock = DockStyle.Fill;
			_list.IntegralHeight = false;
			_list.BackColor = SystemColors.Window;
			_list.CheckOnClick = true;
			_list.ItemCheck += new ItemCheckEventHandler(List_ItemCheck);
			_list.SelectedIndexChanged += new EventHandler(List_SelectedIndexChanged);
			_hint.Dock = DockStyle.Fill;
			_hint.TextAlign = ContentAlignment.MiddleCenter;
			_hint.BackColor = SystemColors.Window;
			_hint.Visible = false;
			Controls.Add(_hint);
			Controls.Add(_list);
			Size = new Size(240, 100);
		}

		/// <summary>The text shown in place of the list while it has no items.</summary>
		public string HintTextForEmptyList
		{
			get { return _hint.Text; }
			set { _hint.Text = value; }
		}

		public ItemControlsUpdateType ItemControlsUpdateBehavior
		{
			get { return _updateBehavior; }
			set { _updateBehavior = value; }
		}

		/// <summary>Whether a click checks an item while controls go with the items (else it only selects it).</summary>
		public bool CheckOnClickWhenControlsAssociatedWithItems
		{
			get { return _checkOnClickWithControls; }
			set
			{
				_checkOnClickWithControls = value;
				_list.CheckOnClick = _itemControls.Count == 0 || value;
			}
		}

		public bool UseStandardContextHelp
		{
			get { return _useStandardContextHelp; }
			set { _useStandardContextHelp = value; }
		}

		/// <summary>Makes the control go with the item of the option.</summary>
		public void AddControlForItem(TaskStateObject option, Control control)
		{
			_itemControls[option] = control;
			_list.CheckOnClick = _checkOnClickWithControls;
			control.VisibleChanged += new EventHandler(ItemControl_VisibleChanged);
			ItemControl_VisibleChanged(control, EventArgs.Empty);
		}

		/// <summary>With OnChange only the current item's control shows, whatever else shows the others.</summary>
		private void ItemControl_VisibleChanged(object sender, EventArgs e)
		{
			Item current = _list.SelectedItem as Item;
			Control control = (Control)sender;
			if (_updateBehavior == ItemControlsUpdateType.OnChange && control.Visible && (current == null || _itemControls[current.Option] != control))
				control.Visible = false;
		}

		/// <summary>Reads the options again (after the task changed the list).</summary>
		public override void Refresh()
		{
			if (Property != null)
				ShowProperty();
			base.Refresh();
		}

		/// <summary>Lists the options that are not hidden, each checked as it is selected.</summary>
		protected override void ShowProperty()
		{
			PropertyOptionList list = Property as PropertyOptionList;
			if (list == null)
				return;
			object current = _list.SelectedItem;
			_list.BeginUpdate();
			_list.Items.Clear();
			foreach (Option o in list.Options)
			{
				if (o.HideWhenConditionFalse && !o.Enabled)
					continue;
				_list.Items.Add(new Item(o), o.Selected);
			}
			_list.EndUpdate();
			_hint.Visible = _list.Items.Count == 0 && _hint.Text.Length > 0;
			if (_hint.Visible)
				_hint.BringToFront();
			if (current != null)
				_list.SelectedItem = current;
		}

		private void List_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			Option o = ((Item)_list.Items[e.Index]).Option;
			bool isChecked = e.NewValue == CheckState.Checked;
			if (Updating || o.Selected == isChecked)
				return;
			Update(delegate { o.Selected = isChecked; }, !isChecked);
			if (ItemChecked != null)
				ItemChecked(this, new ItemCheckedEventArgs(o, isChecked));
		}

		private void List_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_updateBehavior != ItemControlsUpdateType.OnChange)
				return;
			Item current = _list.SelectedItem as Item;
			foreach (DictionaryEntry entry in _itemControls)
				((Control)entry.Value).Visible = current != null && entry.Key == current.Option;
		}

		private class Item
		{
			public Option Option;

			public Item(Option option)
			{
				Option = option;
			}

			/// <summary>Equal items stand for one option, so the selection survives a new listing.</summary>
			public override bool Equals(object obj)
			{
				Item other = obj as Item;
				return other != null && other.Option == Option;
			}

			public override int GetHashCode()
			{
				return Option.GetHashCode();
			}

			public override string ToString()
			{
				return Option.Description.IsEmpty ? Option.Name : Option.Description.Value;
			}
		}
	}


	/// <summary>
	/// The lines of a TitleSection: the default text until the user types lines of their own;
	/// the reset button (ResetButtonText) takes the default text back.
	/// </summary>
	public class GARRETRATitleEditor : SmartUserControl
	{
		private GroupBox	_frame = new GroupBox();
		private TextBox		_lines = new TextBox();
		private Button		_reset = new Button();

		public GARRETRATitleEditor()
		{
			_lines.Multiline = true;
			_lines.ScrollBars = ScrollBars.Vertical;
			_lines.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_lines.SetBounds(8, 18, 284, 64);
			_lines.TextChanged += new EventHandler(Lines_TextChanged);
			_reset.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			_reset.SetBounds(192, 88, 100, 23);
			_reset.Text = "Reset";
			_reset.Click += new EventHandler(Reset_Click);
			_frame.Dock = DockStyle.Fill;
			_frame.Size = new Size(300, 120);
			_frame.Controls.Add(_lines);
			_frame.Controls.Add(_reset);
			Controls.Add(_frame);
			Size = new Size(300, 120);
		}

		public string ResetButtonText
		{
			get { return _reset.Text; }
			set { _reset.Text = value; }
		}

		protected override void ShowText(string text)
		{
			_frame.Text = text;
		}

		protected override void ShowProperty()
		{
			TitleSection t = Property as TitleSection;
			if (t != null)
				_lines.Text = t.UseDefault ? t.DefaultText : t.UserLines;
		}

		/// <summary>Typed lines become the user's lines.</summary>
		private void Lines_TextChanged(object sender, EventArgs e)
		{
			TitleSection t = Property as TitleSection;
			if (t == null)
				return;
			string prior = t.ValueAsString;
			Update(delegate { t.UseDefault = false; t.UserLines = _lines.Text; }, prior);
		}

		private void Reset_Click(object sender, EventArgs e)
		{
			TitleSection t = Property as TitleSection;
			if (t == null)
				return;
			string prior = t.ValueAsString;
			Update(delegate { t.UseDefault = true; _lines.Text = t.DefaultText; }, prior);
		}
	}
}
