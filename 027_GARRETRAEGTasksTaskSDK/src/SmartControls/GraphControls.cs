using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.EG.Tasks.TaskSDK.SmartControls
{
	/// <summary>A colour button for a PropertyColor: it shows the colour and opens a colour dialog.</summary>
	public class GARRETRAColorPicker : SmartUserControl
	{
		private Button _button = new Button();
		private string _automaticLabel = string.Empty;

		private bool _showColorName = false;

		/// <summary>True writes the colour's name on the button.</summary>
		public bool ShowColorName
		{
			get { return _showColorName; }
			set { _showColorName = value; ShowProperty(); }
		}

		/// <summary>The text shown while the colour is left automatic (Color.Empty).</summary>
		public string AutomaticLabel
		{
			get { return _automaticLabel; }
			set { _automaticLabel = value == null ? string.Empty : value; }
		}

		public GARRETRAColorPicker()
		{
			_button.Dock = DockStyle.Fill;
			_button.FlatStyle = FlatStyle.Flat;
			_button.Click += new EventHandler(Button_Click);
			Controls.Add(_button);
			Size = new Size(60, 22);
		}

		protected override void ShowProperty()
		{
			PropertyColor color = Property as PropertyColor;
			if (color != null)
			{
				_button.BackColor = color.Value.IsEmpty ? SystemColors.Control : color.Value;
				_button.Text = color.Value.IsEmpty ? _automaticLabel : (_showColorName ? (color.Value.IsNamedColor ? color.Value.Name : PropertyColor.ColorCode(color.Value)) : string.Empty);
			}
		}

		private void Button_Click(object sender, EventArgs e)
		{
			PropertyColor color = Property as PropertyColor;
			if (color == null)
				return;
			using (ColorDialog dlg = new ColorDialog())
			{
				if (!color.Value.IsEmpty)
					dlg.Color = color.Value;
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;
				Color prior = color.Value;
				Update(delegate { color.Value = dlg.Color; }, prior);
				ShowProperty();
			}
		}
	}


	/// <summary>
	/// The text and graphical attributes of a PropertyRichLabel, edited in a label-with-attributes
	/// control.
	/// </summary>
	public class GARRETRARichLabel : SmartUserControl
	{
		private GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl _label = new GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl();
		private bool _hideRichTextBox = false;
		private bool _fontEffectsVisible = true;

		public GARRETRARichLabel()
		{
			_label.Dock = DockStyle.Fill;
			_label.LabelChanged += new EventHandler(Label_LabelChanged);
			Controls.Add(_label);
			Size = new Size(230, 22);
		}

		public GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.ControlsWithDefaultValues AllowDefaultValuesOnControls
		{
			get { return _label.AllowDefaultValuesOnControls; }
			set { _label.AllowDefaultValuesOnControls = value; }
		}

		public GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.ControlsWithDefaultValues DefaultValuesFlags
		{
			get { return _label.DefaultValuesFlags; }
			set { _label.DefaultValuesFlags = value; }
		}

		public GARRETRA.EG.Controls.GARRETRALabelWithAttributesControl.LayoutEnum Layouts
		{
			get { return _label.Layouts; }
			set { _label.Layouts = value; }
		}

		/// <summary>True edits the attributes only, without the text.</summary>
		public bool HideRichTextBox
		{
			get { return _hideRichTextBox; }
			set { _hideRichTextBox = value; }
		}

		public bool FontEffectsVisible
		{
			get { return _fontEffectsVisible; }
			set { _fontEffectsVisible = value; }
		}

		protected override void ShowProperty()
		{
			PropertyRichLabel p = Property as PropertyRichLabel;
			if (p == null)
				return;
			_label.AllowDefaultValuesOnControls = p.DefaultValueFlags;
			_label.LabelText = p.Text;
			_label.LabelColor = p.Color;
			_label.LabelFont = p.FontName.Length > 0 ? new Font(p.FontName, p.Height > 0 ? p.Height : Font.Size) : null;
		}

		private void Label_LabelChanged(object sender, EventArgs e)
		{
			PropertyRichLabel p = Property as PropertyRichLabel;
			if (p == null)
				return;
			string prior = p.Text;
			Update(delegate
			{
				p.Text = _label.LabelText;
				p.Color = _label.LabelColor;
				if (_label.LabelFont != null)
				{
					p.FontName = _label.LabelFont.Name;
					p.Height = (int)Math.Round(_label.LabelFont.SizeInPoints);
				}
			}, prior);
		}
	}


	/// <summary>
	/// A sample picture that follows the state: of the pictures added, it shows the first whose
	/// state object's condition holds.
	/// </summary>
	public class GARRETRAPictureBox : UserControl
	{
		private PictureBox	_picture = new PictureBox();
		private ArrayList	_images = new ArrayList();
		private ArrayList	_objects = new ArrayList();
		private TaskModel	_model;

		public GARRETRAPictureBox()
		{
			_picture.Dock = DockStyle.Fill;
			_picture.SizeMode = PictureBoxSizeMode.CenterImage;
			Controls.Add(_picture);
			Size = new Size(100, 80);
		}

		/// <summary>Adds a picture shown while the state object's condition holds.</summary>
		public void AddPicture(Image image, TaskStateObject stateObject)
		{
			_images.Add(image);
			_objects.Add(stateObject);
			if (_model == null && stateObject != null && stateObject.Model != null)
			{
				_model = stateObject.Model;
				_model.StateChanged += new StateChangedEventHandler(Model_StateChanged);
			}
			ShowPicture();
		}

		private void Model_StateChanged(object sender, StateChangedEventArgs e)
		{
			ShowPicture();
		}

		private void ShowPicture()
		{
			for (int i = 0; i < _objects.Count; i++)
			{
				TaskStateObject o = (TaskStateObject)_objects[i];
				if (o != null && o.Enabled)
				{
					_picture.Image = (Image)_images[i];
					return;
				}
			}
			_picture.Image = null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _model != null)
				_model.StateChanged -= new StateChangedEventHandler(Model_StateChanged);
			base.Dispose(disposing);
		}
	}
}
