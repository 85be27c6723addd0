/*
 * Turns an XML error report from a server connection attempt into a readable error message. The
 * constructor parses the XML once. It copies the status code, login, machine name, port and
 * description into fields and sets a validity flag. Each read of ErrorMessage builds the text from
 * those fields, choosing wording by the server type given at construction and by the status code.
 * When the XML is malformed or holds neither expected element, the message is the original XML
 * unchanged.
 */
using System;
using System.Text;
using System.Xml;
using GARRETRA.EG.StoredProcesses.UI;

namespace GARRETRA.EG.StoredProcesses.Misc
{
	/// <SUMMARY>
	/// Contains detailed connection information
	/// </SUMMARY>
	internal class ObjectManagerErrorInfo
	{
		private string m_description;
		/// <summary>
		/// Parsed as hexadecimal. It stays 0 when the status element is missing or is not valid
		/// hex, which sends GetErrorMessage to its default branch.
		/// </summary>
		private int m_status;
		private string m_login;
		private string m_server;
		/// <summary>
		/// Stays 0 when there is no port element. The default message branches treat 0 as having no
		/// connection details and leave out the machine, port and login lines.
		/// </summary>
		private int m_port;
		private string m_xml;
		/// <summary>
		/// True only when the XML parsed and held a connectionAttempt or an Exceptions element.
		/// When false, GetErrorMessage returns m_xml as is.
		/// </summary>
		private bool m_dataIsValid;
		private EServerType m_serverType;

		internal enum EServerType {MetadataServer, StoredProcessServer}

		internal ObjectManagerErrorInfo(string xml, EServerType serverType)
		{
			m_xml = xml;
			m_dataIsValid = false;
			m_serverType = serverType;
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(xml);
				XmlNode rootNode = doc.DocumentElement;
				XmlNode connectionNode = null;
				XmlNode node = null;
				// Every XPath in this constructor starts with //, so each searches the whole
				// document from its root rather than only below connectionNode. connectionNode
				// only decides which branch runs.
				connectionNode = rootNode.SelectSingleNode("//connectionAttempt");
				if (connectionNode != null)
				{
					node = connectionNode.SelectSingleNode("//status");
					try
					{
						if (node != null)
						{
							// Up to eight hex digits fit, and values with the high bit set wrap to
							// a negative int. For example, "8007052E" gives -2147023570, and the
							// (uint) casts in GetErrorMessage turn it back into 0x8007052E for the
							// case labels.
							m_status = Convert.ToInt32(node.InnerText, 16);
						}
					}
					catch (FormatException)
					{
						m_status = 0;
					}

					node = connectionNode.SelectSingleNode("//saslogin");
					if (node != null)
					{
						m_login = node.InnerText;
					}

					node = connectionNode.SelectSingleNode("//sasmachinednsname");
					if (node != null)
					{
						m_server = node.InnerText;
					}

					node = connectionNode.SelectSingleNode("//sasport");
					if (node != null)
					{
						m_port = Utilities.ConvertToInt32(node.InnerText);
					}

					node = connectionNode.SelectSingleNode("//description");
					if (node != null)
					{
						m_description = node.InnerText;
					}

					m_dataIsValid = true;
				}
				else
				{
					// This is the fallback when there is no connectionAttempt element. InnerText
					// joins the text of every node inside Exceptions, and status, login, server
					// and port keep their defaults, so the message later takes the default branch.
					connectionNode = rootNode.SelectSingleNode("//Exceptions");
					if (connectionNode != null)
					{
						m_description = connectionNode.InnerText;
						m_dataIsValid = true;
					}
				}
			}
			catch (System.Xml.XmlException)
			{
				// Leaves the flag false, so ErrorMessage falls back to the raw string.
				m_dataIsValid = false;
			}
		}

		internal string ErrorMessage
		{
			// Rebuilt on every read; nothing is cached.
			get{return GetErrorMessage();}
		}

		internal int ErrorId
		{
			// Returns 0 whatever status was parsed.
			get{return 0;}
		}

