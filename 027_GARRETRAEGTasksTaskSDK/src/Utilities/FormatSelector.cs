/*
 * A dialog for picking a format or informat name, a width and decimals. The caller sets
 * IsInformat, FormatGroup and FormatString before showing it. OnLoad fills the list from the fixed
 * name tables that match those settings and splits FormatString into the three controls. When the
 * dialog closes with OK, OnClosing joins the three values back into FormatString; any other result
 * leaves FormatString as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARRETRA.EG.Controls;

namespace GARRETRA.EG.Tasks.TaskSDK.Utilities
{
	/// <summary>
	/// Lets the user pick a format (or an informat) of the kinds its FormatGroup allows, with a
	/// width and decimals; FormatString holds the result, as "NAMEw.d".
	/// </summary>
	public class FormatSelector : Form
	{
		/// <summary>
		/// These are the names offered for each kind. The informat tables leave out some format
		/// names, such as $QUOTE, DOLLAR, PERCENT and Z.
		/// </summary>
		private static readonly string[] CharacterFormats = { "$CHAR", "$UPCASE", "$QUOTE", "$HEX" };
		private static readonly string[] NumericFormats = { "BEST", "COMMA", "DOLLAR", "PERCENT", "F", "Z", "DATE", "MMDDYY", "DATETIME" };
		private static readonly string[] CharacterInformats = { "$CHAR", "$UPCASE", "$HEX" };
		private static readonly string[] NumericInformats = { "BEST", "COMMA", "F", "DATE", "MMDDYY", "DATETIME" };

		private ListBox			_names = new ListBox();
		private NumericUpDown	_width = new NumericUpDown();
		private NumericUpDown	_decimals = new NumericUpDown();
		private Button			_ok = new Button();
		private Button			_cancel = new Button();
		private bool			_isInformat = false;
		private FormatGroup		_group = FormatGroup.All;
		private string			_formatString = string.Empty;
		private GARRETRA.Shared.IWorkspace _workspace;

		public FormatSelector()
		{
			Text = IsInformat ? "Informats" : "Formats";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = MaximizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(300, 260);
			_names.SetBounds(10, 10, 180, 240);
			Label width = new Label();
			width.Text = "Width:";
			width.SetBounds(200, 10, 90, 16);
			_width.SetBounds(200, 28, 90, 20);
			// These limits match the clamps in OnLoad, so a parsed value never goes past Maximum,
			// which NumericUpDown would reject.
			_width.Maximum = 32767;
			Label decimals = new Label();
			decimals.Text = "Decimals:";
			decimals.SetBounds(200, 56, 90, 16);
			_decimals.SetBounds(200, 74, 90, 20);
			_decimals.Maximum = 31;
			_ok.Text = "OK";
			_ok.SetBounds(200, 190, 90, 24);
			_ok.DialogResult = DialogResult.OK;
			_cancel.Text = "Cancel";
			_cancel.SetBounds(200, 224, 90, 24);
			_cancel.DialogResult = DialogResult.Cancel;
			AcceptButton = _ok;
			CancelButton = _cancel;
			Controls.AddRange(new Control[] { _names, width, _width, decimals, _decimals, _ok, _cancel });
		}

		public bool IsInformat
		{
			get { return _isInformat; }
			set { _isInformat = value; }
		}

		public FormatGroup FormatGroup
		{
			get { return _group; }
			set { _group = value; }
		}

		/// <summary>The session whose user formats could be offered; the built-in ones need none.</summary>
		public GARRETRA.Shared.IWorkspace Workspace
		{
			get { return _workspace; }
			set { _workspace = value; }
		}

		public string FormatString
		{
			get { return _formatString; }
			// Null is stored as empty, so OnLoad always has a string to split.
			set { _formatString = value == null ? string.Empty : value; }
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// IsInformat may be set after the constructor has run, so the title is chosen again
			// here.
			Text = _isInformat ? "Informats" : "Formats";
			_names.Items.Clear();
			// Character names come first. NumericOnly leaves them out, CharacterOnly leaves out
			// the numeric ones, and any other group gets both.
			if (_group != FormatGroup.NumericOnly)
				_names.Items.AddRange(_isInformat ? CharacterInformats : CharacterFormats);
			if (_group != FormatGroup.CharacterOnly)
				_names.Items.AddRange(_isInformat ? NumericInformats : NumericFormats);
			// The current format is split into its name, width and decimals: "COMMA10.2".
			string name = _formatString.TrimEnd();
			int dot = name.LastIndexOf('.');
			string digits = string.Empty;
			if (dot >= 0)
			{
				// The digits after the last dot are the decimals, or 0 when the dot ends the
				// string, so "$CHAR8." gives 0.
				_decimals.Value = dot + 1 < name.Length ? Math.Min(31, int.Parse(name.Substring(dot + 1))) : 0;
				name = name.Substring(0, dot);
			}
			// The trailing digits of what remains are the width, so "COMMA10" gives width 10 and
			// name COMMA.
			while (name.Length > 0 && char.IsDigit(name[name.Length - 1]))
			{
				digits = name[name.Length - 1] + digits;
				name = name.Substring(0, name.Length - 1);
			}
			_width.Value = digits.Length > 0 ? Math.Min(32767, int.Parse(digits)) : 0;
			// Upper-casing lets a lower-case name such as "comma" match the list's entries.
			_names.SelectedItem = name.ToUpperInvariant();
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing(e);
			if (DialogResult != DialogResult.OK)
				return;
			// With nothing selected, OK clears the format.
			if (_names.SelectedItem == null)
			{
				_formatString = string.Empty;
				return;
			}
			// A zero width or zero decimals is left out, but the dot is kept: COMMA, 10, 2 gives
			// "COMMA10.2", and COMMA, 0, 0 gives "COMMA.".
			_formatString = (string)_names.SelectedItem
				+ (_width.Value > 0 ? ((int)_width.Value).ToString() : string.Empty) + "."
				+ (_decimals.Value > 0 ? ((int)_decimals.Value).ToString() : string.Empty);
		}
	}
}
