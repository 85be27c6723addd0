using System;
using System.Collections;
using System.Reflection;
using System.Resources;

namespace GARRETRA.BI.StoredProcess
{
	/// <summary>
	/// Checks the properties of a stored process against the ValidateActionAttributes they carry,
	/// and the names that the metadata repository accepts.
	/// </summary>
	public class Validate
	{
		/// <summary>
		/// The properties (or wizard pages) to check. Several spellings used by the callers name
		/// the same value.
		/// </summary>
		[Flags]
		public enum EValidationFlag : long
		{
			None = 0,
			Name = 0x1,
			Description = 0x2,
			Keywords = 0x4,
			SourceCodeFileName = 0x8,
			SourceCodeDirectory = 0x10,
			LogicalServer = 0x20,
			SourceCode = 0x40,
			MetadataLocation = 0x80,
			Result = 0x100,
			Params = 0x200,
			DuplicateName = 0x400,
			Repository = 0x800,
			Export = 0x1000,
			Stp = 0x2000,
			VALIDATE_ONLINE = 0x4000,
			ValidateClientFolderLocation = 0x8000,
			ValidateStyleFile = 0x10000,
			ValidateHTMLFile = 0x20000,
			ValidateHTMLLocationPath = 0x40000,
			PageNameExecute = 0x80000,
			PageExecWhenUsed = 0x100000,
			HasExecutionEnvironment = 0x200000,
			HasWebHtmlName = 0x400000,
			HasWebHtmlPath = 0x800000,
			HasWebUrlToBroker = 0x1000000,
			HasAppSaveFilePath = 0x2000000,
			HasAppSaveFilename = 0x4000000,
			SP_WEBFILENAME_USER = 0x8000000,
			SP_WEBFILEPATH_USER = 0x10000000,
			SP_SERVICESURL_USER = 0x20000000,
			SOURCECODE = SourceCode,
			HasGarretraCode = SourceCode,
			HasName = Name,
			HasRepository = Repository,
			Location = MetadataLocation,
			DEFAULT = Name | Description | Keywords | SourceCodeFileName | SourceCodeDirectory | LogicalServer | SourceCode | MetadataLocation | Result,
			APP_ONLY = Name | Description | Keywords | SourceCode | HasAppSaveFilePath | HasAppSaveFilename,
		}

		/// <summary>
		/// The kind of object being validated; a rule names the kinds it applies to.
		/// </summary>
		[Flags]
		public enum ESupportedTypes
		{
			StoredProcess = 1,
			IntrNet = 2,
			SP = StoredProcess,
			STP_ONLY = StoredProcess,
			APP = IntrNet,
			INTR_ONLY = IntrNet,
		}

		/// <summary>The text a custom validator property returns when nothing is wrong.</summary>
		internal const string Valid = "This property is valid.";

		static ResourceManager m_rm = null;
		static string r(string key)
		{
			if (m_rm == null)
				m_rm = new ResourceManager("GARRETRA.BI.StoredProcess.Localization", Assembly.GetExecutingAssembly());
			string s = m_rm.GetString(key);
			return s == null ? key : s;
		}

		/// <summary>
		/// Checks a name for the metadata repository and returns the problem, or "" when the name
		/// is acceptable. A null name throws.
		/// </summary>
		public static string validateOMRString(string what, string value)
		{
			if (value == null)
				throw new ArgumentNullException(what);
			if (value.Trim().Length == 0)
				return string.Format(r("The {0} cannot be empty"), what);
			if (value.Length > 60)
				return string.Format(r("The {0} cannot be longer than 60 characters"), what);
			if (value.IndexOfAny(new char[] { '/', '\\' }) >= 0)
				return string.Format(r("The {0} cannot contain a slash or a backslash"), what);
			return "";
		}

		/// <summary>
		/// Applies every rule of obj's properties that covers one of the given flags and the given
		/// type. With a null messages table the first failure returns false; otherwise each failure
		/// is recorded under its flag (or its supplementary key).
		/// </summary>
		public bool ValidateObject(object obj, EValidationFlag propertiesToValidate, ref Hashtable messages, ESupportedTypes validationType)
		{
			bool valid = true;
			foreach (PropertyInfo pi in obj.GetType().GetProperties())
			{
				object[] attrs = pi.GetCustomAttributes(typeof(ValidateActionAttribute), true);
				foreach (ValidateActionAttribute va in attrs)
				{
					if ((va.Action & ValidateActionEnum.Supplemental_validation_table) != 0)
					{
						Hashtable table = pi.GetValue(obj, null) as Hashtable;
						if (table == null)
							continue;
						foreach (DictionaryEntry e in table)
						{
							if (e.Key is EValidationFlag && ((EValidationFlag)e.Key & propertiesToValidate) == 0)
								continue;
							valid = false;
							if (messages == null)
								return false;
							messages[e.Key] = e.Value;
						}
						continue;
					}
					if ((va.Flag & propertiesToValidate) == 0 || (va.SupportedTypes & validationType) == 0)
						continue;

					object value = pi.GetValue(obj, null);
					string message = null;
					if ((va.Action & ValidateActionEnum.Use_custom_validator) != 0)
					{
						PropertyInfo vpi = obj.GetType().GetProperty(va.Validator);
						string result = vpi == null ? null : vpi.GetValue(obj, null) as string;
						if (result != Valid)
							message = r(va.Message) + (result == null ? "" : "\r\n" + result);
					}
					else if ((va.Action & ValidateActionEnum.Null_Value_Not_Allowed) != 0 && value == null)
						message = r(va.Message);
					else if ((va.Action & ValidateActionEnum.Empty_String_Not_Allowed) != 0 && (value == null || value.ToString().Trim().Length == 0))
						message = r(va.Message);

					if (message != null)
					{
						valid = false;
						if (messages == null)
							return false;
						messages[va.Flag] = message;
					}
				}
			}
			return valid;
		}
	}

	/// <summary>
	/// A validation rule on a property: what to check, for which flag and object type, and the
	/// message (a Localization key) to report.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
	public class ValidateActionAttribute : Attribute
	{
		private ValidateActionEnum m_action;
		private Validate.ESupportedTypes m_types = Validate.ESupportedTypes.StoredProcess | Validate.ESupportedTypes.IntrNet;
		private Validate.EValidationFlag m_flag = Validate.EValidationFlag.None;
		private string m_message = "";
		private string m_validator = null;

		public ValidateActionAttribute(ValidateActionEnum action)
		{
			m_action = action;
		}

		public ValidateActionAttribute(ValidateActionEnum action, Validate.EValidationFlag flag, string message)
		{
			m_action = action;
			m_flag = flag;
			m_message = message;
		}

		public ValidateActionAttribute(Validate.ESupportedTypes types, ValidateActionEnum action, Validate.EValidationFlag flag, string message)
			: this(action, flag, message)
		{
			m_types = types;
		}

		/// <summary>A rule checked by reading the named validator property.</summary>
		public ValidateActionAttribute(Validate.ESupportedTypes types, string validator, Validate.EValidationFlag flag, string message)
			: this(types, ValidateActionEnum.Use_custom_validator, flag, message)
		{
			m_validator = validator;
		}

		public ValidateActionEnum Action { get { return m_action; } }
		public Validate.ESupportedTypes SupportedTypes { get { return m_types; } }
		public Validate.EValidationFlag Flag { get { return m_flag; } }
		public string Message { get { return m_message; } }
		public string Validator { get { return m_validator; } }
	}
}
