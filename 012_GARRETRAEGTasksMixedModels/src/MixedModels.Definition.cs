/*
 * Defines the mixed-models task: the roles, panels, custom code slots, properties, output datasets
 * and titles it registers in _state, and the PROC MIXED program that GARRETRACode builds from
 * them. Every object is registered under a string name and later fetched by that same name from
 * GARRETRACode, GARRETRACodeValidity, the event handlers and the migration in
 * ProcessPre3TaskStateXML, so a rename must be made in all of them. Several Define methods read
 * objects an earlier one created: DefineViews and DefineTitles need the properties, and
 * DefineCurrentInputData needs the output datasets. After saved state loads, OnXmlStateChanged
 * rebuilds covariate settings and converts older layouts, while RoleStateChanged,
 * PropIncludeIntercept_StateChanged and DataToPredictChanged keep role minimums, LSMEANS
 * covariates and dataset options in step with user edits.
 */
namespace GARRETRA.EG.Tasks.MixedModels
{
	using System;
	using System.Xml;
	using System.Text;
	using System.Globalization;
	using System.Resources;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using GARRETRA.Shared.AddIns;
	using GARRETRA.EG.Utilities;
	using GARRETRA.SharedUI;
	using GARRETRA.SharedUI.Panels;
	using GARRETRA.EG.Tasks.TaskSDK;	// TaskModel and TaskResourceManager
	using GARRETRA.EG.Tasks.CommonTaskClasses;

	public partial class MixedModels : TaskModel
	{
		#region Task Definition (EG 3.0+)

		#region StateObjects
		/// <summary>
		/// Sets up the variable roles that GARRETRACode and the validation read by name. RoleINDEP and
		/// RoleCLASS keep their minimums in step through UpdateRequiredRoles.
		/// </summary>
		public override void DefineRoles()
		{
			#region RoleDEP - Dependent Variable
			// RoleDEP accepts a single variable; SetTitleDefault reads Variables[0] and
			// GARRETRACodeValidity tests for a count of exactly 1.
			Role roleDEP = new Role("RoleDEP", this);
			roleDEP.Label = base.TaskString("RoleDEP.Label");
			roleDEP.GARRETRAOption = "MODEL";	// See PropModelStmt
			roleDEP.AppendSemicolon = false;		// See PropModelStmt
			roleDEP.MaxNumVars = 1;
			_state.Roles.Add(roleDEP);
			#endregion RoleDEP - Dependent Variable

			#region RoleINDEP - Quantitative Variables

			Role roleINDEP = new Role("RoleINDEP", this);
			roleINDEP.Label = base.TaskString("RoleINDEP.Label");
			roleINDEP.GARRETRAOption = "=";				// Used in the EFFECT statement (for quantitative vars)
			roleINDEP.AppendSlash = true;
			roleINDEP.AppendSemicolon = false;
			// This minimum is only a starting value: UpdateRequiredRoles recomputes it from
			// PropIncludeIntercept and the number of RoleCLASS variables.
			roleINDEP.MinNumVars = 0;
			roleINDEP.MaxNumVars = 0; // no limit
			// Adding or removing a quantitative variable makes RoleStateChanged add or drop the
			// matching covariate value in every LSMEANS item and then recompute both role
			// minimums.
			roleINDEP.StateChanged += new StateChangedEventHandler(RoleStateChanged);
			_state.Roles.Add(roleINDEP);
			#endregion RoleINDEP - Quantitative Variables

			#region RoleCLASS - Class Variables
			Role roleCLASS = new Role("RoleCLASS", this);
			// Starts at 1, but DefineViews ends with UpdateRequiredRoles, which with the intercept
			// default of true lowers the RoleCLASS and RoleINDEP minimums to 0.
			roleCLASS.MinNumVars = 1;
			roleCLASS.MaxNumVars = 0;
			roleCLASS.IncludePropertiesCode = false;
			roleCLASS.OneStatementPerVariable = false;
			roleCLASS.AllowCustomCode = false;
			roleCLASS.AppendSemicolon = false;
			roleCLASS.VariablePropertiesType = null;
			// Same handler as RoleINDEP; for RoleCLASS it only recomputes the required minimums,
			// because the LSMEANS covariate update runs for RoleINDEP alone.
			roleCLASS.StateChanged += new StateChangedEventHandler(RoleStateChanged);
			_state.Roles.Add(roleCLASS);
			#endregion RoleCLASS - Class Variables
															  
			#region ByVariables
			Role roleBY = new Role("RoleBY", this);
			// GARRETRACode appends the BY role's code without writing a semicolon of its own, so
			// this role has to close its statement; RoleDEP, RoleINDEP and RoleCLASS set this
			// false because their code is closed elsewhere.
			roleBY.AppendSemicolon = true;
			_state.Roles.Add(roleBY);
			#endregion ByVariables
							
			#region WeightVariables
			// GARRETRACode appends this role's code directly after the BY statement, with nothing
			// added around it.
			Role roleWeightVar = new Role("RoleWEIGHT", this);
			_state.Roles.Add(roleWeightVar);
			#endregion WeightVariables

			#region RoleID 
			// Both bounds are 0, as for RoleINDEP, so the ID role has no upper limit.
			Role roleIDVar = new Role("RoleID", this);
			roleIDVar.MinNumVars = 0;
			roleIDVar.MaxNumVars = 0;
			_state.Roles.Add(roleIDVar);
			#endregion RoleID
		}

		/// <summary>
		/// Builds the single TaskView for the task. Panels that edit a property group are bound to
		/// it through GetPropertyGroup, so the property groups from DefineProperties must already
		/// exist. The view is added to _views last, and UpdateRequiredRoles then sets the role
		/// minimums to match the current intercept setting.
		/// </summary>
		public override void DefineViews()
		{
			#region TaskView
			TaskView taView = new TaskView();
			taView.AddPanel(TaskView.StandardPanels.Data, 10350);

			// Other Panels...
			taView.SetPropertyControlForRoleVariables(_state.Roles["RoleBY"], new ByPropertiesPanel(this));
			taView.AddPanel(new ModelPanel());
			taView.AddPanel(new ModelOptionsPanel());
			// The random-effects page reuses PostHocTestsPanel: each entry the user adds becomes a
			// RandomEffectsPropertyGroup inside RandomEffectsSettings, and GARRETRACode and
			// GARRETRACodeValidity cast every entry of that group to this type, so the type passed
			// here must stay in step with those casts.
			PostHocTestsPanel pRandPanel = new PostHocTestsPanel(typeof(RandomEffectsPropertyGroup), "RandomEffectsSettings", this.TaskString("RANDOM.Title"));
			pRandPanel.PropertyGridLabel = base.TaskString("RandomPropertyGrid.Label");
			pRandPanel.CollectionItemsListLabel = base.TaskString("RandomEffectsList.Label");
			pRandPanel.HelpID = 10352;
			taView.AddPanel(pRandPanel);
			taView.AddPanel(new RepeatedEffectsOptions());
			// Same pattern for LSMEANS: entries are LeastSquaresEffectsPropertyGroup items in
			// LeastSquaresEffectsSettings, and GARRETRACode writes one LSMEANS statement for each.
			PostHocTestsPanel pLSPanel = new PostHocTestsPanel(typeof(LeastSquaresEffectsPropertyGroup), "LeastSquaresEffectsSettings",  this.TaskString("LSMEANS.Title"));
			pLSPanel.PropertyGridLabel = base.TaskString("LeastSquaresPropertyGrid.Label");
			pLSPanel.HelpID = 10351;
			taView.AddPanel(pLSPanel);
			// The three plot panels share one parent page; each is placed in the parent's Panels
			// list and also registered with the view through AddPanel with the parent as second
			// argument.
			PlotsParentPanel pPredPlotsParentPanel = new PlotsParentPanel();
			MeansPlotsPanel pMeansPlotsPanel = new MeansPlotsPanel();
			// Each plot panel is bound to the property group DefineProperties registered under
			// this name.
			pMeansPlotsPanel.Property = base.GetPropertyGroup("MeansPlotsGroup");
			pMeansPlotsPanel.HelpID = 10359;

			PredictedPlotsPanel pPredPlotsPanel = new PredictedPlotsPanel();
			pPredPlotsPanel.Property = base.GetPropertyGroup("PredictedPlotsGroup");
			pPredPlotsPanel.HelpID = 10362;

			ResidualPlotsPanel pResPlotsPanel = new ResidualPlotsPanel();
			pResPlotsPanel.Property = base.GetPropertyGroup("ResidualPlotsGroup");
			pResPlotsPanel.HelpID = 10360;

			taView.AddPanel(pPredPlotsParentPanel);
			pPredPlotsParentPanel.Panels.Add(pMeansPlotsPanel);
			pPredPlotsParentPanel.Panels.Add(pPredPlotsPanel);
			pPredPlotsParentPanel.Panels.Add(pResPlotsPanel);
			taView.AddPanel(pMeansPlotsPanel, pPredPlotsParentPanel);
			taView.AddPanel(pPredPlotsPanel, pPredPlotsParentPanel);
			taView.AddPanel(pResPlotsPanel, pPredPlotsParentPanel);

			PredictionsPanel pPredPanel = new PredictionsPanel();
			pPredPanel.Property = base.GetPropertyGroup("PredictionsGroup");
			pPredPanel.HelpID = 10361;

			taView.AddPanel(pPredPanel);

			taView.AddPanel(TaskView.StandardPanels.Titles);
			_views.Add(taView);

			// Called here, after all roles and PropIncludeIntercept exist, so the role minimums
			// are right before the first RoleStateChanged or intercept change event fires.
			this.UpdateRequiredRoles();
			#endregion TaskView
		}


		/// <summary>
		/// The names registered here must match the keys that ProcessPre3TaskStateXML and GARRETRACode
		/// use. Looking up a name that was never added fails.
		/// </summary>
		public override void DefineCustomCode()
		{
			base.DefineCustomCode();
			// Pieces come in pairs per statement: GARRETRACode writes the Before piece ahead of
			// the statement and the In...BeforeSemicolon piece just before that statement's
			// closing ";". ProcessPre3TaskStateXML fills their UserCode from legacy pieces
			// numbered _0 and _1 respectively.
			_state.CustomCode.Add(new CustomCodePiece("BeforeProcMIXED", this));
			_state.CustomCode.Add(new CustomCodePiece("InProcMIXEDBeforeSemicolon", this));
			_state.CustomCode.Add(new CustomCodePiece("BeforeCLASS", this));
			_state.CustomCode.Add(new CustomCodePiece("InCLASSBeforeSemicolon", this));
			_state.CustomCode.Add(new CustomCodePiece("BeforeMODEL", this));
			_state.CustomCode.Add(new CustomCodePiece("InMODELBeforeSemicolon", this));
			_state.CustomCode.Add(new CustomCodePiece("BeforeRANDOM", this));
			_state.CustomCode.Add(new CustomCodePiece("InRANDOMBeforeSemicolon", this));
			_state.CustomCode.Add(new CustomCodePiece("BeforeLSMEANS", this));
			_state.CustomCode.Add(new CustomCodePiece("InLSMEANSBeforeSemicolon", this));
			_state.CustomCode.Add(new CustomCodePiece("BeforeREPEATED", this));
            _state.CustomCode.Add(new CustomCodePiece("InREPEATEDBeforeSemicolon", this));
            
        }

