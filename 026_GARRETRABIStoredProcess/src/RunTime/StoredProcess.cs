/*
 * Runs a stored process on one of two kinds of server, chosen from its logical server GUID: a
 * stored process server, reached through a context that carries parameters and named streams, or a
 * workspace, driven through its language service. Execute builds an Execution, whose constructor
 * connects, makes the context and opens the registered reader and writer streams on the caller's
 * thread, then starts a background thread that runs the job and records status and any error.
 * Callers block through WaitForCompletion, or through the members that call it, before reading the
 * condition code, output parameters, log or result package. Dispose closes the execution's streams
 * and package, then the context and the COM servers, keeping the server when the run asked for its
 * session to be kept.
 */
using System;
using System.Text;
using System.Threading;
using System.Collections;
using System.Runtime.InteropServices;

using GARRETRA;
using GARRETRA.BI.StoredProcess;
using GARRETRA.BI.StoredProcess.RunTime;
using GARRETRA.BI.StoredProcess.Parameters.RunTime;

using GARRETRAObjectManager;

using GARRETRACache;
using GARRETRAStoredProcess;

namespace GARRETRA.BI.StoredProcess.RunTime
{
    public partial class StoredProcess : BaseClasses.StoredProcessBaseMD, IDisposable
    {
        /// <summary>
        /// Which kind of connection this object holds; Connect2Server sets it once and later calls
        /// branch on it. Unconnected is 0, so it is also the enum's default value.
        /// </summary>
        private enum ServerType
        {
            Unconnected = 0
			, StoredProcess
			, Workspace
        } ;
        /// <summary>
        /// Stays Unconnected until Connect2Server succeeds; any other value makes Connect2Server
        /// return early on later calls.
        /// </summary>
        private ServerType m_servertype = ServerType.Unconnected;
   
        // the following fields are used for runtime service paremeter passing
        internal Workspace m_wks = null;
        /// <summary>
        /// Server for stored process runs, from a new connection or from SessionManager when a
        /// session id is set; Dispose releases it unless the last run kept its session.
        /// </summary>
        internal StoredProcessServer m_stp = null;
        /// <summary>
        /// Created by SetSTPContext from the current parameters and hints, then reused by every
        /// later Execution and by the Workspace property until Dispose closes it.
        /// </summary>
        internal StoredProcessContext m_stpContext = null;
        /// <summary>
        /// Empty means no session; a non-empty id makes Connect2Server take the server from
        /// SessionManager and is passed to CreateContext. Execute(string) overwrites it.
        /// </summary>
        private string m_sessionId = "";

        /// <summary>
        /// Created on first read of ParameterList, which hands this object to the table.
        /// </summary>
        private ParameterHash m_parms = null;
        private CustomPropertiesHash m_custProps = new CustomPropertiesHash();
        /// <summary>
        /// Set by Execution.Execute when the server returns a non-empty keep-session buffer; while
        /// true, Dispose does not release m_stp.
        /// </summary>
        private bool m_sessionKept = false;

        // these variables apply to the execution instance
        Hashtable m_readerStreams = new Hashtable();
        /// <summary>
        /// Like m_readerStreams, maps a stream name to its multipass flag; both tables are read by
        /// the Execution constructor, so entries must exist before Execute, and they stay for every
        /// later run.
        /// </summary>
        Hashtable m_writerStreams = new Hashtable();

        // used by asynchronous execution
        Execution m_executionContext = null;
        /// <summary>
        /// Background thread of the latest Execute; every WaitForCompletion overload joins this
        /// thread, so it waits for the newest run even when called on an older Execution.
        /// </summary>
        Thread m_executionThread = null;


        /// <summary>
        /// Only the runtime parameter group is made here; connection, context and parameter table
        /// are created on first use.
        /// </summary>
        public StoredProcess()
        {
            m_parameterGroupRT = new Parameters.RunTime.ParameterGroup();
        }
        public new void Dispose()
        {
            System.Diagnostics.Debug.WriteLine("SP Dispose...");

            if (m_executionThread != null && (m_executionThread.ThreadState & ThreadState.Running) == 0)
            {
                m_executionThread.Abort();
            }
            // The execution's result package and streams were made from the context, so they are
            // closed before the context below.
            if (m_executionContext != null)
            {
                m_executionContext.Dispose();
                m_executionContext = null;
            }

            // Workspace and Unconnected both fall to default, which releases only m_wks.
            switch (m_servertype)
            {
                case ServerType.StoredProcess:
                    if (m_stpContext != null)
                    {
                        // The context is closed, then its COM wrapper is released until its count
                        // reaches zero; the IsComObject test keeps ReleaseComObject, which throws
                        // ArgumentException on a non-COM object, from being reached for one. The
                        // same loop is used for every COM object in this class.
                        m_stpContext.Close();
                        while (Marshal.IsComObject(m_stpContext) && Marshal.ReleaseComObject(m_stpContext) != 0) ;
                        m_stpContext = null;
                    }

                    // A kept session leaves the server alive, since Execution.Execute handed it to
                    // SessionManager.UnlockSession with a timeout.
                    if (m_stp != null && !m_sessionKept)
                    {
                        while (Marshal.IsComObject(m_stp) && Marshal.ReleaseComObject(m_stp) != 0);
                        m_stp = null;
                    }
                    
                    break;
                default:
                    if (m_wks != null)
                    {
                        
                        while (Marshal.IsComObject(m_wks) && Marshal.ReleaseComObject(m_wks) != 0);
                        m_wks = null;
                    }
                    break;
            }
            // Runs after the COM objects above are released; the new modifier hides the base
            // method, so a call through a reference typed as the base class runs only the base
            // method.
            base.Dispose();

            System.Diagnostics.Debug.WriteLine("SP Dispose... Done...");
        }

