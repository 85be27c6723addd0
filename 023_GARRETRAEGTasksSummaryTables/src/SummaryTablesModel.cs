/*
 * Builds summary tables as a task model. It declares the task's roles, properties, titles, custom
 * code pieces, output data sets and views, and GARRETRACode turns them into one procedure step. In
 * the wizard, StateChanged events from roles and properties reach WizardProp_StateChanged. That
 * handler calls BuildNewTableStatement, which rebuilds the TABLE text held by the TabMo property
 * from the row, column and page roles and the label, arrangement and totals settings. The text
 * then reaches the generated code through the TableStmt fragment and reaches the preview through
 * PreviewEvent. OnRoleStateChanged keeps every row, column and page variable in CLASS;
 * OnTabMoChanged and OnXmlStateChanged sync missing-value settings between TabMo and the
 * per-variable class properties.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Reflection;
using System.Text;
using System.Xml;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;
using GARRETRA.EG.Controls;
using GARRETRA.Shared.AddIns;
using GARRETRA.Shared;
using GARRETRA.SharedUI;
using GARRETRA.SharedUI.Panels;
using GARRETRA.EG.Tasks.CommonTaskClasses;
using GARRETRA.EG.Utilities;
using GARRETRA.SharedImages;

namespace GARRETRA.EG.Tasks.SummaryTables
{
	/// <summary>
	/// All task state lives in base.State and is looked up by name strings such as "RoleCLASS",
	/// "TabMo" and "PropVarStatOrder". Renaming a role or property therefore means renaming every
	/// string lookup of it in the methods below.
	/// </summary>
	public class SummaryTablesModel : GARRETRA.EG.Tasks.TaskSDK.TaskModel
	{
		/// <summary>
		/// Created lazily by OnViewOpening when the wizard is the active view. It is set back to
		/// null when another view opens or the active data changes. The role and property handlers
		/// check it for null before using it.
		/// </summary>
		private TabulatePreview _TabulatePreview			= null;
		/// <summary>
		/// Keeps the analysis variables page built in DefineViews so that OnViewOpening can make it
		/// the preview's parent control.
		/// </summary>
		private AnalysisVariablesPage _AVP					= null;
		/// <summary>
		/// Holds the 16x16 icons filled by LoadIcons in the constructor; the arrangement options in
		/// DefineProperties read them by casting ICON_NAMES values to indexes.
		/// </summary>
		internal ImageList _LocationImages					= null;

		//---constructor----
		public SummaryTablesModel() : base()
		{
			// The add-in name is the executing assembly's full name. The name and description
			// fields below are given dotted keys in the TaskInfo group, the same form passed to
			// _Translatable elsewhere.
			_AddInName								= Assembly.GetExecutingAssembly().FullName;
			this.AddInDescriptionKey				= "TaskInfo.AddInDescription";
			this.FriendlyNameKey						= "TaskInfo.FriendlyName";
			this.TaskNameKey						= "TaskInfo.TaskName";
			this.WizardNameKey					= "TaskInfo.WizardName";
			this.TaskDescriptionKey					= "TaskInfo.TaskDescription";
			this.ProcsUsedKey						= "TaskInfo.ProcsUsed";
			//-----Misc Attributes ------
			_CLSID							= "D3932E3A-4FEE-43DF-956C-A605AC9AF3E7";
			// Places the task in the data analysis category.
			_TaskCategoryID					= TaskModel.TaskCategories.DataAnalysis;
			// Both products are combined into one flag mask as required; no optional products are
			// set.
			_ProductsRequired				= GARRETRAProducts.StatBase | GARRETRAProducts.Graph;
			_ProductsOptional				= 0;
			// The task requires data, and DefineOutputDatasets and ActiveDataHasChanged both read
			// ActiveData to name the output data set.
			_RequiresData					= true;
			_GeneratesListOutput			= false;
			// version number used to determine whether a task should be migrated
			_MajorVersion					= 3;

			// Together with the major version set just above, this gives version 3.0.
			_MinorVersion					= 0;

			_NumericColsRequired			= 1; // the number of required roles that are of numeric type

			// Offers exactly two views; DefineViews adds a TaskWizard and a code-style TaskView to
			// match.
			_ViewTypes						= new ViewType[]{ViewType.CodeView,ViewType.WizardView};
			// Must run in the constructor because DefineProperties indexes _LocationImages when it
			// adds the NEST and CONCAT options. If LoadIcons throws part way, the list keeps only
			// the images added before the exception.
			LoadIcons();
		}

		/// <summary>
		/// Static, so all instances share one subscriber list. WizardProp_StateChanged and
		/// OnViewOpening raise it with the preview's current bitmap.
		/// </summary>
		public static event PreviewEventHandler PreviewEvent;

		/// <summary>
		/// Static resource manager for translatable text, loaded from the resources named after
		/// this assembly with ".Translate" appended. Every instance shares it, and the property and
		/// title descriptions use it through Translatable.
		/// </summary>
		internal static TaskResourceManager _Translatable		= TaskResourceManager.GetResourceManager(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + ".Translate", System.Reflection.Assembly.GetExecutingAssembly());
		/// <summary>
		/// Returns the shared static manager rather than a per-instance one.
		/// </summary>
		public override TaskResourceManager Translatable
		{
			get
			{
				return _Translatable;
			}
		}
		/// <summary>
		/// Counterpart manager for text that is not translated, loaded from the assembly's
		/// ".DoNotTranslate" resources.
		/// </summary>
		internal static TaskResourceManager _NonTranslatable	= TaskResourceManager.GetResourceManager(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + ".DoNotTranslate", Assembly.GetExecutingAssembly());
		public override TaskResourceManager NonTranslatable
		{
			get
			{
				return _NonTranslatable;
			}
		}


		//--------- Roles definition --------------
		public override void DefineRoles()
		{
			// The analysis variable role, with AnalysisVariableProperties attached to each
			// variable. OnRoleStateChanged keeps role membership and the preview in step.
			// WizardProp_StateChanged rebuilds the table text on every change.
			Role roleVAR = new Role("RoleVAR",(TaskModel)this);
			roleVAR.Label							= _Translatable.GetString("Roles.Var");
			roleVAR.VariablePropertiesType			= typeof(AnalysisVariableProperties);
			roleVAR.StateChanged				   += this.OnRoleStateChanged;
			roleVAR.StateChanged					+= this.WizardProp_StateChanged;
			base.State.Roles.Add(roleVAR);            

			// CLASS starts by needing one variable. OnRoleStateChanged sets this minimum, and
			// VAR's, to zero as soon as either role holds a variable.
			Role roleCLASS							= new Role("RoleCLASS",this);
			roleCLASS.MinNumVars					= 1;
			// Each CLASS variable gets its own statement with its properties code, and the
			// statement ends with a slash and a semicolon.
			roleCLASS.IncludePropertiesCode			= true;
			roleCLASS.OneStatementPerVariable		= true;
			roleCLASS.VariablePropertiesType		= typeof(ClassRoleVariableProperties);
			roleCLASS.AppendSemicolon				= true;
			roleCLASS.AppendSlash					= true;
			// CLASS and the page, row and column roles each take the other out of their excluded
			// roles so that one variable can be in both.
			roleCLASS.ExcludeRoles.Remove("RolePageBY");
			roleCLASS.ExcludeRoles.Remove("RoleRow");
			roleCLASS.ExcludeRoles.Remove("RoleColumn");
			roleCLASS.StateChanged				   += this.OnRoleStateChanged;
			roleCLASS.AllowCustomCode				= true;
			base.State.Roles.Add(roleCLASS);			

			// The page role is built with "RoleCLASS" as a second name argument, like the row and
			// column roles. It accepts numeric, character, nominal and datetime variables and
			// needs none.
			Role roleBY								= new Role("RolePageBY","RoleCLASS",this);
			roleBY.Label							= _Translatable.GetString("Roles.PageBy");
			roleBY.MinNumVars						= 0;
			roleBY.Type								= RoleTypes.Numeric | RoleTypes.Character | RoleTypes.Nominal | RoleTypes.Datetime;
			roleBY.AppendSemicolon					= true;
			// needed so that the custom code piece gets put in between the options and the title statements as it should be
			roleBY.AppendCRLF						= true;
			roleBY.AppendSlash						= true;

			roleBY.StateChanged					   += this.OnRoleStateChanged;
			roleBY.StateChanged						+= this.WizardProp_StateChanged;
			roleBY.ExcludeRoles.Remove("RoleCLASS");
			base.State.Roles.Add(roleBY);			

			// WEIGHT and FREQ use the Role defaults; GARRETRACode writes their code right after
			// the TABLE statement.
			base.State.Roles.Add(new Role("RoleWEIGHT",this));
			base.State.Roles.Add(new Role("RoleFREQ",this));

			// Row variables are also copied into CLASS by OnRoleStateChanged, and
			// BuildTableDimensionOCX reads this role for the ROW part of the table text.
			Role roleRow							= new Role("RoleRow","RoleCLASS",this);
			roleRow.Label							= _Translatable.GetString("Roles.row");
			roleRow.MinNumVars						= 0;
			roleRow.Type							= RoleTypes.Numeric | RoleTypes.Character | RoleTypes.Nominal | RoleTypes.Datetime;
			roleRow.StateChanged				   += this.OnRoleStateChanged;
			roleRow.StateChanged					+= this.WizardProp_StateChanged;
			// Starts with a false condition. OnViewOpening switches it to true when the wizard
			// opens and back to false for any other view.
			roleRow.Condition.SetExpression("false",this);
			roleRow.ExcludeRoles.Remove("RoleCLASS");
			base.State.Roles.Add(roleRow);				


			// Column role, read by BuildTableDimensionOCX for the COLUMN part. Its false starting
			// condition is switched the same way as the row role's.
			Role roleCol							= new Role("RoleColumn","RoleCLASS",this);
			roleCol.Label							= _Translatable.GetString("Roles.column");
			roleCol.MinNumVars						= 0;
			roleCol.Type							= RoleTypes.Numeric | RoleTypes.Character | RoleTypes.Nominal | RoleTypes.Datetime;
			roleCol.StateChanged				   += this.OnRoleStateChanged;
			roleCol.StateChanged					+= this.WizardProp_StateChanged;
			roleCol.Condition.SetExpression("false",this);
			roleCol.ExcludeRoles.Remove("RoleCLASS");
			base.State.Roles.Add(roleCol);
			// ----------------------------
		}

		//
		// The TABLE statement needs to have one unique property to represent it.
		// The Code property of that statement will hold all of the variable references
		// and panel settings.
		public override void DefineProperties()
		{
			// The base properties are defined first; the task's own properties are added after
			// them.
			base.DefineProperties();
			// TabMo holds the table model. BuildNewTableStatement writes its TableStatement, and
			// its code for indexes 0 and 1 feeds the TABLE and option fragments below. Its
			// StateChanged event runs OnTabMoChanged, which copies missing-value settings back to
			// the class variables.
			PropertyTabMo tabMo					= new PropertyTabMo("TabMo",this);
			tabMo.StateChanged					+= this.OnTabMoChanged;
			base.State.Properties.Add(tabMo);
			// The workspace is set only when an Application exists, and it is taken from the
			// application's assigned server.
			if(base.Application != null) tabMo.Workspace = base.Application.Workspace(this.Application.AssignedServer) as GARRETRA.Interop.GARRETRA.IWorkspace;

			// Fragment 0 formats as a tab, TABLE, then TabMo's code for index 0, then the
			// TabMoCustomCode piece, then a semicolon line. For example, if TabMo gives "a*b" and
			// the custom code is empty, the fragment yields "\tTABLE a*b \t\t;\r\n".
			PropertyCodeFragment pcfTable		= new PropertyCodeFragment("TableStmt",this);
			pcfTable.Fragments[0].Code		    = "\tTABLE {0} {1}"+
													"\t\t;\r\n";
			pcfTable.Fragments[0].Parameters[0]	= new Parameter(tabMo,"GARRETRACode",0);
            // The custom code piece is created and registered here so that it already exists when
            // it is bound as the fragment's second parameter. The pre-3 migration writes user code
            // into it by this name.
            CustomCodePiece cc = new CustomCodePiece("TabMoCustomCode", this);
            base.State.CustomCode.Add(cc);
            pcfTable.Fragments[0].Parameters[1] = new Parameter(cc, "Code");

			// Fragment 1 is a lone semicolon line; GARRETRACode emits the fragment through
			// GARRETRACodeAll.
			pcfTable.Fragments[1].Code		 	= "\t;\r\n";
			base.State.Properties.Add(pcfTable);	

			// put 'OPTION' statement into properties collection
			PropertyCodeFragment pcfOptions		= new PropertyCodeFragment("OptionStmt",this);
			// TabMo's code for index 1 goes on its own tab-indented line. GARRETRACode places it
			// after DATA= and the output option, before the in-statement custom code and the
			// closing semicolon.
			pcfOptions.Fragments[0].Code		= "\t{0}\r\n";
			pcfOptions.Fragments[0].Parameters[0] = new Parameter(tabMo,"GARRETRACode",1);
			base.State.Properties.Add(pcfOptions);
			//	---------------------

			PropertyBool outds					= new PropertyBool("outds",this);
			// Switch for the output data set. The "out" data set and the outputCode fragment both
			// carry the condition "pBool:outds", and the pre-3 migration sets this switch from two
			// different flag nodes.
			outds.Description.ID				= new ResourceID("EnableOutDS.Description",Translatable);
			outds.StoredProcessCategory.ID		= new ResourceID("storedProcessCategory.Results",Translatable);
			base.State.Properties.Add(outds);

			// Neither serialized nor parameterizable. OnTabMoChanged copies TabMo.PrintMiss into
			// it, so it mirrors TabMo instead of being stored itself.
			PropertyBool printMISS				= new PropertyBool("PRINTMISSEnabled",this);
			printMISS.Description.ID			= new ResourceID("PRINTMISSEnabled.Description",Translatable);
			printMISS.Serializable				= false;
			printMISS.Parameterizable			= false;
			base.State.Properties.Add(printMISS);

			// CheckStatDimensions sets this to the inverse of its result. It then drives the
			// PropInfoPic2 and PropOppositeDimensionText notes and enters the infoPicture and
			// infoText conditions.
			PropertyBool MoreDimensions			= new PropertyBool("PropMoreDimensions",this);
			MoreDimensions.Description.ID		= new ResourceID("PropMoreDimensions.Description",Translatable);
			MoreDimensions.Value				= false;
			MoreDimensions.Parameterizable		= false;
			base.State.Properties.Add(MoreDimensions);

			// CheckActiveDataForNumericVars sets this to whether any active-data column is
			// numeric; the analysis-label controls are conditioned on it.
			PropertyBool anyNumericVars			= new PropertyBool("PropNumericVarsInActiveData",this);
			anyNumericVars.Description.ID		= new ResourceID("PropNumericVarsInActiveData.Description",Translatable);
			anyNumericVars.Value				= false;
			anyNumericVars.Parameterizable		= false;
			base.State.Properties.Add(anyNumericVars);

			// In these condition strings, "pBool:Name" tests a bool property. With
			// HideWhenConditionFalse set, this note follows PropMoreDimensions.
			PropertyNull NoDenominatorWarning	= new PropertyNull("PropInfoPic2",this);
			NoDenominatorWarning.Condition.SetExpression("pBool:" + MoreDimensions.Name,this);
			NoDenominatorWarning.HideWhenConditionFalse	= true;			
			base.State.Properties.Add(NoDenominatorWarning);

			PropertyNull AnalysisVarLabelsLabel	= new PropertyNull("PropAnalysisVarLabelsLabel",this);
			AnalysisVarLabelsLabel.Condition.SetExpression("pBool:" + anyNumericVars.Name,this);
			base.State.Properties.Add(AnalysisVarLabelsLabel);

			// Chooses where the analysis variable labels go: COLUMN, ROW, PAGE or HIDDEN, with
			// COLUMN as the default. BuildTableDimensionOCX indexes Options[dim] with "ROW",
			// "COLUMN" or "PAGE", so these option keys must match those dimension strings exactly.
			PropertyOptionList AnalysisVarLabels		= new PropertyOptionList("PropAnalysisVarLabels",this);
			AnalysisVarLabels.Description.ID			= new ResourceID("PropAnalysisVarLabels.Description",Translatable);
			AnalysisVarLabels.Options.Add("COLUMN","",new ResourceID("COLUMN",Translatable));
			AnalysisVarLabels.Options.Add("ROW","",new ResourceID("ROW",Translatable));
			AnalysisVarLabels.Options.Add("PAGE","",new ResourceID("PAGE",Translatable));
			AnalysisVarLabels.Options.Add("HIDDEN","",new ResourceID("HIDDEN",Translatable));
			AnalysisVarLabels.Value						= AnalysisVarLabels.Options["COLUMN"];
			AnalysisVarLabels.StateChanged				+= this.WizardProp_StateChanged;
			AnalysisVarLabels.Condition.SetExpression("pBool:" + anyNumericVars.Name,this);
            AnalysisVarLabels.Parameterizable = false;
			base.State.Properties.Add(AnalysisVarLabels);

			PropertyNull StatisticVarLabelsLabel		= new PropertyNull("PropStatisticVarLabelsLabel",this);
			base.State.Properties.Add(StatisticVarLabelsLabel);

			// Offers the same four keys in the same order. GetAnalysisVarStringOCX and
			// CheckStatDimensions compare the two lists' SelectedIndex values, so the order of the
			// options must stay identical in both lists.
			PropertyOptionList StatisticVarLabels		= new PropertyOptionList("PropStatisticVarLabels",this);
			StatisticVarLabels.Description.ID			= new ResourceID("PropStatisticVarLabels.Description",Translatable);
			StatisticVarLabels.Options.Add("COLUMN","",new ResourceID("COLUMN",Translatable));
			StatisticVarLabels.Options.Add("ROW","",new ResourceID("ROW",Translatable));
			StatisticVarLabels.Options.Add("PAGE","",new ResourceID("PAGE",Translatable));
			StatisticVarLabels.Options.Add("HIDDEN","",new ResourceID("HIDDEN",Translatable));
			StatisticVarLabels.Value					= StatisticVarLabels.Options["COLUMN"];
			StatisticVarLabels.StateChanged				+= this.WizardProp_StateChanged;
            StatisticVarLabels.Parameterizable = false;
			base.State.Properties.Add(StatisticVarLabels);

			PropertyNull LabelPlacementLabel            = new PropertyNull("PropLabelPlacementLabel",this);
			// "roleCount:Role > n" tests how many variables a role holds; this label shows only
			// while the page role has a variable.
			LabelPlacementLabel.Condition.SetExpression("roleCount:RolePageBY > 0",this);
			base.State.Properties.Add(LabelPlacementLabel);

			// FIRST or LAST decides where the page total item goes. BuildTableDimensionOCX writes
			// it ahead of the page variables for FIRST and after them for LAST, and only when page
			// totals are GRAND_TOTAL, which the condition below also requires.
			PropertyOptionList labelPlacement           = new PropertyOptionList("PropLabelPlacement",this);
			labelPlacement.Description.ID               = new ResourceID("PropLabelPlacement.Description",Translatable);
			labelPlacement.Options.Add("FIRST","",new ResourceID("FIRST",Translatable));
			labelPlacement.Options.Add("LAST","",new ResourceID("LAST",Translatable));
			labelPlacement.Value                        = labelPlacement.Options["FIRST"];
			labelPlacement.StateChanged                 += this.WizardProp_StateChanged;
            labelPlacement.Parameterizable = false;
            labelPlacement.Condition.SetExpression("(roleCount:RolePageBY > 0) & (pOpList:PropPageTotals.GRAND_TOTAL)", this);
			base.State.Properties.Add(labelPlacement);

			PropertyNull infoPicture					= new PropertyNull("PropInfoPic",this);
			// Shown when the analysis labels sit in one dimension and the statistic labels sit in
			// a different one that is not HIDDEN, or when PropMoreDimensions is set. For example,
			// analysis COLUMN with statistic ROW satisfies the first clause.
			infoPicture.Condition.SetExpression(
				"(pOpList:" + AnalysisVarLabels.Name + ".COLUMN & !pOpList:" + StatisticVarLabels.Name + ".COLUMN & !pOpList:" + StatisticVarLabels.Name + ".HIDDEN) |"+
				"(pOpList:" + AnalysisVarLabels.Name + ".ROW & !pOpList:" + StatisticVarLabels.Name + ".ROW & !pOpList:" + StatisticVarLabels.Name + ".HIDDEN)|"+
				"(pOpList:" + AnalysisVarLabels.Name + ".PAGE & !pOpList:" + StatisticVarLabels.Name + ".PAGE & !pOpList:" + StatisticVarLabels.Name + ".HIDDEN)| "+
				"pBool:" + MoreDimensions.Name
				,this);
			infoPicture.HideWhenConditionFalse			= true;			
			base.State.Properties.Add(infoPicture);

			PropertyNull infoText						= new PropertyNull("PropInfoText",this);
			// Uses the same three clauses but only while PropMoreDimensions is false. It is
			// therefore never shown together with PropOppositeDimensionText, whose condition is
			// PropMoreDimensions being true.
			infoText.Condition.SetExpression(
				"((pOpList:" + AnalysisVarLabels.Name + ".COLUMN & !pOpList:" + StatisticVarLabels.Name + ".COLUMN & !pOpList:" + StatisticVarLabels.Name + ".HIDDEN) |"+
				"(pOpList:" + AnalysisVarLabels.Name + ".ROW & !pOpList:" + StatisticVarLabels.Name + ".ROW & !pOpList:" + StatisticVarLabels.Name + ".HIDDEN)|"+
				"(pOpList:" + AnalysisVarLabels.Name + ".PAGE & !pOpList:" + StatisticVarLabels.Name + ".PAGE & !pOpList:" + StatisticVarLabels.Name + ".HIDDEN))"+
				" & (!pBool:" + MoreDimensions.Name + ")"
				,this);
			infoText.HideWhenConditionFalse				= true;			
			base.State.Properties.Add(infoText);

			PropertyNull NoDenominatorInfo		= new PropertyNull("PropOppositeDimensionText",this);
			NoDenominatorInfo.Condition.SetExpression("pBool:" + MoreDimensions.Name,this);
			NoDenominatorInfo.HideWhenConditionFalse	= true;			
			base.State.Properties.Add(NoDenominatorInfo);

			// Holds the ordered analysis-variable and statistic pairs that GetAnalysisVarStringOCX
			// and GetStatStringOCX read through VarStatCount and GetVarStatAt. Only its first
			// property is hooked to WizardProp_StateChanged.
			OrderGroup VarStatOrder						= new OrderGroup("PropVarStatOrder",this);
			VarStatOrder.Properties[0].StateChanged		+= this.WizardProp_StateChanged;
			base.State.Properties.Add(VarStatOrder);    

			// When true, BuildTableDimensionOCX writes each column variable followed by =' ' so
			// that its heading is blank.
			PropertyBool hideColumnHeaders              = new PropertyBool("PropHideColumnHeaders",this);
			hideColumnHeaders.Description.ID            = new ResourceID("PropHideColumnHeaders.Description",Translatable);
			hideColumnHeaders.Value                     = false;
			hideColumnHeaders.StateChanged              += this.WizardProp_StateChanged;
			hideColumnHeaders.Parameterizable           = false;
			hideColumnHeaders.Condition.SetExpression("roleCount:RoleColumn > 0",this);
			base.State.Properties.Add(hideColumnHeaders);

			// NEST joins the column variables with '*' in BuildTableDimensionOCX. CONCAT writes
			// them one after another, each followed by its own copy of the analysis or statistics
			// part when the labels sit in this dimension.
			PropertyOptionList columnArrangement        = new PropertyOptionList("PropColumnArrangement",this);
            columnArrangement.Description.ID            = new ResourceID("PropColumnArrangement.Description", Translatable);
            columnArrangement.Options.Add("NEST", "", new ResourceID("NEST_COL", Translatable), _LocationImages.Images[(int)ICON_NAMES.NEST_COL] as Bitmap);
            columnArrangement.Options.Add("CONCAT", "", new ResourceID("CONCAT_COL", Translatable), _LocationImages.Images[(int)ICON_NAMES.CONCAT_COL] as Bitmap);
            columnArrangement.Parameterizable           = false;
			columnArrangement.Value						= columnArrangement.Options["NEST"];
			columnArrangement.Condition.SetExpression("roleCount:RoleColumn > 0",this);
			columnArrangement.StateChanged				+= this.WizardProp_StateChanged;
			base.State.Properties.Add(columnArrangement);

			// Row counterpart of the hide-headers flag; it adds =' ' after each row variable.
			PropertyBool hideRowHeaders                 = new PropertyBool("PropHideRowHeaders",this);
			hideRowHeaders.Description.ID               = new ResourceID("PropHideRowHeaders.Description",Translatable);
			hideRowHeaders.Value                        = false;
			hideRowHeaders.StateChanged                 += this.WizardProp_StateChanged;
            hideRowHeaders.Parameterizable = false;
            hideRowHeaders.Condition.SetExpression("roleCount:RoleRow > 0", this);
			base.State.Properties.Add(hideRowHeaders);

			// Row counterpart of the NEST and CONCAT arrangement, shown only while the row role
			// holds a variable.
			PropertyOptionList rowArrangement           = new PropertyOptionList("PropRowArrangement",this);
			rowArrangement.Description.ID               = new ResourceID("PropRowArrangement.Description",Translatable);
            rowArrangement.Options.Add("NEST", "", new ResourceID("NEST_ROW", Translatable), _LocationImages.Images[(int)ICON_NAMES.NEST_ROW] as Bitmap);
            rowArrangement.Options.Add("CONCAT", "", new ResourceID("CONCAT_ROW", Translatable), _LocationImages.Images[(int)ICON_NAMES.CONCAT_ROW] as Bitmap);
			rowArrangement.StateChanged					+= this.WizardProp_StateChanged;
			rowArrangement.Parameterizable              = false;
			rowArrangement.Value                        = rowArrangement.Options["NEST"];
			rowArrangement.Condition.SetExpression("roleCount:RoleRow > 0",this);
			base.State.Properties.Add(rowArrangement);


			// Page counterpart of the hide-headers flag.
			PropertyBool hidePageHeaders                = new PropertyBool("PropHidePageHeaders",this);
			hidePageHeaders.Description.ID              = new ResourceID("PropHidePageHeaders.Description",Translatable);
			hidePageHeaders.Value                       = false;
			hidePageHeaders.Parameterizable             = false;
			hidePageHeaders.Condition.SetExpression("roleCount:RolePageBY > 0",this);
			hidePageHeaders.StateChanged				+= this.WizardProp_StateChanged;
			base.State.Properties.Add(hidePageHeaders);

			// Page counterpart of the NEST and CONCAT arrangement, with NEST as the default.
			PropertyOptionList pageArrangement          = new PropertyOptionList("PropPageArrangement",this);
			pageArrangement.Description.ID              = new ResourceID("PropPageArrangement.Description",Translatable);
            pageArrangement.Options.Add("NEST", "", new ResourceID("NEST_PAGE", Translatable), _LocationImages.Images[(int)ICON_NAMES.NEST_PAGE] as Bitmap);
            pageArrangement.Options.Add("CONCAT", "", new ResourceID("CONCAT_PAGE", Translatable), _LocationImages.Images[(int)ICON_NAMES.CONCAT_PAGE] as Bitmap);
			pageArrangement.Parameterizable             = false;
			pageArrangement.Condition.SetExpression("roleCount:RolePageBY > 0",this);
			pageArrangement.Value                       = pageArrangement.Options["NEST"];
			pageArrangement.StateChanged				+= this.WizardProp_StateChanged;
			base.State.Properties.Add(pageArrangement);

			PropertyNull columnTotalsLabel              = new PropertyNull("PropColumnsTotalsLabel",this);
			columnTotalsLabel.Condition.SetExpression("roleCount:RoleColumn > 0",this);
			base.State.Properties.Add(columnTotalsLabel);

			// Offers NONE, GRAND_TOTAL (the default), EACH_LEVEL and ALL_COMBOS. The last two are
			// offered only with two or more column variables in NEST arrangement, matching
			// BuildTableDimensionOCX, which builds them only in its NEST branch.
			PropertyOptionList columnTotals             = new PropertyOptionList("PropColumnsTotals",this);
			columnTotals.Description.ID                 = new ResourceID("PropColumnsTotals.Description",Translatable);
			columnTotals.Options.Add("NONE","",new ResourceID("NONE",Translatable));
			columnTotals.Options.Add("GRAND_TOTAL","",new ResourceID("GRAND_TOTAL",Translatable));
			columnTotals.Options.Add("EACH_LEVEL","",new ResourceID("EACH_LEVEL",Translatable));
			columnTotals.Options.Add("ALL_COMBOS","",new ResourceID("ALL_COMBOS",Translatable));
			columnTotals.Value							= columnTotals.Options["GRAND_TOTAL"];
			columnTotals.StateChanged					+= this.WizardProp_StateChanged;
            columnTotals.Parameterizable = false;
            columnTotals.Condition.SetExpression("roleCount:RoleColumn > 0", this);
			columnTotals.Options["EACH_LEVEL"].Condition.SetExpression("(roleCount:RoleColumn > 1) & (pOpList:PropColumnArrangement.NEST)",this);
			columnTotals.Options["ALL_COMBOS"].Condition.SetExpression("(roleCount:RoleColumn > 1) & (pOpList:PropColumnArrangement.NEST)",this);
			base.State.Properties.Add(columnTotals);

			PropertyNull rowTotalsLabel                 = new PropertyNull("PropRowTotalsLabel",this);
			rowTotalsLabel.Condition.SetExpression("roleCount:RoleRow > 0",this);
			base.State.Properties.Add(rowTotalsLabel);

			// Row totals with the same four options and the same two-variable NEST condition on
			// EACH_LEVEL and ALL_COMBOS.
			PropertyOptionList rowTotals                = new PropertyOptionList("PropRowTotals",this);
			rowTotals.Description.ID                    = new ResourceID("PropRowTotals.Description",Translatable);
			rowTotals.Options.Add("NONE","",new ResourceID("NONE",Translatable));
			rowTotals.Options.Add("GRAND_TOTAL","",new ResourceID("GRAND_TOTAL",Translatable));
			rowTotals.Options.Add("EACH_LEVEL","",new ResourceID("EACH_LEVEL",Translatable));
			rowTotals.Options.Add("ALL_COMBOS","",new ResourceID("ALL_COMBOS",Translatable));
			rowTotals.Value								= rowTotals.Options["GRAND_TOTAL"];
			rowTotals.StateChanged						+= this.WizardProp_StateChanged;
            rowTotals.Parameterizable = false;
            rowTotals.Condition.SetExpression("roleCount:RoleRow > 0", this);
			rowTotals.Options["EACH_LEVEL"].Condition.SetExpression("(roleCount:RoleRow > 1) & (pOpList:PropRowArrangement.NEST)",this);
	        rowTotals.Options["ALL_COMBOS"].Condition.SetExpression("(roleCount:RoleRow > 1) & (pOpList:PropRowArrangement.NEST)",this);
			base.State.Properties.Add(rowTotals);

			PropertyNull pageTotalsLabel                = new PropertyNull("PropPageTotalsLabel",this);
			pageTotalsLabel.Condition.SetExpression("roleCount:RolePageBY > 0",this);
			base.State.Properties.Add(pageTotalsLabel);

			// Page totals offer only NONE and GRAND_TOTAL, so the page dimension never takes the
			// EACH_LEVEL or ALL_COMBOS paths.
			PropertyOptionList pageTotals               = new PropertyOptionList("PropPageTotals",this);
			pageTotals.Description.ID                   = new ResourceID("PropPageTotals.Description",Translatable);
			pageTotals.Options.Add("NONE","",new ResourceID("NONE",Translatable));
			pageTotals.Options.Add("GRAND_TOTAL","",new ResourceID("GRAND_TOTAL",Translatable));
			pageTotals.Value							= pageTotals.Options["GRAND_TOTAL"];
			pageTotals.StateChanged						+= this.WizardProp_StateChanged;
            pageTotals.Parameterizable = false;
            pageTotals.Condition.SetExpression("roleCount:RolePageBY > 0", this);
			base.State.Properties.Add(pageTotals);

			PropertyNull totalLabelLabel				= new PropertyNull("PropTotalLabelsLabel",this);
			totalLabelLabel.Condition.SetExpression("roleCount:RolePageBY > 0 | roleCount:RoleColumn > 0 | roleCount:RoleRow > 0", this);
			base.State.Properties.Add(totalLabelLabel);

			// The text used in every "all = '...'" item, defaulting to the translated TOTAL
			// string. BuildTableDimensionOCX places it inside single quotes exactly as entered.
			PropertyString totalLabels                  = new PropertyString("PropTotalLabels",this);
			totalLabels.Description.ID                  = new ResourceID("PropTotalLabels.Description",Translatable);
			totalLabels.Value							= _Translatable.GetString("TOTAL");
			totalLabels.StateChanged					+= this.WizardProp_StateChanged;
            totalLabels.Parameterizable = false;
            totalLabels.Condition.SetExpression("roleCount:RolePageBY > 0 | roleCount:RoleColumn > 0 | roleCount:RoleRow > 0", this);
			base.State.Properties.Add(totalLabels);
		}

		//---- DefineTitles
		public override void DefineTitles()
		{
			// The base titles are defined first; the task then adds its own two sections.
			base.DefineTitles();

			// The names "Table Titles" and "Footnote" are the keys that GARRETRACode and the pre-3
			// title mapping look up.
			TitleSection tParent						= new TitleSection("Table Titles",this);
			tParent.Description.ID						= new ResourceID("TitleProcTabulate_Description",Translatable);
			tParent.TaskDefault.ID						= new ResourceID("TitleProcTabulate_Default",Translatable);
			tParent.GARRETRAOption							= "TITLE";
			base.State.Titles.Add(tParent);

			// The footnote uses the global footnote default type, and its description comes from
			// the TranslateSDK resources instead of this task's resources.
			TitleSection tFoot							= new TitleSection("Footnote",this);
			tFoot.GlobalDefaultType						= TitleSection.GlobalDefaultTypes.Footnote;
			tFoot.Description.ID						= new ResourceID("DefaultFootnote_Description",TranslateSDK);
			tFoot.GARRETRAOption								= "FOOTNOTE";
			base.State.Titles.Add(tFoot);
		}

		//--- Define Custom Code
		public override void DefineCustomCode()
		{
			base.DefineCustomCode();

			// GARRETRACode writes this piece before the procedure line.
			// InProcTabulateBeforeSemicolon goes just before the statement's closing semicolon,
			// and AfterProcTabulate goes right after it.
			CustomCodePiece ccBeforeProcTab		= new CustomCodePiece("BeforeProcTabulate",this);
			base.State.CustomCode.Add(ccBeforeProcTab);

			CustomCodePiece ccInProcTabBef		= new CustomCodePiece("InProcTabulateBeforeSemicolon",this);
			base.State.CustomCode.Add(ccInProcTabBef);

			CustomCodePiece ccAfterProcTab		= new CustomCodePiece("AfterProcTabulate",this);
			base.State.CustomCode.Add(ccAfterProcTab);

		}

		// A temporary sorted data set and the optional output data set.
		public override void DefineOutputDatasets()
		{
			// This temporary data set gets an automatic name built from its root;
			// DefineCurrentInputData points input slot 1 at it.
			Dataset sortedDataset					= new Dataset("Sorted",this);
			sortedDataset.DatasetType				= Dataset.DatasetTypes.Temporary;
			sortedDataset.RootName					= "SORTTempTableSorted";
			sortedDataset.AutoName					= true;
			base.State.OutputData.Add(sortedDataset);

			// The permanent output data set's root is the prefix plus the trimmed member name of
			// the active data, or the bare prefix when there is none. For example, member "CLASS
			// " gives "STABSummaryTablesCLASS". ActiveDataHasChanged rebuilds the same name.
			Dataset outDS							= new Dataset("out",this);
			outDS.DatasetType						= Dataset.DatasetTypes.Permanent;
			outDS.RootName							= String.Format("STABSummaryTables{0}",(ActiveData.Exists?ActiveData.Member.Trim():String.Empty));
			outDS.AutoName							= true;
			// Written as the OUT option, and present only while outds is true.
			outDS.GARRETRAOption							= "OUT";
			outDS.ShowLabel							= true;
			outDS.Description.ID					= new ResourceID("OutDS.Description",Translatable);
			// The description's first parameter is bound to the active data's ShortName.
			outDS.Description.ID.Parameters[0]		= new Parameter(ActiveData,"ShortName");
			outDS.Condition.SetExpression("pBool:outds",this);
			base.State.OutputData.Add(outDS);
		}

		public override void DefineCurrentInputData()
		{
			base.DefineCurrentInputData();
			// Slot 0 is the active data itself.
			base.CurrentInputData.Set(0,ActiveData);
			// Slot 1 points at the temporary sorted data set; GARRETRACode resets the state to Source
			// before it writes the DATA= option.
			base.CurrentInputData.Set(1,base.State.OutputData["Sorted"]);
		}

		/// <summary>
		/// The outputCode fragment binds to State.OutputData["out"], so the output data sets must
		/// already exist when this runs.
		/// </summary>
		public override void DefineStateObjectDependencies()
		{
			base.DefineStateObjectDependencies();
			
			PropertyCodeFragment outPCF				= new PropertyCodeFragment("outputCode",this);
			// Writes a newline and then the out data set's code. It carries the same outds
			// condition as the data set and is appended to the procedure line in GARRETRACode.
			outPCF.Fragments[0].Code				= "\r\n{0}";
			outPCF.Fragments[0].Parameters[0]		= new Parameter(State.OutputData["out"],"GARRETRACode");
			outPCF.Condition.SetExpression("pBool:outds",this);
			base.State.Properties.Add(outPCF);
		}

		//---- DefineViews
		public override void DefineViews()
		{
			// The wizard pages are added in this order: data selection, analysis variables, class
			// variables, totals, additional output and titles.
			TaskWizard wiz							= new TaskWizard();
			DataSelectionPanel dataPage				= new DataSelectionPanel();
			dataPage.HelpID							= 10551;
			dataPage.WizardSummary					= _Translatable.GetString("DataSelectionPage.WizardSummary");
			wiz.AddPage(dataPage);

			AnalysisVariablesPage avPage			= new AnalysisVariablesPage();
			avPage.PageDescription					= _Translatable.GetString("AnalysisVariablesPage.PageDescription");
			wiz.AddPage(avPage);
			// Kept so that OnViewOpening can parent the preview to this page.
			_AVP									= avPage;

			ClassVarsPage cvPage					= new ClassVarsPage();
			cvPage.PageDescription					= _Translatable.GetString("ClassVarsPage.PageDescription");
			wiz.AddPage(cvPage);

			SpecifyTotalsPage stPage				= new SpecifyTotalsPage();
			stPage.PageDescription					= _Translatable.GetString("SpecifyTotalsPage.PageDescription");
			wiz.AddPage(stPage);

			AdditionalOutputPage aoPage				= new AdditionalOutputPage();
			aoPage.PageDescription					= _Translatable.GetString("AdditionalOutputPage.PageDescription");
			wiz.AddPage(aoPage);

			TitlePage tPage							= new TitlePage();
			tPage.PageDescription					= _Translatable.GetString("TitlePage.PageDescription");
			wiz.AddPage(tPage);

			base.Views.Add(wiz);					

			// The code view panels are added in this order: table views, role property panels, the
			// smart panel, results and titles.
			TaskView taskView						= new TaskView();
			// add basic panels to this "code-view" task panel
			taskView.AddPanel(TaskView.StandardPanels.TableViews,10550);
            // The cast checks that the first panel is a ColumnsPanel. Format and label editing are
            // turned off only if it is one.
            ColumnsPanel cp = taskView.Panels[0] as ColumnsPanel;
            if (cp != null)
            {
                cp.EditFormatEnabled = false;
                cp.EditLabelEnabled = false;
            }
			// add properties like As and Width for roles
			taskView.SetPropertyControlForRoleVariables(base.State.Roles["RoleCLASS"],new ClassRolePropertiesPanel(this));

			// Very important.  Make sure this panel is added to the stack AFTER
			// role/variable assignment panels and StandardPanels.AssignoRoleVarsPanels
			// because it relies upon the AssignRolePanel collection being already defined.
			taskView.AddPanel(new SummaryTablesSmartPanel());			

			// ...The results panel...
			taskView.AddPanel(new ResultsPanel());

			// Add the Title/Footnotes panel
			taskView.AddPanel(new TitlesPanel());

			// The task view is registered after the wizard.
			base.Views.Add(taskView);
		}

		//---- GARRETRACode procedure
		public override string GARRETRACode()
		{
			// create collections for ease of use
			PropertyCollection	properties			= State.Properties;
			// Local aliases for the role and custom code collections used below.
			RoleCollection		roles				= State.Roles;
			CustomCodeCollection customcode 		= State.CustomCode;

			// reset the current active data to the source data
			System.Text.StringBuilder sb			= new System.Text.StringBuilder(8192);
			CurrentInputData.State					= Dataset.CodeTypes.Source;
			// Titles and footnotes are written first, then the task start code, a blank line and a
			// comment block.
			sb.Append(State.Titles["Table Titles"].GARRETRACode());
			sb.Append(State.Titles["Footnote"].GARRETRACode());
			sb.Append(TaskCodeStart());
			sb.Append("\r\n");

			// static comments
			sb.Append(CommentBlock(_Translatable.GetString("CodeComment.SummaryTables")));

			sb.Append(customcode["BeforeProcTabulate"].Code);
			// The step is written in this order: before-code, procedure line, DATA=, output
			// option, options fragment, in-statement custom code, semicolon, after-code, VAR and
			// CLASS code, an optional FORMAT statement, TABLE, WEIGHT and FREQ, label and format
			// code, and RUN.
			sb.Append("PROC TABULATE\r\n");
			// use the container file reference form of the input data
			sb.Append("DATA=" + CurrentInputData.GARRETRACode(true));
			sb.Append("\r\n");

			// the output data set option
			sb.Append(properties["outputCode"].GARRETRACode());

			sb.Append(properties["OptionStmt"].GARRETRACode());
			sb.Append(customcode["InProcTabulateBeforeSemicolon"].Code);
			sb.Append("\t;\r\n");
			sb.Append(customcode["AfterProcTabulate"].Code);

			// Role code is written in the order VAR, then CLASS, ahead of the FORMAT and TABLE
			// statements.
			sb.Append(roles["RoleVAR"].GARRETRACode(this));
			sb.Append(roles["RoleCLASS"].GARRETRACode(this));

			// Any new format statements will go here
			Role roleClass = roles["RoleCLASS"];
            // The FORMAT keyword is written once, before the first variable that has a heading
            // format. The statement is closed after the loop only if it was opened.
            bool formatCreated = false;

            string strFormat;
			PropertyStringStealth psFormatProperty;
			// For each CLASS variable, the HeadingFormat property inside its ClassLevel group is
			// asked for its code. SuppressCode is cleared just for that call and set back to true
			// afterwards, leaving the property suppressed outside this loop.
			foreach(Variable v in roleClass.Variables)
			{
                PropertyGroup   varProp = null;
                PropertyGroup   classLevelProp = null;

				psFormatProperty = null;

                varProp	= roleClass.VariableProperties[v.Name];
				// A variable without a property group, properties or a ClassLevel group is
				// skipped.
				if((varProp != null) && (varProp.Properties != null) && (varProp.Properties.Contains("ClassLevel")))
				{
					classLevelProp = varProp.Properties["ClassLevel"] as PropertyGroup;
					if(classLevelProp.Properties.Contains("HeadingFormat"))
					{
						psFormatProperty					= classLevelProp.Properties["HeadingFormat"] as PropertyStringStealth;
						psFormatProperty.SuppressCode		= false;
						strFormat							= psFormatProperty.GARRETRACode();
                        psFormatProperty.SuppressCode		= true;
                        // Empty format code writes no line. For example, variable a whose code is
                        // "F1." and variable b with empty code produce "\r\n\tFORMAT\r\n\t\ta F1."
                        // and then the closing ";".
                        if (strFormat != string.Empty)
                        {
                            if (!formatCreated)
                            {
                                formatCreated = true;
                                sb.Append("\r\n\tFORMAT");
                            }
                            sb.Append("\r\n\t\t" + v.VariableName + " " + strFormat);
                        }
					}
				}

			}

            // Closes the FORMAT statement and leaves a blank line before TABLE.
            if (formatCreated)
            {
                sb.Append(";\r\n\r\n");
            }

			// build the TABLE statement
			sb.Append(GetPropertyCodeFragment("TableStmt").GARRETRACodeAll());

			// WEIGHT and FREQ code follow the TABLE statement, then a newline.
			sb.Append(roles["RoleWEIGHT"].GARRETRACode(this));
			sb.Append(roles["RoleFREQ"].GARRETRACode(this));
			sb.Append("\r\n");
			// The roles' label and format code is written after the main statements and just
			// before RUN.
			sb.Append(State.Roles.FormatLabelCode());

			sb.Append("RUN;\r\n");

			// The task end code follows RUN, and the whole text is returned.
			sb.Append(TaskCodeEnd());
			return sb.ToString();
		}

		// Used to ensure that code will run.
		public override void GARRETRACodeValidity(out bool isValid, out string reason)
		{		 
			// Each later check runs only while the result is still valid, so reason describes the
			// first check that failed. When every check passes, the base class sets both outputs.
			isValid								= true;
			reason								= string.Empty;
			
			if																//If you don't specify any classification variables or analysis variables	
				( 	((TaskStateObjectCollection) State.Roles["RoleCLASS"].Variables).Count == 0 && 
					((TaskStateObjectCollection) State.Roles["RoleVAR"].Variables).Count == 0 )
			{ 
				isValid = false;
				// Fails only when CLASS and VAR are both empty.
				reason = _Translatable.GetString("GARRETRACodeValidity_Reason_OneOfTwoNeeded"); 
			}
			
			//If there is no TABMO code in the properties
			if ( isValid && ((PropertyTabMo) State.Properties["TabMo"]).TableStatement.Length<1)
			{	
				isValid=false;
				// TabMo's TableStatement must be non-empty.
				reason=_Translatable.GetString("GARRETRACodeValidity_TableInvalid");
			}
			
			// In the wizard, check that the statistics can be computed in the chosen dimensions
			if ( 
				isValid && 
				base.Views.ActiveView != null &&
				base.Views.ActiveView == base.Views.WizardView &&
				((TaskStateObjectCollection) State.Roles["RoleVAR"].Variables).Count > 0 
			   )
			{	
				// This check runs only in the wizard view and only with analysis variables.
				// CheckStatDimensions also sets PropMoreDimensions, which drives the notes on the
				// pages.
				isValid=CheckStatDimensions();
			    reason=_Translatable.GetString("GARRETRACodeValidity_Dimension");
			}
			// The base validity check runs last and overwrites both outputs.
			if ( isValid )
				base.GARRETRACodeValidity(out isValid, out reason);
		}
			

		/// <summary>
		/// Drops the preview and lets the base class react. It then clears the table text when
		/// neither CLASS nor VAR holds a variable, refreshes the numeric-column flag, renames the
		/// output data set after the new member and removes order entries whose analysis variable
		/// is no longer in VAR.
		/// </summary>
		public override void ActiveDataHasChanged()
		{		
			// Need to "Reset" the task preview window if this method is called.
			if(_TabulatePreview != null)
			{
				_TabulatePreview			= null;
			}
			base.ActiveDataHasChanged();
            // TabMo is fetched as PropertyTabMo so that its table text can be cleared below.
            PropertyTabMo propTabMo = State.Properties["TabMo"] as PropertyTabMo;

            if (State.Roles["RoleCLASS"].Variables.Count == 0 && State.Roles["RoleVAR"].Variables.Count == 0)
            {
                propTabMo.TableStatement = string.Empty;
            }

			// validate that at least one numeric variables are in the data for the
			// "more dimensions" warning property
			CheckActiveDataForNumericVars();

			// Create new output DS name
			if(State.OutputData.Contains("out")) State.OutputData["out"].RootName = String.Format("STABSummaryTables{0}",(ActiveData.Exists?ActiveData.Member.Trim():String.Empty));
			// Stale pairs are removed after the roles have had a chance to change with the new
			// data.
			RemoveStaleVarsFromOrderGroup();
		}

		// update the task preview picture when roles are modified
		protected void OnRoleStateChanged(object sender,StateChangedEventArgs e)
		{
			// if a role change event occurs
		    if(e.EventType == EventTypes.RoleVariableInserted || 
				e.EventType == EventTypes.RoleVariableRemoved)
			{
				// Only insert and remove events are cast to RoleChangedEventArgs. Any other event
				// type goes straight to the minimum-count update at the end.
				RoleChangedEventArgs ea	= (RoleChangedEventArgs) e;
				// make sure page by variables are in the CLASS role
                if (ea.Role.Name == "RolePageBY" && e.EventType == EventTypes.RoleVariableInserted)
                {
					// A new page variable is added to CLASS if it is not already there. The
					// preview gets it as a character classification variable whatever its real
					// type.
					if(State.Roles["RoleCLASS"].Variables.Contains(ea.Variable) == false)
					{
						State.Roles["RoleCLASS"].Variables.Add(ea.Variable);
						if(_TabulatePreview != null) _TabulatePreview.AddVariable(ea.Variable.VariableName, VARTYPE.CHARACTER,TMVARTYPE.Classification,ea.Variable.Label,"");
					}
                }
				else if(ea.Role.Name == "RoleCLASS" && e.EventType == EventTypes.RoleVariableRemoved)
				{
					// Removing a variable from CLASS also removes it from the page role, so every
					// page variable stays a CLASS variable.
					if(State.Roles["RolePageBY"].Variables.Contains(ea.Variable))
					{
						State.Roles["RolePageBY"].Variables.Remove(ea.Variable);
						if(_TabulatePreview != null) _TabulatePreview.RemoveVariable(ea.Variable.VariableName);
					}
				}

				// Variables added to the ROW, COLUMN, or BY roles are
				// also added to the CLASS role
				if(ea.Role.Name == "RolePageBY" || ea.Role.Name == "RoleColumn" || ea.Role.Name == "RoleRow")
				{
					// For a page variable, this repeats the first block's check, finds the
					// variable already in CLASS and adds nothing.
					if(e.EventType == EventTypes.RoleVariableInserted)
					{
						if(State.Roles["RoleCLASS"].Variables.Contains(ea.Variable) == false)
						{
							State.Roles["RoleCLASS"].Variables.Add(ea.Variable);
							if(_TabulatePreview != null) _TabulatePreview.AddVariable(ea.Variable.VariableName, VARTYPE.CHARACTER,TMVARTYPE.Classification,ea.Variable.Label,"");
						}
					}
				}
		
				// CLASS variable is no longer in any of the row, column, page by roles
				if(ea.Role.Name == "RolePageBY" || ea.Role.Name == "RoleColumn" || ea.Role.Name == "RoleRow")
				{
					if(e.EventType == EventTypes.RoleVariableRemoved)
					{						
						// A removed row, column or page variable leaves CLASS only when none of
						// the three roles still holds it. For example, a variable in both row and
						// page stays in CLASS after leaving row.
						if( State.Roles["RolePageBY"].Variables.Contains(ea.Variable) == false &&
							State.Roles["RoleColumn"].Variables.Contains(ea.Variable) == false &&
							State.Roles["RoleRow"].Variables.Contains(ea.Variable) == false)
						{		
							// the variable does not exist in the by roles
							// remove it from the CLASS role
							if(State.Roles["RoleCLASS"].Variables.Contains(ea.Variable))
							{
								State.Roles["RoleCLASS"].Variables.Remove(ea.Variable);
								if(_TabulatePreview != null) _TabulatePreview.RemoveVariable(ea.Variable.VariableName);
							}
						}
					}
				}
					
				// VAR variable was inserted into the VAR role
				// Add properties that can be changed for VAR variables
			
				if(ea.Role.Name=="RoleVAR" && e.EventType==EventTypes.RoleVariableInserted)
				{
					// update the TAB MO object
					if(_TabulatePreview != null) 
					{
						// VAR variables go into the preview as numeric independent variables.
						_TabulatePreview.AddVariable(ea.Variable.VariableName, VARTYPE.NUMERIC,TMVARTYPE.Independent,ea.Variable.Label,"");
					}
					// The sender is cast to Role, and its property group for the new variable gets
					// VarProp_StateChanged and WizardProp_StateChanged. Each option list in the
					// group also gets WizardProp_StateChanged, so editing a variable's statistics
					// rebuilds the table text.
					Role r					= (Role) sender;
					PropertyGroup pg	= r.VariableProperties[((TaskStateObject) ea.Variable).Name];
					if(pg != null)
					{
						((TaskStateObject) pg.Properties).StateChanged	   += this.VarProp_StateChanged;
						((TaskStateObject) pg.Properties).StateChanged		+= this.WizardProp_StateChanged;
                        // Make sure that all option lists are hooked up for changes
						foreach(Property p in (TaskStateObjectCollection) pg.Properties)
						{
							PropertyOptionList pol	= p as PropertyOptionList;
							if(pol != null)
							{
								((TaskStateObject) pol).StateChanged		+= this.WizardProp_StateChanged;
							}
						}
					}
				}
				else if(ea.Role.Name=="RoleVAR" && e.EventType==EventTypes.RoleVariableRemoved)
				{
					// update the TAB MO object
					if(_TabulatePreview != null)
					{
						_TabulatePreview.RemoveVariable(ea.Variable.VariableName);
					}
				}
			}

			// The task needs either at least one CLASS variable or at least one VAR variable.
			// Once either role has a variable, neither role has a minimum.
			if ( State.Roles["RoleCLASS"].Variables.Count>0 || State.Roles["RoleVAR"].Variables.Count > 0 )
				{
					State.Roles["RoleCLASS"].MinNumVars = 0;
					State.Roles["RoleVAR"].MinNumVars = 0;
				}
			else 
				{
					State.Roles["RoleCLASS"].MinNumVars=1;
					State.Roles["RoleVAR"].MinNumVars=1;
				}
		}

		/// <summary>
		/// Reads task state XML in the pre-3 layout and fills this model's roles, properties,
		/// titles and custom code from it. It then returns the resulting XmlState in XML3; GUID3 is
		/// passed by reference and not assigned here.
		/// </summary>
		public void ProcessPre3TaskStateXML(string XMLPre3,ref string GUID3,out string XML3)
		{
			// Stays empty unless the first pass finds a server node; the output data set name case
			// uses it.
			string strServerName                                            = String.Empty;
			
			// do not use xDoc task version
			EnablePre3TaskMigration();
			
			Connect(null);

			// load the pre3 task state into a temporary XML object that can be manipulated first
			XmlDocument xDoc												= new XmlDocument();
			// All member nodes sit under the document's first child. LoadXml throws on malformed
			// XML, and this method does not catch that.
			xDoc.LoadXml(XMLPre3);

            // gets the server information from the pre-3.0 task state
			foreach(XmlNode n in xDoc.FirstChild.ChildNodes)
			{
				// This first pass only reads the server name, so the m_strDSNameOUT case has it
				// whatever the node order.
				switch(n.Name)
				{
					case "m_strDMServer":
						strServerName									= n.Attributes.GetNamedItem("Value").Value;
						break;
				}
			}
			
			// The second pass maps each recognised node to task state. Nodes that match no case
			// are ignored without error.
			foreach(XmlNode node in xDoc.FirstChild.ChildNodes)
			{   
				switch (node.Name)
				{
					// Comments and these name nodes carry nothing to migrate.
					case "#comment":
					case "strFriendlyName":
					case "m_strServerName":
						break;
					case "m_listVARVars":
						XmlNodeToVarRole(node,"RoleVAR");
						break;
					case "m_listClassVars":
						Role roleClassVars								= State.Roles["RoleCLASS"];
						ClassRoleOptionList classOptions				= new ClassRoleOptionList();
						XmlNodeToClassRole(node,"RoleCLASS",classOptions);
						// apply the class level flags (sort order, order, missing values, multilabel)
						for(int k = 0; k < classOptions.Count; k++)
						{
							// Decodes each class variable's flags. The low four bits choose the
							// sort: 1 Data, 2 Formatted, 4 Descending, and any other value
							// Unformatted. Bit 32 clear means Order true, bit 16 set means
							// MissingValues true, and bit 64 clear means Multilabel true. For
							// example, flags 18 give Formatted, MissingValues on, and Order and
							// Multilabel true.
							int flags									= classOptions.Get(k);
							PropertyGroup pgClassLevel					= roleClassVars.VariableProperties[classOptions.GetKey(k)].GetPropertyGroup("ClassLevel");
							string strSortBy;
							switch(flags & 15)
							{
								case 1:
									strSortBy							= "Data";
									break;
								case 2:
									strSortBy							= "Formatted";
									break;
								case 4:
									strSortBy							= "Descending";
									break;
								default:
									strSortBy							= "Unformatted";
									break;
							}
							PropertyOptionList polSortBy				= pgClassLevel.GetPropertyOptionList("SortBy");
							polSortBy.Value								= polSortBy.Options[strSortBy];
							PropertyBool pbOrder						= pgClassLevel.GetPropertyBool("Order");
							pbOrder.Value								= (flags & 32) != 32;
							PropertyBool pbMissing						= pgClassLevel.GetPropertyBool("MissingValues");
							pbMissing.Value								= (flags & 16) == 16;
							PropertyBool pbMultilabel					= pgClassLevel.GetPropertyBool("Multilabel");
							pbMultilabel.Value							= (flags & 64) != 64;
						}
						break;
					case "m_strFreqVar":
						XmlNodeValueToMultipleRoleVars("RoleFREQ",node);
						break;
					case "m_strWeightVar":
						XmlNodeValueToMultipleRoleVars("RoleWEIGHT",node);
						break;
					case "m_fOutputDatasetCreate":
						XmlNodeValueFromFlagToPropertyBool("outds",node,1);
						break;
					case "m_arySections":
						// XmlNodeToTitles gets a table that pairs two ids with the two title
						// section names defined in DefineTitles.
						XmlNodeToTitles(node,new string[,]{{"8003","Table Titles"},{"28020","Footnote"}});
						break;
					case "m_mapTaskVarLabels":
						XmlNodeToTaskVarLabel(node);
						break;
					case "m_mapTaskVarFormats":
						// After the task formats are read, each CLASS variable whose active-data
						// column has a non-empty TaskFormat gets it copied into its HeadingFormat.
						// GARRETRACode later writes these in the FORMAT statement.
						XmlNodeToTaskVarFormat(node);
						
						// need to set the format properties
						Role r					= State.Roles["RoleCLASS"];
						foreach(Variable v in r.Variables)
						{
							string strName		= ((TaskStateObject) v).Name;
                            PropertyGroup   varProps = null;
                            PropertyGroup   classLevelProperties = null;
							PropertyStringStealth psFormat = null;

                            varProps = r.VariableProperties[strName];
							string strFormat	= ActiveData.Columns[strName].TaskFormat;

							if((strFormat != string.Empty) && (varProps.Properties.Contains("ClassLevel")))
							{
								classLevelProperties = varProps.Properties["ClassLevel"] as PropertyGroup;
								if(classLevelProperties.Properties.Contains("HeadingFormat"))
								{
									psFormat			= classLevelProperties.Properties["HeadingFormat"] as PropertyStringStealth;
									psFormat.Value		= strFormat;
								}
							}
						}
						break;
					case "m_mapCodeStatements":
						// Each statement node carries a resource id and an array of code pieces.
						// The id picks a group, and the piece node name picks the custom code
						// piece that receives the text. The text is read from m_lstrCode and
						// applied when m_strLabel is met, so a label met first stores an empty
						// string.
						foreach(XmlNode cs in node.ChildNodes)
						{
							string strStmtRID = string.Empty;
							foreach(XmlNode cp in cs.ChildNodes)
							{
								switch(cp.Name) 
								{
									// If m_aryCodePieces comes before m_lResID, strStmtRID is
									// still empty when a label is reached, and the default case
									// throws.
									case "m_lResID":
										strStmtRID	= cp.Attributes.GetNamedItem("Value").Value;
										break;
									case "m_lID":
									case "m_bEnabled":
										break;
									case "m_aryCodePieces":
										foreach(XmlNode n2 in cp.ChildNodes)
										{
											string s2		= string.Empty;
											foreach(XmlNode n3 in n2.ChildNodes)
											{
												switch(n3.Name)
												{
													case "m_lstrCode":
														s2	= n3.Attributes.GetNamedItem("Value").Value;
														break;
													case "m_strLabel":
														CustomCodePiece ccp	= null;
														switch(strStmtRID)
														{
															case "8006":
																switch(n2.Name)
																{
																	case "m_aryCodePieces_0":
																		ccp	= State.CustomCode["BeforeProcTabulate"];
																		ccp.UserCode	= s2;
																		break;
																	case "m_aryCodePieces_1":
																		ccp		= State.CustomCode["InProcTabulateBeforeSemicolon"];
																		ccp.UserCode		= s2;
																		break;
																	case "m_aryCodePieces_2":
																		ccp		= State.CustomCode["AfterProcTabulate"];
																		ccp.UserCode	= s2;
																		break;						
																}
																break;
															case "8007":
																switch(n2.Name)
																{
																	case "m_aryCodePieces_0":
																		ccp		= State.CustomCode["CC_Role_RoleVAR"];
																		ccp.UserCode	= s2;
																		break;
																}
																break;
															case "8008":
																switch(n2.Name)
																{
																	case "m_aryCodePieces_0":
																		ccp	= State.CustomCode["CC_RoleInOptions_RoleCLASS"];
																		ccp.UserCode	= s2;
																		break;
																}
																break;
															case "8009":
																switch(n2.Name)
																{
																	case "m_aryCodePieces_0":
																		ccp	= State.CustomCode["TabMoCustomCode"];
																		ccp.UserCode	= s2;
																		break;
																}
																break;
															case "28035":
																switch(n2.Name)
																{
																	case "m_aryCodePieces_0":
																		ccp	= State.CustomCode["Framework_BeforeTaskHousekeepingCode"];
																		ccp.UserCode		= s2;
																		break;
																	case "m_aryCodePieces_1":
																		ccp	= State.CustomCode["Framework_AfterTaskCode"];
																		ccp.UserCode		= s2;
																		break;
																}
																break;
															default:
																throw new Exception("Unhandled custom code piece (ResID=" + strStmtRID + ")");
														}
														break;
												}
											}
										}
										break;
								}
							}
						}
						break;
					// These nodes are skipped without being migrated.
					case "m_listByVars":
					case "m_listGARRETRATitles":
					case "m_listRTFTitles":
					case "m_mapOutputDataSets":
					case "m_aryStatementIDs":
					case "m_bTestParameterizedCode":
					case "m_bSaveParameterizedCode":
					case "m_bUseReplaceableValues":
					case "m_lShowLabels":
						break;
					case "m_strTableStatement":
						// AT THIS POINT FORMATS FOR EACH VARIABLE HAVE BEEN SET.
						Role  roleBy									= State.Roles["RolePageBY"];
						PropertyTabMo tabmo								= State.Properties["TabMo"] as PropertyTabMo;

						string strTab									= node.Attributes.GetNamedItem("Value").Value;
						// The whole table text is stored on TabMo verbatim. The page variables are
						// then recovered from the part between the page and row dimension
						// comments.
						tabmo.TableStatement							= strTab;
						int i											= strTab.IndexOf("/* Page Dimension */");
						if(i > -1)
						{
							int j										= strTab.IndexOf("/* Row Dimension */");
							if(j > -1)
							{
								i+=20;
								strTab									= strTab.Substring(i,j-i-3);
								
								// Get the page "header" variables
								string strVar							= UtilityFunctions.GetGARRETRAVariable(ref strTab);
								// GetGARRETRAVariable consumes from strTab through the ref parameter,
								// and an empty string ends the loop, so each page variable is
								// added to the BY role once in the order written.
								while(strVar != "")
								{
									Variable v							= ActiveData.Columns[strVar];
									roleBy.Variables.Add(v);			// thing that actually determines what variables are in the role!
									PropertyGroup pg					= roleBy.VariableProperties[strVar];
									strVar								= UtilityFunctions.GetGARRETRAVariable(ref strTab);
								}
							}
						}
						break;
                    case "m_strTabulateOptions":
						PropertyTabMo prop								= State.Properties["TabMo"] as PropertyTabMo;
						string	optionState								= node.Attributes.GetNamedItem("Value").Value;
						// The option text is stored verbatim on TabMo's OptionStatement.
						prop.OptionStatement							= optionState;
						break;
					case "m_bDSCreateOUT":
						// This flag node maps to the same outds switch as m_fOutputDatasetCreate,
						// so whichever comes later wins.
						XmlNodeValueFromFlagToPropertyBool("outds",node,1);
						break;
                    case "m_strDSNameOUT":
						// Uses the server name found in the first pass.
						XmlNodeValueToOutputDataSetName("out",node,strServerName);
						break;
				}
			}
			// The migrated state is returned as the model's current XmlState.
			XML3															= XmlState;
		}

		// Changes the task state after the user edits the code and returns to the wizard
		#region When user closes pages on the wizard and enters code into the code editor and returns to the wizard, we need to update the task state
		protected void OnTabMoChanged(object sender,StateChangedEventArgs e)
		{
			// Runs whenever TabMo changes, for example after code edits. A Missing value of 2
			// leaves each class variable's MissingValues untouched; 0 sets it false and any other
			// value sets it true. Events on each property are suspended for the assignment and
			// resumed afterwards.
			PropertyTabMo tabmo													= State.Properties["TabMo"] as PropertyTabMo;

			// Only the missing option and the PRINTMISS setting are synchronized here.
			Role r																= State.Roles["RoleCLASS"];
			foreach(Variable v in r.Variables)
			{
				PropertyGroup pg												= r.VariableProperties[((TaskStateObject) v).Name];
				if(pg != null)
				{
					PropertyGroup pgClassLevel									= pg.GetPropertyGroup("ClassLevel");
					PropertyBool pbClassPrintMiss								= pgClassLevel.GetPropertyBool("MissingValues");
					pbClassPrintMiss.AllowedEvents.SuspendAll();
					if(tabmo.Missing != 2) pbClassPrintMiss.Value				= (tabmo.Missing==0) ? false : true;
					pbClassPrintMiss.AllowedEvents.ResumeAll(false);
				}
			}
			
			// sync the check box
			{
				PropertyBool pb											= State.Properties["PRINTMISSEnabled"] as PropertyBool;
				// PRINTMISSEnabled is assigned only when it differs from TabMo.PrintMiss.
				if(pb != null) if(tabmo.PrintMiss != pb.Value) pb.Value	= tabmo.PrintMiss;
			}
		}
		#endregion

		
		#region When user switches back to wizard interface, we need to update the task state based on the code
		protected override void OnXmlStateChanged(System.EventArgs e)
		{
			// The base class handles the new XML state first; this method then rederives
			// wizard-side settings from it.
			base.OnXmlStateChanged(e);

			// Figure out 'MISSING' on Options Page:
			bool bAllCharOrAllNum											= true;
			bool bNum														= true;

			Role r															= State.Roles["RoleCLASS"];
			foreach(Variable v in r.Variables)
			{
				PropertyGroup pg											= r.VariableProperties[((TaskStateObject) v).Name];
				if(pg != null)
				{
					PropertyGroup pgClassLevel								= pg.GetPropertyGroup("ClassLevel");
					PropertyBool pbClassPrintMiss							= pgClassLevel.GetPropertyBool("MissingValues");
					if(pbClassPrintMiss.Value)	bNum				= false;
					else						bAllCharOrAllNum	= false;
				}
			}
			
			PropertyTabMo tabmo =  (PropertyTabMo) State.Properties["TabMo"];
			// TabMo's events are suspended while Missing is assigned and resumed with
			// ResumeAll(false) right after.
			tabmo.AllowedEvents.SuspendAll();
			if(bAllCharOrAllNum == true) // all classification variables include missing values
			{
				tabmo.Missing			= 1;
			}
			else if(bNum == true)		// no classification variable includes missing values
			{
				tabmo.Missing			= 0;
			}
			else						// mixed settings
			{
				tabmo.Missing				=2;
			}
			tabmo.AllowedEvents.ResumeAll(false);
			// END -- Figure out 'MISSING' on Options Page

			// for when code replacement is used instead of the task view, so the Analysis
			// and Statistic property panels do reflect an updated view of what variables are assigned to
			// each dimension
			RemoveStaleVarsFromOrderGroup();

            // add PropertyChanged handler to all variable properties PropertyOptionLists
			
			Role rvar		= State.Roles["RoleVAR"];
			// Each VAR variable's property group and its option lists are hooked again to the
			// change handlers, as OnRoleStateChanged does on insert, so the reloaded groups
			// trigger rebuilds.
			foreach(Variable v in rvar.Variables)
			{
                PropertyGroup pg	= rvar.VariableProperties[((TaskStateObject) v).Name];
				if(pg != null)
				{
					((TaskStateObject) pg.Properties).StateChanged	   += this.VarProp_StateChanged;
					((TaskStateObject) pg.Properties).StateChanged		+= this.WizardProp_StateChanged;
                    // Make sure that all option lists are hooked up for changes
				    foreach(Property p in (TaskStateObjectCollection) pg.Properties)
					{
						PropertyOptionList pol	= p as PropertyOptionList;
						if(pol != null)
						{
							((TaskStateObject) pol).StateChanged		+= this.WizardProp_StateChanged;
						}
					}
				}
			}

            // The table text is rebuilt from the roles only when the wizard is the active view.
            if (base.Views.ActiveView != null && base.Views.ActiveView == base.Views.WizardView)
            {
                BuildNewTableStatement();
            }

			// validate that at least one numeric variables are in the data for the
			// "more dimensions" warning property
			CheckActiveDataForNumericVars();
		}
		#endregion

		/// <summary>
		/// Fills _LocationImages with ten 16x16 icons at 32-bit depth. Their positions are what the
		/// ICON_NAMES values index, so the Add order and the enum order must stay aligned. Any
		/// exception is shown in a message box and not rethrown.
		/// </summary>
		private void LoadIcons()
		{
			try
			{
				_LocationImages = new ImageList();
				_LocationImages.ColorDepth = ColorDepth.Depth32Bit;
				_LocationImages.ImageSize = new Size(16, 16);

                _LocationImages.Images.Add(Images.GetIcon(Images.IMAGEID.TABULATE_COLUMN_MBR_2_B, 16, 16));
                _LocationImages.Images.Add(Images.GetIcon(Images.IMAGEID.TABULATE_COLUMN_MBR_1, 16, 16));
                _LocationImages.Images.Add(Images.GetIcon(Images.IMAGEID.TABULATE_ROW_MBR_2_B, 16, 16));
                _LocationImages.Images.Add(Images.GetIcon(Images.IMAGEID.TABULATE_ROW_MBR_1, 16, 16));
                _LocationImages.Images.Add(Images.GetIcon(Images.IMAGEID.TABULATE_PAGE_MBR_2_B, 16, 16));
                _LocationImages.Images.Add(Images.GetIcon(Images.IMAGEID.TABULATE_PAGE_MBR_1, 16, 16));
                _LocationImages.Images.Add(Images.GetIcon(Images.IMAGEID.TABULATE_CELLS_2_B, 16, 16));
                _LocationImages.Images.Add(Images.GetIcon(Images.IMAGEID.TABULATE_COLUMN_1, 16, 16));
                _LocationImages.Images.Add(Images.GetIcon(Images.IMAGEID.TABULATE_INFO, 16, 16));
                _LocationImages.Images.Add(Images.GetIcon(Images.IMAGEID.TABULATE_ROW_1, 16, 16));
			}
			catch(Exception e)
			{
                EGMessageBox.Show(e.ToString());
            }
		}

		 //Handles property state changed events in view open and close mode
		internal void WizardProp_StateChanged(object sender,StateChangedEventArgs e)
		{
			// Rebuild the 'TableStatement' upon any state change event in the wizard,
			// even if the wizard is only partially filled in
			if(base.Views.ActiveView != null && base.Views.ActiveView == base.Views.WizardView)
			{
				// BuildNewTableStatement writes the new text into TabMo before it is read back for
				// the preview just below.
				this.BuildNewTableStatement();

				PropertyTabMo tabmo		= (PropertyTabMo) State.Properties["TabMo"];
				// Update the preview panel if there is one
				if(_TabulatePreview != null) 
				{
					// The preview gets the new table text, and PreviewEvent then carries its
					// bitmap to subscribers. Nothing is raised when no preview exists.
					_TabulatePreview.SetTableStatement(tabmo.TableStatement);
					PreviewChangedEventArgs pv	= new PreviewChangedEventArgs(_TabulatePreview.PreviewBitmap);
					if(PreviewEvent != null) PreviewEvent(this,pv);
				}
			}
		}

		//Hooks up option lists when the allowed values of a variable's properties change
		private void VarProp_StateChanged(object sender,StateChangedEventArgs e)
		{
			// Acts only on AllowedPropertyValuesChanged in the wizard. Each option list in the
			// collection that raised it is hooked to WizardProp_StateChanged.
			if(
				base.Views.ActiveView != null &&
				base.Views.ActiveView == base.Views.WizardView && 
				e.EventType == EventTypes.AllowedPropertyValuesChanged)
			{
                PropertyCollection  pc = sender as PropertyCollection;

				if(pc != null)
				{
					foreach(Property p in (TaskStateObjectCollection)pc)
					{
						PropertyOptionList	pol		= p as PropertyOptionList;
						if(pol != null)
						{
							((TaskStateObject) pol).StateChanged += this.WizardProp_StateChanged;
						}
					}   
				}
			}
		}

		//Sets up the new TAB code for the preview and for the property collection
		private void BuildNewTableStatement()
		{
			// Builds the page, row and column parts and joins them into TabMo's TableStatement.
			// Each non-empty part already begins with its dimension comment from
			// BuildTableDimensionOCX.
			PropertyTabMo tabmo			= State.Properties["TabMo"] as PropertyTabMo;

			string strPgByDim			= String.Empty;
			string strBy				= String.Empty;
			string strClass				= String.Empty;

			strPgByDim					= BuildTableDimensionOCX("PAGE");	// the 'Page By' variables
			strBy						= BuildTableDimensionOCX("ROW");		// the 'Row Dimension'
			strClass					= BuildTableDimensionOCX("COLUMN");	// the 'Column Dimension'

			System.Text.StringBuilder sbTable	= new System.Text.StringBuilder();
			if(strPgByDim.Length != 0) sbTable.Append(strPgByDim);
			if(strBy.Length != 0)
			{
				if(strPgByDim.Length != 0) sbTable.Append(",");
				sbTable.Append(strBy);
			}
			if(strClass.Length != 0)
			{
				if(strBy.Length != 0) sbTable.Append(",");
				if(strBy.Length == 0 && strPgByDim.Length != 0) sbTable.Append(",\r\n\t\t/* ROW statement */\r\n\t\tALL=' ',");
				sbTable.Append(strClass);
			}
			else if (strBy.Length != 0)
				sbTable.Append(",\r\n\t\t/* COLUMN statement */\r\n\t\tALL=' '");
			
			// All three parts empty leave an empty table text, which GARRETRACodeValidity rejects.
			tabmo.TableStatement		= sbTable.ToString();
		}

		//Build Variable Label String
		private string GetAnalysisVarStringOCX()
		{
			// Returns the analysis part in parentheses, with one item per OrderGroup pair: the
			// analysis name as a valid literal, then "* statistic" only when both label lists
			// share a dimension or either is HIDDEN. If x and y pass the literal step unchanged,
			// pairs (x, MEAN) and (y, SUM) with both lists on COLUMN give "(x * MEAN y * SUM )".
			PropertyOptionList poStatisticVarLbls	= State.Properties.GetPropertyOptionList("PropStatisticVarLabels");
			PropertyOptionList poAnalysisVarLbls	= State.Properties.GetPropertyOptionList("PropAnalysisVarLabels");
			Role roleVar							= State.Roles["RoleVAR"];

			System.Text.StringBuilder sbStat		= new System.Text.StringBuilder();
            int iVarCount = roleVar.Variables.Count;
            if (iVarCount > 0)
            {
                sbStat.Append("(");
                PropertyGroup pgVarProp = roleVar.VariableProperties[0];

				OrderGroup VarStatOrder	= State.Properties["PropVarStatOrder"] as OrderGroup;
				// 'OrderGroup' control allows to modify prefs
				string strAn, strSta;
                for (int i = 0; i < VarStatOrder.VarStatCount; i++)
				{
					VarStatOrder.GetVarStatAt(i,out strAn,out strSta);
					sbStat.Append(UtilityFunctions.GARRETRAValidLiteral(strAn));
                    if (poAnalysisVarLbls.Value == poAnalysisVarLbls.Options["HIDDEN"])
                    {
                        // HIDDEN analysis labels get =' ' so that their heading is blank.
                        sbStat.Append("=' '");
                    }
					sbStat.Append(" ");

					if (poAnalysisVarLbls.SelectedIndex == poStatisticVarLbls.SelectedIndex || poAnalysisVarLbls.Value == poAnalysisVarLbls.Options["HIDDEN"] || poStatisticVarLbls.Value == poStatisticVarLbls.Options["HIDDEN"])
                    {
						sbStat.Append("* ");
						sbStat.Append(strSta);
						if (poStatisticVarLbls.Value == poStatisticVarLbls.Options["HIDDEN"])
						{
							sbStat.Append("=' '");
						}
					}
					sbStat.Append(" ");
				}
				sbStat.Append(")");
			}
			//If no analysis variable is declared display N
            else if (base.State.Roles["RoleCLASS"].Variables.Count > 0)
            {
                // With no analysis variables but some CLASS variables, N stands in, under the same
                // shared-dimension or HIDDEN test. With neither, the result is empty.
                if (poAnalysisVarLbls.SelectedIndex == poStatisticVarLbls.SelectedIndex || poAnalysisVarLbls.Value == poAnalysisVarLbls.Options["HIDDEN"] || poStatisticVarLbls.Value == poStatisticVarLbls.Options["HIDDEN"])
                {
                    sbStat.Append(" N ");
                }
            }

			return sbStat.ToString();
		}

		//Build Statistic String
		private string GetStatStringOCX()
		{
			// Returns each distinct statistic once, in first-seen order from the OrderGroup pairs,
			// inside "( " and ") ". HIDDEN adds =' '. For example, pairs (x, MEAN), (y, MEAN) and
			// (y, SUM) give "(  MEAN  SUM )  ".
			PropertyOptionList poStatisticVarLbls	= State.Properties.GetPropertyOptionList("PropStatisticVarLabels");
			PropertyOptionList poAnalysisVarLbls	= State.Properties.GetPropertyOptionList("PropAnalysisVarLabels");
			ArrayList stats							= new ArrayList();	// dup
			Role roleVar							= State.Roles["RoleVAR"];

			System.Text.StringBuilder sbStats		= new System.Text.StringBuilder();
			
			if(roleVar.Variables.Count > 0)
			{
				PropertyGroup pgVarProp		= roleVar.VariableProperties[0];
				sbStats.Append("( ");

				// 'OrderGroup' control allows to modify prefs
				OrderGroup VarStatOrder				= State.Properties["PropVarStatOrder"] as OrderGroup;
				for (int i = 0; i < VarStatOrder.VarStatCount; i++)
				{
					string strAnalysis				= " ";
					string strStat;

					VarStatOrder.GetVarStatAt(i,out strAnalysis,out strStat);
					
					// The list of statistics already written is what drops repeats of the same
					// statistic across different analysis variables.
					if(stats.Count == 0 || !stats.Contains(strStat))
					{
						sbStats.Append(" ");
						sbStats.Append(strStat);
						stats.Add(strStat);
						if(poStatisticVarLbls.Value == poStatisticVarLbls.Options["HIDDEN"])
						{
							sbStats.Append("=' '");
						}
						sbStats.Append(" ");
					}
				}
				sbStats.Append(") ");
			}
			//If no analysis variable is declared display N
			else if(State.Roles["RoleCLASS"].Variables.Count > 0)
			{
				// With no VAR but some CLASS variables, N is written. A trailing space is always
				// added, so with both roles empty the result is a single space.
				sbStats.Append(" N ");
			}

			sbStats.Append(" ");
			return sbStats.ToString();
		}

		//Build Table Dimensions
		private string BuildTableDimensionOCX(string dim)
		{
			// Builds one dimension's part of the table text from the matching role, hide-headers
			// flag, arrangement and totals, plus the shared label settings. Any dim other than
			// "ROW" or "COLUMN" is treated as the page dimension.
			System.Text.StringBuilder sbRet		= new System.Text.StringBuilder();
			string ret							= string.Empty;
			Role r								= null;
			PropertyBool pBool					= null;
			PropertyOptionList poArrangement	= null;
			PropertyOptionList poTotals			= null;
			PropertyOptionList poAnalysisVarLbls	= State.Properties.GetPropertyOptionList("PropAnalysisVarLabels");
			PropertyOptionList poStatisticVarLbls	= State.Properties.GetPropertyOptionList("PropStatisticVarLabels");
			PropertyOptionList poLabelPlacement		= State.Properties.GetPropertyOptionList("PropLabelPlacement");
			PropertyString strTotalLabel		= State.Properties.GetPropertyString("PropTotalLabels");
			
			if(dim == "ROW")
			{
				r								= State.Roles["RoleRow"];
				pBool							= State.Properties.GetPropertyBool("PropHideRowHeaders");
				poArrangement					= State.Properties.GetPropertyOptionList("PropRowArrangement");
				poTotals						= State.Properties.GetPropertyOptionList("PropRowTotals");
			}
			else if(dim == "COLUMN")
			{
				r								= State.Roles["RoleColumn"];
				pBool							= State.Properties.GetPropertyBool("PropHideColumnHeaders");
				poArrangement					= State.Properties.GetPropertyOptionList("PropColumnArrangement");
				poTotals						= State.Properties.GetPropertyOptionList("PropColumnsTotals");
			}
			else
			{
				r								= State.Roles["RolePageBY"];
				pBool							= State.Properties.GetPropertyBool("PropHidePageHeaders");
				poArrangement					= State.Properties.GetPropertyOptionList("PropPageArrangement");
				poTotals						= State.Properties.GetPropertyOptionList("PropPageTotals");
			}

			// Every branch below depends on this count; zero leaves only the empty-dimension
			// handling further down.
			int iRoleCount						= r.Variables.Count;
			
			//If Nested Selected Build This
			if(poArrangement.Value == poArrangement.Options["NEST"])
			{
				if(iRoleCount > 0)
				{  
					// With FIRST placement, the page total comes first. The item ends with a
					// newline and tabs so that the variables follow on the next line.
					if(poTotals.Value == poTotals.Options["GRAND_TOTAL"] && dim == "PAGE" && poLabelPlacement.Value == poLabelPlacement.Options["FIRST"])
					{
						ret							= String.Format("all = '{0}'\r\n\t\t",strTotalLabel.Value.ToString());
						sbRet.Append(ret);
					}
					
					// Writes the variables joined by '*'. EACH_LEVEL opens one '(' per variable,
					// indented by its position, and the per-level total lines below close them.
					// ALL_COMBOS writes nothing here because its text is built separately.
					for(int i=0;i<iRoleCount;i++)
					{
						if(poTotals.Value == poTotals.Options["EACH_LEVEL"])
						{
							if(i != 0) sbRet.Append("\r\n\t\t");	
							for(int j=0;j<i;j++)	sbRet.Append("\t");
							sbRet.Append("(");
						}
						if(poTotals.Value != poTotals.Options["ALL_COMBOS"])
						{					
							sbRet.Append(r.Variables[i].CodeStringForStatement);
							if(pBool.Value)	sbRet.Append("=' ' ");
							else				sbRet.Append(" ");
							if(i<(iRoleCount-1)) sbRet.Append("*");
						}
					}

					//If GRAND_TOTAL
					if(poTotals.Value == poTotals.Options["GRAND_TOTAL"])
					{
						//added a case where hidden and stats are on the same dimension
						if( (poAnalysisVarLbls.Value == poAnalysisVarLbls.Options[dim] && base.State.Roles["RoleVAR"].Variables.Count > 0) ||
							(poStatisticVarLbls.Value == poStatisticVarLbls.Options[dim] && poAnalysisVarLbls.Value == poAnalysisVarLbls.Options["HIDDEN"])|| 
							(poStatisticVarLbls.Value == poStatisticVarLbls.Options["HIDDEN"]&& poAnalysisVarLbls.Value == poAnalysisVarLbls.Options["HIDDEN"] && dim == "COLUMN"))
						{
							// This three-part test recurs throughout. The analysis part is
							// attached when the analysis labels are here and VAR has variables,
							// when the statistic labels are here with analysis labels HIDDEN, or
							// when both are HIDDEN in the column dimension. Otherwise the
							// statistics part is attached only if the statistic labels are here.
							sbRet.Append("*");
							sbRet.Append(GetAnalysisVarStringOCX());
						}
						else if(poStatisticVarLbls.Value == poStatisticVarLbls.Options[dim])
						{
							sbRet.Append("*");
							sbRet.Append(GetStatStringOCX());
						}

						// The grand total item follows the variables, except in the page dimension
						// with FIRST placement, where it was already written ahead.
						if((dim != "PAGE") || (dim == "PAGE" && poLabelPlacement.Value == poLabelPlacement.Options["LAST"]))
						{
							ret	= String.Format("\r\n\t\tall = '{0}' ",strTotalLabel.Value.ToString());
							sbRet.Append(ret);
						}
					}
					else if(poTotals.Value == poTotals.Options["EACH_LEVEL"])
					{
						// The suffix is built once and used twice: after the innermost variable
						// and inside each total line. Ignoring whitespace, variables a and b with
						// label TOTAL and no suffix give "(a *(b all = 'TOTAL' ) all = 'TOTAL' )".
						// The innermost level comes first, indented with k-1 tabs.
						System.Text.StringBuilder sb=new System.Text.StringBuilder();
						//added a case where hidden and stats are on the same dimension
						if( (poAnalysisVarLbls.Value == poAnalysisVarLbls.Options[dim] && base.State.Roles["RoleVAR"].Variables.Count > 0) ||
							(poStatisticVarLbls.Value == poStatisticVarLbls.Options[dim] && poAnalysisVarLbls.Value == poAnalysisVarLbls.Options["HIDDEN"])|| 
							(poStatisticVarLbls.Value == poStatisticVarLbls.Options["HIDDEN"]&& poAnalysisVarLbls.Value == poAnalysisVarLbls.Options["HIDDEN"] && dim == "COLUMN"))
						{
							sb.Append("*");
							sb.Append(GetAnalysisVarStringOCX());
						}
						else if(poStatisticVarLbls.Value == poStatisticVarLbls.Options[dim])
						{
							sb.Append("*");
							sb.Append(GetStatStringOCX());
						}

						sbRet.Append(sb.ToString()); 
						ret	= string.Format("\t\tall = '{0}' ",strTotalLabel.Value.ToString()) + sb.ToString() + ") ";
						for(int k=iRoleCount-1;k>=0;k--)
						{
							sbRet.Append("\r\n");
							for(int j=k-1;j>=0;j--)	sbRet.Append("\t");
							sbRet.Append(ret);
						}
					}
					else if(((poTotals.Value == poTotals.Options["ALL_COMBOS"]) && (iRoleCount >1))) // "ALL_COMBOS" is a calculated column
					{
						// loop multiple variables in role
						string	strAnalysis		= string.Empty;
						// For the last two variables, r1 crosses each with the total item at both
						// levels, and r2 is that total item.
						string	r1		= string.Empty;
						if( (poAnalysisVarLbls.Value==poAnalysisVarLbls.Options[dim] && base.State.Roles["RoleVAR"].Variables.Count > 0) ||
							(poStatisticVarLbls.Value == poStatisticVarLbls.Options[dim] && poAnalysisVarLbls.Value == poAnalysisVarLbls.Options["HIDDEN"])|| 
							(poStatisticVarLbls.Value == poStatisticVarLbls.Options["HIDDEN"]&& poAnalysisVarLbls.Value == poAnalysisVarLbls.Options["HIDDEN"] && dim == "COLUMN"))
						{
							strAnalysis		= GetAnalysisVarStringOCX();
						}
						else if(poStatisticVarLbls.Value == poStatisticVarLbls.Options[dim])
						{
							strAnalysis		= GetStatStringOCX();
						}
						string r2			= String.Format("all = '{0}' ",strTotalLabel.Value.ToString());
						// When neither label list selects this dimension, the suffix is joined
						// with spaces; otherwise it is attached with '*'. For example, a and b
						// with TOTAL and an empty suffix give "a*(b  all = 'TOTAL'  ) all =
						// 'TOTAL' *(b  all = 'TOTAL'  )".
						if((poAnalysisVarLbls.Value != poAnalysisVarLbls.Options[dim]) && poStatisticVarLbls.Value != poStatisticVarLbls.Options[dim])
						{
							r1 = String.Format("{0}*({1} {2} {3} {2}) {3}*({1} {2} {3} {2})",
								r.Variables[iRoleCount-2].CodeStringForStatement,
								r.Variables[iRoleCount-1].CodeStringForStatement,
								strAnalysis,
								r2);
						}
						else
						{
							r1 = String.Format("{0}*({1}*{2} {3}*{2}) {3}*({1}*{2} {3}*{2})",
								r.Variables[iRoleCount-2].CodeStringForStatement,
								r.Variables[iRoleCount-1].CodeStringForStatement,
								strAnalysis,
								r2);
						}

						string r3			= string.Empty;
						string r4			= string.Empty;
						// With more than two variables, each earlier one wraps r1 as var*(r1), and
						// a "total * (previous r1)" line is collected for it. Ignoring suffix and
						// spacing, a, b and c give a*(b*(c T) T*(c T)) followed by T * (b*(c T)
						// T*(c T)).
						if(iRoleCount > 2)
						{
							for(int i=iRoleCount-3;i>=0;i--)
							{
								r4			= String.Format("{1} * ({0})",r1,r2);
								r1			= String.Format("{0}*({1})",r.Variables[i].CodeStringForStatement,r1);
								r3			= r4 + "\r\n\t\t" + r3;
							}
							r3				= r1 + "\r\n\t\t" + r3;
						}
						else
						{	
							// With exactly two variables, the text is r1 alone.
							r3				= r1;
						}
						sbRet.Append(r3);
					}

					// statistic VARS
					sbRet.Append(" ");
					
					
					// 'EACH_LEVEL' AND 'ALL_COMBOS' HAVE ALREADY ADDED THE STATISTICS/ANALYSIS
					if(poTotals.Value != poTotals.Options["EACH_LEVEL"] && poTotals.Value != poTotals.Options["ALL_COMBOS"])
					{
						//added a case where hidden and stats are on the same dimension
						if( (poAnalysisVarLbls.Value == poAnalysisVarLbls.Options[dim] && base.State.Roles["RoleVAR"].Variables.Count > 0) ||
							(poStatisticVarLbls.Value == poStatisticVarLbls.Options[dim] && poAnalysisVarLbls.Value == poAnalysisVarLbls.Options["HIDDEN"])|| 
							(poStatisticVarLbls.Value == poStatisticVarLbls.Options["HIDDEN"]&& poAnalysisVarLbls.Value == poAnalysisVarLbls.Options["HIDDEN"] && dim == "COLUMN"))
						{
							// For NONE this is the only suffix. For GRAND_TOTAL it follows the
							// "all" item, so the total also carries the suffix.
							sbRet.Append("*");
							sbRet.Append(GetAnalysisVarStringOCX());
						}
						// so that the 'N' statistic appears with character variables
						else if(poStatisticVarLbls.Value == poStatisticVarLbls.Options[dim])
						{
							sbRet.Append("*");
							sbRet.Append(GetStatStringOCX());
						}
					}
				}
			}
			//If NOT Nested Build This
			else
			{
				// In the non-nested branch, the page total also comes first under FIRST placement.
				if((poTotals.Value == poTotals.Options["GRAND_TOTAL"] && dim == "PAGE" && poLabelPlacement.Value == poLabelPlacement.Options["FIRST"]))
				{
					ret							= String.Format("all = '{0}'\r\n\t\t",strTotalLabel.Value.ToString());
					sbRet.Append(ret);
				}

				// Each variable gets its own copy of the suffix, so variables a and b with the
				// statistics here give "a *stats b *stats" when the statistics part is written as
				// stats.
				for(int i=0;i<iRoleCount;i++)
				{
					sbRet.Append(r.Variables[i].CodeStringForStatement);
					if(pBool.Value)					sbRet.Append("=' ' ");
					else											sbRet.Append(" ");
					
					if((poAnalysisVarLbls.Value == poAnalysisVarLbls.Options[dim] & base.State.Roles["RoleVAR"].Variables.Count > 0) ||
						(poStatisticVarLbls.Value == poStatisticVarLbls.Options[dim] && poAnalysisVarLbls.Value == poAnalysisVarLbls.Options["HIDDEN"])|| 
						(poStatisticVarLbls.Value == poStatisticVarLbls.Options["HIDDEN"]&& poAnalysisVarLbls.Value == poAnalysisVarLbls.Options["HIDDEN"] && dim == "COLUMN"))
					{
						sbRet.Append("*");
                        sbRet.Append(GetAnalysisVarStringOCX());
					}
					else if (poStatisticVarLbls.Value == poStatisticVarLbls.Options[dim])
					{
						sbRet.Append("*");
						sbRet.Append(GetStatStringOCX());
					}
				}
				// Grand total labels for this dimension
				if((poTotals.Value == poTotals.Options["GRAND_TOTAL"])) 
				{
					// The grand total follows the variables, unless the page dimension uses FIRST,
					// and the total always gets the suffix.
					if(dim != "PAGE" || dim == "PAGE" && poLabelPlacement.Value == poLabelPlacement.Options["LAST"])
					{
						ret				= String.Format("\r\n\t\tall = '{0}' ",strTotalLabel.Value.ToString());
						sbRet.Append(ret);
					}
				
					//added a case where hidden and stats are on the same dimension
					if((poAnalysisVarLbls.Value == poAnalysisVarLbls.Options[dim] && base.State.Roles["RoleVAR"].Variables.Count > 0) ||
						(poStatisticVarLbls.Value == poStatisticVarLbls.Options[dim] && poAnalysisVarLbls.Value == poAnalysisVarLbls.Options["HIDDEN"])|| 
						(poStatisticVarLbls.Value == poStatisticVarLbls.Options["HIDDEN"]&& poAnalysisVarLbls.Value == poAnalysisVarLbls.Options["HIDDEN"] && dim == "COLUMN"))
					{
						sbRet.Append("*");
						sbRet.Append(GetAnalysisVarStringOCX());
                    }
                    else if (poStatisticVarLbls.Value == poStatisticVarLbls.Options[dim])
                    {
                        sbRet.Append("*");
                        sbRet.Append(GetStatStringOCX());
                    }
				} 
			} 
			// An empty dimension still gets the suffix, with no '*', so that headings such as N
			// remain. Here the analysis part is chosen whenever the analysis labels sit in this
			// dimension; if VAR is empty, GetAnalysisVarStringOCX then gives " N " or an empty
			// string.
			if (iRoleCount==0) 
                    if (poAnalysisVarLbls.Value == poAnalysisVarLbls.Options[dim] || (poStatisticVarLbls.Value == poStatisticVarLbls.Options[dim] && poAnalysisVarLbls.Value == poAnalysisVarLbls.Options["HIDDEN"])|| 
						(poStatisticVarLbls.Value == poStatisticVarLbls.Options["HIDDEN"]&& poAnalysisVarLbls.Value == poAnalysisVarLbls.Options["HIDDEN"] && dim == "COLUMN"))
                        { sbRet.Append (GetAnalysisVarStringOCX()); }       // if there are no items in a dimension, still have a 'N', etc. in the headers
                    else if (poStatisticVarLbls.Value == poStatisticVarLbls.Options[dim])
                        { sbRet.Append (GetStatStringOCX()); }              // if there are no items in a dimension, still have a 'N', etc. in the headers

            if (sbRet.Length > 0)
            {
				// this logic adds in the 'comment' to indicate a new dimension
				int iInx						= 0;
				if(sbRet[0] == ',') iInx		= 1;
				sbRet.Insert(iInx,"\r\n\t\t/* " + dim + " Statement */\r\n\t\t");
            }

			return sbRet.ToString();
		}

		public override void OnViewOpening(CancelEventArgs e)
		{
			// Fetched first because both branches need TabMo: the wizard branch reads its table
			// text and the other branch may clear it.
			PropertyTabMo tabmo												= State.Properties["TabMo"] as PropertyTabMo;
			// In the wizard view, the preview is created once and reloaded from CLASS and VAR. The
			// row and column roles get a true condition, and the table text is rebuilt and pushed
			// to the preview and PreviewEvent.
			if(base.Views.ActiveView != null && base.Views.ActiveView == base.Views.WizardView)
			{
				// create the preview only once
				if(_TabulatePreview == null)
				{
					_TabulatePreview											= new TabulatePreview();
					_TabulatePreview.ShowNumbersInBody							= true;
					_TabulatePreview.ShowVariableLabels							= true;
				}
				// The preview is parented to the analysis variables page whenever that page
				// exists.
				if(_AVP != null) _TabulatePreview.ParentControl					= _AVP;

				Role r															= State.Roles["RoleCLASS"];
				Role rv															= State.Roles["RoleVAR"];
				// All preview variables are removed first so that the preview matches the roles
				// exactly even if it survived an earlier opening.
				_TabulatePreview.RemoveAllVariables();
				if(r.Variables.Count > 0)
				{
					foreach(Variable v in r.Variables)
					{
						if(_TabulatePreview != null) _TabulatePreview.AddVariable(v.VariableName,VARTYPE.CHARACTER,TMVARTYPE.Classification,v.Label,"");
					}
				}
				if(rv.Variables.Count > 0)
				{
					foreach(Variable v in rv.Variables)
					{
						if(_TabulatePreview != null) _TabulatePreview.AddVariable(v.VariableName,VARTYPE.NUMERIC,TMVARTYPE.Independent,v.Label,"");
					}
				}
				Role rRow											= State.Roles["RoleRow"];
				Role rCol											= State.Roles["RoleColumn"];
				// Turns on the row and column roles that DefineRoles started with a false
				// condition.
				rRow.Condition.SetExpression("true", this);
				rCol.Condition.SetExpression("true", this);
				BuildNewTableStatement();
				
				// Update the preview panel
				if(_TabulatePreview != null) _TabulatePreview.SetTableStatement(tabmo.TableStatement);
				// The preview exists at this point because it was created above whenever it was
				// null.
				PreviewChangedEventArgs pv								= new PreviewChangedEventArgs(_TabulatePreview.PreviewBitmap);
				if(PreviewEvent != null) PreviewEvent(this,pv);
			}
			else
			{
				// Dispose of the TabulatePreview window as we no longer need it.
				_TabulatePreview											= null;

				// In other views, the row and column roles get a false condition while their
				// events are suspended, and the events are resumed afterwards.
				Role rRow													= State.Roles["RoleRow"];
				Role rCol													= State.Roles["RoleColumn"];
				rRow.AllowedEvents.SuspendAll();
				rCol.AllowedEvents.SuspendAll();
				rRow.Condition.SetExpression("false", this);
				rCol.Condition.SetExpression("false", this);
				rRow.AllowedEvents.ResumeAll(false);
				rCol.AllowedEvents.ResumeAll(false);

				// Clear the table statement if invalid variables were deserialized
				RoleCollection roles											= State.Roles;

				Role roleVAR													= roles["RoleVAR"];
				Role roleCLASS													= roles["RoleCLASS"];
				// If VAR or CLASS reported invalid variables when the state was loaded, the table
				// text is cleared.
				if((roleVAR.Variables.InvalidVariablesDeserialized || roleCLASS.Variables.InvalidVariablesDeserialized))
				{
					tabmo.TableStatement										= string.Empty;
				}
			}
			// The base class runs last, after the preview and the role conditions are in place.
			base.OnViewOpening(e);
		}
	
	
		/// <summary>
		/// Sets PropNumericVarsInActiveData to whether any active-data column is numeric, stopping
		/// at the first one found. Without active data, or before the property exists, nothing
		/// changes.
		/// </summary>
		private void CheckActiveDataForNumericVars()
		{
			if(ActiveData.Exists)
			{				
                if (base.State.Properties.Contains("PropNumericVarsInActiveData"))
                {
                    bool flag = false;

                    foreach (Variable v in ActiveData.Columns)
                    {
                        if (v.IsNumeric)
                        {
                            flag = true;
                            break;
                        }
                    }
                    {
                        PropertyBool pb = base.State.Properties["PropNumericVarsInActiveData"] as PropertyBool;
                        pb.Value = flag;
                    }
                }
            }
		}

		/// <summary>
		/// Returns false when a VAR variable uses ROWPCTSUM, ROWPCTN, COLPCTSUM or COLPCTN and the
		/// two label lists share one non-HIDDEN dimension with no other dimension holding
		/// variables. For example, both labels on COLUMN, statistic COLPCTN and one column variable
		/// with no row or page variable give false. The inverse is always stored in
		/// PropMoreDimensions.
		/// </summary>
		private bool CheckStatDimensions()
		{
            bool valid = true;
			PropertyBool pBool										= State.Properties["PropMoreDimensions"] as PropertyBool;
            PropertyOptionList poAnalysisVarLbls										= State.Properties.GetPropertyOptionList("PropAnalysisVarLabels");
			PropertyOptionList poStatisticVarLbls										= State.Properties.GetPropertyOptionList("PropStatisticVarLabels");

			// Percentage statistics need a denominator in another dimension than the
			// one holding both the analysis variables and the statistics
			Role roleVar															= State.Roles["RoleVAR"];
			for(int i=0;i<roleVar.Variables.Count;i++)
			{
                // Stops at once when VAR has no property groups.
                if (roleVar.VariableProperties.Count == 0)
                    break;
                PropertyGroup pg = roleVar.VariableProperties[i];
                for (int j = 0; j < pg.Properties.Count; j++)
                {
					PropertyOptionList ppol										= pg.Properties[j] as PropertyOptionList;
					if(ppol.ValueAsString.ToUpper() == "ROWPCTSUM"||ppol.ValueAsString.ToUpper() == "ROWPCTN"||ppol.ValueAsString.ToUpper()=="COLPCTSUM"||ppol.ValueAsString.ToUpper()=="COLPCTN")
                    {
						
                        if (poAnalysisVarLbls.SelectedIndex == poStatisticVarLbls.SelectedIndex && poStatisticVarLbls.Value != poStatisticVarLbls.Options["HIDDEN"] && State.Roles["RoleCLASS"].Variables.Count==0)
                        {
                            valid = false;
                            // The break leaves only the inner loop, but valid stays false for the
                            // rest of the method.
                            break;
                        }
                        else if (poAnalysisVarLbls.SelectedIndex == poStatisticVarLbls.SelectedIndex && poStatisticVarLbls.Value != poStatisticVarLbls.Options["HIDDEN"] && State.Roles["RoleCLASS"].Variables.Count > 0)
                        {
                            if (poAnalysisVarLbls.Value == poAnalysisVarLbls.Options["ROW"] && State.Roles["RoleRow"].Variables.Count > 0 && State.Roles["RoleColumn"].Variables.Count == 0 && State.Roles["RolePageBY"].Variables.Count == 0 ||
                                poAnalysisVarLbls.Value == poAnalysisVarLbls.Options["COLUMN"] && State.Roles["RoleRow"].Variables.Count == 0 && State.Roles["RoleColumn"].Variables.Count > 0 && State.Roles["RolePageBY"].Variables.Count == 0 ||
                                poAnalysisVarLbls.Value == poAnalysisVarLbls.Options["PAGE"] && State.Roles["RoleRow"].Variables.Count == 0 && State.Roles["RoleColumn"].Variables.Count == 0 && State.Roles["RolePageBY"].Variables.Count > 0)
                            {
                                valid = false;
                                break;
                            }
                        }
					}
				}
			}

			// Stored even when the result is true, so PropMoreDimensions is cleared once the
			// dimensions allow the statistics again.
			pBool.Value												= !valid;
				
			return valid;
		}

		/// <summary>
		/// For row, column and page: an empty role whose dimension does not hold the analysis
		/// labels gets the Required suffix appended to its label.
		/// </summary>
		private void DetermineRolesLabel()
		{
			if(((TaskStateObjectCollection) State.Roles["RoleRow"].Variables).Count==0 && State.Properties.GetPropertyOptionList("PropAnalysisVarLabels").Value != State.Properties.GetPropertyOptionList("PropAnalysisVarLabels").Options["ROW"])
				State.Roles["RoleRow"].Label				= _Translatable.GetString("Roles.row") + _Translatable.GetString("Roles.Required");

			if(((TaskStateObjectCollection) State.Roles["RoleColumn"].Variables).Count==0 && State.Properties.GetPropertyOptionList("PropAnalysisVarLabels").Value != State.Properties.GetPropertyOptionList("PropAnalysisVarLabels").Options["COLUMN"])
				State.Roles["RoleColumn"].Label		= _Translatable.GetString("Roles.column")+ _Translatable.GetString("Roles.Required");	

			if(((TaskStateObjectCollection) State.Roles["RolePageBY"].Variables).Count==0 && State.Properties.GetPropertyOptionList("PropAnalysisVarLabels").Value != State.Properties.GetPropertyOptionList("PropAnalysisVarLabels").Options["PAGE"])
				State.Roles["RolePageBY"].Label		= _Translatable.GetString("Roles.PageBy")+ _Translatable.GetString("Roles.Required");
		}
		/// <summary>
		/// Restores the plain labels set in DefineRoles, without the Required suffix.
		/// </summary>
		private void ResetRolesLabels()
		{
			State.Roles["RoleRow"].Label				= _Translatable.GetString("Roles.row");
			State.Roles["RoleColumn"].Label				= _Translatable.GetString("Roles.column");
			State.Roles["RolePageBY"].Label				= _Translatable.GetString("Roles.PageBy");
		}

		private void RemoveStaleVarsFromOrderGroup()
		{
			// REMOVE 'Stale Variables' before allowing the user to enter the wizard
			//  these can be introduced and left behind when editing task code by hand
			OrderGroup varStatOrder		

				= State.Properties["PropVarStatOrder"] as OrderGroup;
			if(varStatOrder != null)
			{
				String	strAn;
				String	strSta;
				// Walks from the last pair to the first so that removing index i does not shift
				// pairs still to be checked. A pair is removed when it cannot be read or its
				// analysis name is not a VAR variable.
				for(int i=varStatOrder.VarStatCount-1;i>=0;i--)
				{
					bool okay			= varStatOrder.GetVarStatAt(i,out strAn,out strSta);
					if(okay == false || State.Roles["RoleVAR"].Variables.Contains(strAn) == false)
					{
						varStatOrder.RemoveVarStatPathAt(i);
					}
				}			
			}
		}

		
		// *****************************************************
		// <icon start------------->
		private enum ICON_NAMES
		{
			/// <summary>
			/// The values 0 to 9 are positions in _LocationImages, in the order LoadIcons adds the
			/// ten images.
			/// </summary>
			CONCAT_COL,
			NEST_COL,
			CONCAT_ROW,
			NEST_ROW,
			CONCAT_PAGE,
			NEST_PAGE,
			CELLS,
			COLS,
			INFO,
			ROWS
		}
		// <icon end />


		public delegate void PreviewEventHandler(object sender, PreviewChangedEventArgs pv);
	} // GARRETRA.EG.Tasks.SummaryTables
}
