using System;
using System.Reflection;
using System.Resources;

/* ------------------------------------------------------------------ 
   NAME
   webconfiguration.cs  - Web configuration information for the Stored Process .NET API.

   DESCRIPTION
   This class allows the caller to set specific Web architecture information so the 
   Stored Process can properly generate URLs for Web and InetHosAgent access.  This
   is only used for internal routing based on Streaming and is not responsible for
   routing used by the Workspace Server for launching processes or the to the Metadata
   Server.
 */
namespace GARRETRA.BI.StoredProcess
{
    /// <summary>
    /// WebConfiguration is the class used by the stored process when processing URLs
    /// </summary>
    /// COMPATIBLE_V8
    public class WebConfiguration
    {
        /// <summary>
        /// TargetOption allows the caller to set the target of URL access to either a stored process or an IntrNet program
        /// </summary>
        /// COMPATIBLE_V8
        public enum TargetOption 
        { 
            IntrNet,
            StoredProcess,
            StoredService = IntrNet
        }

        /// <summary>
        /// HTTPMethodOption allows the caller to select whether to use a GET method or a POST method in URL access
        /// </summary>
        /// COMPATIBLE_V8
        public enum HTTPMethodOption 
        { 
            Get,
            Post,
            GET = Get,
            POST = Post
        }

        /// <summary>
        /// Target decides whether the IntrNet-only properties below can be set.
        /// </summary>
        private TargetOption m_target;
        private string m_webURL;
        private HTTPMethodOption m_httpMethod;
        private string m_webProgLib;
        private string m_webProgName;
        private string m_webServiceName;

        private static ResourceManager m_rm = null;

        private static String r(String key)
        {
            if (m_rm == null)
            {
                m_rm = new ResourceManager("GARRETRA.BI.StoredProcess.Localization", Assembly.GetExecutingAssembly());
            }
            return m_rm.GetString(key);
        }

        /// <summary>
        /// COMPATIBLE_V8 
        /// Use this constructor to set up the WebConfiguration properties used when your target is a stored process.
        /// </summary>
        /// <param name="webURL">URL to send your stored process invocation stream</param>
        /// <param name="httpMethod">HTTP method option: Get or Post</param>
        public WebConfiguration(string webURL, HTTPMethodOption httpMethod) 
        { 
            // This constructor leaves the program library, program name and service name null.
            m_target = TargetOption.StoredProcess; 
            m_webURL = webURL;
            m_httpMethod = httpMethod;
        }
        
        /// <summary>
        /// Use this constructor to set up the WebConfiguration properties used when your target is the IntrNet program.
        /// </summary>
        /// <param name="webURL">URL to send your IntrNet program invocation stream</param>
        /// <param name="httpMethod">HTTP method option: Get or Post</param>
        /// <param name="webProgramName">Name of the web program to invoke</param>
        /// <param name="webServiceName">Name of the web service hosting the web program</param>
        public WebConfiguration(string webURL, HTTPMethodOption httpMethod, string webProgramName, string webServiceName) 
        {
            // This constructor leaves the program library null until WebProgramLib is set.
            m_target = TargetOption.IntrNet;
            m_webURL = webURL;
            m_httpMethod = httpMethod;
            m_webProgName = webProgramName;
            m_webServiceName = webServiceName;
        }

        /// <summary>
        /// Use this property to specify the target of your the URL stream: an IntrNet program or a GARRETRA Stored
        /// Process server-side program
        /// </summary>
        public TargetOption Target
        {
            get { return m_target; }
            // Changing Target does not clear the IntrNet fields. Switching back to IntrNet makes
            // the earlier values visible again.
            set { m_target = value; }
        }

        /// <summary>
        /// Use this property to specify the URL to send your stream to.
        /// </summary>
        public string WebURL
        {
            get { return m_webURL; }
            set { m_webURL = value; }
        }

        /// <summary>
        /// Use this property to specify the HTTP method you wish to use to send your stream to.
        /// </summary>
        public HTTPMethodOption HTTPMethod
        {
            get { return m_httpMethod; }
            set { m_httpMethod = value; }
        }

        /// <summary>
        /// Use this property to specify the physical path to the program invoked in your HTTP URL.
        /// This property can only be accessed when the target is set to IntrNet!
        /// </summary>
        public string WebProgramLib
        {
            // When Target is not IntrNet, reads return an empty string instead of throwing, and
            // only writes throw.
            get
            {
                if (m_target == TargetOption.IntrNet)
                    return m_webProgLib;
                return "";
            }
            set
            {
                if (m_target == TargetOption.IntrNet)
                    m_webProgLib = value;
                else
                    throw new NotSupportedException(r("WebProgramLib property is not valid if Target is"));
            }
        }

        /// <summary>
        /// Use this property to specify the name of the program to be invoked by your HTTP URL.
        /// This property can only be accessed when the target is set to IntrNet!
        /// </summary>
        public string WebProgramName 
        {
            // When Target is not IntrNet, reads return an empty string, and only writes throw.
            get
            {
                if (m_target == TargetOption.IntrNet)
                    return m_webProgName;
                return "";
            }
            set
            {
                if (m_target == TargetOption.IntrNet)
                    m_webProgName = value;
                else
                    throw new NotSupportedException(r("WebProgramName property is not valid if Target is"));
            }
        }

        /// <summary>
        /// Use this property to specify the name of the web service hosting the program to be
        /// invoked by your HTTP URL.  
        /// This property can only be accessed when the target is set to IntrNet!
        /// </summary>
        public string WebServiceName
        {
            // When Target is not IntrNet, reads return an empty string, and only writes throw.
            get
            {
                if (m_target == TargetOption.IntrNet)
                    return m_webServiceName;
                return "";
            }
            set
            {
                if (m_target == TargetOption.IntrNet)
                    m_webServiceName = value;
                else
                    throw new NotSupportedException(r("WebServiceName property is not valid if Target is"));
            }
        } 
    }
}
