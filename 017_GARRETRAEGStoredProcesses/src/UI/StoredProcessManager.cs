using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.Collections;
using System.Collections.Specialized;
using System.Configuration;
using System.Globalization;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GARRETRA.BI.StoredProcess;
using GARRETRA.BI.StoredProcess.EventSupport;
using GARRETRA.BI.StoredProcess.Metadata;
using GARRETRA.BI.StoredProcess.Results;
using GARRETRA.EG.SDS.Metadata;
using GARRETRA.EG.SDS.Model;
using GARRETRA.EG.StoredProcesses.API;
using GARRETRA.EG.StoredProcesses.Misc;
using GARRETRA.EG.StoredProcesses.UI;
using GARRETRA.EG.StoredProcesses.UI.NotificationDialogs;
using GARRETRA.EG.StoredProcesses.UI.PropertySheets;
using GARRETRA.EG.StoredProcesses.UI.Wizards;
using GARRETRA.EG.StoredProcesses.UI.Utility_Dialogs;
using GARRETRAMetadata;
using SASOMI;
using GARRETRAObjectManager;
using GARRETRA.Shared;
using GARRETRA.SharedUI;
using GARRETRA.SharedImages;
using GARRETRA.Shared.AddIns;
using GARRETRA.Shared.AddIns.Management;
using GARRETRA.Shared.Parameters;

using GARRETRA.EG.DataAccess.Credentials;

using EExceptionType = GARRETRA.EG.StoredProcesses.Misc.EExceptionType;

namespace GARRETRA.EG.StoredProcesses.UI
{
	/// <summary>
	/// Contains methods to display and control the stored process manager GUI.
	/// </summary>
	public class StoredProcessManager 
	{
		/// <summary>
		/// Used to add new items from the StorePro project.
		/// </summary>
		private static NewItemsAdder m_GetNewItemsCallback = null;
		private EStoredProcessManagerResult m_result;
		private StatusDialog m_statusWindow;
		private ProgressDialog m_progressDialog;
		private StoredProcessManagerData m_spmData;
		private GARRETRA.EG.SDS.Model.Broker m_Broker = new Broker();
		// By default, we allow the UI to be displayed.  Only in the case where incomprehensible server output is
		// received do we set m_suppressUI to 'true' - so that we don't annoy the user with nonsensical messages.
		private bool m_suppressUI = false;
		private ArrayList m_additionalParameters = new ArrayList();
		private static log4net.ILog _logger = log4net.LogManager.GetLogger( typeof( StoredProcessManager ) );
		/// <summary>
		///  Creates a stored process manager object
		/// </summary>
		public StoredProcessManager( )
		{
			// Authoring requires OMS mode; otherwise construction throws and no instance exists.
			if( !m_Broker.MetadataManager.OMSMode  )
			{
				// If we arn't in OMS mode, we cant display Stored Process Authoring
				throw new NotSupportedException( SR.GetString( "In order to be able to author stored processes, En" ) );
			}
			m_spmData = new StoredProcessManagerData( );
		}

		#region Properties
		/// <summary>
		/// Provides a read only property that returns the result of the stored process manager.
		/// </summary>
		public EStoredProcessManagerResult StoredProcessManagerResult
		{
			get
			{
				return this.m_result;
			}
		}
		/// <summary>
		/// Gets or sets the name of the manager.
		/// </summary>
		public string Name
		{
			get
			{
				return m_spmData.StoredProcessName;
			}
			set
			{
				this.m_spmData.StoredProcessName = value;
			}
		}
		/// <summary>
		/// Gets or sets the UI default values of the manager.
		/// </summary>
		public string UIDefaultValues
		{
			get
			{
				return m_spmData.UIDefaultValues;
			}
			set
			{
				this.m_spmData.UIDefaultValues = value;
			}
		}
		/// <summary>
		/// Gets or sets the UI settings of the manager.
		/// </summary>
		public string Settings
		{
			get
			{
				return m_spmData.SerializedStoredProcessSettings;
			}
			set
			{
				this.m_spmData.SerializedStoredProcessSettings = value;
			}
		}
		/// <summary>
		/// Gets or sets the GARRETRA code of the manager.
		/// </summary>
		public string Code
		{
			get
			{
				return m_spmData.GARRETRACode;
			}
			set
			{
				this.m_spmData.GARRETRACode = value;
			}
		}
		/// <summary>
		/// Gets or sets open name of the manager.  The open name refers to 
		/// the path in the metadata server where the stored process meta-data
		/// object is saved.
		/// </summary>
		public string OpenName
		{
			get
			{
				return m_spmData.OpenName;
			}
			set
			{
				this.m_spmData.OpenName = value;
			}
		}
		/// <summary>
		/// Gets or sets the input data sources of the manager.
		/// </summary>
		public ArrayList InputDataSources
		{
			get
			{
				if( m_spmData.InputDataSources == null )
				{
					m_spmData.InputDataSources = new ArrayList( );
				}
				return m_spmData.InputDataSources;
			}
			set
			{
				this.m_spmData.InputDataSources = value;
			}
		}
		/// <summary>
		/// Gets or sets the output data sources of the manager.
		/// </summary>
		public ArrayList OutputDataSources
		{
			get
			{
				if( m_spmData.OutputDataSources == null )
				{
					m_spmData.OutputDataSources = new ArrayList( );
				}
				return m_spmData.OutputDataSources;
			}
			set
			{
				this.m_spmData.OutputDataSources = value;
			}
		}
		/// <summary>
		/// Gets or sets the GARRETRA task that will be used to generate GARRETRA code.
		/// </summary>
		public AddInProxy Task
		{
			get
			{
				return m_spmData.Task;
			}
			set
			{
				this.m_spmData.Task = value;
			}
		}
		/// <summary>
		/// Additional parameters to add to the stored process
		/// </summary>
		public ArrayList AdditionalParameters
		{
			get
			{
				return m_additionalParameters;
			}
		}

		/// <summary>
		/// True only when a task has been assigned.
		/// </summary>
		public bool IsTaskAvailable
		{
			get
			{
				return ( this.m_spmData.Task != null );
			}
		}
		/// <summary>
		/// Allows you to specify a callback function for adding new items to the project from the stored process.
		/// </summary>
		public static NewItemsAdder GetNewItemsCallback
		{
			get
			{
				return StoredProcessManager.m_GetNewItemsCallback;
			}
			set
			{
				StoredProcessManager.m_GetNewItemsCallback = value;
			}
		}


		#endregion

		#region Stored Process Manager Methods
		/// <summary>
		///  This method is part of the public interface of the stored process manager.  It sets
		///  the stored process manager state to display the manager as a modal dialog box.
		/// </summary>
		/// <returns>EStoredProcessManagerResult - Response from the Stored process manager.</returns>
		public EStoredProcessManagerResult ShowDialog( )
		{
			EAction eAction = EAction.SaveCode | EAction.SaveHtmlUI | EAction.SaveMetadata | EAction.UseModalDialog;
			return show( eAction );
		}

		/// <summary>
		/// This method is part of the public interface of the stored process manager.  It sets
		/// the stored process manager state to display a modeless dialog box. 
		/// </summary>
		/// <returns>EStoredProcessManagerResult - Message from modeless dialog box.</returns>
		public EStoredProcessManagerResult Show(  )
		{
			EAction eAction = EAction.SaveCode | EAction.SaveHtmlUI | EAction.SaveMetadata;
			return show( eAction );
		}
        
		private EStoredProcessManagerResult show( EAction eAction )
		{
			Cursor orgCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			EStoredProcessManagerResult eStoredProcessManagerResult = EStoredProcessManagerResult.Indeterminate;
			try
			{
				// Null fields are turned into empty strings so the later Length and IndexOf calls
				// cannot throw.
				if( m_spmData.StoredProcessName == null)
				{
					m_spmData.StoredProcessName = string.Empty;
				}
				// Names longer than 60 characters are cut to their first 60 characters; for
				// example, a 75-character name keeps characters 0 to 59.
				if( m_spmData.StoredProcessName.Length > 60)
				{
					m_spmData.StoredProcessName = m_spmData.StoredProcessName.Substring(0, 60);
				}
				if( m_spmData.UIDefaultValues == null)
				{
					m_spmData.UIDefaultValues = string.Empty;
				}
				if( m_spmData.GARRETRACode == null)
				{
					m_spmData.GARRETRACode = string.Empty;
				}
				if( m_spmData.SerializedStoredProcessSettings == null)
				{
					m_spmData.SerializedStoredProcessSettings = string.Empty;
				}
				if( m_spmData.StoredProcessID == null)
				{
					m_spmData.StoredProcessID = string.Empty;
				}
				if( m_spmData.OpenName == null)
				{
					m_spmData.OpenName = string.Empty;
				}
				// The handler is attached only while the manager runs and is removed in finally,
				// so notifications reach this instance only during the call.
				Notification.Notification_Changed += new Notification.NotificationEventHandler( AppNotification_Changed );

				// A non-empty open name means an existing stored process, so the property sheet
				// and diff dialog are used; an empty one starts the wizard.
				if( m_spmData.OpenName.Length > 0 )
				{
					eAction |= EAction.ShowPropertySheet;
					eAction |= EAction.ShowDiffDialog;
				}
				else
				{
					eAction |= EAction.ShowWizard;
				}
				eStoredProcessManagerResult = processStoredProcess( ref m_spmData, eAction );
			}
			catch( GARRETRA.EG.StoredProcesses.Misc.ApplicationUserCancelException )
			{
				this.m_result = EStoredProcessManagerResult.Cancel;
				HandleApplicationTerminateException( new ApplicationTerminateUserCancelException( ) );
			}
			catch( GARRETRA.EG.StoredProcesses.Misc.ApplicationTerminateException ex )
			{
				if( ex.ShowErrorDialog )
				{
					using( ErrorDialog td = new ErrorDialog( ex ) )
					{
						td.ShowDialog( );
					}
				}
			}
			catch( GARRETRA.EG.StoredProcesses.Misc.ApplicationGenericException ex )
			{
				if( ex.ShowErrorDialog )
				{
					using( ErrorDialog td = new ErrorDialog( ex ) )
					{
						td.ShowDialog( );
					}
				}
			}
			catch( System.Exception ex )
			{
				ApplicationGenericException applicationGenericException = new ApplicationGenericException( 
					true,
					false,
					true,
					EExceptionType.Error,
					SR.GetString("Enterprise Guide"),
					SR.GetString("The stored process manager has encountered an unex"),
					SR.GetString("The stored process manager has encountered an unex~1"),
					0,
					ex);
				
				using( ErrorDialog td = new ErrorDialog( applicationGenericException ) )
				{
					td.ShowDialog( );
				}
			}
			finally
			{
				Cursor.Current = orgCursor;
				Notification.Notification_Changed -= new Notification.NotificationEventHandler( AppNotification_Changed );
			}

			return eStoredProcessManagerResult;
		}
		/// <summary>
		/// Synchronizes the GARRETRA code to the configuration of the wizard.
		/// </summary>
		/// <returns>int - The status of the stored process manager.</returns>
		public EStoredProcessManagerResult SynchronizeCode()
		{
			return manageGarretraCode( EAction.SaveCode | EAction.ShowDiffDialog | EAction.SynchronizeCode | EAction.ShowSynchronizeParamWarn);
		}
		/// <summary>
		/// Use GARRETRA code as is, execute the GARRETRA code.
		/// </summary>
		/// <returns>int - message from the stored process manager.</returns>
		public EStoredProcessManagerResult SetStoredProcessCode()
		{
			return manageGarretraCode( EAction.SaveCode  | EAction.ShowSynchronizeParamWarn);
		}
		/// <summary>
		/// Gets the store process ID for the open name
		/// </summary>
		/// <param name="OpenName"></param>
		/// <returns></returns>
		public string GetStoredProcessIDFromOpenName( string OpenName )
		{
			StoredProcessManagerData spmData = new StoredProcessManagerData( );
			spmData.OpenName = OpenName;
			processStoredProcess( ref spmData, EAction.GetMetadataID );
			return spmData.StoredProcessID;
		}
		/// <summary>
		/// Gets ServerInformation by open name
		/// </summary>
		/// <param name="OpenName"></param>
		/// <returns></returns>
		public ServerInformation GetServerInformation( string OpenName )
		{
			ServerInformation si = null;
			StoredProcessManagerData spmData = new StoredProcessManagerData( );
			spmData.OpenName = OpenName;
			processStoredProcess( ref spmData, EAction.GetServerInformation, out si );
			return si;
		}