		/// <summary>
		/// Registers the property tree. Many options carry a condition that enables them only when
		/// GLMEffects.maxWays is above 0 or PropIncludeIntercept is true; for example, with no
		/// effects and the intercept unchecked, METHOD=, DDFM=, INTERCEPT and the option groups are
		/// all disabled. A Parameter indexes _state.Properties as soon as it is built, so a
		/// property it points to has to be added first, as GLMEffects is before ModelStmt and
		/// HypothesisGroup before its code fragment.
		/// </summary>
		public override void DefineProperties()
		{
			#region Overrides
			base.DefineProperties();
			#endregion Overrides

			#region Predictions Group
			// GroupBounded property to hold 'Properties' for "Predictions Group"
			//
			PredictionsPropertyGroup grpPredictions = new PredictionsPropertyGroup("PredictionsGroup", this);
			// The category is set on the group and then copied to the group's members once it is
			// in _state.Properties; the same set-then-propagate pattern is used for the other
			// groups below.
			grpPredictions.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Predictions", TaskTranslate);
			_state.Properties.Add(grpPredictions);
			grpPredictions.SetStoredProcessCategoryOnMembers(grpPredictions.StoredProcessCategory);
			#endregion Predictions Group

			#region PropGLMEffects
			// GLMEffects holds the fixed-effect terms: its GARRETRACode fills the right side of
			// the MODEL statement, its maxWays value drives most option conditions, and validation
			// and the legacy migration read its Effects list.
			PropertyGLMEffects propEffects = new PropertyGLMEffects("GLMEffects", this);
			propEffects.Description.ID = new ResourceID("PropGLMEffects.Description", TaskTranslate);
			propEffects.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.FixedEffectModel", TaskTranslate);
			_state.Properties.Add(propEffects);
			#endregion PropEffects

			#region PropModelStmt
			// The GLMEffects parameter below indexes _state.Properties at once, so GLMEffects must
			// already be registered. As an illustration, with dependent variable Y and effects
			// code A B, fragment 0 yields a tab, MODEL Y=A B, two tabs and a slash, leaving the
			// option part after the slash open for what GARRETRACode appends next.
			PropertyCodeFragment propModelStmt = new PropertyCodeFragment("ModelStmt", this);
			propModelStmt.Description.ID = new ResourceID("PropModelStmt.Description", TaskTranslate);
			// Fragment 0 writes "MODEL dep=effects /". Fragment 1 writes the closing semicolon.
			// GARRETRACode asks only for fragment 0 and writes its own ";" after the options.
			propModelStmt.Fragments[0].Code = "\tMODEL {0}={1}\t\t/\r\n";
			// Pass the RoleDEP variables
			propModelStmt.Fragments[0].Parameters[0] = new Parameter(_state.Roles["RoleDEP"].Variables, "GetVars");
			// Pass the GARRETRACode of the GLM Effects Property to this property
			propModelStmt.Fragments[0].Parameters[1] = new Parameter(_state.Properties["GLMEffects"], "GARRETRACode");
			propModelStmt.Fragments[1].Code = "\t;\r\n";
			_state.Properties.Add(propModelStmt);
			#endregion PropModelStmt


			#region PropIncludeIntercept
			// NOINT is written only when this is unchecked, so the default of true writes nothing.
			// The handler recomputes role minimums, and GARRETRACodeValidity applies its extra
			// variable and effect checks only when the intercept is off.
			PropertyBool propIntercept = new PropertyBool("PropIncludeIntercept", this);
			propIntercept.Description.ID = new ResourceID("PropIncludeIntercept.Description", TaskTranslate);
			propIntercept.FalseCode = "NOINT";
			propIntercept.Value = true;
			propIntercept.TabCount = 2;
			propIntercept.StateChanged += new StateChangedEventHandler(this.PropIncludeIntercept_StateChanged);
			propIntercept.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.FixedEffectModel", TaskTranslate);
			_state.Properties.Add(propIntercept);
			#endregion PropIncludeIntercept

			#region Intercept

			// INTERCEPT is written only when checked, which is off by default, and only while the
			// fixed-effect condition holds.
			PropertyBool propIncInt = new PropertyBool("Intercept", this);
			propIncInt.Description.ID = new ResourceID("Intercept.Description", TaskTranslate);
			propIncInt.TrueCode = "INTERCEPT";
			propIncInt.Value = false;
			propIncInt.TabCount = 2;
			propIncInt.Condition.SetExpression("pGLM:GLMEffects.maxWays >0  | pBool:PropIncludeIntercept", this);
			propIncInt.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.FixedEffectModelOptions", TaskTranslate);
			_state.Properties.Add(propIncInt);
			#endregion Intercept

			#region Model Options Group
			// Container for MODEL options; GARRETRACode appends its whole code inside the MODEL
			// statement right after NOINT. HypothesisGroup is registered at top level, so its
			// HTYPE= text reaches the statement only through the code fragment placed in this
			// container.
			PropertyGroup propModelOptions = new PropertyGroup("PropModelOptionsGroup", this);
			propModelOptions.Description.ID = new ResourceID("PropModelOptionsGroup.Description", TaskTranslate);
			propModelOptions.Condition.SetExpression("pGLM:GLMEffects.maxWays >0 | pBool:PropIncludeIntercept", this);
			propModelOptions.MemberStoredProcessDescriptionsIncludeParent = true;
			propModelOptions.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.FixedEffectModelOptions", TaskTranslate);
			_state.Properties.Add(propModelOptions);

			#region Estimation Method *needed for the Label
			PropertyNull propEstimationMethodLabel = new PropertyNull("PropEstimationMethodLabel", this);
			propModelOptions.Properties.Add(propEstimationMethodLabel);
			#endregion Estimation Method *needed for the Label

			#region Degrees of Freedom Method *needed for the Label
			PropertyNull propDegreesOfFreedomLabel = new PropertyNull("PropDegreesOfFreedomLabel", this);
			propModelOptions.Properties.Add(propDegreesOfFreedomLabel);
			#endregion Degrees of Freedom Method *needed for the Label

			#region Hypothesis Test *needed for the Label
			PropertyNull propHypothesisTestLabel = new PropertyNull("PropHypothesisTestLabel", this);
			propModelOptions.Properties.Add(propHypothesisTestLabel);
			#endregion Hypothesis Test *needed for the Label

			#region Estimable Functions Label *needed for the Label
			PropertyNull PropEstimableFunctionsLabel = new PropertyNull("PropEstimableFunctionsLabel", this);
			propModelOptions.Properties.Add(PropEstimableFunctionsLabel);
			#endregion Estimable Functions Label *needed for the Label

			#region Hypothesis Type
			// ShowGARRETRAOption and ShowEquals make the group write HTYPE= followed by the
			// TrueCode of each checked member; the members turn off AppendCRLFWhenTrue so the
			// numbers stay on one line, e.g. HType1 and HType3 checked put 1 and 3 after HTYPE=.
			// ProcessPre3TaskStateXML sets the members from bits 0x1, 0x2 and 0x4.
			PropertyGroup grpHypothes = new PropertyGroup("HypothesisGroup", this);
			grpHypothes.Description.ID = new ResourceID("HypothesisGroup.Description", TaskTranslate);
			grpHypothes.TabCount = 2;
			grpHypothes.GARRETRAOption = "HTYPE";
			grpHypothes.ShowGARRETRAOption = true;
			grpHypothes.ShowEquals = true;
			grpHypothes.AppendCRLF = true;
			grpHypothes.Condition.SetExpression("pGLM:GLMEffects.maxWays >0| pBool:PropIncludeIntercept", this);
			grpHypothes.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.FixedEffectModelOptions", TaskTranslate);
			_state.Properties.Add(grpHypothes);

			#region HTYPE
			PropertyCodeFragment propHypothesisTypeCodeFrag = new PropertyCodeFragment("HypothesisGroupCodeFrag", this);
			propHypothesisTypeCodeFrag.Description.ID = new ResourceID("HypothesisGroupCodeFrag.Description", TaskTranslate);
			propHypothesisTypeCodeFrag.Fragments[0].Code = "{0}";
			propHypothesisTypeCodeFrag.Fragments[0].Parameters[0] = new Parameter(_state.Properties["HypothesisGroup"], "GARRETRACode");
			// With no hypothesis type checked the fragment writes nothing, so no bare HTYPE=
			// reaches the MODEL statement.
			propHypothesisTypeCodeFrag.Fragments[0].Condition.SetExpression("pGroup:HypothesisGroup.any(true)", this);
			propModelOptions.Properties.Add(propHypothesisTypeCodeFrag);

				#region HType1
				PropertyBool propHType1 = new PropertyBool("HType1", this);
				propHType1.Description.ID = new ResourceID("HType1.Description", TaskTranslate);
				propHType1.TrueCode = "1";
				propHType1.AppendCRLFWhenTrue = false;
				propHType1.Value = false;
				grpHypothes.Properties.Add(propHType1);
				#endregion HType1

				#region HType2
				PropertyBool propHType2 = new PropertyBool("HType2", this);
				propHType2.Description.ID = new ResourceID("HType2.Description", TaskTranslate);
				propHType2.TrueCode = "2";
				propHType2.AppendCRLFWhenTrue = false;
				propHType2.Value = false;
				grpHypothes.Properties.Add(propHType2);
				#endregion HType2

				#region Htype3
				PropertyBool propHType3 = new PropertyBool("HType3", this);
				propHType3.Description.ID = new ResourceID("HType3.Description", TaskTranslate);
				propHType3.TrueCode = "3";
				propHType3.AppendCRLFWhenTrue = false;
				// Type 3 is the only hypothesis type checked by default.
				propHType3.Value = true;
				grpHypothes.Properties.Add(propHType3);
				#endregion Htype3

			#endregion HTYPE
			#endregion Hypothesis Type

			#region Show Parameter Estimates
			// SOLUTION is off by default; CL depends on it and ConfidenceLevel needs both, so
			// unchecking this disables both confidence settings.
			PropertyBool propShP = new PropertyBool("ShowParameterEstimates", this);
			propShP.Description.ID = new ResourceID("ShowParameterEstimates.Description", TaskTranslate);
			propShP.TrueCode = "SOLUTION";
			propShP.Value = false;
			propShP.TabCount = 2;
			propModelOptions.Properties.Add(propShP);
			#endregion Show Parameter Estimates

			#region Confidence Limits
			PropertyBool propConfilimits = new PropertyBool("CL", this);
			propConfilimits.Description.ID = new ResourceID("CL.Description", TaskTranslate);
			propConfilimits.TrueCode = "CL";
			propConfilimits.Value = false;
			propConfilimits.TabCount = 2;
			propConfilimits.Condition.SetExpression("pGroup:PropModelOptionsGroup.pBool:ShowParameterEstimates", this);
			propModelOptions.Properties.Add(propConfilimits);

			// Offers 90, 95 and 99 with 95 preselected; OnlyAllowValuesInList false lets the user
			// type another level. The legacy migration writes a saved percentage through
			// SetPercentValue.
			PropertyConfidenceLevel propConfidenceLevel = new PropertyConfidenceLevel("ConfidenceLevel", this);
			propConfidenceLevel.Description.ID = new ResourceID("PropConfidenceLevel.Description", TaskTranslate);
			propConfidenceLevel.StoredProcessDescription.ID = new ResourceID("PropConfidenceLevel.StoredProcessDescription", TaskTranslate);
			propConfidenceLevel.Values.Add(90d);
			propConfidenceLevel.Values.Add(95d);
			propConfidenceLevel.Values.Add(99d);
			propConfidenceLevel.Percent = "95";
			propConfidenceLevel.OnlyAllowValuesInList = false;
			propConfidenceLevel.TabCount = 2;
			propConfidenceLevel.Condition.SetExpression("pGroup:PropModelOptionsGroup.pBool:CL & pGroup:PropModelOptionsGroup.pBool:ShowParameterEstimates", this);
			propModelOptions.Properties.Add(propConfidenceLevel);

			#endregion Confidence Limits

			#region Estimation Method
			// METHOD= is registered at top level and GARRETRACode writes it into the PROC MIXED
			// statement, not MODEL; AppendSemicolon is false because GARRETRACode itself closes
			// that statement. The option keys must keep their names: ProcessPre3TaskStateXML maps
			// saved codes 0 to 5 onto REML, ML, MIVQUE0, TYPE1, TYPE2 and TYPE3 in that order.
			PropertyOptionList prop_othMethod = new PropertyOptionList("PropMethod", this);
			prop_othMethod.Description.ID = new ResourceID("PropMethod.Description", TaskTranslate);

			prop_othMethod.Options.Add("REML", "REML", new ResourceID("REML", TaskTranslate));
			prop_othMethod.Options.Add("ML", "ML", new ResourceID("ML", TaskTranslate));
			prop_othMethod.Options.Add("MIVQUE0", "MIVQUE0", new ResourceID("MIVQUE0", TaskTranslate));
			prop_othMethod.Options.Add("TYPE1", "TYPE1", new ResourceID("TYPE1", TaskTranslate));
			prop_othMethod.Options.Add("TYPE2", "TYPE2", new ResourceID("TYPE2", TaskTranslate));
			prop_othMethod.Options.Add("TYPE3", "TYPE3", new ResourceID("TYPE3", TaskTranslate));
			
			prop_othMethod.Value = prop_othMethod.Options["REML"];
			prop_othMethod.GARRETRAOption = "METHOD";
			prop_othMethod.ShowGARRETRAOption = true;
			prop_othMethod.ShowEquals = true;
			prop_othMethod.AppendSemicolon = false;
			prop_othMethod.Condition.SetExpression("pGLM:GLMEffects.maxWays >0 | pBool:PropIncludeIntercept", this);
			prop_othMethod.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.FixedEffectModelOptions", TaskTranslate);
			_state.Properties.Add(prop_othMethod);
			#endregion Estimation Method

			#region Degrees of Freedom Method
			// DDFM= is written inside MODEL after the options group. The migration maps saved
			// codes 0 to 4 onto CONTAIN, BETWITHIN, RESIDUAL, SATTERTH and KENWARDROGER; any other
			// code leaves the DEFAULT chosen below.
			PropertyOptionList propDDFM = new PropertyOptionList("PropDDFM", this);
			propDDFM.Description.ID = new ResourceID("PropDDFM.Description", TaskTranslate);

			// DEFAULT has an empty GARRETRA value, so no explicit degrees-of-freedom method is chosen
			// unless the user picks one.
			propDDFM.Options.Add("DEFAULT","", new ResourceID("DEFAULT", TaskTranslate));
			propDDFM.Options.Add("BETWITHIN","BETWITHIN", new ResourceID("BETWITHIN", TaskTranslate));
			propDDFM.Options.Add("CONTAIN","CONTAIN", new ResourceID("CONTAIN", TaskTranslate));
			propDDFM.Options.Add("KENWARDROGER","KENWARDROGER", new ResourceID("KENWARDROGER", TaskTranslate));
			propDDFM.Options.Add("RESIDUAL","RESIDUAL", new ResourceID("RESIDUAL", TaskTranslate));
			propDDFM.Options.Add("SATTERTH","SATTERTH", new ResourceID("SATTERTH", TaskTranslate));
			
			propDDFM.Value = propDDFM.Options["DEFAULT"];
			propDDFM.GARRETRAOption = "DDFM";
			propDDFM.ShowGARRETRAOption = true;
			propDDFM.ShowEquals = true;
			propDDFM.Condition.SetExpression("pGLM:GLMEffects.maxWays >0 | pBool:PropIncludeIntercept", this);
			propDDFM.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.FixedEffectModelOptions", TaskTranslate);
			_state.Properties.Add(propDDFM);
			#endregion Degrees of Freedom Method

			#region Advanced Options
			// Advanced options are appended inside MODEL after INTERCEPT; the group holds the E1,
			// E2 and E3 flags, the ZETA= and SINGULAR= values and the zeta label.
			PropertyGroup propAdvOptions = new PropertyGroup("PropAdvancedOptions", this);
			propAdvOptions.Description.ID = new ResourceID("PropAdvancedOptions.Description", TaskTranslate);
			propAdvOptions.Condition.SetExpression("pGLM:GLMEffects.maxWays >0 | pBool:PropIncludeIntercept", this);
			propAdvOptions.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.FixedEffectModelOptions", TaskTranslate);
			_state.Properties.Add(propAdvOptions);
			
			#region E Option

			// When older state had the single legacy PropE flag on, migration sets all three E
			// flags; otherwise the individual bits 2, 4 and 8 feed E1, E2 and E3.
			PropertyBool propE1 = new PropertyBool("PropE1", this);
			propE1.Description.ID = new ResourceID("PropE1.Description", TaskTranslate);
			propE1.TrueCode = "E1";
			propE1.TabCount = 3;
			propAdvOptions.Properties.Add(propE1);

			PropertyBool propE2 = new PropertyBool("PropE2", this);
			propE2.Description.ID = new ResourceID("PropE2.Description", TaskTranslate);
			propE2.TrueCode = "E2";
			propE2.TabCount = 3;
			propAdvOptions.Properties.Add(propE2);

			PropertyBool propE3 = new PropertyBool("PropE3", this);
			propE3.Description.ID = new ResourceID("PropE3.Description", TaskTranslate);
			propE3.TrueCode = "E3";
			propE3.TabCount = 3;
			propAdvOptions.Properties.Add(propE3);

			#endregion E Option

			#region Tuning Parameters
			// No TrueCode is set, so this flag serves as a switch: PropZeta and PropZetaLabel need
			// it together with PropE3, and PropSingular needs it alone.
			PropertyBool propTuning = new PropertyBool("PropTuningParameters", this);
			propTuning.Description.ID = new ResourceID("PropTuningParameters.Description", TaskTranslate);
			propTuning.Value = false;
			propTuning.Condition.SetExpression("pGLM:GLMEffects.maxWays >0 | pBool:PropIncludeIntercept", this);
			propTuning.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.FixedEffectModelOptions", TaskTranslate);
			_state.Properties.Add(propTuning);

			#region Zeta Label *needed for the Label
			PropertyNull propZetaLabel = new PropertyNull("PropZetaLabel", this);
			propZetaLabel.Description.ID = new ResourceID("PropZetaLabel.Description", TaskTranslate);
			propZetaLabel.Condition.SetExpression("pGroup:PropAdvancedOptions.pBool:PropE3 & pBool:PropTuningParameters", this);
			propAdvOptions.Properties.Add(propZetaLabel);
			#endregion Zeta Label

			#region Zeta
			PropertyDouble propZeta = new PropertyDouble("PropZeta", this);
			propZeta.Description.ID = new ResourceID("PropZeta.Description", TaskTranslate);
			// Written as ZETA= followed by the value, kept between 0 and 1, and only when both E3
			// and the tuning switch are on.
			propZeta.Value = .00000001;
			propZeta.GARRETRAOption = "ZETA";
			propZeta.ShowGARRETRAOption = true;
			propZeta.ShowEquals = true;
			propZeta.TabCount = 3;
			propZeta.Min = 0;
			propZeta.Max = 1;
			propZeta.Validation = PropertyNumericBase.ValidationType.SixDecimalPlaces;
			propZeta.Condition.SetExpression("pGroup:PropAdvancedOptions.pBool:PropE3 & pBool:PropTuningParameters", this);
			propAdvOptions.Properties.Add(propZeta);
			#endregion Zeta

			#region Singluar
			// Written as SINGULAR= followed by the value, kept between 0 and 1; unlike ZETA it
			// depends only on PropTuningParameters.
			PropertyDouble Singularity = new PropertyDouble("PropSingular", this);
			Singularity.Description.ID = new ResourceID("PropSingular.Description", TaskTranslate);
			Singularity.Value = .0000001;
			Singularity.GARRETRAOption = "SINGULAR";
			Singularity.ShowGARRETRAOption = true;
			Singularity.ShowEquals = true;
			Singularity.TabCount = 3;
			Singularity.Min = 0;
			Singularity.Max = 1;
			Singularity.Validation = PropertyNumericBase.ValidationType.SixDecimalPlaces;
			Singularity.Condition.SetExpression("pBool:PropTuningParameters", this);
			propAdvOptions.Properties.Add(Singularity);
			#endregion Singluar
			#endregion Tuning Parameters

			// Propagation runs after every member has been added, so the members added above
			// receive the category too.
			propModelOptions.SetStoredProcessCategoryOnMembers(propModelOptions.StoredProcessCategory);
			propAdvOptions.SetStoredProcessCategoryOnMembers(propModelOptions.StoredProcessCategory);
			propModelOptions.SetStoredProcessCategoryOnMembers(propModelOptions.StoredProcessCategory);
			grpHypothes.SetStoredProcessCategoryOnMembers(propModelOptions.StoredProcessCategory);
			#endregion Advanced Options
			#endregion Model Options Group
			
			#region Repeated Effects Group

			// The single repeated-effects group; GARRETRACode does not append it directly but
			// through PropRepeatedEffectsCodeFragment below. GARRETRACodeValidity rejects a state
			// with repeated effects selected and the repeated intercept on, and OnXmlStateChanged
			// can replace its Effects list with one loaded from older state.
			RepeatedEffectsPropertyGroup grpRepeatedEffectsSettings = new RepeatedEffectsPropertyGroup("PropRepeatedEffectsGroup", this);
			grpRepeatedEffectsSettings.Description.ID = new ResourceID("PropRepeatedEffectsGroup.Description", TaskTranslate);
			grpRepeatedEffectsSettings.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.RepeatedEffects", TaskTranslate);
			_state.Properties.Add(grpRepeatedEffectsSettings);
			
			grpRepeatedEffectsSettings.SetStoredProcessCategoryOnMembers(grpRepeatedEffectsSettings.StoredProcessCategory);

			#region Property Code Fragment to return the GARRETRA Code for the Repeated Effects Settings

			PropertyCodeFragment propRepeatedEffectsCodeFragment = new PropertyCodeFragment("PropRepeatedEffectsCodeFragment", this);
			propRepeatedEffectsCodeFragment.Description.ID = new ResourceID("PropRepeatedEffectsCodeFragment.Description", TaskTranslate);
			propRepeatedEffectsCodeFragment.Parameterizable = false;
			propRepeatedEffectsCodeFragment.Fragments[0].Code = "{0}";
			propRepeatedEffectsCodeFragment.Fragments[0].Parameters[0] = new Parameter(grpRepeatedEffectsSettings, "GARRETRACode");
            
			// The fragment writes the group's code only when at least one repeated effect is
			// selected or the repeated intercept is on.
			propRepeatedEffectsCodeFragment.Fragments[0].Condition.SetExpression("pGroup:PropRepeatedEffectsGroup.pGroup:ClassEffectsCategory.pOpList:Effects.any(true) | pGroup:PropRepeatedEffectsGroup.pGroup:ClassEffectsCategory.pBool:PropIncludeRepeatedIntercept", this);
			_state.Properties.Add(propRepeatedEffectsCodeFragment);
			#endregion Property Code Fragment
			#endregion Repeated Effects Group
			
			#region Plotting Related Properties

			#region ProcGPlot
			// Owns the PROC GPLOT step and the plot groups registered with AddPlotGroup below,
			// with RoleBY as its BY role. DefineOutputDatasets and DefineStateObjectDependencies
			// read its AnyPlotsGeneratedConditionalSyntax, and the latter rebinds fragments 8 and
			// 11 of its ProcGplotCode fragment.
			PlotsPropertyGroups grpProcGPlot = new PlotsPropertyGroups("ProcGPlot", this);
			grpProcGPlot.Description.ID = new ResourceID("PropProcGPlot.Description", TaskTranslate);
			grpProcGPlot.ByRole = _state.Roles["RoleBY"];
			grpProcGPlot.ByRoleGARRETRACodeIndex = 1;

			_state.Properties.Add(grpProcGPlot);
			#endregion ProcGPlot

			#region LSMeansPlot
			PropertyCodeFragment LSMeansPlot = new PropertyCodeFragment("LSMeansPlot", this);
			LSMeansPlot.Description.ID = new ResourceID("LSMeansPlot.Description", TaskTranslate);
			PropertyCodeFragment gPlotPage = (PropertyCodeFragment)grpProcGPlot.GetPropertyCodeFragment("ProcGplotCode");

			// Provide our own fragment collection, taking the pieces we need
			// from the ProcGplotCode fragment collection
			LSMeansPlot.Fragments[0].Code = "Test";
			LSMeansPlot.Fragments[1] = gPlotPage.Fragments[1];
			LSMeansPlot.Fragments[2] = gPlotPage.Fragments[2];
			LSMeansPlot.Fragments[3] = gPlotPage.Fragments[3];
			LSMeansPlot.Fragments[4] = gPlotPage.Fragments[4];
			LSMeansPlot.Fragments[5] = gPlotPage.Fragments[5];
			LSMeansPlot.Fragments[6] = gPlotPage.Fragments[6];
			LSMeansPlot.Fragments[7] = gPlotPage.Fragments[7];
			
			_state.Properties.Add(LSMeansPlot);
			#endregion LSMeansPlot

			#region MeansPlotGroup
			// Means plots require at least one effect; unlike the predicted and residual plots, an
			// intercept alone does not enable them. GARRETRACode writes four separate parts of
			// this group at different points of the program.
			MeansPlotsPropertyGroup grpMeansPlots = new MeansPlotsPropertyGroup("MeansPlotsGroup", this);
			grpMeansPlots.Description.ID = new ResourceID("PropMeansPlots.Description", TaskTranslate);
			grpMeansPlots.Condition.SetExpression("pGLM:GLMEffects.maxWays >0", this);
			grpMeansPlots.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Means", TaskTranslate);
			_state.Properties.Add(grpMeansPlots);
			grpMeansPlots.SetStoredProcessCategoryOnMembers(grpMeansPlots.StoredProcessCategory);
			grpProcGPlot.AddPlotGroup("MeansPlotsGroup");
			#endregion MeansPlotGroup

			#region Informational Notes to remove the 'n/a' when GLM Effects = 0
			// Added note to the top of the Plot Panel
			PropertyString propInformationalNote = new PropertyString("InformationalNote", this);
			propInformationalNote.Description.ID = new ResourceID("PropInformationalNote.Description", TaskTranslate);
			propInformationalNote.Value = TaskTranslate.GetString("PropInformationalNote.DefalutValue");
			propInformationalNote.HideWhenConditionFalse = true;
			propInformationalNote.Parameterizable = false;
			// This is the exact opposite of the means-plot condition: the note shows while
			// GLMEffects.maxWays is 0, when MeansPlotsGroup is disabled, and
			// HideWhenConditionFalse removes it once an effect exists.
			propInformationalNote.Condition.SetExpression("pGLM:GLMEffects.maxWays = 0", this);
			_state.Properties.Add(propInformationalNote);
			#endregion Informational Notes to remove the 'n/a' when GLM Effects = 0

			#region Predicted Plots
			// Show limits start switched off, and their option list is hidden rather than left
			// visible when its condition is false.
			MixedPredictedPlotsPropertyGroup grpPredPlots = new MixedPredictedPlotsPropertyGroup("PredictedPlotsGroup", this);
			grpPredPlots.Description.ID = new ResourceID("PropPredictedPlots.Description", TaskTranslate);
			grpPredPlots.GetPropertyBool("EnableShowLimits").Value = false;
			grpPredPlots.GetPropertyOptionList("Properties_ShowLimits").HideWhenConditionFalse = true;
			grpPredPlots.Condition.SetExpression("pGLM:GLMEffects.maxWays >0  | pBool:PropIncludeIntercept", this);
			grpPredPlots.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Predicted", TaskTranslate);
			_state.Properties.Add(grpPredPlots);
			grpPredPlots.SetStoredProcessCategoryOnMembers(grpPredPlots.StoredProcessCategory);
			grpProcGPlot.AddPlotGroup("PredictedPlotsGroup");
			#endregion Predicted Plots

			#region Residual Plots
			ResidualPlotsPropertyGroup grpResPlots = new ResidualPlotsPropertyGroup("ResidualPlotsGroup", this);
			grpResPlots.Description.ID = new ResourceID("PropResidualPlots.Description", TaskTranslate);
			grpResPlots.Condition.SetExpression("pGLM:GLMEffects.maxWays >0  | pBool:PropIncludeIntercept", this);
			grpResPlots.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Residual", TaskTranslate);
			_state.Properties.Add(grpResPlots);
			grpResPlots.SetStoredProcessCategoryOnMembers(grpResPlots.StoredProcessCategory);
			grpProcGPlot.AddPlotGroup("ResidualPlotsGroup");
			#endregion Residual Plots
			#endregion Plotting Related Properties

			#region Effect Settings Groups
			#region Random Effects Group Property

			// Starts empty; the random-effects panel and ProcessPre3TaskStateXML add one
			// RandomEffectsPropertyGroup per RANDOM statement, the migration naming them obj0,
			// obj1 and so on from the current count. Validation requires each item to list at
			// least one effect.
			PropertyGroup propGrpRandomEffectsSettings = new PropertyGroup("RandomEffectsSettings", this);
			propGrpRandomEffectsSettings.Description.ID = new ResourceID("RandomEffectsSettings.Description", TaskTranslate);
			propGrpRandomEffectsSettings.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.RandomEffects", TaskTranslate);
			propGrpRandomEffectsSettings.TabCount = 1;
			propGrpRandomEffectsSettings.SetStoredProcessCategoryOnMembers(propGrpRandomEffectsSettings.StoredProcessCategory);
			_state.Properties.Add(propGrpRandomEffectsSettings);

			#endregion Random Effects Group Property

			#region Least Squares Group Property

			// Filled the same way with LeastSquaresEffectsPropertyGroup items, one LSMEANS
			// statement each. RoleStateChanged and OnXmlStateChanged keep the covariate values in
			// each item's PropPerVarGroup in step with RoleINDEP.
			PropertyGroup grpLeastSquaresEffectsSettings = new PropertyGroup("LeastSquaresEffectsSettings", this);
			grpLeastSquaresEffectsSettings.Description.ID = new ResourceID("LeastSquaresEffectsSettings.Description", TaskTranslate);
			grpLeastSquaresEffectsSettings.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.LeastSquares", TaskTranslate);
			grpLeastSquaresEffectsSettings.TabCount = 1;

			grpLeastSquaresEffectsSettings.Properties.RemoveExistingObjectsNotInXml = true;
			grpLeastSquaresEffectsSettings.Properties.AddNewObjectsFoundInXml = true;
			
			grpLeastSquaresEffectsSettings.SetStoredProcessCategoryOnMembers(grpLeastSquaresEffectsSettings.StoredProcessCategory);

			_state.Properties.Add(grpLeastSquaresEffectsSettings);
			#endregion Least Squares Group Property

			#region Repeated Effects Group Property

			// Holds no live settings. When older state is loaded, OnXmlStateChanged copies the
			// last item found here into PropRepeatedEffectsGroup and then removes this container
			// from _state.Properties.
			PropertyGroup propGrpRepeatedEffectsSettings = new PropertyGroup("RepeatedEffectsSettings", this);
			propGrpRepeatedEffectsSettings.Description.ID = new ResourceID("RepeatedEffectsSettings.Description", TaskTranslate);
			propGrpRepeatedEffectsSettings.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.RepeatedEffects", TaskTranslate);
			propGrpRepeatedEffectsSettings.TabCount = 1;
			propGrpRepeatedEffectsSettings.SetStoredProcessCategoryOnMembers(propGrpRepeatedEffectsSettings.StoredProcessCategory);
			_state.Properties.Add(propGrpRepeatedEffectsSettings);

			#endregion Repeated Effects Group Property

			#endregion Effect Settings Groups

		}


