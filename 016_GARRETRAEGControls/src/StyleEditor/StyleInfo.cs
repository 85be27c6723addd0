using GARRETRA.EG.ProjectElements;

namespace GARRETRA.EG.Controls.StyleEditor
{
	/// <summary>
	/// Where a style comes from: shipped with the suite, or the user's own.
	/// </summary>
	public enum StyleCategory
	{
		BuiltIn,
		User
	}

	/// <summary>
	/// A style that results and documents are laid out in.
	/// </summary>
	public class StyleInfo : IDocumentStyle
	{
		private string m_name;
		private StyleCategory m_category;

		public StyleInfo(string name, StyleCategory category)
		{
			m_name = name;
			m_category = category;
		}

		public string Name
		{
			get { return m_name; }
		}

		public StyleCategory Category
		{
			get { return m_category; }
		}

		public override string ToString()
		{
			return m_name;
		}
	}

	/// <summary>
	/// A style kept in a style sheet file.
	/// </summary>
	public class FileAssociatedStyle : StyleInfo
	{
		private string m_path;

		public FileAssociatedStyle(string name, StyleCategory category, string path) : base(name, category)
		{
			m_path = path;
		}

		public string Path
		{
			get { return m_path; }
		}
	}
}
