using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using GARRETRA.EG.Utilities;

namespace GARRETRA.EG.DataAccess.Credentials
{
	/// <summary>
	/// Holds the credentials given for resources during the session. A resource with none is
	/// asked for through the Prompt event (DataSetPrompt for a library of data sets); a handler that
	/// gives none makes GetCredentials throw. With DefaultPersistMode Data, the credentials of
	/// persistable resources are also kept in the user's table in the application data folder,
	/// their passwords protected for the current user.
	/// </summary>
	public sealed class CredentialManager
	{
		public const string UserTableFileName = "UserCredentials.xml";

		public static event PromptEventHandler Prompt;
		public static event DataSetPromptEventHandler DataSetPrompt;

		public static CredentialPersistMode DefaultPersistMode = CredentialPersistMode.None;

		/// <summary>
		/// The name of the algorithm that protects the user's table, written into the table.
		/// </summary>
		public static string LocalAlgorithm = string.Empty;

		private static Hashtable s_credentials = new Hashtable();
		private static Hashtable s_persisted = new Hashtable();

		private CredentialManager()
		{
		}

		/// <summary>
		/// Gives the credentials kept for the resource, or asks for them.
		/// </summary>
		public static Credentials GetCredentials(Resource resource)
		{
			Credentials cred = s_credentials[resource.Key] as Credentials;
			if (cred != null)
				return cred;

			PromptEventArgs e;
			if (resource.Type == ResourceType.ResourceFolder)
			{
				DataSetPromptEventArgs de = new DataSetPromptEventArgs(resource, new DataSetCredentials(), false);
				if (DataSetPrompt != null)
					DataSetPrompt(null, de);
				e = de;
			}
			else
			{
				e = new PromptEventArgs(resource, new UserPassCredentials(), false);
				if (Prompt != null)
					Prompt(null, e);
			}

			// Without a handler, or when the handler gives nothing, the resource stays closed.
			if ((Prompt == null && DataSetPrompt == null) || e.Credentials == null)
				throw new CredentialException(string.Format("No credentials were given for {0}.", resource.ResourceName));

			SeedCredentials(resource, e.Credentials);
			return e.Credentials;
		}

		/// <summary>
		/// Keeps credentials for the resource, so they are not asked for.
		/// </summary>
		public static void SeedCredentials(Resource resource, Credentials credentials)
		{
			s_credentials[resource.Key] = credentials;
			UserPassCredentials up = credentials as UserPassCredentials;
			if (DefaultPersistMode == CredentialPersistMode.Data && resource.Persistable && up != null)
			{
				s_persisted[resource.Key] = up;
				SaveUserTable();
			}
		}

		/// <summary>
		/// Forgets the credentials of the resource, so they are asked for again.
		/// </summary>
		public static void Remove(Resource resource)
		{
			s_credentials.Remove(resource.Key);
			if (s_persisted.ContainsKey(resource.Key))
			{
				s_persisted.Remove(resource.Key);
				SaveUserTable();
			}
		}

		/// <summary>
		/// Reads the credentials kept in the user's table.
		/// </summary>
		public static void LoadUserTable()
		{
			string path = UserTablePath;
			if (!File.Exists(path))
				return;
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			foreach (XmlElement el in doc.DocumentElement.SelectNodes("Resource"))
			{
				UserPassCredentials up = new UserPassCredentials();
				up.UserName = el.GetAttribute("user");
				up.Password = Unprotect(el.GetAttribute("password"));
				string key = el.GetAttribute("key");
				s_persisted[key] = up;
				s_credentials[key] = up;
			}
		}

		private static void SaveUserTable()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("UserCredentials");
			root.SetAttribute("algorithm", LocalAlgorithm);
			doc.AppendChild(root);
			foreach (DictionaryEntry entry in s_persisted)
			{
				UserPassCredentials up = (UserPassCredentials)entry.Value;
				XmlElement el = doc.CreateElement("Resource");
				el.SetAttribute("key", (string)entry.Key);
				el.SetAttribute("user", up.UserName);
				el.SetAttribute("password", Protect(up.Password));
				root.AppendChild(el);
			}
			EGEnvironment.InitializeFolders();
			doc.Save(UserTablePath);
		}

		private static string UserTablePath
		{
			get { return Path.Combine(EGEnvironment.ApplicationDataFolder, UserTableFileName); }
		}

		private static string Protect(string text)
		{
			byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(text == null ? string.Empty : text), null, DataProtectionScope.CurrentUser);
			return Convert.ToBase64String(data);
		}

		private static string Unprotect(string text)
		{
			byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(text), null, DataProtectionScope.CurrentUser);
			return Encoding.UTF8.GetString(data);
		}
	}
}
