/*
 * Describes one library to be assigned in generated code: its name, dataset direction, host, and
 * two LIBNAME statements, a system one and an editable custom one. LibnameStatement picks between
 * them, returning the custom statement when UseCustomLibnameStatement is set, else a non-empty
 * system statement, else an empty string. The four-argument constructor seeds the custom statement
 * from the system one, with the {0} and {1} placeholders swapped for localized prompt text.
 * RequiresUsername looks for {0} in the system statement. The parameterless constructor leaves
 * every field at its default: null strings, false flags and DatasetType Input, the enum's first
 * member.
 */
using System;
using System.Xml.Serialization;
using GARRETRA.EG.StoredProcesses.UI;

namespace GARRETRA.EG.StoredProcesses.Misc {
	[Serializable]

	public class LibrefWrapper {
        public enum EDatasetType {Input, Output, Unknown}
        
        private string m_libname;
		private string m_systemLibnameStatement;
        private bool m_includeLibref;
        private EDatasetType m_datasetType;
        private string m_hostName;
        private string m_customLibnameStatement;
        private bool m_useCustomLibnameStatement;
        private bool m_garretraBuiltInLibrary;

        /// <summary>
        /// Name of the GARRETRA library being abstracted.
        /// </summary>
        public string Libname {
            get { return m_libname; }
            set { m_libname = value; }
        }

        public bool UseCustomLibnameStatement {
            get { return m_useCustomLibnameStatement; }
            set { m_useCustomLibnameStatement = value; }
        }

        public string CustomLibnameStatement {
            get { return m_customLibnameStatement; }
            set { m_customLibnameStatement = value; }
        }

        public bool GARRETRABuiltInLibrary {
            get { return m_garretraBuiltInLibrary; }
            set { m_garretraBuiltInLibrary = value; }
        }

        public string SystemLibnameStatement {
            get { return m_systemLibnameStatement; }
            set { m_systemLibnameStatement = value; }
        }

		/// <summary>
		/// The GARRETRA LIBNAME statement needed to assign the library.
		/// </summary>
		public string LibnameStatement {
			get {
				// The custom statement wins even when it is null or empty, so with the flag set a
				// null custom statement comes back as null rather than string.Empty.
				if (m_useCustomLibnameStatement) {
					return m_customLibnameStatement;
				}
				
				// A null or zero-length system statement falls through to string.Empty, so callers
				// get a non-null result unless the custom branch above returned null.
				if ( m_systemLibnameStatement != null && m_systemLibnameStatement.Length > 0 ) {
					return m_systemLibnameStatement;
				}
				
				return string.Empty;
			}
		}

		/// <summary>
		/// Whether the member references should be fully qualified with the libname.
		/// </summary>
		public bool IncludeLibref {
			get { return m_includeLibref; }
			set { m_includeLibref = value; }
		}

        public EDatasetType DatasetType {
            get { return m_datasetType; }
            set { m_datasetType = value; }
        }

        public string HostName {
            get { return m_hostName; }
            set { m_hostName = value; }
        }

        public bool RequiresUsername {
            get {
                if (m_systemLibnameStatement != null) {
                    // Only the {0} placeholder is checked; a statement holding just {1} reports
                    // false, and a null statement also gives false.
                    if (m_systemLibnameStatement.IndexOf("{0}") >= 0) {
                        return true;
                    }
                }

                return false;
            }
        }

        public LibrefWrapper(string libname, string libref, EDatasetType type, string hostName) {
		
			m_libname = libname;
			m_systemLibnameStatement = libref;
            // libref must not be null here, since Replace is called on it. The system copy keeps
            // its placeholders so RequiresUsername can still detect them, while the custom copy
            // shows prompt text in their place for the user to overwrite.
            m_customLibnameStatement = libref.Replace(
                "{0}", 
                SR.GetString("<Insert username here>")).Replace(
                    "{1}",
                    SR.GetString("<Insert password here>"));
            // New wrappers start fully qualified, using the system statement, and not marked as
            // built-in.
            m_includeLibref = true;
            m_datasetType = type;
            m_useCustomLibnameStatement = false;
            m_hostName = hostName;
            m_garretraBuiltInLibrary = false;
		}

        public LibrefWrapper() {
        }

        public override string ToString() {
            return m_libname;
        }
	} 
}