 		/// <summary>
 		/// Registers the sorted work table and the prediction outputs. Predictions and predicted
 		/// means each have a user dataset and a temporary one: the user dataset needs its Save flag
 		/// and a prediction source, while the temporary one covers predictions requested without
 		/// saving, or no prediction source but some plot needing the data. Checked case by case,
 		/// the two conditions of a pair are never both true.
 		/// </summary>
 		public override void DefineOutputDatasets()
		{
			#region Output dataset from 3.0
			// TagSet:TTemp; TrueOption:no option; FalseOption:no option
			Dataset dsMixedData = new Dataset("Sorted", this);
			dsMixedData.DatasetType = Dataset.DatasetTypes.WorkTemporary;
			dsMixedData.RootName = "SORTTempTableSorted";
			dsMixedData.AutoName = true;
			_state.OutputData.Add(dsMixedData);

			// The GPlot condition to determine when to show a copy of pretty much any plot generated.
			PlotsPropertyGroups gPlotProc = _state.Properties["ProcGPlot"] as PlotsPropertyGroups;
			// The parentheses keep the plot condition intact when it is combined with & and ! in
			// the expressions below.
			string strGPlotShowCondition = String.Format("({0})", gPlotProc.AnyPlotsGeneratedConditionalSyntax);
			
			// True when predictions are requested for the original sample, for additional data or
			// for both; every prediction dataset condition reuses it.
			string strPredictionDataOut = "(pGroup:PredictionsGroup.pBool:Properties_OriginalSample | pGroup:PredictionsGroup.pBool:Properties_AdditionalData)";

			// TagSet:Z; TrueOption:OUTP; FalseOption:no option
			Dataset dsOutP1 = new Dataset("OutDatasets_PredOut", this);
			// A user dataset whose name follows the active data member, e.g. member SCORES gives
			// PREDMixedPredictionsSCORES; ActiveDataHasChanged recomputes it when the data
			// changes.
			dsOutP1.DatasetType = Dataset.DatasetTypes.User;
            // If there is no underyling data and we are creating the predictions output data this would create an invalid name
			dsOutP1.RootName = string.Format("PREDMixedPredictions{0}", ActiveData.Exists ? ActiveData.Member.Trim() : string.Empty);
			dsOutP1.GARRETRAOption = "OUTP";
			dsOutP1.ShowLabel = true;
			dsOutP1.Description.ID = new ResourceID("dsOutP1.Description", TaskTranslate);
			dsOutP1.Description.ID.Parameters[0] = new Parameter(ActiveData, "ShortName");
			dsOutP1.ContainsUnusedVarsFromInput = true;
			// Worked case: SavePredictions on and OriginalSample on make this true, so this
			// dataset is the OUTP= target; with SavePredictions off the temporary dataset below
			// applies instead.
			dsOutP1.Condition.SetExpression("(pGroup:PredictionsGroup.pBool:Properties_SavePredictions) & " + strPredictionDataOut, this);
			_state.OutputData.Add(dsOutP1);

			Dataset dsOutP2 = new Dataset("OutDatasets_TempPredOut", this);
			dsOutP2.RootName = "TMP0TempTablePredictions";
			dsOutP2.GARRETRAOption = "OUTP";
			dsOutP2.ShowLabel = true;
			dsOutP2.Description.ID = new ResourceID("dsOutP1.Description", TaskTranslate);
			dsOutP2.Description.ID.Parameters[0] = new Parameter(ActiveData, "ShortName");
			// Example: SavePredictions off with OriginalSample on matches the first clause;
			// SavePredictions on, neither sample flag on and some plot requested matches the
			// second, so the plots still get predicted values. With SavePredictions on and a
			// sample flag set this is false and dsOutP1 applies. DefineStateObjectDependencies
			// gives GPLOT fragment 11 the same expression, so the plot step reads this dataset
			// under exactly the same condition.
			dsOutP2.Condition.SetExpression(string.Format("((!pGroup:PredictionsGroup.pBool:Properties_SavePredictions) & {0}) | " +
														  "((pGroup:PredictionsGroup.pBool:Properties_SavePredictions) & !{0} & {1})| " +
														  "((!pGroup:PredictionsGroup.pBool:Properties_SavePredictions) & !{0} & {1})", 
														  strPredictionDataOut, 
														  strGPlotShowCondition), this);
			
			_state.OutputData.Add(dsOutP2);

			// -------------------------------
			// Mean Predictions 3.0 Equivalent
			// -------------------------------
			// TagSet:Z; TrueOption:OUTPM; FalseOption:no option
			Dataset dsOutP3 = new Dataset("OutDatasets_PredMeansOut", this);
			dsOutP3.DatasetType = Dataset.DatasetTypes.User;
            // If there is no underyling data and we are creating the means output data this would create an invalid name
			dsOutP3.RootName = string.Format("PRDMMixedPredictedMeans{0}", ActiveData.Exists ? ActiveData.Member.Trim() : string.Empty);
			dsOutP3.GARRETRAOption = "OUTPM";
			dsOutP3.ShowLabel = true;
			dsOutP3.Description.ID = new ResourceID("dsOutPM1.Description", TaskTranslate);
			dsOutP3.Description.ID.Parameters[0] = new Parameter(ActiveData, "ShortName");
			dsOutP3.ContainsUnusedVarsFromInput = true;
			// Predicted means follow the same pattern with Properties_SavePredictedMeans: saved
			// only when that flag is on and a prediction source exists.
			dsOutP3.Condition.SetExpression(string.Format("(pGroup:PredictionsGroup.pBool:Properties_SavePredictedMeans & {0})", strPredictionDataOut), this);
			_state.OutputData.Add(dsOutP3);

			Dataset dsOutP4 = new Dataset("OutDatasets_TempPredMeansOut", this);
			dsOutP4.RootName = "TMP1TempTablePredictedMeans";
			dsOutP4.GARRETRAOption = "OUTPM";
			dsOutP4.ShowLabel = true;
			dsOutP4.Description.ID = new ResourceID("dsOutPM1.Description", TaskTranslate);
			dsOutP4.Description.ID.Parameters[0] = new Parameter(ActiveData, "ShortName");
			// A shorter form of the temporary predictions rule: not saved but a source exists, or
			// no source but a plot is requested.
			dsOutP4.Condition.SetExpression(string.Format("((!pGroup:PredictionsGroup.pBool:Properties_SavePredictedMeans) & {0}) | (!{0} & {1})",
														  strPredictionDataOut, 
														  strGPlotShowCondition), this);
			_state.OutputData.Add(dsOutP4);


			// Sort and Drop Dataset for Predicted Data
			Dataset dsPredictedSort = new Dataset("PredictedSort", this);
			// A work table with an empty option name, so it adds no option to MODEL.
			// DefineCurrentInputData puts it in slot 1, the input GARRETRACode selects for the BY
			// sort; its condition ties it to predicting on additional data.
			dsPredictedSort.DatasetType = Dataset.DatasetTypes.WorkTemporary;
			dsPredictedSort.RootName = "TMP2TempTablePredictedSort";
			dsPredictedSort.GARRETRAOption = "";
			dsPredictedSort.ShowLabel = false;
			dsPredictedSort.Parameterizable = false;
			dsPredictedSort.ContainsUnusedVarsFromInput = true;
			dsPredictedSort.UnusedVarsNeeded = true;
			dsPredictedSort.Description.ID = new ResourceID("dsOutPM1.Description", TaskTranslate);
			dsPredictedSort.Description.ID.Parameters[0] = new Parameter(ActiveData, "ShortName");
			dsPredictedSort.Condition.SetExpression("pGroup:PredictionsGroup.pBool:Properties_AdditionalData", this);
			_state.OutputData.Add(dsPredictedSort);
	
			#endregion Output dataset from 3.0
		}