        /// <summary>
        /// Finds the GARRETRAMetadata repository whose Id equals the SDS repository's RepID. Returns
        /// null when the connection is not OMI; throws when OMI is available but no repository
        /// matches.
        /// </summary>
        private GARRETRAMetadata.IRepository getMetadataDllRepository( GARRETRA.EG.SDS.Metadata.IRepository sdsRepository)
        {
            IOMI omi = null;
            try
            {
                omi = (IOMI)sdsRepository.Connection;
            }
            catch( NotSupportedException )
            {
                // Looks like Loma.  Cant get an OMI connection, so just
                // leave the obj variable null.
            }
            GARRETRAMetadata.IRepository foundRepository = null;
            if( omi != null )
            {
                try
                {
                    GARRETRAMetadata.MetadataServerClass metadataServer = new GARRETRAMetadata.MetadataServerClass();
                    metadataServer.OMI = omi;
                    // The search stops at the first repository with a matching Id.
                    for (int i =0; i < metadataServer.Count; i++)
                    {
                        GARRETRAMetadata.IRepository repo = (GARRETRAMetadata.IRepository)metadataServer.Item( i );
                        if (repo.Id == sdsRepository.RepID )
                        {
                            foundRepository = (GARRETRAMetadata.IRepository)metadataServer.Item( i );
                            break;
                        }
                    }

                    if( foundRepository == null )
                    {
                        throw new ApplicationTerminateOMSErrorException(
                            true,
                            true,
                            false,
                            EExceptionType.Error,
                            SR.GetString("Metadata server error"),
                            SR.GetString("sdsRepository not found"),
                            string.Format(SR.GetString("Enterprise Guide was not able to locate the defaul"), sdsRepository.Parm),
                            0,
                            null);
                    }
                }
                catch( NotSupportedException )
                {
                    // Looks like Loma.  Cant get an OMI connection, so just
                    // leave the obj variable null.
                }
            }
            return foundRepository;
        }
		/// <summary>
		/// Given an open name, returns an IObject representing the 
		/// stored process metadata and a boolean indicating whether or
		/// not using a blank open name will launch a wizard.
		/// 
		/// NOTE -- For the time being, this method only works against
		/// OMI metadata servers.  If used against a LOMA machine, it
		/// will throw an exception.
		/// </summary>
		/// <param name="openName"></param>
		/// <param name="entity"></param>
		public void GetStoredProcessEntity(
			string OpenName, 
			out GARRETRAMetadata.IEntity entity, 
            out int totalParamCount,
            out int expertParamCount)
		{
			// Throws when the open name resolves to no ID or the object cannot be loaded. On
			// success both counters count every property found recursively, so expertParamCount is
			// never greater than totalParamCount.
			GARRETRAMetadata.MetadataObject mdObject = null;
			GARRETRAMetadata.IRepository repository = getMetadataDllRepository(
                m_Broker.MetadataManager.GetActiveRepository( GARRETRA.EG.SDS.Metadata.Repository.eType.GARRETRAApplicationServerContext ) );

			//Get the stored process ID
			string id = GetStoredProcessIDFromOpenName( OpenName );

			//Lookup stored process by ID
			if( id != null &&
				id.Length > 0)
			{
				try
				{
                    //Create an XML Filter for the templates
                    string filter = "<Templates><ClassifierMap Name=\"\" Desc=\"\"></ClassifierMap></Templates>";
					mdObject = (GARRETRAMetadata.MetadataObject)repository.GetMetadataObject( 
						"ClassifierMap",
						id,
						null,
						filter,
						0,
						0);
				}
				catch( System.Runtime.InteropServices.COMException ex )
				{
					throw new ApplicationTerminateOMSErrorException(
						true,
						true,
						false,
						EExceptionType.Error,
						SR.GetString("Could not load stored process from metadata."),
						SR.GetString("The stored process you are trying to access could"),
						SR.GetString("The stored process manager was unable to load the"),
						0,
						ex );
				}
			}

			if( mdObject == null )
			{
				throw new ApplicationTerminateOMSErrorException(
					true,
					true,
					false,
					EExceptionType.Error,
					SR.GetString("Could not load stored process from metadata."),
					SR.GetString("The stored process you are trying to access could"),
					SR.GetString("The stored process manager was unable to load the"),
					0,
					null );
			}
			GARRETRAMetadata.EntityClass eclass = new GARRETRAMetadata.EntityClass();
			eclass.LoadFromMetadata( mdObject );
            
            GARRETRAMetadata.PropertyCollection pCollection = (GARRETRAMetadata.PropertyCollection)eclass.GetPropertiesRecursive( 0 );

            totalParamCount = 0;
            expertParamCount = 0;
            // Count total and expert params
            foreach( GARRETRAMetadata.IProperty p in pCollection )
            {
                if( p.Expert )
                {
                    expertParamCount ++;
                }
                totalParamCount ++;
            }

			entity = eclass;
		}

        /// <summary>
        /// Shows a warning dialog first, then logs the same exception as an error.
        /// </summary>
        public static void WarnUserAboutCrossRepositoryAssociation( Exception ex )
        {
            using( UtilErrorDialog errorDialog = new UtilErrorDialog(
                       SR.GetString( "DependentRepsitoryWarningTitle" ),
                       SR.GetString( "DependentRepsitoryWarning" ),
                       ex.Message,
                       GARRETRA.SharedUI.UtilErrorDialog.EButtons.OK,
                       false,
                       false,
                       ex,
                       GARRETRA.SharedUI.EExceptionType.Warning ) )
            {
                errorDialog.StartPosition = FormStartPosition.CenterParent;
                errorDialog.ShowDialog();
            }
            _logger.Error( "WarnUserAboutCrossRepositoryAssociation() - Error writing/updating metadata", ex );
        }


        /// <summary>
        /// WARNING -- FOR INTERNAL USE ONLY
        /// Creates a stored process parameter from the given task parameter.
        /// </summary>
        /// <param name="group"></param>
        /// <param name="taskParameter"></param>
        /// <param name="parameterTags"></param>
        /// <returns></returns>
        internal static GARRETRA.BI.StoredProcess.Parameters.DesignTime.Parameter CreateStoredProcessParameter(
            GARRETRA.BI.StoredProcess.Parameters.DesignTime.ParameterGroup group,
            GARRETRA.Shared.AddIns.ISASTaskStoredProcessParameter taskParameter,
            GARRETRA.EG.StoredProcessIntrNetCommon.ParameterTags parameterTags )
        {
            GARRETRA.BI.StoredProcess.Parameters.Types paramType = GARRETRA.BI.StoredProcess.Parameters.Types.Undefined;
            switch( taskParameter.DataType )
            {
                case GARRETRA.Shared.AddIns.StoredProcessParameterTypes.Date:
                    paramType = GARRETRA.BI.StoredProcess.Parameters.Types.Date;
                    break;
                case GARRETRA.Shared.AddIns.StoredProcessParameterTypes.Float:
                    paramType = GARRETRA.BI.StoredProcess.Parameters.Types.Floating;
                    break;
                case GARRETRA.Shared.AddIns.StoredProcessParameterTypes.Time:
                    paramType = GARRETRA.BI.StoredProcess.Parameters.Types.Time;
                    break;
                case GARRETRA.Shared.AddIns.StoredProcessParameterTypes.DateTime:
                    paramType = GARRETRA.BI.StoredProcess.Parameters.Types.DateTime;
                    break;
                case GARRETRA.Shared.AddIns.StoredProcessParameterTypes.Integer:
                    paramType = GARRETRA.BI.StoredProcess.Parameters.Types.Integer;
                    break;
                case GARRETRA.Shared.AddIns.StoredProcessParameterTypes.Color:
                    paramType = GARRETRA.BI.StoredProcess.Parameters.Types.Color;
                    break;
                case GARRETRA.Shared.AddIns.StoredProcessParameterTypes.String:
                    paramType = GARRETRA.BI.StoredProcess.Parameters.Types.String;
                    break;
                case GARRETRA.Shared.AddIns.StoredProcessParameterTypes.Undefined:
                default:
                    paramType = GARRETRA.BI.StoredProcess.Parameters.Types.String;
                    break;
            }
            // Create the stored process parameter
            GARRETRA.BI.StoredProcess.Parameters.Attributes attributes =
                GARRETRA.BI.StoredProcess.Parameters.Attributes.Prompt |
                GARRETRA.BI.StoredProcess.Parameters.Attributes.Hidden;

            GARRETRA.BI.StoredProcess.Parameters.DesignTime.Parameter parameter = group.CreateNewParameter(
                taskParameter.FriendlyName,
                taskParameter.MacroName,
                taskParameter.HelpText,
                paramType,
                attributes,
                parameterTags );

            // Map over similar parameters
            // Default Value
            parameter.DefaultValue = taskParameter.DefaultValue;

            // Constraints
            parameter.Constraints = new GARRETRA.BI.StoredProcess.Parameters.DesignTime.Constraints( parameter );

            // Map over range constraints where applicable
            if( parameter.Type == GARRETRA.BI.StoredProcess.Parameters.Types.Floating &&
                taskParameter.Constraint == GARRETRA.Shared.AddIns.StoredProcessParameterConstraints.FloatRange )
            {
                if( taskParameter.UseFloatMax )
                {
                    parameter.Constraints.NumericRangeMax = taskParameter.FloatMax;
                    parameter.Constraints.NumericMaxExclusive = taskParameter.FloatMaxIsExclusive;
                }
                if( taskParameter.UseFloatMin )
                {
                    parameter.Constraints.NumericRangeMin = taskParameter.FloatMin;
                    parameter.Constraints.NumericMinExclusive = taskParameter.FloatMinIsExclusive;
                }
                if( taskParameter.UseFloatIncrement )
                {
                    parameter.Constraints.NumericIncrement = taskParameter.FloatIncrement;
                }
            }

            if( parameter.Type == GARRETRA.BI.StoredProcess.Parameters.Types.Integer &&
                taskParameter.Constraint == GARRETRA.Shared.AddIns.StoredProcessParameterConstraints.IntegerRange )
            {
                if( taskParameter.UseIntegerMax )
                {
                    parameter.Constraints.IntegerRangeMax = taskParameter.IntegerMax;
                }
                if( taskParameter.UseIntegerMin )
                {
                    parameter.Constraints.IntegerRangeMin = taskParameter.IntegerMin;
                }
                if( taskParameter.UseIntegerIncrement )
                {
                    parameter.Constraints.IntegerIncrement = taskParameter.IntegerIncrement;
                }
            }

            if( parameter.Type == GARRETRA.BI.StoredProcess.Parameters.Types.String )
            {
                if( taskParameter.Constraint == GARRETRA.Shared.AddIns.StoredProcessParameterConstraints.StringLength )
                {
                    if( taskParameter.UseStringMaxLength )
                    {
                        parameter.Constraints.StringLengthMax = taskParameter.StringMaxLength;
                    }

                    if( taskParameter.UseStringMinLength )
                    {
                        parameter.Constraints.StringLengthMin = taskParameter.StringMinLength;
                    }
                }
                else if( taskParameter.Constraint == GARRETRA.Shared.AddIns.StoredProcessParameterConstraints.List )
                {
                    // Map over enumerated constraints where applicable
                    parameter.Constraints.Enumeration = new GARRETRA.BI.StoredProcess.Parameters.DesignTime.EnumTable( parameter.Constraints );
                    // The list is closed: only the listed values are accepted.
                    parameter.Constraints.EnumerationAllowOthers = false;
                    // The display and code name arrays are indexed in parallel, so ListCodeNames
                    // must be at least as long as ListDisplayNames.
                    for( int enumIndex = 0; enumIndex < taskParameter.ListDisplayNames.Length ; enumIndex ++ )
                    {
                        parameter.Constraints.Enumeration.Add( taskParameter.ListDisplayNames[ enumIndex ], taskParameter.ListCodeNames[ enumIndex ] );
                    }

                    // Set the minimum and maximum multiple selections
                    if( taskParameter.UseMaxSelections )
                    {
                        parameter.Constraints.SelectionRangeMax = taskParameter.MaxSelections;
                    }
                    if( taskParameter.UseMinSelections )
                    {
                        parameter.Constraints.SelectionRangeMin = taskParameter.MinSelections;
                    }
                }
            }
            return parameter;
        }


