using System;
using System.Reflection;
using System.Resources;

using System.Windows.Forms;
using System.Text;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.Shared.AddIns;
using GARRETRA.EG.Utilities;
using GARRETRA.EG.SDS.Model;

//for the WebServices GARRETRA.ForecastStudio.
using GARRETRA.Shared.Proxies;

namespace GARRETRA.EG.Tasks.ForecastStudioOpen
{
	public class ForecastStudioModel : TaskModel
	{
		/// <summary>
		/// These are shared by every instance of the task and returned by the Translatable and
		/// NonTranslatable overrides.
		/// </summary>
		internal static TaskResourceManager _Translatable;
		internal static TaskResourceManager _NonTranslatable;
        
		internal GARRETRAForecastService soapHandler = null;
		internal string strForecastingSessionKey = null;
		/// <summary>
		/// This is set only by SetFSServer, around selection changes it makes itself.
		/// </summary>
		internal bool bIgnoreEvents = false;
		
		/// <summary>
		/// The proxy is cached per model after the first non-null result. The same host call also
		/// fills strForecastingSessionKey through its out parameter. If the host does not implement
		/// ISASTaskConsumer2, null is returned and nothing is cached, so the next call tries again.
		/// </summary>
		public GARRETRAForecastService getSOAPHandler()
		{ 
			//we only need to do a get once
			if( soapHandler != null )
				return soapHandler;
				
			ISASTaskConsumer2 iTaskConsumer2 = Application as ISASTaskConsumer2;
			if( iTaskConsumer2 != null )
			{
				//this calls to the server 
				soapHandler = iTaskConsumer2.GetWebServiceProxy(typeof(GARRETRAForecastService).FullName, out strForecastingSessionKey) as GARRETRAForecastService;  
				return soapHandler;
			} 
			return null;

		}

		public string getForecastingSessionKey()
		{
			// The key is only filled as a side effect of fetching the proxy. It can still be null
			// when no proxy could be obtained.
			if( strForecastingSessionKey == null )
				getSOAPHandler(); //this will set it
			
			return strForecastingSessionKey;
		}
        
		/// <summary>
		/// Returns String.Empty for a server with a null or empty logical name, and callers treat
		/// that value as having no application server. Throws ArgumentOutOfRangeException when the
		/// broker does not know the name.
		/// </summary>
		public string GetServerLogicalName( string serverName)
		{

			Broker broker = new Broker();
			Server server  = broker.Root.Servers[serverName] as Server; 
 
			if( server != null )
			{
				if( (server.LogicalName == null) ||
					(server.LogicalName == String.Empty))
					return String.Empty;
				else
					return server.LogicalName;
			}
			else
				throw new ArgumentOutOfRangeException( String.Format( "Server {0} does not exist", serverName) );
		}
 
