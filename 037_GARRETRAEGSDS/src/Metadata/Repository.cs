using System;
using System.Xml;

namespace GARRETRA.EG.SDS.Metadata
{
	/// <summary>
	/// A metadata repository.
	/// </summary>
	public interface IRepository
	{
		string RepName { get; }
		string RepID { get; }
		string Parm { get; }
		string User { get; }
		object Connection { get; }
	}

	/// <summary>
	/// A metadata repository of the server definitions: name, id, the user it is reached as and
	/// its connection parameters (host:port). Its type attribute lists the roles it plays.
	/// </summary>
	public class Repository : IRepository
	{
		public enum eType
		{
			Foundation,
			GARRETRAApplicationServerContext
		}

		private XmlElement m_definition;

		internal Repository(XmlElement definition)
		{
			m_definition = definition;
		}

		internal bool Is(eType type)
		{
			return Array.IndexOf(m_definition.GetAttribute("type").Split(' '), type.ToString()) >= 0;
		}

		public string RepName
		{
			get { return m_definition.GetAttribute("name"); }
		}

		public string RepID
		{
			get { return m_definition.GetAttribute("id"); }
		}

		public string Parm
		{
			get { return m_definition.GetAttribute("parm"); }
		}

		public string User
		{
			get { return m_definition.GetAttribute("user"); }
		}

		/// <summary>
		/// The open metadata connection. The server definitions name no metadata server that can
		/// be opened, so there is none (the callers handle NotSupportedException as "no OMI").
		/// </summary>
		public object Connection
		{
			get { throw new NotSupportedException(string.Format("No metadata server connection for repository {0}.", RepName)); }
		}
	}

	public enum eErrorCodes
	{
		NoDefaultServerDefined,
		Repository
	}

	public class MetadataException : ApplicationException
	{
		private eErrorCodes m_errorCode;

		public MetadataException(eErrorCodes errorCode, string message) : base(message)
		{
			m_errorCode = errorCode;
		}

		public eErrorCodes ErrorCode
		{
			get { return m_errorCode; }
		}
	}
}
