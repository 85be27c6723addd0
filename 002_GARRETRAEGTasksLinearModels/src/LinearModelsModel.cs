/*
 * Builds a PROC GLM program for a linear-models task from the choices a user makes. The
 * constructors set task metadata and the two shared resource managers. The framework's Define
 * overrides then register roles, properties, titles, custom code slots, datasets, input-data slots
 * and panels, and later steps look up by name objects that earlier steps created. GARRETRACode
 * walks these objects in a fixed order, setting CurrentInputData.State before each fragment so
 * that fragment names the right one of six dataset slots. ProcessPre3TaskStateXML fills the same
 * state from an XML document of m_-prefixed elements, and event handlers keep covariate settings,
 * prediction dataset options and the parameter-estimate rule in step with role and option changes.
 */
namespace GARRETRA.EG.Tasks.LinearModels
{
	using System;
	using System.Collections;
	using System.Reflection;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;
	using System.Xml;

	using GARRETRA.EG.Tasks.CommonTaskClasses;
	using GARRETRA.EG.Tasks.TaskSDK;
	using GARRETRA.EG.Utilities;
	using GARRETRA.Shared.AddIns;
	using GARRETRA.SharedUI;

	/// <summary>
	/// Task model whose state lives in the inherited State collections (Roles, Properties, Titles,
	/// CustomCode, OutputData, InputData). Members find objects there by string name, so each name
	/// used in a lookup must match the name given when the object was created in one of the Define
	/// methods. Renaming a property in one place breaks the lookups, conditions and migration cases
	/// that use the old name.
	/// </summary>
	public class LinearModelsModel : TaskModel
	{
		/// <summary>
		/// Sets the metadata the task framework reads: resource keys for names and descriptions,
		/// the category, required and optional product flags, and version 3.1. The task requires
		/// input data with at least one numeric column.
		/// </summary>
		public LinearModelsModel()
			: base()
		{
			// FullName is the full assembly display name, so the add-in name changes whenever the
			// version or culture in the assembly identity changes.
			_AddInName = Assembly.GetExecutingAssembly().FullName;

			AddInDescriptionKey			= "_AddInDescription";
			FriendlyNameKey				= "_FriendlyName";
			TaskNameKey					= "_TaskName";
			_TaskCategoryID				= TaskCategories.Linear;
			TaskDescriptionKey			= "_TaskDescription";

			_CLSID						= "3E8B2599-4E09-4023-A484-87D42158CFA5";
			_RequiresData				= true;
			_GeneratesListOutput		= true;
			ProcsUsedKey				= "_ProcsUsed";
			_ProductsRequired			= GARRETRAProducts.STAT | GARRETRAProducts.Base;
			_ProductsOptional			= GARRETRAProducts.GRAPH;

			_MajorVersion				= 3;
			_MinorVersion				= 1;

			_NumericColsRequired		= 1;
		}

		/// <summary>
		/// Shared by every instance and filled once by the static constructor. The Define methods
		/// pass TaskTranslate into each ResourceID, and the runtime runs the static constructor
		/// before the class is first used, so it is filled by then.
		/// </summary>
		internal static TaskResourceManager TaskTranslate;
		internal static TaskResourceManager TaskNonTranslate;

		static LinearModelsModel()
		{             
			// Both resource sets are found by the assembly's simple name plus ".Translate" or
			// ".DoNotTranslate". Renaming the assembly or those embedded resources breaks every
			// string lookup made through them.
			Assembly assem = Assembly.GetExecutingAssembly();
			TaskTranslate	 = TaskResourceManager.GetResourceManager(assem.GetName().Name + ".Translate", assem);
			TaskNonTranslate = TaskResourceManager.GetResourceManager(assem.GetName().Name + ".DoNotTranslate", assem);
		}

		/// <summary>
		/// Both overrides return the shared static managers rather than per-instance ones, so all
		/// instances resolve resources the same way.
		/// </summary>
		public override TaskResourceManager Translatable
		{
			get
			{
				return TaskTranslate;
			}
		}

		public override TaskResourceManager NonTranslatable
		{
			get
			{
				return TaskNonTranslate;
			}
		}

		/// <summary>
		/// Registers six roles. DefineProperties reads RoleDEP and RoleBY from State.Roles by name,
		/// so this must run first. The handlers on RoleINDEP and RoleCLASS keep the LSMeans
		/// covariate properties and the parameter-estimate rule in step as variables are added or
		/// removed.
		/// </summary>
		public override void DefineRoles()
		{
			State.Roles.Add(new Role("RoleDEP", this));
			// Read back from the collection by name after adding, so it is the instance State
			// holds. The min and max of 1 allow exactly one dependent variable, a limit
			// OnXmlStateChanged also enforces after a state load.
			Role RoleDEP = State.Roles["RoleDEP"];
			RoleDEP.Label = TaskString("RoleDEP.Description");
			RoleDEP.MinNumVars = 1;
			RoleDEP.MaxNumVars = 1;

			Role RoleINDEP = new Role("RoleINDEP", this);
			RoleINDEP.Label = TaskString("RoleINDEP.Description");
			RoleINDEP.MinNumVars = 0;
			RoleINDEP.MaxNumVars = 0;
			// RoleStateChanged adds or removes a per-variable double property on every LSMeans
			// group when a variable enters or leaves this role.
			RoleINDEP.StateChanged += new StateChangedEventHandler(RoleStateChanged);
			State.Roles.Add(RoleINDEP);

			Role RoleCLASS = new Role("RoleCLASS", this);               
			// CLASS variables are not written one statement per variable and carry no per-variable
			// properties. GARRETRACode appends this role's code right after the PROC GLM statement
			// is closed.
			RoleCLASS.IncludePropertiesCode = false;
			RoleCLASS.OneStatementPerVariable = false;
			RoleCLASS.VariablePropertiesType = null;
			RoleCLASS.StateChanged += new StateChangedEventHandler(RoleStateChanged);
			State.Roles.Add(RoleCLASS);

			Role RoleBY= new Role("RoleBY", this);
			// Condition 0 is a constant-true expression. Condition 1 is set at the end of
			// DefineProperties from the plot sort-order expression, because ProcGPlot must exist
			// first.
			RoleBY.Conditions[0].SetExpression("1 = 1", this);
			State.Roles.Add(RoleBY);

			// FREQ and WEIGHT keep the Role defaults. The migration adds at most one variable to
			// each, and only when the stored name is not empty.
			State.Roles.Add(new Role("RoleFREQ", this));
			State.Roles.Add(new Role("RoleWEIGHT", this));
		}

