using System;

using GARRETRA.SharedUI;
using GARRETRA.EG.StoredProcesses.Misc;

namespace GARRETRA.EG.StoredProcesses.UI.NotificationDialogs
{
	/// <summary>
	/// The stored process manager's error dialog: the shared error dialog, opened either with a
	/// caption, a message and details, or with one of the manager's own exceptions, whose caption,
	/// message, details, kind and inner exception it shows.
	/// </summary>
	internal class ErrorDialog : UtilErrorDialog
	{
		internal ErrorDialog(string caption, string message, string details)
			: this(caption, message, details, EButtons.OK, null)
		{
		}

		internal ErrorDialog(string caption, string message, string details, EButtons buttons)
			: this(caption, message, details, buttons, null)
		{
		}

		internal ErrorDialog(string caption, string message, string details, EButtons buttons, Exception exception)
			: base(caption, message, details, buttons, false, false, exception, GARRETRA.SharedUI.EExceptionType.Error)
		{
		}

		/// <summary>
		/// A message box that the stored process API asks for: Yes and No become the Yes/No
		/// dialog, Cancel the OK/Cancel dialog, anything else the OK dialog. A warning shows the
		/// warning icon and its Yes answers OK, which its caller tests.
		/// </summary>
		internal ErrorDialog(string caption, string message, string details, GARRETRA.BI.StoredProcess.Notification.EButtons buttons)
			: base(caption, message, details,
				(buttons & GARRETRA.BI.StoredProcess.Notification.EButtons.YesNo) != 0 ? EButtons.YesNo
				: (buttons & GARRETRA.BI.StoredProcess.Notification.EButtons.Cancel) != 0 ? EButtons.OKCancel : EButtons.OK,
				false, false, null,
				(buttons & GARRETRA.BI.StoredProcess.Notification.EButtons.Warning) != 0 ? GARRETRA.SharedUI.EExceptionType.Warning : GARRETRA.SharedUI.EExceptionType.Error)
		{
			m_yesIsOK = (buttons & GARRETRA.BI.StoredProcess.Notification.EButtons.Warning) != 0;
		}

		private bool m_yesIsOK;

		/// <summary>The button that closed the dialog; a warning's Yes is OK.</summary>
		internal new EDialogResult DialogResult
		{
			get { return m_yesIsOK && base.DialogResult == EDialogResult.Yes ? EDialogResult.ok : base.DialogResult; }
		}

		internal ErrorDialog(ApplicationGenericException exception)
			: base(exception.Caption, exception.Message, exception.Details, EButtons.OK, false, false, exception.InnerException,
				exception.ExceptionType == GARRETRA.EG.StoredProcesses.Misc.EExceptionType.Warning
					? GARRETRA.SharedUI.EExceptionType.Warning : GARRETRA.SharedUI.EExceptionType.Error)
		{
		}
	}
}
