using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

using GARRETRA.SharedUI;
using GARRETRA.EG.StoredProcesses.UI.NotificationDialogs;
using GARRETRA.EG.StoredProcesses.Misc;
using GARRETRA.EG.StoredProcesses.UI.PropertySheets;
using GARRETRA.EG.StoredProcesses.UI.Wizards;

namespace GARRETRA.EG.StoredProcesses.UI
{
	/// <summary>
	/// IntrNetAppManager implements the IntrNetAppManager IRemoteAppIntrNet interface
	/// from the GARRETRA EnterpriseGuide Industry Solutions Interface.
	/// </summary>
	public class IntrNetAppManager : IRemoteAppIntrNet
	{
		/// <summary>
		/// Bit flags; callers combine them with | and test them with isSet or a mask.
		/// </summary>
		[Flags]
		private enum EAction
		{
			Undefined = 0x0,
			GetCode = 0x01,
			SaveCode = 0x02,
			SaveHtmlUI = 0x04,
			ShowWizard = 0x10,
			ShowPropertySheet = 0x20,
			ShowDiffDialog = 0x40
		}

		private bool m_suppressUI = false;
		private StatusDialog m_statusWindow;
		private ProgressDialog m_progressDialog;
		private EStoredProcessManagerResult m_result = EStoredProcessManagerResult.Indeterminate;
		private RemoteAppIntrNetData m_data;
		private string code = string.Empty;
    
    public IntrNetAppManager()
    {
    }

		public string SourceCode { get { return this.code; } }
		
		/// <summary>
		/// Gets the result of a GARRETRA Stored Process Manager Operation
		/// </summary>
		/// <returns>The return result of the current operation</returns>
		public EStoredProcessManagerResult StoredProcessManagerResult
		{
			get
			{
				return m_result;
			}
		}

		/// <summary>
		/// ShowWizard gets called whenever a user chooses to edit or create a new Intrnet app.  
		/// It takes in data that either the EG or GARRETRA/IntrNet implementation sends, and depending
		/// on where this is called, the wizard will either launch or the property sheet.
		/// </summary>
		/// <param name="data">The data supplied by the EG or GARRETRA/IntrNet implementation.</param>
		/// <returns>The result of what the user did.</returns>
		public EStoredProcessManagerResult ShowWizard(ref RemoteAppIntrNetData data)
		{
			// Kept for IntrNetAppData and IsTaskAvailable, which read it while the dialogs are
			// open.
			m_data = data;
			EStoredProcessManagerResult result = EStoredProcessManagerResult.Indeterminate;
			
			// The null checks below make every later Length and comparison on these strings safe.
			try
			{
				// If the name is null assume it is blank. 
				if (data.Name == null)
					data.Name = string.Empty;
				if (data.UIDefaultValues == null)
					data.UIDefaultValues = string.Empty;
				if (data.GARRETRACode == null)
					data.GARRETRACode = string.Empty;
				if (data.SerializedSettings == null)
					data.SerializedSettings = string.Empty;

        // Attach to the BI Notification Module
        GARRETRA.BI.StoredProcess.Notification.Notification_Changed +=
          new GARRETRA.BI.StoredProcess.Notification.NotificationEventHandler(
            AppNotification_Changed);

        // Code and web page are always saved; only the dialog choice depends on whether settings
        // exist.
        EAction temp = EAction.SaveCode | EAction.SaveHtmlUI;

				// Empty serialized settings mean a new app, so the wizard runs; otherwise the
				// property sheet edits it and the disk copy is compared first.
				if (data.SerializedSettings.Length <= 0)
					temp |= EAction.ShowWizard;
				else
					temp |= EAction.ShowPropertySheet | EAction.ShowDiffDialog;
				
				// The handler detaches in finally, so a thrown exception cannot leave it attached.
				result = processIntrNetApp(ref data, temp);
			} 
			catch (ApplicationTerminateException ex)
			{
				if (ex.ShowErrorDialog)
				{
					using (ErrorDialog errorDialog = new ErrorDialog(ex))
					{
						errorDialog.ShowDialog();
					}
				}
			}
			finally
			{
        // Detach to the BI Notification Module
        GARRETRA.BI.StoredProcess.Notification.Notification_Changed -=
          new GARRETRA.BI.StoredProcess.Notification.NotificationEventHandler(
            AppNotification_Changed);
      }
			return result;
		}