        #region Public Fields
        public Parameters.RunTime.ParameterGroup ParameterGroup
        {
            get
            {
                return m_parameterGroupRT;
            }
        }

        public CustomPropertiesHash CustomProperties
        {
            get
            {
                return m_custProps;
            }
        }

        /// <summary>
        /// Lazily created so the table is bound to this object; hints from SetHints and the
        /// METAUSER and METAPERSON entries from each Execution are added to this same table and
        /// stay in it afterwards.
        /// </summary>
        public ParameterHash ParameterList
        {
            get
            {
                if (m_parms == null) m_parms = new ParameterHash(this);
                return m_parms;
            }
        }
        /// <summary>
        /// Connect2Server reads it only on the first connection; setting it once the server or
        /// context exists does not change them.
        /// </summary>
        public string SessionId
        {
            get
            {
                return m_sessionId;
            }

            set
            {
                m_sessionId = value;
            }
        }
        
        #endregion

        #region Events
        /// <summary>
        /// Raised from FireCredentialsEventAndTryAgain when a connection fails; a handler sets
        /// TryAgain to ask for another attempt.
        /// </summary>
        public event EventSupport.CredentialsNeededHandler CredentialsNeeded;

        #endregion
        #region Internal Functions
        /// <summary>
        /// Returns true only when Serializer.CredentialsError accepts the COM error and some
        /// handler sets TryAgain. The credential fields and TryAgain are cleared first, then
        /// handlers run one by one in subscription order, stopping at the first that sets TryAgain;
        /// the args are re-read from the parameter array after each call. If handlers ran and none
        /// asked to retry it returns false; with no handlers, or when CredentialsError returns
        /// false, the COM error is thrown wrapped in NotSupportedException.
        /// </summary>
        internal bool FireCredentialsEventAndTryAgain(EventSupport.CredentialsNeededEventArgs cne, COMException ex)
        {
            if (Metadata.Serializer.CredentialsError(ex, cne))
            {
                cne.GARRETRACredential = null;
                cne.MetadataCredential = null;
                cne.LoginReference = null;
                cne.TryAgain = false;
                if (this.CredentialsNeeded != null)
                {
                    Delegate[] dels = this.CredentialsNeeded.GetInvocationList();
                    object[] parms = new object[] { this, cne };
                    for (int i = 0; i < dels.Length; i++)
                    {
                        dels[i].DynamicInvoke(parms);
                        cne = (EventSupport.CredentialsNeededEventArgs)parms[1];
                        if (cne.TryAgain) break;
                    }
                    return cne.TryAgain;
                }
            }
            throw new NotSupportedException(ex.Message, ex);
        }

        /// <summary>
        /// Builds a Workspace only when the logical server's GUID, upper-cased, equals
        /// WorkSpaceServerGUID; any other GUID throws.
        /// </summary>
        private Workspace GetWorkSpace()
        {
            Workspace workspace = null;
            if (LogicalServer.ServerGUID.ToUpper() ==
                Metadata.MetadataRepository.WorkSpaceServerGUID)
            {
                EventSupport.CredentialsNeededEventArgs cne = new EventSupport.CredentialsNeededEventArgs();
                cne.m_serverName = LogicalServer.Name;
                cne.m_servertype = EventSupport.CredentialsNeededEventArgs.ServerOptions.Workspace;
                cne.LoginReference = MetadataRepository.LoginReference;
                cne.MetadataCredential = MetadataRepository.m_connectionLoginDef;
                // Each failed attempt goes to the CredentialsNeeded handlers: a retry loops, a
                // refusal rethrows the original COMException, and with no handlers the first
                // failure becomes a NotSupportedException. A handler that asks to retry every time
                // while CreateObject keeps failing ends the loop with m_tryCount at 1000 and
                // workspace still null.
                while (workspace == null && cne.m_tryCount < 1000)
                {
                    try
                    {
                        // Counted before the call, so the count includes the attempt that fails.
                        cne.m_tryCount++;
                        workspace = (Workspace)Metadata.Serializer.CreateObject(MetadataRepository, LogicalServer, cne);
                    }
                    catch (COMException ex)
                    {
                        if (FireCredentialsEventAndTryAgain(cne, ex))
                        {
                            continue;
                        }
                        else
                            throw;
                    }
                }

                // Reached only when the loop hit its 1000-attempt limit without a workspace.
                if (workspace == null)
                    throw new NotSupportedException("Connection to server failed, giving up after" + cne.m_tryCount.ToString() + "attempts");
            }
            else
            {
                throw new NotSupportedException("Unknown server type");
            }

            return workspace;
        }