		/// <summary>
		/// Registers every property and wires the conditions between them. Later statements look up
		/// earlier objects by name (RoleDEP variables, GLMEffects, the plot groups), and the last
		/// block builds conditions from the syntax the plot groups generate, so the order of the
		/// additions matters.
		/// </summary>
		public override void DefineProperties()
		{
			base.DefineProperties();

			// Four fragments that GARRETRACode emits one at a time by index. Fragment 0 opens PROC
			// GLM on the dataset named by CurrentInputData's current slot, 1 closes that
			// statement, 2 ends a step with RUN and 3 ends the procedure with QUIT. Fragment 2's
			// condition is set at the end of this method.
			PropertyCodeFragment ProcGLM = new PropertyCodeFragment("ProcGLM", this);
			ProcGLM.Fragments[0].Code = "PROC GLM DATA={0}\r\n";
			ProcGLM.Fragments[0].Parameters[0] = new Parameter(CurrentInputData, "GARRETRACode");
			ProcGLM.Fragments[1].Code = "\t;\r\n";
			ProcGLM.Fragments[2].Code = "\tRUN;\r\n";
			ProcGLM.Fragments[3].Code = "QUIT;\r\n\r\n";
			State.Properties.Add(ProcGLM);

			// OUTPUT statement for plot data; its 17 parameters fill {0} to {16} in order. The
			// OUT= name comes from CurrentInputData, which is slot 3 when GARRETRACode emits this
			// statement. Each statistic name is built from the dependent-variable list with the
			// prefix given as the third argument.
			PropertyCodeFragment OutputStmtForPlot = new PropertyCodeFragment("OutputStmtForPlot", this);
			OutputStmtForPlot.Fragments[0].Code = "\r\n" +
				"\tOUTPUT OUT={0}\r\n" +
				"\t\tPREDICTED={1} RESIDUAL={2} STUDENT={3}\r\n" +
				"\t\tRSTUDENT={4} LCL={5} LCLM={6}\r\n" +
				"\t\tUCL={7} UCLM={8} COOKD={9}\r\n" +
				"\t\tCOVRATIO={10} DFFITS={11} H={12} PRESS={13}\r\n" +
				"\t\tSTDI={14} STDP={15} STDR={16};\r\n";
			OutputStmtForPlot.Fragments[0].Parameters[0] = new Parameter(CurrentInputData, "GARRETRACode", true);
			OutputStmtForPlot.Fragments[0].Parameters[1] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "PREDICTED");
			OutputStmtForPlot.Fragments[0].Parameters[2] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "RESIDUAL");
			OutputStmtForPlot.Fragments[0].Parameters[3] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "STUDENT");
			OutputStmtForPlot.Fragments[0].Parameters[4] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "RSTUDENT");
			OutputStmtForPlot.Fragments[0].Parameters[5] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "LCL");
			OutputStmtForPlot.Fragments[0].Parameters[6] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "LCLM");
			OutputStmtForPlot.Fragments[0].Parameters[7] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "UCL");
			OutputStmtForPlot.Fragments[0].Parameters[8] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "UCLM");
			OutputStmtForPlot.Fragments[0].Parameters[9] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "COOKD");
			OutputStmtForPlot.Fragments[0].Parameters[10] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "COVRATIO");
			OutputStmtForPlot.Fragments[0].Parameters[11] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "DFFITS");
			OutputStmtForPlot.Fragments[0].Parameters[12] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "H");
			OutputStmtForPlot.Fragments[0].Parameters[13] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "PRESS");
			OutputStmtForPlot.Fragments[0].Parameters[14] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "STDI");
			OutputStmtForPlot.Fragments[0].Parameters[15] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "STDP");
			OutputStmtForPlot.Fragments[0].Parameters[16] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "STDR");
			State.Properties.Add(OutputStmtForPlot);

			// Prediction OUTPUT statement split into seven fragments so each group of statistics
			// can be switched on its own. PREDICTED is always written. The residual trio needs
			// AdditionalStatsResidual, the four limits need AdditionalStatsPredLimits, and the
			// diagnostic set needs both SavePredictions and SaveDiagnosticStats. The last two
			// fragments add the semicolon and RUN.
			PropertyCodeFragment OutputStmtForPredict = new PropertyCodeFragment("OutputStmtForPredict", this);
			OutputStmtForPredict.Fragments[0].Code = "\r\n\tOUTPUT OUT={0}";
			OutputStmtForPredict.Fragments[0].Parameters[0] = new Parameter(CurrentInputData, "GARRETRACode", true);
			OutputStmtForPredict.Fragments[1].Code = "\r\n\t\tPREDICTED={0}";
			OutputStmtForPredict.Fragments[1].Parameters[0] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "PREDICTED");
			OutputStmtForPredict.Fragments[2].Code = "\r\n\t\tRESIDUAL={0}\r\n\t\tSTUDENT={1}\r\n\t\tRSTUDENT={2}";
			OutputStmtForPredict.Fragments[2].Parameters[0] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "RESIDUAL");
			OutputStmtForPredict.Fragments[2].Parameters[1] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "STUDENT");
			OutputStmtForPredict.Fragments[2].Parameters[2] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "RSTUDENT");
			OutputStmtForPredict.Fragments[2].Condition.SetExpression("pGroup:PredictionsGroup.pGroup:Properties_AdditionalStats.pBool:AdditionalStatsResidual", this);
			OutputStmtForPredict.Fragments[3].Code = "\r\n\t\tLCL={0}\r\n\t\tLCLM={1}\r\n\t\tUCL={2}\r\n\t\tUCLM={3}";
			OutputStmtForPredict.Fragments[3].Parameters[0] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "LCL");
			OutputStmtForPredict.Fragments[3].Parameters[1] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "LCLM");
			OutputStmtForPredict.Fragments[3].Parameters[2] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "UCL");
			OutputStmtForPredict.Fragments[3].Parameters[3] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "UCLM");
			OutputStmtForPredict.Fragments[3].Condition.SetExpression("pGroup:PredictionsGroup.pGroup:Properties_AdditionalStats.pBool:AdditionalStatsPredLimits", this);
			// The format indexes are not in parameter order: parameters 6 and 7 hold COVRATIO and
			// PRESS, so the output order is COOKD, COVRATIO, DFFITS, H, PRESS, STDI, STDP, STDR.
			// Adding a statistic means matching both the placeholder number and the parameter
			// index.
			OutputStmtForPredict.Fragments[4].Code = "\r\n\t\tCOOKD={0}\r\n\t\tCOVRATIO={6}\r\n\t\tDFFITS={1}\r\n\t\tH={2}\r\n\t\tPRESS={7}\r\n\t\tSTDI={3}\r\n\t\tSTDP={4}\r\n\t\tSTDR={5}";
			OutputStmtForPredict.Fragments[4].Parameters[0] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "COOKD");
			OutputStmtForPredict.Fragments[4].Parameters[1] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "DFFITS");
			OutputStmtForPredict.Fragments[4].Parameters[2] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "H");
			OutputStmtForPredict.Fragments[4].Parameters[3] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "STDI");
			OutputStmtForPredict.Fragments[4].Parameters[4] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "STDP");
			OutputStmtForPredict.Fragments[4].Parameters[5] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "STDR");
			OutputStmtForPredict.Fragments[4].Parameters[6] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "COVRATIO");
			OutputStmtForPredict.Fragments[4].Parameters[7] = new Parameter(State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "PRESS");
			OutputStmtForPredict.Fragments[4].Condition.SetExpression("pGroup:PredictionsGroup.pBool:Properties_SavePredictions & pGroup:PredictionsGroup.pBool:Properties_SaveDiagnosticStats", this);
			OutputStmtForPredict.Fragments[5].Code = ";\r\n";
			OutputStmtForPredict.Fragments[6].Code = "\tRUN;\r\n";
			// The whole statement is dropped unless predictions are requested for the original
			// sample or for additional data.
			OutputStmtForPredict.Condition.SetExpression("pGroup:PredictionsGroup.pBool:Properties_OriginalSample | pGroup:PredictionsGroup.pBool:Properties_AdditionalData", this);
			State.Properties.Add(OutputStmtForPredict);

			// Its condition, set at the end of this method, ties it to BY variables, a prediction
			// request and at least one generated plot.
			PropertyCodeFragment additionalProcGLM = new PropertyCodeFragment("additionalProcGLM", this);
			// Fragments of this codefragment will be added at run-time.
			State.Properties.Add(additionalProcGLM);

			// Holds the model effects. ModelStmt uses its generated code as the right-hand side of
			// the MODEL statement, and MeansPlotsGroup receives the same instance.
			PropertyGLMEffects GLMEffects = new PropertyGLMEffects("GLMEffects", this);
			State.Properties.Add(GLMEffects);

			// MODEL statement: the dependent variable, '=', the effects and a slash. GARRETRACode
			// appends the model options and custom code between fragment 0 and fragment 1, and
			// fragment 1 closes the statement.
			PropertyCodeFragment ModelStmt = new PropertyCodeFragment("ModelStmt", this);
			ModelStmt.Fragments[0].Code = "\tMODEL {0}={1}\t\t/\r\n";
			ModelStmt.Fragments[0].Parameters[0] = new Parameter(State.Roles["RoleDEP"].Variables, "GetVars");
			ModelStmt.Fragments[0].Parameters[1] = new Parameter(State.Properties["GLMEffects"], "GARRETRACode");
			ModelStmt.Fragments[1].Code = "\t;\r\n";
			State.Properties.Add(ModelStmt);

			// TrueCode is the option text for the true state; TabCount 2 indents the option under
			// the MODEL statement. Intercept starts false, and the migration sets it from
			// m_bShowInterceptTests.
			PropertyBool Intercept = new PropertyBool("Intercept", this);
			Intercept.Description.ID = new ResourceID("Intercept.Description", TaskTranslate);
			Intercept.TrueCode = "INTERCEPT";
			Intercept.Value = false;
			Intercept.TabCount = 2;
			Intercept.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.ModelOptions", TaskTranslate);
			State.Properties.Add(Intercept);

			// Groups the four sum-of-squares options. MemberStoredProcessDescriptionsIncludeParent
			// is set so the members' stored-process descriptions include this group.
			PropertyGroup SSGroup = new PropertyGroup("SSGroup", this);
			SSGroup.Description.ID = new ResourceID("SSGroup.Description", TaskTranslate);
			SSGroup.TabCount = 2;
			SSGroup.MemberStoredProcessDescriptionsIncludeParent = true;
			State.Properties.Add(SSGroup);

			// SS1 and SS3 start true and SS2 and SS4 start false. The migration reads all four
			// from bits 0x1, 0x2, 0x4 and 0x8 of m_fSumOfSquares.
			PropertyBool SS1 = new PropertyBool("SS1", this);
			SS1.Description.ID = new ResourceID("SS1.Description", TaskTranslate);
			SS1.TrueCode = "SS1";
			SS1.Value = true;
			SS1.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.ModelOptions", TaskTranslate);
			SSGroup.Properties.Add(SS1);

			PropertyBool SS2 = new PropertyBool("SS2", this);
			SS2.Description.ID = new ResourceID("SS2.Description", TaskTranslate);
			SS2.TrueCode = "SS2";
			SS2.Value = false;
			SS2.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.ModelOptions", TaskTranslate);
			SSGroup.Properties.Add(SS2);

			PropertyBool SS3 = new PropertyBool("SS3", this);
			SS3.Description.ID = new ResourceID("SS3.Description", TaskTranslate);
			SS3.TrueCode = "SS3";
			SS3.Value = true;
			SS3.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.ModelOptions", TaskTranslate);
			SSGroup.Properties.Add(SS3);

			PropertyBool SS4 = new PropertyBool("SS4", this);
			SS4.Description.ID = new ResourceID("SS4.Description", TaskTranslate);
			SS4.TrueCode = "SS4";
			SS4.Value = false;
			SS4.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.ModelOptions", TaskTranslate);
			SSGroup.Properties.Add(SS4);

			// SOLUTION starts as always true. RoleStateChanged clears ValueIsAlwaysTrue once
			// RoleCLASS has variables and sets it again when RoleCLASS is empty. This option is
			// not parameterizable.
			PropertyBool ShowParameterEstimates = new PropertyBool("ShowParameterEstimates", this);
			ShowParameterEstimates.Description.ID = new ResourceID("ShowParameterEstimates.Description", TaskTranslate);
			ShowParameterEstimates.TrueCode = "SOLUTION";
			ShowParameterEstimates.Value = true;
			ShowParameterEstimates.TabCount = 2;
			ShowParameterEstimates.ValueIsAlwaysTrue = true;
			ShowParameterEstimates.Parameterizable = false;
			State.Properties.Add(ShowParameterEstimates);

			PropertyBool CLPARM = new PropertyBool("CLPARM", this);
			CLPARM.Description.ID = new ResourceID("CLPARM.Description", TaskTranslate);
			CLPARM.TrueCode = "CLPARM";
			CLPARM.Value = false;
			CLPARM.TabCount = 2;
			// CLPARM applies only while ShowParameterEstimates is on, and ConfidenceLevel below
			// requires both.
			CLPARM.Condition.SetExpression("pBool:ShowParameterEstimates", this);
			CLPARM.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.ModelOptions", TaskTranslate);
			State.Properties.Add(CLPARM);

			// Offers 90, 95 and 99 with 95 chosen. Because OnlyAllowValuesInList is false, other
			// values are also accepted. The migration sets it through SetPercentValue from
			// m_strConfidenceLevel.
			PropertyConfidenceLevel ConfidenceLevel = new PropertyConfidenceLevel("ConfidenceLevel", this);
			ConfidenceLevel.Description.ID = new ResourceID("PropConfidenceLevel.Description", TaskTranslate);
			ConfidenceLevel.Values.Add(90);
			ConfidenceLevel.Values.Add(95);
			ConfidenceLevel.Values.Add(99);
			ConfidenceLevel.Percent = "95";
			ConfidenceLevel.OnlyAllowValuesInList = false;
			ConfidenceLevel.TabCount = 2;
			ConfidenceLevel.Condition.SetExpression("pBool:CLPARM & pBool:ShowParameterEstimates", this);
			ConfidenceLevel.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.ModelOptions", TaskTranslate);
			State.Properties.Add(ConfidenceLevel);

			// E, the four EGroup members and Aliasing all start false. The migration reads them
			// from bits 0x1, 0x2 to 0x10 and 0x20 of m_fEstimableFunctions.
			PropertyBool ShowGeneralEstimableFunctions = new PropertyBool("ShowGeneralEstimableFunctions", this);
			ShowGeneralEstimableFunctions.Description.ID = new ResourceID("ShowGeneralEstimableFunctions.Description", TaskTranslate);
			ShowGeneralEstimableFunctions.TrueCode = "E";
			ShowGeneralEstimableFunctions.Value = false;
			ShowGeneralEstimableFunctions.TabCount = 2;
			ShowGeneralEstimableFunctions.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.AdvancedOptions", TaskTranslate);
			State.Properties.Add(ShowGeneralEstimableFunctions);

			PropertyGroup EGroup = new PropertyGroup("EGroup", this);
			EGroup.Description.ID = new ResourceID("EGroup.Description", TaskTranslate);
			EGroup.TabCount = 2;
			EGroup.MemberStoredProcessDescriptionsIncludeParent = true;
			EGroup.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.AdvancedOptions", TaskTranslate);
			State.Properties.Add(EGroup);

			PropertyBool EType1 = new PropertyBool("EType1", this);
			EType1.Description.ID = new ResourceID("EType1.Description", TaskTranslate);
			EType1.TrueCode = "E1";
			EType1.Value = false;
			EType1.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.AdvancedOptions", TaskTranslate);
			EGroup.Properties.Add(EType1);

			PropertyBool EType2 = new PropertyBool("EType2", this);
			EType2.Description.ID = new ResourceID("EType2.Description", TaskTranslate);
			EType2.TrueCode = "E2";
			EType2.Value = false;
			EType2.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.AdvancedOptions", TaskTranslate);
			EGroup.Properties.Add(EType2);

			PropertyBool EType3 = new PropertyBool("EType3", this);
			EType3.Description.ID = new ResourceID("EType3.Description", TaskTranslate);
			EType3.TrueCode = "E3";
			EType3.Value = false;
			EType3.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.AdvancedOptions", TaskTranslate);
			EGroup.Properties.Add(EType3);

			PropertyBool EType4 = new PropertyBool("EType4", this);
			EType4.Description.ID = new ResourceID("EType4.Description", TaskTranslate);
			EType4.TrueCode = "E4";
			EType4.Value = false;
			EType4.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.AdvancedOptions", TaskTranslate);
			EGroup.Properties.Add(EType4);

			PropertyBool Aliasing = new PropertyBool("Aliasing", this);
			Aliasing.Description.ID = new ResourceID("Aliasing.Description", TaskTranslate);
			Aliasing.TrueCode = "ALIASING";
			Aliasing.Value = false;
			Aliasing.TabCount = 2;
			Aliasing.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.AdvancedOptions", TaskTranslate);
			State.Properties.Add(Aliasing);

			// XPX and INVERSE are grouped here, and each is set from its own m_bXPX or m_bInverse
			// element during migration.
			PropertyGroup MatricesToShow = new PropertyGroup("MatricesToShow", this);
			MatricesToShow.Description.ID = new ResourceID("MatricesToShow.Description", TaskTranslate);
			MatricesToShow.TabCount = 2;
			MatricesToShow.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.AdvancedOptions", TaskTranslate);
			State.Properties.Add(MatricesToShow);

			PropertyBool XPX = new PropertyBool("XPX", this);
			XPX.Description.ID = new ResourceID("XPX.Description", TaskTranslate);
			XPX.TrueCode = "XPX";
			XPX.Value = false;
			XPX.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.AdvancedOptions", TaskTranslate);
			MatricesToShow.Properties.Add(XPX);

			PropertyBool Inverse = new PropertyBool("Inverse", this);
			Inverse.Description.ID = new ResourceID("Inverse.Description", TaskTranslate);
			Inverse.TrueCode = "INVERSE";
			Inverse.Value = false;
			Inverse.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.AdvancedOptions", TaskTranslate);
			MatricesToShow.Properties.Add(Inverse);

			// ZETA starts at 1e-8, is checked with ValidationType.Greater inside the 0 to 1 range,
			// and applies only when Type III or Type IV estimable functions are chosen in EGroup.
			PropertyDouble Zeta = new PropertyDouble("Zeta", this);
			Zeta.Description.ID = new ResourceID("Zeta.Description", TaskTranslate);
			Zeta.GARRETRAOption = "ZETA";
			Zeta.ShowGARRETRAOption = true;
			Zeta.Value = 0.00000001;
			Zeta.Min = 0.0;
			Zeta.Max = 1.0;
			Zeta.Validation = Property.ValidationType.Greater;
			Zeta.TabCount = 2;
			Zeta.Condition.SetExpression("pGroup:EGroup.pBool:EType3 | pGroup:EGroup.pBool:EType4", this);
			Zeta.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.AdvancedOptions", TaskTranslate);
			State.Properties.Add(Zeta);

			// SINGULAR starts at 1e-7 and uses the same range and validation as Zeta, but has no
			// condition.
			PropertyDouble Singular = new PropertyDouble("Singular", this);
			Singular.Description.ID = new ResourceID("Singular.Description", TaskTranslate);
			Singular.GARRETRAOption = "SINGULAR";
			Singular.ShowGARRETRAOption = true;
			Singular.Value = 0.0000001;
			Singular.Min = 0.0;
			Singular.Max = 1.0;
			Singular.Validation = Property.ValidationType.Greater;
			Singular.TabCount = 2;
			Singular.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.AdvancedOptions", TaskTranslate);
			State.Properties.Add(Singular);

			PropertyBool Tolerance = new PropertyBool("Tolerance", this);
			Tolerance.Description.ID = new ResourceID("Tolerance.Description", TaskTranslate);
			Tolerance.TrueCode = "TOLERANCE";
			Tolerance.Value = false;
			Tolerance.TabCount = 2;
			Tolerance.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.AdvancedOptions", TaskTranslate);
			State.Properties.Add(Tolerance);

			// Its children are the user's LSMeans groups. The two flags make an XML load both
			// remove children that are absent from the XML and add children found in it. The
			// migration names new children obj0, obj1 and so on, counting on from the current
			// number of children.
			PropertyGroup LSMeansEffectsSettings = new PropertyGroup("LSMeansEffectsSettings", this);
			LSMeansEffectsSettings.TabCount = 1;
			LSMeansEffectsSettings.Properties.RemoveExistingObjectsNotInXml = true;
			LSMeansEffectsSettings.Properties.AddNewObjectsFoundInXml = true;
			State.Properties.Add(LSMeansEffectsSettings);

			PropertyGroup MeansEffectsSettings = new PropertyGroup("MeansEffectsSettings", this);
			MeansEffectsSettings.TabCount = 1;
			// Means groups are created by the user too, so loading XML replaces the set completely.
			MeansEffectsSettings.Properties.RemoveExistingObjectsNotInXml = true;
			MeansEffectsSettings.Properties.AddNewObjectsFoundInXml = true;
			State.Properties.Add(MeansEffectsSettings);

			// Holds the four plot groups added below. It is pointed at RoleBY with code index 1,
			// and its own condition is set further down once every plot group can report its
			// syntax.
			PlotsPropertyGroups ProcGPlot = new PlotsPropertyGroups("ProcGPlot", this);
			ProcGPlot.ByRole = State.Roles["RoleBY"];
			ProcGPlot.ByRoleGARRETRACodeIndex = 1;
			State.Properties.Add(ProcGPlot);

			// Receives the same GLMEffects instance as ModelStmt and a stored-process category
			// that SetStoredProcessCategoryOnMembers copies to its members. Its informational note
			// is switched on, and DefineOutputDatasets later gives it the temporary LSMeans
			// dataset.
			MeansPlotsPropertyGroup MeansPlotsGroup = new MeansPlotsPropertyGroup("MeansPlotsGroup", this);
			MeansPlotsGroup.GLMEffects = GLMEffects;
			MeansPlotsGroup.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Means", TaskTranslate);
			MeansPlotsGroup.SetStoredProcessCategoryOnMembers(MeansPlotsGroup.StoredProcessCategory);
			State.Properties.Add(MeansPlotsGroup);
			ProcGPlot.AddPlotGroup("MeansPlotsGroup");
			((PropertyBool)MeansPlotsGroup.GetPropertyBool("DisplayInformationalNote")).Value = true;

			// EnableShowLimits is turned off and the ShowLimits option list is hidden while its
			// condition is false. The migration still sets ShowLimits from m_lPredLimits.
			PredictedPlotsPropertyGroup PredictedPlotsGroup = new PredictedPlotsPropertyGroup("PredictedPlotsGroup", this);
			((PropertyBool)PredictedPlotsGroup.GetPropertyBool("EnableShowLimits")).Value = false;
			((PropertyOptionList)PredictedPlotsGroup.GetPropertyOptionList("Properties_ShowLimits")).HideWhenConditionFalse = true;
			PredictedPlotsGroup.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Predicted", TaskTranslate);
			PredictedPlotsGroup.SetStoredProcessCategoryOnMembers(PredictedPlotsGroup.StoredProcessCategory);
			State.Properties.Add(PredictedPlotsGroup);
			ProcGPlot.AddPlotGroup("PredictedPlotsGroup");

			ResidualPlotsPropertyGroup ResidualPlotsGroup = new ResidualPlotsPropertyGroup("ResidualPlotsGroup", this);
			ResidualPlotsGroup.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Residual", TaskTranslate);
			ResidualPlotsGroup.SetStoredProcessCategoryOnMembers(ResidualPlotsGroup.StoredProcessCategory);
			State.Properties.Add(ResidualPlotsGroup);
			ProcGPlot.AddPlotGroup("ResidualPlotsGroup");

			InfluencePlotsPropertyGroup InfluencePlotsGroup = new InfluencePlotsPropertyGroup("InfluencePlotsGroup", this);
			InfluencePlotsGroup.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Influence", TaskTranslate);
			InfluencePlotsGroup.SetStoredProcessCategoryOnMembers(InfluencePlotsGroup.StoredProcessCategory);
			State.Properties.Add(InfluencePlotsGroup);
			ProcGPlot.AddPlotGroup("InfluencePlotsGroup");

			// True when at least one observed-means plot will be drawn: a positive one-way count
			// with main-effect plots chosen, or a positive two-way count with two-way plots
			// chosen, and in both cases WhatToPlot set to ObservedMeans. ORed with each plot
			// group's own syntax, it decides whether ProcGPlot and its title are emitted.
			string atLeastOneMeansPlot = "((pGroup:MeansPlotsGroup.pInt:OneWayClassificationEffectsCount > 0 & pGroup:MeansPlotsGroup.pBool:DependentMeansForMainEffects) | (pGroup:MeansPlotsGroup.pInt:TwoWayClassificationEffectsCount > 0 & pGroup:MeansPlotsGroup.pBool:DependentMeansForTwoWayEffects)) & pGroup:MeansPlotsGroup.pOpList:WhatToPlot.ObservedMeans";
			string anyPlotsGeneratedConditional = String.Format("({0}) | ({1}) | ({2}) | ({3})",
				atLeastOneMeansPlot,
				PredictedPlotsGroup.AnyPlotsGeneratedConditionalSyntax,
				ResidualPlotsGroup.AnyPlotsGeneratedConditionalSyntax,
				InfluencePlotsGroup.AnyPlotsGeneratedConditionalSyntax);
			ProcGPlot.Condition.SetExpression(anyPlotsGeneratedConditional, this);
			ProcGPlot.GPlotTitle.Condition.SetExpression(anyPlotsGeneratedConditional, this);

			// Added after the plot groups. The conditions set earlier in this method already refer
			// to its members by path text.
			PredictionsPropertyGroup PredictionsGroup = new PredictionsPropertyGroup("PredictionsGroup", this);
			PredictionsGroup.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Predictions", TaskTranslate);
			PredictionsGroup.SetStoredProcessCategoryOnMembers(PredictionsGroup.StoredProcessCategory);
			State.Properties.Add(PredictionsGroup);
            
			// RoleBY's second condition and the plot OUTPUT statement share the same sort-order
			// expression from ProcGPlot.
			State.Roles["RoleBY"].Conditions[1].SetExpression(ProcGPlot.PlotsGenerated(PlotsPropertyGroup.GeneratedCodeType.ByRoleSortOrder), this);
			OutputStmtForPlot.Condition.SetExpression(ProcGPlot.PlotsGenerated(PlotsPropertyGroup.GeneratedCodeType.ByRoleSortOrder), this);
			// The extra NOPRINT PROC GLM step is emitted only with BY variables, a prediction
			// request and at least one plot. Example: BY present, OriginalSample on and one
			// residual plot chosen make this true, and fragment 2 below true as well, so the main
			// step ends with RUN and the prediction OUTPUT statement lands in the extra step.
			additionalProcGLM.Condition.SetExpression(String.Format("role:RoleBY.count > 0 & (pGroup:PredictionsGroup.pBool:Properties_OriginalSample | pGroup:PredictionsGroup.pBool:Properties_AdditionalData) & ({0})", ProcGPlot.AnyPlotsGeneratedConditionalSyntax), this);
			// RUN after the main step is left out only with BY variables, a prediction request and
			// no plots. additionalProcGLM is then false too, so the prediction OUTPUT statement
			// continues the main step and brings its own RUN. The two conditions must stay
			// opposite whenever BY variables and a prediction request are both present.
			ProcGLM.Fragments[2].Condition.SetExpression(String.Format("! ( role:RoleBY.count > 0 & ( (pGroup:PredictionsGroup.pBool:Properties_OriginalSample | pGroup:PredictionsGroup.pBool:Properties_AdditionalData) & !({0}) ))", ProcGPlot.AnyPlotsGeneratedConditionalSyntax), this);        
		}

		/// <summary>
		/// Adds, after the base titles, the PROC GLM title, the plot title, the predictions title
		/// and the footnote. The plot title is the GPlotTitle owned by ProcGPlot, so
		/// DefineProperties must already have run; its condition was set there.
		/// </summary>
		public override void DefineTitles()
		{
			base.DefineTitles();

			TitleSection TitleProcGLM = new TitleSection("TitleProcGLM", this);
			TitleProcGLM.Description.ID = new ResourceID("TitleProcGLM_Description", TaskTranslate);
			TitleProcGLM.TaskDefault.ID = new ResourceID("TitleProcGLM_Default", TaskTranslate);
			TitleProcGLM.GARRETRAOption = "TITLE";
			State.Titles.Add(TitleProcGLM);

			TitleSection TitlePlots = ((PlotsPropertyGroups)State.Properties["ProcGPlot"]).GPlotTitle;
			TitlePlots.TaskDefault.ID = new ResourceID("TitlePlots_Default", TaskTranslate);
			State.Titles.Add(TitlePlots);

			TitleSection TitlePredictions = new TitleSection("TitlePredictions", this);
			TitlePredictions.Description.ID = new ResourceID("TitlePredictions_Description", TaskTranslate);
			TitlePredictions.TaskDefault.ID = new ResourceID("TitlePredictions_Default", TaskTranslate);
			// The predictions title appears only when predictions are both displayed and shown.
			TitlePredictions.Condition.SetExpression("pGroup:PredictionsGroup.pBool:Properties_DisplayOutput & pGroup:PredictionsGroup.pBool:Properties_ShowPredictions", this);
			TitlePredictions.GARRETRAOption = "TITLE";
			State.Titles.Add(TitlePredictions);

			// The footnote takes its defaults from the global footnote defaults and its
			// description from TranslateSDK instead of this task's resources.
			TitleSection Footnote = new TitleSection("Footnote", this);
			Footnote.GlobalDefaultType = TitleSection.GlobalDefaultTypes.FootnoteDefaults;
			Footnote.Description.ID = new ResourceID("DefaultFootnote_Description", TranslateSDK);
			Footnote.GARRETRAOption = "FOOTNOTE";
			State.Titles.Add(Footnote);
		}

		/// <summary>
		/// Four named insertion points in the PROC GLM step. GARRETRACode appends each one by name,
		/// and the migration fills them for resource IDs 8400 and 8401. The other slot names the
		/// migration writes to must already be in State.CustomCode when it runs.
		/// </summary>
		public override void DefineCustomCode()
		{
			base.DefineCustomCode();

			CustomCodePiece CCBeforeProcGLM = new CustomCodePiece("BeforeProcGLM", this);
			State.CustomCode.Add(CCBeforeProcGLM);

			CustomCodePiece CCInProcGLMBeforeSemicolon = new CustomCodePiece("InProcGLMBeforeSemicolon", this);
			State.CustomCode.Add(CCInProcGLMBeforeSemicolon);

			CustomCodePiece CCBeforeModelStmt = new CustomCodePiece("BeforeModelStmt", this);
			State.CustomCode.Add(CCBeforeModelStmt);

			CustomCodePiece CCInModelStmtBeforeSemicolon = new CustomCodePiece("InModelStmtBeforeSemicolon", this);
			State.CustomCode.Add(CCInModelStmtBeforeSemicolon);
		}

		/// <summary>
		/// Declares the intermediate datasets and adjusts OutDatasets_PredOut. That dataset is
		/// looked up rather than created, so it must already be in State.OutputData. This method
		/// also reads MeansPlotsGroup, so the properties must be defined first.
		/// </summary>
		public override void DefineOutputDatasets()
		{
			// Holds the additional data to predict and keeps the input columns the model does not
			// use. It is active only while the AdditionalData option is on, and it becomes
			// CurrentInputData slot 1.
			Dataset AdditionalDataToPredict = new Dataset("WithAdditionalDataToPredict", this);
			AdditionalDataToPredict.RootName = "TMP0TempTableAddtnlPredictData";
			AdditionalDataToPredict.ContainsUnusedVarsFromInput = true;
			AdditionalDataToPredict.UnusedVarsNeeded = true;
			AdditionalDataToPredict.Condition.SetExpression("pGroup:PredictionsGroup.pBool:Properties_AdditionalData", this);
			State.OutputData.Add(AdditionalDataToPredict);

			// Target of the BY sort, named automatically; it is slot 2, the dataset PROC GLM
			// reads.
			Dataset Sorted = new Dataset("Sorted", this);
			Sorted.RootName = "SORTTempTableSorted";
			Sorted.AutoName = true;
			State.OutputData.Add(Sorted);

			Dataset OutDatasets_TempPlotOut = new Dataset("OutDatasets_TempPlotOut", this);
			OutDatasets_TempPlotOut.RootName = "TMP1TempTableForPlots";
			State.OutputData.Add(OutDatasets_TempPlotOut);

			Dataset OutDatasets_PredOut = State.OutputData["OutDatasets_PredOut"];
			// The root name is fixed text plus the trimmed member name of the active data: member
			// ' CARS ' gives PREDLinModelPredictsCARS, and with no active data the suffix is
			// empty. ActiveDataHasChanged rebuilds it the same way.
			OutDatasets_PredOut.RootName = String.Format("PREDLinModelPredicts{0}", ActiveData.Exists ? ActiveData.Member.Trim() : String.Empty);
			OutDatasets_PredOut.ShowLabel = true;
			OutDatasets_PredOut.Description.ID = new ResourceID("IDS_LINEAR_DATASET_LABEL_PREDICTIONS", TaskTranslate);
			OutDatasets_PredOut.Description.ID.Parameters[0] = new Parameter(ActiveData, "ShortName");
			OutDatasets_PredOut.ContainsUnusedVarsFromInput = true;

			// Active only while SavePredictions is off; it is slot 5 in CurrentInputData.
			Dataset OutDatasets_TempPredOut = new Dataset("OutDatasets_TempPredOut", this);
			OutDatasets_TempPredOut.RootName = "TMP2TempTablePredicitons";
			OutDatasets_TempPredOut.Condition.SetExpression("!pGroup:PredictionsGroup.pBool:Properties_SavePredictions", this);			
			State.OutputData.Add(OutDatasets_TempPredOut);

			// The temporary LSMeans dataset is handed to MeansPlotsGroup through TempMeansOutput,
			// so both refer to one instance.
			Dataset OutDatasets_TempLSMeansOut = new Dataset("OutDatasets_TempLSMeansOut", this);
			OutDatasets_TempLSMeansOut.RootName = "TMP3TempTableLSMeans";
			State.OutputData.Add(OutDatasets_TempLSMeansOut);
			MeansPlotsPropertyGroup MeansPlotsGroup = (MeansPlotsPropertyGroup)GetPropertyGroup("MeansPlotsGroup");
			MeansPlotsGroup.TempMeansOutput = OutDatasets_TempLSMeansOut;
		}

		public override void DefineCurrentInputData()
		{
			// Must run after DefineOutputDatasets, since slots 1 to 5 are fetched from
			// State.OutputData by name. GARRETRACode later picks a slot by setting
			// CurrentInputData.State.
			base.DefineCurrentInputData();

			// These slot numbers are the State values used in GARRETRACode.
			CurrentInputData.Set(0, ActiveData);
			CurrentInputData.Set(1, State.OutputData["WithAdditionalDataToPredict"]);
			CurrentInputData.Set(2, State.OutputData["Sorted"]);
			CurrentInputData.Set(3, State.OutputData["OutDatasets_TempPlotOut"]);
			CurrentInputData.Set(4, State.OutputData["OutDatasets_PredOut"]);
			CurrentInputData.Set(5, State.OutputData["OutDatasets_TempPredOut"]);
		}

		public override void DefineStateObjectDependencies()
		{
			// Predictions Group

			PropertyGroup PredictionsGroup = State.Properties.GetPropertyGroup("PredictionsGroup");

			// Hooks both data-to-predict switches to DataToPredictChanged so the DROP or WHERE
			// options on the prediction datasets follow them. A property that is not found is
			// skipped instead of causing a failure.
			PropertyBool PgPredictionsOriginalSample = PredictionsGroup.GetPropertyBool("Properties_OriginalSample");
            if (PgPredictionsOriginalSample != null)
            {
                PgPredictionsOriginalSample.StateChanged += new StateChangedEventHandler(DataToPredictChanged);
            }

            PropertyBool PgPredictionsAdditionalData = PredictionsGroup.GetPropertyBool("Properties_AdditionalData");
            if (PgPredictionsAdditionalData != null)
            {
                PgPredictionsAdditionalData.StateChanged += new StateChangedEventHandler(DataToPredictChanged);
            }

			base.DefineStateObjectDependencies();
		}

		/// <summary>
		/// Fills this task's state from an XML document whose root element has m_-prefixed setting
		/// elements as children, then returns the resulting state XML in XML3; GUID3 is left
		/// unchanged. The work is one pass in document order, so m_listEffects must come before
		/// m_arrayLSMeans and m_arrayMeans, which look up effect IDs it records.
		/// m_mapCodeStatements must also come before them for the IDs 8402 and 8403 to be applied.
		/// Element names the switch does not list are ignored.
		/// </summary>
		public void ProcessPre3TaskStateXML(string XMLPre3, ref string GUID3, out string XML3)
		{
			XmlDocument xml3Doc;
			string strDmServer 				= string.Empty;
			Hashtable randomGLMEffects 		= new Hashtable();
			// Maps the ID of each class effect to its position among class effects only;
			// debugIndex is the next free position.
			Hashtable effectIDHashtable 	= new Hashtable();
			int debugIndex = 0;

			// Custom code texts for resource IDs 8402 and 8403. They are held until each LSMeans
			// or means group is created and are then copied onto that group's named insertion
			// points.
			string tempLSeffects		= string.Empty;
			string tempLSparameters		= string.Empty;
			string tempLSattargs		= string.Empty;
			string tempLSparameters2	= string.Empty;

			// Migration mode is enabled and the model connected before any role or property is
			// written.
			EnablePre3TaskMigration();

			Connect(null); 

			xml3Doc = new XmlDocument();
			// With a null resolver, XmlDocument does not fetch external resources such as DTDs
			// while parsing.
			xml3Doc.XmlResolver = null;
			xml3Doc.LoadXml(XMLPre3);

			// The first pass only reads m_strDMServer, so the dataset-name cases in the second
			// pass have the server wherever that element sits. If it appears more than once, the
			// last value wins.
			foreach(XmlNode node in xml3Doc.FirstChild.ChildNodes)
			{
				if (node.Name == null)
					continue;
				else
				{
					string node_Name;
					node_Name = node.Name;
					// IsInterned returns the interned instance or null. The literals it is
					// compared with are interned, so a name equal to one of them is always
					// interned too, and the comparison result does not change.
					node_Name = string.IsInterned (node_Name);
	
					if (node_Name == "m_strDMServer")
					{
						strDmServer = node.Attributes.GetNamedItem("Value").Value;
					}
				}
			}                

			// The second pass dispatches on element name. Comment nodes and settings that are
			// recognized but not used end in a bare break.
			foreach(XmlNode node in xml3Doc.FirstChild.ChildNodes)
			{
				string nodeName = node.Name;
				switch (nodeName)
				{
					case "#comment":
						break;
					case "strFriendlyName":
						break;
					case "m_listVARVars":
						break;
					case "m_listByVars":
						XmlNodeToByRole(node, "RoleBY");
						break;
					case "m_listClassVars":
						XmlNodeToClassRole(node, "RoleCLASS");
						break;
					// An empty name leaves the role empty. A non-empty name is looked up in
					// ActiveData.Columns, so the active data must already be connected.
					case "m_strFreqVar":
						Role freqRole = State.Roles["RoleFREQ"];
						string freqVarname = node.Attributes.GetNamedItem("Value").Value;
						if (freqVarname.Length > 0)
							freqRole.Variables.Add(ActiveData.Columns[freqVarname]);
						break;
					case "m_strWeightVar":
						Role weightRole = State.Roles["RoleWEIGHT"];
						string weightVarname = node.Attributes.GetNamedItem("Value").Value;
						if (weightVarname.Length > 0)
							weightRole.Variables.Add(ActiveData.Columns[weightVarname]);
						break;
					case "m_strIDVar":
						break;

					case "m_listOutputVars":
						break;
					case "m_fOutputDatasetIsFile":
						break;
					case "m_fOutputDatasetCreate":
						break;
					case "m_listOutputDatasets":
						break;
					// Both dataset-name cases pass the server read in the first pass.
					case "m_strPredOutTablePerm":
						XmlNodeValueToOutputDataSetName("OutDatasets_PredOut", node, strDmServer);										
						break;
					case "m_strDataToPredict":
						XmlNodeValueToInputDataSetName("AdditionalDataToPredict", node, strDmServer);
						break;
					case "m_listGARRETRATitles":
						break;
					case "m_listRTFTitles":
						break;
					// Each pair maps a section ID stored in the XML to the title section of that
					// name created in DefineTitles.
					case "m_arySections":
						XmlNodeToTitles(node, new string[,] 
							{{"8227", "TitleProcGLM"}, {"8230", "TitlePlots"}, {"8233", "TitlePredictions"}, 
							 {"28020", "Footnote"}});
						break;
					case "m_strDMServer":  // Handled above
						break;
					case "m_strDMActiveDataSource":
						break;
					case "m_strDMTableName":
						break;
					case "m_strDMCommand":
						break;
					case "m_strDMProviderSource":
						break;
					case "m_mapTaskVarLabels":
						XmlNodeToTaskVarLabel(node);
						break;
					case "m_mapTaskVarFormats":
						XmlNodeToTaskVarFormat(node);
						break;
					case "m_mapOutputDataSets":
						break;
					case "m_lActiveStatementID":
						break;

					// Each child is one code statement. Its m_lResID picks the target slots, and
					// each m_aryCodePieces_N child under m_aryCodePieces carries its text in
					// m_lstrCode. Piece 0 goes to the slot before the statement and piece 1 to the
					// slot before its semicolon.
					case "m_mapCodeStatements":
					{
						foreach(XmlNode CSGInstanceNode in node.ChildNodes)
						{
							// Reset for each statement. m_lResID must come before m_aryCodePieces
							// inside the statement; otherwise the empty ID reaches the default
							// branch and throws.
							var resID_variable = string.Empty;

							foreach(XmlNode xmlNodeCSG in CSGInstanceNode.ChildNodes)
							{
								string nodeNameCSG = xmlNodeCSG.Name;
								// Only m_aryCodePieces leaves this switch for the processing
								// below. Every other child, including m_lResID once recorded,
								// moves on to the next child.
								switch(nodeNameCSG)
								{
									case "m_lResID":  // This is a resource id
										resID_variable = xmlNodeCSG.Attributes.GetNamedItem("Value").Value;
										continue;
									case "m_lID":
										continue;
									case "m_aryCodePieces":
										break;
									case "m_bEnabled":
										continue;
									default:
										continue;
								}
	
								foreach(XmlNode xmlNodeCPG in xmlNodeCSG.ChildNodes)
								{
									string codeText = string.Empty;
									// Inside a piece, m_lstrCode only stores the text, and the
									// assignment runs when m_strLabel is reached. m_strLabel must
									// therefore follow m_lstrCode, or an empty text is assigned. A
									// piece without m_strLabel assigns nothing.
									foreach(XmlNode xmlNodeCP in xmlNodeCPG.ChildNodes)
									{
										switch(xmlNodeCP.Name)
										{
											case "m_lstrCode":
												codeText = xmlNodeCP.Attributes.GetNamedItem("Value").Value;
												continue;
											case "m_strLabel":
												break;
											default:
												continue;
										}

										// This switch runs once for each m_strLabel. Piece names
										// other than _0 and _1 are ignored, while an unknown
										// resource ID throws and stops the whole load.
										switch (resID_variable)
										{
											case "8400":
																					
												switch(xmlNodeCPG.Name)
												{
													case "m_aryCodePieces_0":
														State.CustomCode["BeforeProcGLM"].UserCode = codeText;
														break;
													case "m_aryCodePieces_1":
														State.CustomCode["InProcGLMBeforeSemicolon"].UserCode = codeText;
														break;
												}

												break;

											case "8401":
												
												switch(xmlNodeCPG.Name)
												{
													case "m_aryCodePieces_0":
														State.CustomCode["BeforeModelStmt"].UserCode = codeText;
														break;
													case "m_aryCodePieces_1":
														State.CustomCode["InModelStmtBeforeSemicolon"].UserCode = codeText;
														break;
												}

												break;

											// IDs 8402 and 8403 are only stored here, because the
											// LSMeans and means groups they apply to are created
											// later, one at a time.
											case "8402":
											
												switch(xmlNodeCPG.Name)
												{
													case "m_aryCodePieces_0":
														tempLSeffects = codeText;
														break;
													case "m_aryCodePieces_1":
														tempLSparameters = codeText;
														break;
												}

												break;

											case "8403":
												
												switch(xmlNodeCPG.Name)
												{
													case "m_aryCodePieces_0":
														tempLSattargs = codeText;
														break;
													case "m_aryCodePieces_1":
														tempLSparameters2 = codeText;
														break;
												}

												break;

											case "8404":
												
												switch(xmlNodeCPG.Name)
												{
													case "m_aryCodePieces_0":
														State.CustomCode["BeforeLSMeansPredictedEffectsStmt"].UserCode = codeText;
														break;
													case "m_aryCodePieces_1":
														State.CustomCode["InLSMeansPredictedEffectsStmtBeforeSemicolon"].UserCode = codeText;
														break;
												}

												break;

											case "8405":
												
												switch(xmlNodeCPG.Name)
												{
													case "m_aryCodePieces_0":
														State.CustomCode["Plots_Before_PredictedProcGPLOT"].UserCode = codeText;
														break;
													case "m_aryCodePieces_1":
														State.CustomCode["Plots_PredictedProcGPLOT_BeforeSemicolon"].UserCode = codeText;
														break;
												}

												break;

											case "8406":
												
												switch(xmlNodeCPG.Name)
												{
													// 8406 copies each piece onto both the one-way and
													// the two-way means plot slots.
													case "m_aryCodePieces_0":
														State.CustomCode["Plots_Before_MeansDepVsClass"].UserCode = codeText;
														State.CustomCode["Plots_Before_MeansDepVsClassTwoWay"].UserCode = codeText;
														break;
													case "m_aryCodePieces_1":
														State.CustomCode["Plots_MeansDepVsClass_BeforeSemicolon"].UserCode = codeText;
														State.CustomCode["Plots_MeansDepVsClassTwoWay_BeforeSemicolon"].UserCode = codeText;
														break;
												}

												break;

											case "8407":
												
												switch(xmlNodeCPG.Name)
												{
													case "m_aryCodePieces_0":
														State.CustomCode["Plots_Before_ProcGPLOT"].UserCode = codeText;
														break;
													case "m_aryCodePieces_1":
														State.CustomCode["Plots_ProcGPLOT_BeforeSemicolon"].UserCode = codeText;
														break;
												}

												break;

											case "8408":
												
												switch(xmlNodeCPG.Name)
												{
													// 8408 copies one piece to all fourteen predicted,
													// residual and influence plot slots, and piece 1
													// likewise to their fourteen semicolon slots.
													case "m_aryCodePieces_0":
														State.CustomCode["Plots_Before_PredictedObsVsPred"].UserCode = codeText;
														State.CustomCode["Plots_Before_PredictedObsVsIndep"].UserCode = codeText;
														State.CustomCode["Plots_Before_ResidualOrdVsPredY"].UserCode = codeText;
														State.CustomCode["Plots_Before_ResidualOrdVsIndep"].UserCode = codeText;
														State.CustomCode["Plots_Before_ResidualStandVsPredY"].UserCode = codeText;
														State.CustomCode["Plots_Before_ResidualStandVsIndep"].UserCode = codeText;
														State.CustomCode["Plots_Before_ResidualStudVsPredY"].UserCode = codeText;
														State.CustomCode["Plots_Before_ResidualStudVsIndep"].UserCode = codeText;
														State.CustomCode["Plots_Before_InfluenceDffVsPredY"].UserCode = codeText;
														State.CustomCode["Plots_Before_InfluenceDffVsIndep"].UserCode = codeText;
														State.CustomCode["Plots_Before_InfluenceLevVsPredY"].UserCode = codeText;
														State.CustomCode["Plots_Before_InfluenceLevVsIndep"].UserCode = codeText;
														State.CustomCode["Plots_Before_InfluenceCovVsPredY"].UserCode = codeText;
														State.CustomCode["Plots_Before_InfluenceCovVsIndep"].UserCode = codeText;
														break;
													case "m_aryCodePieces_1":
														State.CustomCode["Plots_PredictedObsVsPred_BeforeSemicolon"].UserCode = codeText;
														State.CustomCode["Plots_PredictedObsVsIndep_BeforeSemicolon"].UserCode = codeText;
														State.CustomCode["Plots_ResidualOrdVsPredY_BeforeSemicolon"].UserCode = codeText;
														State.CustomCode["Plots_ResidualOrdVsIndep_BeforeSemicolon"].UserCode = codeText;
														State.CustomCode["Plots_ResidualStandVsPredY_BeforeSemicolon"].UserCode = codeText;
														State.CustomCode["Plots_ResidualStandVsIndep_BeforeSemicolon"].UserCode = codeText;
														State.CustomCode["Plots_ResidualStudVsPredY_BeforeSemicolon"].UserCode = codeText;
														State.CustomCode["Plots_ResidualStudVsIndep_BeforeSemicolon"].UserCode = codeText;
														State.CustomCode["Plots_InfluenceDffVsPredY_BeforeSemicolon"].UserCode = codeText;
														State.CustomCode["Plots_InfluenceDffVsIndep_BeforeSemicolon"].UserCode = codeText;
														State.CustomCode["Plots_InfluenceLevVsPredY_BeforeSemicolon"].UserCode = codeText;
														State.CustomCode["Plots_InfluenceLevVsIndep_BeforeSemicolon"].UserCode = codeText;
														State.CustomCode["Plots_InfluenceCovVsPredY_BeforeSemicolon"].UserCode = codeText;
														State.CustomCode["Plots_InfluenceCovVsIndep_BeforeSemicolon"].UserCode = codeText;
														break;
												}

												break;

											case "8409":
												
												switch(xmlNodeCPG.Name)
												{
													case "m_aryCodePieces_0":
														State.CustomCode["Predictions_Before_ProcPrint"].UserCode = codeText;
														break;
													case "m_aryCodePieces_1":
														State.CustomCode["Predictions_ProcPrint_BeforeSemicolon"].UserCode = codeText;
														break;
												}

												break;

											case "28035":
												
												switch(xmlNodeCPG.Name)
												{
													case "m_aryCodePieces_0":
														State.CustomCode["Framework_BeforeTaskHousekeepingCode"].UserCode = codeText;
														break;
													case "m_aryCodePieces_1":
														State.CustomCode["Framework_AfterTaskCode"].UserCode = codeText;
														break;
												}

												break;

											// Any resource ID not listed throws, which leaves the
											// state partly filled.
											default:
												throw new Exception("Unhandled custom code piece (ResID=" + resID_variable + ")");
										}
									}
								}
							}
						}

						break;
					}  // case "m_mapCodeStatements"

					case "m_aryStatementIDs":
						break;
					case "m_bTestParameterizedCode":
						break;
					case "m_bSaveParameterizedCode":
						break;
					case "m_bUseReplaceableValues":
						break;
					case "m_lShowLabels":
						break;
					case "m_lSortByNameAscending":
						break;


					// Parsed with the invariant culture, so '95' or '99.5' read the same on any
					// machine; SetPercentValue then stores the value.
					case "m_strConfidenceLevel":				
					{
						PropertyConfidenceLevel PgConfidenceLevel = State.Properties.GetPropertyConfidenceLevel("ConfidenceLevel");
						double temp_confidenceLevel = Convert.ToDouble(node.Attributes.GetNamedItem("Value").Value,
							System.Globalization.NumberFormatInfo.InvariantInfo);
						PgConfidenceLevel.SetPercentValue(temp_confidenceLevel);
						break;
					}

					case "m_strSingularity":
						XmlNodeValueToPropertyDouble("Singular", node);
						break;

					case "m_strZeta":
						XmlNodeValueToPropertyDouble("Zeta", node);
						break;

					case "m_bShowInterceptTests":
						XmlNodeValueToPropertyBool("Intercept", node);
						break;

					case "m_bIntercept":
						break;

					case "m_bUnivariate":
						break;

					case "m_bSolution":
						XmlNodeValueToPropertyBool("ShowParameterEstimates", node);
						break;

					case "m_bUseAdvancedOptions":
						break;

					case "m_bTolerance":
						XmlNodeValueToPropertyBool("Tolerance", node);
						break;

					case "m_bInverse":
					{
						PropertyGroup PgMatrixsToShow = State.Properties.GetPropertyGroup("MatricesToShow");
						PropertyBool PgMatrixsToShowInverse = PgMatrixsToShow.GetPropertyBool("Inverse");
						// Flags are stored as strings: exactly "0" means false, and any other
						// value, empty included, means true.
						PgMatrixsToShowInverse.Value = node.Attributes.GetNamedItem("Value").Value == "0" ? false : true;
						break;
					}
					case "m_bXPX":
					{
						PropertyGroup PgMatrixsToShow = State.Properties.GetPropertyGroup("MatricesToShow");
						PropertyBool PgMatrixsToShowXPX = PgMatrixsToShow.GetPropertyBool("XPX");
						PgMatrixsToShowXPX.Value = node.Attributes.GetNamedItem("Value").Value == "0" ? false : true;
            
						break;
					}

					case "m_bP":
						break;

					// The shared helper reads the CLPARM switch from this flag value, passing 4 as
					// its third argument.
					case "m_fConfLimitsOpts":
						XmlNodeValueFromFlagToPropertyBool("CLPARM", node, 4);
						break;

					// Six option bits in one integer. Example: 26 (0x1A) sets EType1 (0x2), EType3
					// (0x8) and EType4 (0x10) and clears E, EType2 and Aliasing.
					case "m_fEstimableFunctions":
					{
						int flag = Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value, 
							System.Globalization.NumberFormatInfo.InvariantInfo);

						PropertyBool PgShowGeneralEstimableFunctions = State.Properties.GetPropertyBool("ShowGeneralEstimableFunctions");
						PgShowGeneralEstimableFunctions.Value = (flag & 0x00000001) == 0x00000001 ? true : false;

						PropertyGroup PgEGroup= State.Properties.GetPropertyGroup("EGroup");
						PropertyBool PgEType1 = PgEGroup.GetPropertyBool("EType1");
						PgEType1.Value = (flag & 0x00000002) == 0x00000002 ? true : false;
						PropertyBool PgEType2 = PgEGroup.GetPropertyBool("EType2");
						PgEType2.Value = (flag & 0x00000004) == 0x00000004 ? true : false;
						PropertyBool PgEType3 = PgEGroup.GetPropertyBool("EType3");
						PgEType3.Value = (flag & 0x00000008) == 0x00000008 ? true : false;
						PropertyBool PgEType4 = PgEGroup.GetPropertyBool("EType4");
						PgEType4.Value = (flag & 0x00000010) == 0x00000010 ? true : false;
                        
						PropertyBool PgAliasing = State.Properties.GetPropertyBool("Aliasing");
						PgAliasing.Value = (flag & 0x00000020) == 0x00000020 ? true : false;
                        
						break;
					}

					// Example: 5 (0x1 | 0x4) turns SS1 and SS3 on and SS2 and SS4 off, which
					// matches the defaults from DefineProperties.
					case "m_fSumOfSquares":
					{
						int flag = Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value, 
							System.Globalization.NumberFormatInfo.InvariantInfo);

						PropertyGroup PgSSGroup = State.Properties.GetPropertyGroup("SSGroup");
						PropertyBool PgSS1 = PgSSGroup.GetPropertyBool("SS1");
						PgSS1.Value = (flag & 0x00000001) == 0x00000001 ? true : false;
						PropertyBool PgSS2 = PgSSGroup.GetPropertyBool("SS2");
						PgSS2.Value = (flag & 0x00000002) == 0x00000002 ? true : false;
						PropertyBool PgSS3 = PgSSGroup.GetPropertyBool("SS3");
						PgSS3.Value = (flag & 0x00000004) == 0x00000004 ? true : false;
						PropertyBool PgSS4 = PgSSGroup.GetPropertyBool("SS4");
						PgSS4.Value = (flag & 0x00000008) == 0x00000008 ? true : false;

						break;
					}

					case "m_bManova":
						// Do nothing
						break;

					case "m_bMultipass":
						// Do nothing
						break;

					case "m_bShowOutput":
						// Do nothing
						break;

					case "m_iVariableOrder":
						// Do nothing
						break;

					case "m_lNextEffectID":
						// Do nothing
						break;

					case "m_lCurrentMeansType":
						// Do nothing
						break;

					// Eight bits. Bit 0x80 is inverted, so DisplayOutput is true when that bit is
					// clear. Example: 33 (0x21) turns OriginalSample and SavePredictions on, turns
					// the other five switches off, and leaves DisplayOutput on.
					case "m_lPredictionsOptions":
					{
						int flag = Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value, 
							System.Globalization.NumberFormatInfo.InvariantInfo);

						PropertyGroup PgPredictionsGroup = State.Properties.GetPropertyGroup("PredictionsGroup");

						PropertyBool PgPredictionsOriginalSample = PgPredictionsGroup.GetPropertyBool("Properties_OriginalSample");
						PgPredictionsOriginalSample.Value = (flag & 0x00000001) == 0x00000001 ? true : false;

						PropertyGroup PgAdditionalStats = PgPredictionsGroup.GetPropertyGroup("Properties_AdditionalStats");
						PropertyBool PgPredictionsAdditionalStatsResidual = PgAdditionalStats.GetPropertyBool("AdditionalStatsResidual");
						PgPredictionsAdditionalStatsResidual.Value = (flag & 0x00000002) == 0x00000002 ? true : false;
						PropertyBool PgPredictionsAdditionalStatsPredLimits = PgAdditionalStats.GetPropertyBool("AdditionalStatsPredLimits");
						PgPredictionsAdditionalStatsPredLimits.Value = (flag & 0x00000004) == 0x00000004 ? true : false;

						PropertyBool PgPredictionsAdditionalData = PgPredictionsGroup.GetPropertyBool("Properties_AdditionalData");
						PgPredictionsAdditionalData.Value = (flag & 0x00000008) == 0x00000008 ? true : false;

						PropertyBool PgPredictionsShowPredictions = PgPredictionsGroup.GetPropertyBool("Properties_ShowPredictions");
						PgPredictionsShowPredictions.Value = (flag & 0x00000010) == 0x00000010 ? true : false;

						PropertyBool PgPredictionsSavePredictions = PgPredictionsGroup.GetPropertyBool("Properties_SavePredictions");
						PgPredictionsSavePredictions.Value = (flag & 0x00000020) == 0x00000020 ? true : false;

						PropertyBool PgPredictionsSaveDiagnosticStats = PgPredictionsGroup.GetPropertyBool("Properties_SaveDiagnosticStats");
						PgPredictionsSaveDiagnosticStats.Value = (flag & 0x00000040) == 0x00000040 ? true : false;

						PropertyBool PgPredictionsDisplayOutput = PgPredictionsGroup.GetPropertyBool("Properties_DisplayOutput");
						PgPredictionsDisplayOutput.Value = !((flag & 0x00000080) == 0x00000080);

						break;
					}

					// Each child is one variable. Its m_strVarname child is looked up in
					// ActiveData.Columns and added to RoleINDEP, and other child elements are
					// ignored.
					case "m_listIndepVars":
					{
						Role indepRole = State.Roles["RoleINDEP"];
					                                
						foreach(XmlNode node2 in node.ChildNodes)
						{
							foreach(XmlNode node3 in node2.ChildNodes)
							{
								if (node3.Name == null)
									continue;
								else
								{
									string node3_Name;
									node3_Name = node3.Name;
									node3_Name = string.IsInterned (node3_Name);
	
									if (node3_Name == "m_strVarname")
									{
										string varname = node3.Attributes.GetNamedItem("Value").Value;
										Variable Variable = ActiveData.Columns[varname];
										indepRole.Variables.Add(Variable);
									}
								}
							}
						}
						break;
					}

					// Same walk as the independent list. OnXmlStateChanged clears RoleDEP whenever
					// it holds more than one variable.
					case "m_listDepVars":
					{
						Role depRole = State.Roles["RoleDEP"];
					                                
						foreach(XmlNode node2 in node.ChildNodes)
						{
							foreach(XmlNode node3 in node2.ChildNodes)
							{
								if (node3.Name == null)
									continue;
								else
								{
									string node3_Name;
									node3_Name = node3.Name;
									node3_Name = string.IsInterned (node3_Name);
	
									if (node3_Name == "m_strVarname")
									{
										string varname = node3.Attributes.GetNamedItem("Value").Value;
										Variable Variable = ActiveData.Columns[varname];
										depRole.Variables.Add(Variable);
									}
								}
							}
						}
						break;
					}

					// Reads each effect's text, class flag and ID, then adds the non-empty effects
					// to GLMEffects in document order. Example: A (class, ID 1), X (not class, ID
					// 2) and B (class, ID 3) become Effects 0, 1 and 2, and effectIDHashtable gets
					// 1 to 0 and 3 to 1.
					case "m_listEffects":
					{
						PropertyGLMEffects GLMEffects = (PropertyGLMEffects)State.Properties.GetPropertyGLMEffects("GLMEffects");

						foreach(XmlNode node2 in node.ChildNodes)
						{
							string temp_effect          = string.Empty;
							string temp_FriendlyEffect  = string.Empty;
							bool temp_class				= false;
							string temp_EffectID		= string.Empty;

							foreach(XmlNode node3 in node2.ChildNodes)
							{
								if (node3.Name == null)
									continue;
								else
								{
									string node3_Name;
									node3_Name = node3.Name;
									node3_Name = string.IsInterned (node3_Name);
                        
									if (node3_Name == "m_strEffect")
									{
										temp_effect = node3.Attributes.GetNamedItem("Value").Value;
									}
									else 
									if (node3_Name == "m_strFriendlyEffect")
									{
										temp_FriendlyEffect = node3.Attributes.GetNamedItem("Value").Value;
									}
									else 
									if (node3_Name == "m_bIsClassEffect")
									{
										temp_class = node3.Attributes.GetNamedItem("Value").Value == "0" ? false : true;
									}
									else 
									if (node3_Name == "m_lEffectID")
									{
										temp_EffectID = node3.Attributes.GetNamedItem("Value").Value;
									}
								}
							}

							// An entry without m_strEffect is skipped entirely, so its ID is
							// recorded nowhere and a later lookup of it finds nothing.
							if (temp_effect != string.Empty)
							{
								GLMEffects.Effects.Add(temp_effect, temp_class);
								// Hashtable.Add throws on a repeated key, so two effects with the
								// same ID stop the load.
								randomGLMEffects.Add(temp_EffectID, GLMEffects.Effects.Count - 1);
								if (temp_class)
								{
									effectIDHashtable.Add(temp_EffectID, debugIndex);
									debugIndex++;
								}
							}
						}
						break;
					}

					// Creates one LSMeansEffectsPropertyGroup for each child element, named obj<N>
					// with N counting on from the current number of children. Each group is set up
					// from its child elements, added to LSMeansEffectsSettings and given the 8402
					// custom code if any.
					case "m_arrayLSMeans":
					{
						LSMeansEffectsPropertyGroup pgLSmean;

						PropertyGroup PgLSMeansEffectsSettings = GetPropertyGroup("LSMeansEffectsSettings");
						int PropCount = PgLSMeansEffectsSettings.Properties.Count;

						foreach(XmlNode node2 in node)
						{
							// Comment nodes are skipped; every other node becomes a group,
							// whatever its name.
							if (node2.Name == "#comment")
								continue;
							else
							{
								// Create one of 'LSMeansEffectsPropertyGroup'
								pgLSmean = new LSMeansEffectsPropertyGroup("obj" + PropCount.ToString(), this);								                                
							}

							foreach(XmlNode node3 in node2.ChildNodes)
							{
								string strLSEffect;

								if (node3.Name == null)
									continue;
								else
								{
									string node3_Name;
									node3_Name = node3.Name;
									node3_Name = string.IsInterned (node3_Name);

									if (node3_Name == "m_arrayEffectIDs")
									{
										foreach(XmlNode node4 in node3.ChildNodes)
										{
											strLSEffect = node4.Attributes.GetNamedItem("Value").Value;

											// The option index is the ID's position among class
											// effects. An ID missing from effectIDHashtable gives
											// null, and the int cast then throws.
											int ForPreID = (int)effectIDHashtable[strLSEffect];
											PropertyGroup pgLSmClassGroup = pgLSmean.GetPropertyGroup("ClassEffectsCategory");
											PropertyOptionList pgLSmClassOpList = pgLSmClassGroup.GetPropertyOptionList("Effects");
											pgLSmClassOpList.Options[ForPreID].Selected = true;
										}
									}
									else 
									if (node3_Name == "m_lDiff")
									{
										PropertyGroup PgLSMComparisons = pgLSmean.GetPropertyGroup("Comparisons");
										PropertyOptionList PgLSMCmTests = (PropertyOptionList)PgLSMComparisons.GetPropertyOptionList("PDIFF");

										string strDiff = node3.Attributes.GetNamedItem("Value").Value;

										// Stored codes 1 to 5 select DEFAULT, ALL, CONTROL,
										// CONTROLL and CONTROLU; 0, 6, 7 and any other value
										// select NONE.
										switch(strDiff)
										{
											case "1":
												PgLSMCmTests.Value = PgLSMCmTests.Options["DEFAULT"];
												break;
											case "2":
												PgLSMCmTests.Value = PgLSMCmTests.Options["ALL"];
												break;
											case "3":
												PgLSMCmTests.Value = PgLSMCmTests.Options["CONTROL"];
												break;
											case "4":
												PgLSMCmTests.Value = PgLSMCmTests.Options["CONTROLL"];
												break;
											case "5":
												PgLSMCmTests.Value = PgLSMCmTests.Options["CONTROLU"];
												break;
											case "6":
											case "7":
											case "0":
											default:
												PgLSMCmTests.Value = PgLSMCmTests.Options["NONE"];
												break;
										}
									}
									else 
									if (node3_Name == "m_lAdjust")
									{
										PropertyGroup PgLSMComparisons = pgLSmean.GetPropertyGroup("Comparisons");
										PropertyOptionList PgLSMAdjust = PgLSMComparisons.GetPropertyOptionList("ADJUST");

										string strAdjust = node3.Attributes.GetNamedItem("Value").Value;

										// Codes 1 to 7 select the option named beside each; 0, 8
										// and any other value select DEFAULT.
										switch(strAdjust)
										{
											case "1":  /* BON */
												PgLSMAdjust.Value = PgLSMAdjust.Options["BON"];													
												break;
											case "2":  /* DUNNETT */
												PgLSMAdjust.Value = PgLSMAdjust.Options["DUNNETT"];					
												break;
											case "3":  /* SCHEFFE */
												PgLSMAdjust.Value = PgLSMAdjust.Options["SCHEFFE"];
												break;
											case "4":  /* SIDAK */
												PgLSMAdjust.Value = PgLSMAdjust.Options["SIDAK"];					
												break;
											case "5":  /* SMM */
												PgLSMAdjust.Value = PgLSMAdjust.Options["SMM"];					
												break;
											case "6":  /* TUKEY */
												PgLSMAdjust.Value = PgLSMAdjust.Options["TUKEY"];					
												break;
											case "7":  /* T */
												PgLSMAdjust.Value = PgLSMAdjust.Options["T"];					
												break;
											case "0":
											case "8":
											default:
												PgLSMAdjust.Value = PgLSMAdjust.Options["DEFAULT"];					
												break;
										}
									}
									else 
									if (node3_Name == "m_bCL")
									{
										PropertyGroup PgLSMConfidenceLimits = pgLSmean.GetPropertyGroup("ConfidenceLimits");
										PropertyBool PgLSMConfidenceLimitsCL = PgLSMConfidenceLimits.GetPropertyBool("CL");

										PgLSMConfidenceLimitsCL.Value = node3.Attributes.GetNamedItem("Value").Value == "0" ? false : true;
									}
									else 
									if (node3_Name == "m_strConfLevel")
									{
										PropertyGroup PgLSMConfidenceLimits = pgLSmean.GetPropertyGroup("ConfidenceLimits");
										PropertyDouble PgLSMConfidenceLimitsAplha = PgLSMConfidenceLimits.GetPropertyDouble("ALPHA");

										double tempLConfLevel = Convert.ToDouble(node3.Attributes.GetNamedItem("Value").Value,
																System.Globalization.NumberFormatInfo.InvariantInfo);

										PgLSMConfidenceLimitsAplha.Value = tempLConfLevel;
									}
									else 
									if (node3_Name == "m_strAt")
									{
										PropertyGroup pgLSMPropCovariates = pgLSmean.GetPropertyGroup("PropCovariates");
										PropertyOptionList optPgLSM = pgLSMPropCovariates.GetPropertyOptionList("PropCovariatesOptions");
              
										// An empty value selects MEANS, the literal MEANS selects
										// ADJUSTED, and any other text selects PERVAR and is
										// parsed by ParseCovariateString for one value per
										// covariate.
										switch(node3.Attributes.GetNamedItem("Value").Value)
										{
											case "":
												optPgLSM.Value = optPgLSM.Options["MEANS"];
												break;
											case "MEANS":
												optPgLSM.Value = optPgLSM.Options["ADJUSTED"];
												break;
											default:
												optPgLSM.Value = optPgLSM.Options["PERVAR"];
                                                
												ParseCovariateString(node3.Attributes.GetNamedItem("Value").Value, pgLSmean);
												break;
										}
									}
								}
							}
                                              
							// The group is added only after it is fully set up; PropCount then
							// moves on so the next group gets the next name.
							PgLSMeansEffectsSettings.Properties.Add(pgLSmean);

							PropCount ++;

							// The slot names are built from the group's name, e.g.
							// BeforeLSMeansEffectsStmt_obj2, and must exist in State.CustomCode
							// once the group is added. Every group gets the same text.
							if (tempLSeffects != string.Empty)                                
								State.CustomCode["BeforeLSMeansEffectsStmt_" + pgLSmean.Name].UserCode = tempLSeffects;
							if (tempLSparameters != string.Empty)                                
								State.CustomCode["InLSMeansEffectsStmtBeforeSemicolon_" + pgLSmean.Name].UserCode = tempLSparameters;
						}
						break;
					}
					// Same pattern as the LSMeans array, producing MeansEffectsPropertyGroup
					// children of MeansEffectsSettings that receive the 8403 texts.
					case "m_arrayMeans":
					{
						PropertyGroup PgMeanEffectsSetting = (PropertyGroup)GetPropertyGroup("MeansEffectsSettings");
						int PropCount = PgMeanEffectsSetting.Properties.Count;

						foreach(XmlNode node2 in node)
						{
							MeansEffectsPropertyGroup PgMEffect;

							if (node2.Name == "#comment")
								continue;
							else
							{
								PgMEffect = new MeansEffectsPropertyGroup("obj" + PropCount.ToString(), this);								                                
							}

							foreach(XmlNode node3 in node2.ChildNodes)
							{
								string strMEffect;

								switch(node3.Name)
								{
									case "m_arrayEffectIDs":
										foreach(XmlNode node4 in node3.ChildNodes)
										{
											strMEffect = node4.Attributes.GetNamedItem("Value").Value;

											// Same lookup as for LSMeans: the ID must belong to a
											// class effect read earlier, or the cast throws.
											int ForPreID = (int)effectIDHashtable[strMEffect];
											PropertyGroup pgMMClassGroup = PgMEffect.GetPropertyGroup("ClassEffectsCategory");
											PropertyOptionList pgMMClassOpList = pgMMClassGroup.GetPropertyOptionList("Effects");
											pgMMClassOpList.Options[ForPreID].Selected = true;
										}
										break;
									case "m_strLabel":
										break;
									case "m_lDiff":
										{
											string tempMDiff = node3.Attributes.GetNamedItem("Value").Value;
											// Only code 6 has an effect here, switching CLDIFF on;
											// other codes leave the group's defaults.
											if (tempMDiff == "6")
											{
												PropertyGroup PgMMeanOptions = PgMEffect.GetPropertyGroup("ConfidenceIntervals");
												PropertyBool PgMMCIDiffWithControl = PgMMeanOptions.GetPropertyBool("CLDIFF");
												PgMMCIDiffWithControl.Value = true;
											}

											break;
										}
									case "m_bCL":
										{
											PropertyGroup PgMMeanOptions = PgMEffect.GetPropertyGroup("ConfidenceIntervals");
											PropertyBool PgMMCICL = PgMMeanOptions.GetPropertyBool("CLM");
											PgMMCICL.Value = node3.Attributes.GetNamedItem("Value").Value == "0" ? false : true;
											break;
										}
									case "m_strConfLevel":
										{
											PropertyGroup PgMMeanOptions = PgMEffect.GetPropertyGroup("ConfidenceIntervals");
											PropertyDouble PgMCLAplha = PgMMeanOptions.GetPropertyDouble("ALPHA");

											double tempMConfLevel = Convert.ToDouble(node3.Attributes.GetNamedItem("Value").Value,
												System.Globalization.NumberFormatInfo.InvariantInfo);

											PgMCLAplha.Value = tempMConfLevel;
											break;
										}
									case "m_bDeponly":
										{
											PropertyGroup PgMMeanOptions = PgMEffect.GetPropertyGroup("MeansOptions");
											PropertyOptionList PgMMOShowMeansFor = PgMMeanOptions.GetPropertyOptionList("ShowMeansFor");
											if (node3.Attributes.GetNamedItem("Value").Value == "0")
											{
												PgMMOShowMeansFor.Value = PgMMOShowMeansFor.Options["ALLMODELVARS"];
											}
											else
											{
												PgMMOShowMeansFor.Value = PgMMOShowMeansFor.Options["DEPONLY"];
											}
											break;
										}
									case "m_bLines":
										{
											PropertyGroup PgMMeanOptions = PgMEffect.GetPropertyGroup("MeansOptions");
											PropertyBool PgMMOLines = PgMMeanOptions.GetPropertyBool("LINES");
											PgMMOLines.Value = node3.Attributes.GetNamedItem("Value").Value == "0" ? false : true;
											break;
										}
									case "m_bNosort":
										{
											PropertyGroup PgMMeanOptions = PgMEffect.GetPropertyGroup("MeansOptions");
											PropertyBool PgMMONosort = PgMMeanOptions.GetPropertyBool("NOSORT");
											PgMMONosort.Value = node3.Attributes.GetNamedItem("Value").Value == "0" ? false : true;
											break;
										}
									case "m_strAt":
										{
											break;
										}
									case "m_lErrorEffectID":
										{											
											string temp_mErrorEffectID = node3.Attributes.GetNamedItem("Value").Value;
							
											int index;

											// Unlike the effect lists above, an unknown
											// error-effect ID is accepted and clears the selection
											// with index -1.
											if (effectIDHashtable.ContainsKey(temp_mErrorEffectID))
												index = (int)effectIDHashtable[temp_mErrorEffectID];
											else
												index = -1;
											PropertyGroup pgMeanErrorOptions = PgMEffect.GetPropertyGroup("ErrorMeanSquare");
											PropertyOptionList PgMMESelectedVar = pgMeanErrorOptions.GetPropertyOptionList("ErrorEffect");

											PgMMESelectedVar.SelectedIndex = index;

											break;
										}
									case "m_lEType":
										{
											PropertyGroup pgMeanErrorOptions = PgMEffect.GetPropertyGroup("ErrorMeanSquare");
											PropertyOptionList pgMeanEType = pgMeanErrorOptions.GetPropertyOptionList("ETYPE");

											string strMETYPE = node3.Attributes.GetNamedItem("Value").Value;
										
											// Codes 1 to 4 select ETYPE1 to ETYPE4; any other
											// value selects DEFAULT.
											switch(strMETYPE)
											{
												case "1":
													pgMeanEType.Value = pgMeanEType.Options["ETYPE1"];
													break;
												case "2":
													pgMeanEType.Value = pgMeanEType.Options["ETYPE2"];
													break;
												case "3":
													pgMeanEType.Value = pgMeanEType.Options["ETYPE3"];
													break;
												case "4":
													pgMeanEType.Value = pgMeanEType.Options["ETYPE4"];
													break;
												case "0":
												default:
													pgMeanEType.Value = pgMeanEType.Options["DEFAULT"];
													break;
											}
            
											break;
										}
									case "m_lMethod":
										{
											PropertyGroup pgComparisons = PgMEffect.GetPropertyGroup("Comparisons");
											PropertyOptionList pgComparisonMethod = pgComparisons.GetPropertyOptionList("ComparisonMethod");

											string strMMethod = node3.Attributes.GetNamedItem("Value").Value;
											// Codes 1 to 10 select the option named beside each,
											// with 5 selecting REGWQ; 0 or any other value selects
											// DEFAULT.
											switch(strMMethod)
											{
												case "1":    /* BON */
													pgComparisonMethod.Value = pgComparisonMethod.Options["BON"];					
													break;
												case "2":    /* DUNCAN */
													pgComparisonMethod.Value = pgComparisonMethod.Options["DUNCAN"];					
													break;
												case "3":    /* GABRIEL */
													pgComparisonMethod.Value = pgComparisonMethod.Options["GABRIEL"];					
													break;
												case "4":    /* T */
													pgComparisonMethod.Value = pgComparisonMethod.Options["T"];					
													break;
												case "5":    /* REGW */
													pgComparisonMethod.Value = pgComparisonMethod.Options["REGWQ"];					
													break;
												case "6":    /* SCHEFFE */
													pgComparisonMethod.Value = pgComparisonMethod.Options["SCHEFFE"];					
													break;
												case "7":    /* SIDAK */
													pgComparisonMethod.Value = pgComparisonMethod.Options["SIDAK"];					
													break;
												case "8":    /* SNK */
													pgComparisonMethod.Value = pgComparisonMethod.Options["SNK"];					
													break;
												case "9":    /* TUKEY */
													pgComparisonMethod.Value = pgComparisonMethod.Options["TUKEY"];					
													break;
												case "10":   /* WALLER */
													pgComparisonMethod.Value = pgComparisonMethod.Options["WALLER"];					
													break;
												case "0":
												default:
													pgComparisonMethod.Value = pgComparisonMethod.Options["DEFAULT"];					
													break;
											}

											break;
										}
									case "m_lHovtest":
										{
											PropertyGroup pgHomogeneity = PgMEffect.GetPropertyGroup("Homogeneity");
											PropertyOptionList pgHovtest = pgHomogeneity.GetPropertyOptionList("HOVTEST");
                                                        
											string strMmHov = node3.Attributes.GetNamedItem("Value").Value;

											// Codes 1 to 5 select BARTLETT, BF, LEVENESQR,
											// LEVENEABS and OBRIEN; any other value selects NONE.
											switch(strMmHov)
											{
												case "1":
													pgHovtest.Value = pgHovtest.Options["BARTLETT"];
													break;
												case "2":
													pgHovtest.Value = pgHovtest.Options["BF"];
													break;
												case "3":
													pgHovtest.Value = pgHovtest.Options["LEVENESQR"];
													break;
												case "4":
													pgHovtest.Value = pgHovtest.Options["LEVENEABS"];
													break;
												case "5":
													pgHovtest.Value = pgHovtest.Options["OBRIEN"];
													break;
												case "0":
												default:
													pgHovtest.Value = pgHovtest.Options["NONE"];
													break;
											}
											break;
										}
									default:
										break;
								}
							}

							PgMeanEffectsSetting.Properties.Add(PgMEffect);

							PropCount ++;

							if (tempLSattargs != string.Empty)                                
								State.CustomCode["BeforeMeansEffectsStmt_" + PgMEffect.Name].UserCode = tempLSattargs;
							if (tempLSparameters2 != string.Empty)                                
								State.CustomCode["InMeansEffectsStmtBeforeSemicolon_" + PgMEffect.Name].UserCode = tempLSparameters2;
						}

						break;
					}
					case "m_fMeansPlots":
					{
						// Bit 0x1 switches main-effect means plots and 0x2 two-way means plots;
						// for example, 3 turns both on.
						int flag = Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value);

						PropertyGroup PgMeansPlotsGroup = State.Properties.GetPropertyGroup("MeansPlotsGroup");
						
						PropertyBool PgMPGDependentMeansForMainEffects = PgMeansPlotsGroup.GetPropertyBool("DependentMeansForMainEffects");
						PgMPGDependentMeansForMainEffects.Value = (flag & 0x1) == 0x1 ? true : false;

						PropertyBool PgMPGDependentMeansForTwoWayEffects = PgMeansPlotsGroup.GetPropertyBool("DependentMeansForTwoWayEffects");
						PgMPGDependentMeansForTwoWayEffects.Value = (flag & 0x2) == 0x2 ? true : false;
						break;
					}

					case "m_fResidualPlots":
					{
						// The low three bits select OrdVsPredY, StandVsPredY and StudVsPredY, and
						// 0x8, 0x10 and 0x20 the matching Indep plots. Example: 9 turns on
						// OrdVsPredY and OrdVsIndep only.
						int flag = Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value);
						
						PropertyGroup PgResidualPlotsGroup = State.Properties.GetPropertyGroup("ResidualPlotsGroup");

						PropertyGroup PgResidualPredYPlots = PgResidualPlotsGroup.GetPropertyGroup("Properties_ResidualPredYPlots");

						PropertyBool PgResidualOrdVsPredY = PgResidualPredYPlots.GetPropertyBool("Properties_OrdVsPredY");
						PgResidualOrdVsPredY.Value = (flag & 0x00000001) == 0x00000001 ? true : false;
						PropertyBool PgResidualStandVsPredY = PgResidualPredYPlots.GetPropertyBool("Properties_StandVsPredY");
						PgResidualStandVsPredY.Value = (flag & 0x00000002) == 0x00000002? true : false;
						PropertyBool PgResidualStudVsPredY = PgResidualPredYPlots.GetPropertyBool("Properties_StudVsPredY");
						PgResidualStudVsPredY.Value = (flag & 0x00000004) == 0x00000004? true : false;

						PropertyGroup PgResidualIndepPlots = PgResidualPlotsGroup.GetPropertyGroup("Properties_ResidualIndepPlots");

						PropertyBool PgResidualOrdVsIndep = PgResidualIndepPlots.GetPropertyBool("Properties_OrdVsIndep");
						PgResidualOrdVsIndep.Value = (flag & 0x00000008) == 0x00000008? true : false;
						PropertyBool PgResidualStandVsIndep = PgResidualIndepPlots.GetPropertyBool("Properties_StandVsIndep");
						PgResidualStandVsIndep.Value = (flag & 0x00000010) == 0x00000010? true : false;
						PropertyBool PgResidualStudVsIndep = PgResidualIndepPlots.GetPropertyBool("Properties_StudVsIndep");
						PgResidualStudVsIndep.Value = (flag & 0x00000020) == 0x00000020? true : false;

						break;
					}

					case "m_fPredictedPlots":
					{
						// Bit 0x1 selects ObsVsPred and 0x2 ObsVsIndep.
						int flag = Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value);

						PropertyGroup PgPredictedPlotsGroup = State.Properties.GetPropertyGroup("PredictedPlotsGroup");

						PropertyGroup PgPredictedPlots = PgPredictedPlotsGroup.GetPropertyGroup("Properties_PredictedPlots");

						PropertyBool PgPredObsVsPred = PgPredictedPlots.GetPropertyBool("Properties_ObsVsPred");
						PgPredObsVsPred.Value = (flag & 0x00000001) == 0x00000001 ? true : false;
						PropertyBool PgPredictedObsVsIndep = PgPredictedPlots.GetPropertyBool("Properties_ObsVsIndep");
						PgPredictedObsVsIndep.Value = (flag & 0x00000002) == 0x00000002 ? true : false;

						break;
					}

					case "m_fInfluencePlots":
					{
						// Same layout as the residual plots: the low three bits are DffVsPredY,
						// LevVsPredY and CovVsPredY, the next three their Indep plots. Example: 36
						// (0x4 | 0x20) turns on CovVsPredY and CovVsIndep.
						int flag = Convert.ToInt32(node.Attributes.GetNamedItem("Value").Value);

						PropertyGroup PgInfluencePlotsGroup = State.Properties.GetPropertyGroup("InfluencePlotsGroup");

						PropertyGroup PgInfluencePredYPlots = PgInfluencePlotsGroup.GetPropertyGroup("Properties_InfluencePredYPlots");

						PropertyBool PgInfluenceDffVsPredY = PgInfluencePredYPlots.GetPropertyBool("Properties_DffVsPredY");
						PgInfluenceDffVsPredY.Value = (flag & 0x00000001) == 0x00000001 ? true : false;
						PropertyBool PgInfluenceLevVsPredY = PgInfluencePredYPlots.GetPropertyBool("Properties_LevVsPredY");
						PgInfluenceLevVsPredY.Value = (flag & 0x00000002) == 0x00000002 ? true : false;
						PropertyBool PgInfluenceCovVsPredY = PgInfluencePredYPlots.GetPropertyBool("Properties_CovVsPredY");
						PgInfluenceCovVsPredY.Value = (flag & 0x00000004) == 0x00000004 ? true : false;

						PropertyGroup PgInfluenceIndepPlots = PgInfluencePlotsGroup.GetPropertyGroup("Properties_InfluenceIndepPlots");

						PropertyBool PgInfluenceDffVsIndep = PgInfluenceIndepPlots.GetPropertyBool("Properties_DffVsIndep");
						PgInfluenceDffVsIndep.Value = (flag & 0x00000008) == 0x00000008 ? true : false;
						PropertyBool PgInfluenceLevVsIndep = PgInfluenceIndepPlots.GetPropertyBool("Properties_LevVsIndep");
						PgInfluenceLevVsIndep.Value = (flag & 0x00000010) == 0x00000010 ? true : false;
						PropertyBool PgInfluenceCovVsIndep = PgInfluenceIndepPlots.GetPropertyBool("Properties_CovVsIndep");
						PgInfluenceCovVsIndep.Value = (flag & 0x00000020) == 0x00000020 ? true : false;

						break;
					}

					case "m_lMeansValuesToPlot":

						PropertyGroup PgMeansPlotsGroupPlot = State.Properties.GetPropertyGroup("MeansPlotsGroup");
						PropertyOptionList PgMeansPlotsGroupPlotWhatToPlot = PgMeansPlotsGroupPlot.GetPropertyOptionList("WhatToPlot");

						// "0" selects observed means; any other value selects predicted means.
						if (node.Attributes.GetNamedItem("Value").Value == "0")
						{							
							PgMeansPlotsGroupPlotWhatToPlot.Value = PgMeansPlotsGroupPlotWhatToPlot.Options["ObservedMeans"];
						}
						else
						{							
							PgMeansPlotsGroupPlotWhatToPlot.Value = PgMeansPlotsGroupPlotWhatToPlot.Options["PredictedMeans"];
						}
						break;

					case "m_lMeansSEBars":

						PropertyGroup PgMeansPlotsGroupPlotSEBars = State.Properties.GetPropertyGroup("MeansPlotsGroup");
						PropertyOptionList PgMeansPlotsGroupPlotSEBarSize = PgMeansPlotsGroupPlotSEBars.GetPropertyOptionList("StandardErrorBarHeight");
	
						// The stored value is used directly as the option key, so it must be one
						// of the keys of StandardErrorBarHeight.
						PgMeansPlotsGroupPlotSEBarSize.Value = PgMeansPlotsGroupPlotSEBarSize.Options [ node.Attributes.GetNamedItem("Value").Value ];

						break;

					case "m_lCurrentPlotTab":
						break;

					
					case "m_lPredLimits":

						PropertyGroup PgPredictedPlotsGroupLimitPlots = State.Properties.GetPropertyGroup("PredictedPlotsGroup");
						PropertyOptionList PgPredictedPlotsGroupLimitPlotsLimitList = PgPredictedPlotsGroupLimitPlots.GetPropertyOptionList("Properties_ShowLimits");

						// 1 selects confidence limits, 2 prediction limits, and any other value
						// none.
						switch(node.Attributes.GetNamedItem("Value").Value)
						{
							case "1":
								PgPredictedPlotsGroupLimitPlotsLimitList.Value = PgPredictedPlotsGroupLimitPlotsLimitList.Options["ShowLimits_Confidence"];
								break;
							case "2":
								PgPredictedPlotsGroupLimitPlotsLimitList.Value = PgPredictedPlotsGroupLimitPlotsLimitList.Options["ShowLimits_Prediction"];
								break;
							case "0":
							default:
								PgPredictedPlotsGroupLimitPlotsLimitList.Value = PgPredictedPlotsGroupLimitPlotsLimitList.Options["ShowLimits_None"];
								break;
						}
						break;
				}
			}


			// Serializes the state built above and hands it to the caller through XML3.
			XML3 = base.XmlState;
		}

		/// <summary>
		/// Runs the checks in order and stops at the first failure, leaving its message in reason:
		/// the base check, additional-data completeness, each LSMeans group, each means group, and
		/// finally whether the task would produce any output at all.
		/// </summary>
		public override void GARRETRACodeValidity(out bool isValid, out string reason)
		{
			base.GARRETRACodeValidity(out isValid, out reason);
            
			if(isValid)
			{
				PropertyGroup pg				= State.Properties["PredictionsGroup"] as PropertyGroup;
				PropertyBool pgDisplayAdditionalData = pg.Properties["Properties_AdditionalData"] as PropertyBool;
				Dataset ds				= State.InputData["AdditionalDataToPredict"];
				if(pgDisplayAdditionalData.Value)
				{
					// Additional data counts as supplied when it has a server and either a file
					// path or both a member and a libref. Example: a server, no path, a member but
					// an empty libref fails.
					if (ds.Server == string.Empty ||
						((ds.FilePath == string.Empty) && (ds.Member == string.Empty || ds.Libref == string.Empty)))
						
					{
						isValid = false;
						reason = TaskString("GARRETRACodeInvalid_MustSupplyAdditionalData");
					}
				}
			}

			if(isValid)
			{
				PropertyGroup								pgLSMeansEffectsSetting = GetPropertyGroup("LSMeansEffectsSettings");
				for(int i = 0; i < pgLSMeansEffectsSetting.Properties.Count; i++)
				{
					LSMeansEffectsPropertyGroup				pgLSMeans = pgLSMeansEffectsSetting.Properties[i] as LSMeansEffectsPropertyGroup;

					PropertyGroup							pgLSMEffectsCategory = pgLSMeans.GetPropertyGroup("ClassEffectsCategory");
					PropertyOptionList						logLSMEffectsCategory = pgLSMEffectsCategory.GetPropertyOptionList("Effects");	

					// A group with no effect options at all reports NOTASSIGNED; a group with
					// options but none selected reports NOTDEFINED. The break means only the first
					// failing group is reported.
					if(logLSMEffectsCategory.Options.Count == 0)
					{
						isValid = false;
						reason = TaskString("NOTVALID_LSMEANS_EFFECT_NOTASSIGNED");
						break;
					}
					if(logLSMEffectsCategory.Options.AnySelected == false)
					{
						isValid = false;
						reason = TaskString("NOTVALID_LSMEANS_EFFECT_NOTDEFINED");
						break;
					}
				}
			}

			if(isValid)
			{
				PropertyGroup								pgMeanSettings = GetPropertyGroup("MeansEffectsSettings");
				for(int i = 0; i < pgMeanSettings.Properties.Count; i++)
				{
					MeansEffectsPropertyGroup				pgMeans = pgMeanSettings.Properties[i] as MeansEffectsPropertyGroup;

					PropertyGroup							pgMEffectsCategory = pgMeans.GetPropertyGroup("ClassEffectsCategory");
					PropertyOptionList						logMEffectsCategory = pgMEffectsCategory.GetPropertyOptionList("Effects");	

					// Same two checks for the means groups, with their own messages.
					if(logMEffectsCategory.Options.Count == 0)
					{
						isValid = false;
						reason = TaskString("NOTVALID_ARITHMETIC_EFFECT_NOTASSIGNED");
						break;
					}
					if(logMEffectsCategory.Options.AnySelected == false)
					{
						isValid = false;
						reason = TaskString("NOTVALID_ARITHMETIC_EFFECT_NOTDEFINED");
						break;
					}
				}
			}

			if(isValid == false)
			{
				return;
			}
			// requisitesMet becomes true as soon as one choice that produces output is set; the
			// blocks below are tried only while it is still false.
			bool requisitesMet = false;
			if(GetPropertyGroup("PredictionsGroup").GetPropertyBool("Properties_DisplayOutput").Value ||
				// Any one of these generates code even if there is no output.
				(GetPropertyGroup("PredictionsGroup").GetPropertyBool("Properties_AdditionalData").Value && !State.InputData["AdditionalDataToPredict"].Exists) ||
				(GetPropertyGroup("PredictionsGroup").GetPropertyBool("Properties_OriginalSample").Value && GetPropertyGroup("PredictionsGroup").GetPropertyBool("Properties_SavePredictions").Value))
			{
				requisitesMet = true;
			}

			if(requisitesMet == false)
			{
				// Any means, predicted or residual plot choice counts as output.
				if(GetPropertyGroup("MeansPlotsGroup").GetPropertyBool("DependentMeansForMainEffects").Value ||
					GetPropertyGroup("MeansPlotsGroup").GetPropertyBool("DependentMeansForTwoWayEffects").Value ||
					GetPropertyGroup("PredictedPlotsGroup").GetPropertyGroup("Properties_PredictedPlots").GetPropertyBool("Properties_ObsVsPred").Value ||
					GetPropertyGroup("PredictedPlotsGroup").GetPropertyGroup("Properties_PredictedPlots").GetPropertyBool("Properties_ObsVsIndep").Value ||
					GetPropertyGroup("ResidualPlotsGroup").GetPropertyGroup("Properties_ResidualPredYPlots").GetPropertyBool("Properties_OrdVsPredY").Value ||
					GetPropertyGroup("ResidualPlotsGroup").GetPropertyGroup("Properties_ResidualPredYPlots").GetPropertyBool("Properties_StandVsPredY").Value ||
					GetPropertyGroup("ResidualPlotsGroup").GetPropertyGroup("Properties_ResidualPredYPlots").GetPropertyBool("Properties_StudVsPredY").Value ||
					GetPropertyGroup("ResidualPlotsGroup").GetPropertyGroup("Properties_ResidualIndepPlots").GetPropertyBool("Properties_OrdVsIndep").Value ||
					GetPropertyGroup("ResidualPlotsGroup").GetPropertyGroup("Properties_ResidualIndepPlots").GetPropertyBool("Properties_StandVsIndep").Value ||
					GetPropertyGroup("ResidualPlotsGroup").GetPropertyGroup("Properties_ResidualIndepPlots").GetPropertyBool("Properties_StudVsIndep").Value)
				{
					requisitesMet = true;
				}
			}
            
			if(requisitesMet == false)
			{
				// Any influence plot choice counts as output.
				if(GetPropertyGroup("InfluencePlotsGroup").GetPropertyGroup("Properties_InfluencePredYPlots").GetPropertyBool("Properties_DffVsPredY").Value ||
					GetPropertyGroup("InfluencePlotsGroup").GetPropertyGroup("Properties_InfluencePredYPlots").GetPropertyBool("Properties_LevVsPredY").Value ||
					GetPropertyGroup("InfluencePlotsGroup").GetPropertyGroup("Properties_InfluencePredYPlots").GetPropertyBool("Properties_CovVsPredY").Value ||
					GetPropertyGroup("InfluencePlotsGroup").GetPropertyGroup("Properties_InfluenceIndepPlots").GetPropertyBool("Properties_DffVsIndep").Value ||
					GetPropertyGroup("InfluencePlotsGroup").GetPropertyGroup("Properties_InfluenceIndepPlots").GetPropertyBool("Properties_LevVsIndep").Value ||
					GetPropertyGroup("InfluencePlotsGroup").GetPropertyGroup("Properties_InfluenceIndepPlots").GetPropertyBool("Properties_CovVsIndep").Value)
				{
					requisitesMet = true;
				}
			}

			// With nothing to display, save or plot, the code is reported invalid.
			if(requisitesMet == false)
			{
				isValid = false;
				reason = TaskString("GARRETRACodeInvalid_DoSomething");
			}
		}

		public override void DefineViews()
		{
			// Builds a single view: the data panel with a BY properties control, three model
			// panels, a post hoc parent with LSMeans and means panels, a plots parent with four
			// plot panels, then predictions and titles. Panels appear in the order they are added.
			TaskView taskView1 = new TaskView();
                        
			taskView1.AddPanel(TaskView.StandardPanels.Data, 10290);
			taskView1.SetPropertyControlForRoleVariables(State.Roles["RoleBY"], new ByPropertiesPanel(this));

			taskView1.AddPanel(new ModelPanel());
			taskView1.AddPanel(new ModelOptionsPanel());
			taskView1.AddPanel(new AdvancedModelPanel());

			// Post Hoc tests panels
			TaskPanel thPostHoc = new TaskPanel(TaskString("PostHoc.Title"));
			taskView1.AddPanel(thPostHoc);

			// Each post hoc panel gets the type of child group and the name of the settings group.
			// The type must match the one that validation and RoleStateChanged cast that group's
			// children to.
			PostHocTestsPanel postHocTestsPanel1 = new PostHocTestsPanel(typeof(LSMeansEffectsPropertyGroup), "LSMeansEffectsSettings", TaskString("LSMEANS.Title"));
			postHocTestsPanel1.HelpID = 10291;
			taskView1.AddPanel(postHocTestsPanel1, thPostHoc);

			PostHocTestsPanel postHocTestsPanel2 = new PostHocTestsPanel(typeof(MeansEffectsPropertyGroup), "MeansEffectsSettings", TaskString("MEANS.Title"));
			postHocTestsPanel2.HelpID = 10291;
			taskView1.AddPanel(postHocTestsPanel2, thPostHoc);

			// Plots panels
			PlotsParentPanel pParentPanel = new PlotsParentPanel();

			MeansPlotsPanel meansPlotsPanel = new MeansPlotsPanel();
			// Each plot panel is bound to the property group of the same kind created in
			// DefineProperties.
			meansPlotsPanel.Property = this.GetPropertyGroup("MeansPlotsGroup");
			meansPlotsPanel.HelpID = 10292;
			
			PredictedPlotsPanel predimres = new PredictedPlotsPanel();
			predimres.Property = this.GetPropertyGroup("PredictedPlotsGroup");
			predimres.HelpID = 10296;
			
			ResidualPlotsPanel residplotsPanel = new ResidualPlotsPanel();
			residplotsPanel.Property = this.GetPropertyGroup("ResidualPlotsGroup");
			residplotsPanel.HelpID = 10293;

			InfluencePlotsPanel influenceplotsPanel = new InfluencePlotsPanel();
			influenceplotsPanel.Property = this.GetPropertyGroup("InfluencePlotsGroup");
			influenceplotsPanel.HelpID = 10295;

			// Each plot panel is listed in the parent's Panels and is also added to the view under
			// that parent.
			pParentPanel.Panels.Add(meansPlotsPanel);
			pParentPanel.Panels.Add(predimres);
			pParentPanel.Panels.Add(residplotsPanel);
			pParentPanel.Panels.Add(influenceplotsPanel);

			taskView1.AddPanel(pParentPanel);
			taskView1.AddPanel(meansPlotsPanel, pParentPanel);
			taskView1.AddPanel(predimres, pParentPanel);
			taskView1.AddPanel(residplotsPanel, pParentPanel);
			taskView1.AddPanel(influenceplotsPanel, pParentPanel);

			PredictionsPanel panel2 = new PredictionsPanel();
			panel2.Property = this.GetPropertyGroup("PredictionsGroup");
			panel2.HelpID = 10294;

			taskView1.AddPanel(panel2);
            
			taskView1.AddPanel(TaskView.StandardPanels.Titles);

			this.Views.Add(taskView1);
		}

		#region Private methods

		/// <summary>
		///  Reflects change in Active data. 
		/// </summary>
		public override void ActiveDataHasChanged()
		{
			base.ActiveDataHasChanged();

			// The predictions dataset root name follows the new active data and is built as in
			// DefineOutputDatasets.
			if(State.OutputData.Contains("OutDatasets_PredOut"))
			{
				State.OutputData["OutDatasets_PredOut"].RootName = String.Format("PREDLinModelPredicts{0}", ActiveData.Exists ? ActiveData.Member.Trim() : String.Empty);
			}
                        
			// Three helper variable names must not clash with columns of the active data or the
			// additional data. If any of these properties or the additional input dataset is
			// absent, nothing is renamed.
			PropertyGroup PgPredictionsGroup = State.Properties.GetPropertyGroup("PredictionsGroup");
			PropertyString PgAdditionalDataFlagName = PgPredictionsGroup.GetPropertyString("Properties_AdditionalDataFlagName");
			if(PgAdditionalDataFlagName == null)
				return;
			PropertyString PgAdditionalDataFlag = PgPredictionsGroup.GetPropertyString("Properties_AdditionalDataFlag");
			if(PgAdditionalDataFlag == null)
				return;
			PropertyString PgTempDependentVarName = PgPredictionsGroup.GetPropertyString("Properties_TempDependentVarName");
			if(PgTempDependentVarName == null)
				return;

			if(State.InputData.Contains("AdditionalDataToPredict") == false)
				return;

			bool contains = ActiveData.Columns.Contains(PgAdditionalDataFlagName.Value) || 
				State.InputData["AdditionalDataToPredict"].Columns.Contains(PgAdditionalDataFlagName.Value);
			int tryNumber = 1;
			// Appends the try number to the current value, so suffixes build up. Example: if FLAG
			// and FLAG1 both clash, the value becomes FLAG1 and then FLAG12, stopping at the first
			// name free in both datasets.
			while(contains)
			{
				PgAdditionalDataFlagName.Value = PgAdditionalDataFlagName.Value + tryNumber.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
				contains = ActiveData.Columns.Contains(PgAdditionalDataFlagName.Value) ||
					State.InputData["AdditionalDataToPredict"].Columns.Contains(PgAdditionalDataFlagName.Value);
				tryNumber++;
			}
			contains = ActiveData.Columns.Contains(PgAdditionalDataFlag.Value) || 
				State.InputData["AdditionalDataToPredict"].Columns.Contains(PgAdditionalDataFlag.Value);
			tryNumber = 1;
			while(contains)
			{
				PgAdditionalDataFlag.Value = PgAdditionalDataFlag.Value + tryNumber.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
				contains = ActiveData.Columns.Contains(PgAdditionalDataFlag.Value) ||
					State.InputData["AdditionalDataToPredict"].Columns.Contains(PgAdditionalDataFlag.Value);
				tryNumber++;
			}
			contains = ActiveData.Columns.Contains(PgTempDependentVarName.Value) || 
				State.InputData["AdditionalDataToPredict"].Columns.Contains(PgTempDependentVarName.Value);
			tryNumber = 1;
			while(contains)
			{
				PgTempDependentVarName.Value = PgTempDependentVarName.Value + tryNumber.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
				contains = ActiveData.Columns.Contains(PgTempDependentVarName.Value) ||
					State.InputData["AdditionalDataToPredict"].Columns.Contains(PgTempDependentVarName.Value);
				tryNumber++;
			}
		}

		protected void RoleStateChanged(object sender, StateChangedEventArgs e)
		{
			// Reacts only to variables added to or removed from RoleINDEP and RoleCLASS; other
			// event types are ignored. For these event types the arguments are taken to be
			// RoleChangedEventArgs.
			switch(e.EventType)
			{
				case EventTypes.VariableAdded:
				case EventTypes.VariableRemoved:
					RoleChangedEventArgs roleChanged = e as RoleChangedEventArgs;
					// Each LSMeans group keeps one double property per independent variable, named
					// after it. OnXmlStateChanged fills that set for groups that have none.
					if(roleChanged.Role.Name == "RoleINDEP")
					{
						PropertyGroup PgLSMSettings = State.Properties["LSMeansEffectsSettings"] as PropertyGroup;
						if(roleChanged.EventType == EventTypes.VariableAdded)
						{
							for(int Current = 0; Current < PgLSMSettings.Properties.Count; Current ++)
							{
								LSMeansEffectsPropertyGroup PgItem = PgLSMSettings.Properties[Current] as LSMeansEffectsPropertyGroup;
								PgItem.AddDoubleProperty(roleChanged.Variable.VariableName);
							}
						}
						else if(roleChanged.EventType == EventTypes.VariableRemoved)
						{
							for(int Current = 0; Current < PgLSMSettings.Properties.Count; Current ++)
							{
								LSMeansEffectsPropertyGroup PgItem = PgLSMSettings.Properties[Current] as LSMeansEffectsPropertyGroup;
								PgItem.RemovePropertyDouble(roleChanged.Variable.VariableName);
							}
						}
					}
					else if(roleChanged.Role.Name == "RoleCLASS")
					{
						// With CLASS variables, parameter estimates become optional; with none,
						// ValueIsAlwaysTrue forces them back on.
						if(State.Roles["RoleCLASS"].Variables.Count > 0)
						{
							GetPropertyBool("ShowParameterEstimates").ValueIsAlwaysTrue = false;
						}
						else
						{
							GetPropertyBool("ShowParameterEstimates").ValueIsAlwaysTrue = true;
						}
					}
					break;
			}
		}

		public override string GARRETRACode()
		{
			// Builds the whole program by appending fragments in a fixed order and setting
			// CurrentInputData.State before each fragment that names a dataset: 0 for the start, 1
			// for sorting, 2 for PROC GLM, 3 for the plot output and plots, and 5 for prediction
			// output and listing.
			PropertyCollection Properties = this.State.Properties;
			RoleCollection Roles = State.Roles;
			CustomCodeCollection CustomCode = State.CustomCode;
			DatasetCollection OutputData = State.OutputData;

			// Initial capacity only; the builder grows as needed.
			StringBuilder task = new StringBuilder(8192);

			CurrentInputData.State = 0;
			task.Append(this.TaskCodeStart());
			task.Append(Properties["PredictionsGroup"].GARRETRACode(3));
            			
			// The BY sort reads the slot 1 dataset and writes Sorted, which is slot 2, so the PROC
			// GLM statement emitted after the switch to 2 names the sorted data.
			CurrentInputData.State = 1;
			task.Append(this.SortByVariables(this.CurrentInputData, OutputData["Sorted"]));            
            
			CurrentInputData.State = 2;
			task.Append(State.Titles["TitleProcGLM"].GARRETRACode());
			task.Append(State.Titles["Footnote"].GARRETRACode());
			
			// Built separately so one text can be formatted twice with different values for its
			// placeholder.
			System.Text.StringBuilder stepCode = new StringBuilder();
			stepCode.Append(CustomCode["BeforeProcGLM"].Code);
			stepCode.Append(Properties["ProcGLM"].GARRETRACode(0));
			// Filled later with PredictionsGroup code 0 for the main step and "\tNOPRINT" for the
			// extra step. Because sectionProcGLM is then passed to String.Format, any other brace
			// in it is read as a format item.
			stepCode.Append("{0}"); // place for class statement
			stepCode.Append(CustomCode["InProcGLMBeforeSemicolon"].Code);
			stepCode.Append(Properties["ProcGLM"].GARRETRACode(1));
			
			// CLASS, BY, FREQ and WEIGHT statements follow the closed PROC statement in that
			// order.
			stepCode.Append(Roles["RoleCLASS"].GARRETRACode( this ));
			stepCode.Append(Roles["RoleBY"].GARRETRACode( this ));
			stepCode.Append(Roles["RoleFREQ"].GARRETRACode( this ));
			stepCode.Append(Roles["RoleWEIGHT"].GARRETRACode( this ));

			stepCode.Append(CustomCode["BeforeModelStmt"].Code);
			stepCode.Append(Properties["ModelStmt"].GARRETRACode(0));

			// Model options follow the slash of ModelStmt fragment 0 in this order, before the
			// custom code and the closing semicolon.
			stepCode.Append(Properties["Intercept"].GARRETRACode());
			stepCode.Append(Properties["SSGroup"].GARRETRACode());
			stepCode.Append(Properties["ShowParameterEstimates"].GARRETRACode());
			stepCode.Append(Properties["CLPARM"].GARRETRACode());
			stepCode.Append(Properties["ConfidenceLevel"].GARRETRACode());
			stepCode.Append(Properties["ShowGeneralEstimableFunctions"].GARRETRACode());
			stepCode.Append(Properties["EGroup"].GARRETRACode());
			stepCode.Append(Properties["Aliasing"].GARRETRACode());
			stepCode.Append(Properties["MatricesToShow"].GARRETRACode());
			stepCode.Append(Properties["Zeta"].GARRETRACode());
			stepCode.Append(Properties["Singular"].GARRETRACode());
			stepCode.Append(Properties["Tolerance"].GARRETRACode());
			stepCode.Append(CustomCode["InModelStmtBeforeSemicolon"].Code);
			stepCode.Append(Properties["ModelStmt"].GARRETRACode(1));

			string sectionProcGLM = stepCode.ToString();
			// The additional PROC GLM step is a copy of the main step with NOPRINT, rebuilt on
			// every code generation; its fragment is empty after DefineProperties, so this
			// assignment must run before GARRETRACodeAll is called on it.
			GetPropertyCodeFragment("additionalProcGLM").Fragments[0].Code = "\r\n" + String.Format(sectionProcGLM, "\tNOPRINT");

			// Main step: PredictionsGroup code 0 fills the placeholder inside the PROC GLM
			// statement.
			task.Append(String.Format(sectionProcGLM, Properties["PredictionsGroup"].GARRETRACode(0)));
                        
			// The LSMEANS and then the MEANS statements of the user's groups go into the main step
			// after MODEL.
			PropertyGroup PgLSMeans = GetPropertyGroup("LSMeansEffectsSettings");
			task.Append (PgLSMeans.GARRETRACode());
                        
			PropertyGroup PgMeans = GetPropertyGroup("MeansEffectsSettings");
			task.Append (PgMeans.GARRETRACode());
			//Added for Model names support in plots in 9.3 maint
			task.Append(State.Roles.FormatLabelCode());

			MeansPlotsPropertyGroup plotPropertyGroup = (MeansPlotsPropertyGroup)GetPropertyGroup("MeansPlotsGroup");
			task.Append(plotPropertyGroup.LSMeansForPredictedMeansPlots());
			
			// The plot OUTPUT statement names slot 3, the temporary plot dataset that ProcGPlot
			// later reads with State set to 3 again.
			CurrentInputData.State = 3;
			task.Append(Properties["OutputStmtForPlot"].GARRETRACode(0));				

			// This order carries out the opposite conditions set in DefineProperties: RUN for the
			// main step, then the NOPRINT copy if needed, then the prediction OUTPUT statement
			// with its own RUN, then QUIT.
			task.Append(Properties["ProcGLM"].GARRETRACode(2)); 
			task.Append(GetPropertyCodeFragment("additionalProcGLM").GARRETRACodeAll());
						
			// The prediction OUTPUT statement reads through slot 5; when predictions are saved, slot 5
			// is disabled and the permanent predictions of slot 4 are read in its place.
			CurrentInputData.State = 5;
			task.Append(GetPropertyCodeFragment("OutputStmtForPredict").GARRETRACodeAll());
			// QUIT closes PROC GLM; the LSMeans data step for the means plots follows it.
			task.Append(Properties["ProcGLM"].GARRETRACode(3));
			task.Append(plotPropertyGroup.LSMeansDataStepGARRETRACode());

			CurrentInputData.State = 3;
			task.Append(Properties["ProcGPlot"].GARRETRACode());

			CurrentInputData.State = 5;
			// The prediction listing and its title are emitted with State at 5.
			task.Append(Properties["PredictionsGroup"].GARRETRACode(6));
			task.Append(State.Titles["TitlePredictions"].GARRETRACode());
			task.Append(Properties["PredictionsGroup"].GARRETRACode(2));

			task.Append(this.TaskCodeEnd());

			return task.ToString();
		}

		/// <summary>
		/// Splits a covariate string into names and values and stores each value in the double
		/// property of the same name in PropPerVarGroup. The first character is skipped, the names
		/// run up to the first ')', and the values lie between the next '(' and ')'. Example: '(x1
		/// x2)=(1.5 2)' sets x1 to 1.5 and x2 to 2.
		/// </summary>
		private void ParseCovariateString(string str_cov, LSMeansEffectsPropertyGroup lsmpg)
		{
			string substr1 = str_cov.Substring(1, str_cov.IndexOf (')') - 1);
			string substr2 = str_cov.Substring (str_cov.IndexOf (')') + 1);
			substr2 = substr2.Substring(substr2.IndexOf('(') + 1);
			substr2 = substr2.Substring(0, substr2.IndexOf(')'));

			string lhstoken = substr1;
			string rhstoken = substr2;
			bool done = false;
			
			// Pairs tokens by position and stops after the last name, so extra values are ignored.
			// Each name must be a property in PropPerVarGroup.
			while (lhstoken != string.Empty && !done)
			{
				int index = substr1.IndexOf (' ');
				if (index != -1)
				{
					lhstoken = substr1.Substring(0, index);
					substr1 = substr1.Substring(index);
					// TrimStart with an empty array trims leading white space, so runs of spaces
					// between tokens are skipped.
					substr1 = substr1.TrimStart (new char [0]);
				}
				else
				{
					lhstoken = substr1;
					done = true;
				}

				index = substr2.IndexOf (' ');
				if (index != -1)
				{
					rhstoken = substr2.Substring(0, index);
					substr2 = substr2.Substring(index);
					substr2 = substr2.TrimStart (new char [0]);
				}
				else
				{
					// Once the values run out, the last value is used again: '(a b)=(1)' sets both
					// a and b to 1.
					rhstoken = substr2;
				}

				PropertyGroup pgMeanErrorOptions = lsmpg.GetPropertyGroup("PropPerVarGroup");
				PropertyDouble PgMMESelectedVar = pgMeanErrorOptions.GetPropertyDouble(lhstoken);
				// The property is marked defined before its value is set, and the value is parsed
				// with the invariant culture.
				PgMMESelectedVar.ValueIsUndefined = false;
				PgMMESelectedVar.Value = Convert.ToDouble(rhstoken, System.Globalization.NumberFormatInfo.InvariantInfo);
			}
		}

		protected override void OnXmlStateChanged(EventArgs e)
		{
			// After a state load, refreshes the covariate descriptions in every LSMeans group,
			// fills groups with no covariate properties with one per independent variable, and
			// enforces the single dependent variable.
			base.OnXmlStateChanged(e);

			Role indepRole = State.Roles["RoleINDEP"];
			if(indepRole.Variables.Count > 0)
			{
				PropertyGroup PgLSM = State.Properties["LSMeansEffectsSettings"] as PropertyGroup;
				for(int Current = 0; Current < PgLSM.Properties.Count; Current++)
				{
					LSMeansEffectsPropertyGroup PgItem = PgLSM.Properties[Current] as LSMeansEffectsPropertyGroup;
					PropertyGroup PropItem = PgItem.GetPropertyGroup("PropPerVarGroup");
					// Update the description first
					foreach (PropertyDouble PgItemUpdate in PropItem.Properties)
					{
						// Descriptions are forced to literal text: a translated prefix followed by
						// the covariate name.
						String strTempName = PgItemUpdate.Name;
						PgItemUpdate.Description.ForceToLiteral = TaskTranslate.GetString("CovariateEffect.Description") + strTempName;
					}
					// Only empty groups are filled, so values already in the loaded state are not
					// overwritten.
					if (PgItem.GetPropertyGroup("PropPerVarGroup").Properties.Count == 0)
					{
						foreach (Variable VarItem in indepRole.Variables)
						{
							PgItem.AddDoubleProperty(VarItem.VariableName);
						}
					}						
				}
			}

			// We should allow 1 dependent variable not multiple ones.
			Role depRole = State.Roles["RoleDEP"];
			if(depRole.Variables.Count > 1)
			{
				int End = depRole.Variables.Count;
				// Removes every variable, not only the extras: three dependent variables leave
				// RoleDEP empty, and a warning is then shown.
				for(int Current = 0; Current < End; Current ++)
				{
					depRole.Variables.RemoveAt(0);
				}
				string strTitle = TaskString("_AddInDescription"),
					   strText  = TaskString("MultipleDependentVars.Error");
				EGMessageBox.Show(strText, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			// Set again after every load so the limit of one holds whatever the loaded state
			// contained.
			depRole.MaxNumVars = 1;
		}

		// When the data to predict changes, set the options on the prediction datasets
		// so that the additional data flag is dropped or used as a filter.
		public virtual void DataToPredictChanged(object sender, StateChangedEventArgs e)
		{
			// Recomputes the dataset options for both prediction outputs from the two switches,
			// returning early if any property or dataset is absent.
			PropertyGroup PredictionsGroup = State.Properties.GetPropertyGroup("PredictionsGroup");
			PropertyBool PpOriginalData = PredictionsGroup.GetPropertyBool("Properties_OriginalSample");
			if(PpOriginalData == null)
				return;
			bool OriginalData = PpOriginalData.Value;
			PropertyBool PpAdditionalData = PredictionsGroup.GetPropertyBool("Properties_AdditionalData");
			if(PpAdditionalData == null)
				return;
			bool AdditionalData = PpAdditionalData.Value;
			Dataset DsPredicted = State.OutputData["OutDatasets_PredOut"];
			if(DsPredicted == null)
				return;
			Dataset DsTempPredicted = State.OutputData["OutDatasets_TempPredOut"];
			if(DsTempPredicted == null)
				return;
			// Without additional data no options are needed, so both are cleared.
			if(AdditionalData == false)
			{
				DsPredicted.Options = "";
				DsTempPredicted.Options = "";
			}
			else
			{
				// With both samples the flag column is dropped from the output; a flag name
				// ADDFLAG gives DROP=ADDFLAG.
				if(OriginalData == true && AdditionalData == true)
				{
					PropertyString PgAdditionalDataFlagName = PredictionsGroup.GetPropertyString("Properties_AdditionalDataFlagName");
					String options = "DROP=" + PgAdditionalDataFlagName.Value;
					DsPredicted.Options = options;
					DsTempPredicted.Options = options;
				}
				else if(OriginalData == false && AdditionalData == true)
				{
					// With additional data only, the WHERE option keeps rows whose flag is not
					// set, e.g. WHERE=(NOT ADDFLAG).
					PropertyString PgAdditionalDataFlagName = PredictionsGroup.GetPropertyString("Properties_AdditionalDataFlagName");
					String options = "WHERE=(NOT " + PgAdditionalDataFlagName.Value + ")";
					DsPredicted.Options = options;
					DsTempPredicted.Options = options;
				}
			}
		}
		#endregion
	}
}