    /// <summary>
    /// True when any bit of flags is set in enumSelection, so a multi-bit mask matches on a single
    /// shared bit.
    /// </summary>
    static private bool isSet(object enumSelection, object flags)
		{
			int a = Convert.ToInt32(enumSelection), b = Convert.ToInt32(flags);
			return ((a & b) != 0);
		}

		/// <summary>
		/// RestoreDefaultValues does exactly what it says; restores the default values of the
		/// wizard panel.
		/// </summary>
		/// <param name="intrNetApp">The IntrNetApp element to restore</param>
		/// <param name="defaultValuesXML">The xml used to reveal the defaults.</param>
		private void restoreDefaultValues(GARRETRA.EG.IntrNet.API.IntrNetApp intrNetApp, string defaultValuesXML)
		{
			// return nothing, if we need to create an empty wizard
			if (defaultValuesXML != null && defaultValuesXML.Length > 0)
			{
				// Deserialize failures raise InvalidOperationException, which is swallowed,
				// leaving the settings as they were.
				StoredProcesses.Misc.IntrNetDefaults defaults = new StoredProcesses.Misc.IntrNetDefaults();
				System.Xml.Serialization.XmlSerializer serializer = 
					new System.Xml.Serialization.XmlSerializer(typeof(StoredProcesses.Misc.IntrNetDefaults));
				StringReader reader = new StringReader(defaultValuesXML);
				try
				{
					defaults = (StoredProcesses.Misc.IntrNetDefaults)serializer.Deserialize(reader);
					intrNetApp.Settings.CreateWebInterface = defaults.CreateHtmlUI;
					intrNetApp.Settings.HTTPMethod = defaults.HttpMethod;
					intrNetApp.Settings.WebURL = defaults.UrlToApplicationBroker;
					
					intrNetApp.Settings.WebProgramLib = defaults.ProgramLibrary;
					intrNetApp.Settings.WebServiceName = defaults.ServiceName;
					intrNetApp.Settings.HTMLFilePath = defaults.HtmlFilePath;
					intrNetApp.Settings.HTMLStyle = defaults.HtmlStyle;
					intrNetApp.Settings.IntrNetPathToGarretraFile = defaults.IntrNetFilePath;
				}
				catch (System.InvalidOperationException)
				{
				}
			}
		}


		/// <summary>
		/// SetDefaultValues capture the current UI state and store it in the defaultValuesXML
		/// field.  defaultValuesXML is the field Serialized back into EG and stored w/
		/// the SPK
		/// </summary>
		/// <param name="intrNetApp">The IntrNetApp to store default values into</param>
		/// <param name="defaultValuesXML">The xml to serialize default values to</param>
		private void setDefaultValues(GARRETRA.EG.IntrNet.API.IntrNetApp intrNetApp, out string defaultValuesXML)
		{
			// assume the worst, empty string
			defaultValuesXML = string.Empty;
			
			// make sure the intrNetApp isn;t null
			if (intrNetApp != null)
			{
				// Captures only the fields that restoreDefaultValues reads back, so the two
				// methods must stay in step.
				StoredProcesses.Misc.IntrNetDefaults defaults = new StoredProcesses.Misc.IntrNetDefaults();
				defaults.CreateHtmlUI = intrNetApp.Settings.CreateWebInterface;
				defaults.HttpMethod = intrNetApp.Settings.HTTPMethod;
				defaults.UrlToApplicationBroker = intrNetApp.Settings.WebURL;
				defaults.HtmlFilePath = intrNetApp.Settings.HTMLFilePath;
				defaults.HtmlStyle = intrNetApp.Settings.HTMLStyle;
				defaults.ProgramLibrary = intrNetApp.Settings.WebProgramLib;
				defaults.ServiceName = intrNetApp.Settings.WebServiceName;
				defaults.IntrNetFilePath = intrNetApp.Settings.IntrNetPathToGarretraFile;

				defaultValuesXML = defaults.SerializeMe();
			} 
		}
		