		// returns index into project list to select.  OR returns -1
		// if no Key it will fail silently
		public int SetFSServer(string strAssignedServer, string strKey, ComboBox cmbServers, int iIndex, bool bIgnore)
		{
			// strMessage is updated before each server step. The catch then prefixes the exception
			// text with the localized message for the step that failed.
			string strMessage = String.Empty;
			PropertyString propName;

			propName = State.Properties.GetPropertyString("propName");
  
			try
			{
				// all subsequent SOAP calls use the sessionKey
				strMessage = "FSAPI.CouldNotGetLogicalName";
				// This runs on every path, so a server name unknown to the broker throws here
				// before anything else, whatever iIndex is.
				string logicalName = GetServerLogicalName( strAssignedServer );

				// User has clicked combo so change
				// index = -1 when called for initial lization
				if( iIndex != -1 )
				{
					strMessage = "FSAPI.CouldNotSetWorkspaceServer";
					// iIndex is the combo position the user picked. A value outside Items makes
					// the indexer throw, and the error is reported through the catch.
					getSOAPHandler().setWorkspaceServer(strKey, cmbServers.Items[iIndex].ToString() ); 
				}
				else if(  propName.Value != String.Empty)
				{
					// init from GARRETRA Code 
					int index;
					// Servers are tried in combo order. The first server whose project list
					// contains propName wins. The workspace server stays set to that server, and
					// the return value is the project's index in that server's list.
					for( index=0; index< cmbServers.Items.Count; index++)
					{
						// A failure on one server is swallowed so the remaining servers are still
						// searched. Only the fallback after the loop can report an error.
						try 
						{
							strMessage = "FSAPI.CouldNotSetWorkspaceServer";
							getSOAPHandler().setWorkspaceServer( strKey, cmbServers.Items[index].ToString() );

							strMessage = "FSAPI.CouldNotgetProjects";
							string[] projects = getSOAPHandler().getProjects(strKey);
                                                          
							for( int projectIndex=0; projectIndex< projects.Length; projectIndex++)
							{
								if( projects[projectIndex] == propName.Value)
								{
									// The flag is raised only around this programmatic selection.
									// Anything that reads bIgnoreEvents sees this change as not
									// coming from the user.
									bIgnoreEvents = true;              
									cmbServers.SelectedIndex = index;                         
									bIgnoreEvents = false;
									return projectIndex;
								}
							}
						}
						catch
						{
							/* 
							do nothing here this could fail in context of Code Conformance 
							service that will not exist unless FS invoked first 
							*/
						}
					}
					// This flag can still be true here if setting SelectedIndex threw inside the
					// try above. Resetting it keeps the flag from staying raised.
					bIgnoreEvents = false;
					// could not find a matching project name so we need a default server
					strMessage = "FSAPI.CouldNotSetWorkspaceServer";
					// No server holds the project, so the first server is used. An empty combo
					// makes Items[0] throw, and the catch below reports
					// CouldNotSetWorkspaceServer.
					getSOAPHandler().setWorkspaceServer(strKey, cmbServers.Items[0].ToString() ); 
					cmbServers.SelectedIndex = 0;
				} 
				else if( logicalName != String.Empty)
				{
					// Use Applications Server as Default    
					bIgnoreEvents = true;
					// Clearing the selection first means SelectedIndex stays -1 when the logical
					// name is not in the list. The check after the branches then falls back to the
					// first server.
					cmbServers.SelectedIndex = -1; 
					// can we find the app server in the list?
					for(int j=0; j < cmbServers.Items.Count; j++)
					{
						if( cmbServers.Items[j].ToString() == logicalName)
						{
							strMessage = "FSAPI.CouldNotSetWorkspaceServer";
							getSOAPHandler().setWorkspaceServer(strKey, logicalName ); 
							// The flag is lowered before selecting here, so this selection change
							// is raised with bIgnoreEvents false, unlike the project-match path.
							bIgnoreEvents = false;
							cmbServers.SelectedIndex = j; 
							break;
						}
					}
					bIgnoreEvents = false;
				}
				else
				{
					// just use the first 
					strMessage = "FSAPI.CouldNotSetWorkspaceServer";
					getSOAPHandler().setWorkspaceServer(strKey, cmbServers.Items[0].ToString() ); 
					cmbServers.SelectedIndex = 0; 
				}
				// Broker didn't assign a server
				if( cmbServers.SelectedIndex  == -1)
				{
					getSOAPHandler().setWorkspaceServer(strKey, cmbServers.Items[0].ToString() ); 
					cmbServers.SelectedIndex = 0; 
				}

				// Every successful path except a project match returns -1. The caller only gets an
				// index when a project was found.
				return -1;

			} 
			catch (System.Exception e) 
			{ 
				// When bIgnore is true, the caller receives the exception instead of a message box
				// being shown.
				if( bIgnore == true)
					throw e;

				EGMessageBox.Show(TaskString(strMessage)+e.Message,TaskString("FSAPI.BadServerCaption"),MessageBoxButtons.OK,MessageBoxIcon.Error);

				return -1;
			} 
		}
		 
		/// <summary>
		/// Resource names are built from the assembly's simple name. For an assembly named "X",
		/// they are "X.Translate" and "X.DoNotTranslate". DefineProperties reads _Translatable, so
		/// this must run before any instance defines its properties.
		/// </summary>
		static ForecastStudioModel()
		{
			Assembly asm = Assembly.GetExecutingAssembly();
			_Translatable = TaskResourceManager.GetResourceManager(asm.GetName().Name + ".Translate", asm);
			_NonTranslatable = TaskResourceManager.GetResourceManager(asm.GetName().Name + ".DoNotTranslate", asm);
						
		}

