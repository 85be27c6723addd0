using System;
using System.IO;
using System.Windows.Forms;

namespace GARRETRA.Shared
{
	/// <summary>
	/// Context help of the suite. A host configures the help file once (ConfigureOnlineHelp);
	/// forms and pages then ask for their topic by their type or by a numeric topic id.
	/// The aliases file maps a type name to its help page, one "name=page" line each.
	/// </summary>
	public static class OnlineHelp
	{
		private static string m_helpFileName = String.Empty;
		private static string m_helpFolder = String.Empty;
		private static string m_aliasesFileName = String.Empty;

		public static void ConfigureOnlineHelp(string helpFileName, string helpFolder, string aliasesFileName)
		{
			m_helpFileName = (helpFileName == null) ? String.Empty : helpFileName;
			m_helpFolder = (helpFolder == null) ? String.Empty : helpFolder;
			m_aliasesFileName = (aliasesFileName == null) ? String.Empty : aliasesFileName;
		}

		public static void ShowTopic(Control owner, Type type)
		{
			string aliases = Path.Combine(m_helpFolder, m_aliasesFileName);
			if (type == null || m_aliasesFileName.Length == 0 || !File.Exists(aliases))
				return;

			foreach (string line in File.ReadAllLines(aliases))
			{
				string[] alias = line.Split('=');
				if (alias.Length == 2 && alias[0].Trim() == type.Name)
				{
					ShowHelp(owner, HelpNavigator.Topic, alias[1].Trim());
					return;
				}
			}
		}

		public static void ShowTopic(Control owner, int topicId)
		{
			ShowHelp(owner, HelpNavigator.TopicId, topicId);
		}

		private static void ShowHelp(Control owner, HelpNavigator navigator, object topic)
		{
			string helpFile = Path.Combine(m_helpFolder, m_helpFileName);
			if (m_helpFileName.Length > 0 && File.Exists(helpFile))
				Help.ShowHelp(owner, helpFile, navigator, topic);
		}
	}
}