		/// <summary>
		/// This function examines the current code stored in intrNetApp and synchronizes it
		/// with the file location of the GARRETRA/IntrNet source code.
		/// </summary>
		/// <param name="intrNetApp"></param>
		private static DialogResult SynchronizeSource(GARRETRA.EG.IntrNet.API.IntrNetApp intrNetApp)
		{
			// Every early OK return means there is nothing to compare, and the caller goes on as
			// if the user accepted.
			if (intrNetApp == null){ return DialogResult.OK; }
			if (intrNetApp.Settings == null){ return DialogResult.OK; }

			// if no stored file path, no foreign source code to synchronize	(first run)
			if (intrNetApp.Settings.IntrNetPathToGarretraFile == null || intrNetApp.Settings.IntrNetPathToGarretraFile == string.Empty) 
				return DialogResult.OK;
			
			// if no store file name, no foreign code to synchronize (first run)
			if (intrNetApp.Settings.IntrNetGarretraFileName == null || intrNetApp.Settings.IntrNetGarretraFileName == string.Empty) 
				return DialogResult.OK;
			
			// if the stored directory does not exist, no foreign code to sync
			if (!System.IO.Directory.Exists(intrNetApp.Settings.IntrNetPathToGarretraFile))
				return DialogResult.OK;

			// if the stored file does not exists, no foreign code to sync
			string path = Path.Combine(intrNetApp.Settings.IntrNetPathToGarretraFile, intrNetApp.Settings.IntrNetGarretraFileName);
			if (!File.Exists(path)) return DialogResult.OK;


			// At this point, we are ready to synchronize
			string garretraFileSource;
			using (StreamReader sr = new StreamReader(path))
			{
				garretraFileSource = sr.ReadToEnd();
			}

			// Clean up source and strip out headers for comparison
			string interES = CleanAndTrimSource(garretraFileSource);
			string localES = CleanAndTrimSource(intrNetApp.SourceCode);

			// return right away if the source is identical
			if (localES == interES) return DialogResult.OK;
			
			//Display a diff dialog to determine which file to use
			using (StoredProcesses.UI.DiffGARRETRACodeDialog dlg = new StoredProcesses.UI.DiffGARRETRACodeDialog(localES, interES))				
			{
				dlg.CodeADescription = SR.GetString("EG Code:");
				dlg.CodeBDescription = SR.GetString("GARRETRAIntrNet Code:");

				dlg.BtnAText = SR.GetString("Use EG Code");
				dlg.BtnBText = SR.GetString("Use GARRETRAIntrNet Code");
				DialogResult result = dlg.ShowDialog();
				if (result == DialogResult.Cancel)
					return result;
				else
				{
					// assign the source code from the winner back to the node 
					if (dlg.CodeAction == DiffGARRETRACodeDialog.ECodeAction.UseCodeB)
						intrNetApp.SourceCode = garretraFileSource;
				}
			}
			return DialogResult.OK;
		}

