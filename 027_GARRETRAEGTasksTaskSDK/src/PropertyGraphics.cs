using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Xml;
using GARRETRA.EG.Controls;

namespace GARRETRA.EG.Tasks.TaskSDK
{
	/// <summary>
	/// A colour, written in code as CXrrggbb; Color.Empty (the default colour) writes no code.
	/// </summary>
	public class PropertyColor : Property
	{
		private Color _value = Color.Empty;

		public PropertyColor(string name, TaskModel model) : base(name, model) {}
		public PropertyColor(string name, PropertyGroup group) : base(name, group) {}

		public Color Value
		{
			get { return _value; }
			set
			{
				if (_value.ToArgb() == value.ToArgb() && _value.IsEmpty == value.IsEmpty)
					return;
				Color prior = _value;
				_value = value;
				OnValueChanged(prior);
			}
		}

		/// <summary>True while the colour is left to the graph (Color.Empty): no code is written.</summary>
		public bool IsAutomatic
		{
			get { return _value.IsEmpty; }
		}

		/// <summary>The colour as the code names it: CXrrggbb.</summary>
		public static string ColorCode(Color color)
		{
			if (color.IsEmpty)
				return null;
			return string.Format("CX{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
		}

		public override string ValueAsString
		{
			get { return _value.IsEmpty ? string.Empty : ColorCode(_value); }
		}

		/// <summary>The colour a CXrrggbb code or a colour name names; empty text is Color.Empty.</summary>
		public static Color ParseColor(string value)
		{
			if (value == null || value.Length == 0)
				return Color.Empty;
			if (value.StartsWith("CX", StringComparison.OrdinalIgnoreCase) && value.Length == 8)
				return Color.FromArgb(int.Parse(value.Substring(2), NumberStyles.HexNumber) | unchecked((int)0xFF000000));
			return Color.FromName(value);
		}

		public override void SetValueFromString(string value)
		{
			Value = ParseColor(value);
		}

		protected override string ValueCode()
		{
			return ColorCode(_value);
		}
	}


	/// <summary>A label whose code can be reduced to its text.</summary>
	public interface RichLabel
	{
		/// <summary>True writes the label's text alone, without its graphical attributes.</summary>
		bool ReturnOnlyText { get; set; }
	}


	/// <summary>
	/// A label with its graphical attributes (font, height, colour), written in code as
	/// OPTION=(F='font' H=n C=colour 'text'); attributes left at their default are left out, and
	/// a label that is all default writes no code.
	/// </summary>
	public class PropertyRichLabel : Property, RichLabel
	{
		private string	_text = string.Empty;
		private string	_fontName = string.Empty;
		private int		_height = 0;
		private Color	_color = Color.Empty;
		private GARRETRALabelWithAttributesControl.ControlsWithDefaultValues _defaultValueFlags =
			GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.None;

		/// <summary>The forms a label's text comes in.</summary>
		public enum LabelTypes
		{
			Text = 0,
			RTF,
			LABEL_RTF = RTF
		}

		private TaskText _defaultText = new TaskText();
		private bool _returnOnlyText = false;

		public bool ReturnOnlyText
		{
			get { return _returnOnlyText; }
			set { _returnOnlyText = value; }
		}

		public PropertyRichLabel(string name, TaskModel model) : base(name, model) {}
		public PropertyRichLabel(string name, PropertyGroup group) : base(name, group) {}

		/// <summary>The text the graph shows while the label is left at its default (a column's label).</summary>
		public TaskText DefaultText
		{
			get { return _defaultText; }
		}

