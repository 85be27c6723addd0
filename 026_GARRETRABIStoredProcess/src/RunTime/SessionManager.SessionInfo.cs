using System;

namespace GARRETRA.BI.StoredProcess.RunTime
{
    internal partial class SessionManager
    {
        private partial class SessionInfo
        {
            /// <summary>A new session starts as created and last used now.</summary>
            public SessionInfo(string id)
            {
                Id = id;
                Created = DateTime.Now;
                LastUsed = Created;
            }
        }
    }
}