		/// <summary>
		/// Registers the datasets that GARRETRACode switches between through _currentInputData.State.
		/// Slot numbers must match the State values set in GARRETRACode.
		/// </summary>
		public override void DefineCurrentInputData()
		{
			base.DefineCurrentInputData();

			// DataSetOut & TempDataSetOut
			_currentInputData.Set(0, ActiveData);
			// GARRETRACode switches among the first three slots: 0, the active data, while the
			// start code and prediction preparation are written; 1 as the source of the BY sort;
			// and 2 for titles and the DATA= of PROC MIXED, which therefore reads the sorted
			// table.
			_currentInputData.Set(1, _state.OutputData["PredictedSort"]);
			_currentInputData.Set(2, _state.OutputData["Sorted"]);
			_currentInputData.Set(3, _state.OutputData["OutDatasets_PredOut"]);
			_currentInputData.Set(4, _state.OutputData["OutDatasets_TempPredOut"]);
			_currentInputData.Set(5, _state.OutputData["OutDatasets_PredMeansOut"]);
			_currentInputData.Set(6, _state.OutputData["OutDatasets_TempPredMeansOut"]);
		}


		#endregion StateObjects


		#region Code Generation (EG 3.0+)

		/// <summary>
		/// Assembles the whole program in a fixed order: start code, prediction preparation, the BY
		/// sort, titles, means-plot setup, then PROC MIXED with CLASS, BY, WEIGHT, ID, LABEL,
		/// MODEL, one RANDOM per random item, REPEATED and one LSMEANS per least-squares item, then
		/// RUN and QUIT, the plot steps, the prediction output parts and the end code. Each
		/// _currentInputData.State assignment changes which dataset _currentInputData resolves to,
		/// so moving a section past one changes the dataset it names.
		/// </summary>
		public override string GARRETRACode()
		{
			PropertyCollection props = _state.Properties;
			RoleCollection roles = _state.Roles;
			CustomCodeCollection cc = _state.CustomCode;
			StringBuilder sb = new StringBuilder();

			TitleSectionCollection titles = _state.Titles;

			// Initial Sort Dataset before we start the TaskCode
			_currentInputData.State = 0;
			// Slot 0 is the active data, so the start code and prediction part 1 refer to the
			// original input.
			sb.Append(this.TaskCodeStart());
			sb.Append(props["PredictionsGroup"].GARRETRACode(1));
			
			// Slot 1 feeds the sort, whose result is the Sorted work table.
			_currentInputData.State = 1;
			sb.Append(this.SortByVariables(_currentInputData, _state.OutputData["Sorted"]));
			
			// Title or Footnote Code
			_currentInputData.State = 2;
			// From here on _currentInputData resolves to slot 2, the Sorted table.
			sb.Append(titles["TitleProcReg"].GARRETRACode());
			sb.Append(titles["Footnote"].GARRETRACode());

			// Set the graphic section prior to processing the plots here...
			sb.Append(props["MeansPlotsGroup"].GARRETRACode(1));

			#region PROC MIXED Components before the Data= Dataset
			sb.Append(cc["BeforeProcMIXED"].Code);
			// With State at 2 this yields the Sorted dataset's name, so PROC MIXED reads the
			// sorted data.
			sb.Append("PROC MIXED DATA = " + _currentInputData.GARRETRACode(true) + "\r\n");
			sb.Append(cc["InProcMIXEDBeforeSemicolon"].Code);

			// METHOD=
			sb.Append(props["PropMethod"].GARRETRACode());

			// Closes the PROC MIXED statement, since PropMethod is set not to append a semicolon.
			sb.Append(";\r\n");
			#endregion PROC MIXED Components before the Data= Dataset

			#region CLASS statement
			// When the role produces no code, neither the CLASS statement nor its two custom code
			// pieces are written. The closing ";" is added here because RoleCLASS has
			// AppendSemicolon false.
			string strCLASSSection = roles["RoleCLASS"].GARRETRACode(this);
			if(strCLASSSection.Length > 0)
			{
				sb.Append(cc["BeforeCLASS"].Code);
				sb.Append(strCLASSSection);
				sb.Append(cc["InCLASSBeforeSemicolon"].Code);
				sb.Append("\t;\r\n");
			}
			#endregion CLASS statement
		
			#region BY Statement
			// BY, WEIGHT and ID are appended exactly as the roles produce them; BY carries its own
			// semicolon through AppendSemicolon.
			sb.Append(roles["RoleBY"].GARRETRACode(this));
			#endregion BY Statement


			#region WEIGHT statement
			sb.Append(roles["RoleWEIGHT"].GARRETRACode(this));
			#endregion WEIGHT statement

			#region ID statement
			sb.Append(roles["RoleID"].GARRETRACode(this));
			#endregion ID statement

			#region LABEL Statement
			sb.Append(this.State.Roles.FormatLabelCode());
			#endregion LABEL Statement

			#region MODEL
			sb.Append(cc["BeforeMODEL"].Code);
			sb.Append(props["ModelStmt"].GARRETRACode(0));
			// Everything appended from here until the ";" below becomes a MODEL option after the
			// slash, in this order: custom code, NOINT, the options group, DDFM=, INTERCEPT, the
			// advanced options and the output datasets.
			sb.Append(cc["InMODELBeforeSemicolon"].Code);
			sb.Append(props["PropIncludeIntercept"].GARRETRACode());
			sb.Append(props["PropModelOptionsGroup"].GARRETRACode());		// Solution	
			sb.Append(props["PropDDFM"].GARRETRACode());						// DDFM=
			sb.Append(props["Intercept"].GARRETRACode());
			sb.Append(props["PropAdvancedOptions"].GARRETRACode());

			string strModelOptions = String.Empty;
				
			// All four prediction datasets are asked for code, but only one dataset in each pair
			// has a true condition. Example: SavePredictions off with OriginalSample on makes
			// OutDatasets_TempPredOut the OUTP= dataset, and OutDatasets_PredOut stays inactive.
			strModelOptions +=	_state.OutputData["OutDatasets_PredMeansOut"].GARRETRACode() +
				_state.OutputData["OutDatasets_TempPredMeansOut"].GARRETRACode() +
				_state.OutputData["OutDatasets_PredOut"].GARRETRACode() +
				_state.OutputData["OutDatasets_TempPredOut"].GARRETRACode();

			sb.Append(strModelOptions);
			sb.Append(";\r\n");
			#endregion MODEL

			#region RANDOM
			PropertyGroup RandomEffectsSettingsGrp = this.GetPropertyGroup("RandomEffectsSettings");
			// Writes one RANDOM statement per item, each wrapped in the RANDOM custom code and
			// closed with ";"; the cast throws if an item of another type is ever added to
			// RandomEffectsSettings.
			for(int i= 0; i < RandomEffectsSettingsGrp.Properties.Count; i++)
			{
				RandomEffectsPropertyGroup tempRandomEffects = (RandomEffectsPropertyGroup)RandomEffectsSettingsGrp.Properties[i];
				// Get the random effects garretraCode
				sb.Append(cc["BeforeRANDOM"].Code);
				sb.Append(tempRandomEffects.GARRETRACode());
				sb.Append(cc["InRANDOMBeforeSemicolon"].Code);
				sb.Append(";\r\n");
			}
			#endregion RANDOM

			#region REPEATED
			// Repeated Effects
			sb.Append(cc["BeforeREPEATED"].Code);
			// The REPEATED text itself comes from the conditional fragment defined in
			// DefineProperties.
			sb.Append(props["PropRepeatedEffectsCodeFragment"].GARRETRACode());
			sb.Append(cc["InREPEATEDBeforeSemicolon"].Code);
			sb.Append(";\r\n");
			#endregion REPEATED

			#region LSMEANS
			PropertyGroup grpLSMeansEffects = this.GetPropertyGroup("LeastSquaresEffectsSettings");
			// One LSMEANS statement per item, wrapped and closed the same way as RANDOM.
			for(int i= 0; i < grpLSMeansEffects.Properties.Count; i++)
			{
				LeastSquaresEffectsPropertyGroup tempLSMeansEffects = (LeastSquaresEffectsPropertyGroup)grpLSMeansEffects.Properties[i];
				// Get the least squares means garretraCode
				sb.Append(cc["BeforeLSMEANS"].Code);
				sb.Append(tempLSMeansEffects.GARRETRACode());
				sb.Append(cc["InLSMEANSBeforeSemicolon"].Code);
				sb.Append(";\r\n");
			}
			#endregion LSMEANS

			// GARRETRACode(2) is placed inside the PROC, before RUN. Parts 3 and 4 are placed after
			// QUIT.
			sb.Append(props["MeansPlotsGroup"].GARRETRACode(2)); // MDEFAULT

			// The QUIT and RUN and then we need to create our custom PLOT statements
			sb.Append("RUN;\r\nQUIT;\r\n");

			#region PLOTS

			// Needs to go after the quit and run
			sb.Append(props["MeansPlotsGroup"].GARRETRACode(3));
			sb.Append(props["MeansPlotsGroup"].GARRETRACode(4));

			// PROC GPLOTS
			sb.Append(props["ProcGPlot"].GARRETRACode());
			#endregion PLOTS

			#region Predictions OUTPUT
			// Prediction output parts 3 and then 0 come after the plot steps.
			sb.Append(props["PredictionsGroup"].GARRETRACode(3));
			sb.Append(props["PredictionsGroup"].GARRETRACode(0));
			#endregion Predictions OUTPUT

			sb.Append(TaskCodeEnd());
			return sb.ToString();
		}