		/// <summary>
		/// GARRETRA/IntrNet code can sometimes need a bit of cleanup or trimming to reproduce an
		/// actual stp's metadata (i.e. windows versus unicode line termination, leading/
		/// lagging blank lines, etc.  This function manages any embellishments that may be
		/// needed.
		/// </summary>
		/// <param name="verboseSource">The source to cleanup</param>
		/// <returns>The cleaned source code</returns>
		private static string CleanAndTrimSource(string verboseSource)
		{
			string code = StoredProcessIntrNetCommon.StpIntrnetCommon.StripHeaders(verboseSource);
			code = ConvertLFtoCRLF(code);
			// trim off all of the leading/lagging spaces and blank lines
			code = code.Trim(new char[]{' ', '\n', '\r'});
			return code;	
		}

		private static string ConvertLFtoCRLF(string original)
		{
			// Inserts CR only before an LF with some other character in front: "a\nb" becomes
			// "a\r\nb", "a\r\nb" is left as is. An LF at the very start has no preceding character
			// and is not matched.
			System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex("(?<=[^\r])\n");
			return r.Replace(original, "\r\n");
		}

		/// <summary>
		/// ProcessIntrNetApp is the generic entry point for the intrnetapp.  This method is
		/// re-usable regardless of which action is done: generating source, showing the wizard, etc.
		/// </summary>
		/// <param name="data">the RemotAppIntrNetData passed in by GARRETRA/IntrNet or EG</param>
		/// <param name="eAction">The action to take (bitmask of EAction)</param>
		/// <returns>An enum value of a GARRETRA Stored Process Manager Result</returns>
		private EStoredProcessManagerResult processIntrNetApp(ref RemoteAppIntrNetData data, EAction eAction)
		{
			//Create the IntrNetApp object using the serialized settings data
			GARRETRA.EG.IntrNet.API.IntrNetApp intrNetApp = 
				new GARRETRA.EG.IntrNet.API.IntrNetApp(data.SerializedSettings);
			
			// Reset the last set of Librefs
			if (isSet(EAction.ShowWizard, eAction))
			{
				// Librefs and last-run defaults apply only to a new app; an existing one keeps its
				// serialized settings.
				intrNetApp.ConfigureLibrefs(data.InputDataSources, data.OutputDataSources);
				// restore the default input values from last run
				restoreDefaultValues(intrNetApp, data.UIDefaultValues);
			}
			
			// Assign name to intrNetApp object; will be either name of old object, or
			// name from the input data sent from EG
			intrNetApp.Name = data.Name;
			
			//Set the source code for the garretra program on the server. If this is an existing
			//sp, garretraCode will contain the exact source from last time it was executed.
			//Otherwise it will be a generated program
			intrNetApp.ServerSideGARRETRACode = data.GARRETRACode;
			
			// Assign the associated task if any. Note: this is an optimization to avoid
			//    fetching metadata multiple times
			intrNetApp.Task = data.Task;

			// Reset the result to indeterminate
			m_result = EStoredProcessManagerResult.Indeterminate;
			
			DialogResult userDecision = DialogResult.Cancel;

			// reset the stored code
			code = string.Empty;
			if (SynchronizeSource(intrNetApp) == DialogResult.Cancel)
			{
				return EStoredProcessManagerResult.Cancel;
			}

			// Record out the client-side garretra source code.	
			code = StoredProcessIntrNetCommon.StpIntrnetCommon.StripHeaders(intrNetApp.SourceCode);

			Cursor old = Cursor.Current;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				// Process the IntrNetApp, looping until the user stops re-opening the editor
				ESaveResult saveResult;
				// Each ReopenEditor result shows the same intrNetApp again, so edits made before
				// the failed save are kept.
				do
				{
					// Show the wizard if asked, otherwise show the property sheet to edit an existing sp
					if (isSet(EAction.ShowWizard, eAction))
					{
						using (StoredProcessWizard wizard = new StoredProcessWizard(intrNetApp))
						{
							userDecision = wizard.ShowDialog();
						}
					}
					else
					{
						using (StoredProcessPropertySheet propSheet = new StoredProcessPropertySheet(intrNetApp))
						{
							userDecision = propSheet.ShowDialog();
						}
					}
					// Write out.  If the user cancels, we expect a result of trim empty string
					if (userDecision == DialogResult.OK)
						code = StoredProcessIntrNetCommon.StpIntrnetCommon.StripHeaders(intrNetApp.SourceCode);
					else
						code = string.Empty;
	          
					// Process the information the user selected
					saveResult = processDialog(userDecision, intrNetApp, ref data, eAction);
	          
					// Loop until the user stops selecting the ReopenEditor action
				} while (saveResult == ESaveResult.ReopenEditor);
				
			}
			catch (ApplicationUserCancelException)
			{
				m_result = EStoredProcessManagerResult.Cancel;
				// A user cancel is reported through the terminate path so the error dialog setting
				// of that exception type applies.
				HandleApplicationTerminateException(new ApplicationTerminateUserCancelException());
			}
			catch (ApplicationTerminateException ex)
			{
				m_result = EStoredProcessManagerResult.Indeterminate;
				HandleApplicationTerminateException(ex);
			}
			finally
			{
				// reset the cursor
				Cursor.Current = old;
			}
			return m_result;
		}

