using System;
using System.Collections;
using System.IO;
using GARRETRA.EG.Utilities;

namespace GARRETRA.EG.Controls.StyleEditor
{
	/// <summary>
	/// Finds the styles there are: the style sheets (*.css) of the built-in styles folder and of
	/// the user's Styles folder in the application data folder. A style is named after its file.
	/// </summary>
	public class StyleFinder
	{
		public const string UserStylesFolderName = "Styles";

		private string m_builtInStylesPath;
		private ArrayList m_styles = new ArrayList();

		public StyleFinder()
		{
		}

		public string BuiltInStylesPath
		{
			get { return m_builtInStylesPath; }
			set { m_builtInStylesPath = value; }
		}

		public ArrayList AllStyles
		{
			get { return m_styles; }
		}

		public void BuildStyleList()
		{
			m_styles.Clear();
			AddStyles(m_builtInStylesPath, StyleCategory.BuiltIn);
			AddStyles(Path.Combine(EGEnvironment.ApplicationDataFolder, UserStylesFolderName), StyleCategory.User);
		}

		private void AddStyles(string folder, StyleCategory category)
		{
			if (folder == null || !Directory.Exists(folder))
				return;
			string[] files = Directory.GetFiles(folder, "*.css");
			Array.Sort(files, StringComparer.OrdinalIgnoreCase);
			foreach (string file in files)
				m_styles.Add(new FileAssociatedStyle(Path.GetFileNameWithoutExtension(file), category, file));
		}

		/// <summary>
		/// The style of that name, whatever its case. No such style throws ArgumentOutOfRangeException.
		/// </summary>
		public StyleInfo FindStyleByName(string name)
		{
			foreach (StyleInfo style in m_styles)
			{
				if (string.Compare(style.Name, name, true) == 0)
					return style;
			}
			throw new ArgumentOutOfRangeException("name", name, "No style has this name.");
		}

		/// <summary>
		/// The style kept in the file at that path; null when none is.
		/// </summary>
		public StyleInfo FindStyleByUrl(string url)
		{
			foreach (StyleInfo style in m_styles)
			{
				FileAssociatedStyle fileStyle = style as FileAssociatedStyle;
				if (fileStyle != null && url != null && url.Length > 0 && string.Compare(Path.GetFullPath(fileStyle.Path), Path.GetFullPath(url), true) == 0)
					return style;
			}
			return null;
		}
	}
}
