using System;
using System.ComponentModel;
using System.Configuration;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace GARRETRA.Shared.Proxies
{
	/// <summary>
	/// The client proxy of the forecast web service (a SOAP service over HTTP): projects of a
	/// workspace server, their information and series hierarchy. Each call carries the session
	/// key the host handed out with the proxy. The service's address is Url, by default the setting
	/// "GARRETRAForecastServiceUrl".
	/// </summary>
	[WebServiceBinding(Name = "GARRETRAForecastServiceSoap", Namespace = GARRETRAForecastService.ServiceNamespace)]
	[DesignerCategory("code")]
	public class GARRETRAForecastService : SoapHttpClientProtocol
	{
		/// <summary>The XML namespace of the service's messages.</summary>
		public const string ServiceNamespace = "urn:GARRETRA:ForecastService";

		public GARRETRAForecastService()
		{
			string url = ConfigurationManager.AppSettings["GARRETRAForecastServiceUrl"];
			if (url != null && url.Length > 0)
				Url = url;
		}

		/// <summary>The names of the workspace servers that hold forecast projects.</summary>
		[SoapDocumentMethod(ServiceNamespace + "/getWorkspaceServerNames", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace)]
		public string[] getWorkspaceServerNames(string sessionKey)
		{
			return (string[])Invoke("getWorkspaceServerNames", new object[] { sessionKey })[0];
		}

		/// <summary>Makes the named server the one the session's later calls go to.</summary>
		[SoapDocumentMethod(ServiceNamespace + "/setWorkspaceServer", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace)]
		public void setWorkspaceServer(string sessionKey, string serverName)
		{
			Invoke("setWorkspaceServer", new object[] { sessionKey, serverName });
		}

		/// <summary>The names of the projects on the session's server.</summary>
		[SoapDocumentMethod(ServiceNamespace + "/getProjects", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace)]
		public string[] getProjects(string sessionKey)
		{
			return (string[])Invoke("getProjects", new object[] { sessionKey })[0];
		}

		/// <summary>The value of the tag for each of the projects, in their order (null where a project has none).</summary>
		[WebMethod(MessageName = "getProjectsInfo")]
		[SoapDocumentMethod(ServiceNamespace + "/getProjectsInfo", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace)]
		public string[] getProjectInfo(string sessionKey, string[] projectNames, string tagName)
		{
			return (string[])Invoke("getProjectsInfo", new object[] { sessionKey, projectNames, tagName })[0];
		}

		/// <summary>The values of the tags (a space-separated list) of the project.</summary>
		[SoapDocumentMethod(ServiceNamespace + "/getProjectInfo", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace)]
		public string[] getProjectInfo(string sessionKey, string projectName, string tagSet)
		{
			return (string[])Invoke("getProjectInfo", new object[] { sessionKey, projectName, tagSet })[0];
		}

		/// <summary>The values of the named parameters of the project, in their order.</summary>
		[WebMethod(MessageName = "getProjectParameters")]
		[SoapDocumentMethod(ServiceNamespace + "/getProjectParameters", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace)]
		public string[] getProjectInfo(string sessionKey, string projectName, string[] parameterNames)
		{
			return (string[])Invoke("getProjectParameters", new object[] { sessionKey, projectName, parameterNames })[0];
		}

		/// <summary>
		/// The project's series hierarchy, depth first: each node's name, then its number of
		/// children, then its children.
		/// </summary>
		[SoapDocumentMethod(ServiceNamespace + "/getHierarchy", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace)]
		public string[] getHierarchy(string sessionKey, string projectName)
		{
			return (string[])Invoke("getHierarchy", new object[] { sessionKey, projectName })[0];
		}
	}
}