		public override TaskResourceManager Translatable
		{
			get { return _Translatable; }
		}

		public override TaskResourceManager NonTranslatable
		{
			get { return _NonTranslatable; }
		}					

		public ForecastStudioModel() 
		{
			_AddInName = Assembly.GetExecutingAssembly().FullName;
			AddInDescriptionKey = "TaskInfo.AddInDescription";
			FriendlyNameKey = "TaskInfo.FriendlyName";
			TaskNameKey = "TaskInfo.TaskName";
			WizardNameKey = "TaskInfo.WizardName";
			TaskDescriptionKey = "TaskInfo.TaskDescription";
			ProcsUsedKey = "TaskInfo.ProcsUsed";
			_CLSID = "B86A6AD7-1C07-4D18-85D6-E6B53461429E";
			_TaskCategoryID = TaskCategories.Analyze;
			_ProductsRequired = GARRETRAProducts.BaseGARRETRA | GARRETRAProducts.GARRETRAProduct;
			_ProductsOptional = GARRETRAProducts.None;
			_RequiresData = false;
			_GeneratesListOutput = false;
			_MajorVersion = 4;
			_MinorVersion = 1;
			_ViewTypes = new ViewType[] {ViewType.Task};
		}

		public override bool InitializeData
		{
			get {return false;}	
		}

		public override void DefineRoles()
		{
			// Use to define GARRETRA variable roles.
		}

