using System;
using System.Globalization;
using System.Text;

namespace GARRETRA.Shared
{
	/// <summary>
	/// Helpers for the names, literals and code of the suite's programming language: a name is a
	/// letter or underscore followed by letters, digits and underscores; any other name is written
	/// as a name literal, the name in quotes followed by n ('my var'n).
	/// </summary>
	public sealed class UtilityFunctions
	{
		private UtilityFunctions()
		{
		}

		/// <summary>Whether the text is a plain name of at most maxLength characters.</summary>
		public static bool IsValidGARRETRAName(string name, int maxLength)
		{
			if (name == null || name.Length == 0 || name.Length > maxLength)
				return false;
			if (!IsNameStart(name[0]))
				return false;
			for (int i = 1; i < name.Length; i++)
				if (!IsNamePart(name[i]))
					return false;
			return true;
		}

		/// <summary>The name as the program must write it: 'name'n unless it is a plain name.</summary>
		public static string GARRETRAValidLiteral(string name)
		{
			return GARRETRAValidLiteral(name, false, true);
		}

		/// <summary>
		/// The name as the program must write it: itself when it is a plain name, else quoted (in
		/// double quotes when useDoubleQuotes, else single), with the quote doubled inside and n
		/// appended when nameLiteral.
		/// </summary>
		public static string GARRETRAValidLiteral(string name, bool useDoubleQuotes, bool nameLiteral)
		{
			if (name == null)
				name = string.Empty;
			if (IsValidGARRETRAName(name, 32))
				return name;
			char quote = useDoubleQuotes ? '"' : '\'';
			string literal = quote + name.Replace(quote.ToString(), new string(quote, 2)) + quote;
			return nameLiteral ? literal + "n" : literal;
		}

		/// <summary>The text without its ampersands.</summary>
		public static string StripAmpersands(string text)
		{
			return text == null ? string.Empty : text.Replace("&", string.Empty);
		}

		/// <summary>
		/// The variable name that the text starts with, as written (a plain name or a name literal
		/// 'x'n), with nextPos just after it; empty when the text starts with none.
		/// </summary>
		public static string GetGARRETRAVariable(string text, out int nextPos)
		{
			nextPos = 0;
			if (text == null || text.Length == 0)
				return string.Empty;
			int end = ScanVariable(text, 0);
			if (end <= 0)
				return string.Empty;
			nextPos = end;
			return text.Substring(0, end);
		}

		/// <summary>
		/// Takes the first variable name off the text (after any blanks) and returns it, a name
		/// literal without its quotes; empty when the text holds none.
		/// </summary>
		public static string GetGARRETRAVariable(ref string text)
		{
			if (text == null)
				return string.Empty;
			string rest = text.TrimStart(null);
			int end = ScanVariable(rest, 0);
			if (end <= 0)
				return string.Empty;
			string token = rest.Substring(0, end);
			text = rest.Substring(end);
			if (token[0] == '\'' || token[0] == '"')
			{
				char quote = token[0];
				token = token.Substring(1, token.Length - 3).Replace(new string(quote, 2), quote.ToString());
			}
			return token;
		}

		/// <summary>Takes the number that the text starts with (after any blanks) off the text.</summary>
		public static bool GetGARRETRANumber(ref string text, out double value)
		{
			value = 0;
			if (text == null)
				return false;
			string rest = text.TrimStart(null);
			int i = 0;
			if (i < rest.Length && (rest[i] == '+' || rest[i] == '-'))
				i++;
			int digits = 0;
			while (i < rest.Length && char.IsDigit(rest[i])) { i++; digits++; }
			if (i < rest.Length && rest[i] == '.')
			{
				i++;
				while (i < rest.Length && char.IsDigit(rest[i])) { i++; digits++; }
			}
			if (digits == 0)
				return false;
			if (i < rest.Length && (rest[i] == 'e' || rest[i] == 'E'))
			{
				int j = i + 1;
				if (j < rest.Length && (rest[j] == '+' || rest[j] == '-'))
					j++;
				if (j < rest.Length && char.IsDigit(rest[j]))
				{
					while (j < rest.Length && char.IsDigit(rest[j]))
						j++;
					i = j;
				}
			}
			if (!double.TryParse(rest.Substring(0, i), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
				return false;
			text = rest.Substring(i);
			return true;
		}

		/// <summary>
		/// The server's own messages (the ERROR: and WARNING: lines) of an error text, or the text
		/// itself when it holds none.
		/// </summary>
		public static string ExtractGARRETRAMessage(string message)
		{
			if (message == null)
				return string.Empty;
			StringBuilder sb = new StringBuilder();
			foreach (string line in message.Replace("\r\n", "\n").Split('\n'))
			{
				string trimmed = line.Trim();
				if (trimmed.StartsWith("ERROR", StringComparison.OrdinalIgnoreCase) || trimmed.StartsWith("WARNING", StringComparison.OrdinalIgnoreCase))
				{
					if (sb.Length > 0)
						sb.Append("\r\n");
					sb.Append(trimmed);
				}
			}
			return sb.Length > 0 ? sb.ToString() : message.Trim();
		}

		/// <summary>
		/// The code with every line longer than maxLineLength broken into lines of at most that
		/// length, at a blank where there is one.
		/// </summary>
		public static string CleanupGarretraCode(string code, int maxLineLength)
		{
			if (code == null || maxLineLength <= 0)
				return code;
			StringBuilder sb = new StringBuilder();
			string[] lines = code.Replace("\r\n", "\n").Split('\n');
			for (int l = 0; l < lines.Length; l++)
			{
				string line = lines[l];
				while (line.Length > maxLineLength)
				{
					int cut = line.LastIndexOf(' ', maxLineLength - 1, maxLineLength);
					if (cut <= 0)
						cut = maxLineLength;
					sb.Append(line.Substring(0, cut).TrimEnd(null)).Append("\r\n");
					line = line.Substring(cut).TrimStart(' ');
				}
				sb.Append(line);
				if (l < lines.Length - 1)
					sb.Append("\r\n");
			}
			return sb.ToString();
		}

		/// <summary>The end of the variable name (plain or 'x'n) at start, or -1.</summary>
		private static int ScanVariable(string text, int start)
		{
			if (start >= text.Length)
				return -1;
			char c = text[start];
			if (c == '\'' || c == '"')
			{
				int i = start + 1;
				while (i < text.Length)
				{
					if (text[i] == c)
					{
						if (i + 1 < text.Length && text[i + 1] == c)
						{
							i += 2;
							continue;
						}
						break;
					}
					i++;
				}
				if (i >= text.Length || i + 1 >= text.Length || (text[i + 1] != 'n' && text[i + 1] != 'N'))
					return -1;
				if (i + 2 < text.Length && IsNamePart(text[i + 2]))
					return -1;
				return i + 2;
			}
			if (!IsNameStart(c))
				return -1;
			int end = start + 1;
			while (end < text.Length && IsNamePart(text[end]))
				end++;
			return end;
		}

		private static bool IsNameStart(char c)
		{
			return c == '_' || (c < 128 && char.IsLetter(c));
		}

		private static bool IsNamePart(char c)
		{
			return c == '_' || (c < 128 && char.IsLetterOrDigit(c));
		}
	}
}
