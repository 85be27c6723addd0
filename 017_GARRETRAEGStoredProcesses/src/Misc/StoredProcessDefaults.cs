/*
 * Holds the default settings for the stored process and IntrNet tasks as public fields, which
 * XmlSerializer writes out as elements. Each class resets its fields in ClearSettings, calls that
 * from its parameterless constructor, and turns itself into an XML string with SerializeMe.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace GARRETRA.EG.StoredProcesses.Misc
{
   [Serializable()]
   public class StoredProcessDefaults
   {
      public String Version;
      public String MetadataLocationId;
      public String ExecutionServerId;
      public String ExecutionServerPathId;
      public String OutputType;
      public String ArchivePath;
      public String DavServerID;
      public String DavServerBasePath;
      public bool CreateNewInstance;
      public bool RunWhenFinishedBtnState;
      public bool CreateHtmlUI;
      public String UrlToApplicationBroker;
      public String HttpMethod;
      public String HtmlStyle;
      public String HtmlFilePath;

      /// <summary>
      /// Resets only the fields listed here. ArchivePath, DavServerID, DavServerBasePath and
      /// CreateNewInstance keep their current values, which on a new instance are null or false.
      /// </summary>
      public void ClearSettings()
      {
         Version = "1.0";
         MetadataLocationId = String.Empty;
         ExecutionServerId = String.Empty;
         ExecutionServerPathId = String.Empty;
         OutputType = String.Empty;
         RunWhenFinishedBtnState = true;
         CreateHtmlUI = false;
         UrlToApplicationBroker = String.Empty;
         HttpMethod = "post";
         HtmlStyle = "flat";
         HtmlFilePath = String.Empty;
      }

      /// <summary>
      /// XmlSerializer builds objects through this constructor before it reads the elements. So any
      /// element missing from the XML keeps the value ClearSettings gave it.
      /// </summary>
      public StoredProcessDefaults()
      {
         ClearSettings();
      }
   
      /// <summary>
      /// Writes to a StringWriter, so the returned XML declares UTF-16 encoding. It also includes
      /// every public field, including the ones ClearSettings leaves alone.
      /// </summary>
      public String SerializeMe()
      {
         XmlSerializer serializer = new XmlSerializer(typeof(StoredProcessDefaults));
         StringWriter swriter = new StringWriter();
         serializer.Serialize(swriter, this);

         return swriter.ToString();
      }
   }

    [Serializable()]
    public class IntrNetDefaults
    {
        public String Version;
        public bool CreateHtmlUI;
        public String UrlToApplicationBroker;
        public String HttpMethod;
        public String HtmlStyle;
        public String HtmlFilePath;
        public String IntrNetFilePath;
        public String ProgramLibrary;
        public String ServiceName;

        /// <summary>
        /// IntrNetFilePath is not reset here, so on a new instance it stays null.
        /// </summary>
        public void ClearSettings()
        {
            Version = "1.0";
            CreateHtmlUI = false;
            UrlToApplicationBroker = String.Empty;
            HttpMethod = "post";
            HtmlStyle = "flat";
            HtmlFilePath = String.Empty;
            ProgramLibrary = String.Empty;
            ServiceName = String.Empty;
        }

        public IntrNetDefaults()
        {
            ClearSettings();
        }

        /// <summary>
        /// Builds the XML the same way as StoredProcessDefaults.SerializeMe, but with this type's
        /// own fields and root element.
        /// </summary>
        public String SerializeMe()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(IntrNetDefaults));
            StringWriter swriter = new StringWriter();
            serializer.Serialize(swriter, this);

            return swriter.ToString();
        }
    }
}
