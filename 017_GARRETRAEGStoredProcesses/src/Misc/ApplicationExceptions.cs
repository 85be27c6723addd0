using System;

namespace GARRETRA.EG.StoredProcesses.Misc
{
	/// <summary>
	/// The base of the stored process manager's own exceptions. It carries what the error dialog
	/// shows (caption, message, details), the kind of exception, whether a dialog is to be shown
	/// for it at all, and the status the operation ended with.
	/// </summary>
	internal class ApplicationGenericException : ApplicationException
	{
		private bool m_showErrorDialog = true;
		private EExceptionType m_exceptionType = EExceptionType.Error;
		private string m_caption = String.Empty;
		private string m_details = String.Empty;
		private int m_status;

		internal ApplicationGenericException() : base() { }
		internal ApplicationGenericException(string message) : base(message) { }
		internal ApplicationGenericException(string message, Exception innerException) : base(message, innerException)
		{
			if (innerException != null) m_details = innerException.Message;
		}

		internal ApplicationGenericException(bool showErrorDialog, bool rethrow, bool showDetails, EExceptionType exceptionType,
			string caption, string message, string details, int status, Exception innerException)
			: base(message, innerException)
		{
			m_showErrorDialog = showErrorDialog;
			m_exceptionType = exceptionType;
			m_caption = caption;
			m_details = details;
			m_status = status;
		}

		internal bool ShowErrorDialog { get { return m_showErrorDialog; } set { m_showErrorDialog = value; } }
		internal EExceptionType ExceptionType { get { return m_exceptionType; } set { m_exceptionType = value; } }
		internal string Caption { get { return m_caption; } set { m_caption = value; } }
		internal string Details { get { return m_details; } set { m_details = value; } }
		internal int Status { get { return m_status; } set { m_status = value; } }
	}

	/// <summary>The operation cannot go on; the manager stops and reports it.</summary>
	internal class ApplicationTerminateException : ApplicationGenericException
	{
		internal ApplicationTerminateException() : base() { }
		internal ApplicationTerminateException(string message) : base(message) { }
		internal ApplicationTerminateException(string message, Exception innerException) : base(message, innerException) { }
		internal ApplicationTerminateException(bool showErrorDialog, bool rethrow, bool showDetails, EExceptionType exceptionType,
			string caption, string message, string details, int status, Exception innerException)
			: base(showErrorDialog, rethrow, showDetails, exceptionType, caption, message, details, status, innerException) { }
	}

	/// <summary>The user cancelled; the manager stops without an error dialog.</summary>
	internal class ApplicationTerminateUserCancelException : ApplicationTerminateException
	{
		internal ApplicationTerminateUserCancelException() : base() { ShowErrorDialog = false; ExceptionType = EExceptionType.UserCancel; }
		internal ApplicationTerminateUserCancelException(bool showErrorDialog, bool rethrow, bool showDetails, EExceptionType exceptionType,
			string caption, string message, string details, int status, Exception innerException)
			: base(showErrorDialog, rethrow, showDetails, exceptionType, caption, message, details, status, innerException) { }
	}

	/// <summary>The metadata server reported an error that ends the operation.</summary>
	internal class ApplicationTerminateOMSErrorException : ApplicationTerminateException
	{
		internal ApplicationTerminateOMSErrorException(bool showErrorDialog, bool rethrow, bool showDetails, EExceptionType exceptionType,
			string caption, string message, string details, int status, Exception innerException)
			: base(showErrorDialog, rethrow, showDetails, exceptionType, caption, message, details, status, innerException) { }
	}

	/// <summary>The user cancelled a step; the caller goes back to where it was.</summary>
	internal class ApplicationUserCancelException : ApplicationGenericException
	{
		internal ApplicationUserCancelException() : base() { ShowErrorDialog = false; ExceptionType = EExceptionType.UserCancel; }
		internal ApplicationUserCancelException(string message) : base(message) { ExceptionType = EExceptionType.UserCancel; }
		internal ApplicationUserCancelException(string message, Exception innerException) : base(message, innerException) { ExceptionType = EExceptionType.UserCancel; }
	}

	/// <summary>A problem the user is warned about; the operation may go on.</summary>
	internal class ApplicationWarningException : ApplicationGenericException
	{
		internal ApplicationWarningException(string message, Exception innerException) : base(message, innerException) { ExceptionType = EExceptionType.Warning; }
		internal ApplicationWarningException(bool showErrorDialog, bool rethrow, bool showDetails, EExceptionType exceptionType,
			string caption, string message, string details, int status, Exception innerException)
			: base(showErrorDialog, rethrow, showDetails, exceptionType, caption, message, details, status, innerException) { }
	}

	/// <summary>The step failed in a way the user can correct; the caller asks again.</summary>
	internal class RetryOperationException : ApplicationGenericException
	{
		internal RetryOperationException(string message) : base(message) { ShowErrorDialog = false; }
	}
}
