/*
 * Keeps a process-wide registry of sessions, each tied to a stored process server that several
 * sessions can share through a reference count. LockSession returns at once for a registered
 * session after refreshing its last-used time. Otherwise it creates a named Mutex, stores it in
 * SessionLocks and waits on it, so the calling thread holds that session until an UnlockSession
 * overload releases it. The three-argument UnlockSession registers the session before releasing.
 * ServerFromSessionId and RemoveSession first wait out any held mutex, then look up or remove
 * entries while locking Sessions before Servers.
 */
using System;
using System.Xml.Xsl;
using System.Xml.Serialization;
using System.Collections;
using System.Threading;
using Marshal=System.Runtime.InteropServices.Marshal;
using System.Resources;

namespace GARRETRA.BI.StoredProcess.RunTime
{
    internal partial class SessionManager
    {
        private static ResourceManager m_rm = null;
        /// <summary>
        /// Creates the ResourceManager on first use and returns the localized string for the key;
        /// the messages below pass their English text as the key.
        /// </summary>
        private static string r(string key)
        {
            if ( m_rm == null )
                m_rm = new ResourceManager("GARRETRA.BI.StoredProcess.Localization", System.Reflection.Assembly.GetExecutingAssembly());
            return m_rm.GetString(key);
        }

        /// <summary>
        /// Holds one entry per server workspace identifier, shared by every session whose ServerId
        /// matches it.
        /// </summary>
        private class ServerInfo
        {
            public string Id;

            public GARRETRAStoredProcess.StoredProcessServer StpServer = null;
            public System.DateTime Created = DateTime.Now;
            public System.DateTime LastUsed = DateTime.Now;
            /// <summary>
            /// Goes up by one for each new session in AddUpdateSession and down by one in
            /// PrivateRemoveSession; at zero or below the entry is dropped and its server released.
            /// </summary>
            public int RefCnt = 0;

            public ServerInfo(string id)
            {
                Id = id;
            }
        }

        private partial class SessionInfo
        {
            public string Id;
            public System.DateTime Created;
            public System.DateTime LastUsed;
            /// <summary>
            /// Counted from LastUsed, not Created: with LastUsed at 10:00 and a 20-minute Timeout,
            /// ServerFromSessionId rejects the session after 10:20.
            /// </summary>
            public System.TimeSpan Timeout;
            public string ServerId;
        }

        /// <summary>
        /// Session id to SessionInfo; Servers maps ServerId to ServerInfo; SessionLocks maps
        /// session id to the Mutex held while the session is pending.
        /// </summary>
        internal static Hashtable Sessions = new Hashtable();
        internal static Hashtable Servers = new Hashtable();
        internal static Hashtable SessionLocks = new Hashtable();

        public static void LockSession( string sessionId )
        {
            SessionManager.SessionInfo sessInfo = null;

            // Lock the sessions hashtable
            lock( Sessions )
            {
                // A registered session needs no mutex; only its timestamp is refreshed.
                if( Sessions.Contains( sessionId ) )
                {
                    sessInfo            = (SessionManager.SessionInfo)Sessions[sessionId];                  
                    sessInfo.LastUsed   = System.DateTime.Now;              
                    return;
                }
            }

            // else Lock the Session Mutex table and Wait on the mutex
            Monitor.Enter(SessionLocks);
            try
            {
                // A second LockSession for a pending session returns without waiting again.
                if( SessionLocks.Contains( sessionId ) )
                {
                    // if we already have a lock on the specified session there is nothing to do
                    return;
                }
                // The Mutex is named after the session id and is not initially owned, so WaitOne
                // below acquires it. The wait runs while the SessionLocks monitor is held, so
                // other lock and unlock calls block until it returns.
                Mutex sessionMutex          = new Mutex(false, sessionId );
                SessionLocks.Add( sessionId, sessionMutex );
                // The current thread will now have the lock on this session
                sessionMutex.WaitOne();              
            }
            finally
            {
                Monitor.Exit(SessionLocks);
            }
        }


        public static void UnlockSession( string sessionId )
        {
            Monitor.Enter(SessionLocks);
            try
            {
                if( !SessionLocks.Contains( sessionId ) )
                {
                    return;
                }
                // Mutex ownership is per thread, so ReleaseMutex must run on the thread that
                // called LockSession; the entry is then removed so a later LockSession creates a
                // new mutex.
                Mutex sessionMutex  = (Mutex)SessionLocks[sessionId];               
                sessionMutex.ReleaseMutex();            
                SessionLocks.Remove( sessionId );
            }
            finally
            {
                Monitor.Exit(SessionLocks);
            }
    }


    /// <summary>
    /// Adds or refreshes the session before releasing the mutex, so a thread waiting in
    /// ServerFromSessionId finds it in Sessions once the wait ends.
    /// </summary>
    public static void UnlockSession( string sessionId, System.TimeSpan timeout, GARRETRAStoredProcess.StoredProcessServer stp )
    {
        Monitor.Enter(SessionLocks);
        try
        {
            if( !SessionLocks.Contains( sessionId ) )
            {
                return;
            }
            AddUpdateSession( sessionId, timeout, stp );
            Mutex sessionMutex  = (Mutex)SessionLocks[sessionId];               
            sessionMutex.ReleaseMutex();            
            SessionLocks.Remove( sessionId );
        }
        finally
        {
            Monitor.Exit(SessionLocks);
        }
    }


