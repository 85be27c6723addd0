using System;
using System.Collections;
using System.Text;
using GARRETRA.EG.ProjectElements;

namespace GARRETRA.EG.JobManagement
{
	/// <summary>
	/// Runs elements on their servers and puts what comes back (the log of the run and the code
	/// that ran) into the project. A run raises the element's JobStateChanged with Running, then
	/// Stopped once the project holds its log.
	/// </summary>
	public sealed class Submitter
	{
		private Submitter()
		{
		}

		public static void Submit(SubmitableElement element, ProjectCollection project, bool asynchronous)
		{
			element.RaiseJobStateChanged(SubmitJobState.Running);
			try
			{
				element.SetupJobRecipe(project);
				string server = ServerOf(element.Server);
				string code = element.SubmitString;
				((Code)project.GetElement(element.CodeID)).Text = code;
				((Log)project.GetElement(element.LogID)).Text = JobManager.Run(server, element.Label, code);
			}
			finally
			{
				element.RaiseJobStateChanged(SubmitJobState.Stopped);
			}
		}

		public static void Submit(StoredProcess storedProcess, ProjectCollection project, bool asynchronous)
		{
			storedProcess.RaiseJobStateChanged(SubmitJobState.Running);
			try
			{
				Log log = new Log(storedProcess.Label, storedProcess.ContainerID);
				log.AddParent(storedProcess);
				project.AddElement(log);
				log.Text = JobManager.Run(ServerOf(storedProcess.Server), storedProcess.Label, storedProcess.SourceCode);
			}
			finally
			{
				storedProcess.RaiseJobStateChanged(SubmitJobState.Stopped);
			}
		}

		/// <summary>
		/// Runs the steps of a process list in order; a step that fails stops the list.
		/// </summary>
		public static void Submit(ArrayList processList, ProjectCollection project, bool asynchronous)
		{
			foreach (ProcessObject po in processList)
			{
				StoredProcess sp = po.Element as StoredProcess;
				if (sp != null)
					Submit(sp, project, asynchronous);
				else
					Submit((SubmitableElement)po.Element, project, asynchronous);
			}
		}

		private static string ServerOf(string server)
		{
			if ((server == null || server.Length == 0) && ProjectCollection.AppOptions != null)
				server = ProjectCollection.AppOptions.DefaultServer;
			return server;
		}
	}
}