		/// <summary>
		/// processDialog performs the act of preserving the changes made during
		/// the wizard or property sheet dialog.  If the user wants to save the changes,
		/// the wizard calls the appropriate classes in shares, puts the xml back into the
		/// wizard data object and returns.  If not, the wizard simply returns, and the result
		/// is stored as "cancel".
		/// </summary>
		/// <param name="result">The value of a Dialog result used to determine whether the wizard results are to be saved</param>
		/// <param name="intrNetApp">The intrNetApp object used to persist wizard data</param>
		/// <param name="data">The RemoteAppEGData structure to place the xml into</param>
		/// <param name="eAction">the EAction to persist or rescind user results</param>
		/// <returns>The state of whether or not the editor should be reopend</returns>
		private ESaveResult processDialog(DialogResult result, GARRETRA.EG.IntrNet.API.IntrNetApp intrNetApp, ref RemoteAppIntrNetData data, EAction eAction)
		{
			// saveResult collects success bits with |; the early returns drop those already
			// gathered.
			ESaveResult saveResult = ESaveResult.Uninitialized;
			BI.StoredProcess.Notification.EDialogResult msgBoxResult = 0;
			
			// User clicked Ok
			if (result == DialogResult.OK)
			{
				// create the web page if necessary
				if ((eAction & EAction.SaveHtmlUI) != 0)
				{
					try
					{
						if (intrNetApp.Settings.CreateWebInterface)
						{
							intrNetApp.GenerateWebPage();
						}
						// Counted as success even when no page is requested, so the flag means the
						// step passed, not that a file was written.
						saveResult |= ESaveResult.WebPageSuccessful;
					}
					catch (ApplicationUserCancelException)
					{
						saveResult |= ESaveResult.UserCanceled;
						return saveResult;
					}
					catch (RetryOperationException)
					{
						return ESaveResult.ReopenEditor;
					}
					catch (ApplicationWarningException ex)
					{
						// The bits gained so far travel on the rethrown warning as its Status.
						ex.Status = (int)saveResult;
						throw;
					}
				}
				
				// create the garretra code source file if necessary
				try
				{
					string path = Path.Combine(intrNetApp.Settings.IntrNetPathToGarretraFile, intrNetApp.Settings.IntrNetGarretraFileName);
					// Check for the existence of the specified directory
					if (!Directory.Exists(intrNetApp.Settings.IntrNetPathToGarretraFile))
					{
						string caption = SR.GetString("Specified directory does not exist");
						string message = string.Format(
							SR.GetString("Directory '{0}' does not exist.  Do you want to"), 
							intrNetApp.Settings.IntrNetPathToGarretraFile);
						string details = string.Format("");
						
            msgBoxResult = BI.StoredProcess.Notification.InvokeMessageBox(
                           this,
                           message,
                           caption,
                           details,
                           BI.StoredProcess.Notification.EButtons.bYesNo,
                           BI.StoredProcess.Notification.ENotificationType.nError);
						
						if (msgBoxResult == BI.StoredProcess.Notification.EDialogResult.drYes)
						{
							try
							{
								Directory.CreateDirectory(intrNetApp.Settings.IntrNetPathToGarretraFile);
							}
							catch (Exception ex)
							{
								ApplicationWarningException newEx = new ApplicationWarningException(
									SR.GetString("Cannot create directory"), ex.InnerException);
								newEx.ShowErrorDialog = false;
								throw newEx;
							}
						}
						else
						{
							// Declining to create the directory returns to the editor so the path
							// can be changed.
							return ESaveResult.ReopenEditor;
						}
					}
					
					// Check for the existence of the garretra source code file.  Ask user
					// if they want to overwrite a file.
					bool bRet = true;
					if (File.Exists(path))
					{
						string caption = SR.GetString("Overwrite Existing GARRETRA Source File?");
						string message = string.Format(
							SR.GetString("The garretra source file specified '{0}' already exists"), 
							path);
						string details = string.Format("");
            msgBoxResult = 
              BI.StoredProcess.Notification.InvokeMessageBox(
              this,
              message,
              caption,
              details,
              BI.StoredProcess.Notification.EButtons.bYesNo
              | BI.StoredProcess.Notification.EButtons.bCancel,
              BI.StoredProcess.Notification.ENotificationType.nError);
            // No keeps the existing file and goes on saving settings; Cancel returns to the
            // editor.
            if (msgBoxResult == BI.StoredProcess.Notification.EDialogResult.drNo)
						{
							bRet = false;
						}
						else if (msgBoxResult == BI.StoredProcess.Notification.EDialogResult.drCancel)
						{
							return ESaveResult.ReopenEditor;
						}
					}
					
					if (bRet)
					{
						// FileMode.Create truncates an existing file. The writer is closed only on
						// success, so an IOException from Write leaves the stream open.
						FileStream fs = new FileStream(path, FileMode.Create);
						StreamWriter sw = new StreamWriter(fs);
						sw.Write(intrNetApp.SourceCode);
						sw.Close();
						saveResult |= ESaveResult.GARRETRACodeSuccessful;
					}
				}
				catch (IOException ex)
				{
					string caption = SR.GetString("Error writing GARRETRA file");
					string message = string.Format(
						SR.GetString("There was an error writing the GARRETRA code file. Do y"));
					string details = string.Format(
						SR.GetString("There was an error writing the GARRETRA code file to th"));
          
          msgBoxResult = BI.StoredProcess.Notification.InvokeMessageBox(
                          this,
                          message,
                          caption,
                          details,
                          BI.StoredProcess.Notification.EButtons.bOK
						              | BI.StoredProcess.Notification.EButtons.bCancel,
						              BI.StoredProcess.Notification.ENotificationType.nError);
					if (msgBoxResult == BI.StoredProcess.Notification.EDialogResult.drCancel)
					{
						throw new ApplicationUserCancelException(
							SR.GetString("Error Writing GARRETRA code file"), ex.InnerException);
					}
					else
					{
						// OK still aborts the save, without a second error dialog; only the
						// wording differs from Cancel.
						ApplicationWarningException newEx = new ApplicationWarningException(
							SR.GetString("Error Writing GARRETRA code file"), ex.InnerException);
						newEx.ShowErrorDialog = false;
						throw newEx;
					}
				}
				
				// for previous settings that were successful, save for defaults
				setDefaultValues(intrNetApp, out data.UIDefaultValues);
				
				// Let's do the rest that needs doing
				intrNetApp.Settings.ParametersXML = BI.StoredProcess.Metadata.Serializer.SaveToString(intrNetApp);
				// Convert the lines to omit carriag returns - was causing client/server synch issue
				data.GARRETRACode = intrNetApp.ServerSideGARRETRACode.Replace("\r\n", "\n");
				data.Name = intrNetApp.Name;
				data.SerializedSettings = intrNetApp.Settings.SerializeMe();
				m_result = EStoredProcessManagerResult.Finish;
			}
			else if (result == DialogResult.Cancel)
			{
				saveResult = ESaveResult.UserCanceled;
        m_result = EStoredProcessManagerResult.Cancel;
      }
	          
			return saveResult;
		}