		#endregion Code Generation (EG 3.0+)


		#region ActiveDataChanged

		/// <summary>
		/// Keeps prediction output names and helper column names usable for new input data. The two
		/// user dataset root names are rebuilt from the trimmed member name. Then, if the
		/// predictions group has its three helper name properties and an AdditionalDataToPredict
		/// input exists, each name is extended until it matches no column in either dataset.
		/// </summary>
		public override void ActiveDataHasChanged()
		{
			base.ActiveDataHasChanged();

			// Skips renaming when the prediction outputs are not registered yet.
			if(_state.OutputData.Contains("OutDatasets_PredOut"))
			{
				// Base the output data names on the member name of the active data
				_state.OutputData["OutDatasets_PredOut"].RootName = String.Format("PREDMixedPredictions{0}", ActiveData.Exists ? ActiveData.Member.Trim() : string.Empty);
				_state.OutputData["OutDatasets_PredMeansOut"].RootName = String.Format("PRDMMixedPredictedMeans{0}", ActiveData.Exists ? ActiveData.Member.Trim() : string.Empty);
			}

			// Predictions Variables Validation Rules
			PropertyGroup propGrpPredictions = _state.Properties.GetPropertyGroup("PredictionsGroup");
			PropertyString propPName = propGrpPredictions.GetPropertyString("Properties_AdditionalDataFlagName");
			// Any missing helper property, or a missing additional dataset, ends the method
			// quietly and leaves the names unchanged.
			if( propPName == null ) return;
			PropertyString propPFlag = propGrpPredictions.GetPropertyString("Properties_AdditionalDataFlag");
			if( propPFlag == null ) return;
			PropertyString propIPTemp = propGrpPredictions.GetPropertyString("Properties_TempDependentVarName");
			if( propIPTemp == null ) return;

			if (!_state.InputData.Contains("AdditionalDataToPredict")) return ;

			bool bNamesAlreadyIn = (ActiveData.Columns.Contains(propPName.Value) || _state.InputData["AdditionalDataToPredict"].Columns.Contains(propPName.Value));
			int i = 1;
			while(bNamesAlreadyIn)
			{
				// The counter is appended to the current value, not to the base name: FLAG taken
				// gives FLAG1, and if FLAG1 is also taken the next try is FLAG12, then FLAG123.
				propPName.Value += i.ToString(NumberFormatInfo.InvariantInfo);
				bNamesAlreadyIn = (ActiveData.Columns.Contains(propPName.Value) || _state.InputData["AdditionalDataToPredict"].Columns.Contains(propPName.Value));
				++i;
			}

			// Same search for the flag column name, with the counter restarted at 1; the temporary
			// dependent variable name follows next.
			bNamesAlreadyIn = (ActiveData.Columns.Contains(propPFlag.Value) || _state.InputData["AdditionalDataToPredict"].Columns.Contains(propPFlag.Value));
			i = 1;
			while(bNamesAlreadyIn)
			{
				propPFlag.Value += i.ToString(NumberFormatInfo.InvariantInfo);
				bNamesAlreadyIn = (ActiveData.Columns.Contains(propPFlag.Value) || _state.InputData["AdditionalDataToPredict"].Columns.Contains(propPFlag.Value));
				++i;
			}
			
			bNamesAlreadyIn = (ActiveData.Columns.Contains(propIPTemp.Value) || _state.InputData["AdditionalDataToPredict"].Columns.Contains(propIPTemp.Value));
			i = 1;
			while(bNamesAlreadyIn)
			{
				propIPTemp.Value += i.ToString(NumberFormatInfo.InvariantInfo);
				bNamesAlreadyIn = (ActiveData.Columns.Contains(propIPTemp.Value) || _state.InputData["AdditionalDataToPredict"].Columns.Contains(propIPTemp.Value));
				++i;
			}
		}

