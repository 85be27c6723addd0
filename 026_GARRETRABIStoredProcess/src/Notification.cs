using System;

namespace GARRETRA.BI.StoredProcess
{
	/// <summary>
	/// A class to handle notifications from the classes in the object hierarchy.
	/// There are three elements in the class:  the enumerations for the communication
	/// between GARRETRA DI (v931) and the hierarchy; the event args class; and an informal
	/// interface for which choice of notifications is provided by the enumerations.
	/// Public enumerations:
	/// Form:   An enum to give the kind of message, which determines the response
	/// FileNameType: An enum to distinguish server paths and client file names.
	/// Buttons: And enum for the buttons to use with MessageBox 
	///			(existing .NET Notifications.MessageButton interferes).
	/// DialogBoxResult: An enum for the response to the message box.
	/// 
	/// The event args class is public, and used to associate the notifications
	/// with the event.
	/// </summary>
	public class Notification
	{
	#region Event Definitions
		public delegate void NotificationEventHandler (object sender, NotificationEventArgs args);
		/// <summary>
		/// One args type serves every notification kind, and NotificationType decides which fields
		/// matter. Progress calls fill the step counts, while message boxes fill Details, Buttons
		/// and Result.
		/// </summary>
		public class NotificationEventArgs : System.EventArgs {
			private ENotificationType m_notificationType;
			private string m_message;
			private string m_details;
			private string m_caption;
			private string m_customButton1Text, m_customButton2Text;
			private int m_totalSteps;
			private int m_currentStep;
			private EButtons m_buttons;
			private EDialogResult m_result;

			public ENotificationType NotificationType {
				get { return this.m_notificationType; }
			}

			public string Message {
				get { return this.m_message; }
				set { this.m_message = value; }
			}

			public string Details {
				get { return this.m_details; }
				set { this.m_details = value; }
			}

			public string Caption {
				get { return this.m_caption; }
				set { this.m_caption = value; }
			}

			public int TotalSteps {
				get { return this.m_totalSteps; }
			}

			public int CurrentStep {
				get { return this.m_currentStep; }
			}

			public EButtons Buttons {
				get { return this.m_buttons; }
				set { this.m_buttons = value; }
			}

			public string CustomButton1Text {
				get { return this.m_customButton1Text; }
				set { this.m_customButton1Text = value; }
			}

			public string CustomButton2Text {
				get { return this.m_customButton2Text; }
				set { this.m_customButton2Text = value; }
			}

			public EDialogResult Result {
				get { return this.m_result; }
				set { this.m_result = value; }
			}

			/// <summary>
			/// Progress form: Details stays null, and Buttons and Result keep their zero values,
			/// NoButtons and UnknownResult.
			/// </summary>
			public NotificationEventArgs(string message,string caption,int totalSteps, int currentStep, 
				ENotificationType notificationType) {
				this.m_message = message;
				this.m_totalSteps = totalSteps;
				this.m_currentStep = currentStep;
				this.m_notificationType = notificationType;
				this.m_caption = caption;
				this.m_customButton1Text = String.Empty;
				this.m_customButton2Text = String.Empty;
			}
			/// <summary>
			/// Message-box form: the step counts stay 0, and the custom button texts are empty
			/// rather than null.
			/// </summary>
			public NotificationEventArgs(string message,string caption, string details,EButtons buttons, 
				ENotificationType notificationType) {
				this.m_message = message;
				this.m_details = details;
				this.m_buttons = buttons;
				this.m_notificationType = notificationType;
				this.m_caption = caption;
				this.m_customButton1Text = String.Empty;
				this.m_customButton2Text = String.Empty;
			}
			public NotificationEventArgs(string message,string caption, string details,EButtons buttons,
				string customButton1Text, string customButton2Text,
				ENotificationType notificationType) {
				this.m_message = message;
				this.m_details = details;
				this.m_buttons = buttons;
				this.m_notificationType = notificationType;
				this.m_caption = caption;
				this.m_customButton1Text = customButton1Text;
				this.m_customButton2Text = customButton2Text;
			}

		}
		
