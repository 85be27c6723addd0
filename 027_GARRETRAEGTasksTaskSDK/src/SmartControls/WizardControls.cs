using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.EG.Tasks.TaskSDK.SmartControls
{
	/// <summary>A push button that follows the condition of the state object it is bound to.</summary>
	public class GARRETRAButton : SmartUserControl
	{
		private Button _button = new Button();

		public GARRETRAButton()
		{
			UsePropertyText = false;
			_button.Dock = DockStyle.Fill;
			_button.Click += new EventHandler(Button_Click);
			Controls.Add(_button);
			Size = new Size(100, 24);
		}

		[Browsable(true)]
		public override string Text
		{
			get { return _button.Text; }
			set { _button.Text = value; }
		}

		public Image Image
		{
			get { return _button.Image; }
			set { _button.Image = value; }
		}

		private void Button_Click(object sender, EventArgs e)
		{
			OnClick(e);
		}
	}


	/// <summary>
	/// The lines of one title section: the task's default text, or the user's own lines; Reset
	/// goes back to the default.
	/// </summary>
	public class GARRETRATitleEditor : SmartUserControl
	{
		private Label	_label = new Label();
		private TextBox	_lines = new TextBox();
		private Button	_reset = new Button();
		private bool	_showing = false;

		public GARRETRATitleEditor()
		{
			_label.SetBounds(0, 0, 300, 18);
			_label.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			_lines.Multiline = true;
			_lines.ScrollBars = ScrollBars.Vertical;
			_lines.SetBounds(0, 20, 300, 50);
			_lines.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
			_lines.TextChanged += new EventHandler(Lines_TextChanged);
			_reset.Text = TaskModel.TranslateSDK.GetString("TitleEditor.Reset");
			_reset.SetBounds(200, 74, 100, 24);
			_reset.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
			_reset.Click += new EventHandler(Reset_Click);
			// The size comes first: the anchored controls keep their distances to these edges.
			Size = new Size(300, 100);
			Controls.AddRange(new Control[] { _label, _lines, _reset });
		}

		public string ResetButtonText
		{
			get { return _reset.Text; }
			set { if (value != null && value.Length > 0) _reset.Text = value; }
		}

		protected override void ShowProperty()
		{
			TitleSection t = Property as TitleSection;
			if (t == null)
				return;
			_showing = true;
			_lines.Text = t.UseDefault ? t.DefaultText : t.UserLines;
			_showing = false;
		}

		protected override void ShowText(string text)
		{
			_label.Text = text;
		}

		/// <summary>Lines typed by the user replace the default text.</summary>
		private void Lines_TextChanged(object sender, EventArgs e)
		{
			TitleSection t = Property as TitleSection;
			if (t != null && !_showing)
				Update(delegate { t.UseDefault = false; t.UserLines = _lines.Text; }, null);
		}

		private void Reset_Click(object sender, EventArgs e)
		{
			TitleSection t = Property as TitleSection;
			if (t == null)
				return;
			Update(delegate { t.UseDefault = true; }, null);
			ShowProperty();
		}
	}


	/// <summary>The output table selector of the wizard pages.</summary>
	public class GARRETRADatasetSelectorWithDetails : GARRETRADatasetSelector
	{
	}
}