		#endregion ActiveDataHasChanged
		
		
		#region Validate

		/// <summary>
		/// Starting from the base result, the additional-data, LSMEANS, RANDOM and REPEATED checks
		/// run only while isValid is still true, so the first failure among them keeps its reason.
		/// </summary>
		public override void GARRETRACodeValidity(out bool isValid, out string reason)
		{
			base.GARRETRACodeValidity (out isValid, out reason);
			
			if (!_state.Properties.GetPropertyBool("PropIncludeIntercept").Value)
			{
				// Without an intercept, one dependent variable with no quantitative or class
				// variables gives a model with no term at all, so it is rejected.
				if((_state.Roles["RoleDEP"].Variables.Count == 1) &&
					(_state.Roles["RoleINDEP"].Variables.Count < 1) &&
					(_state.Roles["RoleCLASS"].Variables.Count < 1) )
				{
					isValid = false;
					reason = this.TaskString("GARRETRACodeInvalid_NeedAdditionalVariable");
				}
				// Even with variables assigned, an intercept-free model needs at least one effect
				// in GLMEffects; e.g. class variable A assigned but no effect built from it fails
				// here.
				if(isValid && _state.Properties.GetPropertyGLMEffects("GLMEffects").Effects.Count<1)
				{
					isValid = false;
					reason = this.TaskString("GARRETRACodeInvalid_NeedAtLeastOneEffect");
				}
			}
			
			#region Additional Data Validation
			if(isValid)
			{
				PropertyGroup grp = (_state.Properties["PredictionsGroup"] as PropertyGroup);
				PropertyBool propAdd = (grp.Properties["Properties_AdditionalData"] as PropertyBool);
				Dataset addDS = _state.InputData["AdditionalDataToPredict"];
				if (propAdd.Value)
				{
					// Additional data needs a server, plus either a file path or both a libref and
					// a member name; e.g. a server and member with no path and no libref is
					// rejected.
					if( (addDS.Server ==  string.Empty) || ((addDS.FilePath == string.Empty )&& (addDS.Member == string.Empty || addDS.Libref == string.Empty)))
					{
						isValid = false;
						reason = this.TaskString("GARRETRACodeInvalid_MustSupplyAdditionalData");
					}
				}
			}
			#endregion Additional Data Validation

			#region LSMEANS Validation

			if(isValid)
			{
				// Every LSMEANS item must have effects to choose from and at least one of them
				// selected; the loop stops at the first item that fails.
				PropertyGroup propLSEffectsSettings = this.GetPropertyGroup("LeastSquaresEffectsSettings");
				for(int i= 0; i < propLSEffectsSettings.Properties.Count; i++)
				{
					LeastSquaresEffectsPropertyGroup LSPropertyGroup = (LeastSquaresEffectsPropertyGroup)propLSEffectsSettings.Properties[i];
					PropertyOptionList poLsEffSingle = LSPropertyGroup.GetPropertyGroup("ClassEffectsCategory").GetPropertyOptionList("Effects");
					if(poLsEffSingle.Options.Count == 0)
					{
						isValid = false;
						reason = this.TaskString("NOTVALID_LSMEANS_EFFECT_NOTASSIGNED");
						break;
					}
					else
					{						
						if (poLsEffSingle.Options.AnySelected == false)
						{
							isValid = false;
							reason = this.TaskString("NOTVALID_LSMEANS_EFFECT_NOTDEFINED");
							break;
						}
					}
				}
			}
			#endregion LSMEANS Validation

			#region RANDOM Validation

			if(isValid)
			{
				// Every RANDOM item needs at least one effect in its PropRandomEffects list.
				PropertyGroup RandomEffectsGrp = this.GetPropertyGroup("RandomEffectsSettings");
				for(int i= 0; i < RandomEffectsGrp.Properties.Count; i++)
				{
					RandomEffectsPropertyGroup RandomPropertyGroup = (RandomEffectsPropertyGroup)RandomEffectsGrp.Properties[i];
					PropertyGroup grpRandoms = RandomPropertyGroup.GetPropertyGroup("ClassEffectsCategory");
					
					PropertyGLMEffects propEffects = grpRandoms.Properties["PropRandomEffects"] as PropertyGLMEffects;
					if(propEffects.Effects.Count == 0 )
					{
						isValid = false;
						reason = this.TaskString("NOTVALID_RANDOM_EFFECT_NOTDEFINED");
						break;
					}
				}
			}
			#endregion RANDOM Validation

			#region REPEATED Validation

			if(isValid)
			{
				// Repeated Effects Validate test.
				RepeatedEffectsPropertyGroup RepeatedPropertyGroup = (_state.Properties["PropRepeatedEffectsGroup"] as RepeatedEffectsPropertyGroup);
				PropertyOptionList repeatList = RepeatedPropertyGroup.GetPropertyGroup("ClassEffectsCategory").GetPropertyOptionList("Effects");

				PropertyBool preIntPropInt = RepeatedPropertyGroup.GetPropertyGroup("ClassEffectsCategory").GetPropertyBool("PropIncludeRepeatedIntercept");
				// Repeated effects and the repeated intercept exclude each other, so choosing both
				// is rejected.
				if(repeatList.Options.AnySelected == true && preIntPropInt.Value == true)
				{
					isValid = false;
					reason = TaskString("NOTVALID_REPEATED_EFFECT_TOOMANY");
				}
			}
			#endregion REPEATED Validation
		}

		#endregion Validate
		

		#region State Object Dependencies

		/// <summary>
		/// Reacts only to variables added to or removed from a role. For RoleINDEP it adds or
		/// removes the covariate value named after the variable in every LSMEANS item; for
		/// RoleINDEP and RoleCLASS it then recomputes the role minimums. LSMEANS items created
		/// later do not get earlier variables from here; OnXmlStateChanged fills an empty covariate
		/// group from RoleINDEP.
		/// </summary>
		protected void RoleStateChanged(object sender, StateChangedEventArgs e)
		{
			// roleINDEP - Quantitative Roles
			if(e.EventType ==EventTypes.RoleVariableAdded || e.EventType == EventTypes.RoleVariableRemoved)
			{
				// The cast assumes add and remove events always carry RoleChangedEventArgs, which
				// supplies the role and the variable.
				RoleChangedEventArgs rs = (RoleChangedEventArgs )e; // More info
				string roleName = rs.Role.Name;
				
				if(roleName == "RoleINDEP")
				{
					PropertyGroup grpLSMeansEffects = _state.Properties["LeastSquaresEffectsSettings"] as PropertyGroup;
					if(((StateChangedEventArgs)rs).EventType == EventTypes.RoleVariableAdded)
					{
						// Go through the property groups of LSMeans grp and AddDoubleProperty
						for(int i= 0; i < grpLSMeansEffects.Properties.Count; i++)
						{
							LeastSquaresEffectsPropertyGroup LSPropertyGroup = (LeastSquaresEffectsPropertyGroup)grpLSMeansEffects.Properties[i];
							LSPropertyGroup.AddDoubleProperty(rs.Variable.VariableName);
						}
					}
					else if(((StateChangedEventArgs)rs).EventType == EventTypes.RoleVariableRemoved)
					{
						// Go through the property groups of LSMeans grp and RemoveDoubleProperty
						for(int i= 0; i < grpLSMeansEffects.Properties.Count; i++)
						{
							LeastSquaresEffectsPropertyGroup LSPropertyGroup = (LeastSquaresEffectsPropertyGroup)grpLSMeansEffects.Properties[i];
							LSPropertyGroup.RemovePropertyDouble(rs.Variable.VariableName);
						}
					}
				}

				if(roleName == "RoleCLASS" || roleName == "RoleINDEP")
				{
					this.UpdateRequiredRoles();
				}
			}
		}

        /// <summary>
        /// Only Boolean changes of PropIncludeIntercept matter; toggling it can make both roles
        /// required or both optional at once.
        /// </summary>
        protected void PropIncludeIntercept_StateChanged(object sender, StateChangedEventArgs e)
        {
            if (e.EventType == EventTypes.BooleanChanged)
            {
                this.UpdateRequiredRoles();
            }
        }

        /// <summary>
        /// With the intercept included neither role is required. Without it, each role needs one
        /// variable unless the other already has some: intercept off and both roles empty gives
        /// both minimums 1; adding X to RoleINDEP lowers RoleCLASS to 0 while RoleINDEP stays at 1,
        /// which X already satisfies.
        /// </summary>
        private void UpdateRequiredRoles()
        {
            bool includeIntercept = _state.Properties.GetPropertyBool("PropIncludeIntercept").Value;
            _state.Roles["RoleCLASS"].MinNumVars = includeIntercept || _state.Roles["RoleINDEP"].Variables.Count > 0 ? 0 : 1;
            _state.Roles["RoleINDEP"].MinNumVars = includeIntercept || _state.Roles["RoleCLASS"].Variables.Count > 0 ? 0 : 1;
        }

		/// <summary>
		/// Hooked to RoleDEP in DefineTitles; every state change of that role refreshes the default
		/// title.
		/// </summary>
		protected void OnRoleStateChanged(object sender, StateChangedEventArgs e)
		{
			SetTitleDefault();
		}

