/*
 * Holds the choices made in the wizard as public fields, which XmlSerializer turns into an XML
 * string through SerializeMe. The constructor runs ClearSettings, so a new or deserialized
 * instance starts from the same defaults before any stored values are applied. LibrefData is an
 * untyped list whose entries are expected to be LibrefWrapper objects. The XmlInclude attribute
 * lets the serializer handle that type inside the list.
 */
namespace GARRETRA.EG.StoredProcessIntrNetCommon 
{
    #region namespaces
    using System;
    using System.Xml.Serialization;
    using System.IO;
    #endregion

    /// <summary>
    /// A class to contain the settings chosen by the user in the wizard.
    /// </summary>
    [XmlInclude(typeof(GARRETRA.EG.StoredProcesses.Misc.LibrefWrapper))]
    [Serializable]
    public class Settings
    {
        public string Version;
        public string AppName;
        public string AppId;
        public string ServerSideGARRETRACode;

        public bool AppendSTPMacros;
        public bool AppendGlobals;
        public bool AppendLibref;
        public bool AppendSpPortabilityCode;
        public bool CreateWebInterface;
        public bool ShowAllExecutionServers;

        /// <summary>
        /// This list is never created in this class. ClearSettings and HasLibrefs both allow null,
        /// but SetIncludeLibrefStatus needs it to be set.
        /// </summary>
        public System.Collections.ArrayList LibrefData;

        //Advanced 
        public bool IgnoreDataSourceWarnings;

        public string HTMLFilePath;
        public string HTMLFileName;
        public string HTTPMethod;
        public string HTMLStyle;
        public string WebURL;
        public bool AddHtmlUiToProject;

        // Connection info
        public string MachineDNSName;
        public int Port;
        public string Protocol;

        public string ClassIdentifier;
        public string RepositoryName;
        public string RepositoryId;
        public string AppRepositoryFullPath;

        public string Name;
        public string Description;

        public string IntrNetPathToGarretraFile;
        public string IntrNetGarretraFileName;
        public string ParametersXML;
        public string WebProgramLib;
        public string WebServiceName;

        /// <summary>
        /// Only the fields listed here are reset. The others keep their current values, which are
        /// null or false in a fresh instance: AppendSpPortabilityCode, CreateWebInterface,
        /// AddHtmlUiToProject, Name, Description, the IntrNet file fields, ParametersXML,
        /// WebProgramLib and WebServiceName.
        /// </summary>
        public void ClearSettings()
        {
            this.Version = "1.0";
            this.MachineDNSName = String.Empty;
            this.Port = 0;
            this.Protocol = String.Empty;
            this.ClassIdentifier = String.Empty;
            this.RepositoryName = String.Empty;
            this.RepositoryId = String.Empty;
            this.AppName = String.Empty;
            this.AppId = String.Empty; ;
            this.AppRepositoryFullPath = String.Empty;
            this.ServerSideGARRETRACode = String.Empty;
            this.HTMLStyle = String.Empty;
            this.HTMLFileName = String.Empty;
            this.HTMLFilePath = String.Empty;
            this.HTTPMethod = "post";
            this.WebURL = String.Empty;

            this.AppendSTPMacros = true;
            this.AppendGlobals = true;
            this.AppendLibref = false;
            this.IgnoreDataSourceWarnings = false;
            this.ShowAllExecutionServers = false;

            // The list is emptied in place rather than replaced, so any other holder of the same
            // list also sees it empty.
            if (this.LibrefData != null)
            {
                this.LibrefData.Clear();
            }
        }

        public Settings()
        {
            ClearSettings();
        }

        #region public properties
        /// <summary>
        /// True only when the list exists and has at least one entry. Because it is get-only,
        /// XmlSerializer does not write it out.
        /// </summary>
        public bool HasLibrefs
        {
            get
            {
                if (this.LibrefData == null)
                    return false;
                if(this.LibrefData.Count <= 0)
                    return false;
                return true;
            }
        }
        #endregion public properties

        #region public methods
        /// <summary>
        /// Writes every public field, including the LibrefData entries, into a string. Nothing is
        /// written to disk.
        /// </summary>
        public string SerializeMe()
        {
            System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(Settings));
            System.IO.StringWriter text = new System.IO.StringWriter();

            ser.Serialize(text, this);
            return text.ToString();
        }

        /// <summary>
        /// Requires LibrefData to be non-null and to hold only LibrefWrapper items, otherwise the
        /// foreach cast throws. The same flag is copied to every entry and to AppendLibref.
        /// </summary>
        public void SetIncludeLibrefStatus(bool status)
        {
            foreach (GARRETRA.EG.StoredProcesses.Misc.LibrefWrapper librefWrapper in this.LibrefData)
            {
                librefWrapper.IncludeLibref = status;
            }

            this.AppendLibref = status;
        }
        #endregion public methods
    }
}
