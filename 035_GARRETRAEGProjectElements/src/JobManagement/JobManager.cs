using System;
using System.Text;

namespace GARRETRA.EG.JobManagement
{
	/// <summary>
	/// Runs code in a server's workspace and gives back the log of the run: the lines that were
	/// submitted, numbered, followed by the lines the server logged.
	/// </summary>
	public class JobManager
	{
		public JobManager()
		{
		}

		public static string Run(string server, string jobName, string code)
		{
			GARRETRA.LanguageService language = new GARRETRA.Workspace(server).LanguageService;
			language.Submit(code);

			Array carriageControls = null;
			Array lineTypes = null;
			Array lines = null;
			language.FlushLogLines(int.MaxValue, ref carriageControls, ref lineTypes, ref lines);

			StringBuilder log = new StringBuilder();
			log.AppendFormat("NOTE: {0} submitted to server {1}.", jobName, server).AppendLine();
			string[] codeLines = code.Replace("\r\n", "\n").Split('\n');
			for (int i = 0; i < codeLines.Length; i++)
				log.AppendFormat("{0,-6}{1}", i + 1, codeLines[i]).AppendLine();
			foreach (string line in lines)
				log.AppendLine(line);
			return log.ToString();
		}
	}
}
