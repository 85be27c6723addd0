using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRETRA.EG.Controls
{
	/// <summary>
	/// Edits a label's text together with its graphical attributes (font, size, colour,
	/// background). The flags say which attributes may take, or currently take, default values.
	/// </summary>
	public class GARRETRALabelWithAttributesControl : UserControl
	{
		/// <summary>The parts of a label that can be left at their default value.</summary>
		[Flags]
		public enum ControlsWithDefaultValues
		{
			None = 0,
			Text = 1,
			Font = 2,
			FontSize = 4,
			Color = 8,
			Background = 16,
			AllGraphicalAttributes = Font | FontSize | Color | Background,
			All = Text | AllGraphicalAttributes,
			ALL = All
		}

		/// <summary>How the text and its attribute controls are laid out.</summary>
		public enum LayoutEnum
		{
			Single,
			Multiple
		}

		private TextBox m_Text;
		private Button m_FontButton;
		private ControlsWithDefaultValues m_AllowDefaultValuesOnControls = ControlsWithDefaultValues.All;
		private ControlsWithDefaultValues m_DefaultValuesFlags = ControlsWithDefaultValues.All;
		private LayoutEnum m_Layouts = LayoutEnum.Single;
		private Font m_LabelFont;
		private Color m_LabelColor = Color.Empty;

		public event EventHandler LabelChanged;

		public GARRETRALabelWithAttributesControl()
		{
			m_Text = new TextBox();
			m_FontButton = new Button();
			m_Text.Location = new Point(0, 0);
			m_Text.Size = new Size(200, 20);
			m_Text.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			m_Text.TextChanged += delegate(object sender, EventArgs e)
			{
				m_DefaultValuesFlags &= ~ControlsWithDefaultValues.Text;
				OnLabelChanged(EventArgs.Empty);
			};
			m_FontButton.Text = "...";
			m_FontButton.Location = new Point(204, 0);
			m_FontButton.Size = new Size(24, 20);
			m_FontButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			m_FontButton.Click += new EventHandler(FontButton_Click);
			Controls.Add(m_Text);
			Controls.Add(m_FontButton);
			Size = new Size(230, 22);
		}

		/// <summary>The label text.</summary>
		public string LabelText
		{
			get { return m_Text.Text; }
			set { m_Text.Text = value; }
		}

		/// <summary>The label font; null while the font is left at its default.</summary>
		public Font LabelFont
		{
			get { return m_LabelFont; }
			set { m_LabelFont = value; }
		}

		/// <summary>The label colour; Color.Empty while it is left at its default.</summary>
		public Color LabelColor
		{
			get { return m_LabelColor; }
			set { m_LabelColor = value; }
		}

		/// <summary>The attributes that may be left at their default value.</summary>
		public ControlsWithDefaultValues AllowDefaultValuesOnControls
		{
			get { return m_AllowDefaultValuesOnControls; }
			set { m_AllowDefaultValuesOnControls = value; }
		}

		/// <summary>The attributes that currently take their default value.</summary>
		public ControlsWithDefaultValues DefaultValuesFlags
		{
			get { return m_DefaultValuesFlags & m_AllowDefaultValuesOnControls; }
			set { m_DefaultValuesFlags = value; }
		}

		public LayoutEnum Layouts
		{
			get { return m_Layouts; }
			set { m_Layouts = value; }
		}

		protected virtual void OnLabelChanged(EventArgs e)
		{
			if (LabelChanged != null)
				LabelChanged(this, e);
		}

		private void FontButton_Click(object sender, EventArgs e)
		{
			using (FontDialog dlg = new FontDialog())
			{
				dlg.ShowColor = true;
				if (m_LabelFont != null)
					dlg.Font = m_LabelFont;
				if (!m_LabelColor.IsEmpty)
					dlg.Color = m_LabelColor;
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					m_LabelFont = dlg.Font;
					m_LabelColor = dlg.Color;
					m_DefaultValuesFlags &= ~(ControlsWithDefaultValues.Font | ControlsWithDefaultValues.FontSize | ControlsWithDefaultValues.Color);
					OnLabelChanged(EventArgs.Empty);
				}
			}
		}
	}
}