		/// <summary>
		/// Does nothing if TitleProcReg is missing. With a dependent variable, the default becomes
		/// a literal built from the TitleProcReg_Default2 resource and the quoted variable name;
		/// otherwise it falls back to the TitleProcReg_Default resource. OnXmlStateChanged also
		/// calls this so loaded state shows the matching default.
		/// </summary>
		protected virtual void SetTitleDefault()
		{
			if(!_state.Titles.Contains("TitleProcReg"))
				return;

			TitleSection titleProcReg = _state.Titles["TitleProcReg"];
			if(_state.Roles.Contains("RoleDEP") && _state.Roles["RoleDEP"].Variables.Count > 0)				
				titleProcReg.TaskDefault.ForceToLiteral = String.Format(TaskTranslate.GetString("TitleProcReg_Default2"), _state.Roles["RoleDEP"].Variables[0].CodeStringForLiteralQuoted);
			else
                titleProcReg.TaskDefault.ID = new ResourceID("TitleProcReg_Default", TaskTranslate);
		}

		#endregion State Object Dependencies

        
		#region DefineTitles
		/// <summary>
		/// Relies on objects from earlier steps: RoleDEP from DefineRoles for the title handler,
		/// and ProcGPlot from DefineProperties for the plot title. GARRETRACode writes TitleProcReg
		/// and Footnote, and the legacy migration maps saved sections onto these titles by name.
		/// </summary>
		public override void DefineTitles()
		{
			base.DefineTitles();

			TitleSection titleProcReg = new TitleSection("TitleProcReg", this);
			titleProcReg.Description.ID = new ResourceID("TitleProcReg_Description", TaskTranslate);
			titleProcReg.TaskDefault.ID = new ResourceID("TitleProcReg_Default", TaskTranslate);
			titleProcReg.GARRETRAOption = "TITLE";
			_state.Titles.Add(titleProcReg);

			// Linked where Role Changed
			_state.Roles["RoleDEP"].StateChanged += new StateChangedEventHandler(OnRoleStateChanged);
			
			// Override default task title for plots and assign a unique
			// default to Plots TitleSection here
			TitleSection titlePlots = ((PlotsPropertyGroups)this._state.Properties["ProcGPlot"]).GPlotTitle;
			titlePlots.TaskDefault.ID = new ResourceID("TitlePlots_Default", TaskTranslate);
			_state.Titles.Add(titlePlots);
			// Add TitlePredictions TitleSection

			TitleSection titlePred = new TitleSection("TitlePredictions", this);
			titlePred.Description.ID = new ResourceID("TitlePredictions_Description", TaskTranslate);
			titlePred.TaskDefault.ID = new ResourceID("TitlePredictions_Default", TaskTranslate);
			// The predictions title applies only when predictions are requested for the original
			// sample or for additional data.
			titlePred.Condition.SetExpression("pGroup:PredictionsGroup.pBool:Properties_OriginalSample | pGroup:PredictionsGroup.pBool:Properties_AdditionalData", this);
			titlePred.GARRETRAOption = "TITLE";
			_state.Titles.Add(titlePred);

			TitleSection titleFootnote = new TitleSection("Footnote", this);
			titleFootnote.GlobalDefaultType = TitleSection.GlobalDefaultTypes.TaskDefault;
			titleFootnote.Description.ID = new ResourceID("DefaultFootnote_Description", TranslateSDK);
			titleFootnote.GARRETRAOption = "FOOTNOTE";
			_state.Titles.Add(titleFootnote);
		}
		#endregion DefineTitles

        #region StateObjectDependencies
        /// <summary>
        /// Binds prediction and plot code fragments to the output datasets, which exist only after
        /// DefineOutputDatasets. ProcPrint and DataPredictFilter use the short name of the user
        /// predictions dataset in fragment 0 and of the temporary one in fragment 1.
        /// </summary>
        public override void DefineStateObjectDependencies()
		{
			#region Predictions Group Dependencies
			PropertyGroup grpPredictions = (this._state.Properties["PredictionsGroup"] as PropertyGroup);

			PropertyCodeFragment propcodeOut = grpPredictions.GetPropertyCodeFragment("ProcPrint");
			propcodeOut.Fragments[0].Parameters[0] = new Parameter(_state.OutputData["OutDatasets_PredOut"], "ShortName");
			propcodeOut.Fragments[1].Parameters[0] = new Parameter(_state.OutputData["OutDatasets_TempPredOut"], "ShortName");

			propcodeOut = grpPredictions.GetPropertyCodeFragment("DataPredictFilter");
			propcodeOut.Fragments[0].Parameters[0] = new Parameter(_state.OutputData["OutDatasets_PredOut"], "ShortName");
			propcodeOut.Fragments[1].Parameters[0] = new Parameter(_state.OutputData["OutDatasets_TempPredOut"], "ShortName");
			// Condition text
			string strPredictionDataOut = "(pGroup:PredictionsGroup.pBool:Properties_OriginalSample | pGroup:PredictionsGroup.pBool:Properties_AdditionalData)";
			#endregion Predictions Group Dependencies

			#region PROC GPLOT dependencies
			// The GPlot condition to determine when to show a copy of pretty much any plot generated.
			PlotsPropertyGroups gPlotProc = _state.Properties["ProcGPlot"] as PlotsPropertyGroups;
			string strGPlotShowCondition = gPlotProc.AnyPlotsGeneratedConditionalSyntax;
			PropertyCodeFragment propgProcPlotCode = (PropertyCodeFragment)gPlotProc.GetPropertyCodeFragment("ProcGplotCode");
			// Fragment 8 reads the user predictions dataset under the same condition as
			// OutDatasets_PredOut, and fragment 11 starts PROC GPLOT on the temporary dataset
			// under the same three-clause condition as OutDatasets_TempPredOut, so the plot step
			// reads the dataset whose condition makes it the OUTP= target.
			propgProcPlotCode.Fragments[8].Parameters[0] = new Parameter(_state.OutputData["OutDatasets_PredOut"], "ShortName");
			propgProcPlotCode.Fragments[8].Condition.SetExpression(String.Format("(pGroup:PredictionsGroup.pBool:Properties_SavePredictions) & ({0})", strPredictionDataOut), this);
			propgProcPlotCode.Fragments[11].Code = "PROC GPLOT DATA={0}\r\n";
			propgProcPlotCode.Fragments[11].Parameters[0] = new Parameter(_state.OutputData["OutDatasets_TempPredOut"], "ShortName");
			propgProcPlotCode.Fragments[11].Condition.SetExpression(String.Format("((!pGroup:PredictionsGroup.pBool:Properties_SavePredictions) & ({0})) | ((pGroup:PredictionsGroup.pBool:Properties_SavePredictions) & !({0}) & ({1})) | ((!pGroup:PredictionsGroup.pBool:Properties_SavePredictions) & !({0}) & ({1}))",
																	strPredictionDataOut,
																	strGPlotShowCondition), this);
			#endregion PROC GPLOT dependencies

			#region Dependency chain for Properties_OriginalSample & Properties_Additional change
			// This dependency is used to update the output dataset options as soon as the user
			// changes the state of these properties.
			PropertyGroup grp = (this._state.Properties["PredictionsGroup"] as PropertyGroup) ;
			PropertyBool propDDSourceToPredict = grp.GetPropertyBool("Properties_OriginalSample");
			// Each handler is attached only if its property exists; DataToPredictChanged then
			// rewrites the prediction dataset options whenever either flag changes.
			if(propDDSourceToPredict != null)
			{
				propDDSourceToPredict.StateChanged += new StateChangedEventHandler(this.DataToPredictChanged);
			}

			PropertyBool propDDAdditionalData = grp.GetPropertyBool("Properties_AdditionalData");
			if(propDDAdditionalData != null)
			{
				propDDAdditionalData.StateChanged += new StateChangedEventHandler(this.DataToPredictChanged);
			}
			#endregion Dependency chain


			// Now keep the Titles dependency here
			base.DefineStateObjectDependencies();
        }
		#endregion State Dependencies
			
		#region Methods specific to the Task

		/// <summary>
		/// Reads a legacy AT value of the form (names)(values): the text inside the first
		/// parentheses holds space-separated covariate names and the text inside the next pair the
		/// matching values, paired by position. For (AGE WT)(30 70), the first pass sets AGE to 30,
		/// and TrimStart with an empty array strips the leading spaces left on WT and 70; the
		/// second pass finds no space in the names, sets WT to 70 and stops. Each value goes to the
		/// PropertyDouble of that name in the item's PropPerVarGroup and is marked defined.
		/// </summary>
		private void ParseCovariateString(string str_cov, LeastSquaresEffectsPropertyGroup lsmpg)
		{
			// get what's in the first brackets
			string str_cov_numbers = str_cov.Substring(1, str_cov.IndexOf(')')-1);
			// get what's left
			string str_cov_strings = str_cov.Substring(str_cov.IndexOf(')')+1);
			// get what's between brackets
			str_cov_strings = str_cov_strings.Substring(str_cov_strings.IndexOf('(') + 1);
			str_cov_strings = str_cov_strings.Substring(0, str_cov_strings.IndexOf(')'));

			string str_number = str_cov_numbers;
			string str_string = str_cov_strings;
			bool done = false;
			
			while(str_number != string.Empty && !done)
			{
				int i_space_pos = str_cov_numbers.IndexOf(' ');
				
				// If there is no space, it is the last covariate
				if ( i_space_pos != -1 )
				{
					// Get the name of the covariate
					str_number = str_cov_numbers.Substring(0,i_space_pos);
					// set the covariates left to evaluate
					str_cov_numbers = str_cov_numbers.Substring(i_space_pos);
					// there is a leading whitespace, so trim
					str_cov_numbers = str_cov_numbers.TrimStart(new char[0]);
				}
				else
				{
					str_number = str_cov_numbers;
					done = true;
				}

				int i_space_pos2 = str_cov_strings.IndexOf(' ');
				
				// If there is no space, it is the last covariate
				if ( i_space_pos2 != -1 )
				{
					// Get the value of the covariate
					str_string = str_cov_strings.Substring(0,i_space_pos2);
					// set the covariates left to evaluate
					str_cov_strings = str_cov_strings.Substring(i_space_pos2);
					// there is a leading whitespace, so trim
					str_cov_strings = str_cov_strings.TrimStart(new char[0]);
				}
				else
					str_string = str_cov_strings;

				// Get the covariate grp
				PropertyGroup grpCovars = lsmpg.GetPropertyGroup("PropPerVarGroup");
				// Get the current covariate
				PropertyDouble propcov = grpCovars.GetPropertyDouble(str_number);

				// Validate the string as required.
				propcov.ValueIsUndefined = false;
				// Set the covariate value
				propcov.Value = Convert.ToDouble(str_string);

			}
		}