		public override void DefineProperties()
		{
			base.DefineProperties ();

			// "propName" holds the project name. SetFSServer, DefineViews and GARRETRAXmlResult
			// look it up under this exact key.
			PropertyString pstringName = new PropertyString("propName", this); 
			pstringName.Parameterizable = false;
			State.Properties.Add(pstringName);

			// Make an invisible element for the localized details label
			PropertyNull pnullDescriptionLbl = new PropertyNull("propDescriptionLbl", this);
			pnullDescriptionLbl.HideWhenConditionFalse = true;
			pnullDescriptionLbl.Condition.SetExpression("pBool:propShowDetails", this);
			pnullDescriptionLbl.Parameterizable = false;
			State.Properties.Add(pnullDescriptionLbl);

			// Make an invisible element for the localized hierarchy variables label
			PropertyNull pnullVariablesHierarchyLbl = new PropertyNull("propVariablesHierarchyLbl", this);
			pnullVariablesHierarchyLbl.HideWhenConditionFalse = true;
			pnullVariablesHierarchyLbl.Condition.SetExpression("pBool:propShowDetails", this);
			pnullVariablesHierarchyLbl.Parameterizable = false;
			State.Properties.Add(pnullVariablesHierarchyLbl);

			// Make an invisible element for the localized class variables label
			PropertyNull pnullClassVarsLbl = new PropertyNull("propClassVarsLbl", this);
			pnullClassVarsLbl.HideWhenConditionFalse = true;
			pnullClassVarsLbl.Condition.SetExpression("pBool:propShowDetails", this);
			pnullClassVarsLbl.Parameterizable = false;
			State.Properties.Add(pnullClassVarsLbl);

			// Make an invisible element for the description
			PropertyString pstringDescription = new PropertyString("propDescription", this);
			pstringDescription.Condition.SetExpression("pBool:propShowDetails", this);
			pstringDescription.HideWhenConditionFalse = true;
			pstringDescription.Parameterizable = false;
			State.Properties.Add(pstringDescription);

			// Make an invisible element for the Hierarchy Variables
			PropertyString pstringVariablesHierarchy = new PropertyString("propVariablesHierarchy", this);
			pstringVariablesHierarchy.Condition.SetExpression("pBool:propShowDetails", this);
			pstringVariablesHierarchy.HideWhenConditionFalse = true;
			pstringVariablesHierarchy.Parameterizable = false;
			State.Properties.Add(pstringVariablesHierarchy);

			// Make an invisible element for the Class Variables
			PropertyString pstringClassVars = new PropertyString("propClassVars", this);
			pstringClassVars.Condition.SetExpression("pBool:propShowDetails", this);
			pstringClassVars.HideWhenConditionFalse = true;
			pstringClassVars.Parameterizable = false;
			State.Properties.Add(pstringClassVars);

			// Make an invisible element for the localized details link
			PropertyNull pnullDetails = new PropertyNull("propDetails", this);
			pnullDetails.HideWhenConditionFalse = false;
			pnullDetails.Condition.SetExpression("pBool:propHideDetails", this);
			pnullDetails.Parameterizable = false;
			State.Properties.Add(pnullDetails);

			// Make an invisible element for the localized hide details link
			PropertyNull pnullHide = new PropertyNull("propHide", this);
			pnullHide.HideWhenConditionFalse = true;
			pnullHide.Condition.SetExpression("pBool:propShowDetails", this);
			pnullHide.Parameterizable = false;
			State.Properties.Add(pnullHide);

			// Make the boolean elements that control the showing and hiding of the model details
			PropertyBool pbShowDetails = new PropertyBool("propShowDetails", this);
			// This starts false, so the elements whose condition is pBool:propShowDetails start
			// out hidden.
			pbShowDetails.Value = false;
			pbShowDetails.Parameterizable = false;
			State.Properties.Add(pbShowDetails);

			// Make the boolean elements that control the showing and hiding of the show details link
			PropertyBool pbHideDetails = new PropertyBool("propHideDetails", this);
			pbHideDetails.Value = false;
			pbHideDetails.Parameterizable = false;
			State.Properties.Add(pbHideDetails);

			// Make the boolean elements that control the showing and hiding of the hierarchy or class variables
			PropertyBool pbShowHierarchy = new PropertyBool("propShowHierarchy", this);
			pbShowHierarchy.Value = true;
			pbShowHierarchy.Parameterizable = false;
			State.Properties.Add(pbShowHierarchy);

			// Make an option list of the series to be represented.
			PropertyOptionList polSeriesList = new PropertyOptionList("propSeriesList", this);
			polSeriesList.Description.ID = new ResourceID("propSeriesList.Description", _Translatable); 
			polSeriesList.HideWhenConditionFalse = true;
			polSeriesList.MutuallyExclusive = false;
			// This is the opposite of the condition on propSeriesHierarchySelections below.
			polSeriesList.Condition.SetExpression("(!pBool:propShowHierarchy)", this);
			polSeriesList.Parameterizable = false; 
			State.Properties.Add(polSeriesList);

			// Make an option list of the series to be represented by a hierarchy entry.
			PropertyOptionList polSeriesHierarchySelections = new PropertyOptionList("propSeriesHierarchySelections", this);
			polSeriesHierarchySelections.HideWhenConditionFalse = true;
			polSeriesHierarchySelections.MutuallyExclusive = false;
			polSeriesHierarchySelections.Condition.SetExpression("(pBool:propShowHierarchy)", this);
			polSeriesHierarchySelections.Parameterizable = false;                                  
			State.Properties.Add(polSeriesHierarchySelections);

			//  Make the description of the All selection button on the list pane
			PropertyBool pbSelectAll = new PropertyBool("propSelectAll", this);
			pbSelectAll.Description.ID = new ResourceID("propSelectAll.Description", _Translatable);
			pbSelectAll.Parameterizable = false;
			pbSelectAll.Value = false;
			State.Properties.Add(pbSelectAll);

			// Make an invisible property for the localized give text for the select expand action.
			PropertyNull pnullExpand = new PropertyNull("propExpand", this);
			pnullExpand.HideWhenConditionFalse = true;
			pnullExpand.Condition.SetExpression("(pBool:propShowHierarchy)", this);
			pnullExpand.Parameterizable = false;
			State.Properties.Add(pnullExpand);

			// Make an invisible property for the localized give text for the select collapse action.
			PropertyNull pnullCollapse = new PropertyNull("propCollapse", this);
			pnullCollapse.HideWhenConditionFalse = true;
			pnullCollapse.Condition.SetExpression("(pBool:propShowHierarchy)", this);
			pnullCollapse.Parameterizable = false;
			State.Properties.Add(pnullCollapse);

			// Make an invisible string to hold the details to be displayed.
			PropertyString pstringHierarchyDetails = new PropertyString("propHierarchyDetails", this);
			pstringHierarchyDetails.HideWhenConditionFalse = true;
			pstringHierarchyDetails.Condition.SetExpression("(pBool:propShowHierarchy)", this);
			pstringHierarchyDetails.Parameterizable = false;
			State.Properties.Add(pstringHierarchyDetails);

			// Make an invisible string to hold the label for each of the series to be displayed.
			PropertyString pstringHierarchyLabel = new PropertyString("propHierarchyLabel", this);
			pstringHierarchyLabel.HideWhenConditionFalse = true;
			pstringHierarchyLabel.Condition.SetExpression("(pBool:propShowHierarchy)", this);
			pstringHierarchyLabel.Parameterizable = false;
			State.Properties.Add(pstringHierarchyLabel);

			// Make an option list of for the available plots.
			PropertyOptionList polResultType = new PropertyOptionList("polResultType", this);
			polResultType.Description.ID = new ResourceID("polResultType.Description", _Translatable);
			polResultType.Options.Add("FP", "", new ResourceID("polResultType.Options.FP", _Translatable));
			polResultType.Options.Add("FT", "", new ResourceID("polResultType.Options.FT", _Translatable));
			polResultType.Options.Add("MST", "", new ResourceID("polResultType.Options.MST", _Translatable));
			polResultType.Options.Add("MPET", "", new ResourceID("polResultType.Options.MPET", _Translatable));
			polResultType.Options.Add("CT", "", new ResourceID("polResultType.Options.CT", _Translatable));
			polResultType.Options.Add("SFT", "", new ResourceID("polResultType.Options.SFT", _Translatable));
			polResultType.Options.Add("FST", "", new ResourceID("polResultType.Options.FST", _Translatable));
			polResultType.AppendCRLF = false;
			polResultType.MutuallyExclusive = false;
			polResultType.Options["FP"].Selected = true;
			polResultType.Options["FT"].Selected = true;
			polResultType.Parameterizable = false; 
			State.Properties.Add(polResultType);

			// Make invisible descriptions for the results to be displayed
			PropertyNull pnullDescriptionFP = new PropertyNull("propDescriptionFP", this);
			pnullDescriptionFP.HideWhenConditionFalse = true;
			pnullDescriptionFP.Parameterizable = false;
			State.Properties.Add(pnullDescriptionFP);

			PropertyNull pnullDescriptionFT = new PropertyNull("propDescriptionFT", this);
			pnullDescriptionFT.HideWhenConditionFalse = true;
			pnullDescriptionFT.Parameterizable = false;
			State.Properties.Add(pnullDescriptionFT);

			PropertyNull pnullDescriptionMST = new PropertyNull("propDescriptionMST", this);
			pnullDescriptionMST.HideWhenConditionFalse = true;
			pnullDescriptionMST.Parameterizable = false;
			State.Properties.Add(pnullDescriptionMST);

			PropertyNull pnullDescriptionMPET = new PropertyNull("propDescriptionMPET", this);
			pnullDescriptionMPET.HideWhenConditionFalse = true;
			pnullDescriptionMPET.Parameterizable = false;
			State.Properties.Add(pnullDescriptionMPET);

			PropertyNull pnullDescriptionCT = new PropertyNull("propDescriptionCT", this);
			pnullDescriptionCT.HideWhenConditionFalse = true;
			pnullDescriptionCT.Parameterizable = false;
			State.Properties.Add(pnullDescriptionCT);

			PropertyNull pnullDescriptionSFT = new PropertyNull("propDescriptionSFT", this);
			pnullDescriptionSFT.HideWhenConditionFalse = true;
			pnullDescriptionSFT.Parameterizable = false;
			State.Properties.Add(pnullDescriptionSFT);

			PropertyNull pnullDescriptionFST = new PropertyNull("propDescriptionFST", this);
			pnullDescriptionFST.HideWhenConditionFalse = true;
			pnullDescriptionFST.Parameterizable = false;
			State.Properties.Add(pnullDescriptionFST);

			// Starts false. When true, GARRETRACodeValidity rejects the task with the
			// ProjectLocked reason before any other check.
			PropertyBool pbLockedProject = new PropertyBool("propLockedProject", this);
			pbLockedProject.Value = false;
			pbLockedProject.Parameterizable = false;
			State.Properties.Add(pbLockedProject);

		}