        /// <summary>
        /// WARNING -- FOR INTERNAL USE ONLY
        /// Creates a stored process parameter from the given shared parameter.
        /// </summary>
        /// <param name="group"></param>
        /// <param name="sharedParameter"></param>
        /// <param name="parameterTags"></param>
        /// <param name="problems"></param>
        /// <returns></returns>
        internal static GARRETRA.BI.StoredProcess.Parameters.DesignTime.Parameter CreateStoredProcessParameter(
            GARRETRA.BI.StoredProcess.Parameters.DesignTime.ParameterGroup group,
            GARRETRA.Shared.Parameters.Parameter sharedParameter,
            GARRETRA.EG.StoredProcessIntrNetCommon.ParameterTags parameterTags,
            StringCollection problems )
        {
            string label = sharedParameter.Label;

            // Verify that parameters type is supported
            GARRETRA.BI.StoredProcess.Parameters.Types paramType = GARRETRA.BI.StoredProcess.Parameters.Types.Undefined;
            switch( sharedParameter.Type )
            {
                case GARRETRA.Shared.Parameters.Types.Date:
                {
                    // A shared Date becomes DateTime, which is why date constraints go through
                    // MapSharedDateConstraints.
                    paramType = GARRETRA.BI.StoredProcess.Parameters.Types.DateTime;
                    break;
                }
                case GARRETRA.Shared.Parameters.Types.Float:
                {
                    paramType = GARRETRA.BI.StoredProcess.Parameters.Types.Floating;
                    break;
                }
                case GARRETRA.Shared.Parameters.Types.Integer:
                {
                    paramType = GARRETRA.BI.StoredProcess.Parameters.Types.Integer;
                    break;
                }
                case GARRETRA.Shared.Parameters.Types.String:
                {
                    paramType = GARRETRA.BI.StoredProcess.Parameters.Types.String;
                    break;
                }
                default:
                {
                    // The shared parameter is of an unsupported type... 
                    string message = string.Format( CultureInfo.CurrentUICulture, SR.GetString( "ParameterTypeUnsupportedFormatted" ), label );
                    problems.Add( message );

                    // ... so use the string type for the stored process parameter
                    paramType = GARRETRA.BI.StoredProcess.Parameters.Types.String;
                    break;
                }
            };

            // Attributes
            GARRETRA.BI.StoredProcess.Parameters.Attributes attributes = GARRETRA.BI.StoredProcess.Parameters.Attributes.Multivalue; // Always be multivalue
            if( sharedParameter.IsRequired )
            {
                attributes |= GARRETRA.BI.StoredProcess.Parameters.Attributes.Required;
            }
            if( sharedParameter.PromptForValue )
            {
                attributes |= GARRETRA.BI.StoredProcess.Parameters.Attributes.Prompt;
                attributes |= GARRETRA.BI.StoredProcess.Parameters.Attributes.Hidden;
            }
            if( sharedParameter.IsPassword )
            {
                // Passwords are not suppoted in stored processes, but install this setting properly even if GARRETRA does
                // not honor this setting.
                string message = string.Format( CultureInfo.CurrentUICulture, SR.GetString( "ParameterPasswordUnsupportedFormatted" ), label );
                problems.Add( message );
            }

            // Create the parameter
            GARRETRA.BI.StoredProcess.Parameters.DesignTime.Parameter parameter = group.CreateNewParameter(
                sharedParameter.Label,
                sharedParameter.GarretraVariableName,
                sharedParameter.Description,
                paramType,
                attributes,
                parameterTags );

            // Default Value
            parameter.DefaultValue = sharedParameter.DefaultValue;

            // Add a problem with macro substitution as it is not supported
            if( sharedParameter.Constraints.AllowMacroSubstitution )
            {
                // Macro substitution is not supported in stored processes, but install this setting properly even if GARRETRA does
                // not honor this setting.
                string message = string.Format( CultureInfo.CurrentUICulture, SR.GetString( "ParameterMacroSubstitutionUnsupportedFormatted" ), label );
                problems.Add( message );
            }

            // Constraints
            if( parameter.Constraints == null )
            {
                parameter.Constraints = new GARRETRA.BI.StoredProcess.Parameters.DesignTime.Constraints( parameter );
            }

            // Map over type-specific constraints
            GARRETRA.BI.StoredProcess.Parameters.DesignTime.Constraints storedProcessConstraints = parameter.Constraints;
            GARRETRA.Shared.Parameters.Constraints sharedConstraints = sharedParameter.Constraints;

            switch( paramType )
            {
                case GARRETRA.BI.StoredProcess.Parameters.Types.DateTime:
                    // Install Date constraints from the shared parameter into the stored process parameter
                    MapSharedDateConstraints( sharedConstraints, storedProcessConstraints, label, problems );
                    break;
                case GARRETRA.BI.StoredProcess.Parameters.Types.Floating:
                    // Install Float constraints from the shared parameter into the stored process parameter
                    MapSharedFloatConstraints( sharedConstraints, storedProcessConstraints, label, problems );
                    break;
                case GARRETRA.BI.StoredProcess.Parameters.Types.Integer:
                    // Install Integer constraints from the shared parameter into the stored process parameter
                    MapSharedIntegerConstraints( sharedConstraints, storedProcessConstraints, label, problems );
                    break;
                case GARRETRA.BI.StoredProcess.Parameters.Types.String:
                    // Install String constraints from the shared parameter into the stored process parameter
                    MapSharedStringConstraints( sharedConstraints, storedProcessConstraints, label, problems );
                    break;
            }

            return parameter;
        }


        private static void MapSharedIntegerConstraints(
            GARRETRA.Shared.Parameters.Constraints sharedConstraints,
            GARRETRA.BI.StoredProcess.Parameters.DesignTime.Constraints storedProcessConstraints,
            string sharedParameterLabel,
            StringCollection problems )
        {
            // Install Integer range constraints
            if( ( sharedConstraints.IntegerRangeSet & GARRETRA.Shared.Parameters.Constraints.EIntegerRangeSettings.Min ) != 0 )
            {
                storedProcessConstraints.IntegerRangeMin = sharedConstraints.IntegerRangeMin;
            }
            if( ( sharedConstraints.IntegerRangeSet & GARRETRA.Shared.Parameters.Constraints.EIntegerRangeSettings.Max ) != 0 )
            {
                storedProcessConstraints.IntegerRangeMax = sharedConstraints.IntegerRangeMax;
            }
            if( ( sharedConstraints.IntegerRangeSet & GARRETRA.Shared.Parameters.Constraints.EIntegerRangeSettings.Increment ) != 0 )
            {
                storedProcessConstraints.IntegerIncrement = sharedConstraints.IntegerIncrement;
            }
            if( sharedConstraints.HasList )
            {
                // Integer lists are not supported in the stored process
                string message = string.Format( CultureInfo.CurrentUICulture, SR.GetString( "ParameterEnumerationUnsupportedFormatted" ), sharedParameterLabel );
                problems.Add( message );
            }
        }


        private static void MapSharedFloatConstraints(
            GARRETRA.Shared.Parameters.Constraints sharedConstraints,
            GARRETRA.BI.StoredProcess.Parameters.DesignTime.Constraints storedProcessConstraints,
            string sharedParameterLabel,
            StringCollection problems )
        {
            // Install Float (numeric) range constraints
            if( ( sharedConstraints.NumericRangeSet & GARRETRA.Shared.Parameters.Constraints.ENumericRangeSettings.Min ) != 0 )
            {
                storedProcessConstraints.NumericRangeMin = sharedConstraints.NumericRangeMin;
            }
            if( ( sharedConstraints.NumericRangeSet & GARRETRA.Shared.Parameters.Constraints.ENumericRangeSettings.Max ) != 0 )
            {
                storedProcessConstraints.NumericRangeMax = sharedConstraints.NumericRangeMax;
            }
            if( ( sharedConstraints.NumericRangeSet & GARRETRA.Shared.Parameters.Constraints.ENumericRangeSettings.Increment ) != 0 )
            {
                storedProcessConstraints.NumericIncrement = sharedConstraints.NumericIncrement;
            }
            if( sharedConstraints.HasList )
            {
                // Numeric lists are not supported in the stored process
                string message = string.Format( CultureInfo.CurrentUICulture, SR.GetString( "ParameterEnumerationUnsupportedFormatted" ), sharedParameterLabel );
                problems.Add( message );
            }
        }


        private static void MapSharedDateConstraints(
            GARRETRA.Shared.Parameters.Constraints sharedConstraints,
            GARRETRA.BI.StoredProcess.Parameters.DesignTime.Constraints storedProcessConstraints,
            string sharedParameterLabel,
            StringCollection problems )
        {
            // Editable pick list ('others')
            storedProcessConstraints.EnumerationAllowOthers = sharedConstraints.EditableList;

            if( sharedConstraints.MultiSelectList )
            {
                // Multiselect pick list
                // Simulate this using multivalue in the stored process, which allows an unlimited number of selections.
                storedProcessConstraints.SelectionRangeMax = int.MaxValue;
                if( ( sharedConstraints.Seperator != null ) && ( sharedConstraints.Seperator.Length > 0 ) )
                {
                    // Custom seperator is not supported
                    string message = string.Format( CultureInfo.CurrentUICulture, SR.GetString( "ParameterSeperatorUnsupportedFormatted" ), sharedParameterLabel );
                    problems.Add( message );
                }
            }

            if( sharedConstraints.EncloseInQuotes )
            {
                // Enclose in quotes is not supported
                string message = string.Format( CultureInfo.CurrentUICulture, SR.GetString( "ParameterEncloseInQuotesUnsupportedFormatted" ), sharedParameterLabel );
                problems.Add( message );
            }

            // Populate list if one is present
            if( sharedConstraints.PickList != null )
            {
                foreach( string entry in sharedConstraints.PickList )
                {
                    storedProcessConstraints.Enumeration.Add( entry, entry );
                }
            }
        }


