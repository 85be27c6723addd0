/*
 * Exception that carries a SASEG return code as a COM HResult. Its message is either given by the
 * caller, with trace details appended, or looked up by the code's name in the Strings resources.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Resources;

namespace GARRETRA.EG.Scripting
{
	/// <summary>
	/// ScriptingException class
	/// </summary>
	[ComVisible(false)]
	public class ScriptingException : ApplicationException
	{
		public ScriptingException(SASEGReturnCodes errorCode) : base()
		{
			message = string.Empty;
			HResult = MakeHResult((int)errorCode);

			// Falls back to the enum name when the resource is missing or empty.
			string s = rm.GetString(errorCode.ToString());
			if (!string.IsNullOrEmpty(s))
			{
				message = s;
			}
			else
			{
				message = errorCode.ToString();
			}
			
		}

		string message = string.Empty;
		public ScriptingException(SASEGReturnCodes errorCode, string message) : 
			base(string.Empty)
		{
			// The base class gets an empty message. The real text is kept in the message field and
			// returned by the Message override.
			this.message = message + BuildTraceMessage();
			HResult = MakeHResult((int)errorCode);
		}

		public ScriptingException(SASEGReturnCodes errorCode, string message, System.Exception innerException) :
			base(string.Empty, innerException)
		{
			this.message = message + BuildTraceMessage();
			HResult = MakeHResult((int)errorCode);
		}

		public ScriptingException(SASEGReturnCodes errorCode, System.Exception innerException) :
			base(string.Empty, innerException)
		{
			string s = rm.GetString(errorCode.ToString());
			if (!string.IsNullOrEmpty(s))
			{
				message = s;
			}
			else
			{
				message = errorCode.ToString();
			}

			HResult = MakeHResult((int)errorCode);
		}

		// The trace message is appended onto any exception we
		// throw so we can quickly find out where the errors
		// are coming from while debugging
		private string BuildTraceMessage()
		{
			// Formats the innermost exception's source, target method and stack trace, one per
			// line. With no inner exception, the innermost exception is this one.
			Exception lastExcTemp = this.GetBaseException();
			return string.Format("\r\n{0}\r\n{1}\r\n{2}", lastExcTemp.Source, lastExcTemp.TargetSite, lastExcTemp.StackTrace);
		}

		public override string Message
		{
			get {return message;}
		}

		internal int MakeHResult(int errorCode)
		{
			// ORs the code into the high error bits, so a code of 5 becomes 0x80040005.
			return (unchecked((int)0x80040000) | errorCode);
		}

		internal static System.Resources.ResourceManager rm = new System.Resources.ResourceManager("GARRETRA.EG.Scripting.Strings", Assembly.GetExecutingAssembly());
	}

}