		public override void DefineTitles()
		{
			//here for the reference to the Translatable
			base.DefineTitles();

			// The section names used here are the keys GARRETRAXmlResult passes to State.Titles.
			TitleSection titleForecastTables = new TitleSection("TitleForecastTables", this);
			titleForecastTables.Description.ID = new ResourceID("Titles.ForecastTables.Description", this.Translatable);
			titleForecastTables.TaskDefault.ID = new ResourceID("Titles.ForecastTables.Default", this.Translatable);
			titleForecastTables.GARRETRAOption = "TITLE";
			State.Titles.Add(titleForecastTables);

			TitleSection titleForecastPlots = new TitleSection("TitleForecastPlots", this);
			titleForecastPlots.Description.ID = new ResourceID("Titles.ForecastPlots.Description", this.Translatable);
			titleForecastPlots.TaskDefault.ID = new ResourceID("Titles.ForecastPlots.Default", this.Translatable);
			titleForecastPlots.GARRETRAOption = "TITLE";
			State.Titles.Add(titleForecastPlots);

			TitleSection titleSeriesPlots = new TitleSection("TitleSeriesPlots", this);
			titleSeriesPlots.Description.ID = new ResourceID("Titles.SeriesPlots.Description", this.Translatable);
			titleSeriesPlots.TaskDefault.ID = new ResourceID("Titles.SeriesPlots.Default", this.Translatable);
			titleSeriesPlots.GARRETRAOption = "TITLE";
			State.Titles.Add(titleSeriesPlots);

			TitleSection titleFootnote = new TitleSection("Footnote", this);
			// The footnote takes the global footnote default and sets no TaskDefault, unlike the
			// three title sections.
			titleFootnote.GlobalDefaultType = TitleSection.GlobalDefaultTypes.Footnote;
			titleFootnote.Description.ID = new ResourceID("Titles.Footnote.Description", this.Translatable);
			titleFootnote.GARRETRAOption = "FOOTNOTE";
			State.Titles.Add(titleFootnote);

		}

