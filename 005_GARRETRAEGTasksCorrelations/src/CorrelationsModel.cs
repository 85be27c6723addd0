#region
// This file was created by converting a Pre-3 task:
// <Task Object: FriendlyName="Correlation" DotNetFileFolder="Coranal" Version="1.3" />
#endregion

namespace GARRETRA.EG.Tasks.Correlations

{
	using System;
	using System.ComponentModel;
	using System.Reflection;
	using System.Xml;

	using System.Windows.Forms;
	using GARRETRA.EG.Tasks.TaskSDK;
	using GARRETRA.SharedUI;

	using GARRETRA.Shared;
	using GARRETRA.Shared.AddIns;

	using System.Collections.Specialized;
	using System.Text;


	/// <summary>
	/// CorrelationsModel holds the task state for a Correlations task.
	/// It is derived from the base class TaskModel, which handles a lot of 
	/// plumbing for the .NET side of a task.
	/// </summary>
	public class CorrelationsModel : TaskModel
	{
		#region Construction

		static CorrelationsModel()
		{
			// Set up the resource managers for translatable and non-translatable strings.
			Assembly TaskAssembly = Assembly.GetExecutingAssembly();
			// The resource base names come from the assembly name, so renaming the assembly also
			// changes which resources are found.
			TaskTranslate = TaskResourceManager.GetResourceManager(TaskAssembly.GetName().Name + ".Translate", TaskAssembly);
			TaskNonTranslate = TaskResourceManager.GetResourceManager(TaskAssembly.GetName().Name + ".DoNotTranslate", TaskAssembly);
		}

		internal static TaskResourceManager TaskTranslate;
		internal static TaskResourceManager TaskNonTranslate;

		public override TaskResourceManager Translatable
		{
			get { return TaskTranslate; }
		}

		public override TaskResourceManager NonTranslatable
		{
			get { return TaskNonTranslate; }
		}

		/// <summary>
		/// Constructor for the TaskModel. Generally the constructor tells the task
		/// which resource keys within the DoNotTranslate.resx resources to use for
		/// various TaskModel properties. The actual, translatable values are set
		/// in the DefineXXXX methods, which are inherited from the base class.
		/// </summary>
		public CorrelationsModel()
		{
			// Set up the task model.
			// Any "Description" resources used by the base class are defaulted
			// by TaskModel. The resource key names in the .NET base class match
			// the names used for Pre-3 constructors, "TaskName.Description" in
			// this case.

			// Which assembly the TaskModel can find the UI.
			_AddInName = Assembly.GetExecutingAssembly().FullName;

			// Strings from DoNotTranslate.resx
			AddInDescriptionKey = "_AddInDescription";
			FriendlyNameKey = "_FriendlyName";
			TaskNameKey = "_TaskName";
			_TaskCategoryID = TaskCategories.Analysis;
			TaskDescriptionKey = "_TaskDescription";
			_CLSID = "A7C5EE16-9920-44D7-8A53-A6B2B6F2E757";
			_RequiresData = true;
			_GeneratesListOutput = true;
			ProcsUsedKey = "_ProcsUsed";

			// GARRETRA Product requirements
			_ProductsRequired = GARRETRAProducts.STAT;
			_ProductsOptional = GARRETRAProducts.EIS;
			// These version numbers are not updated automatically.
			_MajorVersion = 3; // Starting version number - update by hand when changing the code!
			_MinorVersion = 0; // Starting version number - update by hand when changing the code!
			// The task needs at least two numeric columns.
			_NumericColsRequired = 2;
		}
		#endregion

		#region Role Definitions
		/// <summary>
		/// This method defines the task's Roles (have a look at the Role Assignments panel in the task to see what they are).
		/// </summary>
		public override void DefineRoles()
		{
			// Add a variables role called RoleVAR
			State.Roles.Add(new Role("RoleVAR", this));

			// Add a variables role called RoleWITH
			Role role = new Role("RoleWITH", this);
			role.MinNumVars = 0;
			State.Roles.Add(role);


			// Add BY role
			role = new Role("RoleBY", this);
			// Condition 0 always holds. Condition 1 matches the GPLOT condition, and index 1 is
			// passed where the BY statement is placed inside PROC GPLOT, so that BY statement
			// appears only when plots are generated.
			role.Conditions[0].SetExpression("1 = 1", this);
			// This expression appears again for ProcGPlot and TitlePlots. All three must stay
			// identical, or titles or BY code could appear without a plot.
			role.Conditions[1].SetExpression("pBool:Properties_CreateScatterPlots & (role:RoleVAR.count > 1 | (role:RoleVAR.count > 0 & role:RoleWITH.count > 0))", this);

			State.Roles.Add(role);

			// Add a variables role called RoleFREQ
			State.Roles.Add(new Role("RoleFREQ", this));

			// Add a variables role called RolePARTIAL
			State.Roles.Add(new Role("RolePARTIAL", this));

			// Add a variables role called RoleWEIGHT
			State.Roles.Add(new Role("RoleWEIGHT", this));

			// Sets the StateChanged handler for a Roles variable and register that handler.
			((TaskStateObject)State.Roles["RoleVAR"]).StateChanged += new StateChangedEventHandler(RoleVARStateChanged);
		}
		#endregion