        /// <summary>
        /// Same as GetWorkSpace for stored process servers, except that without CredentialsNeeded
        /// handlers it makes a single CreateObject call and lets its exception pass unchanged.
        /// </summary>
        private StoredProcessServer GetSTP()
        {
            StoredProcessServer stpserver = null;
            if (LogicalServer.ServerGUID.ToUpper() ==
                Metadata.MetadataRepository.StoredProcessServerGUID)
            {
                EventSupport.CredentialsNeededEventArgs cne = new EventSupport.CredentialsNeededEventArgs();
                cne.m_serverName = LogicalServer.Name;
                cne.m_servertype = EventSupport.CredentialsNeededEventArgs.ServerOptions.StoredProcess;
                cne.LoginReference = MetadataRepository.LoginReference;
                cne.MetadataCredential = MetadataRepository.m_connectionLoginDef;
                if (this.CredentialsNeeded != null)
                {
                    while (stpserver == null && cne.m_tryCount < 1000)
                    {
                        try
                        {
                            cne.m_tryCount++;
                            stpserver = (StoredProcessServer)Metadata.Serializer.CreateObject(MetadataRepository, LogicalServer, cne);
                        }
                        catch (COMException ex)
                        {
                            if (FireCredentialsEventAndTryAgain(cne, ex))
                            {
                                continue;
                            }
                            else
                                throw;
                        }
                    }

                    if (stpserver == null)
                        throw new NotSupportedException("Connection to server failed, giving up after" + cne.m_tryCount.ToString() + "attempts");
                }
                else
                {
                    stpserver = (StoredProcessServer)Metadata.Serializer.CreateObject(MetadataRepository, LogicalServer, cne);
                }
            }
            else
            {
                throw new NotSupportedException("Unknown server type");
            }

            return stpserver;
        }

