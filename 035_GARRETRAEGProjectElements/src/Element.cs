using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Net.Mail;
using System.Xml;
using GARRETRA.EG.Utilities;

namespace GARRETRA.EG.ProjectElements
{
	/// <summary>
	/// An item of a project: its id, its label, the container it sits in and the elements it hangs
	/// off (its parents). It saves itself into the project file as an XML element and reads itself
	/// back from one.
	/// </summary>
	public abstract class Element
	{
		/// <summary>The folder that mail is dropped into, one subfolder per profile.</summary>
		public const string MailFolderName = "Mail";

		private string m_id;
		private string m_label;
		private string m_containerId;
		private ArrayList m_parentIds = new ArrayList();
		internal ProjectCollection m_project;

		protected Element()
		{
			m_id = Guid.NewGuid().ToString("N");
		}

		protected Element(string label, string containerId) : this()
		{
			m_label = label;
			m_containerId = containerId;
			if (containerId != null)
				m_parentIds.Add(containerId);
		}

		public abstract ElementType Type { get; }

		public string ID
		{
			get { return m_id; }
		}

		public virtual string Label
		{
			get { return m_label; }
			set { m_label = value; }
		}

		public ProjectCollection Project
		{
			get { return m_project; }
		}

		public string ContainerID
		{
			get { return m_containerId; }
		}

		public ContainerElement Container
		{
			get { return m_project == null ? null : m_project.GetElement(m_containerId) as ContainerElement; }
		}

		/// <summary>
		/// Makes this element hang off another one (a task off its data, a log off its task).
		/// </summary>
		public void AddParent(Element parent)
		{
			if (!m_parentIds.Contains(parent.ID))
				m_parentIds.Add(parent.ID);
		}

		internal bool HasParent(string id)
		{
			return m_parentIds.Contains(id);
		}

		public ArrayList GetParents()
		{
			ArrayList parents = new ArrayList();
			if (m_project != null)
			{
				foreach (string id in m_parentIds)
				{
					Element parent = m_project.GetElement(id);
					if (parent != null)
						parents.Add(parent);
				}
			}
			return parents;
		}

		public void SetModified()
		{
			if (m_project != null)
				m_project.IsDirty = true;
		}

		#region Mail
		public virtual bool CanSendToMailRecipient
		{
			get { return this is IExportable; }
		}

		/// <summary>
		/// Mails the element, exported to a file, as an attachment. The message is dropped into
		/// the profile's folder under the application data folder as a .eml file, for the mail
		/// program to send.
		/// </summary>
		public void SendToMailRecipient(string profile, string password, StringCollection toList, StringCollection copyList,
			string subject, string text, bool showDialog)
		{
			string tempFile = null;
			try
			{
				using (MailMessage message = new MailMessage())
				{
					message.From = new MailAddress(Environment.UserName + "@" + Environment.MachineName);
					foreach (string to in toList)
						message.To.Add(to);
					foreach (string copy in copyList)
						message.CC.Add(copy);
					message.Subject = subject;
					message.Body = text;
					IExportable exportable = this as IExportable;
					if (exportable != null)
					{
						tempFile = Path.Combine(Path.GetTempPath(), MakeFileName(Label) + ExportExtension);
						exportable.Export(new GARRETRA.Shared.LocalFileOpenName(tempFile));
						message.Attachments.Add(new Attachment(tempFile));
					}
					string folder = Path.Combine(Path.Combine(EGEnvironment.ApplicationDataFolder, MailFolderName), MakeFileName(profile));
					Directory.CreateDirectory(folder);
					SmtpClient client = new SmtpClient();
					client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
					client.PickupDirectoryLocation = folder;
					client.Send(message);
				}
			}
			catch (FormatException ex)
			{
				throw new MapiException(14, ex.Message);	// MAPI_E_UNKNOWN_RECIPIENT
			}
			catch (SmtpException ex)
			{
				throw new MapiException(2, ex.Message);		// MAPI_E_FAILURE
			}
			catch (InvalidOperationException ex)
			{
				throw new MapiException(25, ex.Message);	// MAPI_E_INVALID_RECIPS
			}
			finally
			{
				if (tempFile != null && File.Exists(tempFile))
					File.Delete(tempFile);
			}
		}

		/// <summary>The file extension an exported element is written with.</summary>
		protected virtual string ExportExtension
		{
			get { return ".txt"; }
		}

		private static string MakeFileName(string name)
		{
			if (name == null || name.Length == 0)
				name = "Default";
			foreach (char c in Path.GetInvalidFileNameChars())
				name = name.Replace(c, '_');
			return name;
		}

		/// <summary>
		/// Writes text to the local file an open name gives.
		/// </summary>
		protected static void ExportText(GARRETRA.Shared.OpenName openName, string text)
		{
			File.WriteAllText(openName.FilePath, text == null ? string.Empty : text);
		}
		#endregion

		#region Project file
		internal void Write(XmlElement el)
		{
			el.SetAttribute("class", GetType().FullName);
			el.SetAttribute("id", m_id);
			if (m_label != null)
				el.SetAttribute("label", m_label);
			if (m_containerId != null)
				el.SetAttribute("container", m_containerId);
			foreach (string id in m_parentIds)
			{
				XmlElement p = el.OwnerDocument.CreateElement("Parent");
				p.SetAttribute("id", id);
				el.AppendChild(p);
			}
			WriteProperties(el);
		}

		internal void Read(XmlElement el)
		{
			m_id = el.GetAttribute("id");
			m_label = el.HasAttribute("label") ? el.GetAttribute("label") : null;
			m_containerId = el.HasAttribute("container") ? el.GetAttribute("container") : null;
			m_parentIds.Clear();
			foreach (XmlElement p in el.SelectNodes("Parent"))
				m_parentIds.Add(p.GetAttribute("id"));
			ReadProperties(el);
		}

		/// <summary>Writes what the element holds beyond id, label, container and parents.</summary>
		protected virtual void WriteProperties(XmlElement el)
		{
		}

		protected virtual void ReadProperties(XmlElement el)
		{
		}

		protected static void SetProperty(XmlElement el, string name, object value)
		{
			if (value == null)
				return;
			XmlElement p = el.OwnerDocument.CreateElement(name);
			p.InnerText = value is IFormattable ? ((IFormattable)value).ToString(null, System.Globalization.CultureInfo.InvariantCulture) : value.ToString();
			el.AppendChild(p);
		}

		protected static string GetProperty(XmlElement el, string name, string defaultValue)
		{
			XmlNode p = el.SelectSingleNode(name);
			return p == null ? defaultValue : p.InnerText;
		}

		protected static bool GetProperty(XmlElement el, string name, bool defaultValue)
		{
			return bool.Parse(GetProperty(el, name, defaultValue.ToString()));
		}

		protected static int GetProperty(XmlElement el, string name, int defaultValue)
		{
			return int.Parse(GetProperty(el, name, defaultValue.ToString()), System.Globalization.CultureInfo.InvariantCulture);
		}

		protected static void SetList(XmlElement el, string name, ArrayList ids)
		{
			foreach (string id in ids)
				SetProperty(el, name, id);
		}

		protected static void GetList(XmlElement el, string name, ArrayList ids)
		{
			ids.Clear();
			foreach (XmlNode p in el.SelectNodes(name))
				ids.Add(p.InnerText);
		}
		#endregion
	}
}