        private static void MapSharedStringConstraints(
            GARRETRA.Shared.Parameters.Constraints sharedConstraints,
            GARRETRA.BI.StoredProcess.Parameters.DesignTime.Constraints storedProcessConstraints,
            string sharedParameterLabel,
            StringCollection problems )
        {
            // Install String length constraints
            if( ( sharedConstraints.StringLengthSet & GARRETRA.Shared.Parameters.Constraints.EStringLengthSettings.Min ) != 0 )
            {
                storedProcessConstraints.StringLengthMin = sharedConstraints.StringLengthMin;
            }
            if( ( sharedConstraints.StringLengthSet & GARRETRA.Shared.Parameters.Constraints.EStringLengthSettings.Max ) != 0 )
            {
                storedProcessConstraints.StringLengthMax = sharedConstraints.StringLengthMax;
            }

            // Editable pick list ('others')
            storedProcessConstraints.EnumerationAllowOthers = sharedConstraints.EditableList;
            if( sharedConstraints.MultiSelectList )
            {
                // Multiselect pick list
                // Simulate this using multivalue in the stored process, which allows an unlimited number of selections.
                storedProcessConstraints.SelectionRangeMax = int.MaxValue;
                if( ( sharedConstraints.Seperator != null ) && ( sharedConstraints.Seperator.Length > 0 ) )
                {
                    // Custom seperator is not supported
                    string message = string.Format( CultureInfo.CurrentUICulture, SR.GetString( "ParameterSeperatorUnsupportedFormatted" ), sharedParameterLabel );
                    problems.Add( message );
                }
            }

            if( sharedConstraints.EncloseInQuotes )
            {
                // Enclose in quotes is not supported
                string message = string.Format( CultureInfo.CurrentUICulture, SR.GetString( "ParameterEncloseInQuotesUnsupportedFormatted" ), sharedParameterLabel );
                problems.Add( message );
            }

            // Populate list if one is present
            if( sharedConstraints.PickList != null )
            {
                foreach( string entry in sharedConstraints.PickList )
                {
                    storedProcessConstraints.Enumeration.Add( entry, entry );
                }
            }
        }
		#endregion

		#region Private Helper Methods

		private EStoredProcessManagerResult manageGarretraCode( EAction eAction)
		{
			EStoredProcessManagerResult eStoredProcessManagerResult = EStoredProcessManagerResult.Indeterminate;
			
			// A generic routine is used to add the ability to add input data sources and
			// output data sources and a task to the stored process manager.  If the server
			// or logins associated with these additions does not exist on the metadata server,
			// then a warning will be displayed.  Using this API to author a stored process
			// allows the user to remotely create and manage GARRETRA stored processes.
			eStoredProcessManagerResult = processStoredProcess( ref m_spmData, eAction );	

			return eStoredProcessManagerResult;
		}

		private static bool isSet( object enumSelection, object flags)
		{
            int iEnumSelection = Convert.ToInt32(enumSelection);
            int iFlags = Convert.ToInt32(flags);

            // Both values are converted to int and ANDed; the result is true when any bit is
            // shared. For example, ShowWizard (0x10) with an action set of 0x212 gives 0x10, which
            // is true.
            return !((iEnumSelection & iFlags) == 0);
		}



		/// <summary>
		/// The logical server is classified by its fixed server-type GUID; an unknown GUID gives
		/// UnknownServer.
		/// </summary>
		private ServerInformation getServerInformation( StoredProcess sp )
		{
			string serverName = sp.LogicalServer.Name;
			string serverVersion = sp.LogicalServer.Version;
			string serverType = SR.GetString( "Unknown product" );

			EServerType serverEnum = EServerType.UnknownServer;
			switch( sp.LogicalServer.ServerGUID )
			{
				// This is a GARRETRA Stored Process Server
				case MetadataRepository.StoredProcessServerGUID: 
				{
					serverType = SR.GetString( "GARRETRA Stored Process Server" );
					serverEnum = EServerType.StoredProcessServer;
					break;
				}
					// This is a GARRETRA Application Server
				case MetadataRepository.WorkSpaceServerGUID:
				{
					serverType = SR.GetString( "GARRETRA Workspace Server" );
					serverEnum = EServerType.WorkspaceServer;
					break;
				}
					// This is a DAV! Server!
				case "DAC0D7F0-10DA-11D6-8816-AA0004006D06":
				{
					serverType  = SR.GetString( "WEBDAV Server" );
					serverEnum = EServerType.DAVServer;
					break;
				}
				default:
				{
					serverType = SR.GetString( "Unknown server type" );
					break;
				}
			}

			ServerInformation serverInfo = new ServerInformation(
				serverName,
				serverEnum,
				serverType,
				serverVersion,
				string.Empty,
				string.Empty );
			return serverInfo;
		}

		private EStoredProcessManagerResult processStoredProcess( ref StoredProcessManagerData spmData, EAction eAction)
		{
			ServerInformation si;
			return processStoredProcess( ref spmData, eAction, out si );
		}