		/// <summary>
		/// Gets the root IntrNetApp AppManager data
		/// </summary>
		public RemoteAppIntrNetData IntrNetAppData
		{
			get{ return this.m_data; }
		}

		/// <summary>
		/// Determines whether the GARRETRA Task element is available
		/// This is used to select the SP's type
		/// and to reliably find the proper associated metadata
		/// </summary>
		public bool IsTaskAvailable
		{
			// Throws if called before ShowWizard has set m_data.
			get{ return this.m_data.Task != null; }
		}

		/// <summary>
		/// Handler for the BI Notification Framework
		/// </summary>
		/// <param name="sender">Not Used</param>
		/// <param name="e">Event Arguments, which describe the BI warning, error or progress event</param>
		private void AppNotification_Changed(object sender,
                                               GARRETRA.BI.StoredProcess.Notification.NotificationEventArgs e)
    {
      //If this messages is a hide message, hide the user interface
      if (e.NotificationType == 
          GARRETRA.BI.StoredProcess.Notification.ENotificationType.nSuppressUI)
			{
				// The IsHandleCreated checks skip dialogs that were never shown or have been
				// disposed.
				if ((m_statusWindow != null) && m_statusWindow.IsHandleCreated)
          m_statusWindow.Hide();
        if ((m_progressDialog != null) && m_progressDialog.IsHandleCreated)
          m_progressDialog.Hide();
        // Set a flag so that the UI dialog is not shown
        // This could be turned on by EG or a 3rd party UI somehow
        m_suppressUI = true;
			}

      //If this message re-enables the user interface
      if (e.NotificationType ==
          GARRETRA.BI.StoredProcess.Notification.ENotificationType.nReenableUI)
			{
				//Clear the unsuppress ui flag
				m_suppressUI = false;
			}
		
			// While suppressed, errors are not shown either and e.Result keeps its incoming value.
			if (m_suppressUI == false)
      {
          //Display an error dialog
          if (e.NotificationType == 
              GARRETRA.BI.StoredProcess.Notification.ENotificationType.nError)
          {

              using (ErrorDialog errorDialog =
                  new ErrorDialog(e.Caption, e.Message, e.Details, e.Buttons))
              {
                  //Set the caption of the custom button if it's not empty
                  if (e.CustomButton1Text.Length > 0)
                      errorDialog.Custom1ButtonCaption = e.CustomButton1Text;
                  //Set the caption of the custom button if it's not empty
                  if (e.CustomButton2Text.Length > 0)
                      errorDialog.Custom2ButtonCaption = e.CustomButton2Text;
                  //Display the dialog
                  errorDialog.ShowDialog();

                  //Return the result
                  e.Result = (BI.StoredProcess.Notification.EDialogResult)
                             (int)errorDialog.DialogResult ;
              }
          }
          else
          {
              //Create a status window if we don't already have one
              //We won't destroy the window to prevent handling re-creations
              if ((m_statusWindow == null) || !m_statusWindow.IsHandleCreated)
                  m_statusWindow = new StatusDialog();

              //Create a progress window if we don't already have one
              //We won't destroy the window to handle occurances when the first
              // step is a 0-step progress step
              if ((m_progressDialog == null) || !m_progressDialog.IsHandleCreated)
                  m_progressDialog = new ProgressDialog();

              //Hide both user interface dialogs when any user input is required
              if (e.NotificationType == 
                  GARRETRA.BI.StoredProcess.Notification.ENotificationType.nInteractionRequired)
              {
                  if ((m_statusWindow != null) && m_statusWindow.IsHandleCreated)
                      m_statusWindow.Hide();
                  if ((m_progressDialog != null) && m_progressDialog.IsHandleCreated)
                      m_progressDialog.Hide();
              }

              //Check for zero-step progress bar dialogs
              if (e.TotalSteps == 0)
              {
                  //We just show a status dialog, since it's not a progress step
                  if (m_statusWindow != null)
                  {
                      switch (e.NotificationType)
                      {
                          //Starting an execution
                          case GARRETRA.BI.StoredProcess.Notification.ENotificationType.nStart:
                              //Display the status window
                              m_statusWindow.Message = e.Message;
                              m_statusWindow.Show();
                              m_statusWindow.Refresh();
                              break;
                          //Sending an informational message
                          case GARRETRA.BI.StoredProcess.Notification.ENotificationType.nMessage:
                              //Update the text
                              m_statusWindow.Message = e.Message;
                              m_statusWindow.Refresh();
                              break;
                      }
                  }
              }
              else
              {
                  //We're processing a progress dialog
                  if (m_progressDialog != null)
                  {
                      switch (e.NotificationType)
                      {
                          //Starting a progress notification
                          case GARRETRA.BI.StoredProcess.Notification.ENotificationType.nStart:
                              //Display the progress bar
                              m_progressDialog.Message = e.Message;
                              m_progressDialog.BarSize = e.TotalSteps;
                              m_progressDialog.BarLocation = e.CurrentStep;
                              m_progressDialog.Show();
                              m_progressDialog.Refresh();
                              break;

                          //Updating the text within a progress notification
                          case GARRETRA.BI.StoredProcess.Notification.ENotificationType.nMessage:
                              //Update the text
                              m_progressDialog.Message = e.Message;
                              m_progressDialog.Refresh();
                              break;

                          //Advancing the progress bar a single step
                          case GARRETRA.BI.StoredProcess.Notification.ENotificationType.nProgress:
                              //Update the bar
                              m_progressDialog.AdvanceBar();
                              m_progressDialog.Refresh();
                              break;

                          //Changing the progress notification dialog's bar size during execution
                          case GARRETRA.BI.StoredProcess.Notification.ENotificationType.nChange:
                              //Advance the bar
                              if (e.TotalSteps != -1) m_progressDialog.BarSize = e.TotalSteps;
                              m_progressDialog.BarLocation = e.CurrentStep;
                              m_progressDialog.Refresh();
                              break;

                          //Finishing a progress notification with progress applicaiton
                          case GARRETRA.BI.StoredProcess.Notification.ENotificationType.nFinish:
                          // Any unhandled type, nFinish included, completes the bar.
                          default:
                              //Finish the bar
                              m_progressDialog.FinishBar();
                              m_progressDialog.Refresh();
                              break;
                      }
                  }
              }
          }
      }
    }

		/// <summary>
		/// HandleApplicationTerminateException	handles an exception that has been thrown in
		/// the event handler.  The application cleanup is done here
		/// </summary>
		/// <param name="ex">The ApplicationTerminateException to handle</param>
		/// <returns>A result code presented to the user handled by the calling function</returns>
		internal UtilErrorDialog.EDialogResult HandleApplicationTerminateException(
			ApplicationTerminateException ex)
		{
			UtilErrorDialog.EDialogResult result;
			if (ex.ShowErrorDialog)
			{
				using (ErrorDialog errorDialog = new ErrorDialog(ex))
				{
					errorDialog.ShowDialog();
					result = errorDialog.DialogResult;
				}
			}
			else
			{
				// No dialog shown, so ok is returned as if accepted.
				return(UtilErrorDialog.EDialogResult.ok);
			}
			return result;
		}

    }
}
