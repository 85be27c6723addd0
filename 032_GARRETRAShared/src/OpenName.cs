using System;
using System.IO;

namespace GARRETRA.Shared
{
	/// <summary>The name of something to open or save: a project, a result, a data set.</summary>
	public abstract class OpenName
	{
		/// <summary>The name as shown to the user.</summary>
		public abstract string DisplayName { get; }

		/// <summary>The path of the local file the name stands for; null when it is not one.</summary>
		public virtual string FilePath
		{
			get { return null; }
		}

		public override string ToString()
		{
			return DisplayName;
		}
	}

	/// <summary>A file on this machine.</summary>
	public class LocalFileOpenName : OpenName
	{
		private string m_Path;

		public LocalFileOpenName(string path)
		{
			m_Path = path;
		}

		/// <summary>The file's full path.</summary>
		public string Path
		{
			get { return m_Path; }
		}

		public override string DisplayName
		{
			get { return m_Path; }
		}

		public override string FilePath
		{
			get { return m_Path; }
		}
	}
}