        /// <summary>
        /// Runs after saved XML is loaded. When RoleINDEP has variables it refreshes every LSMEANS
        /// item: each covariate value gets a literal description and the LSMEANS category, an empty
        /// covariate group gets one value per RoleINDEP variable, and ALPHA2 shows two decimals.
        /// For older saved layouts it then converts the legacy settings, and the default title is
        /// reset last.
        /// </summary>
        protected override void OnXmlStateChanged(EventArgs e)
        {
            base.OnXmlStateChanged(e);

            Role roleINDEP = _state.Roles["RoleINDEP"];
            if (roleINDEP.Variables.Count > 0)
            {
                #region LSMeans Validation Rules
                PropertyGroup grpLSMeansEffects = _state.Properties["LeastSquaresEffectsSettings"] as PropertyGroup;
                for (int i = 0; i < grpLSMeansEffects.Properties.Count; i++)
                {
                    LeastSquaresEffectsPropertyGroup LSPropertyGroup = (LeastSquaresEffectsPropertyGroup)grpLSMeansEffects.Properties[i];
                    PropertyGroup grpLsEffSingleCov = LSPropertyGroup.GetPropertyGroup("PropPerVarGroup");
                    // Members of PropPerVarGroup that are not PropertyDouble are skipped by the as
                    // cast.
                    foreach (Property p in grpLsEffSingleCov.Properties)
                    {
                        PropertyDouble pd = p as PropertyDouble;
                        if (pd != null)
                        {
                            string strPropName = pd.Name;
                            // Override this for the execution of the GARRETRA Code.
                            pd.Description.ForceToLiteral = TaskTranslate.GetString("CovariateEffect.Description") + strPropName;
                            pd.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.LeastSquares", TaskTranslate);

                        }

                    }
                    // Filling only an empty group avoids duplicate covariate values in items that
                    // already have them.
                    if (LSPropertyGroup.GetPropertyGroup("PropPerVarGroup").Properties.Count == 0)
                    {
                        foreach (Variable v in roleINDEP.Variables)
                        {
                            LSPropertyGroup.AddDoubleProperty(v.Name);
                        }
                    }

                    PropertyGroup propCI = LSPropertyGroup.GetPropertyGroup("ConfidenceLimits");
                    PropertyDouble propCON2 = propCI.GetPropertyDouble("ALPHA2");
                    propCON2.DecimalPlaces = 2;
                }
                #endregion LSMEANS ValidationRules
            }
            #region Allow for 3.0 upgraded pre 3.0 Modls
            // Handle 3.0 Upgraded xml, same behavior applies to 3.1 
            TaskState.XmlVersionInfo xmlver = _state.LastXmlVersionSet;
            if (xmlver.Major < 4)  // 3.1 XML States will be Major Version = 4, where < 4 means migration required
            {
                // Advanced Options tab is now a group property.  Need to convert implicitly in order to maintain backwards compatability.
                if (_state.Properties.Contains("PropAdvancedOptions"))
                {
                    PropertyGroup grpAdvancedOptions = (PropertyGroup)_state.Properties["PropAdvancedOptions"];
                    // A legacy PropE that was on turns on all three E flags; the old flag is
                    // removed whether or not it was set.
                    if (grpAdvancedOptions.Properties.Contains("PropE"))
                    {
                        PropertyBool pbE = grpAdvancedOptions.Properties.GetPropertyBool("PropE");
                        if (pbE.Value == true)
                        {
                            PropertyBool pbE1 = grpAdvancedOptions.Properties.GetPropertyBool("PropE1");
                            PropertyBool pbE2 = grpAdvancedOptions.Properties.GetPropertyBool("PropE2");
                            PropertyBool pbE3 = grpAdvancedOptions.Properties.GetPropertyBool("PropE3");

                            pbE1.Value = true;
                            pbE2.Value = true;
                            pbE3.Value = true;
                        }

                        // Remove the Property E from the PropAdvancedOptions group since it no longer exists in 3.1.
                        grpAdvancedOptions.Properties.Remove("PropE");
                    }
                }

                // 3.0 to 3.1 Version change in the Random Effects Selection Behavior
                if (_state.Properties.Contains("RandomEffectsSettings"))
                {
                    PropertyGroup grpRandomEffectsSettings = (PropertyGroup)_state.Properties["RandomEffectsSettings"];
                    // The foreach casts every member of RandomEffectsSettings, and every member of
                    // each item, to PropertyGroup, so a member of another type throws
                    // InvalidCastException.
                    foreach (PropertyGroup grpRandomEffects in grpRandomEffectsSettings.Properties)
                    {
                        foreach (PropertyGroup grp in grpRandomEffects.Properties)
                        {
                            if (grp.Name == "ClassEffectsCategory")
                            {
                                PropertyOptionList poEff = grp.GetPropertyOptionList("Effects");
                                PropertyGLMEffects propRandomClassEffectsList = grp.GetPropertyGLMEffects("PropRandomEffects");

                                foreach (Option op in poEff.Options)
                                {
                                    // Selected legacy options become effects in the new list,
                                    // skipping names already listed; class effects are added with
                                    // false as second argument, subject and group effects with
                                    // true.
                                    if (op.Selected && propRandomClassEffectsList.Effects.Contains(op.GARRETRAOption) == false)
                                        propRandomClassEffectsList.Effects.Add(op.GARRETRAOption, false);
                                }
                                // The legacy option list is dropped once its selections are
                                // copied.
                                grp.Properties.Remove(poEff);
                            }

                            if (grp.Name == "PropSubjectGroup")
                            {
                                PropertyOptionList poSub = grp.GetPropertyOptionList("PropSubject");
                                PropertyGLMEffects propRandomSubjectEffects = grp.GetPropertyGLMEffects("PropRandomSubjectEffect");
                                foreach (Option op in poSub.Options)
                                {
                                    if (op.Selected && propRandomSubjectEffects.Effects.Contains(op.GARRETRAOption) == false)
                                        propRandomSubjectEffects.Effects.Add(op.GARRETRAOption, true);
                                }
                                grp.Properties.Remove(poSub);
                            }

                            if (grp.Name == "PropGroupEffectsGroup")
                            {
                                PropertyOptionList poGroup = grp.GetPropertyOptionList("PropGroupEffects");
                                PropertyGLMEffects propRandomGroupEffects = grp.GetPropertyGLMEffects("PropRandomGroupEffect");
                                foreach (Option op in poGroup.Options)
                                {
                                    if (op.Selected && propRandomGroupEffects.Effects.Contains(op.GARRETRAOption) == false)
                                        propRandomGroupEffects.Effects.Add(op.GARRETRAOption, true);
                                }

                                grp.Properties.Remove(poGroup);
                            }
                            if (grp.Name == "PropRandomConfidenceLimitsGroup")
                            {
                                PropertyDouble pd = grp.GetPropertyDouble("PropRandomConfidenceLimitValue");
                                // Two decimals for the random-effects confidence level, as for
                                // ALPHA2 above.
                                pd.DecimalPlaces = 2;
                            }
                        }
                    }
                }


                // Remove the Repeated Effects Group Settings
                if (_state.Properties.Contains("RepeatedEffectsSettings"))
                {
                    PropertyGroup grpRepeatedEffectsSettings = (PropertyGroup)_state.Properties["RepeatedEffectsSettings"];
                    int cntRes = grpRepeatedEffectsSettings.Properties.Count;
                    if (cntRes > 0)
                    {
                        // Only the last item is read; the whole container, any earlier items
                        // included, is removed afterwards.
                        PropertyGroup grp = (PropertyGroup)grpRepeatedEffectsSettings.Properties[cntRes - 1];
                        RepeatedEffectsPropertyGroup resGroup = (RepeatedEffectsPropertyGroup)_state.Properties["PropRepeatedEffectsGroup"];

                        if (grp != null)
                        {
                            foreach (PropertyGroup t in grp.Properties)
                            {
                                if (t.Name == "ClassEffectsCategory")
                                {
                                    PropertyGroup grpCtemp = resGroup.GetPropertyGroup("ClassEffectsCategory");
                                    PropertyOptionList poEff = t.GetPropertyOptionList("Effects");
                                    PropertyOptionList poEffGrp = grpCtemp.GetPropertyOptionList("Effects");

                                    // Remove the EG Defined option from the list and then insert prior to section - yes will be first.
                                    grpCtemp.Properties.Remove(poEffGrp);
                                    // The loaded Effects list replaces the group's default one and
                                    // is placed first in the group.
                                    grpCtemp.Properties.Insert(0, poEff);
                                }
                                if (t.Name == "PropSubjectGroup")
                                {
                                    PropertyGroup grpSub = resGroup.GetPropertyGroup("PropSubjectGroup");
                                    PropertyOptionList poSub = t.GetPropertyOptionList("PropSubject");
                                    PropertyGLMEffects propRepeatedSubjectEffects = grpSub.GetPropertyGLMEffects("PropRepeatedSubjectEffect");
                                    foreach (Option op in poSub.Options)
                                    {
                                        if (op.Selected && propRepeatedSubjectEffects.Effects.Contains(op.GARRETRAOption) == false)
                                            propRepeatedSubjectEffects.Effects.Add(op.GARRETRAOption, true);
                                    }
                                }

                                if (t.Name == "PropGroupEffectsGroup")
                                {
                                    PropertyGroup grpGrp = resGroup.GetPropertyGroup("PropGroupEffectsGroup");
                                    PropertyOptionList poGrp = t.GetPropertyOptionList("PropGroupEffects");
                                    PropertyGLMEffects propRepeatedGroupEffects = grpGrp.GetPropertyGLMEffects("PropRepeatedGroupEffect");
                                    foreach (Option op in poGrp.Options)
                                    {
                                        if (op.Selected && propRepeatedGroupEffects.Effects.Contains(op.GARRETRAOption) == false)
                                            propRepeatedGroupEffects.Effects.Add(op.GARRETRAOption, true);
                                    }
                                }

                                if (t.Name == "PropCovariates")
                                {
                                    PropertyGroup grpCov = resGroup.GetPropertyGroup("PropCovariates");
                                    PropertyOptionList poCov = t.GetPropertyOptionList("PropCovariatesOptions");
                                    PropertyOptionList poCovOption = grpCov.GetPropertyOptionList("PropCovariatesOptions");

                                    // Remove the EG Defined option from the list and then add the migrated one

                                    grpCov.Properties.Remove(poCovOption);
                                    // The loaded covariate options replace the default ones and
                                    // are added at the end of the group.
                                    grpCov.Properties.Add(poCov);
                                }

                            }
                        }
                    }
                    _state.Properties.Remove("RepeatedEffectsSettings");
                }
            }
            #endregion Allow for 3.0 upgraded pre 3.05 Modls

            // The title default is refreshed last, once RoleDEP holds its loaded variables.
            SetTitleDefault();
        }

		/// <summary>
		/// Sets the dataset options of all four prediction outputs from the two source flags; a
		/// missing property or dataset ends the method without changes. Without additional data the
		/// options are cleared; with both original and additional data the flag column is dropped,
		/// e.g. a flag named FLG gives DROP=FLG; with additional data only, a WHERE option keeps
		/// just the rows without the flag.
		/// </summary>
		public virtual void DataToPredictChanged(Object sender, StateChangedEventArgs e)
		{
			// Get Handles to the parameterizable propeties
			PropertyGroup prop = this._state.Properties.GetPropertyGroup("PredictionsGroup");
			PropertyBool bWhich = prop.GetPropertyBool("Properties_OriginalSample");
			if( bWhich == null )
				return;
			bool bORIGINAL = bWhich.Value;

			PropertyBool bHave = prop.GetPropertyBool("Properties_AdditionalData");
			if( bHave == null )
				return;
			bool bDDEXISTS = bHave.Value;
		
			// Output Datasets
			Dataset ds = _state.OutputData["OutDatasets_PredOut"];
			if( ds == null )
				return;

			Dataset dst = _state.OutputData["OutDatasets_TempPredOut"];
			if( dst == null )
				return;

			Dataset dsm = _state.OutputData["OutDatasets_PredMeansOut"];
			if( dsm == null )
				return;

			Dataset dstm = _state.OutputData["OutDatasets_TempPredMeansOut"];
			if( dstm == null )
				return;

			// Without additional data no dataset options are needed
			if(bDDEXISTS == false)
			{
				ds.Options = string.Empty;
				dst.Options = string.Empty;
				dsm.Options = string.Empty;
				dstm.Options = string.Empty;
			}
			else
			{
				// If we are predicting on original and additional data we need to drop the flag var
				// from the output data...
				if( bORIGINAL )
				{
					if(bDDEXISTS)
					{
						PropertyString flagNameProp = prop.GetPropertyString("Properties_AdditionalDataFlagName");
						string sOptionDrop1 = "DROP=" + flagNameProp.Value;
						ds.Options = sOptionDrop1;
						dst.Options = sOptionDrop1;
						dsm.Options = sOptionDrop1;
						dstm.Options = sOptionDrop1;
					}
				}
				else
				{
					// Only want to predict the values of the additional data
					if(bDDEXISTS)
					{
						// Remove the rows of the original input data....
						PropertyString flagNameProp = prop.GetPropertyString("Properties_AdditionalDataFlagName");
						// Example: with a flag named ADDFLAG, this produces "WHERE=(NOT ADDFLAG)",
						// keeping only rows where the flag is not set.
						string str_whereClauseString = "WHERE=(NOT " + flagNameProp.Value + ")";

						ds.Options = str_whereClauseString;
						dst.Options = str_whereClauseString;
						dsm.Options = str_whereClauseString;
						dstm.Options = str_whereClauseString;
					}
				}
			}
		}

		#endregion Methods specific to the Task
		#endregion Task Definition (EG 3.0+)
	}
}
