using System;

namespace GARRETRA.EG.DataAccess.Credentials
{
	/// <summary>
	/// Credentials that open a resource.
	/// </summary>
	public abstract class Credentials
	{
	}

	/// <summary>
	/// A user name and its password.
	/// </summary>
	public class UserPassCredentials : Credentials
	{
		private string m_userName = string.Empty;
		private string m_password = string.Empty;

		public UserPassCredentials()
		{
		}

		public string UserName
		{
			get { return m_userName; }
			set { m_userName = value; }
		}

		public string Password
		{
			get { return m_password; }
			set { m_password = value; }
		}
	}

	/// <summary>
	/// A password alone (a protected project or program).
	/// </summary>
	public class PassCredentials : Credentials
	{
		private string m_password = string.Empty;

		public PassCredentials()
		{
		}

		public string Password
		{
			get { return m_password; }
			set { m_password = value; }
		}
	}

	/// <summary>
	/// The three passwords of a data set: to alter, read and write it.
	/// </summary>
	public class DataSetCredentials : Credentials
	{
		private string m_alter = string.Empty;
		private string m_read = string.Empty;
		private string m_write = string.Empty;

		public DataSetCredentials()
		{
		}

		public string Alter
		{
			get { return m_alter; }
			set { m_alter = value; }
		}

		public string Read
		{
			get { return m_read; }
			set { m_read = value; }
		}

		public string Write
		{
			get { return m_write; }
			set { m_write = value; }
		}
	}

	/// <summary>
	/// No credentials were given for a resource that needs them.
	/// </summary>
	public class CredentialException : ApplicationException
	{
		public CredentialException(string message) : base(message)
		{
		}
	}
}
