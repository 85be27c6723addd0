using System;
using System.Text.RegularExpressions;

namespace GARRETRA.BI.StoredProcess.SupportClasses
{
	/// <summary>
	/// A named data stream passed to or from a stored process.
	/// </summary>
	public class Stream
	{
		internal string m_name = "";
		internal string m_desc = "";
		internal bool m_multiPass = false;

		public Stream() { }

		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public string Description
		{
			get { return m_desc; }
			set { m_desc = value; }
		}

		/// <summary>Whether the stream may be read more than once.</summary>
		public bool MultiPass
		{
			get { return m_multiPass; }
			set { m_multiPass = value; }
		}
	}

	/// <summary>
	/// The naming rules for variables and parameters.
	/// </summary>
	public class NamingUtilities
	{
		static Regex m_varName = new Regex("^[A-Za-z_][A-Za-z_0-9]*$");

		/// <summary>
		/// A letter or underscore, then letters, underscores or digits, at most 32 characters.
		/// </summary>
		public static bool IsValidGARRETRAVariableName(string name)
		{
			return name != null && name.Length <= 32 && m_varName.IsMatch(name);
		}

		/// <summary>A label must hold some text.</summary>
		public static bool IsValidParameterName(string name)
		{
			return name != null && name.Trim().Length > 0;
		}
	}
}
