/*
 * Provides the COM-creatable application object that scripts use to open or create projects, run
 * project elements, export or mail them, and read or change application options. The constructor
 * loads server credentials from XML files in the user's application data folder, then loads
 * options, initializes the data broker and the credential prompt handlers, and builds the add-in
 * registry. The RunElement overloads and RunProcessList check the server connection of submitable
 * elements and bracket their work with BeginTask and EndTask. They then pass the work to Submitter
 * and wrap failures in ScriptingException. When a credential prompt is raised, the handler answers
 * from the file list first and skips pairs recorded as failed, and it falls back to a dialog only
 * when prompting is enabled. Pairs that failed are written back to a second XML file on dispose.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.IO;

using System.Runtime.InteropServices;
using System.Windows.Forms;

using System.Xml;
using System.Text;

using GARRETRA.EG.Scripting;
using GARRETRA.EG.ProjectElements;
using GARRETRA.EG.SDS.Model;
using GARRETRA.EG.Controls.StyleEditor;

using GARRETRA.EG.Utilities;
using GARRETRA.EG.JobManagement;

using GARRETRA.EG.SDS;

using GARRETRA.EG.DataAccess.DataModel;

using GARRETRA.EG.DataAccess.Credentials;
using GARRETRA.EG.DataAccess.Credentials.Forms;

using GARRETRA.Shared;
using GARRETRA.Shared.AddIns.Management;

using log4net;
using log4net.Appender; 
using log4net.Layout;



namespace GARRETRA.EG.Scripting
{
	/// <summary>
	/// ClassInterfaceType.None generates no class interface, so COM clients reach members only
	/// through ISASEGApplication. The GUID and ProgId identify the class when it is registered for
	/// COM creation.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[GuidAttribute("f228f8c9-7a69-4adf-a8b1-a429f269fa11")]
	[ProgId("SASEGObjectModel.Application.4")]
	public sealed class Application : ISASEGApplication, IDisposable
	{
        #region Resource Manager
        /// <summary>
        /// Holds the message templates read by GetErrorString. Keys such as EG_E_RUNFAILED hold
        /// format strings whose placeholders are filled with labels, file names or exception
        /// messages.
        /// </summary>
        private static ResourceManager _resStrings = new ResourceManager("GARRETRA.EG.Scripting.Strings", Assembly.GetExecutingAssembly());
		#endregion Resource Manager

		#region Member Variables
		private JobManager _jobManager = null;
		/// <summary>
		/// Created and loaded in the constructor and backs nearly every ISASEGApplication property.
		/// It stays null if the constructor's setup block throws before reaching it.
		/// </summary>
		private EGOptions _options = null;
        private Broker _broker = null;
		private AddInRegistry _taskReg = null;
		private Project _prj = null;
		/// <summary>
		/// Starts true. When false, neither prompt handler shows a dialog.
		/// </summary>
		private bool _bPromptForCredentials = true;
		/// <summary>
		/// Lets Dispose release the broker and write the failed-credentials file only once, whether
		/// it is reached through Quit or through IDisposable.
		/// </summary>
		private bool _disposed = false;

        private string _version;
        private string _product;

		#endregion Member Variables

        #region CredentialsListItem Class
        /// <summary>
        /// Holds one server, user and password triple. The same type is used for entries read from
        /// either credentials file and for failures recorded at runtime. The default constructors
        /// leave the fields as empty strings rather than null.
        /// </summary>
        private class CredentialsListItem
        {
            public string ServerName;
            public string UserName;
            public string Password;

            public CredentialsListItem()
            {
                ServerName = "";
                UserName = "";
                Password = "";
            }

            public CredentialsListItem(string sn)
            {
                ServerName = sn;
                UserName = "";
                Password = "";
            }

            public CredentialsListItem(string sn, string un, string pw)
            {
                ServerName = sn;
                UserName = un;
                Password = pw;
            }
        }
        #endregion

        #region member variables for Credentials
        //      Credentials Members
        private static string m_cServer = "";
        /// <summary>
        /// Together with m_cServer, these hold the last server and user/password that
        /// gotCredentials handed out from the file list. Because they are static, every instance
        /// shares them, and CheckConnection and alreadyCheckedCredentials copy whatever they hold
        /// into the failed list.
        /// </summary>
        private static string m_cUserName = "";
        private static string m_cPassword = "";

        /// <summary>
        /// Both paths point into the same folder under the roaming application data directory. This
        /// file is read at construction, and the failed file beside it is read at construction and
        /// rewritten on dispose.
        /// </summary>
        private string m_CredentialsFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\GARRETRA\\Enterprise Guide\\4\\credentials.xml";
        private string m_CredentialsFailedFile = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + "\\GARRETRA\\Enterprise Guide\\4\\credentials.failed.xml";
        /// <summary>
        /// Serves as the default header version. Reading a file overwrites it with the version
        /// attribute of an xml element, and WriteCredentialsFailedFile puts it back into the header
        /// it writes.
        /// </summary>
        private string m_CredentialsFileVersion = "4.1";

        /// <summary>
        /// Results of a credential file load or lookup. SUCCESS is 1, so FILENOTFOUND and
        /// SERVERNOTFOUND take the values 2 and 3.
        /// </summary>
        private enum CredentialReturns
        {
            SUCCESS = 1,
            FILENOTFOUND,
            SERVERNOTFOUND
        };

        /// <summary>
        /// Becomes true when the credentials file loads or a server matches an entry in it. When
        /// prompting is off and this flag is false, the prompt handler clears the credentials
        /// instead of leaving them as they are.
        /// </summary>
        private bool m_UsingFileCredentials         = false;
        /// <summary>
        /// These lists are static, so all instances in the process share them. CredentialsList is
        /// filled from the credentials file, and CredentialsFailedList is filled from the failed
        /// file plus any pairs recorded as failed at runtime.
        /// </summary>
        private static ArrayList CredentialsList   = new ArrayList();
        private static ArrayList CredentialsFailedList = new ArrayList();

        /// <summary>
        /// A server name found here counts as already tried. alreadyCheckedCredentials then removes
        /// it and records the current file credentials as failed.
        /// </summary>
        private static ArrayList CredentialsChecked = new ArrayList();

        private static readonly ILog _logger = LogManager.GetLogger(typeof(Application));
        #endregion


        #region Constructors
        /// <summary>
        /// Configures log4net from logging.config and watches that file for changes. Every
        /// exception is swallowed because an exception leaving a static constructor would make the
        /// whole type unusable through TypeInitializationException.
        /// </summary>
        static Application()
        {
            try
            {
                FileInfo fi = new FileInfo(Path.Combine(EGEnvironment.ApplicationDataFolder, "logging.config"));
                log4net.Config.XmlConfigurator.ConfigureAndWatch(fi);
            }
            catch {}
        }

        /// <summary>
        /// Construct an Application object.
        /// </summary>
		public Application()
		{
            // Reads the credentials file into CredentialsList. The failed file is read only when
            // the main file loaded. A file that parses but holds no server elements still returns
            // SUCCESS, because the loader's result starts out as SUCCESS.
            switch (getAvailableCredentials())
            {
                case CredentialReturns.SUCCESS:
                    m_UsingFileCredentials = true;
                    getFailedCredentials();
                    break;

                case CredentialReturns.FILENOTFOUND:
                case CredentialReturns.SERVERNOTFOUND:
                default:
                    m_UsingFileCredentials = false;
                    break;
            }

            // The order matters here, because InitializeBroker reads _options, so options must be
            // loaded first. Any exception is shown in a message box instead of being thrown, so
            // the object is still constructed, but the steps after the failing one are skipped.
            try
            {
                // 
                // Load the OLAP client engine assembly
                //
                string olapClientPath = Path.Combine(EGEnvironment.OLAPAnalyzerFolder, "GARRETRA.RENLAREL.OlapClientEngine.dll");
                _logger.InfoFormat("Attempting to load {0}", olapClientPath);
                // If the assembly cannot be found or loaded, Assembly.LoadFrom throws. Everything
                // after it in this block is then skipped, including loading the options.
                Assembly.LoadFrom(olapClientPath);

                _options = new EGOptions();
	            _options.Load();

                EGEnvironment.InitializeFolders();

                InitializeBroker();

                string addInErrors;
                // The error text returned through addInErrors is not used here.
                _taskReg = AddInRegistry.ConstructEGAddInRegistry(_logger, out addInErrors);

                // These are static settings, so they apply to every ProjectCollection in the
                // process.
                ProjectCollection.AddInReg = _taskReg;
                ProjectCollection.AppOptions = _options;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            // Runs outside the try block, so Name and Version still return values even when setup
            // failed.
            AssemblyAttributes attrs = new AssemblyAttributes(GetType());
            _product = attrs.Product;
            _version = attrs.Version;
		}

        /// <summary>
        /// Subscribes this instance's handlers to CredentialManager's static prompt events. A
        /// static event holds a reference to its handler's target, so this instance stays reachable
        /// while it is subscribed. The persist mode and local algorithm are copied from options,
        /// and the user table is loaded only when the persist mode is Data.
        /// </summary>
        private void InitializeBroker()
        {
            GARRETRA.EG.DataAccess.Credentials.CredentialManager.Prompt += new PromptEventHandler(PromptUserForCredentials);
            GARRETRA.EG.DataAccess.Credentials.CredentialManager.DataSetPrompt += new DataSetPromptEventHandler(PromptUserForDatasetCredentials);

            GARRETRA.EG.DataAccess.Credentials.CredentialManager.DefaultPersistMode = _options.CredentialPersistMode;
            if (GARRETRA.EG.DataAccess.Credentials.CredentialManager.DefaultPersistMode == CredentialPersistMode.Data)
            {
                GARRETRA.EG.DataAccess.Credentials.CredentialManager.LoadUserTable();
            }

            GARRETRA.EG.DataAccess.Credentials.CredentialManager.LocalAlgorithm = _options.CredentialsLocalAlgorithm;

            new SdsCredentialRouter();


            // create all of the caches that will be used by this EG instance
            _broker = new Broker();
            SetBrokerTransferModeFromOptions();
            SetBrokerGenerateLocalServerFromOptions();
        }

        /// <summary>
        /// Only the Auto option maps to AUTOMATIC. Every other FileTransferModes value maps to RDE.
        /// </summary>
        private void SetBrokerTransferModeFromOptions()
        {
            if (_options.TransferMode == FileTransferModes.Auto)
            {
                Broker.TransferMode = GARRETRA.EG.SDS.Model.File.eAccessMode.AUTOMATIC;
            }
            else
            {
                Broker.TransferMode = GARRETRA.EG.SDS.Model.File.eAccessMode.RDE;
            }
        }

        /// <summary>
        /// Clears the contents of the broker root after GenerateLocalServer changes.
        /// </summary>
        private void SetBrokerGenerateLocalServerFromOptions()
        {
            Broker.GenerateLocalServer = _options.GenerateLocalServer;

            ((Base)RepositoryHelper.Broker.Root).Clear();
        }
		#endregion Constructors

        #region Utility Methods
        /// <summary>
        /// Clears the stored process's existing child results before resubmitting it. Nothing
        /// happens when no project is open. A submission failure is rethrown as EG_E_RUNFAILED,
        /// with the element label and the inner message filled into the template.
        /// </summary>
        [ComVisible(false)]
        internal static void RunElement(GARRETRA.EG.ProjectElements.StoredProcess sp)
		{
			ProjectCollection currentProject = Scripting.Project.EGProject; 
			if (currentProject != null) 
			{
				currentProject.DeleteStoredProcessChildren(sp);

				try 
				{ 
					Submitter.Submit(sp, currentProject, false); 
				}
				catch (Exception ex)
				{
					string msg = string.Format(GetErrorString("EG_E_RUNFAILED"), sp.Label, ex.Message);
					throw new ScriptingException(SASEGReturnCodes.EG_E_RUNFAILED, msg, ex);
				}
			}
		}


		/// <summary>
		/// An element whose Project is not the current project is skipped silently. This covers a
		/// deleted element, and also the case where no project is open but the element still names
		/// one.
		/// </summary>
		[ComVisible(false)]
		internal static void RunElement(GARRETRA.EG.ProjectElements.SubmitableElement se)
		{
            ProjectCollection currentProject = Scripting.Project.EGProject;
            
            // if element has been deleted, ignore submission
            if (currentProject != se.Project)
            {
                return;
            }
            
            
            if (currentProject != null) 
			{
                // Set only after BeginTask succeeds, so EndTask is never called for a task that
                // never began. Exceptions from EndTask are swallowed so they cannot replace the
                // exception that is already propagating.
                bool beganTask = false;
                try
                {
                    // A connection failure here is a ScriptingException, but the catch below
                    // catches every Exception, so the caller sees it rewrapped as EG_E_RUNFAILED
                    // with the connection error as the inner exception.
                    CheckConnection(se);
                    se.BeginTask();
                    beganTask = true;

                    // The job recipe is built only when the element has no results yet.
                    if (!se.HasResults())
                    {
                        se.SetupJobRecipe(currentProject);
                    }
                    Submitter.Submit(se, currentProject, false); 
				}
				catch (Exception ex)
				{
					string msg = string.Format(GetErrorString("EG_E_RUNFAILED"), se.Label, ex.Message);
					throw new ScriptingException(SASEGReturnCodes.EG_E_RUNFAILED, msg, ex);
				}
                finally
                {
                    if (beganTask)
                    {
                        try
                        {
                            se.EndTask();
                        }
                        catch
                        {
                        }
                    }
                }
                
            }

		}


        /// <summary>
        /// Runs the container's process list as a single batch under the container's label.
        /// </summary>
        [ComVisible(false)]
		internal static void RunElement(ContainerElement containerElement)
		{
		   RunProcessList(containerElement.GetProcessList(), containerElement.Label);
		}


        /// <summary>
        /// Submits each container as its own batch, in list order. An exception from one container
        /// stops the containers after it. A null collection does nothing.
        /// </summary>
        [ComVisible(false)]
		internal static void RunElement(ProjectCollection pc)
		{
			if (pc !=null)
			{
                foreach (ContainerElement ce in pc.GetContainerList())
				{
				   RunProcessList(ce.GetProcessList(), ce.Label);
				}
			}
		}
        
        /// <summary>
        /// An empty list returns before the current project is looked up. Stored processes have
        /// their old children cleared, submitable elements are connection-checked and begun, and
        /// elements of any other type are left out. Everything collected is then submitted in one
        /// Submitter call.
        /// </summary>
        [ComVisible(false)]
		internal static void RunProcessList(ArrayList processList, string label)
		{
            if (processList.Count == 0)
            {
                return;
            }

            ProjectCollection currentProject = Scripting.Project.EGProject; 
            ArrayList tasks = new ArrayList();
            ArrayList SubmitList = new ArrayList();


            
            if (currentProject != null) 
			{
                try
                {
                    try
                    {
                        foreach (ProcessObject po in processList)
                        {
                            GARRETRA.EG.ProjectElements.StoredProcess sp = po.Element as GARRETRA.EG.ProjectElements.StoredProcess;
                            GARRETRA.EG.ProjectElements.SubmitableElement se = po.Element as GARRETRA.EG.ProjectElements.SubmitableElement;



                            if (sp != null)
                            {
                                if (sp.Project != null)
                                {
                                    sp.Project.DeleteStoredProcessChildren(sp);
                                }
                                SubmitList.Add(po);
                            }
                            else if (se != null)
                            {
                                CheckConnection(se);
                                se.BeginTask();
                                tasks.Add(se);
                                SubmitList.Add(po);
                            }
                        }

                        Submitter.Submit(SubmitList, currentProject, false); 
                    }
                    catch (ScriptingException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        string msg = string.Format(GetErrorString("EG_E_RUNFAILED"), label, ex.Message);
                        throw new ScriptingException(SASEGReturnCodes.EG_E_RUNFAILED, msg, ex);
                    }
                }
                finally
                {
                    // tasks holds only elements whose BeginTask returned, so EndTask runs for
                    // exactly those elements even when a later element or the submit throws.
                    foreach (GARRETRA.EG.ProjectElements.SubmitableElement se in tasks)
                    {
                        try
                        {
                            se.EndTask();
                        }
                        catch
                        {
                        }
                    }
                }
            }
		}


        /// <summary>
        /// Returns at once for elements with no server name or no submit string. Otherwise it looks
        /// the server up in the broker root and tries to get a workspace, treating an SDSException
        /// as being offline. When offline, it fails immediately for a server already marked as
        /// checked. Otherwise it asks CredentialManager for credentials, retries once, and on a
        /// second failure records the current file credentials as failed before throwing
        /// EG_E_SERVERCONNECTFAILED.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        private static void CheckConnection(GARRETRA.EG.ProjectElements.SubmitableElement se)
        {
            string serverName = se.Server;

            if (serverName == null || serverName.Length == 0 || !se.HasSubmitString)
            {
                return;
            }

            // Try to connect if we think we are offline
            IWorkspace _workspace = null;
            Server svr = null;
            try
            {
                svr = RepositoryHelper.Broker.Root.Servers[serverName] as Server;
                if (svr != null)
                {
                    _workspace = svr.GARRETRAWorkspace();
                }
            }
            catch (SDSException)
            {
            }

            if (_workspace == null)
            {   // Get credentials from Applications.Credentials file if they exist

                if (alreadyCheckedCredentials(serverName))
                {
                    string msg = string.Format(GetErrorString("EG_E_SERVERCONNECTFAILED"), serverName);
                    throw new ScriptingException(SASEGReturnCodes.EG_E_SERVERCONNECTFAILED, msg);
                }
                UserPassCredentials cred = new UserPassCredentials();
                Resource resource = new Resource(serverName, serverName, ResourceType.Workspace, false);
                PromptEventArgs pea = new PromptEventArgs(resource, cred, false);
                // Asks the credential manager for the server's credentials before the workspace is
                // tried a second time.
                CredentialManager.GetCredentials(resource);
                try
                {
                    if (svr != null)
                    {
                        _workspace = svr.GARRETRAWorkspace();
                    }
                }
                catch (SDSException)
                {
                }

                if (_workspace == null)
                {
                    // The recorded triple comes from the static fields last set by gotCredentials,
                    // not from this server's lookup.
                    CredentialsListItem cli = new CredentialsListItem(m_cServer, m_cUserName, m_cPassword);
                    CredentialsFailedList.Add(cli);
                    string msg = string.Format(GetErrorString("EG_E_SERVERCONNECTFAILED"), serverName);
                    throw new ScriptingException(SASEGReturnCodes.EG_E_SERVERCONNECTFAILED, msg);
                }
            }
        }

		/// <summary>
		/// Elements that do not implement IExportable are ignored without an error. Export failures
		/// are rethrown as EG_E_SAVEASFAILED, with the target name and the inner message filled
		/// into the template.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		internal static void SaveAs(GARRETRA.EG.ProjectElements.Element element, GARRETRA.Shared.OpenName on)
		{
			IExportable ie = element as IExportable;
			if (ie != null)
			{
				try { ie.Export(on); }
				catch (Exception ex) 
				{
					string msg = string.Format(GetErrorString("EG_E_SAVEASFAILED"), on, ex.Message);
					throw new ScriptingException(SASEGReturnCodes.EG_E_SAVEASFAILED, msg, ex);
				}
			}
		}


		/// <summary>
		/// Null or empty entries are dropped from both recipient lists before sending. Nothing
		/// happens for a null element or one that cannot be mailed.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		internal static bool SendToMail(GARRETRA.EG.ProjectElements.Element element, string profile, 
			string password, object[] toList, object[] copyList, 
			string subject, string text)
		{
			bool sendToFailed = false;

			if ((element != null) && (element.CanSendToMailRecipient))
			{
				StringCollection toStrings = new StringCollection();
				foreach (string to in toList)
				{
					if ((to != null) && (to.Length > 0))
					{
						toStrings.Add(to);
					}
				}

				StringCollection copyStrings = new StringCollection();
				foreach (string copy in copyList)
				{
					if ((copy != null) && (copy.Length > 0))
					{
						copyStrings.Add(copy);
					}
				}

				try
				{
					element.SendToMailRecipient(profile, password, 
						toStrings, copyStrings, subject, text, false);
				}
				catch (MapiException me)
				{
					// Maps a nonzero MAPI code to its matching return code. For example, 3 becomes
					// EG_E_MAPI_LOGIN_FAILURE, while an unlisted code such as 7 keeps
					// EG_E_SENDMAILFAILED. A code of zero is not rethrown, so the method returns
					// normally.
					if (me.MapiError != 0)
					{
						SASEGReturnCodes returnValue = SASEGReturnCodes.EG_E_SENDMAILFAILED;

						switch (me.MapiError)
						{
							case 1: returnValue = SASEGReturnCodes.EG_E_MAPI_USER_ABORT ;break;	//	Return code: MAPI_E_USER_ABORT
							case 2: returnValue = SASEGReturnCodes.EG_E_MAPI_FAILURE ;break;	//	Return code: MAPI_E_FAILURE 
							case 3: returnValue = SASEGReturnCodes.EG_E_MAPI_LOGIN_FAILURE ;break;	//	Return code: MAPI_E_LOGIN_FAILURE 
							case 4: returnValue = SASEGReturnCodes.EG_E_MAPI_DISK_FULL ;break;	//	Return code: MAPI_E_DISK_FULL 
							case 5: returnValue = SASEGReturnCodes.EG_E_MAPI_INSUFFICIENT_MEMORY ;break;	//	Return code: MAPI_E_INSUFFICIENT_MEMORY 
							case 6: returnValue = SASEGReturnCodes.EG_E_MAPI_BLK_TOO_SMALL ;break;	//	Return code: MAPI_E_BLK_TOO_SMALL;
							case 8: returnValue = SASEGReturnCodes.EG_E_MAPI_TOO_MANY_SESSIONS ;break;	//	Return code: MAPI_E_TOO_MANY_SESSIONS 
							case 9: returnValue = SASEGReturnCodes.EG_E_MAPI_TOO_MANY_FILES ;break;	//	Return code: MAPI_E_TOO_MANY_FILES
							case 10: returnValue = SASEGReturnCodes.EG_E_MAPI_TOO_MANY_RECIPIENTS ;break;	//	Return code: MAPI_E_TOO_MANY_RECIPIENTS
							case 11: returnValue = SASEGReturnCodes.EG_E_MAPI_ATTACHMENT_NOT_FOUND ;break;	//	Return code: MAPI_E_ATTACHMENT_NOT_FOUND
							case 12: returnValue = SASEGReturnCodes.EG_E_MAPI_ATTACHMENT_OPEN_FAILURE ;break;	//	Return code: MAPI_E_ATTACHMENT_OPEN_FAILURE
							case 13: returnValue = SASEGReturnCodes.EG_E_MAPI_ATTACHMENT_WRITE_FAILURE ;break;	//	Return code: MAPI_E_ATTACHMENT_WRITE_FAILURE
							case 14: returnValue = SASEGReturnCodes.EG_E_MAPI_UNKNOWN_RECIPIENT ;break;	//	Return code: MAPI_E_UNKNOWN_RECIPIENT
							case 15: returnValue = SASEGReturnCodes.EG_E_MAPI_BAD_RECIPTYPE ;break;	//	Return code: MAPI_E_BAD_RECIPTYPE
							case 16: returnValue = SASEGReturnCodes.EG_E_MAPI_NO_MESSAGES ;break;	//	Return code: MAPI_E_NO_MESSAGES
							case 17: returnValue = SASEGReturnCodes.EG_E_MAPI_INVALID_MESSAGE ;break;	//	Return code: MAPI_E_INVALID_MESSAGE 
							case 18: returnValue = SASEGReturnCodes.EG_E_MAPI_TEXT_TOO_LARGE ;break;	//	Return code: MAPI_E_TEXT_TOO_LARGE 
							case 19: returnValue = SASEGReturnCodes.EG_E_MAPI_INVALID_SESSION ;break;	//	Return code: MAPI_E_INVALID_SESSION 
							case 20: returnValue = SASEGReturnCodes.EG_E_MAPI_TYPE_NOT_SUPPORTED ;break;	//	Return code: MAPI_E_TYPE_NOT_SUPPORTED 
							case 21: returnValue = SASEGReturnCodes.EG_E_MAPI_AMBIGUOUS_RECIPIENT ;break;	//	Return code: MAPI_E_AMBIGUOUS_RECIPIENT 
							case 22: returnValue = SASEGReturnCodes.EG_E_MAPI_MESSAGE_IN_USE ;break;	//	Return code: MAPI_E_MESSAGE_IN_USE 
							case 23: returnValue = SASEGReturnCodes.EG_E_MAPI_NETWORK_FAILURE ;break;	//	Return code: MAPI_E_NETWORK_FAILURE 
							case 24: returnValue = SASEGReturnCodes.EG_E_MAPI_INVALID_EDITFIELDS ;break;	//	Return code: MAPI_E_INVALID_EDITFIELDS 
							case 25: returnValue = SASEGReturnCodes.EG_E_MAPI_INVALID_RECIPS ;break;	//	Return code: MAPI_E_INVALID_RECIPS
							case 26: returnValue = SASEGReturnCodes.EG_E_MAPI_NOT_SUPPORTED ;break;	//	Return code: MAPI_E_NOT_SUPPORTED
							case 999: returnValue = SASEGReturnCodes.EG_E_MAPI_NO_LIBRARY;break;		// Internal - no DLL/client
							case 998: returnValue = SASEGReturnCodes.EG_E_MAPI_INVALID_PARAMETER;break;	// Internal - invalid parameter
						}

						throw new ScriptingException(returnValue);
					}
				}
			}
			// sendToFailed is never changed in this method, so callers receive false, and failures
			// reach them only as ScriptingException.
			return sendToFailed;
		}
		#endregion Utility Methods

		#region Error Methods
		/// <summary>
		/// Returns the raw template for the key. ResourceManager.GetString returns null for an
		/// unknown key, and string.Format then throws ArgumentNullException when given a null
		/// format.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]		
		internal static string GetErrorString(string key)
		{
			return _resStrings.GetString(key);
		}
        #endregion

        #region Credentials routines

        /// <summary>
        /// The checks run in a fixed order. A server already marked as tried gets null credentials.
        /// A file match returns with the file credentials. Otherwise a dialog is shown when
        /// prompting is on. When prompting is off and file credentials were in use, the credentials
        /// are left untouched.
        /// </summary>
        private void PromptUserForCredentials(object reserved, PromptEventArgs e)
        {
            if (alreadyCheckedCredentials(e.Resource.ResourceName))
            {
                e.Credentials = null;

                return;
            }

            if (gotCredentials(e))       //  True means SUCCESS
            {
                return;
            }

            if (_bPromptForCredentials)
            {
                // Clears the flag before the dialog, because credentials from this point come from
                // the user rather than the file.
                m_UsingFileCredentials = false;
                CredentialsDialog mydialog = new CredentialsDialog(e);
                mydialog.ShowDialog();
            }
            else if (!m_UsingFileCredentials)
            {
                e.Credentials = null;
            }
        }

        /// <summary>
        /// On a file match, stores the server and its user/password in the static fields so that a
        /// later connection failure can record them. If the match was cleared because the pair is
        /// already marked failed, it still returns true with null credentials, and only m_cServer
        /// is updated.
        /// </summary>
        private bool gotCredentials(PromptEventArgs e)
        {
            object objCredentialsLock = new object();

            lock (objCredentialsLock)
            {
                CredentialReturns ret = checkCredentialsFile(e);
                if (ret == CredentialReturns.SUCCESS)
                {
                    m_cServer = e.Resource.ResourceName;
                    UserPassCredentials uipwc = (UserPassCredentials)e.Credentials;
                    if (uipwc == null)
                    {
                        return true;
                    }
                    m_cUserName = uipwc.UserName;
                    m_cPassword = uipwc.Password;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A hit removes the name, so the next check for the same server returns false unless the
        /// name is added again.
        /// </summary>
        private static bool alreadyCheckedCredentials(string serverName)
        {
            if (CredentialsChecked.Contains(serverName))
            {
                CredentialsListItem cli = new CredentialsListItem(m_cServer, m_cUserName, m_cPassword);
                CredentialsFailedList.Add(cli);
                CredentialsChecked.Remove(serverName);
                
                return true;
            }

            return false;
        }

        /// <summary>
        /// If the server is found in the file list but the same server, user and password also
        /// appear in the failed list, the credentials are cleared to null and SUCCESS is still
        /// returned, so no dialog follows. A missing server and an empty file list both collapse to
        /// SERVERNOTFOUND.
        /// </summary>
        private CredentialReturns checkCredentialsFile(PromptEventArgs e)
        {
            CredentialReturns ret = checkCredentials(e);
            switch (ret)
            {
                case CredentialReturns.SUCCESS:
                    m_UsingFileCredentials = true;
                    ret = checkFailedCredentials(e);
                    switch (ret)
                    {
                        case CredentialReturns.SUCCESS:
                            e.Credentials = null;
                            return CredentialReturns.SUCCESS;
                   
                        case CredentialReturns.FILENOTFOUND:
                        case CredentialReturns.SERVERNOTFOUND:
                            return CredentialReturns.SUCCESS;

                        default:
                            return CredentialReturns.SUCCESS;
                    }
               
                case CredentialReturns.FILENOTFOUND:
                case CredentialReturns.SERVERNOTFOUND:
                    m_UsingFileCredentials = false;
                    break;
            }

            return CredentialReturns.SERVERNOTFOUND;
        }

        /// <summary>
        /// Uses the first entry whose server name equals the resource name by ordinal string
        /// comparison. It fills e.Credentials with a new UserPassCredentials, which
        /// checkFailedCredentials then relies on.
        /// </summary>
        private CredentialReturns checkCredentials(PromptEventArgs e)
        {
            if (CredentialsList.Count == 0)
            {
                return CredentialReturns.FILENOTFOUND;
            }


            foreach (CredentialsListItem cli in CredentialsList)
            {
                if (cli.ServerName == e.Resource.ResourceName)
                {
                    UserPassCredentials uipwc = new UserPassCredentials();

                    uipwc.UserName = cli.UserName;
                    uipwc.Password = cli.Password;

                    e.Credentials = uipwc;
                    return CredentialReturns.SUCCESS;
                }
            }

            return CredentialReturns.SERVERNOTFOUND;
        }

        /// <summary>
        /// A failed entry matches only when the server, user and password are all equal. For
        /// example, the same server with a different password does not match.
        /// </summary>
        private CredentialReturns checkFailedCredentials(PromptEventArgs e)
        {
            if (CredentialsFailedList.Count == 0)
            {
                return CredentialReturns.FILENOTFOUND;
            }


            foreach (CredentialsListItem cli in CredentialsFailedList)
            {
                if (cli.ServerName == e.Resource.ResourceName)
                {
                    UserPassCredentials uipwc = (UserPassCredentials)e.Credentials;

                    if (uipwc.UserName == cli.UserName &&
                        uipwc.Password == cli.Password)
                    {
                        return CredentialReturns.SUCCESS;
                    }
                }
            }

            return CredentialReturns.SERVERNOTFOUND;
        }

        /// <summary>
        /// Reads server elements into CredList. A missing folder or file, malformed XML, or a
        /// password with bad Base64 (FormatException) all return FILENOTFOUND. Entries added before
        /// the error stay in the list. Setting XmlResolver to null stops the reader from resolving
        /// external resources.
        /// </summary>
        private CredentialReturns getCredentialsFromFile(ArrayList CredList, string CredentialsFile)
        {
            object objGetCredFileLock = new object();
            CredentialReturns ret = CredentialReturns.SUCCESS;
            try
            {

                lock (objGetCredFileLock)
                {
                    // FileMode.Open throws FileNotFoundException when the file does not exist, and
                    // the catch below reports that case as FILENOTFOUND.
                    XmlTextReader xtr = new XmlTextReader(new FileStream(CredentialsFile, System.IO.FileMode.Open));
                    try
                    {
                    xtr.XmlResolver = null;

                    while (xtr.Read())
                    {

                        if (xtr.IsStartElement())
                        {
                            switch (xtr.Name)
                            {
                                // The expected layout is an xml element with a version attribute,
                                // a credentials element, and server elements with name, userid and
                                // password attributes. Element names not listed in this switch are
                                // skipped.
                                case "xml":
                                    m_CredentialsFileVersion = xtr.GetAttribute("version");
                                    break;

                                case "credentials":
                                    break;

                                case "server":

                                    CredentialsListItem cli = new CredentialsListItem();

                                    cli.ServerName = xtr.GetAttribute("name");
                                    cli.UserName = xtr.GetAttribute("userid");
                                    cli.Password = xtr.GetAttribute("password");
                                    cli.Password = checkForEncryptedPassword(cli.Password);

                                    CredList.Add(cli);
                                    ret = CredentialReturns.SUCCESS;

                                    break;

                            }
                        }
                    }

                    }
                    finally
                    {
                        xtr.Close();
                    }
                }

            }
            catch (DirectoryNotFoundException)
            {
                ret = CredentialReturns.FILENOTFOUND;
            }
            catch (FileNotFoundException)
            {
                ret = CredentialReturns.FILENOTFOUND;
            }
            catch (XmlException)
            {
                ret = CredentialReturns.FILENOTFOUND;
            }
            catch (FormatException)
            {
                ret = CredentialReturns.FILENOTFOUND;
            }

            return ret;
        }

        private CredentialReturns getAvailableCredentials()
        {
            return getCredentialsFromFile(CredentialsList, m_CredentialsFile);
        }

        private CredentialReturns getFailedCredentials()
        {
            return getCredentialsFromFile(CredentialsFailedList, m_CredentialsFailedFile);
        }

        /// <summary>
        /// Strips the 13-character prefix and decodes the rest as Base64 of UTF-8 bytes. For
        /// example, "{garretra001}YWJj" becomes "abc". Strings without the prefix are returned
        /// unchanged.
        /// </summary>
        private string checkForEncryptedPassword(string inString)
        {
            if (inString.StartsWith("{garretra001}"))
            {

                string s2 = inString.Remove(0, 13);
                byte[] b = System.Convert.FromBase64String(s2);
                UTF8Encoding unicode = new UTF8Encoding();

                return unicode.GetString(b);
            }

            return inString;
        }

        /// <summary>
        /// The inverse of checkForEncryptedPassword. For example, "abc" becomes
        /// "{garretra001}YWJj". A value that already has the prefix passes through unchanged, so it
        /// is never encoded twice.
        /// </summary>
        private string encryptPassword(string pwd)
        {
            string s2 = pwd;

            if (!pwd.StartsWith("{garretra001}"))
            {
                UTF8Encoding unicode = new UTF8Encoding();
                byte[] b = unicode.GetBytes(pwd);
                s2 = "{garretra001}" + System.Convert.ToBase64String(b);
            }

            return s2;
        }

        /// <summary>
        /// Rebuilds the whole failed file from CredentialsFailedList in the same layout the reader
        /// expects. With an empty list it returns early and leaves any existing file as it is.
        /// </summary>
        private void WriteCredentialsFailedFile()
        {
            string s = "";
            string pw = "";

            if (CredentialsFailedList.Count == 0)
            {
                return;
            }

            s += "<xml version=\"" + m_CredentialsFileVersion + "\">\n";
            s += "<credentials>\n";

            foreach (CredentialsListItem cli in CredentialsFailedList)
            {
                pw = encryptPassword(cli.Password);
                s += "<server name=\"" + cli.ServerName + "\" userid=\"" + cli.UserName + "\" password=\"" + pw + "\"/>\n";
            }

            s += "</credentials>\n";
            s += "</xml>\n";

            WriteBufferToCredentialsFailedFile(s);
        }

        /// <summary>
        /// Builds a buffer from the existing failed file with the given server entry added. When
        /// the file does not exist it starts a new document, and in either case the buffer is
        /// passed to WriteBufferToCredentialsFailedFile.
        /// </summary>
        private int WriteToCredentialsFailedFile(string Server,
                                                 string UserName,
                                                 string Password)
        {
            bool copy = false;
            string s = "";
            string pw = "";
            int ret = 1;

            object objWriteCredFileLock = new object();

            // read the file stream reader and write the buffer
            try
            {
                lock (objWriteCredFileLock)
                {
                    XmlTextReader xtr = new XmlTextReader(new FileStream(m_CredentialsFailedFile, System.IO.FileMode.Open));
                    xtr.XmlResolver = null;

                    pw = encryptPassword(Password);

                    while (xtr.Read())
                    {

                        if (copy)
                        {
                            s += "<server name=\"" + Server + "\" userid=\"" + UserName + "\" password=\"" + pw + "\"/>\n";
                        }

                        if (xtr.IsStartElement())
                        {
                            switch (xtr.Name)
                            {
                                case "xml":
                                    m_CredentialsFileVersion = xtr.GetAttribute("version");
                                    s += "<" + xtr.Name + " version=\"" + m_CredentialsFileVersion + "\">\n";
                                    break;

                                case "credentials":
                                    s += "<" + xtr.Name + ">\n";
                                    break;

                                case "server":
                                    string cs_cn = xtr.GetAttribute("name");
                                    string cs_un = xtr.GetAttribute("userid");
                                    string cs_pw = xtr.GetAttribute("password");
                                    s += "<" + xtr.Name + " name=\"" + cs_cn + "\" password=\"" + cs_pw + "\" userid=\"" + cs_un + "\"/>\n";
                                    copy = true;
                                    break;
                            }
                        }
                    }

                    xtr.Close();
                }
            }
            catch (FileNotFoundException)
            {
                s += "<xml version=\"" + m_CredentialsFileVersion + "\">\n";
                s += "<credentials>\n";
                s += "<server name=\"" + Server + "\" userid=\"" + UserName + "\" password=\"" + pw + "\"/>\n";
                s += "</credentials>\n";
                s += "</xml>\n";
            }

            ret = WriteBufferToCredentialsFailedFile(s);

            return ret;
        }

        /// <summary>
        /// Deletes the old file, ignoring any error, and then creates it again. File.CreateText
        /// writes UTF-8 and would overwrite the file in any case. Errors from creating or writing
        /// propagate to the caller, and on success the method returns 1.
        /// </summary>
        private int WriteBufferToCredentialsFailedFile(string buffer)
        {
            object objWriteCredFileLock = new object();

            int ret = 1;

            lock (objWriteCredFileLock)
            {
                try
                {
                    if (System.IO.File.Exists(m_CredentialsFailedFile))
                    {
                        System.IO.File.Delete(m_CredentialsFailedFile);
                    }
                }
                catch (Exception)
                {
                }
            }

            lock (objWriteCredFileLock)
            {
                using (System.IO.StreamWriter sw = System.IO.File.CreateText(m_CredentialsFailedFile))
                {
                    sw.Write(buffer);
                    sw.Close();
                }
            }

            return ret;
        }

        /// <summary>
        /// Shows the dataset dialog only when prompting is enabled. Otherwise the event arguments
        /// are left as they arrived.
        /// </summary>
        private void PromptUserForDatasetCredentials(object reserved, GARRETRA.EG.DataAccess.Credentials.DataSetPromptEventArgs e)
        {
            if (_bPromptForCredentials)
            {
                CredentialsDialog mydialog2 = new CredentialsDialog(e);
                mydialog2.ShowDialog();
            }
        }

        #endregion


		#region Dispose
		/// <summary>
		/// Quit runs this same sequence, so a script can release the object through either path.
		/// </summary>
		void IDisposable.Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only an explicit dispose touches the broker and writes the failed file. The finalizer
		/// path skips both, because the managed objects they use may already have been finalized.
		/// _disposed is set in both paths.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				if (disposing)
				{
					if (_broker != null)
					{
						_broker.Dispose();
					}

					// resolve failed credentials list
					WriteCredentialsFailedFile();
				}
			}
			_disposed = true;
		}

		~Application()
		{
			Dispose(false);
		}

		#endregion

		#region ISASEGApplication Members

		/// <summary>
		/// Project files ending in ".seg" are rejected, matched without regard to case. The project
		/// object is created on the first call and reused for later opens. A non-empty password is
		/// seeded into CredentialManager for the file before the project is opened.
		/// </summary>
		public ISASEGProject Open(string fileName, string password)
		{
			if (fileName.ToLower().EndsWith(".seg"))
			{
				string msg = string.Format( GetErrorString("EG_E_INVALID_PROJECT_FILE") , fileName);
				throw new ScriptingException( SASEGReturnCodes.EG_E_INVALID_PROJECT_FILE , msg);
			}

            if (_prj == null)
            {
				_prj = new Project();

                DataSourceManager.DefaultServer = _options.DefaultServer;
            }

            if (password != null && password.Length > 0)
            {
                PassCredentials cred = new PassCredentials();
                cred.Password = password;
                CredentialManager.SeedCredentials(new Resource(fileName, fileName, ResourceType.SVS_catalog_or_program, true), cred);
            }

			// A relative name is resolved against the process's current directory before it is
			// opened.
			fileName = MakeFullFileName(fileName);
			_prj.Open(new GARRETRA.Shared.LocalFileOpenName(fileName), password, _jobManager, _options);
			return _prj;
		}

		/// <summary>
		/// Makes the fully qualified path and file name for the given file.
		/// </summary>
		/// <param name="fileName"></param>
		/// <returns></returns>
		internal static string MakeFullFileName(string fileName)
		{
			// FileInfo throws for an empty name, invalid path characters or a path that is too
			// long, and the catch below turns any of these into EG_E_BADFILENAME.
			try
			{
				FileInfo fi = new FileInfo(fileName);
				fileName = fi.FullName;
			}
			catch (Exception ex)
			{
				// Here they passed in a bad file name. Wrap this exception 
				// in ScriptingException and rethrow so that end users will see 
				// ScriptingExceptions that corresponds with bad file names.
				throw new ScriptingException(SASEGReturnCodes.EG_E_BADFILENAME, ex.Message);
			}
			return fileName;
		}


		/// <summary>
		/// Always replaces the reference held in _prj, so the Project property and later Open calls
		/// use the new object.
		/// </summary>
		public ISASEGProject New()
		{
			_prj = new Project();

            DataSourceManager.DefaultServer = _options.DefaultServer;

			return _prj;
		}

		/// <summary>
		/// Runs the same disposal as IDisposable.Dispose, including writing the failed-credentials
		/// file.
		/// </summary>
		public void Quit()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Both Version and Name come from the assembly attributes read at the end of the
		/// constructor.
		/// </summary>
		public string Version
		{
			get { return _version; }
		}

		public string Name
		{
			get { return _product; }
		}

		public ISASEGProject Project
		{
			get { return _prj; }
		}

		/// <summary>
		/// This property and the ones that simply forward to options read and write the loaded
		/// EGOptions object directly.
		/// </summary>
		public bool GenHTML
		{
			get { return _options.HtmlGenerate; }
			set { _options.HtmlGenerate = value; }
		}

		public bool GenRTF
		{
			get { return _options.RtfGenerate; }
			set { _options.RtfGenerate = value; }
		}

		public bool GenPDF
		{
			get { return _options.PdfGenerate; }
			set { _options.PdfGenerate = value; }
		}

		public bool GenListing
		{
			get { return _options.ShowOutput; }
			set { _options.ShowOutput = value; }
		}

		public bool GenGarretraReport
		{
			get { return _options.GarretraReportGenerate; }
			set { _options.GarretraReportGenerate = value; }
		}

		/// <summary>
		/// A device with no case here reads as an empty string. Note that Emf is exposed as
		/// "SASEMF".
		/// </summary>
		public string GraphImageFormat
		{
			get 
			{ 
				string strValue = string.Empty;
				switch (_options.GraphDevice)
				{
					case GarretraGraphDevice.Activex:
						strValue = "ACTIVEX";
						break;
					case GarretraGraphDevice.Java:
						strValue = "JAVA";
						break;
					case GarretraGraphDevice.Jpeg:
						strValue = "JPEG";
						break;
					case GarretraGraphDevice.Gif:
						strValue = "GIF";
						break;
					case GarretraGraphDevice.ActivexImage:
						strValue = "ACTIVEXIMAGE";
						break;
					case GarretraGraphDevice.JavaImage:
						strValue = "JAVAIMAGE";
						break;
					case GarretraGraphDevice.Emf:
						strValue = "SASEMF";
						break;
				}
				return strValue;
			}

			set 
			{
			    // Matching ignores case, so "jpeg" selects Jpeg, while an unknown name such as
			    // "png" throws EG_E_INVALID_GRAPH_IMAGE_FORMAT and leaves the option unchanged.
			    switch (value.ToUpper())
				{
					case "ACTIVEX":
						_options.GraphDevice = GarretraGraphDevice.Activex;
						break;
					case "JAVA":
						_options.GraphDevice = GarretraGraphDevice.Java;
						break;
					case "JPEG":
						_options.GraphDevice = GarretraGraphDevice.Jpeg;
						break;
					case "GIF":
						_options.GraphDevice = GarretraGraphDevice.Gif;
						break;
					case "ACTIVEXIMAGE":
						_options.GraphDevice = GarretraGraphDevice.ActivexImage;
						break;
					case "JAVAIMAGE":
						_options.GraphDevice = GarretraGraphDevice.JavaImage;
						break;
					case "SASEMF":
						_options.GraphDevice = GarretraGraphDevice.Emf;
						break;
					default:
						string msg = string.Format(GetErrorString("EG_E_INVALID_GRAPH_IMAGE_FORMAT"), value);
						throw new ScriptingException(SASEGReturnCodes.EG_E_INVALID_GRAPH_IMAGE_FORMAT, msg);
				}

			}
		}

		public string PDFODSStyle
		{
			get { return _options.PdfStyle; }
			set { _options.PdfStyle = value; }
		}

		public string RTFODSStyle
		{
			get { return _options.RtfStyle; }
			set { _options.RtfStyle = value; }
		}

		public string HTMLODSStyle
		{
			set 
			{ 
				// Resolves the style by name and stores its name and category. The URL is cleared
				// first and set only for file-associated styles. Any exception while resolving or
				// storing becomes EG_E_INVALID_STYLE, with the requested name in the message.
				try
				{
					StyleInfo styleInfo = GetStyleInfo(value);
					_options.HtmlStyleName = styleInfo.Name;
					_options.HtmlStyleCategory = styleInfo.Category.ToString();
					_options.HtmlStyleUrl = string.Empty;
					if (styleInfo is FileAssociatedStyle)
					{
						_options.HtmlStyleUrl = ((FileAssociatedStyle)styleInfo).Path;
					}
				}
				catch (Exception ex)
				{
					string msg = string.Format(GetErrorString("EG_E_INVALID_STYLE"), value);
					throw new ScriptingException(SASEGReturnCodes.EG_E_INVALID_STYLE, msg, ex);
				}
			}
			// Returns only the stored style name, not its category or URL.
			get { return _options.HtmlStyleName; }
		}

		public string GarretraReportStyle
		{
			set 
			{ 
				// Follows the same steps as HTMLODSStyle, but writes the report style options
				// instead.
				try
				{
					StyleInfo styleInfo = GetStyleInfo(value);
					_options.GarretraReportStyleName = styleInfo.Name;
					_options.GarretraReportStyleCategory = styleInfo.Category.ToString();
					_options.GarretraReportStyleUrl = string.Empty;
					if (styleInfo is FileAssociatedStyle)
					{
						_options.GarretraReportStyleUrl = ((FileAssociatedStyle)styleInfo).Path;
					}
				}
				catch (Exception ex)
				{
					string msg = string.Format(GetErrorString("EG_E_INVALID_STYLE"), value);
					throw new ScriptingException(SASEGReturnCodes.EG_E_INVALID_STYLE, msg, ex);
				}
			}
			get { return _options.GarretraReportStyleName; }
		}

		public string TaskDefaultFootnote
		{
			get { return _options.TaskDefaultFootnote; }
			set { _options.TaskDefaultFootnote = value; }
		}

		public bool TaskUseProcSQLForSort
		{
			get { return _options.TaskSortUseProcSQL; }
			set { _options.TaskSortUseProcSQL = value; }
		}

		public bool TaskCustomCodeBefore
		{
			get { return _options.InsertGARRETRACodeBeforeTask; }
			set { _options.InsertGARRETRACodeBeforeTask = value; }
		}

		public bool TaskCustomCodeAfter
		{
			get { return _options.InsertGARRETRACodeAfterTask; }
			set { _options.InsertGARRETRACodeAfterTask = value; }
		}

		public bool CodeCustomCodeBefore
		{
			get { return _options.InsertGARRETRACodeBeforeCode; }
			set { _options.InsertGARRETRACodeBeforeCode = value; }
		}

		public bool CodeCustomCodeAfter
		{
			get { return _options.InsertGARRETRACodeAfterCode; }
			set { _options.InsertGARRETRACodeAfterCode = value; }
		}

		public bool CodeDisplayAllGeneratedCode
		{
			get { return _options.CodeDisplayGARRETRACode; }
			set { _options.CodeDisplayGARRETRACode = value; }
		}

		/// <summary>
		/// Read by both prompt handlers to decide whether a dialog may be shown.
		/// </summary>
		public bool PromptForCredentials
		{
			get { return this._bPromptForCredentials; }
			set { this._bPromptForCredentials = value; }
		}

        public string QueryOutputTableType
        {
            get
            {
                string strValue = string.Empty;
                switch (_options.QueryOutputType)
                {
                    case QueryOutputResultSet.Table:
                        strValue = "TABLE";
                        break;
                    case QueryOutputResultSet.Report:
                        strValue = "REPORT";
                        break;
                    case QueryOutputResultSet.View:
                        strValue = "VIEW";
                        break;
                }
                return strValue;
            }

            set
            {
                // Matching ignores case. Any name other than TABLE, VIEW or REPORT throws
                // EG_E_INVALID_OUTPUT_TABLE_TYPE and leaves the option unchanged.
                switch (value.ToUpper())
                {
                    case "TABLE":
                        _options.QueryOutputType = QueryOutputResultSet.Table;
                        break;
                    case "VIEW":
                        _options.QueryOutputType = QueryOutputResultSet.View;
                        break;
                    case "REPORT":
                        _options.QueryOutputType = QueryOutputResultSet.Report;
                        break;
                    default:
                        string msg = string.Format(GetErrorString("EG_E_INVALID_OUTPUT_TABLE_TYPE"), value);
                        throw new ScriptingException(SASEGReturnCodes.EG_E_INVALID_OUTPUT_TABLE_TYPE, msg);
                }
            }
        }
		#endregion
	
		#region Internal Methods
		/// <summary>
		/// Gets the GARRETRA.Controls.StyleEditor.StyleInfo object that corresponds to the name passed in
		/// </summary>
		/// <param name="styleName"></param>
		/// <returns>The StyleInfo object that corresponds to the given name.</returns>
		internal static StyleInfo GetStyleInfo(string styleName)
		{
			// Builds a new finder and style list on every call. The built-in styles path is set
			// only when StyleLocations provides one. What comes back for an unknown name depends
			// on FindStyleByName.
			StyleFinder finder = new StyleFinder();
			if (StyleLocations.BuiltInStylesFolder != null)
			{
				finder.BuiltInStylesPath = StyleLocations.BuiltInStylesFolder;
			}
			finder.BuildStyleList();
			return finder.FindStyleByName(styleName);
		}
		#endregion
	}
}