		/// <summary>
		/// The event is static, so every handler registered in the process receives notifications
		/// from all senders.
		/// </summary>
		public static event NotificationEventHandler Notification_Changed;
		
		/// <summary>
		/// Remove any dead event delegates of the same type.
		/// When a type is reinstantiated (by asp.net), preexisting delegates of the same
		/// type fire again. This removes those that are inappropriate.
		/// </summary>
		/// <param name="hashCode">Use this to get a list of delegates</param>
		/// <param name="type">Use on a specific type</param>
		public static void RemoveOrphanedHandlers(int hashCode, Type type) {
			// Removes handlers whose target has the given type but a different hash code, and
			// keeps the one that matches hashCode. nRefs shrinks with each removal so that i stays
			// within the shorter list.
			if (Notification_Changed != null) {
				int nRefs = Notification_Changed.GetInvocationList().Length;
				for (int i = 0; i < nRefs; i++) {
					object invokeTarget = Notification_Changed.GetInvocationList()[i].Target;
					if (invokeTarget.GetType()==type 
						&& invokeTarget.GetHashCode() != hashCode) {
						Notification_Changed -= (NotificationEventHandler)Notification_Changed.GetInvocationList()[i];
						nRefs--;
						i--;
					}
				}
			}
		}

		protected static void OnNotification(object sender, NotificationEventArgs e) {
			// With no handlers the notification is dropped, and InvokeMessageBox then returns
			// UnknownResult.
			if (Notification_Changed != null) Notification_Changed(sender, e);
		}

		public static void SendNotification(object sender, string message, string caption,int totalSteps, int currentStep, ENotificationType notificationType) {
			NotificationEventArgs args = new NotificationEventArgs(message,caption,totalSteps,currentStep,notificationType);
			OnNotification(sender,args);
		}

		public static EDialogResult InvokeMessageBox(object sender, 
			string message, string caption, string details, EButtons buttons, 
			ENotificationType notificationType) {
			NotificationEventArgs args = new NotificationEventArgs(message,caption, details, buttons, notificationType);
			// Handlers answer by writing Result. It stays UnknownResult if none do, and with
			// several handlers the last write wins.
			args.Result = EDialogResult.UnknownResult;
			OnNotification(sender,args);
			return args.Result;
		}

		public static EDialogResult InvokeMessageBox(object sender, 
			string message, string caption, string details, EButtons buttons, 
			string customButton1Text, string customButton2Text,
			ENotificationType notificationType) {
			NotificationEventArgs args = new NotificationEventArgs(message,caption, details, buttons, 
				customButton1Text, customButton2Text, notificationType);
			args.Result = EDialogResult.UnknownResult;
			OnNotification(sender,args);
			return args.Result;
		}


		public static void BeginNotification(object sender, string message, string caption) {
			// TotalSteps and CurrentStep are both 0 because the start carries no step count.
			NotificationEventArgs args = new NotificationEventArgs(message,caption,0,0,ENotificationType.BeginNotification);
			OnNotification(sender,args);
		}

		public static void EndNotification(object sender) {
			NotificationEventArgs args = new NotificationEventArgs("", "", 0, 0, ENotificationType.EndNotification);
			OnNotification(sender,args);
		}

		public static void AdvanceBar(object sender) {
			// A TotalSteps of -1 marks calls that carry no maximum; compare the SetBar overload
			// that takes barMaxValue.
			NotificationEventArgs args = new NotificationEventArgs("","",-1,0,ENotificationType.AdvanceBar);
			OnNotification(sender,args);
		}

		public static void SetBar(object sender, int barValue) {
			// Only the position is sent, and TotalSteps is -1 because no maximum comes with it.
			NotificationEventArgs args = new NotificationEventArgs("","",-1,barValue,ENotificationType.SetBar);
			OnNotification(sender,args);
		}
		public static void SetBar(object sender, int barValue, int barMaxValue) {
			NotificationEventArgs args = new NotificationEventArgs("","",barMaxValue,barValue,ENotificationType.SetBar);
			OnNotification(sender,args);
		}

		public static void FinishBar(object sender) {
			NotificationEventArgs args = new NotificationEventArgs("","",-1,0,ENotificationType.FinishBar);
			OnNotification(sender,args);
		}