		public override void DefineCustomCode()
		{
			//here for the reference to the NonTranslatable
			base.DefineCustomCode ();
		}

		public override void DefineOutputDatasets()
		{
			// Here for the reference to the NonTranslatable
			base.DefineOutputDatasets ();
		}

		public override void DefineInputDatasets()
		{
			// The DefineInputDatasets method defines the datasets that are required as input for the analysis engine.  
			// This task requires no input datasets.
		}

		public override void DefineCurrentInputData()
		{
			//here for the reference to the NonTranslatable
			base.DefineCurrentInputData();
		}

		public override void DefineViews()
		{
			string strProject = String.Empty;

			base.DefineViews();
			TaskWizardFSOpen viewTask = new TaskWizardFSOpen();

			// reset name
			PropertyString pstringName = State.Properties.GetPropertyString("propName");

			// if EG has initializ the property, use it
			ISASTaskConsumer2 iTaskConsumer2 = Application as ISASTaskConsumer2;
			if( iTaskConsumer2 != null )
			{
				// A null project name from the host becomes empty. An empty name leaves any
				// existing propName value untouched.
				strProject = iTaskConsumer2.ForecastProjectName == null ? String.Empty : iTaskConsumer2.ForecastProjectName;
				if( strProject != String.Empty )
					pstringName.Value = strProject;
			}

			// Pages appear in the order they are added.
			SelectForecastProjectPage selectProjectPage = new SelectForecastProjectPage();
			selectProjectPage.PageDescription = TaskString("SelectForecastProjectPage.PageDescription");
			viewTask.AddPage(selectProjectPage);

			SelectForecastSeriesPage selectSeriesPage = new SelectForecastSeriesPage();
			selectSeriesPage.PageDescription = TaskString("SelectForecastSeriesPage.PageDescription");
			viewTask.AddPage(selectSeriesPage);

			SelectResultTypesPage selectResultTypesPage = new SelectResultTypesPage();
			selectResultTypesPage.PageDescription = TaskString("SelectResultTypesPage.PageDescription");
			viewTask.AddPage(selectResultTypesPage);

			TitlesPage titlesPage = new TitlesPage();
			titlesPage.PageDescription = TaskString("TitlesPage.PageDescription");
			viewTask.AddPage(titlesPage);

 			Views.Add(viewTask);
		}

