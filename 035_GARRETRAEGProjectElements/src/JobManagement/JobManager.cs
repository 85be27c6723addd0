using System;
using System.Text;
using GARRETRA.EG.ProjectElements;
using GARRETRA.EG.SDS;
using GARRETRA.EG.SDS.Model;

namespace GARRETRA.EG.JobManagement
{
	/// <summary>
	/// Runs code in the workspace of a server of the server definitions and gives back the log of
	/// the run: the lines that were submitted, numbered, followed by the lines the server logged.
	/// </summary>
	public class JobManager
	{
		public JobManager()
		{
		}

		public static string Run(string server, string jobName, string code)
		{
			Server svr = RepositoryHelper.Broker.Root.Servers[server] as Server;
			if (svr == null)
				throw new ElementException(string.Format("No server is named {0}.", server));
			GARRETRA.LanguageService language = ((GARRETRA.Workspace)svr.GARRETRAWorkspace()).LanguageService;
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