		/// <summary>
		/// SuppressUI and EnableUI carry no text; only NotificationType matters.
		/// </summary>
		public static void SuppressUI(object sender) {
			NotificationEventArgs args = new NotificationEventArgs("","",-1,0,ENotificationType.SuppressUI);
			OnNotification(sender,args);
		}

		public static void EnableUI(object sender) {
			NotificationEventArgs args = new NotificationEventArgs("","",-1,0,ENotificationType.EnableUI);
			OnNotification(sender,args);
		}

	#endregion Event Definitions

	#region Enumerations
		
		#region Enums
		/// <summary>
		/// ENotificationType lists the events possible in the SP engine.  
		/// </summary>
		public enum ENotificationType {
			BeginNotification =	0,
			UpdateMessage	=	1,
			AdvanceBar		=	2,
			SetBar			=	3,
			FinishBar		=	4,
			EndNotification	=	5,
			MessageBox		=	6,
			SuppressUI		=	7,
			EnableUI		=	8,
			// The spellings that the stored process manager (017) uses.
			StartStatus = BeginNotification, nStart = BeginNotification,
			ChangeStatus = UpdateMessage, nMessage = UpdateMessage,
			UpdateStatus = AdvanceBar, nProgress = AdvanceBar,
			SetBarMaximum = SetBar, nChange = SetBar,
			FinishStatus = FinishBar, nFinish = FinishBar,
			SimpleMessage = MessageBox, Question = MessageBox, nError = MessageBox, nInteractionRequired = MessageBox,
			nSuppressUI = SuppressUI, ShowUI = EnableUI, nReenableUI = EnableUI
		}
		/// <summary>
		/// EButtons gives the buttons to display in a message box.
		/// The custom buttons values are ignored except if there is an OK button
		/// defined and CustomButton1Text or (and) CustomButton2Text are set.
		/// </summary>
		[Flags]
		public enum EButtons {
			/// <summary>
			/// Single buttons are distinct powers of two, so sets combine with |; for example
			/// YesNoCancel is 32|64|512 = 608. Undefined, FirstButton and LastButton share values
			/// with NoButtons, Help and Cancel, so a switch cannot list both names of a pair.
			/// </summary>
			NoButtons = 0,
			Help = 1,
			OK = 2,
			Continue = 4,
			QuitEG = 8,
			Exit = 16,
			Yes = 32,
			No = 64,
			Custom1 = 128,
			Custom2 = 256,
			Cancel = 512,
			Undefined = 0,
			FirstButton = 1,
			LastButton = 512,
			OKCancel = OK | Cancel,
			HelpOKCancel = Help | OKCancel,
			YesNo = Yes | No,
			YesNoCancel = YesNo | Cancel,
			ContinueExit = Continue | Exit,
			// The spellings that the stored process manager (017) uses; Ignore is the first custom button.
			bOK = OK, bCancel = Cancel, bYesNo = YesNo,
			DS_YesNo = YesNo, DS_YesNoCancel = YesNoCancel, DS_YesNoCancelIgnore = YesNoCancel | Custom1,
			// A warning: its Yes/No box answers Yes as OK, the answer its caller (017) tests.
			Warning = 1024
		}
		/// <summary>
		/// EDialogResult gives the value that results from closing the message box.
		/// Goes only to e.Result and not sender., and so sets its value
		/// in the local (notification) invokation.
		/// </summary>
		public enum EDialogResult {
			/// <summary>
			/// Values count up from 0, so No is 12 and the explicit 13 on DialogNotDisplayed
			/// follows without a gap. Adding a member before No would collide with 13.
			/// </summary>
			UnknownResult,
			ExitButtonPressed,
			ContinueButtonPressed,
			Exit,
			Continue,
			OK,
			Cancel,
			QuitEG,
			Custom1,
			Custom2,
			Help,
			Yes,
			No,
			DialogNotDisplayed=13,
			// The spellings that the stored process manager (017) uses; Ignore is the first custom button.
			drYes = Yes, drNo = No, drCancel = Cancel, Ignore = Custom1
		}
		#endregion
	#endregion
	}
}