		public override string GARRETRACode()
		{
			// This task generates no code. Its request is produced by GARRETRAXmlResult.
			return "";
		}

		/// <summary>
		/// Each check runs only while isValid is still true, so the first failure sets the reason.
		/// A failure from the base class is kept, then a locked project, then no series, then no
		/// results.
		/// </summary>
		public override void GARRETRACodeValidity(out bool isValid, out string reason)
		{
			//Use this method to enforce requirements of the task.

			//The default for the following private variables are set to true and an empty string.

			base.GARRETRACodeValidity (out isValid, out reason);

			PropertyBool pbShowHierarchy = State.Properties.GetPropertyBool("propShowHierarchy");
			PropertyOptionList polSeriesList = State.Properties.GetPropertyOptionList("propSeriesList");
			PropertyOptionList polSeriesHierarchySelections = State.Properties.GetPropertyOptionList("propSeriesHierarchySelections");
			PropertyOptionList polResultType = State.Properties.GetPropertyOptionList("polResultType");
			PropertyBool pbLockedProject = State.Properties.GetPropertyBool("propLockedProject");
  
			// Check that the model cannot be opened.
			if (isValid && pbLockedProject.Value)
			{
				isValid = false;
				reason = Translatable.GetString("NotValidReason.ProjectLocked");
			}
        
			// Check that there are series that can be opeded.
			if ((isValid == true) && (pbShowHierarchy.Value == false) && (polSeriesList.Options.AnySelected == false))
			{
				isValid = false;
				reason = Translatable.GetString("NotValidReason.NoSeries");
			}

			// Only the series list shown for the current propShowHierarchy value is checked.
			// Selections left in the hidden list do not count.
			if ((isValid == true) && (pbShowHierarchy.Value == true) && (polSeriesHierarchySelections.Options.AnySelected == false))
			{
				isValid = false;
				reason = Translatable.GetString("NotValidReason.NoSeries");
			}

			// Check that there are results that can be output.
			if ((isValid == true) && (polResultType.Options.AnySelected == false))
			{
				isValid = false;
				reason = Translatable.GetString("NotValidReason.NoResults");
			}
		}

		public override void ActiveDataHasChanged()
		{
			base.ActiveDataHasChanged();
		}