		/// <summary>The plain text of a rich text label: control words, groups and braces dropped.</summary>
		public static string RtfToText(string rtf)
		{
			if (rtf == null || !rtf.TrimStart().StartsWith("{\\rtf"))
				return rtf == null ? string.Empty : rtf;
			string text = System.Text.RegularExpressions.Regex.Replace(rtf, @"\{\\\*[^{}]*\}|\{\\(fonttbl|colortbl|stylesheet)[^{}]*(\{[^{}]*\}[^{}]*)*\}", string.Empty);
			text = System.Text.RegularExpressions.Regex.Replace(text, @"\\'([0-9a-fA-F]{2})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
			text = System.Text.RegularExpressions.Regex.Replace(text, @"\\(par|line)(?![a-zA-Z]) ?", "\n");
			text = System.Text.RegularExpressions.Regex.Replace(text, @"\\[a-zA-Z]+-?\d* ?", string.Empty);
			text = text.Replace("\\{", "\u0001").Replace("\\}", "\u0002").Replace("{", string.Empty).Replace("}", string.Empty);
			return text.Replace("\u0001", "{").Replace("\u0002", "}").Trim();
		}

		/// <summary>The parts of the label that its control lets the user leave at their default.</summary>
		public GARRETRALabelWithAttributesControl.ControlsWithDefaultValues DefaultValueFlags
		{
			get { return _defaultValueFlags; }
			set { _defaultValueFlags = value; }
		}

		public string Text
		{
			get { return _text; }
			set { SetPart(ref _text, value == null ? string.Empty : value); }
		}

		/// <summary>The font name; empty for the default font.</summary>
		public string FontName
		{
			get { return _fontName; }
			set { SetPart(ref _fontName, value == null ? string.Empty : value); }
		}

		/// <summary>The height in points; 0 for the default height.</summary>
		public int Height
		{
			get { return _height; }
			set
			{
				if (_height == value)
					return;
				int prior = _height;
				_height = value;
				OnValueChanged(prior);
			}
		}

		/// <summary>The colour; Color.Empty for the default colour.</summary>
		public Color Color
		{
			get { return _color; }
			set
			{
				if (_color == value)
					return;
				Color prior = _color;
				_color = value;
				OnValueChanged(prior);
			}
		}

		private void SetPart(ref string part, string value)
		{
			if (part == value)
				return;
			string prior = part;
			part = value;
			OnValueChanged(prior);
		}

		public override string ValueAsString
		{
			get { return _text; }
		}

		public override void SetValueFromString(string value)
		{
			Text = value;
		}

		protected override string ValueCode()
		{
			StringBuilder code = new StringBuilder();
			if (_returnOnlyText)
				return _text.Length > 0 ? "('" + _text.Replace("'", "''") + "')" : null;
			if (_fontName.Length > 0)
				code.Append("F='" + _fontName.Replace("'", "''") + "' ");
			if (_height > 0)
				code.Append("H=" + _height.ToString(CultureInfo.InvariantCulture) + "pt ");
			if (!_color.IsEmpty)
				code.Append("C=" + PropertyColor.ColorCode(_color) + " ");
			if (_text.Length > 0)
				code.Append("'" + _text.Replace("'", "''") + "'");
			if (code.Length == 0)
				return null;
			return "(" + code.ToString().TrimEnd() + ")";
		}

		public override void WriteXmlState(XmlTextWriter xml)
		{
			base.WriteXmlState(xml);
			xml.WriteAttributeString("Font", _fontName);
			xml.WriteAttributeString("Height", _height.ToString(CultureInfo.InvariantCulture));
			xml.WriteAttributeString("Color", PropertyColor.ColorCode(_color) == null ? string.Empty : PropertyColor.ColorCode(_color));
		}

		public override void ReadXmlState(XmlNode node)
		{
			base.ReadXmlState(node);
			XmlAttribute a = node.Attributes["Font"];
			if (a != null)
				FontName = a.Value;
			a = node.Attributes["Height"];
			if (a != null)
				Height = int.Parse(a.Value, CultureInfo.InvariantCulture);
			a = node.Attributes["Color"];
			if (a != null)
				Color = PropertyColor.ParseColor(a.Value);
		}
	}
}