        public static GARRETRAStoredProcess.StoredProcessServer ServerFromSessionId(string sessionId)
        {
            SessionManager.SessionInfo session = null;
            SessionManager.ServerInfo serverInfo            = null;
            GARRETRAStoredProcess.StoredProcessServer stpServer = null;

            // Waiting and then releasing at once blocks only until the thread that holds the
            // pending session lets it go, without keeping ownership.
            Mutex sessionMutex  = (Mutex)SessionLocks[sessionId];
            if( sessionMutex != null )
            {
                sessionMutex.WaitOne();
                sessionMutex.ReleaseMutex();
            }


            lock( Sessions )
            {
                if( Sessions.Contains( sessionId ) )
                {
                    session = (SessionManager.SessionInfo)Sessions[sessionId];                  
                    lock( Servers )
                    {
                        // Check to see if this session had timed out
                        if( session.LastUsed.Add( session.Timeout ) < DateTime.Now )
                        {
                            // Both Sessions and Servers are locked here, as PrivateRemoveSession
                            // expects.
                            PrivateRemoveSession( sessionId );
                            throw new System.NotSupportedException(r("This session (") + sessionId + r(") has timed out and is no longer available") );
                        }

                        if( Servers.Contains( session.ServerId ) )
                        {
                            // A successful lookup counts as use and refreshes the timeout of both
                            // the session and its server.
                            session.LastUsed = System.DateTime.Now;
                            serverInfo          = (SessionManager.ServerInfo)Servers[session.ServerId];
                            serverInfo.LastUsed = System.DateTime.Now;
                            stpServer = serverInfo.StpServer;                                                       
                        }
                        else
                        {
                            throw new System.NotSupportedException(r("Invalid Session Server Id.  Can't locate server id") + sessionId );
                        }
                    }                       
                }
                else
                {
                    throw new System.NotSupportedException(r("Invalid Session Id -") + sessionId + r(".  Session Id not found in session table.")  );
                }
            }
            return stpServer;
        }


        /// <summary>
        /// An existing session is only refreshed, so its timeout and server stay as first set. A
        /// new session takes its ServerId from the workspace's UniqueIdentifier, and sessions on
        /// the same workspace share one ServerInfo. The first session stores stp; each later one
        /// only increments RefCnt.
        /// </summary>
        private static void AddUpdateSession( string sessionId, System.TimeSpan timeout, GARRETRAStoredProcess.StoredProcessServer stp )
        {           
            SessionManager.SessionInfo session = null;
            SessionManager.ServerInfo  serverInfo = null;

            lock( Sessions )
            {
                if( Sessions.Contains( sessionId ) )
                {
                    // If we have an existing session, update its last used time
                    session = (SessionManager.SessionInfo)Sessions[sessionId];
                    session.LastUsed = System.DateTime.Now;
                    return;
                }

                // Create a new session
                session = new SessionManager.SessionInfo( sessionId );
                session.ServerId = ((Workspace)stp.ServerWorkSpace).UniqueIdentifier;
                session.Timeout = timeout;
                // The session is added before its server entry, but Sessions stays locked
                // throughout, so readers never see it without its ServerInfo.
                Sessions.Add( sessionId, session );
                // Add's or Update's the count for the specified session's server
                lock( Servers )
                {               
                    if( Servers.Contains( session.ServerId ) )
                    {                       
                        serverInfo          = (SessionManager.ServerInfo)Servers[session.ServerId];                       
                        serverInfo.LastUsed = System.DateTime.Now;
                        serverInfo.RefCnt++;
                    }
                    else
                    {                       
                        serverInfo          = new SessionManager.ServerInfo( session.ServerId );
                        serverInfo.StpServer = stp;
                        serverInfo.RefCnt++;
                        Servers.Add( session.ServerId, serverInfo );
                    }
                }
            }
        }


        /// <summary>
        /// Callers must hold the locks on Sessions and Servers; an unknown id is ignored.
        /// </summary>
        private static void PrivateRemoveSession( string sessionId )
        {           
            if( Sessions.Contains( sessionId ) )
            {
                SessionManager.SessionInfo session = (SessionManager.SessionInfo)Sessions[sessionId];

                SessionManager.ServerInfo serverInfo = (SessionManager.ServerInfo)Servers[session.ServerId];
                serverInfo.RefCnt--;
                if(serverInfo.RefCnt <= 0 )
                {   
                    // Calls ReleaseComObject until the runtime callable wrapper's count reaches
                    // zero, dropping every reference this process holds; a non-COM server is just
                    // cleared.
                    do{}
                    while (Marshal.IsComObject(serverInfo.StpServer) && Marshal.ReleaseComObject(serverInfo.StpServer) != 0);
                    serverInfo.StpServer = null;

                    Servers.Remove( session.ServerId );
                }

                // The session entry goes last, after its server's count has been adjusted.
                Sessions.Remove( sessionId ); 
            }
        }


        public static void RemoveSession( string sessionId )
        {
            // Waits out any thread that still holds the session so a pending session is not
            // removed halfway through creation.
            Mutex sessionMutex  = (Mutex)SessionLocks[sessionId];
            if( sessionMutex != null )
            {
                sessionMutex.WaitOne();
                sessionMutex.ReleaseMutex();
            }

            if( sessionId == null )
            {
                throw new System.ArgumentNullException( r("sessionId cannot be null") );
            }
            // An empty id is rejected with the same exception type as a null one.
            if( sessionId == "" )
            {
                throw new System.ArgumentNullException( r("sessionId cannot be empty ()")  );
            }
            // Lock the hashtables for a snapshot

            lock( Sessions )
            {
                lock( Servers )
                {
                    PrivateRemoveSession( sessionId );
                }
            }


        }

    }

}
