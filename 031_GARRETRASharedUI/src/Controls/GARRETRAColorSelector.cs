using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace GARRETRA.SharedUI.Controls
{
	/// <summary>
	/// A drop-down list of colours with their names. A colour is named for the generated program
	/// by its palette name, or else as "CX" and its red, green and blue in hex (e.g. "CX0aff00").
	/// </summary>
	public class GARRETRAColorSelector : ComboBox
	{
		/// <summary>The palettes that colour names are looked up in.</summary>
		public enum PALETTETYPE
		{
			/// <summary>The named colours of the generated programs, and "CX" codes.</summary>
			SASPALETTE,
			/// <summary>"CX" codes only.</summary>
			FACTORYPALETTE,
			/// <summary>The colour names of styles (the system's colour names).</summary>
			STYLEPALETTE
		}

		/// <summary>The colour chosen, with its name.</summary>
		public class ColorSelectedEventArgs : EventArgs
		{
			private Color m_Color;
			private string m_Name;

			public ColorSelectedEventArgs(Color color, string name)
			{
				m_Color = color;
				m_Name = name;
			}

			public Color Color
			{
				get { return m_Color; }
			}

			public string Name
			{
				get { return m_Name; }
			}
		}

		public delegate void ColorChangeHandler(object sender, ColorSelectedEventArgs e);

		/// <summary>The colour that lets the program choose (no colour given).</summary>
		public static readonly Color Automatic = Color.Empty;

		/// <summary>The named colours, in the order the list shows them.</summary>
		private static readonly string[] s_Names = new string[] {
			"BLACK", "WHITE", "GRAY", "LIGHTGRAY", "DARKGRAY", "RED", "MAROON", "ORANGE", "BROWN",
			"YELLOW", "OLIVE", "GREEN", "LIME", "TEAL", "CYAN", "BLUE", "NAVY", "PURPLE", "MAGENTA", "PINK" };
		private static readonly int[] s_Rgb = new int[] {
			0x000000, 0xFFFFFF, 0x808080, 0xC0C0C0, 0x404040, 0xFF0000, 0x800000, 0xFFA500, 0xA52A2A,
			0xFFFF00, 0x808000, 0x008000, 0x00FF00, 0x008080, 0x00FFFF, 0x0000FF, 0x000080, 0x800080, 0xFF00FF, 0xFFC0CB };

		private Color m_TextColorPopup = SystemColors.WindowText;

		/// <summary>Raised when another colour is chosen.</summary>
		public event ColorChangeHandler ColorChanged;

		public GARRETRAColorSelector()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			DrawMode = DrawMode.OwnerDrawFixed;
			for (int i = 0; i < s_Names.Length; i++)
				Items.Add(new ColorItem(s_Names[i], Color.FromArgb(255, Color.FromArgb(s_Rgb[i]))));
		}

		/// <summary>The name of the colour for the generated program; empty for Automatic.</summary>
		public static string GetColorGARRETRAName(Color color)
		{
			if (color.IsEmpty || color.A == 0)
				return string.Empty;
			int rgb = color.ToArgb() & 0xFFFFFF;
			for (int i = 0; i < s_Rgb.Length; i++)
				if (s_Rgb[i] == rgb)
					return s_Names[i];
			return "CX" + rgb.ToString("x6");
		}

		/// <summary>The colour of a name in the given palette; a colour with A = 0 when it has none.</summary>
		public static Color GetGARRETRANameColor(PALETTETYPE palette, string name)
		{
			if (name == null)
				return Color.Empty;
			name = name.Trim();
			if (palette != PALETTETYPE.STYLEPALETTE && name.Length == 8 && name.StartsWith("CX", StringComparison.OrdinalIgnoreCase))
			{
				int rgb;
				if (int.TryParse(name.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out rgb))
					return Color.FromArgb(255, Color.FromArgb(rgb));
				return Color.Empty;
			}
			if (palette == PALETTETYPE.SASPALETTE)
			{
				for (int i = 0; i < s_Names.Length; i++)
					if (string.Compare(s_Names[i], name, true, CultureInfo.InvariantCulture) == 0)
						return Color.FromArgb(255, Color.FromArgb(s_Rgb[i]));
				return Color.Empty;
			}
			if (palette == PALETTETYPE.STYLEPALETTE)
			{
				Color known = Color.FromName(name);
				return known.IsKnownColor ? known : Color.Empty;
			}
			return Color.Empty;
		}

		/// <summary>The colour chosen, and its name.</summary>
		public Color GetCurColor(out string name)
		{
			ColorItem item = SelectedItem as ColorItem;
			if (item == null)
			{
				name = string.Empty;
				return Automatic;
			}
			name = item.Name;
			return item.Color;
		}

		/// <summary>Chooses the colour, adding it to the list when it is not there.</summary>
		public void SetCurColor(Color color)
		{
			SelectedIndex = IndexOfColor(color);
		}

		/// <summary>The colour chosen.</summary>
		[Browsable(true)]
		public Color SelectedColor
		{
			get
			{
				string name;
				return GetCurColor(out name);
			}
			set { SetCurColor(value); }
		}

		/// <summary>The colour of the names in the drop-down list.</summary>
		public Color TextColorPopup
		{
			get { return m_TextColorPopup; }
			set { m_TextColorPopup = value; }
		}

		private int IndexOfColor(Color color)
		{
			int rgb = color.ToArgb() & 0xFFFFFF;
			for (int i = 0; i < Items.Count; i++)
				if ((((ColorItem)Items[i]).Color.ToArgb() & 0xFFFFFF) == rgb)
					return i;
			return Items.Add(new ColorItem(GetColorGARRETRAName(color), color));
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			ColorItem item = SelectedItem as ColorItem;
			if (item != null && ColorChanged != null)
				ColorChanged(this, new ColorSelectedEventArgs(item.Color, item.Name));
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0)
			{
				ColorItem item = (ColorItem)Items[e.Index];
				Rectangle swatch = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, 20, e.Bounds.Height - 5);
				using (Brush brush = new SolidBrush(item.Color))
					e.Graphics.FillRectangle(brush, swatch);
				e.Graphics.DrawRectangle(SystemPens.WindowText, swatch);
				bool selected = (e.State & DrawItemState.Selected) != 0;
				Color text = selected ? SystemColors.HighlightText : ((e.State & DrawItemState.ComboBoxEdit) != 0 ? ForeColor : m_TextColorPopup);
				if (!selected && text == BackColor)
					text = SystemColors.WindowText;
				TextRenderer.DrawText(e.Graphics, item.Name, Font, new Point(swatch.Right + 4, e.Bounds.Top + 1), text);
			}
			e.DrawFocusRectangle();
		}

		/// <summary>An entry of the list.</summary>
		private class ColorItem
		{
			public readonly string Name;
			public readonly Color Color;

			public ColorItem(string name, Color color)
			{
				Name = name;
				Color = color;
			}

			public override string ToString()
			{
				return Name;
			}
		}
	}
}
