/*
 * Holds an output file name and an archive directory, and can swap the file name for a generated
 * unique name. Setting NewOutputInstance to true creates that name; FileName and FullPath then
 * return it instead of the stored name.
 */
using System;
using GARRETRA.BI.StoredProcess.Results;

namespace GARRETRA.BI.StoredProcess.Results
{
	/// <summary>
	/// Summary description for ArchivePackage.
	/// </summary>
	public class ArchivePackage
	{
		internal string m_fileName = "";
		private string m_uniqueName = "";
		private bool m_newOutputInstance = false;
		internal GARRETRA.BI.StoredProcess.Metadata.MDArchiveDirectory m_serverDir = null;

		#region Constructors

		public ArchivePackage()
		{
		}

		#endregion // Constructors

		#region Access to Private Member Data Elements

		public string FileName
		{
			get
			{
				if (this.NewOutputInstance) 
					return m_uniqueName;
				else
					return m_fileName;
			}
			set
			{
				m_fileName = value;
			}
		}

		public GARRETRA.BI.StoredProcess.Metadata.MDArchiveDirectory DestinationDirectory
		{
			get
			{
				return m_serverDir;
			}
			set
			{
				m_serverDir = value;
			}
		}

		public string UniqueName
		{
			get
			{
				return m_uniqueName;
			}
		}

		public string FullPath
		{
			get
			{
				// The directory object is joined with +, so its text comes from its ToString; a
				// null directory gives just "/" plus the name.
				if (m_newOutputInstance)
					return m_serverDir + "/" + m_uniqueName;
				else
					return m_serverDir + "/" + m_fileName;
			}
		}

		public bool NewOutputInstance
		{
			get
			{
				return m_newOutputInstance;
			}
			set
			{
				m_newOutputInstance = value;
				if (m_newOutputInstance)
				{
					if (m_uniqueName == "")
					{
						// The GUID text is split on hyphens and rejoined, so the unique name is
						// its digits without hyphens; an existing name is reused, and setting
						// false clears it.
						string gs = System.Guid.NewGuid().ToString();
						string[] splitGUID = gs.Split('-');
						for (int i=0; i<splitGUID.Length; i++)
						{
							m_uniqueName += splitGUID[i];
						}
					}
				}
				else
				{
					m_uniqueName = "";
				}
			}
		}

		#endregion
	}
}
