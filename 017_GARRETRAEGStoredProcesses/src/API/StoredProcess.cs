using System;

using GARRETRA.BI.StoredProcess.Metadata;
using GARRETRA.EG.StoredProcessIntrNetCommon;

namespace GARRETRA.EG.StoredProcesses.API
{
	/// <summary>
	/// A stored process as the manager authors it: the common application (settings, code with
	/// its generated header) over the metadata model. A new one starts empty; an existing one is
	/// loaded from its metadata path in a repository, with its source code from the server unless
	/// the caller hands over code of its own.
	/// </summary>
	public class StoredProcess : StpIntrnetCommon
	{
		private bool m_isNewStoredProcess = true;
		private bool m_allowOverWriteExistingStoredProcess;

		/// <summary>Run the stored process once it is saved (the summary page's check box).</summary>
		public bool saveAndRun;

		public StoredProcess()
			: base()
		{
			// A new stored process streams its output until the Output options page picks
			// another result; Finish and the manager's saved defaults read Result before then.
			Result = new GARRETRA.BI.StoredProcess.Results.Stream();
		}

		/// <summary>
		/// Loads the stored process at relativeNamePath (a path under the repository's stored
		/// process root, "/folder/name") from the repository. serializedSettings are the settings
		/// saved with it by the manager; garretraCode, when not blank, replaces the code read from
		/// the server. disableUI: loading here asks the user nothing either way.
		/// </summary>
		public StoredProcess(MetadataRepository repository, string relativeNamePath, string serializedSettings,
			string garretraCode, bool disableUI)
			: base(serializedSettings)
		{
			Serializer.LoadDT(this, repository, relativeNamePath);
			m_isNewStoredProcess = false;
			if (garretraCode != null && garretraCode.Trim().Length > 0)
			{
				ServerSideGARRETRACode = garretraCode.Replace(c_crlf, c_lf).Replace(c_lf, c_crlf);
			}
			else
			{
				Serializer.LoadSource(this);
				ServerSideGARRETRACode = SourceCode;
			}
		}

		/// <summary>True until the stored process has been loaded from metadata.</summary>
		public bool IsNewStoredProcess
		{
			get { return m_isNewStoredProcess; }
		}

		/// <summary>Replace a stored process of the same name in the chosen folder.</summary>
		public bool AllowOverWriteExistingStoredProcess
		{
			get { return m_allowOverWriteExistingStoredProcess; }
			set { m_allowOverWriteExistingStoredProcess = value; }
		}

		/// <summary>Replace a source file of the same name on the execution server.</summary>
		public bool AllowOverwriteExistingSourceCode
		{
			get { return m_allowOverwriteExistingSourceCode; }
			set { m_allowOverwriteExistingSourceCode = value; }
		}

		/// <summary>
		/// How the metadata save treats a stored process of the same name: an existing stored
		/// process is updated in place; a new one replaces a namesake only when the user allowed it.
		/// </summary>
		public Serializer.SaveBehavior SaveBehavior
		{
			get
			{
				if (!m_isNewStoredProcess || m_allowOverWriteExistingStoredProcess)
					return Serializer.SaveBehavior.ForceOverwrite;
				return Serializer.SaveBehavior.PreventOverwrite;
			}
		}

		/// <summary>The settings as XML, to be handed back to the constructor on the next open.</summary>
		public string getSettingsXML()
		{
			return Settings.SerializeMe();
		}
	}
}