		/// <summary>
		/// The central operation: it builds or loads a StoredProcess as the flags direct, shows the
		/// wizard, property sheet or diff dialog, and saves. It returns m_result, which
		/// processDialog sets, apart from the early Cancel or OK returns.
		/// </summary>
		private EStoredProcessManagerResult processStoredProcess( ref StoredProcessManagerData spmData, EAction eAction, out ServerInformation serverInfo)
		{
			// The flag value is passed first and the action set second; isSet is symmetric, so the
			// order does not change the result.
			bool modalDialog = isSet( EAction.UseModalDialog, eAction );
			Cursor orgCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			StoredProcess storedProcess = null;
			MetadataRepository rep = null;
			serverInfo = null;

			// Initialize the result to Indeterminate
			this.m_result = EStoredProcessManagerResult.Indeterminate;

			// Initialize the modal dialog result to User Cancel
			DialogResult dr = DialogResult.Cancel;
			Serializer.MDConnectionHints mdConnInfo = null;

			Serializer.CredentialsNeeded += new CredentialsNeededHandler( Serializer_CredentialsNeeded );

			bool createAnotherEditor = false;

			// The loop runs again only when processDialog asks to reopen the editor after a
			// metadata save failure, and only when a wizard or property sheet was the editor in
			// use; every other path leaves the loop after one pass.
			do			// Wizard Loop
			{
				createAnotherEditor = false;
				try
				{
					// Create the Stored Process API
					if( isSet( EAction.ShowWizard, eAction) )
					{
						object restoreParentResult = null;

                        // Be careful when changing this next block of code that deals with
                        // compressed (i.e. portability) stored processes.
						if( spmData.GARRETRACode.IndexOf( "<CompressedStoredProcessData>" ) != -1
							&& spmData.GARRETRACode.IndexOf( "</CompressedStoredProcessData>" ) != -1 )
						{
							// Need to restore the stored process elements out of Compressed CDATA into Xml Metadata
							Serializer.MetadataNeeded += new MetadataNeededHandler( Serializer_MetadataNeeded );
							try
							{
								storedProcess = new StoredProcess();
								// Only the text from the opening marker up to the closing marker
								// is kept; the closing marker itself is cut off here, so the
								// remaining text is the opening marker followed by base64 lines.
								string base64String = spmData.GARRETRACode.Substring( spmData.GARRETRACode.IndexOf( "<CompressedStoredProcessData>" ) );
								base64String = base64String.Substring( 0, base64String.IndexOf( "</CompressedStoredProcessData>" ) );
                                // P90575: Note that "<CompressedStoredProcessData>" must be first call because first line does not start with "* ".
								base64String = base64String.Replace( "\r\n* ", "" ).Replace( "<CompressedStoredProcessData>", "" );
								byte[] compressedBytes = System.Convert.FromBase64String( base64String );
								// The payload must be decompressed with the same method it was
								// compressed with; a different method makes the decompression
								// fail.
								byte[] uncompressedBytes = Xceed.Compression.QuickCompression.Decompress( compressedBytes, Xceed.Compression.CompressionMethod.Deflated64 );
								string sp_xmlString = System.Text.Encoding.UTF8.GetString( uncompressedBytes );
								// Serializer_MetadataNeeded is subscribed only around this load,
								// so the handler resolves metadata references only while the
								// portable XML is being read.
								Serializer.LoadFromString( storedProcess, sp_xmlString, out mdConnInfo );
								restoreParentResult = storedProcess.Result;
								// A stored process restored from portable data keeps its
								// portability code when it is saved again.
								storedProcess.Settings.AppendSpPortabilityCode = true;		
							}
							finally
							{
								Serializer.MetadataNeeded -= new MetadataNeededHandler( Serializer_MetadataNeeded );		
							}
						}
						else
						{
							storedProcess = new StoredProcess();
						}

						// Setup the input data source and output data sources of
						// the stored process.
						storedProcess.ConfigureLibrefs( spmData.InputDataSources,
							spmData.OutputDataSources);

						try
						{
							rep = getCurrentRepository();

							//Set the metadata repository of the API
							storedProcess.MetadataRepository = rep;
						}
						catch( MetadataException ex)
						{
							// Only a missing default server is shown as a dialog and the wizard
							// continues without a repository; every other metadata error is
							// rethrown.
							if( ex.ErrorCode == eErrorCodes.NoDefaultServerDefined )
							{
								string errorText = SR.GetString( "There is no metadata repository currently configur" );
								using( ErrorDialog errorDialog = new ErrorDialog( 
										   SR.GetString( "Enterprise Guide" ), 
										   SR.GetString( "Metadata repository not defined."), 
										   errorText,
										   UtilErrorDialog.EButtons.OKCancel,
										   ex ) )
								{
									errorDialog.ShowDialog();
								}
							}
							else
							{
								throw;
							}
						}

						// Restore the defaults to the wizard
						restoreDefaultValues( storedProcess, spmData.UIDefaultValues );


						// Handle connection Hints from an XML file
						if( mdConnInfo != null )
						{
							// The repository may still be null if the earlier lookup failed with
							// NoDefaultServerDefined, so it is fetched again here; it throws if
							// there is still no repository.
							if( rep == null )
							{
								rep = getCurrentRepository();
							}
							MDBIPFolder parent = rep.GetMDBIPFolder( mdConnInfo.BIPFolder );
                            // P90575: Ignore default folder if not found
							if( parent != null )
							{
								storedProcess.ParentMDBIPFolder = parent;
							}

							if( restoreParentResult != null )
							{
							    // Only Status, Stream and TransientPackage results are restored
							    // from the portable data; any other result type keeps the one set
							    // by the restored defaults.
							    if( restoreParentResult is Status
                                    || restoreParentResult is GARRETRA.BI.StoredProcess.Results.Stream
                                    || restoreParentResult is TransientPackage )
							    {
								    storedProcess.Result = restoreParentResult;
							    }
							}

                            MDLogicalServer[] logicalServers = 
                                storedProcess.MetadataRepository.GetMDLogicalServers();
                            if( logicalServers != null )
                            {
                                foreach( MDLogicalServer serverItem in logicalServers )
                                {
                                    if( serverItem.Name == mdConnInfo.LogicalServer)
                                    {
                                        storedProcess.LogicalServer = serverItem;
                                        break;
                                    }
                                }
                            }
						}
						else
						{
							storedProcess.Name = spmData.StoredProcessName;
						}

						// Associate a task with the stored process
						storedProcess.Task = spmData.Task;
						if( storedProcess.Task != null )
						{
							// Replace the old code with the new
							string parameterizedCode = storedProcess.Task.ParameterizedCode;
							// The parameterized code is used when the task provides it, otherwise
							// the task's plain GARRETRA code; client and server code then start out
							// equal.
							if( parameterizedCode == null ||
								parameterizedCode.Length == 0)
							{
								parameterizedCode = storedProcess.Task.GarretraCode;
							}
							storedProcess.ClientSideGARRETRACode = parameterizedCode;
							storedProcess.ServerSideGARRETRACode = storedProcess.ClientSideGARRETRACode;
						}
						else
						{
							storedProcess.ServerSideGARRETRACode = spmData.GARRETRACode;
							storedProcess.ClientSideGARRETRACode = spmData.GARRETRACode;
						}

						// Save the parameters we dont currently implement at the stored process level
						StringCollection problems = new StringCollection( );
						// Additional parameters are converted into stored process parameters;
						// conversion problems are collected and shown before the wizard opens.
						foreach( Parameter parameter in AdditionalParameters )
						{
							CreateStoredProcessParameter( storedProcess.ParameterGroup, parameter, null, problems );
						}

						// If the user's code already calls %STPBEGIN, the automatically added STP
						// macros are turned off so the call is not added twice; the check runs on
						// upper-cased code with headers removed.
						string tempCheck = GARRETRA.EG.StoredProcessIntrNetCommon.StpIntrnetCommon.StripHeaders( spmData.GARRETRACode ).ToUpper();
						int stpbeginCheck = tempCheck.IndexOf( "%STPBEGIN" );
						if( stpbeginCheck >= 0 )
						{
							storedProcess.Settings.AppendSTPMacros = false;
						}

						StoredProcessWizard wizard = new StoredProcessWizard( storedProcess);
						using( wizard )
						{
						// Handle problems
							if( problems.Count > 0 )
							{
								using( ParameterTranslationDialog translation = new ParameterTranslationDialog( problems ) )
								{
									translation.Icon = GARRETRA.SharedImages.Images.GetIcon( GARRETRA.SharedImages.Images.IMAGEID.INFORMATIONWZ, 16, 16 );
									translation.ShowDialog( );
								}
							}
							if( modalDialog )
							{
								wizard.ShowDialog( );
								dr = wizard.DialogResult;
							}
							else
							{
								wizard.Show();
							}
						}
					}
					else // Saved metadata from the open name
					{
						string openName = string.Format(
							@"GARRETRA:\StoredProcess\{0}",
							((Base)m_Broker.Root.BIRoot).Name) ;

						string defaultOpenName = "GARRETRA:\\StoredProcess\\Stored Processes";

						// Both the repository-specific prefix and the default "Stored Processes"
						// prefix are removed, then backslashes are turned into forward slashes,
						// giving the relative metadata path the StoredProcess constructor expects.
						string relativeNamePath = spmData.OpenName.Replace( openName, "" )
							.Replace( defaultOpenName, "" )
							.Replace( @"\", @"/" );
					
						bool disableUI = true;
						// A metadata ID or server information lookup loads the stored process with
						// the UI enabled but returns before any dialogs or saves.
						bool disableDataAccess = ( isSet( EAction.GetMetadataID, eAction) ||
							isSet( EAction.GetServerInformation, eAction) );

						if( disableDataAccess )	// we are only looking for the stored process id.
						{
							disableUI = false;
						}

						// Create or Modify the Stored Process API
						try
						{
							if( rep == null )
							{
								rep = getCurrentRepository();
							}

							if( storedProcess == null )
							{
								// Load a stored process from the open name
								// This will throw an exception if the server does not exist
								// or if the logins associated the stored process do not
								// exist on the server
								storedProcess = new StoredProcess( 
									rep,
									relativeNamePath,
									spmData.SerializedStoredProcessSettings,
									// this could be blank for null SP.
									spmData.GARRETRACode, /* if this value is not blank, then it (GARRETRA code) will overwrite the value from the server.*/
									disableUI );
							}
						}
						catch ( GARRETRA.BI.StoredProcess.StoredProcessNotFoundException ex )
						{
							// Stored process not found, return a Cancel result to indicate
							// that no code should be loaded.
							ErrorDialog ed = new ErrorDialog( SR.GetString("Enterprise Guide"), SR.GetString( "Stored process not found" ), ex.Message );
							using( ed )
							{
								ed.ShowDialog( );
							}

							// Each load failure shows its own dialog and returns Cancel, so the
							// caller loads no code.
							return EStoredProcessManagerResult.Cancel;
						}
						catch( System.ArgumentException argEx )
						{
							ErrorDialog ed = new ErrorDialog( SR.GetString("Enterprise Guide"), SR.GetString( "The stored process API encountered an error." ), argEx.Message );
							using( ed )
							{
								ed.ShowDialog( );
							}

							return EStoredProcessManagerResult.Cancel;
						}
						catch( ConnectionFailedException conEx )
						{
							string error = SR.GetString( "An error was encountered when trying to connect to" );
							ErrorDialog ed = new ErrorDialog( SR.GetString("Enterprise Guide"), SR.GetString( "An error was encountered when trying to connect to~1" ), error, UtilErrorDialog.EButtons.OKCancel, conEx );
							using( ed )
							{
								ed.ShowDialog( );
							}

							return EStoredProcessManagerResult.Cancel;
						}
						catch( GARRETRA.EG.StoredProcesses.Misc.ApplicationUserCancelException )
						{
							HandleApplicationTerminateException( new ApplicationTerminateUserCancelException( ) );						
							return EStoredProcessManagerResult.Cancel;
						}
						catch( COMException ex)
						{
							ErrorDialog ed = null;
							string title;
							string message;
							// Problem Report 87154 
							if( GARRETRA.EG.StoredProcesses.Misc.Utilities.GetGarretraMessage( ex.Message, out title, out message ) )
							{
								ed = new ErrorDialog(SR.GetString("Enterprise Guide"), title, message );
							}
							else
							{
								title = SR.GetString( "An error was encountered while trying to load the" );
								message = ex.Message;
								ed = new ErrorDialog( SR.GetString("Enterprise Guide"), title, message );
							}
							if( ed != null )
							{
								ed.ShowDialog( );
								ed.Dispose();
							}

							return EStoredProcessManagerResult.Cancel;
						}
						catch( Exception ex)
						{
							// Any other exception is only traced, and the result is Cancel.
							System.Diagnostics.Trace.WriteLine( ex.Message ); // Previous functionality
							return EStoredProcessManagerResult.Cancel;
						}
						// Post-processing
						storedProcess.Task = spmData.Task;	// Will get reset in the wizard...
						serverInfo = getServerInformation( storedProcess );

						// Lookup-only calls end here with OK and never reach the diff dialog,
						// property sheet or save steps.
						if( disableDataAccess	) // we are only looking for the stored process id.
						{
							spmData.StoredProcessID = storedProcess.Id;
                            spmData.StoredProcessName = storedProcess.Name;
							return EStoredProcessManagerResult.OK;
						}

						// Associate Param Tags for task enabled parameters
						associateTaskParameters( storedProcess );

						if( storedProcess.Task != null )
						{
							// Replace the old code with the new
							storedProcess.ClientSideGARRETRACode = storedProcess.Task.ParameterizedCode;
						}

						try
						{
							// Warn the user that not that running a GARRETRA code file with modified parameters will
							// not allow them to retain those parameters once they open it again...
							if( isSet( EAction.ShowSynchronizeParamWarn, eAction ) )
							{
								bool parameterModifications = false;

								// Modified attributes
								if( AdditionalParameters != null &&
									AdditionalParameters.Count > 0 )
								{
									parameterModifications = true;
								}
								// Modified Settings
								else if( storedProcess.GetAllParameters().Count > 0)
								{
									parameterModifications = true;
								}

								// Request confirmation from the user
								if( parameterModifications )
								{
									DialogResult paramWarnResult = GARRETRA.EG.Utilities.EGMessageBox.Show( 
										SR.GetString( "ParametersWillNotBeSynchronizedContinue" ),
										SR.GetString( "Enterprise Guide" ),
										MessageBoxButtons.YesNo,
										MessageBoxIcon.Question,
										MessageBoxDefaultButton.Button2 );
									if( paramWarnResult == DialogResult.No )
									{
										return EStoredProcessManagerResult.Cancel;
									}
								}
							}


						
							// The code is regenerated before the client and server code are
							// compared, so the comparison uses current generated code.
							storedProcess.regenerateGarretraCode();
							// Used to get GARRETRA Code
							if( ( eAction & EAction.GetCode ) != 0)
							{
								spmData.GARRETRACode = storedProcess.ServerSideGARRETRACode;
								this.m_result = EStoredProcessManagerResult.OK;
								return m_result;
							}
						
							// Running the stored process file code against the eg generated code
							if( ( eAction & EAction.ShowDiffDialog ) == 0 )	// don't worry about showing diff dialog ... i.e. don't worry about it.
							{
								// in this case, I just want them up to be EG generated (ie me wanting to run .garretra code not built the way I want it).
								storedProcess.ServerSideGARRETRACode = storedProcess.ClientSideGARRETRACode;
							}
							else
							{
								//If code hasn't been changed it will not trigger the CodeDiffDialog
                                if(storedProcess.ServerSideGARRETRACode != null &&
                                    storedProcess.ServerSideGARRETRACode.Length > 0 &&
									storedProcess.ClientSideGARRETRACode != null &&
									storedProcess.ClientSideGARRETRACode.Length > 0)
								{
									// remove \r as it gets tossed away in the server code from the local code on some platforms
									//      this causes the diff dialog to be triggered on a workspace load (no real change, but still triggered)
									string st1 = storedProcess.ServerSideGARRETRACode.Replace("\r\n","");
									string st2 = storedProcess.ClientSideGARRETRACode.Replace("\r\n","");
									if(st1 != st2)
									{
										using(DiffGARRETRACodeDialog dlgGARRETRACode = new DiffGARRETRACodeDialog(storedProcess.ClientSideGARRETRACode, storedProcess.ServerSideGARRETRACode))
										{
											dlgGARRETRACode.CodeADescription = SR.GetString( "EG Code:" );
											dlgGARRETRACode.CodeBDescription = SR.GetString( "Server Code:" );
											dlgGARRETRACode.BtnAText = SR.GetString( "Use EG Code" );
											dlgGARRETRACode.BtnBText = SR.GetString( "Use Server Code" );
											DialogResult dlgResult = dlgGARRETRACode.ShowDialog();
											if( dlgResult == DialogResult.Cancel )
											{	
												// Cancelling the comparison abandons the whole
												// operation through the user-cancel handler.
												throw new ApplicationTerminateUserCancelException( false, true, false, EExceptionType.UserCancel, SR.GetString("User cancel handler"), SR.GetString("The user has cancelled the application"), SR.GetString("The user cancelled from the Compare GARRETRA Code dialo"), 0, null);
											}
											if( dlgGARRETRACode.CodeAction == DiffGARRETRACodeDialog.ECodeAction.UseCodeA )
											{
												storedProcess.ServerSideGARRETRACode = storedProcess.ClientSideGARRETRACode;
											}
											if( dlgGARRETRACode.CodeAction == DiffGARRETRACodeDialog.ECodeAction.UseCodeB )
											{
												storedProcess.ClientSideGARRETRACode = storedProcess.ServerSideGARRETRACode;
											}
										}
									}
								}
							}

							// Effort to pass along default values properly from di to API.
							storedProcess.regenerateGarretraCode();
						}
						catch( ApplicationWarningException )
						{
							// This harmless exception just means its ok to continue
							// The user has already been issued a warning about multi
							// tasking
						}
						// Post-processing

						// Re-Create the libref's as list editing in additem and ia might
						// be different
						storedProcess.ConfigureLibrefs( spmData.InputDataSources, spmData.OutputDataSources );

						// Skip the property sheet if the save code method is used
						dr = DialogResult.OK;

						// Display edit dialog
						if( ( eAction & EAction.ShowPropertySheet ) != 0 )
						{
							using( StoredProcessPropertySheet sheet = new StoredProcessPropertySheet( storedProcess ) )
							{
								if( modalDialog )
								{
									sheet.ShowDialog( );

									dr = sheet.DialogResult;
								}
								else
								{
									sheet.Show( );
								}
							}
						}
					}

					// Save the results of the editor
					if( modalDialog ||
						isSet( EAction.SynchronizeCode, eAction ) ||
						isSet( EAction.SaveCode, eAction ) )
					{
						ESaveResult saveResult = processDialog( dr, storedProcess, ref spmData, eAction );
						if( saveResult == ESaveResult.ReopenEditor &&
							( isSet( EAction.ShowWizard, eAction ) || isSet( EAction.ShowPropertySheet, eAction ) ) )
						{
							// Let the user try again in a new editor
							createAnotherEditor = true;
						}
					}
				}	// try
				catch ( ApplicationUserCancelException )
				{
					this.m_result = EStoredProcessManagerResult.Cancel;
					HandleApplicationTerminateException( new ApplicationTerminateUserCancelException( ) );
				}
				catch ( ApplicationTerminateException ex)
				{
					this.m_result = EStoredProcessManagerResult.Indeterminate;
					HandleApplicationTerminateException( ex );
				}
				finally
				{
					// The credentials handler is unsubscribed in every pass, but it is subscribed
					// only once before the loop, so a reopened editor runs without a
					// CredentialsNeeded handler.
					Serializer.CredentialsNeeded -= new CredentialsNeededHandler( Serializer_CredentialsNeeded );

					// If the caller of this method will not need to reopen the StoredProcess API, this
					// will clean things up a bit.  Otherwise, let the caller clean things up.
					if (!createAnotherEditor)
					{
						// Retore the cursor and datamodel connection
						Cursor.Current = orgCursor;
						if( storedProcess != null )
						{
							storedProcess.Dispose( );
						}

						if( rep != null )
						{
							rep.Dispose( );
						}
					}
				}
			} while( createAnotherEditor ) ;

			// Return the result
			return m_result;
		}

		/// <summary>
		/// Displays user information associated with the specified exception.
		/// </summary>
		/// <param name="ex">Exception created by the Enterprise Guide stored process back-end</param>
		/// <param name="defaultMessage">Default string to be displayed if exception does not contain text</param>
		/// <param name="additionalDetail">Additional detail to be displayed in details section of dialog</param>
		private void processException( System.Exception ex, string defaultMessage, string additionalDetail )
		{
			string title;
			string message;

			if( GARRETRA.EG.StoredProcesses.Misc.Utilities.GetGarretraMessage( ex.Message, out title, out message ) )
			{
				if( title.Length == 0 )
				{
					title = defaultMessage;
				}
				if( message.Length == 0 )
				{
					message = title;
				}
			}
			else
			{
				title = defaultMessage;
				message = ex.Message;
			}

			if( additionalDetail.Length > 0 ) 
			{
				if( message.Length > 0)
				{
					message += "\r\n\r\n";
				}
				message += additionalDetail;
			}

			using( ErrorDialog ed = new ErrorDialog( SR.GetString("Enterprise Guide"), title, message ) )
			{
				ed.ShowDialog( );
			}
		}


		/// <summary>
		/// Saves metadata, code and the web page in that order for an OK result. Each success sets
		/// a bit in the returned ESaveResult. A failed metadata save returns early with
		/// Uninitialized or ReopenEditor, so code and HTML are not saved.
		/// </summary>
		private ESaveResult processDialog( DialogResult result, StoredProcess storedProcess, ref StoredProcessManagerData spmData, EAction eAction )
		{
			ESaveResult saveStatus = ESaveResult.Uninitialized;

			// Metadata Command Section
			if( result == DialogResult.OK )
			{
				// handle any datamodel exceptions

				// Save Metadata
				if( isSet( EAction.SaveMetadata, eAction ) )
				{
					try
					{
						// Pass along a value indicating whether or not we should update existing
						// metadata.
						Serializer.Save( storedProcess, storedProcess.SaveBehavior );

						saveStatus |= ESaveResult.MetadataSuccessful;
					}
					catch( COMException ex )
					{
						// 87682 cleanup extraneous output, use GARRETRA Message
						ObjectManagerErrorInfo omei = new ObjectManagerErrorInfo(
							Shared.UtilityFunctions.ExtractGARRETRAMessage( ex.Message ),
							ObjectManagerErrorInfo.EServerType.StoredProcessServer );
						// A COM failure is rethrown as a warning carrying the GARRETRA message and
						// error ID.
						throw new ApplicationWarningException( 
							true, 
							false, 
							true, 
							EExceptionType.Warning, 
							SR.GetString("Enterprise Guide"), 
							SR.GetString("The stored process authoring component encountered"),
							omei.ErrorMessage,
							omei.ErrorId,
							ex );
					}
					catch( NotSupportedException notSupportedEx )
					{
						// This should never really happen, but it is theoretically possible that the 
						// underlying datasource has changed after the SPM has been invoked
						processException( notSupportedEx,
							SR.GetString("A problem was encountered while saving the stored"),
							string.Empty );
						return ESaveResult.Uninitialized;					
					}
					catch( AddMetadataException metadataEx )
					{
						processException( metadataEx,
							SR.GetString("A problem was encountered while saving the stored"),
							SR.GetString("There is a possibility that you do not have WRITE") );
				
						// Re-launch the stored process manager
						return ESaveResult.ReopenEditor;
					}

                    // Refresh the parent metadata folder (if it is contained in the data structure)
					string oName = storedProcess.BIPath;
					// The BI path is turned into an OMFolder open name so the cached parent folder
					// can be refreshed.
					oName = oName.Replace( '/', '\\');
					string parentOpenName = string.Format( @"GARRETRA:\OMFolder\{0}{1}", ((Base) m_Broker.Root.BIRoot).Name, oName );
					GARRETRA.EG.SDS.Model.OpenName on = new GARRETRA.EG.SDS.Model.OpenName(parentOpenName );
					OMFolder parentFolder = on.SDSObject as OMFolder;

					if( parentFolder != null )
					{
                        // we just put an SP inside of the folder we were refreshing... Now clear it out before refreshing.
                        parentFolder.Clear();

						Broker broker = new Broker();
						broker.FireRefreshEvent(parentFolder.FullName);
					}
				}

				// Save Physical code
				if( isSet( EAction.SaveCode, eAction ) )
				{
					try
					{
                        // Code lines are wrapped at 250 characters unless CharCount4STPCodeLines
                        // gives another number. A value that cannot be parsed keeps 250, and zero
                        // or a negative value skips the cleanup.
                        int cp = 250;
                        string charCount = ConfigurationSettings.AppSettings.Get("CharCount4STPCodeLines");
                        if (charCount != null)
                        {
                            try
                            {
                                cp = int.Parse(charCount);
                            }
                            catch(Exception)
                            {
                            }
                            
                        }
                        if (cp > 0)
                        {
                            storedProcess.SourceCode = Shared.UtilityFunctions.CleanupGarretraCode(storedProcess.SourceCode, cp);
                        }

						// Save file - prompt for overwrite if needed
						Serializer.SaveSource( storedProcess, !storedProcess.AllowOverwriteExistingSourceCode );

						saveStatus |= ESaveResult.GARRETRACodeSuccessful;
					}
					catch( ApplicationUserCancelException )
					{
						string details = string.Format(SR.GetString("The GARRETRA code file: '{0}' was not saved."),storedProcess.SourceCodeFileName);
						string text = SR.GetString("The GARRETRA code file was not saved to the execution s");
						using( ErrorDialog ed = new ErrorDialog( SR.GetString("Enterprise Guide"), details, text ) )
						{
							ed.ShowDialog( );
						}
					}
					catch( IOException )
					{
						string details = string.Format( SR.GetString( "The GARRETRA file '{0}' already exists, would you like" ), storedProcess.SourceCodeFileName );

						Notification.EDialogResult btnResult = Notification.InvokeMessageBox( 
							storedProcess,
							details,
							SR.GetString( "Enterprise Guide"),
							details,
							Notification.EButtons.YesNo | Notification.EButtons.Warning,
							Notification.ENotificationType.SimpleMessage );

						if( btnResult == Notification.EDialogResult.OK )
						{
							// Save the code to the server, overwriting if necessary
							Serializer.SaveSource( storedProcess, false );
							saveStatus |= ESaveResult.GARRETRACodeSuccessful;
						}
					}
					catch( COMException ex )
					{
						XmlDocument xmlDoc = new XmlDocument( );
						// No resolver is set, so the server error text is parsed without loading
						// external resources.
						xmlDoc.XmlResolver = null;
						try
						{
							// GARRETRA error text may be XML; GARRETRAMessage is tried first, then
							// description, and if the text is not XML it is shown as is.
							xmlDoc.LoadXml( ex.Message );
							XmlNode node = xmlDoc.SelectSingleNode( "//GARRETRAMessage" );
							if( node != null && node.Name == "GARRETRAMessage" )
							{
								string title = string.Format( SR.GetString("There was an error saving the file GARRETRA code file:"), storedProcess.SourceCodeFileName );
								string message = string.Format(SR.GetString("There was an error saving the GARRETRA code file. The S"), node.InnerText);
								using( ErrorDialog ed = new ErrorDialog( SR.GetString("Enterprise Guide"), title, message ) )
								{
									ed.ShowDialog( );
								}
							}
							else
							{
								node = xmlDoc.SelectSingleNode( "//description" );
								if( node != null && node.Name == "description")
								{
									string message = node.InnerText;
									using( ErrorDialog ed = new ErrorDialog( SR.GetString("Enterprise Guide"), node.InnerText, message ) )
									{
										ed.ShowDialog( );
									}
								}
							}
						}
						catch( System.Xml.XmlException )
						{
							using( UtilErrorDialog ed = new ErrorDialog( SR.GetString("Enterprise Guide"), ex.Message, ex.Message, UtilErrorDialog.EButtons.OKCancel, ex ) )
							{
								ed.ShowDialog( );
							}
						}
					}				
				}

				// Generate Web page
				if( isSet( EAction.SaveHtmlUI, eAction ) )
				{
					// This is the XML based UI representation of the stored process

					// Generate the HTML page, if necessary
					try
					{
						// WebPageSuccessful is set even when no web interface is requested.
						if( storedProcess.Settings.CreateWebInterface )
						{
							storedProcess.GenerateWebPage( );
						}

						// To report success when HTML page is generated.
						saveStatus |= ESaveResult.WebPageSuccessful;
					}
					catch ( ApplicationUserCancelException)
					{
						// ignore this error, the user has already been here before.
						saveStatus |= ESaveResult.UserCanceled;
						return saveStatus;
					}
					catch( ApplicationWarningException ex)
					{
						// Saved Metadata hasn't failed yet. Adding this is necessary so that the UI
						// reports the correct save information
						ex.Status = (int)saveStatus;
						throw;
					}
				}

				// Save the qualities of the data dialog
				string xml;
				setDefaultValues( storedProcess, out xml );
				spmData.UIDefaultValues = xml;
				// Line endings are stored as LF only.
				spmData.GARRETRACode = storedProcess.ServerSideGARRETRACode.Replace( "\r\n", "\n" );
				spmData.StoredProcessName	= storedProcess.Name;
				spmData.StoredProcessID		= storedProcess.Id;
				// The open name is rebuilt from the root name, the BI path and the stored process
				// name, so reopening finds the same object.
				spmData.OpenName			= "GARRETRA:\\StoredProcess\\" + 
					((Base) m_Broker.Root.BIRoot).Name +
					storedProcess.BIPath.Replace( "/", "\\" ) + "\\" +
					storedProcess.Name;
				spmData.SerializedStoredProcessSettings = storedProcess.getSettingsXML();

				// Run the stored process, only update this when completing the dialog
				if( storedProcess.saveAndRun )
				{
					this.m_result = EStoredProcessManagerResult.Run;
				}
				else
				{
					this.m_result = EStoredProcessManagerResult.Finish;
				}
			}
			else if( result == DialogResult.Cancel )
			{
				// Any result other than OK or Cancel leaves both the save status and m_result
				// unchanged.
				saveStatus = ESaveResult.UserCanceled;
				this.m_result = EStoredProcessManagerResult.Cancel;
			}

			return saveStatus;
		}

		/// <summary>
		/// Applies saved wizard defaults from XML. An empty string skips it, bad XML is ignored,
		/// and any folder or server ID that is not found leaves the current values in place.
		/// </summary>
		private void restoreDefaultValues( StoredProcess storedProcess, string defaultValuesXML )
		{
			// PST code does not supply any default values.  It is good programming practice to code defensively, but in this case
			// an error in this code by us wont really cause anything much to happen, so we can put it in a silent try/Catch to eat
			// uncaught exceptions.
			if( defaultValuesXML != null &&
				defaultValuesXML.Length > 0)
			{
				StoredProcessDefaults defaults = new StoredProcessDefaults();

				XmlSerializer xmlSerializer = new XmlSerializer(defaults.GetType());
				System.IO.StringReader sr = new System.IO.StringReader( defaultValuesXML );
				try
				{
					// Get default values from stored xml
					defaults = (StoredProcessDefaults)xmlSerializer.Deserialize(sr);

					// Restore Run Stored Process Checkbox
					storedProcess.saveAndRun = defaults.RunWhenFinishedBtnState;
			
					// Restore Parent Metadata Folder
					try
					{
						storedProcess.ParentMDBIPFolder = storedProcess.MetadataRepository.CreateFolderFromId( defaults.MetadataLocationId );
					}
					catch( System.ArgumentException )
					{
						// This exception happens because there were no previous saves.  He saves contain the root id of the metadata repository
					}

					// Restore Default Server
					try
					{
						storedProcess.LogicalServer = (MDLogicalServer)this.findItemById( storedProcess.MetadataRepository.GetMDLogicalServers(), defaults.ExecutionServerId );
						// If the server ID is not found, the source code directory lookup is
						// skipped by the same exception.
						storedProcess.SourceCodeDirectory = (MDSourceCodeDirectory)this.findItemById( storedProcess.LogicalServer.SourceCodeDirectories, defaults.ExecutionServerPathId );
					}
					catch( System.ArgumentException )
					{
						// This exception happens because there were no previous saves.  He saves contain the root id of the metadata repository
					}

					// Restore Result Type
					switch( defaults.OutputType )
					{
						// An empty output type keeps the current result; an unknown type falls
						// back to Status.
						case "":
							// Keep the current result.  This only happens if the users had used an experimental version of the stored process manager
							// which did not check for this never before seen result type.
						{
							break;
						}
						case "GARRETRA.BI.StoredProcess.Results.Stream":
						{
							storedProcess.Result = new GARRETRA.BI.StoredProcess.Results.Stream( );
							break;
						}
						case "GARRETRA.BI.StoredProcess.Results.TransientPackage":
						{
							storedProcess.Result = new GARRETRA.BI.StoredProcess.Results.TransientPackage( );
							break;
						}
						case "GARRETRA.BI.StoredProcess.Results.Status":
						{
							storedProcess.Result = new GARRETRA.BI.StoredProcess.Results.Status( );
							break;
						}
						case "GARRETRA.BI.StoredProcess.Results.ArchivePackage":
						{
							storedProcess.Result = new GARRETRA.BI.StoredProcess.Results.ArchivePackage( );
							// The archive directory is matched by path; if none matches,
							// DestinationDirectory stays unset.
							for( int i = 0; i < storedProcess.LogicalServer.ArchiveDirectories.Length; i++ )
							{
								MDArchiveDirectory current = (MDArchiveDirectory)storedProcess.LogicalServer.ArchiveDirectories[ i ];
								if( current.Path == defaults.ArchivePath )
								{
									( (ArchivePackage)( storedProcess.Result ) ).DestinationDirectory = current;
									break;
								}
							}
							( (ArchivePackage)( storedProcess.Result ) ).NewOutputInstance = defaults.CreateNewInstance;
							break;
						}
						case "GARRETRA.BI.StoredProcess.Results.WebDAV":
						{
							storedProcess.Result = new GARRETRA.BI.StoredProcess.Results.WebDAV( );
							MDDAVServer[] objs = storedProcess.MetadataRepository.GetDAVServers( );
							foreach( MDDAVServer obj in objs )
							{
								if( obj.Id == defaults.DavServerID )
								{
									( (WebDAV)( storedProcess.Result ) ).Server = obj;
	
									for( int i = 0; i < obj.BasePathDirectories.Length; i++ )
									{
										MDDAVBasePathDirectory value = obj.BasePathDirectories[ i ];
										if( value.Path == defaults.DavServerBasePath )
										{
											( (WebDAV)( storedProcess.Result ) ).BasePath = value;
											break;
										}
									}
									break;
								}
							}
							( (WebDAV)( storedProcess.Result ) ).NewOutputInstance = defaults.CreateNewInstance;
							break;
						}
						case "GARRETRA.BI.StoredProcess.Results.WebDAVPR":
						{
							storedProcess.Result = new GARRETRA.BI.StoredProcess.Results.WebDAVPR( );
							( (WebDAV)( (WebDAVPR)( storedProcess.Result ) ) ).NewOutputInstance = defaults.CreateNewInstance;
							break;
						}
						default:
						{
							storedProcess.Result = new GARRETRA.BI.StoredProcess.Results.Status( );
							break;
						}
					}

					// Restore Settings panel
					storedProcess.Settings.CreateWebInterface	= defaults.CreateHtmlUI;
					storedProcess.Settings.HTTPMethod			= defaults.HttpMethod;
					storedProcess.Settings.WebURL				= defaults.UrlToApplicationBroker;
					storedProcess.Settings.HTMLFilePath			= defaults.HtmlFilePath;
					storedProcess.Settings.HTMLStyle			= defaults.HtmlStyle;
				}
				catch( InvalidOperationException )
				{
					// This exception means there was a problem with defaults, we will log and continue, this is not important error.
					// It does not even need to be relogged as we will repromt the xxml to the source if it failed.	
				}
			}
		}

		/// <summary>
		/// Throws if the logical server, parent folder, source directory or result is null, since
		/// every one of them is dereferenced.
		/// </summary>
		private void setDefaultValues( StoredProcess storedProcess, out string defaultValuesXML)
		{
			defaultValuesXML = string.Empty;

			if( storedProcess != null )
			{
				StoredProcessDefaults defaults = new StoredProcessDefaults();
				defaults.ExecutionServerId = storedProcess.LogicalServer.Id;
				defaults.MetadataLocationId = storedProcess.ParentMDBIPFolder.Id;
				defaults.ExecutionServerPathId = storedProcess.SourceCodeDirectory.Id;
				defaults.OutputType = storedProcess.Result.GetType().ToString();

				ArchivePackage archivePackage = storedProcess.Result as ArchivePackage;
				if( archivePackage != null )
				{
					defaults.ArchivePath = archivePackage.DestinationDirectory.Path;
					defaults.CreateNewInstance = archivePackage.NewOutputInstance;
				}
				// WebDAVPR can be cast to WebDAV, so a WebDAVPR result also passes this check and
				// reads the base path and server.
				WebDAV webDAV = storedProcess.Result as WebDAV;
				if( webDAV != null )
				{
					defaults.DavServerBasePath = webDAV.BasePath.Path;
					defaults.DavServerID = webDAV.Server.Id;
					defaults.CreateNewInstance = webDAV.NewOutputInstance;
				}
				WebDAVPR webDAVPR = storedProcess.Result as WebDAVPR;
				if( webDAVPR != null )
				{
					defaults.CreateNewInstance = webDAVPR.NewOutputInstance;
				}
				defaults.RunWhenFinishedBtnState = storedProcess.saveAndRun;
				defaults.CreateHtmlUI			= storedProcess.Settings.CreateWebInterface;
				defaults.HttpMethod				= storedProcess.Settings.HTTPMethod;
				defaults.UrlToApplicationBroker	= storedProcess.Settings.WebURL;
				defaults.HtmlFilePath			= storedProcess.Settings.HTMLFilePath;
				defaults.HtmlStyle				= storedProcess.Settings.HTMLStyle;
				
				defaultValuesXML				= defaults.SerializeMe();
			}
		}


		#region Event Handlers
		/// <summary>
		/// SuppressUI hides both windows and blocks all later notifications until ShowUI is
		/// received. Messages are shown as modal dialogs; status notifications use the status
		/// window when TotalSteps is zero and the progress bar otherwise.
		/// </summary>
		void AppNotification_Changed( object sender, Notification.NotificationEventArgs e )
		{
			if( e.NotificationType == Notification.ENotificationType.SuppressUI )
			{
				// Hide the UI
				if( m_statusWindow != null && m_statusWindow.IsHandleCreated )
				{
					m_statusWindow.Hide( );
				}
				if( m_progressDialog != null && m_progressDialog.IsHandleCreated )
				{
					m_progressDialog.Hide( );
				}
				m_suppressUI = true;
			}

			if( e.NotificationType == Notification.ENotificationType.ShowUI )
			{
				// Restore the UI
				m_suppressUI = false;
			}

			if( m_suppressUI == true )
			{
				// UI Hidden, do nothing...
				return;
			}
			if( e.NotificationType == Notification.ENotificationType.SimpleMessage )
			{
				using( ErrorDialog dialog = new ErrorDialog( e.Caption, e.Message, e.Details, e.Buttons ) )
				{
					if( e.CustomButton1Text.Length > 0 )
					{
						dialog.Custom1ButtonCaption = e.CustomButton1Text;
					}
					if( e.CustomButton2Text.Length > 0 )
					{
						dialog.Custom2ButtonCaption = e.CustomButton2Text;
					}

					dialog.ShowDialog( );
					e.Result = (Notification.EDialogResult)(int)dialog.DialogResult;
				}
			}
			else
			{
				if( ( m_statusWindow == null ) ||
					( ! m_statusWindow.IsHandleCreated ) )
				{
					m_statusWindow = new StatusDialog( );
				}
				if( ( m_progressDialog == null ) ||
					( ! m_progressDialog.IsHandleCreated ) )
				{
					m_progressDialog = new ProgressDialog( );
				}
				// Before showing any time of notification, we always hide the progress
				// dialog box.  If we'll need it later, it will be re-shown.
				if( e.NotificationType == Notification.ENotificationType.StartStatus )
				{
					if( m_statusWindow != null && m_statusWindow.IsHandleCreated )
					{
						m_statusWindow.Hide( );
					}
					if( m_progressDialog != null && m_progressDialog.IsHandleCreated )
					{
						m_progressDialog.Hide( );
					}
				}
				if( e.TotalSteps == 0 )
				{
					if( m_statusWindow == null )
					{
						return;
					}
					switch( e.NotificationType )
					{
						case Notification.ENotificationType.StartStatus:
						{
							m_statusWindow.Message = e.Message;
							m_statusWindow.Show( );
							m_statusWindow.Refresh( );
							break;
						}
						case Notification.ENotificationType.ChangeStatus:
						{
							m_statusWindow.Message = e.Message;
							m_statusWindow.Refresh( );
							break;
						}
					}
				}
				else
				{
					if( m_progressDialog == null )
					{
						return;
					}
					switch( e.NotificationType )
					{
						case Notification.ENotificationType.StartStatus:
						{
							m_progressDialog.Message = e.Message;
							m_progressDialog.BarSize = e.TotalSteps;
							m_progressDialog.BarLocation = e.CurrentStep;
							m_progressDialog.Show( );
							m_progressDialog.Refresh( );
							break;
						}
						case Notification.ENotificationType.ChangeStatus:
						{
							m_progressDialog.Message = e.Message;
							m_progressDialog.Refresh();
							break;
						}
						case Notification.ENotificationType.UpdateStatus:
						{
							m_progressDialog.AdvanceBar( );
							m_progressDialog.Refresh();
							break;
						}
						case Notification.ENotificationType.SetBarMaximum:
						{
							// A TotalSteps value of -1 keeps the current bar size and moves only
							// the position.
							if( e.TotalSteps != -1 )
							{
								m_progressDialog.BarSize = e.TotalSteps;
							}
							m_progressDialog.BarLocation = e.CurrentStep;
							m_progressDialog.Refresh();
							break;
						}
						case Notification.ENotificationType.FinishStatus:
						{
							m_progressDialog.FinishBar( );
							m_progressDialog.Refresh();
							break;
						}
					}
				}
			}
		}
		#endregion


		/// <summary>
		///  Associates all the task parameters in the stored process
		/// </summary>
		/// <param name="storedProcess"></param>
		private void associateTaskParameters( StoredProcess storedProcess )
		{
			// Marks the stored process parameters whose macro names match the task's selected
			// parameters as task parameters, creating tags where they are missing.
			if( storedProcess.Task != null )
			{
				GARRETRA.Shared.AddIns.ISASTaskStoredProcessParameter[] parameters = null;
				storedProcess.Task.SelectedParameters( out parameters );
				if( parameters != null )
				{
					Hashtable parameterHash = storedProcess.GetAllParameters( );
					foreach( GARRETRA.Shared.AddIns.ISASTaskStoredProcessParameter localParam in parameters )
					{
						if( parameterHash.Contains( localParam.MacroName ))
						{
							BI.StoredProcess.Parameters.DesignTime.Parameter bIParam =
								(BI.StoredProcess.Parameters.DesignTime.Parameter) parameterHash[ localParam.MacroName ];
							if( bIParam.Tag == null )
							{
								bIParam.Tag = new StoredProcessIntrNetCommon.ParameterTags();
							}
							StoredProcessIntrNetCommon.ParameterTags tags = (StoredProcessIntrNetCommon.ParameterTags)bIParam.Tag;
							tags.IsTaskParameter = true;
							tags.TaskKey = localParam.Key;
						}
					}
				}
			}
		}


		private MetadataRepository getCurrentRepository()
		{
			GARRETRA.EG.SDS.Metadata.IRepository repository = m_Broker.MetadataManager.GetActiveRepository( GARRETRA.EG.SDS.Metadata.Repository.eType.GARRETRAApplicationServerContext );
			MetadataRepository rep = new MetadataRepository(
				repository.Connection as SASOMI.IOMI_1_1,
				repository.RepName,
				repository.User );
			return rep;
		}

		/// <summary>
		/// Returns the first item with a matching Id, or throws ArgumentException, which the
		/// callers use to mean there is no saved value.
		/// </summary>
		private MDItem findItemById( MDItem[] items, string Id)
		{
			MDItem foundItem = null;
			for(int i =0; i < items.Length; i++)
			{
				if( items[ i ].Id == Id )
				{
					foundItem = items[ i ];
					break;
				}
			}

			if( foundItem == null )
			{
				throw new ArgumentException( string.Format( SR.GetString("The item with an ID:{0} could not be found"), Id ) );
			}

			return foundItem;
		}


		#region Password Management

		/// <summary>
		/// Cached credentials are keyed by "sps:" plus the GARRETRA server. From the second try on, the
		/// cache entry is removed first, so a rejected password is not offered again.
		/// </summary>
		private bool getCredentials( CredentialsNeededEventArgs eventArgs )
		{
			// Build a Resource Reference to check for previously cached Metadata Server Credentials
			string resString = String.Format(CultureInfo.InvariantCulture, "sps:{0}", eventArgs.Error.GARRETRAServer );
			Resource res = new Resource(resString, eventArgs.ServerName, ResourceType.Resource, true);

			// Purge any cached credentials
			if( eventArgs.TryCount > 1 )
			{
				CredentialManager.Remove( res );
			}

			try
			{
				// Get a username password from store
				UserPassCredentials cred = (UserPassCredentials)CredentialManager.GetCredentials(res);

				// Provide credentials to LM handler if we got some.
				if( cred.Password != null && cred.UserName != null && cred.UserName.Length > 0 )
				{
					// Configure credentials from cached credentials
					eventArgs.GARRETRACredential = new LoginDefClass();
					eventArgs.GARRETRACredential.DomainName = eventArgs.Error.GARRETRADomain;
					eventArgs.GARRETRACredential.LoginName = cred.UserName;
					eventArgs.GARRETRACredential.Password = cred.Password;

					// Set a flag in the progress report
					eventArgs.TryAgain = true;
				}
				else
				{
					// Else purge the credential marked as invalid
					CredentialManager.Remove( res );
				}
			}
			catch( CredentialException cpe )
			{
				// A credential error is turned into a user cancel, which ends the operation.
				throw new ApplicationUserCancelException( SR.GetString("Credentials not supplied"), cpe );
			}
			return true;
		}
		#endregion

		/// <summary>
		///  This method is the the IA Generic exception handler when displaying an application
		///  termination exception.  This method is used for both (ApplicationTerminateException
		///  and ApplicationTerminateUserCancelException.  The errors are generally the same and
		///  do not need to be treated differently.
		/// </summary>
		/// <param name="ex">The Exception thrown by the IA framework.</param>
		/// <returns></returns>
		internal UtilErrorDialog.EDialogResult HandleApplicationTerminateException( ApplicationTerminateException ex )
		{
			UtilErrorDialog.EDialogResult dr;

			if( ex.ShowErrorDialog )
			{					
				// We need to hand-off another root: the root that
				// will accept credentials to talk back one level up
				// to the Enterprise Guide STP API.
				using( ErrorDialog td = new ErrorDialog( ex ) )
				{
					td.ShowDialog( );
					dr = td.DialogResult;
				}
			}
			else
			{
				// A dialog box has been displayed further up the error-handling chain, but
				// the ASF requests that we rethrow the exception.
				return UtilErrorDialog.EDialogResult.CancelAll;
			}

			return dr;
		}


		/// <summary>
		/// Handles the MetadataNeeded event from the Server object. This method cannot use the DataModel object, because
		/// it might not have been instantiated yet. That is why we must have handlers for this object to set the metadata
		/// requests (i.e. - because there is no DataModel object to call for it).
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="eventArgs"></param>
		private void Serializer_MetadataNeeded( object sender, MetadataNeededEventArgs eventArgs )
		{
			// Requests start out ignored; only a logical server that matches by name, or the
			// repository, is supplied. Folder and source directory requests are accepted but left
			// unfilled, and any other type throws.
			eventArgs.Ignore = true;
			bool supported = false;
			if( eventArgs.TypeNeeded.Equals( typeof( MDLogicalServer ) ) )
			{
				supported = true;
				MDLogicalServer[] servers = getCurrentRepository().GetMDLogicalServers();
				foreach( MDLogicalServer current in servers )
				{
					// Compare the name of the Metadata Passback Object (in Templates/XML) with the names of the available MDItems
					if( current.Name == eventArgs.PrimaryHint )
					{
						eventArgs.ObjectNeeded = current;
						eventArgs.Ignore = false;
						break;
					}
				}
			}
			if( eventArgs.TypeNeeded.Equals( typeof( MDBIPFolder ) ) )
			{
				supported = true;
			}
			if( eventArgs.TypeNeeded.Equals( typeof( MetadataRepository ) ) )
			{
				supported = true;
				eventArgs.ObjectNeeded = getCurrentRepository();
				eventArgs.Ignore = false;
			}
			if( eventArgs.TypeNeeded.Equals( typeof( MDSourceCodeDirectory ) ) )
			{
				supported = true;
			}
			if( !supported )
			{
				throw new ArgumentException( string.Format( 
					SR.GetString("The type {0} is not supported by the Enterprise Gu"), 
					eventArgs.TypeNeeded.ToString() ) );
			}
		}

		private void Serializer_CredentialsNeeded( object sender, CredentialsNeededEventArgs eventArgs )
		{
			getCredentials( eventArgs );
		}
		#endregion

		#region Enumerations
		/// <summary>
		/// These are bit flags; the actions combine them with OR and test them with isSet or a
		/// bitwise AND.
		/// </summary>
		[ Flags ]
		private enum EAction
		{
			Undefined				= 0x00000000,
			GetCode					= 0x00000001,
			SaveCode				= 0x00000002,
			SaveHtmlUI				= 0x00000004,
			SaveMetadata			= 0x00000008,
			ShowWizard				= 0x00000010,
			ShowPropertySheet		= 0x00000020,
			ShowDiffDialog			= 0x00000040,
			GetMetadataID			= 0x00000080,
			GetServerInformation	= 0x00000100,
			UseModalDialog			= 0x00000200,
			SynchronizeCode			= 0x00000400,
            ShowSynchronizeParamWarn = 0x00000800,
		}
		#endregion
	}
}