		/// <summary>
		/// Builds the request as plain text. Two rules hold: series paths use each option's
		/// description rather than its key, and every title value has "&amp;" replaced by
		/// "&amp;amp;". For example, with series "A&amp;B" selected and FP, FT and MST checked, the
		/// output is &lt;add path="A&amp;amp;B"/&gt;, plots="FORECASTS" and tables="FORECASTS
		/// SELECT".
		/// </summary>
		public override string GARRETRAXmlResult()
		{
			PropertyCollection properties = State.Properties;

			// The capacity is only a starting size, and the builder grows past it if needed.
			System.Text.StringBuilder sbResultXml = new StringBuilder(8192);

			PropertyBool pbShowHierarchy = properties.GetPropertyBool("propShowHierarchy");
			PropertyString pstringName = properties.GetPropertyString("propName");
			PropertyOptionList polSeriesList = properties.GetPropertyOptionList("propSeriesList");
			PropertyOptionList polSeriesHierarchySelections = properties.GetPropertyOptionList("propSeriesHierarchySelections");
			PropertyOptionList polResultType = properties.GetPropertyOptionList("polResultType");

			// Begin the XML.
			sbResultXml.Append("<?xml version=\"1.0\"?>\r\n");
			sbResultXml.Append("<FSProjectOpen>\r\n");

			// Add the project name.
			sbResultXml.Append("<Project name=\"");
			sbResultXml.Append(System.Security.SecurityElement.Escape(pstringName.Value));
			sbResultXml.Append("\"/>");

			// Add the selected output objects.
			sbResultXml.Append("<Series>\r\n");

			OptionsCollection ocSeriesOptions;
			// This uses the same propShowHierarchy test as GARRETRACodeValidity, so the list that
			// was validated is the list that gets written.
			if (pbShowHierarchy.Value == true)
			{
				ocSeriesOptions = polSeriesHierarchySelections.Options;
			}
			else
			{
				ocSeriesOptions = polSeriesList.Options;
			}

			// Process each class variable.
			foreach (Option opt in ocSeriesOptions)
			{
				if (opt.Selected == true)
				{
					sbResultXml.Append("<add path=\"");

					// Get the display value and exchange any ampersands.
					string optValue = opt.Description.ToString();
					optValue = optValue.Replace("&", "&amp;");
					sbResultXml.Append(optValue);

					sbResultXml.Append("\"/>");
				}
			}
			sbResultXml.Append("</Series>\r\n");

			// Determine which plots to output.
			sbResultXml.Append("<ForecastPlots plots=\"");

			// Add the selected plots to output.
			if( polResultType.Options["FP"].Selected == true )
			{
				sbResultXml.Append("FORECASTS");
			}

			sbResultXml.Append("\"/>\r\n");

			// Determine which tables to output.
			sbResultXml.Append("<ForecastTables tables=\"");

			// Add the selected plots to output.
			if( polResultType.Options["FT"].Selected == true )
			{
				sbResultXml.Append("FORECASTS");
			}
			// Each table keyword after FORECASTS carries its own leading space. If FT is off but
			// MST and CT are on, the attribute reads " SELECT COMPONENTS".
			if( polResultType.Options["MST"].Selected == true )
			{
				sbResultXml.Append(" SELECT");
			}
			if( polResultType.Options["MPET"].Selected == true )
			{
				sbResultXml.Append(" ESTIMATES");
			}
			if( polResultType.Options["CT"].Selected == true )
			{
				sbResultXml.Append(" COMPONENTS");
			}
			if( polResultType.Options["SFT"].Selected == true )
			{
				sbResultXml.Append(" STATISTICS");
			}
			if( polResultType.Options["FST"].Selected == true )
			{
				sbResultXml.Append(" SUMMARY");
			}
			sbResultXml.Append("\"/>\r\n");

			// Determine which tables to output.
			sbResultXml.Append("<SeriesPlots plots=\"");
			sbResultXml.Append("\"/>\r\n");

			// Figure out the title text and include it in the output.
			sbResultXml.Append("<ForecastTablesTitle>");
			sbResultXml.Append("<value>");
			// Get the description value and exchange any ampersands.
			string titleValue = this.State.Titles["TitleForecastTables"].GARRETRACode();
			titleValue = titleValue.Replace("&", "&amp;");
			sbResultXml.Append(titleValue);
			sbResultXml.Append("</value>");
			sbResultXml.Append("</ForecastTablesTitle>\r\n");

			// Figure out the title text and include it in the output.
			sbResultXml.Append("<ForecastPlotsTitle>");
			sbResultXml.Append("<value>");
			// Get the description value and exchange any ampersands.
			titleValue = this.State.Titles["TitleForecastPlots"].GARRETRACode();
			titleValue = titleValue.Replace("&", "&amp;");
			sbResultXml.Append(titleValue);

			sbResultXml.Append("</value>");
			sbResultXml.Append("</ForecastPlotsTitle>\r\n");

			// Figure out the title text and include it in the output.
			sbResultXml.Append("<SeriesPlotsTitle>");
			sbResultXml.Append("<value>");
			// Get the description value and exchange any ampersands.
			titleValue = this.State.Titles["TitleSeriesPlots"].GARRETRACode();
			titleValue = titleValue.Replace("&", "&amp;");
			sbResultXml.Append(titleValue);

			sbResultXml.Append("</value>");
			sbResultXml.Append("</SeriesPlotsTitle>\r\n");

			// Figure out the footer text and include it in the output.
			sbResultXml.Append("<Footnote>");
			sbResultXml.Append("<value>");
			// Get the description value and exchange any ampersands.
			titleValue = this.State.Titles["Footnote"].GARRETRACode();
			titleValue = titleValue.Replace("&", "&amp;");
			sbResultXml.Append(titleValue);
			sbResultXml.Append("</value>");
			sbResultXml.Append("</Footnote>\r\n");

			// End the XML and return it.
			sbResultXml.Append("</FSProjectOpen>\r\n");
			return sbResultXml.ToString();
		}

		public class ColumnsPanel : Form
		{
			public ColumnsPanel()
			{

			}
		}
	}
}