        /// <summary>
        /// Chooses the server type from the logical server GUID as stored; once connected it does
        /// nothing, so the server picked by the first call, and the session id read then, stay for
        /// the object's life.
        /// </summary>
        internal void Connect2Server()
        {
            if (m_servertype != ServerType.Unconnected)
                return;

            ObjectFactoryClass of = new ObjectFactoryClass();

            if (m_logicalServer.ServerGUID == Metadata.MetadataRepository.WorkSpaceServerGUID)
            {
                m_wks = GetWorkSpace();
                m_servertype = ServerType.Workspace;

            }
            else if (m_logicalServer.ServerGUID == Metadata.MetadataRepository.StoredProcessServerGUID)
            {
                // With a session id the server comes from the session manager instead of a new
                // connection.
                if (m_sessionId != "")
                {
                    m_stp = SessionManager.ServerFromSessionId(m_sessionId);
                    m_servertype = ServerType.StoredProcess;
                }
                else
                {
                    m_stp = GetSTP();
                    m_servertype = ServerType.StoredProcess;
                }
            }
            else
            {
                throw new NotSupportedException("Unknown server GUID" + m_logicalServer.ServerGUID +
                    "found.  I don't know how to handle this type of s");
            }
        }
        /// <summary>
        /// Maps the Result object's type to reserved hint parameters that tell the server how to
        /// return output. ClearHints runs first so each call starts from the current Result; it is
        /// called by SetSTPContext and by the workspace branch of Execution.Execute, each time
        /// before the parameter arrays are taken.
        /// </summary>
        internal void SetHints()
        {
            ParameterList.ClearHints();
            if (Result is GARRETRA.BI.StoredProcess.Results.ArchivePackage)
            {
                Results.ArchivePackage r = (Results.ArchivePackage)Result;
                ParameterList.AddHint("_RESULT", "PACKAGE_TO_ARCHIVE");
                ParameterList.AddHint("_ARCHIVE_PATH", r.DestinationDirectory.Path);
                ParameterList.AddHint("_ARCHIVE_NAME", r.FileName);
            }
            else if (Result is GARRETRA.BI.StoredProcess.Results.Status)
            {
                ParameterList.AddHint("_RESULT", "STATUS");
            }
            else if (Result is GARRETRA.BI.StoredProcess.Results.Stream)
            {
                ParameterList.AddHint("_RESULT", "STREAM");
            }
            else if (Result is GARRETRA.BI.StoredProcess.Results.TransientPackage)
            {
                // A transient package is archived to a temporary file on a stored process server
                // and sent back to the requester on a workspace; on any other server no _RESULT
                // hint is added.
                if (LogicalServer.ServerGUID ==
                    Metadata.MetadataRepository.StoredProcessServerGUID) // STP server 
                {
                    ParameterList.AddHint("_RESULT", "PACKAGE_TO_ARCHIVE");
                    ParameterList.AddHint("_ARCHIVE_PATH", "TEMPFILE");
                } else if (LogicalServer.ServerGUID == Metadata.MetadataRepository.WorkSpaceServerGUID) {
                    ParameterList.AddHint("_RESULT", "PACKAGE_TO_REQUESTER");
                }
            }
 
            else if (Result is GARRETRA.BI.StoredProcess.Results.WebDAVPR)
            {
                // This test comes before the WebDAV one, so a Result that is both types is
                // rejected here instead of being sent as WebDAV.
                throw new NotSupportedException("WebDAVPR results are not supported");
            }
            else if (Result is GARRETRA.BI.StoredProcess.Results.WebDAV)
            {
                // Proxy, collection URL and HTTP credentials all travel to the server as hint
                // parameters.
                Results.WebDAV r = (Results.WebDAV)Result;
                ParameterList.AddHint("_RESULT", "PACKAGE_TO_WEBDAV");
                ParameterList.AddHint("_HTTP_PROXY_URL", r.ProxyURL);
                ParameterList.AddHint("_COLLECTION_URL", r.FullPath);
                ParameterList.AddHint("_HTTP_USER", r.Credentials.Username);
                ParameterList.AddHint("_HTTP_PASSWORD", r.Credentials.Password);
            }
            else
            {
                // Any other Result type stops the run, and so does a null Result, since every
                // is-test is false for null.
                throw new NotSupportedException("Expected Result type");
            }

        }
        /// <summary>
        /// Requires a stored process server. Hints are set before NamesAndValues is read so they
        /// are among the arrays passed to CreateContext; parameters added after this call do not
        /// reach the context, which is reused while it exists.
        /// </summary>
        internal void SetSTPContext()
        {
            if (m_servertype == ServerType.Unconnected || m_servertype == ServerType.Workspace)
            {
                throw new NotSupportedException("Unappropriate use of internal method SetSTPContext" +
                    m_servertype);
            }
            SetHints();
            SupportClasses.NamesValues nv = ParameterList.NamesAndValues;
            Array nameArray = nv.Names;
            Array valueArray = nv.Values;

            m_stpContext = m_stp.CreateContext(this.SourceCodeDirectory.Path,
                this.SourceCodeFileName, ref nameArray, ref valueArray, m_sessionId);
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// Always connects first. On a stored process server it makes the context if none exists
        /// and stores the context's workspace in m_wks, which GetResultFromArchive depends on.
        /// Reading it before Execute fixes the context with the parameters set so far, since
        /// Execution reuses an existing context.
        /// </summary>
        public Workspace Workspace
        {
            get
            {
                Connect2Server();
                switch (m_servertype)
                {
                    case ServerType.Workspace:
                        break;
                    case ServerType.StoredProcess:
                        if (m_stpContext == null) SetSTPContext();
                        m_wks = (Workspace)m_stpContext.Workspace;
                        break;
                    default:
                        throw new NotSupportedException("Unknown server GUID" + m_logicalServer.ServerGUID +
                             "found.  I don't know how to handle this type of s");
                }
                return m_wks;
            }
        }

        /// <summary>
        /// Registers a reader stream name; calling again with the same name only replaces its
        /// multipass flag. Only names present when Execute builds its Execution get a reader.
        /// </summary>
        public void CreateStreamReader(string streamName, bool multipass)
        {
            if (m_readerStreams.Contains(streamName))
                m_readerStreams[streamName] = multipass;
            else
                m_readerStreams.Add(streamName, multipass);
        }
        /// <summary>
        /// Same as the overload above with multipass false.
        /// </summary>
        public void CreateStreamReader(string streamName)
        {

            if (m_readerStreams.Contains(streamName))
                m_readerStreams[streamName] = false;
            else
                m_readerStreams.Add(streamName, false);
        }
        /// <summary>
        /// Writer counterpart of CreateStreamReader; both tables are used only by the Execution
        /// constructor and only on stored process servers.
        /// </summary>
        public void CreateStreamWriter(string streamName, bool multipass)
        {
            if (m_writerStreams.Contains(streamName))
                m_writerStreams[streamName] = multipass;
            else
                m_writerStreams.Add(streamName, multipass);
        }
        public void CreateStreamWriter(string streamName)
        {

            if (m_writerStreams.Contains(streamName))
                m_writerStreams[streamName] = false;
            else
                m_writerStreams.Add(streamName, false);
        }

        /// <summary>
        /// The Execution constructor runs on the calling thread, so connection, context and stream
        /// failures are thrown from here; only the run itself happens on the background thread,
        /// whose failures end up in Execution.Error. A background thread does not keep the process
        /// alive, so a caller must wait before exiting.
        /// </summary>
        public Execution Execute(string sessionId)
        {
            m_sessionId = sessionId;
            // A process named replay always returns its output as a _WEBOUT stream, whatever
            // Result was set.
            if (Name == "replay")
            {
                Results.Stream r = new GARRETRA.BI.StoredProcess.Results.Stream();
                r.Name = "_WEBOUT";
                this.Result = r;
            }
            m_executionContext = new Execution(sessionId, this);

            m_executionThread = new Thread(new ThreadStart(m_executionContext.Execute));
            m_executionThread.IsBackground = true;
            m_executionThread.Start();
            return m_executionContext;
        }

        /// <summary>
        /// Reuses the stored session id, which is empty unless set through SessionId or an earlier
        /// Execute(string).
        /// </summary>
        public Execution Execute()
        {
            m_executionContext = Execute(m_sessionId);
            return m_executionContext;
        }

        public Execution ExecutionContext
        {
            get
            {
                return m_executionContext;
            }
        }
        #endregion
        #region Events
        /// <summary>
        /// Raised on the execution thread from Execution.Execute's finally block, with the
        /// Execution as sender and the final status, Finished or Error.
        /// </summary>
        public delegate void ExecutionCompleteHandler(object sender, ExecutionStatusOptions status);
        public event ExecutionCompleteHandler ExecutionComplete;
        #endregion
        #region Subclasses
        public partial class Execution
        {
            private string m_sessionId;
            private StoredProcess m_parent;
            /// <summary>
            /// Set by GetResultFromArchive or, for a transient package on a workspace, filled by
            /// ExecuteWithResults during the run; released in Dispose.
            /// </summary>
            private ResultPackage m_resultPackage;
            /// <summary>
            /// Exception caught by Execute; CheckedWaitForCompletion rethrows it.
            /// </summary>
            private Exception m_error;
            private Hashtable m_streamReaders;
            private Hashtable m_streamWriters;
            /// <summary>
            /// Moves from NotStarted to Connecting to Running, then to Finished or Error; written
            /// by the execution thread and read by WaitForCompletion after Join.
            /// </summary>
            private ExecutionStatusOptions m_executionStatus;

            /// <summary>
            /// Prepares what must exist before the run: connects if needed, then on a stored
            /// process server makes the context and opens one CacheReader or CacheWriter per
            /// registered name. Status stays Connecting until the thread starts running.
            /// </summary>
            internal Execution(string sessionId, StoredProcess parent)
            {
                m_resultPackage = null;
                m_error = null;
                m_streamReaders = new Hashtable();
                m_streamWriters = new Hashtable();
                m_executionStatus = ExecutionStatusOptions.NotStarted;
                m_sessionId = sessionId;
                m_parent = parent;

                m_executionStatus = ExecutionStatusOptions.Connecting;
                // Connects only when not yet connected; Connect2Server makes the same check
                // itself.
                if (m_parent.m_servertype == ServerType.Unconnected)
                    m_parent.Connect2Server();


                // Must come before the reader loop below so a Stream result's name gets a reader.
                if (m_parent.Result is GARRETRA.BI.StoredProcess.Results.Stream)
                {
                    GARRETRA.BI.StoredProcess.Results.Stream res = (GARRETRA.BI.StoredProcess.Results.Stream)m_parent.Result;
                    // The Stream result's name joins the parent's reader list, replacing any entry
                    // already registered, for example on a second Execute.
                    m_parent.m_readerStreams[res.Name] = res.MultiPass;
                }

                if (m_parent.m_servertype == ServerType.StoredProcess)
                {
                    // An existing context is reused, so the parameters and hints fixed when it was
                    // made stay for this run.
                    if (m_parent.m_stpContext == null) m_parent.SetSTPContext();
                    // The flag becomes the mode string: true gives "multipass", false an empty
                    // string. Each reader is wrapped with the parent and kept under its name for
                    // SelectStreamReader, and Dispose closes it.
                    foreach (string name in m_parent.m_readerStreams.Keys)
                    {
                        System.Diagnostics.Debug.WriteLine("SP executing... Create reader stream: " + name);
                        bool multipassSwitch = (bool)m_parent.m_readerStreams[name];
                        string multipassString = "";
                        if (multipassSwitch) multipassString = "multipass";
                        CacheReader cr = m_parent.m_stpContext.CreateStreamReader(name, multipassString);
                        StreamReader sr = new StreamReader(cr, m_parent);
                        m_streamReaders.Add(name, sr);
                    }

                    foreach (string name in m_parent.m_writerStreams.Keys)
                    {
                        System.Diagnostics.Debug.WriteLine("SP executing... Create writer stream: " + name);
                        bool multipassSwitch = (bool)m_parent.m_writerStreams[name];
                        string multipassString = "";
                        if (multipassSwitch) multipassString = "multipass";

                        CacheWriter cw = m_parent.m_stpContext.CreateStreamWriter(name, multipassString);
                        StreamWriter sw = new StreamWriter(cw, m_parent);
                        m_streamWriters.Add(name, sw);
                    }
                }


                // Added on every construction; on a workspace server they reach the run through
                // NamesAndValues in Execute, while on a stored process server the context above
                // was already made.
                m_parent.ParameterList.Add("METAUSER", m_parent.MetadataRepository.MetaUser);
                m_parent.ParameterList.Add("METAPERSON", m_parent.MetadataRepository.MetaPerson);
            }

            /// <summary>
            /// Errors while closing the result package are swallowed so the streams are still
            /// closed; the package is released down to a zero reference count.
            /// </summary>
            internal void Dispose()
            {
                System.Diagnostics.Debug.WriteLine("SP execution Dispose...");
                try
                {
                    if (m_resultPackage != null)
                    {
                        m_resultPackage.Close();
                        while (Marshal.IsComObject(m_resultPackage) && Marshal.ReleaseComObject(m_resultPackage) != 0);
                    }
                }
                catch {}
                
                foreach(string name in m_streamReaders.Keys) 
                {
                    System.Diagnostics.Debug.WriteLine("SP closing stream reader..." + name);
                    StreamReader sr = (StreamReader)m_streamReaders[name];
                    sr.Close();
                }
                foreach(string name in m_streamWriters.Keys) 
                {
                    System.Diagnostics.Debug.WriteLine("SP closing stream writer..." + name);
                    StreamWriter sw = (StreamWriter)m_streamWriters[name];
                    sw.Close();
                }

                System.Diagnostics.Debug.WriteLine("SP execution Dispose... Done");

            }

            /// <summary>
            /// Cached after the first success. The package path comes from the server's
            /// _ARCHIVE_FULLPATH output on a stored process server, or from the ArchivePackage's
            /// FullPath on a workspace. It is opened through the Utilities of m_parent.m_wks, so on
            /// a stored process server the parent's Workspace property must have been read first.
            /// </summary>
            private ResultPackage GetResultFromArchive()
            {
                if (m_resultPackage != null) return m_resultPackage;
                if (!(m_parent.Result is Results.ArchivePackage ||
                    m_parent.Result is Results.TransientPackage))
                {
                    throw new NotSupportedException("This stored process does not generate a result pac");
                }


                // for ArchivePackage, it returns the path of the run
                // for TransientPackae it returns a temporary path
                string packagePath = "";
                if (m_parent.m_servertype == ServerType.StoredProcess)
                {
                    Array names = new string[] 
                            {"_ARCHIVE_FULLPATH"};
                    Array result = null;
                    // Names and result go by ref; element 0 of the returned array is the full
                    // path, and an empty path makes the browse below throw instead of opening.
                    m_parent.m_stpContext.GetOutputParameters(ref names, ref result);
                    packagePath = (string)result.GetValue(0);
                }
                else if (m_parent.m_servertype == ServerType.Workspace)
                {

                    // Only reached for an ArchivePackage, since ResultPackage calls this on a
                    // workspace for that type only.
                    GARRETRA.BI.StoredProcess.Results.ArchivePackage arch = (GARRETRA.BI.StoredProcess.Results.ArchivePackage)m_parent.Result;
                    packagePath = arch.FullPath;
                }

                Utilities util = null;
                ResultPackageService rps = null;
                try
                {
                    util = (Utilities)m_parent.m_wks.Utilities;
                    rps = util.ResultPackageService;

                    if (packagePath != "")
                    {

                        // A one-row, two-column table of empty strings, passed by ref to
                        // BrowseResultPackage.
                        Array table = (new string[1, 2] { { "", "" } });
                        System.Diagnostics.Debug.WriteLine("browseresultpackage path: " + packagePath);
                        m_resultPackage = rps.BrowseResultPackage("ARCHIVE", packagePath, ref table);


                        return m_resultPackage;
                    }
                    else throw new NotSupportedException("This stored process does not appear to have genera");
                }
                finally
                {
                    // The helpers are released whether browsing worked or not; the package itself
                    // stays in m_resultPackage for the caller.
                    if (util != null) while (Marshal.IsComObject(util) && Marshal.ReleaseComObject(util) != 0);
                    if (rps != null) while (Marshal.IsComObject(rps) && Marshal.ReleaseComObject(rps) != 0);

                }

            }

            /// <summary>
            /// Checks the Result type before waiting, so a wrong type fails at once; otherwise it
            /// waits, rethrowing a run error, then fetches the package. On a workspace a transient
            /// package was filled in by ExecuteWithResults, so no branch sets it and only the null
            /// test applies.
            /// </summary>
            public ResultPackage ResultPackage
            {
                get
                {
                    if (!(m_parent.Result is Results.ArchivePackage ||
                        m_parent.Result is Results.TransientPackage))
                    {
                        throw new NotSupportedException("Result is not an Archive or Transient package, the");
                    }

                    if (m_resultPackage != null) return m_resultPackage;

                    CheckedWaitForCompletion();

                    switch (m_parent.m_servertype)
                    {
                        case ServerType.Workspace:
                            if (m_parent.Result is Results.ArchivePackage)
                            {
                                m_resultPackage = GetResultFromArchive();
                            }
                            break;
                        case ServerType.StoredProcess:
                            if (m_parent.Result is Results.ArchivePackage ||
                                m_parent.Result is Results.TransientPackage)
                            {
                                // Read for its side effect: it stores the context's workspace in
                                // m_parent.m_wks, which GetResultFromArchive needs.
                                Workspace w = m_parent.Workspace;
                                m_resultPackage = GetResultFromArchive();
                            }
                            break;
                        default:
                            throw new NotSupportedException("Unknown server type");
 
                    }

                    if (m_resultPackage == null)
                    {
                        throw new NotSupportedException("Invalid results package returned!");
                    }
                    return m_resultPackage;
                }
            }


            public ExecutionStatusOptions ExecutionStatus
            {
                get
                {
                    return m_executionStatus;
                }
            }

            public Exception Error
            {
                get
                {
                    return m_error;
                }
            }
            /// <summary>
            /// Body of the background thread. Every exception is caught and stored with status
            /// Error, so nothing escapes the thread; the finally block unlocks the session if still
            /// locked, raises ExecutionComplete and releases the COM services.
            /// </summary>
            internal void Execute()
            {
                LanguageService l = null;
                StoredProcessService stps = null;
                bool sessionLocked = false;

                try
                {

                    if (m_parent.m_servertype == ServerType.StoredProcess)
                    {
                        m_executionStatus = ExecutionStatusOptions.Running;
                        SessionManager.LockSession(m_parent.m_stpContext.SessionID);
                        // Set right after the lock so that an exception from the server's Execute
                        // or from reading the timeout still unlocks the session in finally.
                        sessionLocked = true;
                        string bufferKeepSession = null;
                        m_parent.m_stpContext.Execute(ref bufferKeepSession);
                        // examine buffer.  
                        // bufferKeepSession == "" implies session has been destroyed
                        if (bufferKeepSession != "")
                        {
                            Array names = new string[] { "_SESSION_TIMEOUT" };
                            Array r = null;
                            m_parent.m_stpContext.GetOutputParameters(ref names, ref r);

                            // The timeout arrives as text in seconds: " 900" trims and converts to
                            // 900, a TimeSpan of 15 minutes. Text that is not a number throws
                            // here, the run ends as Error and finally unlocks the session.
                            int timeout = Convert.ToInt32(((string[])r)[0].Trim());
                            TimeSpan ts = new TimeSpan(0, 0, timeout);
                            // Cleared before each unlock so finally does not unlock a second time.
                            sessionLocked = false;
                            SessionManager.UnlockSession(m_parent.m_stpContext.SessionID, ts, m_parent.m_stp);
                            // Marks the server as belonging to the kept session so
                            // StoredProcess.Dispose does not release it.
                            m_parent.m_sessionKept = true;
                        }
                        else
                        {
                            sessionLocked = false;
                            SessionManager.UnlockSession(m_parent.m_stpContext.SessionID);
                            m_parent.m_sessionKept = false;
                        }

                    }
                    else if (m_parent.m_servertype == ServerType.Workspace)
                    {
                        m_parent.SetHints();
                        SupportClasses.NamesValues nv = m_parent.ParameterList.NamesAndValues;
                        StringBuilder parms =new StringBuilder();

                        // Parameters become one "NAME=value " string with a trailing space; for a
                        // workspace NamesAndValues gives each value in quotes, so a value with
                        // spaces stays one token.
                        for (int i = 0; i < nv.Names.Length; i++)
                        {
                            parms.Append(nv.Names[i] + "=" + nv.Values[i] + " ");
                        }

                        l = m_parent.m_wks.LanguageService;
                        stps = l.StoredProcessService;
                        // SourceCodeDirectory is joined by its string form after the file: prefix.
                        stps.Repository = "file:" + m_parent.SourceCodeDirectory;

                        m_executionStatus = ExecutionStatusOptions.Running;
                        if (m_parent.Result is Results.Status)
                        {
                            stps.Execute(m_parent.SourceCodeFileName, parms.ToString());
                        }
                        else if (m_parent.Result is Results.TransientPackage)
                        {
                            stps.ExecuteWithResults(m_parent.SourceCodeFileName, parms.ToString(),
                                ref m_resultPackage);
                        }
                        else if (m_parent.Result is Results.ArchivePackage)
                        {
                            Results.ArchivePackage package = (Results.ArchivePackage)m_parent.Result;
                            // No separator is added here, so the path is the directory's text
                            // followed directly by the file name.
                            stps.ResultPackageArchivePath = package.DestinationDirectory + package.FileName;
                            stps.Execute(m_parent.SourceCodeFileName, parms.ToString());
                        }
                        else
                        {
                            // Stream and other results cannot run on a workspace; this exception
                            // is caught below and recorded as Error.
                            throw new COMException("Internal Error: Invalid Result type for workspace");
                        }
                    }
                    // Reached only when neither branch threw.
                    m_executionStatus = ExecutionStatusOptions.Finished;
                }
                catch (Exception e)
                {
                    m_executionStatus = ExecutionStatusOptions.Error;
                    m_error = e;
                }
                finally
                {
                    if (sessionLocked)
                        SessionManager.UnlockSession(m_parent.m_stpContext.SessionID);
                    // Invoked on the background thread after the session unlock, with Finished or
                    // Error.
                    if (m_parent.ExecutionComplete != null)
                        m_parent.ExecutionComplete(this, this.m_executionStatus);
                    if (l != null) while (Marshal.IsComObject(l) && Marshal.ReleaseComObject(l) != 0);
                    if (stps != null) while (Marshal.IsComObject(stps) && Marshal.ReleaseComObject(stps) != 0);
                }
            }

            // this is the function that services need to use when the normal parameter assignment and
            // return mechanisms are not sufficient (for example, to return a completed web page
            // from a stored process, or upload an XML file to do initial page creation)
            public StreamReader SelectStreamReader(string name)
            {
                // Only names registered before Execute, plus a Stream result's own name, are
                // present; any other name throws.
                if (m_parent.m_servertype == ServerType.Workspace)
                {
                    throw new NotSupportedException("Workspace servers do not support streams");
                }
                if (m_streamReaders.Contains(name))
                {
                    StreamReader sr = (StreamReader)m_streamReaders[name];
                    return sr;
                }
                else
                {
                    throw new NotSupportedException(name + "not defined as a reader stream");
                }
            }
            // this is the function that services need to use when the normal parameter assignment and
            // return mechanisms are not sufficient (for example, to return a completed web page
            // from a stored process, or upload an XML file to do initial page creation)
            public StreamWriter SelectStreamWriter(string name)
            {
                // Same lookup as SelectStreamReader, over the writer streams.
                if (m_parent.m_servertype == ServerType.Workspace)
                {
                    throw new NotSupportedException("Workspace servers do not support streams");
                }
                if (m_streamWriters.Contains(name))
                {
                    StreamWriter sw = (StreamWriter)m_streamWriters[name];
                    
                    return sw;
                }
                else
                {
                    throw new NotSupportedException(name + "not defined as a writer stream");
                }
            }


            /// <summary>
            /// Join with a timeout in milliseconds returns the status at that moment, which is
            /// Connecting or Running if the run has not ended.
            /// </summary>
            public ExecutionStatusOptions WaitForCompletion(int timeout)
            {
                m_parent.m_executionThread.Join(timeout);
                return m_executionStatus;
            }
            public ExecutionStatusOptions WaitForCompletion(TimeSpan timeout)
            {
                m_parent.m_executionThread.Join(timeout);
                return m_executionStatus;
            }
            /// <summary>
            /// Blocks until the thread ends, so the status returned is final.
            /// </summary>
            public ExecutionStatusOptions WaitForCompletion()
            {
                m_parent.m_executionThread.Join();
                return m_executionStatus;
            }
            /// <summary>
            /// Turns the final status into an exception: a stored error is rethrown, and any status
            /// other than Finished or Error also throws. The second WaitForCompletion joins a
            /// thread that has already ended, so it returns at once.
            /// </summary>
            private void CheckedWaitForCompletion()
            {
                if (WaitForCompletion() == ExecutionStatusOptions.Finished)
                {
                    return;
                }
                else if (WaitForCompletion() == ExecutionStatusOptions.Error)
                {
                    if (m_error != null) throw m_error;
                    else throw new NotSupportedException("Unknown exception: SP executed with an unreported");
                }
                else
                {
                    throw new NotSupportedException("Unknown exception: SP execution thread ended in an");
                }
            }

            // method for returning a GARRETRA condition code
            public int GARRETRAConditionCode
            {
                get
                {
                    // Waits and throws if the run failed; a workspace run always gives 0, as only
                    // the context supplies a condition code.
                    int ret = 0;
                    CheckedWaitForCompletion();
                    if (m_parent.m_servertype == ServerType.StoredProcess)
                    {
                        ret = m_parent.m_stpContext.GARRETRAConditionCode;
                    }

                    return ret;
                }
            }

            // method to return output parameters
            public void GetOutputParameters(string[] names, out string[] values)
            {
                // values stays null on a workspace server; on a stored process server the names
                // array is passed as given and the server's result array is cast to string[].
                CheckedWaitForCompletion();
                values = null;
                if (m_parent.m_servertype == ServerType.StoredProcess)
                {
                    Array result = null;
                    Array n = names;
                    m_parent.m_stpContext.GetOutputParameters(ref n, ref result);

                    values = (string[])result;
                }
            }

            //Next method returns strings including crlf
            public string[] GetGARRETRALog(int maxlines, GARRETRALogFormatOptions format)
            {
                // Waits first, so the log is read only after the run has ended.
                CheckedWaitForCompletion();
                string[] ret = null;
                switch (format)
                {
                    case GARRETRALogFormatOptions.HTML:
                        ret = GetHTMLLog(maxlines, format);
                        break;
                    case GARRETRALogFormatOptions.PlainText:
                        ret = GetPlainTextLog(maxlines, format);
                        break;
                    case GARRETRALogFormatOptions.GARRETRAColumnTagged:
                        ret = GetGARRETRAColumnTaggedLog(maxlines, format);
                        break;
                    default:
                        throw new NotSupportedException("Invalid/Unexpected format option" + format.ToString());
                }
                return ret;
            }


            /// <summary>
            /// Fills three parallel arrays, one entry per log line up to maxlines: carriage
            /// control, line type and text. A workspace reads them through a LanguageService that
            /// is released right after; an unconnected object leaves all three null.
            /// </summary>
            private void GrabRawLogLines(int maxlines,
				out StoredProcessContextCarriageControl[] cc,
				out StoredProcessContextLineType[] type,
				out string[] text)
            {
				
				Array carriageControls = null;
                Array lineTypes = null;
                Array lines = null;
				
                if (m_parent.m_servertype == ServerType.StoredProcess)
                {
                    m_parent.m_stpContext.GetGarretraLog(maxlines, ref carriageControls, ref lineTypes, ref lines);

                }
                else if (m_parent.m_servertype == ServerType.Workspace)
                {

                    LanguageService l = m_parent.m_wks.LanguageService;
                    l.FlushLogLines(maxlines, ref carriageControls, ref lineTypes, ref lines);
                    while (Marshal.IsComObject(l) && Marshal.ReleaseComObject(l) != 0) ;
                }

                // examine and massage buffers for a naked/plain text log
				cc = (StoredProcessContextCarriageControl[])carriageControls;
				type = (StoredProcessContextLineType[])lineTypes;
				text = (string[])lines;
			}

			//Next method returns strings including crlf
			private string[] GetPlainTextLog(int maxlines, GARRETRALogFormatOptions format)
			{

				// examine buffers for a plain text log
				StoredProcessContextCarriageControl[] cc;
				StoredProcessContextLineType[] type;
				string[] text;

				GrabRawLogLines(maxlines, out cc, out type, out text);

				// One result string per text line; cc is indexed with the same i, so both arrays
				// must be the same length.
				string[] result = new string[text.Length];
				// text processing code to format output

				for (int i = 0; i < text.Length; i++)
				{
					// The carriage control picks the line ending: text "NOTE" with LogDoubleSpace
					// becomes "NOTE" followed by two Environment.NewLine; overstrike ends with a
					// bare carriage return so the next line prints over this one; new page ends
					// with a form feed; unknown codes end like LogNormal.
					switch (cc[i])
					{
						case StoredProcessContextCarriageControl.LogNormal:
							result[i] = text[i] + Environment.NewLine;
							break;
						case StoredProcessContextCarriageControl.LogNewpage:
							result[i] = text[i] + (char)12;   // form feed
							break;
						case StoredProcessContextCarriageControl.LogOverstrike:
							result[i] = text[i] + '\r';
							break;
						case StoredProcessContextCarriageControl.LogDoubleSpace:
							result[i] = text[i] + Environment.NewLine + Environment.NewLine;
							break;
						case StoredProcessContextCarriageControl.LogTripleSpace:
							result[i] = text[i] + Environment.NewLine + Environment.NewLine + Environment.NewLine;
							break;
						default:
							result[i] = text[i] + Environment.NewLine;
							break;
					}

				}
				return result;
			}

            /// <summary>
            /// Selects the formatter GetGARRETRALog dispatches to.
            /// </summary>
            public enum GARRETRALogFormatOptions
            {
                HTML
                , PlainText
                , GARRETRAColumnTagged
            }
        }
		#endregion
		#region Support Enums
        /// <summary>
        /// Lifecycle order of an Execution; only Finished and Error are final.
        /// </summary>
        public enum ExecutionStatusOptions
        {
            NotStarted
            , Connecting
            , Running
            , Finished
            , Error
        }
		#endregion
    }

}