		#region Property Definitions
		/// <summary>
		/// Defines the Properties
		/// </summary>
		public override void DefineProperties()
		{
			// Call default properties to define default properties
			base.DefineProperties();

			// Fragment 0 is the PROC statement start, fragment 1 the closing semicolon and
			// fragment 2 RUN. GARRETRACode writes each one separately, with options and statements
			// placed between them.
			PropertyCodeFragment prop = new PropertyCodeFragment("ProcCorr", this);
			prop.Fragments[0].Code = @"PROC CORR DATA={0}
";
			prop.Fragments[0].Parameters[0] = new Parameter(CurrentInputData, "GARRETRACode");
			prop.Fragments[1].Code = @"	;
";
			prop.Fragments[2].Code = @"RUN;

";
			State.Properties.Add(prop);


			// Type of Correlation - PEARSON, SPEARMAN, HOEFFDING, KENDALL
			PropertyGroup prop2 = new PropertyGroup("Properties_CorrelationTypes", this);
			prop2.Description.ID = new ResourceID("PropCorrelationTypes.Description", CorrelationsModel.TaskTranslate);
			State.Properties.Add(prop2);

				PropertyBool prop3 = new PropertyBool("PEARSON", this);
				prop3.Description.ID = new ResourceID("PropPEARSON.Description", CorrelationsModel.TaskTranslate);
				prop3.TrueCode = "PEARSON";
				prop3.Value = true;
				prop3.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Options", TaskTranslate);
				prop2.Properties.Add(prop3);

				PropertyBool prop4 = new PropertyBool("HOEFFDING", this);
				prop4.Description.ID = new ResourceID("PropHOEFFDING.Description", CorrelationsModel.TaskTranslate);
				prop4.TrueCode = "HOEFFDING";
				prop4.Value = false;
				// HOEFFDING is unavailable with weights or partial variables. The Hoeffding output
				// dataset condition repeats both tests, so the two must change together.
				prop4.Condition.SetExpression("roleCount:RoleWEIGHT = 0 & roleCount:RolePARTIAL = 0", this);
				prop4.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Options", TaskTranslate);
				prop2.Properties.Add(prop4);

				PropertyBool prop5 = new PropertyBool("KENDALL", this);
				prop5.Description.ID = new ResourceID("PropKENDALL.Description", CorrelationsModel.TaskTranslate);
				prop5.TrueCode = "KENDALL";
				prop5.Value = false;
				// KENDALL and SPEARMAN are unavailable with a weight variable. Their output
				// dataset conditions repeat this test.
				prop5.Condition.SetExpression("roleCount:RoleWEIGHT = 0", this);
				prop5.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Options", TaskTranslate);
				prop2.Properties.Add(prop5);

				PropertyBool prop6 = new PropertyBool("SPEARMAN", this);
				prop6.Description.ID = new ResourceID("PropSPEARMAN.Description", CorrelationsModel.TaskTranslate);
				prop6.TrueCode = "SPEARMAN";
				prop6.Value = false;
				prop6.Condition.SetExpression("roleCount:RoleWEIGHT = 0", this);
				prop6.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Options", TaskTranslate);
				prop2.Properties.Add(prop6);


			// VARDEF - Determines computation of variances and standard deviations
			PropertyVardef prop7 = new PropertyVardef("Properties_Variance", this);
			prop7.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Options", TaskTranslate);
			State.Properties.Add(prop7);

			// PEARSON CORRELATION - Correlation computation options
			PropertyGroup prop8 = new PropertyGroup("Properties_PearsonCorrOptions", this);
			prop8.Description.ID = new ResourceID("PropPearsonCorrOptions.Description", CorrelationsModel.TaskTranslate);
			prop8.Condition.SetExpression("pGroup:Properties_CorrelationTypes.pBool:PEARSON", this);
			State.Properties.Add(prop8);


				PropertyBool prop9 = new PropertyBool("ALPHA", this);
				prop9.Description.ID = new ResourceID("PropALPHA.Description", CorrelationsModel.TaskTranslate);
				prop9.Value = false;
				prop9.TrueCode = "ALPHA";
				// ALPHA applies only to Pearson without WITH variables.
				prop9.Condition.SetExpression("pGroup:Properties_CorrelationTypes.pBool:PEARSON & roleCount:RoleWITH = 0", this);
				prop9.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Options", TaskTranslate);
				prop8.Properties.Add(prop9);

				PropertyBool prop10 = new PropertyBool("COV", this);
				prop10.Description.ID = new ResourceID("PropCOV.Description", CorrelationsModel.TaskTranslate);
				prop10.Value = false;
				prop10.TrueCode = "COV";
				prop10.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Options", TaskTranslate);
				prop8.Properties.Add(prop10);

				PropertyBool prop11 = new PropertyBool("SSCP", this);
				prop11.Description.ID = new ResourceID("PropSSCP.Description", CorrelationsModel.TaskTranslate);
				prop11.Value = false;
				prop11.TrueCode = "SSCP";
				prop11.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Options", TaskTranslate);
				prop8.Properties.Add(prop11);

				PropertyBool prop12 = new PropertyBool("CSSCP", this);
				prop12.Description.ID = new ResourceID("PropCSSCP.Description", CorrelationsModel.TaskTranslate);
				prop12.Value = false;
				prop12.TrueCode = "CSSCP";
				prop12.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Options", TaskTranslate);
				prop8.Properties.Add(prop12);

				PropertyBool prop13 = new PropertyBool("NOCORR", this);
				prop13.Description.ID = new ResourceID("PropNOCORR.Description", CorrelationsModel.TaskTranslate);
				prop13.Value = false;
				prop13.TrueCode = "NOCORR";
				prop13.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Options", TaskTranslate);
				prop8.Properties.Add(prop13);


			// OMIT MISSING - Omit missing values
			PropertyBool prop14 = new PropertyBool("Properties_OmitMissing", this);
			prop14.Description.ID = new ResourceID("PropOmitMissing.Description", CorrelationsModel.TaskTranslate);
			prop14.Value = false;
			prop14.TrueCode = "NOMISS";
			// The checkbox applies only without partial variables. With partial variables, the
			// fragment below forces NOMISS instead.
			prop14.Condition.SetExpression("roleCount:RolePARTIAL = 0", this);
			prop14.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Options", TaskTranslate);
			State.Properties.Add(prop14);

				PropertyCodeFragment frag = new PropertyCodeFragment("Properties_NoMissFragment", this);
				frag.Fragments[0].Code = "	NOMISS\r\n";
				frag.Fragments[0].Condition.SetExpression("roleCount:RolePARTIAL > 0", this);
				State.Properties.Add(frag);


			// PLOT CORRELATION
			PropertyBool prop15 = new PropertyBool("Properties_CreateScatterPlots", this);
			prop15.Description.ID = new ResourceID("PropCreateScatterPlots.Description", CorrelationsModel.TaskTranslate);
			prop15.Value = false;
			prop15.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Results", TaskTranslate);
			State.Properties.Add(prop15);


			// SHOW RESULTS
			PropertyBool prop16 = new PropertyBool("Properties_ShowResults", this);
			prop16.Description.ID = new ResourceID("PropNoPrint.Description", CorrelationsModel.TaskTranslate);
			prop16.Value = true;
			// Checking the box writes nothing. Unchecking it writes NOPRINT.
			prop16.FalseCode = "NOPRINT";
			prop16.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Results", TaskTranslate);
			State.Properties.Add(prop16);

			// Results to display
			PropertyGroup prop17 = new PropertyGroup("Properties_ResultsToDisplay", this);
			prop17.Description.ID = new ResourceID("PropResultsToDisplay.Description", CorrelationsModel.TaskTranslate);
			prop17.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Results", TaskTranslate);
			State.Properties.Add(prop17);

			PropertyBool prop18 = new PropertyBool("NOSIMPLE", this);
			prop18.Description.ID = new ResourceID("PropNOSIMPLE.Description", CorrelationsModel.TaskTranslate);
			// NOSIMPLE and NOPROB are "show" switches: true (the default) writes nothing, and
			// false writes the option.
			prop18.Value = true;
			prop18.FalseCode = "NOSIMPLE";
			prop18.Condition.SetExpression("pBool:Properties_ShowResults", this);
			prop18.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Results", TaskTranslate);
			prop17.Properties.Add(prop18);

			PropertyBool prop19 = new PropertyBool("NOPROB", this);
			prop19.Description.ID = new ResourceID("PropNOPROB.Description", CorrelationsModel.TaskTranslate);
			prop19.Value = true;
			prop19.FalseCode = "NOPROB";
			prop19.Condition.SetExpression("pBool:Properties_ShowResults", this);
			prop19.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Results", TaskTranslate);
			prop17.Properties.Add(prop19);

			PropertyBool prop20 = new PropertyBool("RANK", this);
			prop20.Description.ID = new ResourceID("PropRANK.Description", CorrelationsModel.TaskTranslate);
			prop20.Value = false;
			prop20.TrueCode = "RANK";
			prop20.Condition.SetExpression("pBool:Properties_ShowResults", this);
			prop20.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Results", TaskTranslate);
			prop17.Properties.Add(prop20);

			PropertyBool prop21 = new PropertyBool("Show_Best", this);
			prop21.Description.ID = new ResourceID("PropShowBest.Description", CorrelationsModel.TaskTranslate);
			prop21.Value = false;
			prop21.Condition.SetExpression("pBool:Properties_ShowResults & pGroup:Properties_ResultsToDisplay.pBool:RANK", this);
			prop21.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Results", TaskTranslate);
			State.Properties.Add(prop21);

			PropertyInt prop22 = new PropertyInt("Properties_Best", this);
			prop22.Description.ID = new ResourceID("PropBest.Description", CorrelationsModel.TaskTranslate);
			prop22.GARRETRAOption = "BEST";
			// The lower bound is fixed here. The upper bound follows the VAR count in
			// RoleVARStateChanged.
			prop22.Min = 1;
			prop22.Validation = Property.ValidationType.Integer;
			prop22.Value = 1;
			// BEST is only written when results are shown, RANK is on and Show_Best is checked.
			prop22.Condition.SetExpression("pBool:Properties_ShowResults & pGroup:Properties_ResultsToDisplay.pBool:RANK & pBool:Show_Best", this);
			prop22.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Results", TaskTranslate);
			State.Properties.Add(prop22);

			// Output data
			PropertyBool prop23 = new PropertyBool("Properties_SaveOutputData", this);
			prop23.Description.ID = new ResourceID("PropSaveOutputData.Description", CorrelationsModel.TaskTranslate);
			prop23.Value = false;
			prop23.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.OutputData", TaskTranslate);
			State.Properties.Add(prop23);
		}
		#endregion

