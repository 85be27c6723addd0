using System;
using System.Resources;
using System.Reflection;

namespace GARRETRA.BI.StoredProcess.EventSupport
{
	/// <summary>
	/// Summary description for MetadataNeededEventArgs.
	/// </summary>
	public class MetadataNeededEventArgs
	{
		#region Private Member Data

		internal Type m_typeNeeded = null;
		internal object m_objectNeeded = null;
		/// <summary>
		/// Starts as ignoring the request until a handler supplies an object of the needed type.
		/// </summary>
		internal bool m_ignore = true;
		internal string m_hint1 = "";
		internal string m_hint2 = "";

		static private ResourceManager m_rm = null;
		/// <summary>
		/// The resource manager is created on first lookup and then shared. GetString returns null
		/// for a missing key.
		/// </summary>
		static private string r(string key) {
			if (m_rm == null) 
				m_rm = new ResourceManager("GARRETRA.BI.StoredProcess.Localization", Assembly.GetExecutingAssembly());
			return m_rm.GetString(key);
		}


		#endregion

		#region Constructors

		public MetadataNeededEventArgs()
		{
		}

		#endregion

		#region Access To Private Member Data Elements

		/// <summary>
		/// TypeNeeded
		/// </summary>
		public Type TypeNeeded
		{
			get
			{
				return m_typeNeeded;
			}
		}

		/// <summary>
		/// Retrieve or set the object needed to complete the request for data.
		/// Type of object set must match the TypeNeeded.
		/// </summary>
		public object ObjectNeeded
		{
			get
			{
				return m_objectNeeded;
			}
			set
			{
				// Clearing the object also sets Ignore, so a null answer is never taken as the
				// data.
				if (value == null) {
					m_objectNeeded = null;
					m_ignore = true;
				}
				else
				{
					// Only an exact type match is accepted, so subclasses of TypeNeeded are
					// rejected with NotSupportedException.
					if (value.GetType() == m_typeNeeded)
					{
						m_objectNeeded = value;
						m_ignore = false;
					}
					else
					{
						throw new NotSupportedException(r("Object given does not match type needed"));
					}
				}
			}
		}

		/// <summary>
		/// Should the current StoredProcess Object ignore the request for data
		/// </summary>
		public bool Ignore
		{
			get
			{
				return m_ignore;
			}
			set
			{
				m_ignore = value;
			}
		}

		/// <summary>
		/// Primary Hint offered to the end user, null if none was provided.
		/// </summary>
		public string PrimaryHint
		{
			get { return m_hint1; }
		}

		/// <summary>
		/// Secondary Hint offered to the end user, null if none was provided.
		/// </summary>
		public string SecondaryHint
		{
			get { return m_hint2; }
		}

		#endregion
	}
}