		private string GetErrorMessage()
		{
			StringBuilder str = new StringBuilder();
			str.Length = 0;
			if (!m_dataIsValid)
			{
				return m_xml;
			}

			switch (m_serverType)
			{
				case EServerType.MetadataServer:
					// The cast reinterprets the signed value from the constructor so that the
					// high-bit case labels can match.
					switch ((uint)m_status)
					{
						case 0x8004274D:
							str.Append(SR.GetString("Enterprise Guide was not able to connect to the de"));
							str.Append(SR.GetString("The following connection information is being used") + Environment.NewLine + Environment.NewLine);
							str.Append(SR.GetString("Machine name:") + m_server + Environment.NewLine);
							str.Append(SR.GetString("Port:") + m_port + Environment.NewLine);
							str.Append(SR.GetString("Login:") + m_login + Environment.NewLine);
							str.Append(Environment.NewLine);
							str.Append(SR.GetString("Please check to see that the server is running and") + Environment.NewLine + Environment.NewLine);
							str.Append(SR.GetString("Server error message:") + m_description);
							break;
						case 0x8007052E:
							str.Append(SR.GetString("Login attempt failed."));
							str.Append(SR.GetString("The following connection information is being used"));
							str.Append(Environment.NewLine + Environment.NewLine);
							// In this branch only the machine-name line depends on the check. Port
							// and login are always written, and a null login appends nothing
							// because string concatenation treats null as empty.
							if ((m_server != null) && (m_server.Length > 0) && (m_port != 0))
							{
								str.Append(SR.GetString("Machine name:") + m_server + Environment.NewLine);
							}
							str.Append(SR.GetString("Port:") + m_port + Environment.NewLine);
							str.Append(SR.GetString("Login:") + m_login + Environment.NewLine);
							str.Append(Environment.NewLine);
							str.Append(SR.GetString("Please check to see that your login and password a"));
							str.Append(Environment.NewLine + Environment.NewLine);
							str.Append(SR.GetString("Server error message:") + m_description);
							break;
						default:
							str.Append(SR.GetString("Unrecognized error:"));
							str.Append(Environment.NewLine + Environment.NewLine);
							// Details appear only when both a machine name and a nonzero port were
							// parsed. A report from the Exceptions fallback therefore shows only
							// the heading and the description.
							if ((m_server != null) && (m_server.Length > 0) && (m_port != 0))
							{
								str.Append(SR.GetString("Machine name:") + m_server + Environment.NewLine);
								str.Append(SR.GetString("Port:") + m_port + Environment.NewLine);
								str.Append(SR.GetString("Login:") + m_login + Environment.NewLine);
								str.Append(Environment.NewLine);
							}
							str.Append(SR.GetString("Enterprise Guide encountered an unrecognized error") + Environment.NewLine + Environment.NewLine);
							str.Append(SR.GetString("Server error message:") + m_description);
							break;
					}
					break;

				case EServerType.StoredProcessServer:
					switch ((uint)m_status)
					{
						case 0x8004274D:
							str.Append(SR.GetString("Enterprise Guide was not able to connect to the st"));
							str.Append(SR.GetString("The following connection information is being used") + Environment.NewLine + Environment.NewLine);
							str.Append(SR.GetString("Machine name:") + m_server + Environment.NewLine);
							str.Append(SR.GetString("Port:") + m_port + Environment.NewLine);
							str.Append(SR.GetString("Login:") + m_login + Environment.NewLine);
							str.Append(Environment.NewLine);
							str.Append(SR.GetString("Please check to see that the stored process server") + Environment.NewLine + Environment.NewLine);
							str.Append(SR.GetString("Server error message:") + m_description);
							break;
						case 0x8007052E:
							str.Append(SR.GetString("Login attempt failed."));
							str.Append(SR.GetString("The following connection information is being used"));
							str.Append(Environment.NewLine + Environment.NewLine);
							// Unlike the matching metadata-server case, this branch always writes
							// the machine-name line.
							str.Append(SR.GetString("Machine name:") + m_server + Environment.NewLine);
							str.Append(SR.GetString("Port:") + m_port + Environment.NewLine);
							str.Append(SR.GetString("Login:") + m_login + Environment.NewLine);
							str.Append(Environment.NewLine);
							str.Append(SR.GetString("Please check to see that your login and password a~1"));
							str.Append(Environment.NewLine + Environment.NewLine);
							str.Append(SR.GetString("Server error message:") + m_description);
							break;
						default:
							str.Append(SR.GetString("Unrecognized error:"));
							str.Append(Environment.NewLine + Environment.NewLine);
							if ((m_server != null) && (m_server.Length > 0) && (m_port != 0))
							{
								str.Append(SR.GetString("Machine name:") + m_server + Environment.NewLine);
								str.Append(SR.GetString("Port:") + m_port + Environment.NewLine);
								str.Append(SR.GetString("Login:") + m_login + Environment.NewLine);
								str.Append(Environment.NewLine);
							}
							str.Append(SR.GetString("Enterprise Guide encountered an unrecognized error~1") + Environment.NewLine + Environment.NewLine);
							str.Append(SR.GetString("Server error message:") + m_description);
							break;
					}
					break;
			}

			return str.ToString();
		}
	}
}