		#region StateObjectDependency Definitions
		/// <summary>
		/// This method defines state object dependencies between stateful objects in the TaskModel
		/// </summary>
		public override void DefineStateObjectDependencies()
		{
			// Plot Proc Statement
			PropertyCodeFragment propPlot = new PropertyCodeFragment("PlotStatement", this);
			propPlot.Fragments[0].Code = @"{4} PLOT {2} * {3} /
		NAME='SCAT'
		DESCRIPTION=""" + TaskString("PlotDescription") + @"""
		HMINOR=0 VMINOR=0
		VAXIS=AXIS1 HAXIS=AXIS1 {5}
	;";
			propPlot.Fragments[0].Parameters[0] =
				new Parameter(this, "GetPlotVar", 0, true);
			propPlot.Fragments[0].Parameters[1] =
				new Parameter(this, "GetPlotVar", 1, true);
			propPlot.Fragments[0].Parameters[2] =
				new Parameter(this, "GetPlotVar", 0, false);
			propPlot.Fragments[0].Parameters[3] =
				new Parameter(this, "GetPlotVar", 1, false);
			propPlot.Fragments[0].Parameters[4] =
				new Parameter(State.CustomCode["BeforePlotStatement"], "Code");
			propPlot.Fragments[0].Parameters[5] =
				new Parameter(State.CustomCode["InPlotStatementBeforeSemicolon"], "Code");
			State.Properties.Add(propPlot);

			// Proc Gplot
			PropertyCodeFragment propGPlot = new PropertyCodeFragment("ProcGPlot", this);
			propGPlot.Fragments[0].Code = @"{3} PROC GPLOT DATA={0} NOCACHE
	{4};
{1}	{2}
RUN;
";

			propGPlot.Fragments[0].Parameters[0] =
				new Parameter(CurrentInputData, "GARRETRACode");
			propGPlot.Fragments[0].Parameters[1] =
				new Parameter(State.Roles["RoleBY"], "GARRETRACode", this, 1);
			propGPlot.Fragments[0].Parameters[2] =
				new Parameter(State.Properties["PlotStatement"], "GARRETRACode");
			propGPlot.Fragments[0].Parameters[3] =
				new Parameter(State.CustomCode["BeforeProcGplot"], "Code");
			propGPlot.Fragments[0].Parameters[4] =
				new Parameter(State.CustomCode["InProcGplotBeforeSemicolon"], "Code");

			propGPlot.Fragments[1].Code = @"AXIS1 WIDTH=2 OFFSET=(3 PCT);
";

			propGPlot.Fragments[2].Code = @"SYMBOL1 C=BLUE CI=BLUE V=DOT HEIGHT=2PCT INTERPOL=NONE L=1 W=1;
";

			propGPlot.Fragments[3].Code = @"GOPTIONS PUBLISH;
";
			propGPlot.Fragments[4].Code = @"GOPTIONS xpixels=&_EGCHARTWIDTH ypixels=&_EGCHARTHEIGHT;
";

			propGPlot.Fragments[5].Code = @"QUIT;
";

			propGPlot.Fragments[6].Code = @"GOPTIONS RESET=GLOBAL;
";

			propGPlot.Fragments[7].Code = @"TITLE{2} """ + TaskString("PlotDescription") + @""";
";
			propGPlot.Fragments[7].Parameters[0] =
				new Parameter(this, "GetPlotVar", 0, true);
			propGPlot.Fragments[7].Parameters[1] =
				new Parameter(this, "GetPlotVar", 1, true);
			propGPlot.Fragments[7].Parameters[2] =
				new Parameter(this, "PlotSubTitleIndex");
			// Plots need scatter plots switched on and at least one pair: two VAR variables, or
			// one VAR plus one WITH variable.
			propGPlot.Condition.SetExpression("pBool:Properties_CreateScatterPlots & (role:RoleVAR.count > 1 | (role:RoleVAR.count > 0 & role:RoleWITH.count > 0))", this);

			State.Properties.Add(propGPlot);

			base.DefineStateObjectDependencies();
		}
		#endregion

		#region Task Title Section Definitions
		/// <summary>
		/// This method defines the task's title sections.
		/// </summary>
		public override void DefineTitles()
		{
			// Call default titles to define default titles
			base.DefineTitles();

			TitleSection ts = new TitleSection("TitleProcCorr", this);
			ts.Description.ID = new ResourceID("TitleProcCorr_Description", CorrelationsModel.TaskTranslate);
			ts.TaskDefault.ID = new ResourceID("TitleProcCorr_Default", CorrelationsModel.TaskTranslate);
			ts.GARRETRAOption = "TITLE";
			State.Titles.Add(ts);

			ts = new TitleSection("TitlePlots", this);
			ts.Description.ID = new ResourceID("TitlePlots_Description", CorrelationsModel.TaskTranslate);
			ts.TaskDefault.ID = new ResourceID("TitlePlots_Default", CorrelationsModel.TaskTranslate);
			ts.Condition.SetExpression("pBool:Properties_CreateScatterPlots & (role:RoleVAR.count > 1 | (role:RoleVAR.count > 0 & role:RoleWITH.count > 0))", this);
			ts.GARRETRAOption = "TITLE";
			// This placeholder makes the section count one extra line, which PlotSubTitleIndex
			// relies on. It is never written out (see GARRETRACodeOmittingNonUserLines).
			ts.NonUserLines = "\r\nDummy string to ensure title count is correct";
			State.Titles.Add(ts);

			// Footnote uses a GlobalDefaultType
			ts = new TitleSection("Footnote", this);
			ts.GlobalDefaultType = TitleSection.GlobalDefaultTypes.Footnote;
			ts.Description.ID = new ResourceID("DefaultFootnote_Description", GARRETRA.EG.Tasks.TaskSDK.TaskModel.TranslateSDK);
			ts.GARRETRAOption = "FOOTNOTE";
			State.Titles.Add(ts);
		}
		#endregion

		#region Custom Code Definitions
		/// <summary>
		/// DefineCustomCode defines the entry points that the task StoredProcess
		/// developer can modify site by site.
		/// </summary>
		public override void DefineCustomCode()
		{
			// Call default custom code to add the code called by the task Framework
			base.DefineCustomCode();

			State.CustomCode.Add(new CustomCodePiece("BeforeProcCorr", this));
			State.CustomCode.Add(new CustomCodePiece("InProcCorrBeforeSemicolon", this));
			State.CustomCode.Add(new CustomCodePiece("InProcCorrAfterSemicolon", this));
			State.CustomCode.Add(new CustomCodePiece("BeforeProcGplot", this));
			State.CustomCode.Add(new CustomCodePiece("InProcGplotBeforeSemicolon", this));
			State.CustomCode.Add(new CustomCodePiece("BeforePlotStatement", this));
			State.CustomCode.Add(new CustomCodePiece("InPlotStatementBeforeSemicolon", this));
		}
		#endregion

		#region Data Definitions
		/// <summary>
		/// Defines the output datasets
		/// </summary>
		public override void DefineOutputDatasets()
		{
			Dataset ds = new Dataset("Sorted", this);
			ds.DatasetType = Dataset.DatasetTypes.TempTable;
			ds.RootName = "SORTTempTableSorted";
			ds.AutoName = true;
			State.OutputData.Add(ds);

			ds = new Dataset("OutDatasets_Pearson", this);
			ds.DatasetType = Dataset.DatasetTypes.PermTable;
			// The root name ends with the active member name, or nothing when there is no active
			// data. ActiveDataHasChanged rebuilds these names with the same formats, so both
			// places must change together.
			ds.RootName = string.Format("CORPPearsonCorr{0}", (ActiveData.Exists) ? ActiveData.Member.Trim() : string.Empty);
			ds.GARRETRAOption = "OUTP";
			ds.ShowLabel = true;
			ds.Description.ID = new ResourceID("IDS_DATASET_LABEL_PEARSON", CorrelationsModel.TaskTranslate);
			ds.Description.ID.Parameters[0] = new Parameter(ActiveData, "ShortName");
			ds.Condition.SetExpression("pGroup:Properties_CorrelationTypes.pBool:PEARSON & pBool:Properties_SaveOutputData", this);
			State.OutputData.Add(ds);

			ds = new Dataset("OutDatasets_Hoeffding", this);
			ds.DatasetType = Dataset.DatasetTypes.PermTable;
			ds.RootName = string.Format("CORHHoeffdingsDStats{0}", (ActiveData.Exists) ? ActiveData.Member.Trim() : string.Empty);
			ds.GARRETRAOption = "OUTH";
			ds.ShowLabel = true;
			ds.Description.ID = new ResourceID("IDS_DATASET_LABEL_HOEFFDING", CorrelationsModel.TaskTranslate);
			ds.Description.ID.Parameters[0] = new Parameter(ActiveData, "ShortName");
			ds.Condition.SetExpression("pGroup:Properties_CorrelationTypes.pBool:HOEFFDING & roleCount:RoleWEIGHT = 0 & roleCount:RolePARTIAL = 0 & pBool:Properties_SaveOutputData", this);
			State.OutputData.Add(ds);

			ds = new Dataset("OutDatasets_Kendall", this);
			ds.DatasetType = Dataset.DatasetTypes.PermTable;
			ds.RootName = string.Format("CORKKendallCorr{0}", (ActiveData.Exists) ? ActiveData.Member.Trim() : string.Empty);
			ds.GARRETRAOption = "OUTK";
			ds.ShowLabel = true;
			ds.Description.ID = new ResourceID("IDS_DATASET_LABEL_KENDALL", CorrelationsModel.TaskTranslate);
			ds.Description.ID.Parameters[0] = new Parameter(ActiveData, "ShortName");
			ds.Condition.SetExpression("pGroup:Properties_CorrelationTypes.pBool:KENDALL & roleCount:RoleWEIGHT = 0 & pBool:Properties_SaveOutputData", this);
			State.OutputData.Add(ds);

			ds = new Dataset("OutDatasets_Spearman", this);
			ds.DatasetType = Dataset.DatasetTypes.PermTable;
			ds.RootName = string.Format("CORSSpearmanCorr{0}", (ActiveData.Exists) ? ActiveData.Member.Trim() : string.Empty);
			ds.GARRETRAOption = "OUTS";
			ds.ShowLabel = true;
			ds.Description.ID = new ResourceID("IDS_DATASET_LABEL_SPEARMAN", CorrelationsModel.TaskTranslate);
			ds.Description.ID.Parameters[0] = new Parameter(ActiveData, "ShortName");
			ds.Condition.SetExpression("pGroup:Properties_CorrelationTypes.pBool:SPEARMAN & roleCount:RoleWEIGHT = 0 & pBool:Properties_SaveOutputData", this);
			State.OutputData.Add(ds);
		}
		#endregion

		#region Current Data
		/// <summary>
		/// Define the current data for this task
		/// </summary>
		public override void DefineCurrentInputData()
		{
			base.DefineCurrentInputData();

			CurrentInputData.Set(0, ActiveData);
			// Index 1 is the state selected by CurrentInputData.State = 1 in GARRETRACode.
			CurrentInputData.Set(1, State.OutputData["Sorted"]);
		}
		#endregion

		#region GARRETRA Code Validity
		public override void GARRETRACodeValidity(out bool isValid, out string reason)
		{
			// Call base to see if its valid
			base.GARRETRACodeValidity(out isValid, out reason);

			// Extra checks - need either printed results or output data
			if ((!GetPropertyBoolValue("Properties_ShowResults")) &&
				(!GetPropertyBoolValue("Properties_SaveOutputData")))
			{
				isValid = false;
				reason = TaskString("NoResultsOrOutput.Reason");
			}
		}
		#endregion

		#region Views

		/// <summary>
		/// DefineViews defines the visible columns and tabs of the task
		/// </summary>
		public override void DefineViews()
		{
			// TaskView is a GARRETRAPanelStack subclass. It holds IPage controls that appear
			// in a stack with a navigation list control on the left, handled by the Framework.
			TaskView view = new TaskView();

			// Standard task panel: model and variables
			view.AddPanel(TaskView.StandardPanels.DataVariables, 10200);

			// Configure to support By variables
			view.SetPropertyControlForRoleVariables(State.Roles["RoleBY"], new ByPropertiesPanel(this));

			// The later panels in the navigation list control are user-defined
			// and added in the order they appear in the task layout.
			view.AddPanel(new OptionsPanel());
			view.AddPanel(new ResultsPanel());
			view.AddPanel(new OutputDataPanel());

			// Standard task panels are title, code
			view.AddPanel(TaskView.StandardPanels.TitleAndCode);
			Views.Add(view);
		}

		protected virtual void RoleVARStateChanged(object sender, StateChangedEventArgs e)
		{
			switch (e.EventType)
			{
				// The event types are combined flags. Only an add or remove that also carries
				// Refresh reaches this block; other events on the role are ignored.
				case (EventTypes.CollectionItemAdded | EventTypes.Refresh):
				case (EventTypes.CollectionItemRemoved | EventTypes.Refresh):
				{
					int iCount = State.Roles["RoleVAR"].Variables.Count;
					PropertyInt prop = GetPropertyInt("Properties_Best");

					// This has to be read before Max is reassigned below, or the "was at the
					// maximum" test would compare against the new maximum.
					bool bEqualsCount = (prop.Max == prop.Value);

					// With no VAR variables the maximum is held at 1 rather than 0, so it never
					// drops below the property's Min of 1.
					if (iCount <= 0)
						prop.Max = 1;
					else
						prop.Max = iCount;

					// Keeps BEST tied to the number of VAR variables. If BEST equalled the old
					// maximum it follows the new maximum, and a value above the new maximum is
					// lowered to it. For example, with 3 variables and BEST=3, adding a fourth
					// gives Max=4 and Value=4. With BEST=2, removing down to 1 variable gives
					// Max=1 and Value=1.
					if (bEqualsCount || prop.Value > prop.Max)
						prop.Value = (int)prop.Max;

					// Ensure new max is valid (higher than old max or lower than old value)
					prop.Validation |= Property.ValidationType.Max;
				}
				break;
			}
		}

		#endregion

		#region Override Events
		public override void ActiveDataHasChanged()
		{
			base.ActiveDataHasChanged ();

			// All four datasets are added together in DefineOutputDatasets, so checking for
			// Pearson alone decides whether all four exist.
			if (State.OutputData.Contains("OutDatasets_Pearson"))
			{
				State.OutputData["OutDatasets_Pearson"].RootName = string.Format("CORPPearsonCorr{0}", (ActiveData.Exists) ? ActiveData.Member.Trim() : string.Empty);
				State.OutputData["OutDatasets_Hoeffding"].RootName = string.Format("CORHHoeffdingsDStats{0}", (ActiveData.Exists) ? ActiveData.Member.Trim() : string.Empty);
				State.OutputData["OutDatasets_Kendall"].RootName = string.Format("CORKKendallCorr{0}", (ActiveData.Exists) ? ActiveData.Member.Trim() : string.Empty);
				State.OutputData["OutDatasets_Spearman"].RootName = string.Format("CORSSpearmanCorr{0}", (ActiveData.Exists) ? ActiveData.Member.Trim() : string.Empty);
			}
		}
		#endregion

		#region Helper functions

		protected string GetPlotVar(int index, bool bUseInTitle)
		{
			string strPlot;
			if (index == 0)
				strPlot = _strPlotVar1;
			else
				strPlot = _strPlotVar2;

			strPlot = UtilityFunctions.GARRETRAValidLiteral(strPlot, bUseInTitle, true);

			// A quoted literal used in a title is wrapped in a further pair of double quotes.
			// Outside titles it is returned as produced.
			if(strPlot[0] == '"')
			{
				if(bUseInTitle)
				{
					return "\"" + strPlot + "\"";
				}
			}
			return strPlot;
		}


		private string _strPlotVar1;
		private string _strPlotVar2;

		protected int PlotSubTitleIndex
		{
			get
			{
				// Get the number of task-added title lines
				return State.Titles["TitlePlots"].UserLineCount + 2;
			}
		}
		#endregion

		#region GARRETRA Code Generation
		public override string GARRETRACode()
		{
			// Get direct references to our state objects to make this easier to typeup
			PropertyCollection properties = State.Properties;
			RoleCollection roles = State.Roles;
			CustomCodeCollection customCode = State.CustomCode;
			DatasetCollection outputDatasets = State.OutputData;

			StringBuilder sbCode = new StringBuilder(8192);

			// Input state 0 is the active data. The sort step reads it and writes the Sorted temp
			// table.
			CurrentInputData.State = 0;

			// Append task start code
			sbCode.Append(TaskCodeStart());

			// Sort data
			sbCode.Append(SortByVariables(CurrentInputData, State.OutputData["Sorted"]));
			// From here on, DATA= for PROC CORR and PROC GPLOT resolves to input state 1, the
			// Sorted table set in DefineCurrentInputData. Moving this line before the sort would
			// make the sort read its own output.
			CurrentInputData.State = 1;


			// Append titles, footnote and custom code
			sbCode.Append(State.Titles["TitleProcCorr"].GARRETRACode());
			sbCode.Append(State.Titles["Footnote"].GARRETRACode());
			sbCode.Append(customCode["BeforeProcCorr"].Code);

			// Append dynamic Proc CORR statement
			sbCode.Append(properties["ProcCorr"].GARRETRACode(0));

			// Now append code for the correlations options
			GARRETRA.EG.Tasks.TaskSDK.PropertyGroup prop8 = GetPropertyGroup("Properties_PearsonCorrOptions");
			sbCode.Append(((GARRETRA.EG.Tasks.TaskSDK.Property)GetPropertyBool(prop8, "ALPHA")).GARRETRACode());
			sbCode.Append(((GARRETRA.EG.Tasks.TaskSDK.Property)GetPropertyBool(prop8, "COV")).GARRETRACode());
			sbCode.Append(((GARRETRA.EG.Tasks.TaskSDK.Property)GetPropertyBool(prop8, "SSCP")).GARRETRACode());
			sbCode.Append(((GARRETRA.EG.Tasks.TaskSDK.Property)GetPropertyBool(prop8, "CSSCP")).GARRETRACode());
			sbCode.Append(((GARRETRA.EG.Tasks.TaskSDK.Property)GetPropertyBool(prop8, "NOCORR")).GARRETRACode());

			// Now get code for TYPE of correlation
			GARRETRA.EG.Tasks.TaskSDK.PropertyGroup prop2 = GetPropertyGroup("Properties_CorrelationTypes");
			sbCode.Append(((GARRETRA.EG.Tasks.TaskSDK.Property)GetPropertyBool(prop2, "PEARSON")).GARRETRACode());
			// Each OUTx= dataset option follows its correlation keyword. The dataset conditions
			// repeat the keyword's own condition, so the option is only written when that
			// statistic is requested and saving is on.
			sbCode.Append(outputDatasets["OutDatasets_Pearson"].GARRETRACode());

			sbCode.Append(((GARRETRA.EG.Tasks.TaskSDK.Property)GetPropertyBool(prop2, "HOEFFDING")).GARRETRACode());
			sbCode.Append(outputDatasets["OutDatasets_Hoeffding"].GARRETRACode());

			sbCode.Append(((GARRETRA.EG.Tasks.TaskSDK.Property)GetPropertyBool(prop2, "KENDALL")).GARRETRACode());
			sbCode.Append(outputDatasets["OutDatasets_Kendall"].GARRETRACode());

			sbCode.Append(((GARRETRA.EG.Tasks.TaskSDK.Property)GetPropertyBool(prop2, "SPEARMAN")).GARRETRACode());
			sbCode.Append(outputDatasets["OutDatasets_Spearman"].GARRETRACode());

			// VARDEF - Determines computation of variances and standard deviations
			sbCode.Append(((GARRETRA.EG.Tasks.TaskSDK.Property)GetPropertyVardef("Properties_Variance")).GARRETRACode());

			// OMIT MISSING - Omit missing values
			sbCode.Append(((GARRETRA.EG.Tasks.TaskSDK.Property)GetPropertyBool("Properties_OmitMissing")).GARRETRACode());
			// At most one NOMISS is written. Properties_OmitMissing applies only without partial
			// variables, and this fragment only with them, so NOMISS is always present when
			// PARTIAL is used.
			sbCode.Append(((GARRETRA.EG.Tasks.TaskSDK.Property)GetPropertyCodeFragment("Properties_NoMissFragment")).GARRETRACode());

			// SHOW RESULTS
			sbCode.Append(((GARRETRA.EG.Tasks.TaskSDK.Property)GetPropertyBool("Properties_ShowResults")).GARRETRACode());

			GARRETRA.EG.Tasks.TaskSDK.PropertyGroup prop17 = GetPropertyGroup("Properties_ResultsToDisplay");
			
			// Results to display
			sbCode.Append(((GARRETRA.EG.Tasks.TaskSDK.Property)GetPropertyBool(prop17, "NOSIMPLE")).GARRETRACode());
			sbCode.Append(((GARRETRA.EG.Tasks.TaskSDK.Property)GetPropertyBool(prop17, "NOPROB")).GARRETRACode());
			sbCode.Append(((GARRETRA.EG.Tasks.TaskSDK.Property)GetPropertyBool(prop17, "RANK")).GARRETRACode());
			sbCode.Append(((GARRETRA.EG.Tasks.TaskSDK.Property)GetPropertyInt("Properties_Best")).GARRETRACode());

			// Append custom code
			sbCode.Append(customCode["InProcCorrBeforeSemicolon"].Code);

			// Append second segment of dynamic code
			sbCode.Append(properties["ProcCorr"].GARRETRACode(1));

			// Append custom code
			sbCode.Append(customCode["InProcCorrAfterSemicolon"].Code);

			// Append by, freq then partial
			sbCode.Append(roles["RoleBY"].GARRETRACode(this));
			sbCode.Append(roles["RoleFREQ"].GARRETRACode(this));
			sbCode.Append(roles["RolePARTIAL"].GARRETRACode(this));

			// Append var role statement
			sbCode.Append(roles["RoleVAR"].GARRETRACode(this));

			// Append weight
			sbCode.Append(roles["RoleWEIGHT"].GARRETRACode(this));

			// Append with
			sbCode.Append(roles["RoleWITH"].GARRETRACode(this));

			// Include formats
			sbCode.Append(roles.FormatLabelCode());

			// Append last segment of dynamic code
			sbCode.Append(properties["ProcCorr"].GARRETRACode(2));

			StringCollection strCollPairs = new StringCollection();
			
			// Append user code
			sbCode.Append(State.Titles["TitlePlots"].GARRETRACodeOmittingNonUserLines());

			// Build the GPLOT scatter plot pair by pair, combining PlotStatement, ProcGplot
			sbCode.Append(properties["ProcGPlot"].GARRETRACode(1));
			sbCode.Append(properties["ProcGPlot"].GARRETRACode(2));
			sbCode.Append(properties["ProcGPlot"].GARRETRACode(3));
			sbCode.Append(properties["ProcGPlot"].GARRETRACode(4));
			if (roles["RoleWITH"].Variables.Count == 0)
			{
				// A single VAR variable with no WITH variables has nothing to pair with, so no
				// PLOT statements are written.
				if (roles["RoleVAR"].Variables.Count > 1)
				{
					for (int i=0; i<roles["RoleVAR"].Variables.Count; i++)
						strCollPairs.Add(roles["RoleVAR"].Variables[i].VariableName);
					
					// Every unordered pair of VAR variables is plotted once, so n variables give
					// n(n-1)/2 plots. For example, 4 variables give 6 plots.
					for (int i=0; i<strCollPairs.Count-1; i++)
					{
						for (int j=i+1; j<strCollPairs.Count; j++)
						{
							// GetPlotVar reads these fields when the fragment is rendered, not
							// when the parameter is created. They must be set before each
							// GARRETRACode(7)/GARRETRACode(0) call so that the title and the PLOT statement
							// name the current pair.
							_strPlotVar1 = strCollPairs[i];
							_strPlotVar2 = strCollPairs[j];
							// The title fragment is written before the PLOT/GPLOT fragment so that
							// each plot gets the subtitle for its own pair.
							sbCode.Append(properties["ProcGPlot"].GARRETRACode(7));
							sbCode.Append(properties["ProcGPlot"].GARRETRACode(0));
						}
					}
				}
			}
			else
			{
				int iNumPlotVars1 = roles["RoleVAR"].Variables.Count;
				int iNumPlotVars2 = roles["RoleWITH"].Variables.Count;
				if (iNumPlotVars1 > 0 && iNumPlotVars2 > 0)
				{
					// With WITH variables, each VAR variable is plotted against each WITH
					// variable. For example, 3 VAR and 2 WITH variables give 6 plots, with no
					// VAR-to-VAR pairs.
					for (int i=0; i<iNumPlotVars1; i++)
					{
						for (int j=0; j<iNumPlotVars2; j++)
						{
							_strPlotVar1 = roles["RoleVAR"].Variables[i].VariableName;
							_strPlotVar2 = roles["RoleWITH"].Variables[j].VariableName;
							sbCode.Append(properties["ProcGPlot"].GARRETRACode(7));
							sbCode.Append(properties["ProcGPlot"].GARRETRACode(0));
						}
					}
				}
			}
			sbCode.Append(properties["ProcGPlot"].GARRETRACode(5));
			sbCode.Append(properties["ProcGPlot"].GARRETRACode(6));


			// Append task end code
			sbCode.Append(TaskCodeEnd());

			return sbCode.ToString();
		}
		#endregion

		#region Pre-3 Processing
		/// <summary>
		/// Process the Pre-3 XML and remap it to 3.0 code. This function is only called when then ISASTaskConsumer_CancelModal
		/// method sets the PropTransferFile. It remaps the entire XML document.
		/// </summary>
		public void ProcessPre3TaskStateXML(string XMLPre3 /* [in] whole XML document */, ref string GUID3 /* [in, out] GUID from Pre-3 must be returned unchanged if only doing Pre-3 -> 3.0, allocated new GUID if doing *3.0 -> 3.0 migration) */, out string XML3 /* [out] 3.0 task state XML */ )
		{
			// Migration mode is enabled before any state is touched.
			EnablePre3TaskMigration();

			// Connect to the GARRETRA Server, otherwise we get a COM exception creating a task using info from the task state.
			Connect(null);

			XmlDocument XMLTaskState = new XmlDocument();
			XMLTaskState.LoadXml(XMLPre3);

			string sDMServer = string.Empty;
			// The server name is collected in a separate first pass, so that output table names
			// get it regardless of where m_strDMServer appears among the nodes.
			foreach (XmlNode childNode in XMLTaskState.FirstChild.ChildNodes)
			{
				switch(childNode.Name)
				{
					case "m_strDMServer":
						sDMServer = childNode.Attributes.GetNamedItem("Value").Value;
						break;
				}
			}


			// Migrate properties
			foreach (XmlNode childNode in XMLTaskState.FirstChild.ChildNodes)
			{
				// A failure on one node abandons the rest of that node only. Migration continues
				// with the next node, and whatever was already set stays set.
				try
				{
				switch(childNode.Name)
				{
					// DO NOT CHANGE ORDER UNLESS YOU KNOW WHAT YOU ARE DOING


					// IMPORTANT NON-CONVERTIBLE NODES - Check
					case "#comment":
					break;
					case "strFriendlyName":
					break;


					// Variable Role
					case "m_listVARVars":
					{
						Role roleVar = State.Roles["RoleVAR"];
						foreach (XmlNode childNode1 in childNode.ChildNodes)
						{
							foreach (XmlNode childNode2 in childNode1.ChildNodes)
							{
								switch(childNode2.Name)
								{
									case "m_strVarname":
									{
										string varName = childNode2.Attributes.GetNamedItem("Value").Value;
										Variable var = ActiveData.Columns[varName];
										roleVar.Variables.Add(var);
									}
									break;
									// Note: Sortby is ignored safely now
									case "m_fSortHow":
									case "m_strWeightVar":
									break;
								}
							}
						}
					}
					break;


					// By Role
					case "m_listByVars":
					{
						Role roleBy = State.Roles["RoleBY"];
						foreach (XmlNode childNode1 in childNode.ChildNodes)
						{
							//  Using NoSort now...
							if (childNode1.Name == "m_bNotSorted")
							{
								PropertyBool prop = State.Properties.GetPropertyBool("ByRoleSort_PerformSort");
								// The old flag is "not sorted", so "0" turns sorting on.
								prop.Value = (childNode1.Attributes["Value"].Value == "0");
							}
							else
							{
								VariableProperties listoptions = null;
								foreach (XmlNode childNode2 in childNode1.ChildNodes)
								{
									switch(childNode2.Name)
									{
										case "m_strVarname":
										{
											string varName = childNode2.Attributes.GetNamedItem("Value").Value;
											Variable var = ActiveData.Columns[varName];
											roleBy.Variables.Add(var);
											// SortHow nodes that come after this variable apply to
											// it. A SortHow before any variable name is ignored
											// because listoptions is still null.
											listoptions = roleBy.VariableProperties[varName];
										}
										break;


										case "m_fSortHow":
										{
											if (listoptions != null)
											{
												PropertyOptionList sortHow = listoptions.GetPropertyOptionList("SortHow");
												// Old code 2 maps to ascending and 4 to descending.
												// Any other value leaves the default.
												switch (Convert.ToInt32(childNode2.Attributes.GetNamedItem("Value").Value))
												{
													case 2:
														sortHow.Value = sortHow.Options["Ascending"];
														break;
													case 4:
														sortHow.Value = sortHow.Options["Descending"];
														break;
												}
											}
										}
										break;
									}
								}
							}
						}
					}
					break;


					// Freq Role
					case "m_strFreqVar":
					{
						Role roleFreq = State.Roles["RoleFREQ"];
						string name = childNode.Attributes.GetNamedItem("Value").Value;
						// An empty name means no variable was assigned.
						if (name.Length > 0)
							roleFreq.Variables.Add(ActiveData.Columns[name]);
					}
					break;

					// Weight Role
					case "m_strWeightVar":
					{
						Role roleWeight = State.Roles["RoleWEIGHT"];
						string name = childNode.Attributes.GetNamedItem("Value").Value;
						if (name.Length > 0)
							roleWeight.Variables.Add(ActiveData.Columns[name]);
					}
					break;


					// Titles for tabs
					case "m_arySections":
						// Maps old section resource IDs to the title section names.
						XmlNodeToTitles(childNode, new String [,] {
							{ "10003", "TitleProcCorr" },
							{ "10006", "TitlePlots" },
							{ "28020", "Footnote" }
						});
					break;


					// Task var labels
					case "m_mapTaskVarLabels":
						XmlNodeToTaskVarLabel(childNode);
					break;


					// Task var formats
					case "m_mapTaskVarFormats":
						XmlNodeToTaskVarFormat(childNode);
					break;


					// Custom code		
					case "m_mapCodeStatements":
						foreach (XmlNode childNode1 in childNode.ChildNodes)
						{
							// Start each loop with blank resId to cope with missing nodes.
							string resId = string.Empty;

							foreach (XmlNode childNode2 in childNode1.ChildNodes)
							{
								switch(childNode2.Name)
								{
									case "m_lResID":
										resId = childNode2.Attributes.GetNamedItem("Value").Value;
									break;

									// These aren't ported to 3, we're done
									case "m_lID":
									case "m_bEnabled":
									break;


									// The remaning [snippet][code] blocks are complex
									case "m_aryCodePieces":
										foreach (XmlNode childNode3 in childNode2.ChildNodes)
										{
											string cp = string.Empty;

											foreach (XmlNode childNode4 in childNode3.ChildNodes)
											{
												switch(childNode4.Name)
												{
													case "m_lstrCode":
														cp = childNode4.Attributes.GetNamedItem("Value").Value;
													break;
													// Assignment happens when the label node is read, so
													// m_lstrCode must come before m_strLabel within a
													// piece. Otherwise cp is still empty.
													case "m_strLabel":
														// Need to map the variable number of <snippet></snippet> blocks to individual <custom_code_piece> blocks
														switch (resId)
														{
															case "10100":
																switch (childNode3.Name)
																{
																	// Piece _0 is the code before the statement, and _1
																	// the code inside it before the semicolon.
																	case "m_aryCodePieces_0":
																		State.CustomCode["BeforeProcCorr"].UserCode = cp;
																		break;
																	case "m_aryCodePieces_1":
																		State.CustomCode["InProcCorrBeforeSemicolon"].UserCode = cp;
																		break;
																}
																break;


															case "10101":
																switch (childNode3.Name)
																{
																	case "m_aryCodePieces_0":
																		State.CustomCode["BeforeProcGplot"].UserCode = cp;
																		break;
																	case "m_aryCodePieces_1":
																		State.CustomCode["InProcGplotBeforeSemicolon"].UserCode = cp;
																		break;
																}
																break;


															case "10102":
																switch (childNode3.Name)
																{
																	case "m_aryCodePieces_0":
																		State.CustomCode["BeforePlotStatement"].UserCode = cp;
																		break;
																	case "m_aryCodePieces_1":
																		State.CustomCode["InPlotStatementBeforeSemicolon"].UserCode = cp;
																		break;
																}
															break;


															case "28035":
																switch (childNode3.Name)
																{
																	case "m_aryCodePieces_0":
																		State.CustomCode["Framework_BeforeTaskHousekeepingCode"].UserCode = cp;
																		break;
																	case "m_aryCodePieces_1":
																		State.CustomCode["Framework_AfterTaskCode"].UserCode = cp;
																		break;
																}
																break;


															default:
																// An unknown ID throws, and the outer catch stops
																// the rest of this custom code node. Other nodes are
																// still migrated.
																throw new Exception("Unhandled custom code piece (ResID=" + resId + ")");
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


					// Proc corr options
					case "m_fCorrTypes":
					{
						// Bits: 1 Pearson, 2 Spearman, 4 Hoeffding, 8 Kendall. For example, 5
						// gives Pearson and Hoeffding. Zero leaves the defaults, with Pearson on.
						int options = Convert.ToInt32(childNode.Attributes.GetNamedItem("Value").Value, 10);
						if (options > 0)
						{
							PropertyGroup propCorrTypes = State.Properties["Properties_CorrelationTypes"] as PropertyGroup;
							PropertyBool propPearson = propCorrTypes.GetPropertyBool("PEARSON");
							// Pearson is explicitly cleared when bit 1 is absent. The other types
							// are only ever switched on.
							propPearson.Value = ((options & 1) > 0);

							if ((options & 2) > 0)
							{
								PropertyBool prop = propCorrTypes.GetPropertyBool("SPEARMAN");
								prop.Value = true;
							}
							if ((options & 4) > 0)
							{
								PropertyBool prop = propCorrTypes.GetPropertyBool("HOEFFDING");
								prop.Value = true;
							}
							if ((options & 8) > 0)
							{
								PropertyBool prop = propCorrTypes.GetPropertyBool("KENDALL");
								prop.Value = true;
							}
						}
					}
					break;


					// Create scatter plot
					case "m_bPlotCorrelation":
						XmlNodeValueToPropertyBool("Properties_CreateScatterPlots", childNode);
					break;


					// Omit missing data
					case "m_bOmitMissing":
						XmlNodeValueToPropertyBool("Properties_OmitMissing", childNode);
					break;


					// Pearson correlation options
					case "m_fPearsonCorrOpts":
					{
						// Bits: 1 ALPHA, 2 COV, 4 SSCP, 8 CSSCP. Bit 16 clear sets NOCORR. For
						// example, 3 gives ALPHA, COV and NOCORR, while 19 gives ALPHA and COV
						// only. Zero changes nothing.
						int options = Convert.ToInt32(childNode.Attributes.GetNamedItem("Value").Value, 10);
						if (options > 0)
						{
							PropertyGroup properties = State.Properties["Properties_PearsonCorrOptions"] as PropertyGroup;

							if ((options & 1) > 0)
							{
								PropertyBool prop = properties.GetPropertyBool("ALPHA");
								prop.Value = true;
							}
							if ((options & 2) > 0)
							{
								PropertyBool prop = properties.GetPropertyBool("COV");
								prop.Value = true;
							}
							if ((options & 4) > 0)
							{
								PropertyBool prop = properties.GetPropertyBool("SSCP");
								prop.Value = true;
							}
							if ((options & 8) > 0)
							{
								PropertyBool prop = properties.GetPropertyBool("CSSCP");
								prop.Value = true;
							}
							if ((options & 16) == 0)
							{
								PropertyBool prop = properties.GetPropertyBool("NOCORR");
								prop.Value = true;
							}
						}
					}
					break;


					// Variance
					case "m_lVariance":
					{
						// Ensure the options are handled correctly
						PropertyVardef variance = State.Properties["Properties_Variance"] as PropertyVardef;
						// Old codes 0 to 3 map to DF, N, WDF and WEIGHT. Anything else falls back
						// to DF.
						switch(childNode.Attributes.GetNamedItem("Value").Value)
						{
							case "0":
								variance.Value = PropertyVardef.Vardef.DF;
								break;
							case "1":
								variance.Value = PropertyVardef.Vardef.N;
								break;
							case "2":
								variance.Value = PropertyVardef.Vardef.Wdf;
								break;
							case "3":
								variance.Value = PropertyVardef.Vardef.Wgt;
								break;
							default:
								variance.Value = PropertyVardef.Vardef.DF;
								break;
						}
					}
					break;


					// Output data set names
					case "m_strOutTablePearson":
						XmlNodeValueToOutputDataSetName("OutDatasets_Pearson", childNode, sDMServer);
					break;

					case "m_strOutTableSpearman":
						XmlNodeValueToOutputDataSetName("OutDatasets_Spearman", childNode, sDMServer);
					break;

					case "m_strOutTableKendall":
						XmlNodeValueToOutputDataSetName("OutDatasets_Kendall", childNode, sDMServer);
					break;

					case "m_strOutTableHoeffding":
						XmlNodeValueToOutputDataSetName("OutDatasets_Hoeffding", childNode, sDMServer);
					break;

					// Create output data sets
					case "m_bSaveDatasets":
						XmlNodeValueToPropertyBool("Properties_SaveOutputData", childNode);
					break;


					// Rev up the printing displayer
					case "m_bShowCorrelation":
						XmlNodeValueToPropertyBool("Properties_ShowResults", childNode);
					break;


					case "m_bShowStats":
					{
						PropertyGroup propResults = State.Properties["Properties_ResultsToDisplay"] as PropertyGroup;
						if (propResults != null)
						{
							PropertyBool prop = propResults.GetPropertyBool("NOSIMPLE");
							// "1" means the statistics are shown, which keeps NOSIMPLE unwritten.
							prop.Value = (childNode.Attributes.GetNamedItem("Value").Value == "1");
						}
					}
					break;


					case "m_bShowProbabilities":
					{
						PropertyGroup propResults = State.Properties["Properties_ResultsToDisplay"] as PropertyGroup;
						if (propResults != null)
						{
							PropertyBool prop = propResults.GetPropertyBool("NOPROB");
							prop.Value = (childNode.Attributes.GetNamedItem("Value").Value == "1");
						}
					}
					break;


					case "m_bRankCoefficients":
					{
						PropertyGroup propResults = State.Properties["Properties_ResultsToDisplay"] as PropertyGroup;
						if (propResults != null)
						{
							PropertyBool prop = propResults.GetPropertyBool("RANK");
							prop.Value = (childNode.Attributes.GetNamedItem("Value").Value == "1");
						}
					}
					break;


					case "m_strBest":
						// An empty value leaves BEST at its default and Show_Best off.
						if (childNode.Attributes.GetNamedItem("Value").Value.Length > 0)
						{
							XmlNodeValueToPropertyInt("Properties_Best", childNode);

							PropertyBool printSummary = GetPropertyBool("Show_Best");
							printSummary.Value = true;
						}
					break;


					// Roles with and partial
					case "m_listWithVars":
					{
						Role roleWith = State.Roles["RoleWITH"];
						foreach (XmlNode childNode1 in childNode.ChildNodes)
						{
							foreach (XmlNode childNode2 in childNode1.ChildNodes)
							{
								switch(childNode2.Name)
								{
									case "m_strVarname":
									{
										string varName = childNode2.Attributes.GetNamedItem("Value").Value;
										Variable var = ActiveData.Columns[varName];
										roleWith.Variables.Add(var);
									}
									break;
									// Note: Sortby is ignored safely now
									case "m_fSortHow":
									break;
								}
							}
						}
					}
					break;


					case "m_listPartialVars":
					{
						Role rolePartial = State.Roles["RolePARTIAL"];
						foreach (XmlNode childNode1 in childNode.ChildNodes)
						{
							foreach (XmlNode childNode2 in childNode1.ChildNodes)
							{
								switch(childNode2.Name)
								{
									case "m_strVarname":
									{
										string varName = childNode2.Attributes.GetNamedItem("Value").Value;
										Variable var = ActiveData.Columns[varName];
										rolePartial.Variables.Add(var);
									}
									break;
									// Note: Sortby is ignored safely now
									case "m_fSortHow":
									break;
								}
							}
						}
					}
					break;
				}
				}
				catch (Exception)
				{
				}
			}

			// XmlState serializes the state as changed above. GUID3 is returned unchanged.
			XML3 = XmlState;
		}
		#endregion
	}
}
