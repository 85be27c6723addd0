/*
 * Builds a task model that turns roles and property objects into a PROC UNIVARIATE step,
 * optionally followed by a PROC BOXPLOT step over a temporary SQL view, and converts task state
 * saved before version 3 into current state. DefineRoles, DefineProperties, DefineTitles,
 * DefineCustomCode and DefineOutputDatasets fill State with roles, properties and custom code
 * pieces. GARRETRACode, the validity checks, the view setup and the migration later look these up
 * by string name, so those definitions must have run first and a renamed key must be renamed
 * everywhere. DefineViews creates the option panels and keeps the kernel panel in a field.
 * AdjustDistributionPanels and OnViewOpening use that field until OnViewClosed clears it.
 * ActiveDataHasChanged and GARRETRACode both bind the current input table into the boxplot
 * fragments.
 */
#region Using directives
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Xml;
using System.Windows.Forms;
using System.ComponentModel;

using GARRETRA.EG.Tasks.TaskSDK;

using GARRETRA.EG.Tasks.GraphAppearance.QCTasks;
using GARRETRA.EG.Tasks.Capability;
#endregion

namespace GARRETRA.EG.Tasks.DistributionAnalysis
{
	/// <summary>
	/// This TaskModel generates a distribution summary and plot of distribution (histogram, probability plot)
	/// for a specified variable.		
	/// </summary>
	public class DistributionAnalysisModel : CapabilityBaseModel
	{
		// translatable resource manager
		internal static TaskResourceManager TaskTranslate = TaskResourceManager.GetResourceManager(Assembly.GetExecutingAssembly().GetName().Name + ".Translate", Assembly.GetExecutingAssembly());

		// non-translatable resource manager
		internal static TaskResourceManager TaskNonTranslate = TaskResourceManager.GetResourceManager(Assembly.GetExecutingAssembly().GetName().Name + ".DoNotTranslate", Assembly.GetExecutingAssembly());

		// Lookup tables for the migration of pre version 3 task state.
		private static Hashtable hmStatisticChoices = null;
		/// <summary>
		/// Maps each legacy element name to an integer that ProcessPre3TaskStateXML casts to
		/// Pre3PropertyID, so each number must equal the enum member the switch expects. Element
		/// names missing from the table are skipped. The table is static and is filled once, inside
		/// the branch that first fills hmStatisticChoices, so every later migration in the same
		/// process reuses both tables.
		/// </summary>
		private static Hashtable hmPre3PropertyID_3To2 = null;

		/// <summary>
		/// Returns the shared static manager, loaded from the resources whose base name is this
		/// assembly's name plus ".Translate". For an assembly named Dist, that base name is
		/// Dist.Translate.
		/// </summary>
		public override TaskResourceManager Translatable 
		{
			get { return TaskTranslate; }
		}

		/// <summary>
		/// Same pattern for strings that must not be translated; the resource base name ends in
		/// ".DoNotTranslate" instead.
		/// </summary>
		public override TaskResourceManager NonTranslatable 
		{
			get { return TaskNonTranslate; }
		}

		/// <summary>
		/// Set by DefineViews and reset to null by OnViewClosed. AdjustDistributionPanels and
		/// OnViewOpening test it for null, so kernel property groups are still added or removed
		/// while no view is open, but no panel controls are touched then.
		/// </summary>
		private NewKernelDistributionPanel KernelDistributionPanel = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="DistributionAnalysisModel"/> class.
		/// </summary>
		public DistributionAnalysisModel()
		{
			// The keys set below are resource names read through this manager, not display text.
			TaskInfoResourceMgr=TaskTranslate;

			// resource IDs for labels describing all tasks derived from this model
			_AddInName = Assembly.GetExecutingAssembly().FullName;
			// These three keys describe every task built on this model, while TaskDescriptionKey
			// below describes this model alone.
			AddInDescriptionKey = "_AddInDescription";
			FriendlyNameKey = "_FriendlyName";
			TaskNameKey = "_TaskName";
			_TaskCategoryID = TaskModel.TaskCategories.Summary;

			// resource IDs for labels describing a particular task model
			TaskDescriptionKey = "_TaskDescription";

			// identifies all instances of this task model
			_CLSID = "A94FFBD5-293E-4913-8F14-E5D995DBCC9B";  // Must be unique across all tasks (not just Capability-related tasks)

			// task properties
			_RequiresData = true;
			// Marks the task as needing an input table and as producing listing output.
			_GeneratesListOutput = true;
			ProcsUsedKey = "_ProcsUsed";

			// version info
			_MajorVersion = 3;	// Changed from 2 to 3 as this version has a class role and multiple distribution plots.
			// OnXmlStateChanged compares the major version of loaded state against 4, and
			// ProcessPre3TaskStateXML handles state written before version 3.
			_MinorVersion = 0;	// Including the kernel density distribution.

			//##Set up ##//
			_NumericColsRequired = 0;
			// Products are flag values combined with |, so required and optional products can each
			// be tested flag by flag.
			_ProductsRequired = TaskModel.GARRETRAProducts.Base | TaskModel.GARRETRAProducts.StatBase;
			_ProductsOptional = TaskModel.GARRETRAProducts.Graph | TaskModel.GARRETRAProducts.Ets;	// ETS for kernel distribution
		}

		/*****************************************************
		 * Model methods
		 *****************************************************/
		public override void DefineRoles()
		{
			// Analysis variable
			Role var = new Role("RoleVAR", this);
			// At least one analysis variable is needed, and only measure-class columns may fill
			// the role. Every boxplot fragment tests roleCount:RoleVAR, so no boxplot code is
			// written while this role is empty.
			var.MinNumVars = 1;
			var.AcceptableVariableClasses = Variable.VariableClasses.Measure;
			// The role joins State.Roles under the key RoleVAR, which GARRETRACode,
			// SetTitleDefault, OnViewOpening and the boxplot parameters all use.
			State.Roles.Add(var);

			// Grouping variables
			Role by = new Role("RoleBY", this);
			// No limits are set on the BY role, so it keeps the Role defaults. Its variables feed
			// both the UNIVARIATE BY statement and the boxplot BY statement and ORDER BY clause.
			State.Roles.Add(by);

			// Frequency variable
			State.Roles.Add(new Role("RoleFREQ", this));

			// Weight variable
			State.Roles.Add(new Role("RoleWEIGHT", this));

			// Class related variables
			Role cls = new Role("RoleCLASS", this);
			// At most two class variables may be used. Sort-order and per-variable property code
			// are switched off, but custom code is allowed on the role. The migration writes
			// legacy class code into a piece named CC_Role_RoleCLASS.
			cls.MaxNumVars = 2;
			cls.UseSortHow = false;
			cls.IncludePropertiesCode = false;
			cls.VariablePropertiesType = null;
			cls.AllowCustomCode = true;
			// The class role is added last. GARRETRACode writes it after the other roles and after
			// the BeforeClass custom code.
			State.Roles.Add(cls);
		}

		public override void DefineProperties()
		{
			// Need to allow for the statistical inset on multi-P plots.
			InsetAppearanceExpression += "| (pGroup:PropInsetGroup.pGroup:PropInsetStats.pBool:PropKERNELInset = true)";

			// The inset clause is appended before this call, so whatever the base builds from
			// InsetAppearanceExpression includes the kernel inset option. The base call must also
			// precede the lookups below: PropInsetGroup, PropPlot, PropInset and the six
			// parametric PropMultiDist groups are read from State.Properties by name and are not
			// created in this method.
			base.DefineProperties();

			// Properties group storing distribution kernel information.
			KernelDistributionGroup multDistKernel = new KernelDistributionGroup("PropMultiDistKernel", this);
			// Added ahead of the code fragments because the fragments later fetch
			// PropMultiDistKernel from State.Properties by name. With the order swapped, that
			// lookup would return null and the kernel parameters would bind to nothing.
			State.Properties.Add(multDistKernel);

			// Get a reference to the inset and actual plots group.
			InsetPropertyGroup insetGroup = State.Properties["PropInsetGroup"] as InsetPropertyGroup;

			// No plots changed from capability (base/parent) class.
			PropertyBool propPlot = State.Properties["PropPlot"] as PropertyBool;
			// NOPLOT becomes PropPlot's true code. It is only written while PropNoPlot holds and
			// there is no weight variable and no histogram, probability or QQ plot; otherwise the
			// empty false code adds nothing. OnXmlStateChanged sets these same three values again
			// for older state.
			propPlot.TrueCode = " NOPLOT ";
			propPlot.FalseCode = string.Empty;
			propPlot.Condition.SetExpression("pBool:PropNoPlot & ((roleCount:RoleWEIGHT=0) & (pBool:PropHistogram=false) & (pBool:PropProbability=false) & (pBool:PropQuantilesPlot=false))", this);

			// Add explanation dummy property
			PropertyNull propEnableDistCheckBoxes = new PropertyNull("PropEnableDistCheckBoxes", this);
			// A property with no value that only carries a translated explanation from the shared
			// capability resources.
			propEnableDistCheckBoxes.Description.ID = new ResourceID("PropEnableDistCheckBoxes", CapabilityTaskTranslate);
			propEnableDistCheckBoxes.Condition.SetExpression("roleCount:RoleCLASS<0", this);
			// HideWhenConditionFalse removes the explanation from view whenever its condition is
			// false.
			propEnableDistCheckBoxes.HideWhenConditionFalse = true;
			State.Properties.Add(propEnableDistCheckBoxes);

			// Histogram keeps plots group and inset group.
			PropertyBool propInset = State.Properties["PropInset"] as PropertyBool;
			// The inset option is offered only while at least one of the three UNIVARIATE plots
			// (histogram, QQ, probability) is on.
			propInset.Condition.SetExpression("((pBool:PropHistogram) | (pBool:PropQuantilesPlot) |(pBool:PropProbability))", this);
			propInset.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Inset", TaskTranslate);

			// New property to add the RUN statement after the PLOTS statement in multiple distribution plots.
			// PLOTS must be the last statement in a UNIVARIATE block.
			PropertyCodeFragment propHistogramInset = new PropertyCodeFragment("PropHistogramInset", this);
			// Each of the three inset fragments wraps the inset group's code as "{0}" and is live
			// only while its own plot is chosen, so it can be passed as a parameter into that
			// plot's statement and yields nothing otherwise.
			propHistogramInset.Description.ID = new ResourceID("PropHistogramInset.Description", TaskTranslate);
			propHistogramInset.Fragments[0].Code = "{0}";
			propHistogramInset.Fragments[0].Parameters[0] = new Parameter(insetGroup, "GARRETRACode");
			propHistogramInset.Condition.SetExpression("pBool:PropHistogram=true", this);
			State.Properties.Add(propHistogramInset);

			// The probability fragment 0 further down takes this property as its second parameter,
			// so the inset appears only on a probability plot that is actually drawn.
			PropertyCodeFragment propProbabilityInset = new PropertyCodeFragment("PropProbabilityInset", this);
			propProbabilityInset.Description.ID = new ResourceID("PropProbabilityInset.Description", TaskTranslate);
			propProbabilityInset.Fragments[0].Code = "{0}";
			propProbabilityInset.Fragments[0].Parameters[0] = new Parameter(insetGroup, "GARRETRACode");
			propProbabilityInset.Condition.SetExpression("pBool:PropProbability=true", this);
			State.Properties.Add(propProbabilityInset);

			// Same wrapper for the QQ plot, conditioned on PropQuantilesPlot.
			PropertyCodeFragment propQuantilesInset = new PropertyCodeFragment("PropQuantilesInset", this);
			propQuantilesInset.Description.ID = new ResourceID("PropQuantilesInset.Description", TaskTranslate);
			propQuantilesInset.Fragments[0].Code = "{0}";
			propQuantilesInset.Fragments[0].Parameters[0] = new Parameter(insetGroup, "GARRETRACode");
			propQuantilesInset.Condition.SetExpression("pBool:PropQuantilesPlot=true", this);
			State.Properties.Add(propQuantilesInset);

			// Kernel density distribution offered in this class also. 
			// Template for calling the kernel density distribution from proc statements.
			PropertyBool propDistKernel = new PropertyBool("PropDistKernel", this);
			// The description comes from the shared capability resources, while the stored-process
			// description comes from this task's resources. The flag is tested by the no-plot and
			// histogram fragment conditions, by the kernel inset option and by
			// GARRETRACodeDistributionChecked.
			propDistKernel.Description.ID = new ResourceID("PropDistKernel.Description", CapabilityTaskTranslate);
			propDistKernel.StoredProcessDescription.ID = new ResourceID("PropDistKernel.StoredProcessDescription", TaskTranslate);
			propDistKernel.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Distributions/Summary", CapabilityTaskTranslate);
			// Added at the top level of State.Properties, where every pBool:PropDistKernel
			// expression and GetPropertyBool lookup expects it.
			State.Properties.Add(propDistKernel);

			// Kernel specific inset.
			insetGroup = State.Properties["PropInsetGroup"] as InsetPropertyGroup;
			insetGroup.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Inset", TaskTranslate);

			// PropInsetStats must exist as a PropertyGroup inside the inset group. Otherwise the
			// cast gives null and the next line throws.
			PropertyGroup propInsetStats = insetGroup.Properties["PropInsetStats"] as PropertyGroup;
			propInsetStats.StoredProcessCategory.ID= new ResourceID("storedProcessCategory.Plots/Inset", TaskTranslate);

			// The KERNEL inset statistic starts unchecked, writes KERNEL when checked, and is
			// hidden unless the kernel distribution is chosen.
			PropertyBool propKERNELInset = new PropertyBool("PropKERNELInset", this);
			propKERNELInset.Description.ID = new ResourceID("PropKERNELInset.Description", TaskTranslate);
			propKERNELInset.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Inset", TaskTranslate);
			propKERNELInset.Value = false;
			propKERNELInset.TrueCode = "KERNEL";
			propKERNELInset.Condition.SetExpression("pBool:PropDistKernel = true", this);
			propKERNELInset.HideWhenConditionFalse = true;
			// Added to the nested statistics group, not to State.Properties, so it is reached
			// through the inset group's code.
			propInsetStats.Properties.Add(propKERNELInset);

			// Set the store data category for all inset properties.
			insetGroup.SetStoredProcessCategoryOnMembers(insetGroup.StoredProcessCategory);
			propInsetStats.SetStoredProcessCategoryOnMembers(propInsetStats.StoredProcessCategory);

			// Get references to the property distribution groups.
			NormalDistributionGroup multiDistNorm = State.Properties["PropMultiDistNorm"] as NormalDistributionGroup;
			LogDistributionGroup multiDistLog = State.Properties["PropMultiDistLog"] as LogDistributionGroup;
			ExponentialDistributionGroup multiDistExp = State.Properties["PropMultiDistExp"] as ExponentialDistributionGroup;
			WeibullDistributionGroup multiDistWeibull = State.Properties["PropMultiDistWeibull"] as WeibullDistributionGroup;
			BetaDistributionGroup multiDistBeta = State.Properties["PropMultiDistBeta"] as BetaDistributionGroup;
			GammaDistributionGroup multiDistGamma = State.Properties["PropMultiDistGamma"] as GammaDistributionGroup;
			KernelDistributionGroup multiDistKernel = State.Properties["PropMultiDistKernel"] as KernelDistributionGroup;

			// Code fragment for when plots are not required.
			PropertyCodeFragment propNoPlotCodeFragment = new PropertyCodeFragment("PropNoPlotCodeFrag", this);
			// Fragment 0 applies when any distribution is chosen and fragment 1 when none is. The
			// two conditions are exact negations, so exactly one of them produces code whenever
			// this property is written.
			propNoPlotCodeFragment.Fragments[0].Condition.SetExpression("pBool:PropDistNorm | pBool:PropDistLog | pBool:PropDistExp | pBool:PropDistWeibull | pBool:PropDistBeta | pBool:PropDistGamma | pBool:PropDistKernel", this);
			propNoPlotCodeFragment.Fragments[0].Code = "{0}{1}{2}{3}{4}{5}{6};";	// Need the "GARRETRACode" as well as an empty string when nothing is specified.
			// Each Parameter calls a distribution group's GARRETRACode with the HISTOGRAM prefix
			// and no plot or inset group, since no graph is drawn here. For example, with only
			// Normal chosen, the fragment gives Normal's statement, six empty strings and the
			// closing semicolon.
			propNoPlotCodeFragment.Fragments[0].Parameters[0] = new Parameter(multiDistNorm, "GARRETRACode", "HISTOGRAM ", null, null);
			propNoPlotCodeFragment.Fragments[0].Parameters[1] = new Parameter(multiDistLog, "GARRETRACode", "HISTOGRAM ", null, null);
			propNoPlotCodeFragment.Fragments[0].Parameters[2] = new Parameter(multiDistExp, "GARRETRACode", "HISTOGRAM ", null, null);
			propNoPlotCodeFragment.Fragments[0].Parameters[3] = new Parameter(multiDistWeibull, "GARRETRACode", "HISTOGRAM ", null, null);
			propNoPlotCodeFragment.Fragments[0].Parameters[4] = new Parameter(multiDistBeta, "GARRETRACode", "HISTOGRAM ", null, null);
			propNoPlotCodeFragment.Fragments[0].Parameters[5] = new Parameter(multiDistGamma, "GARRETRACode", "HISTOGRAM ", null, null);
			propNoPlotCodeFragment.Fragments[0].Parameters[6] = new Parameter(multiDistKernel, "GARRETRACode", "HISTOGRAM ", null, null);
			// With no distribution chosen, the fixed HISTOGRAM / NOPLOT statement is written
			// instead.
			propNoPlotCodeFragment.Fragments[1].Code = "HISTOGRAM / NOPLOT ;";
			propNoPlotCodeFragment.Fragments[1].Condition.SetExpression("!(pBool:PropDistNorm | pBool:PropDistLog | pBool:PropDistExp | pBool:PropDistWeibull | pBool:PropDistBeta | pBool:PropDistGamma | pBool:PropDistKernel)", this);
			// Stored at the top level so PropNoPlot can point to it as its TrueProperty.
			State.Properties.Add(propNoPlotCodeFragment);

			// PropNoPlot holds the true property for no plot code, and the condition for when HISTOGRAM is needed even without the WEIGHT variable.
			PropertyBool propNoPlot = new PropertyBool("PropNoPlot", this);
			propNoPlot.Description.ID = new ResourceID("PropNoPlot.Description", TaskTranslate);
			// Starts true and cannot be parameterized, so whether the no-plot code appears depends
			// only on the condition below.
			propNoPlot.Value = true;
			propNoPlot.Parameterizable = false;
			propNoPlot.Condition.SetExpression("(roleCount:RoleWEIGHT=0) & (pBool:PropHistogram=false) & (pBool:PropProbability=false) & (pBool:PropQuantilesPlot=false)", this);
			// PropNoPlot's condition repeats the PropPlot rule: no weight variable and none of the
			// three UNIVARIATE plots. When it holds, GARRETRACode emits this fragment right after the
			// OUTPUT statement, so chosen distributions are fitted even though no graph is drawn.
			propNoPlot.TrueProperty = propNoPlotCodeFragment;
			// Added after its fragment exists, because TrueProperty needs the fragment object.
			State.Properties.Add(propNoPlot);

			// Stem and leaf plot.
			PropertyBool propStemAndLeafPlot = new PropertyBool("PropStemAndLeafPlot", this);
			// The stem-and-leaf flag starts false.
			propStemAndLeafPlot.Description.ID = new ResourceID("PropStemAndLeafPlot.Description", TaskTranslate);
			propStemAndLeafPlot.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Appearance", TaskTranslate);
			propStemAndLeafPlot.Value = false;
			propStemAndLeafPlot.AllowCustomCode = true;
			// This is emitted as an option of the PROC UNIVARIATE statement (see GARRETRACode).
			propStemAndLeafPlot.TrueCode = "PLOTS /* Generates stem and leaf plot*/";
			// Its code is written only when checked; GARRETRACode places it right after the
			// InProcUnivariate custom code.
			State.Properties.Add(propStemAndLeafPlot);

			// Histogram refers to this group, then the multiple distribution plots group then plot options.
			PropertyGroup histPlotGroup = new PropertyGroup("HistPlotGroup", this);
			histPlotGroup.Description.ID = new ResourceID("HistPlotGroup.Description", TaskTranslate);
			histPlotGroup.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Appearance", TaskTranslate);
			// An empty option name is shown, with no equals sign, one tab, and a trailing
			// semicolon and line break. The group therefore writes only its members' options and
			// then ends the statement. OnXmlStateChanged sets the option name to empty again for
			// older state.
			histPlotGroup.GARRETRAOption = string.Empty;
			histPlotGroup.ShowGARRETRAOption = true;
			histPlotGroup.ShowEquals = false;
			histPlotGroup.AppendCRLF = true;
			histPlotGroup.AppendSemicolon = true;
			histPlotGroup.TabCount = 1;
			histPlotGroup.AllowCustomCode = true;
			// Members are written only while the histogram is on.
			histPlotGroup.Condition.SetExpression("pBool:PropHistogram=true", this);
			State.Properties.Add(histPlotGroup);

			PropertyCodeFragment propHistogramCodeFrag = new PropertyCodeFragment("PropHistogramCodeFrag", this);
			propHistogramCodeFrag.Fragments[0].Code = "{0}{1}{2}{3}{4}{5}{6}"; // Need the "GARRETRACode" as well as an empty string when nothing is specified.
			// Fragment 0 passes the histogram group and inset group to each distribution, so each
			// distribution's HISTOGRAM statement carries the plot appearance and the inset.
			// Fragment 1, used when no distribution is chosen, builds a plain HISTOGRAM statement
			// from the same two groups.
			propHistogramCodeFrag.Fragments[0].Condition.SetExpression("pBool:PropDistNorm | pBool:PropDistLog | pBool:PropDistExp | pBool:PropDistWeibull | pBool:PropDistBeta | pBool:PropDistGamma | pBool:PropDistKernel", this);
			propHistogramCodeFrag.Fragments[0].Parameters[0] = new Parameter(multiDistNorm, "GARRETRACode", "HISTOGRAM ", histPlotGroup, insetGroup);
			propHistogramCodeFrag.Fragments[0].Parameters[1] = new Parameter(multiDistLog, "GARRETRACode", "HISTOGRAM ", histPlotGroup, insetGroup);
			propHistogramCodeFrag.Fragments[0].Parameters[2] = new Parameter(multiDistExp, "GARRETRACode", "HISTOGRAM ", histPlotGroup, insetGroup);
			propHistogramCodeFrag.Fragments[0].Parameters[3] = new Parameter(multiDistWeibull, "GARRETRACode", "HISTOGRAM ", histPlotGroup, insetGroup);
			propHistogramCodeFrag.Fragments[0].Parameters[4] = new Parameter(multiDistBeta, "GARRETRACode", "HISTOGRAM ", histPlotGroup, insetGroup);
			propHistogramCodeFrag.Fragments[0].Parameters[5] = new Parameter(multiDistGamma, "GARRETRACode", "HISTOGRAM ", histPlotGroup, insetGroup);
			propHistogramCodeFrag.Fragments[0].Parameters[6] = new Parameter(multiDistKernel, "GARRETRACode", "HISTOGRAM ", histPlotGroup, insetGroup);
			propHistogramCodeFrag.Fragments[1].Condition.SetExpression("!(pBool:PropDistNorm | pBool:PropDistLog | pBool:PropDistExp | pBool:PropDistWeibull | pBool:PropDistBeta | pBool:PropDistGamma | pBool:PropDistKernel)", this);
			// For example, with the histogram on and no distribution, the output is HISTOGRAM /
			// followed by the CFRAME, CAXES and WAXIS options and the fixed bar styling, then the
			// inset code.
			propHistogramCodeFrag.Fragments[1].Code = "HISTOGRAM / {0} {1}";
			propHistogramCodeFrag.Fragments[1].Parameters[0] = new Parameter(histPlotGroup, "GARRETRACode");
			propHistogramCodeFrag.Fragments[1].Parameters[1] = new Parameter(insetGroup, "GARRETRACode");
			// Added to State.Properties before PropHistogram, which names it as its TrueProperty.
			State.Properties.Add(propHistogramCodeFrag);

			// Histogram, plot option flags.
			PropertyBool propHistogram = new PropertyBool("PropHistogram", this);
			propHistogram.Description.ID = new ResourceID("PropHistogram.Description", TaskTranslate);
			propHistogram.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Appearance", TaskTranslate);
			propHistogram.Value = false;
			// TrueProperty routes PropHistogram's code to the fragment. GARRETRACode only appends
			// PropHistogram, so the fragment's text appears only while the box is checked.
			propHistogram.TrueProperty = propHistogramCodeFrag;
			State.Properties.Add(propHistogram);

			// Histogram appearance.
			PropertyColor propHistBackgroundColor = new PropertyColor("PropHistBackgroundColor", this);
			propHistBackgroundColor.Description.ID = new ResourceID("PropHistBackgroundColor.Description", TaskTranslate);
			// Gray frame by default, written as CFRAME= followed by the colour. CRLF and semicolon
			// are off, so the group, not the member, ends the statement.
			propHistBackgroundColor.Value = Color.Gray;
			propHistBackgroundColor.GARRETRAOption = "CFRAME";
			propHistBackgroundColor.AppendCRLF = false;
			propHistBackgroundColor.AppendSemicolon = false;
			propHistBackgroundColor.ShowEquals = true;
			propHistBackgroundColor.ShowGARRETRAOption = true;
			histPlotGroup.Properties.Add(propHistBackgroundColor);

			PropertyColor propHistAxisColor = new PropertyColor("PropHistAxisColor", this);
			propHistAxisColor.Description.ID = new ResourceID("PropHistAxisColor.Description", TaskTranslate);
			// Black axes by default, written as CAXES= with the same formatting rules as the frame
			// colour.
			propHistAxisColor.Value = Color.Black;
			propHistAxisColor.GARRETRAOption = "CAXES";
			propHistAxisColor.ShowEquals = true;
			propHistAxisColor.ShowGARRETRAOption = true;
			propHistAxisColor.AppendCRLF = false;
			propHistAxisColor.AppendSemicolon = false;
			histPlotGroup.Properties.Add(propHistAxisColor);

			PropertyOptionList propHistAxisWidth = new PropertyOptionList("PropHistAxisWidth", this);
			propHistAxisWidth.Description.ID = new ResourceID("PropHistAxisWidth.Description", TaskTranslate);
			propHistAxisWidth.GARRETRAOption = "WAXIS";
			propHistAxisWidth.ShowEquals = true;
			propHistAxisWidth.ShowGARRETRAOption = true;
			propHistAxisWidth.AppendCRLF = false;
			propHistAxisWidth.AppendSemicolon = false;
			// Six fixed widths whose key and value are the same digit. The migration selects them
			// by key, for example Options["3"], so the keys must stay "1" to "6". The other plot
			// groups repeat the same list.
			propHistAxisWidth.Options.Add("1", "1", new ResourceID("AxisWidth.1", TaskTranslate));
			propHistAxisWidth.Options.Add("2", "2", new ResourceID("AxisWidth.2", TaskTranslate));
			propHistAxisWidth.Options.Add("3", "3", new ResourceID("AxisWidth.3", TaskTranslate));
			propHistAxisWidth.Options.Add("4", "4", new ResourceID("AxisWidth.4", TaskTranslate));
			propHistAxisWidth.Options.Add("5", "5", new ResourceID("AxisWidth.5", TaskTranslate));
			propHistAxisWidth.Options.Add("6", "6", new ResourceID("AxisWidth.6", TaskTranslate));
			// Width 1 is the default.
			propHistAxisWidth.Value = propHistAxisWidth.Options[0];
			// Also tied to the histogram flag, on top of the group's own condition.
			propHistAxisWidth.Condition.SetExpression("pBool:PropHistogram=true", this);
			histPlotGroup.Properties.Add(propHistAxisWidth);

			PropertyString propHistString = new PropertyString("PropHistString", this);
			propHistString.Description.ID = new ResourceID("PropHistString.Description", TaskTranslate);
			propHistString.Parameterizable = false;
			// Fixed bar styling appended as written: no option name, no equals sign, and not
			// parameterizable. It follows the colour and width options in the HISTOGRAM statement.
			propHistString.Value = " CBARLINE=BLACK CFILL=BLUE PFILL=SOLID ";
			propHistString.ShowEquals = false;
			propHistString.ShowGARRETRAOption = false;
			propHistString.AppendCRLF = false;
			propHistString.AppendSemicolon = false;
			histPlotGroup.Properties.Add(propHistString);

			// Runs after all four members are added, so each one gets the group's category.
			histPlotGroup.SetStoredProcessCategoryOnMembers(histPlotGroup.StoredProcessCategory);
			
			// Probability plot.
			PropertyBool propProbability = new PropertyBool("PropProbability", this);
			propProbability.Description.ID = new ResourceID("PropProbability.Description", TaskTranslate);
			propProbability.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Appearance", TaskTranslate);
			propProbability.Value = false;
			// Unlike PropHistogram, this flag has no TrueProperty. GARRETRACode writes the
			// probability plot by emitting each PropProbPlotCodeFrag fragment, and those fragment
			// conditions test this flag.
			State.Properties.Add(propProbability);

			PropertyGroup probPlotGroup = new PropertyGroup("ProbPlotGroup", this);
			probPlotGroup.Description.ID = new ResourceID("ProbPlotGroup.Description", TaskTranslate);
			probPlotGroup.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Appearance", TaskTranslate);
			// No option name is shown; the PROBPLOT keyword comes from the code fragment instead.
			probPlotGroup.ShowGARRETRAOption = false;
			probPlotGroup.ShowEquals = false;
			probPlotGroup.AppendCRLF = true;
			probPlotGroup.AppendSemicolon = true;
			probPlotGroup.TabCount = 1;
			probPlotGroup.AllowCustomCode = true;
			// Members are written only while the probability plot is on.
			probPlotGroup.Condition.SetExpression("pBool:PropProbability=true", this);
			State.Properties.Add(probPlotGroup);

			PropertyColor propProbBackgroundColor = new PropertyColor("PropProbBackgroundColor", this);
			propProbBackgroundColor.Description.ID = new ResourceID("PropProbBackgroundColor.Description", TaskTranslate);
			// Same frame, axis colour and width members as the histogram group, under
			// probability-plot names that the migration also uses.
			propProbBackgroundColor.Value = Color.Gray;
			propProbBackgroundColor.GARRETRAOption = "CFRAME";
			propProbBackgroundColor.ShowEquals = true;
			propProbBackgroundColor.ShowGARRETRAOption = true;
			propProbBackgroundColor.AppendCRLF = false;
			propProbBackgroundColor.AppendSemicolon = false;
			probPlotGroup.Properties.Add(propProbBackgroundColor);

			PropertyColor propProbAxisColor = new PropertyColor("PropProbAxisColor", this);
			propProbAxisColor.Description.ID = new ResourceID("PropProbAxisColor.Description", TaskTranslate);
			propProbAxisColor.Value = Color.Black;
			propProbAxisColor.GARRETRAOption = "CAXES";
			propProbAxisColor.AppendCRLF = false;
			propProbAxisColor.AppendSemicolon = false;
			propProbAxisColor.ShowGARRETRAOption = true;
			propProbAxisColor.ShowEquals = true;
			probPlotGroup.Properties.Add(propProbAxisColor);

			PropertyOptionList propProbAxisWidth = new PropertyOptionList("PropProbAxisWidth", this);
			propProbAxisWidth.Description.ID = new ResourceID("PropProbAxisWidth.Description", TaskTranslate);
			propProbAxisWidth.GARRETRAOption = "WAXIS";
			propProbAxisWidth.ShowEquals = true;
			propProbAxisWidth.ShowGARRETRAOption = true;
			propProbAxisWidth.AppendCRLF = false;
			propProbAxisWidth.AppendSemicolon = false;
			propProbAxisWidth.Options.Add("1", "1", new ResourceID("AxisWidth.1", TaskTranslate));
			propProbAxisWidth.Options.Add("2", "2", new ResourceID("AxisWidth.2", TaskTranslate));
			propProbAxisWidth.Options.Add("3", "3", new ResourceID("AxisWidth.3", TaskTranslate));
			propProbAxisWidth.Options.Add("4", "4", new ResourceID("AxisWidth.4", TaskTranslate));
			propProbAxisWidth.Options.Add("5", "5", new ResourceID("AxisWidth.5", TaskTranslate));
			propProbAxisWidth.Options.Add("6", "6", new ResourceID("AxisWidth.6", TaskTranslate));
			// Width 1 is the default, as in the histogram group.
			propProbAxisWidth.Value = propProbAxisWidth.Options[0];
			propProbAxisWidth.Condition.SetExpression("pBool:PropProbability=true", this);
			probPlotGroup.Properties.Add(propProbAxisWidth);

			// Code fragment for each different type of probability plot.
			PropertyCodeFragment propProbPlotCodeFrag = new PropertyCodeFragment("PropProbPlotCodeFrag", this);
			// Fragment 0 covers a probability plot with none of the six parametric distributions.
			// Fragments 1 to 6 each add one PROBPLOT statement for a chosen distribution, so
			// choosing Normal and Gamma gives two statements, in fragment order. None of these
			// conditions tests PropDistKernel, so with only the kernel chosen, fragment 0 applies.
			propProbPlotCodeFrag.TabCount = 1;
			propProbPlotCodeFrag.Fragments[0].Code = "PROBPLOT / {0}{1}";
			propProbPlotCodeFrag.Fragments[0].Condition.SetExpression("pBool:PropProbability & (!pBool:PropDistNorm & !pBool:PropDistLog & !pBool:PropDistExp & !pBool:PropDistWeibull & !pBool:PropDistBeta & !pBool:PropDistGamma)", this);
			// Fragment 0 ends with the probability inset fragment, which yields the inset group's
			// code only while the probability plot is on.
			propProbPlotCodeFrag.Fragments[0].Parameters[0] = new Parameter(probPlotGroup, "GARRETRACode");
			propProbPlotCodeFrag.Fragments[0].Parameters[1] = new Parameter(propProbabilityInset, "GARRETRACode");
			propProbPlotCodeFrag.Fragments[1].Condition.SetExpression("pBool:PropProbability & pBool:PropDistNorm", this);
			propProbPlotCodeFrag.Fragments[1].Code = "{0}";
			// Each distribution fragment calls the distribution group's code with the PROBPLOT
			// prefix plus the probability group and inset group, the same pattern the histogram
			// uses.
			propProbPlotCodeFrag.Fragments[1].Parameters[0] = new Parameter(multiDistNorm, "GARRETRACode", "PROBPLOT ", probPlotGroup, insetGroup);
			propProbPlotCodeFrag.Fragments[2].Condition.SetExpression("pBool:PropProbability & pBool:PropDistLog", this);
			propProbPlotCodeFrag.Fragments[2].Code = "{0}";
			propProbPlotCodeFrag.Fragments[2].Parameters[0] = new Parameter(multiDistLog, "GARRETRACode", "PROBPLOT ", probPlotGroup, insetGroup);
			propProbPlotCodeFrag.Fragments[3].Condition.SetExpression("pBool:PropProbability & pBool:PropDistExp", this);
			propProbPlotCodeFrag.Fragments[3].Code = "{0}";
			propProbPlotCodeFrag.Fragments[3].Parameters[0] = new Parameter(multiDistExp, "GARRETRACode", "PROBPLOT ", probPlotGroup, insetGroup);
			propProbPlotCodeFrag.Fragments[4].Condition.SetExpression("pBool:PropProbability & pBool:PropDistWeibull", this);
			propProbPlotCodeFrag.Fragments[4].Code = "{0}";
			propProbPlotCodeFrag.Fragments[4].Parameters[0] = new Parameter(multiDistWeibull, "GARRETRACode", "PROBPLOT ", probPlotGroup, insetGroup);
			propProbPlotCodeFrag.Fragments[5].Condition.SetExpression("pBool:PropProbability & pBool:PropDistBeta", this);
			propProbPlotCodeFrag.Fragments[5].Code = "{0}";
			propProbPlotCodeFrag.Fragments[5].Parameters[0] = new Parameter(multiDistBeta, "GARRETRACode", "PROBPLOT ", probPlotGroup, insetGroup);
			propProbPlotCodeFrag.Fragments[6].Condition.SetExpression("pBool:PropProbability & pBool:PropDistGamma", this);
			propProbPlotCodeFrag.Fragments[6].Code = "{0}";
			propProbPlotCodeFrag.Fragments[6].Parameters[0] = new Parameter(multiDistGamma, "GARRETRACode", "PROBPLOT ", probPlotGroup, insetGroup);
			// GARRETRACode emits fragments 0 to 6 of this property one index at a time, not the
			// property as a whole.
			State.Properties.Add(propProbPlotCodeFrag);

			// Set the stored process category information for the probability plot group and members.
			probPlotGroup.SetStoredProcessCategoryOnMembers(probPlotGroup.StoredProcessCategory);

			// QQ Plot.
			PropertyBool propQuantilesPlot = new PropertyBool("PropQuantilesPlot", this);
			propQuantilesPlot.Description.ID = new ResourceID("PropQuantilesPlot.Description", TaskTranslate);
			propQuantilesPlot.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Appearance", TaskTranslate);
			propQuantilesPlot.Value = false;
			// Same pattern as the probability plot: no TrueProperty, and GARRETRACode emits each
			// PropQQPlotCodeFrag fragment by index.
			State.Properties.Add(propQuantilesPlot);

			PropertyGroup qqPlotGroup = new PropertyGroup("QQPlotGroup", this);
			qqPlotGroup.Description.ID = new ResourceID("QQPlotGroup.Description", TaskTranslate);
			qqPlotGroup.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Appearance", TaskTranslate);
			qqPlotGroup.ShowGARRETRAOption = false;
			qqPlotGroup.ShowEquals = false;
			qqPlotGroup.AppendCRLF = true;
			qqPlotGroup.AppendSemicolon = true;
			qqPlotGroup.TabCount = 1;
			qqPlotGroup.AllowCustomCode = true;
			// Members are written only while the QQ plot is on.
			qqPlotGroup.Condition.SetExpression("pBool:PropQuantilesPlot=true", this);
			State.Properties.Add(qqPlotGroup);

			PropertyColor propQQBackgroundColor = new PropertyColor("PropQQBackgroundColor", this);
			propQQBackgroundColor.Description.ID = new ResourceID("PropQQBackgroundColor.Description", TaskTranslate);
			propQQBackgroundColor.Value = Color.Gray;
			propQQBackgroundColor.GARRETRAOption = "CFRAME";
			propQQBackgroundColor.ShowGARRETRAOption = true;
			propQQBackgroundColor.ShowEquals = true;
			propQQBackgroundColor.AppendCRLF = false;
			propQQBackgroundColor.AppendSemicolon = false;
			qqPlotGroup.Properties.Add(propQQBackgroundColor);

			PropertyColor propQQAxisColor = new PropertyColor("PropQQAxisColor", this);
			propQQAxisColor.Description.ID = new ResourceID("PropQQAxisColor.Description", TaskTranslate);
			propQQAxisColor.Value = Color.Black;
			propQQAxisColor.GARRETRAOption = "CAXES";
			propQQAxisColor.AppendCRLF = false;
			propQQAxisColor.AppendSemicolon = false;
			propQQAxisColor.ShowEquals = true;
			propQQAxisColor.ShowGARRETRAOption = true;
			qqPlotGroup.Properties.Add(propQQAxisColor);

			PropertyOptionList propQQAxisWidth = new PropertyOptionList("PropQQAxisWidth", this);
			propQQAxisWidth.Description.ID = new ResourceID("PropQQAxisWidth.Description", TaskTranslate);
			propQQAxisWidth.GARRETRAOption = "WAXIS";
			propQQAxisWidth.ShowGARRETRAOption = true;
			propQQAxisWidth.ShowEquals = true;
			propQQAxisWidth.AppendSemicolon = false;
			propQQAxisWidth.AppendCRLF = false;
			propQQAxisWidth.Options.Add("1", "1", new ResourceID("AxisWidth.1", TaskTranslate));
			propQQAxisWidth.Options.Add("2", "2", new ResourceID("AxisWidth.2", TaskTranslate));
			propQQAxisWidth.Options.Add("3", "3", new ResourceID("AxisWidth.3", TaskTranslate));
			propQQAxisWidth.Options.Add("4", "4", new ResourceID("AxisWidth.4", TaskTranslate));
			propQQAxisWidth.Options.Add("5", "5", new ResourceID("AxisWidth.5", TaskTranslate));
			propQQAxisWidth.Options.Add("6", "6", new ResourceID("AxisWidth.6", TaskTranslate));
			// Width 1 is the default.
			propQQAxisWidth.Value = propQQAxisWidth.Options[0];
			propQQAxisWidth.Condition.SetExpression("pBool:PropQuantilesPlot=true", this);
			qqPlotGroup.Properties.Add(propQQAxisWidth);

			// Code fragment for each different type of quantile plot.
			PropertyCodeFragment propQQPlotCodeFrag = new PropertyCodeFragment("PropQQPlotCodeFrag", this);
			propQQPlotCodeFrag.TabCount = 1;
			// Fragment 0 writes its own semicolon after the QQ group and inset code. Fragments 1
			// to 6 mirror the probability plot, with one QQPLOT statement per chosen parametric
			// distribution, and again none of them tests PropDistKernel.
			propQQPlotCodeFrag.Fragments[0].Code = "QQPLOT / {0} {1};";
			propQQPlotCodeFrag.Fragments[0].Condition.SetExpression("pBool:PropQuantilesPlot & (!pBool:PropDistNorm & !pBool:PropDistLog & !pBool:PropDistExp & !pBool:PropDistWeibull & !pBool:PropDistBeta & !pBool:PropDistGamma)", this);
			propQQPlotCodeFrag.Fragments[0].Parameters[0] = new Parameter(qqPlotGroup, "GARRETRACode");
			// This fragment takes the inset group directly, not the QQ inset wrapper.
			propQQPlotCodeFrag.Fragments[0].Parameters[1] = new Parameter(insetGroup, "GARRETRACode");
			propQQPlotCodeFrag.Fragments[1].Condition.SetExpression("pBool:PropQuantilesPlot & pBool:PropDistNorm", this);
			propQQPlotCodeFrag.Fragments[1].Code = "{0}";
			// Each distribution gets the QQPLOT prefix and the QQ and inset groups.
			propQQPlotCodeFrag.Fragments[1].Parameters[0] = new Parameter(multiDistNorm, "GARRETRACode", "QQPLOT ", qqPlotGroup, insetGroup);
			propQQPlotCodeFrag.Fragments[2].Condition.SetExpression("pBool:PropQuantilesPlot & pBool:PropDistLog", this);
			propQQPlotCodeFrag.Fragments[2].Code = "{0}";
			propQQPlotCodeFrag.Fragments[2].Parameters[0] = new Parameter(multiDistLog, "GARRETRACode", "QQPLOT ", qqPlotGroup, insetGroup);
			propQQPlotCodeFrag.Fragments[3].Condition.SetExpression("pBool:PropQuantilesPlot & pBool:PropDistExp", this);
			propQQPlotCodeFrag.Fragments[3].Code = "{0}";
			propQQPlotCodeFrag.Fragments[3].Parameters[0] = new Parameter(multiDistExp, "GARRETRACode", "QQPLOT ", qqPlotGroup, insetGroup);
			propQQPlotCodeFrag.Fragments[4].Condition.SetExpression("pBool:PropQuantilesPlot & pBool:PropDistWeibull", this);
			propQQPlotCodeFrag.Fragments[4].Code = "{0}";
			propQQPlotCodeFrag.Fragments[4].Parameters[0] = new Parameter(multiDistWeibull, "GARRETRACode", "QQPLOT ", qqPlotGroup, insetGroup);
			propQQPlotCodeFrag.Fragments[5].Condition.SetExpression("pBool:PropQuantilesPlot & pBool:PropDistBeta", this);
			propQQPlotCodeFrag.Fragments[5].Code = "{0}";
			propQQPlotCodeFrag.Fragments[5].Parameters[0] = new Parameter(multiDistBeta, "GARRETRACode", "QQPLOT ", qqPlotGroup, insetGroup);
			propQQPlotCodeFrag.Fragments[6].Condition.SetExpression("pBool:PropQuantilesPlot & pBool:PropDistGamma", this);
			propQQPlotCodeFrag.Fragments[6].Code = "{0}";
			propQQPlotCodeFrag.Fragments[6].Parameters[0] = new Parameter(multiDistGamma, "GARRETRACode", "QQPLOT ", qqPlotGroup, insetGroup);
			State.Properties.Add(propQQPlotCodeFrag);

			// Set the stored process category information for the quantile plot group and members.
			qqPlotGroup.SetStoredProcessCategoryOnMembers(qqPlotGroup.StoredProcessCategory);

			// Boxplot.
			PropertyBool propBoxplot = new PropertyBool("PropBoxplot", this);
			propBoxplot.Description.ID = new ResourceID("PropBoxplot.Description", TaskTranslate);
			propBoxplot.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Appearance", TaskTranslate);
			// This flag is read by the boxplot conditions, PreTaskBoxplotCode, PropCustomChart and
			// the no-output validity check.
			propBoxplot.Value = false;
			State.Properties.Add(propBoxplot);

			PropertyGroup boxplotGroup = new PropertyGroup("BoxplotGroup", this);
			boxplotGroup.Description.ID = new ResourceID("BoxplotGroup.Description", TaskTranslate);
			boxplotGroup.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Appearance", TaskTranslate);
			// BoxplotGroup holds only appearance values and its option name is never shown. The
			// boxplot step reads the colour and width members directly as parameters of fragment
			// 5.
			boxplotGroup.GARRETRAOption = "BoxplotOGRAM /";
			boxplotGroup.ShowGARRETRAOption = false;
			boxplotGroup.ShowEquals = false;
			boxplotGroup.Condition.SetExpression("pBool:PropBoxplot=true", this);
			State.Properties.Add(boxplotGroup);

			PropertyColor propBoxplotBackgroundColor = new PropertyColor("PropBoxplotBackgroundColor", this);
			propBoxplotBackgroundColor.Description.ID = new ResourceID("PropBoxplotBackgroundColor.Description", TaskTranslate);
			propBoxplotBackgroundColor.Value = Color.Gray;
			propBoxplotBackgroundColor.GARRETRAOption = "CFRAME";
			// These boxplot members keep the default formatting settings, unlike the other plot
			// groups, whose members turn off CRLF and semicolons.
			boxplotGroup.Properties.Add(propBoxplotBackgroundColor);

			PropertyColor propBoxplotAxisColor = new PropertyColor("PropBoxplotAxisColor", this);
			propBoxplotAxisColor.Description.ID = new ResourceID("PropBoxplotAxisColor.Description", TaskTranslate);
			propBoxplotAxisColor.Value = Color.Black;
			propBoxplotAxisColor.GARRETRAOption = "CAXES";
			boxplotGroup.Properties.Add(propBoxplotAxisColor);

			PropertyOptionList propBoxplotAxisWidth = new PropertyOptionList("PropBoxplotAxisWidth", this);
			propBoxplotAxisWidth.Description.ID = new ResourceID("PropBoxplotAxisWidth.Description", TaskTranslate);
			propBoxplotAxisWidth.GARRETRAOption = "WAXIS";
			propBoxplotAxisWidth.ShowGARRETRAOption = true;
			propBoxplotAxisWidth.ShowEquals = true;
			propBoxplotAxisWidth.Options.Add("1", "1", new ResourceID("AxisWidth.1", TaskTranslate));
			propBoxplotAxisWidth.Options.Add("2", "2", new ResourceID("AxisWidth.2", TaskTranslate));
			propBoxplotAxisWidth.Options.Add("3", "3", new ResourceID("AxisWidth.3", TaskTranslate));
			propBoxplotAxisWidth.Options.Add("4", "4", new ResourceID("AxisWidth.4", TaskTranslate));
			propBoxplotAxisWidth.Options.Add("5", "5", new ResourceID("AxisWidth.5", TaskTranslate));
			propBoxplotAxisWidth.Options.Add("6", "6", new ResourceID("AxisWidth.6", TaskTranslate));
			// Width 1 is the default.
			propBoxplotAxisWidth.Value = propBoxplotAxisWidth.Options[0];
			propBoxplotAxisWidth.AllowCustomCode = true;
			boxplotGroup.Properties.Add(propBoxplotAxisWidth);

			boxplotGroup.SetStoredProcessCategoryOnMembers(boxplotGroup.StoredProcessCategory);

			// This string needs to go before we check for the properties group and member flags, so is not within the group itself.
			PropertyString preTaskBoxplotCodeString = new PropertyString("PreTaskBoxplotCode", this);
			preTaskBoxplotCodeString.Description.ID = new ResourceID("PreTaskBoxplotCode.Description", TaskTranslate);
			preTaskBoxplotCodeString.AppendCRLF = true;
			preTaskBoxplotCodeString.AppendSemicolon = true;
			preTaskBoxplotCodeString.ShowGARRETRAOption = false;
			preTaskBoxplotCodeString.ShowEquals = false;
			preTaskBoxplotCodeString.AllowCustomCode = true;
			preTaskBoxplotCodeString.Parameterizable = false;
			// Sets text height, a blue square symbol and a solid pattern. The value carries its
			// own line breaks, and the last line, PATTERN v=SOLID, has no semicolon of its own, so
			// AppendSemicolon is needed to end it.
			preTaskBoxplotCodeString.Value = "\r\nGOPTIONS htext=1 cells;\r\nSYMBOL v=SQUARE c=BLUE h=1 cells;\r\nPATTERN v=SOLID\r\n";
			// Written before PROC UNIVARIATE whenever any of the four plots is chosen, including
			// when only the boxplot is.
			preTaskBoxplotCodeString.Condition.SetExpression("pBool:PropHistogram | pBool:PropProbability | pBool:PropQuantilesPlot | pBool:PropBoxplot", this);
			State.Properties.Add(preTaskBoxplotCodeString);

			// Grouped boxplot code, kept apart from PROC UNIVARIATE
			// so that the AXIS property does not interfere with any NormalTest, QuantileTest and stem and leaf plot.
			PropertyGroup boxplotCodeGroup = new PropertyGroup("BoxplotCodeGroup", this);
			boxplotCodeGroup.Description.ID = new ResourceID("BoxplotCodeGroup.Description", TaskTranslate);
			// The whole group is written only with a boxplot; its fragments also repeat this test
			// in their own conditions.
			boxplotCodeGroup.Condition.SetExpression("pBool:PropBoxplot = true", this);
			boxplotCodeGroup.AppendCRLF = true;
			boxplotCodeGroup.AppendSemicolon = true;
			boxplotCodeGroup.ShowGARRETRAOption = false;
			boxplotCodeGroup.ShowEquals = false;
			boxplotCodeGroup.AllowCustomCode = true;
			State.Properties.Add(boxplotCodeGroup);

			PropertyCodeFragment propBoxPlotCode = new PropertyCodeFragment("PropBoxPlotCode", this);
			propBoxPlotCode.Description.ID = new ResourceID("PropBoxPlotCode.Description", TaskTranslate);
			// Fragment 0 ends the UNIVARIATE step with RUN and resets the text options.
			// GARRETRACode writes it on its own, before it binds the input table into fragments 1
			// to 4.
			propBoxPlotCode.Fragments[0].Code = "\r\nRUN;\r\nGOPTIONS ftext=NONE ctext=BLACK htext=1 cells;\r\n";
			propBoxPlotCode.Fragments[0].Condition.SetExpression("pBool:PropBoxplot = true", this);
			propBoxPlotCode.AllowCustomCode = true;
			// Parameter {0} is the input table, bound later from CurrentInputData. {1} lists the
			// analysis variables. {2} is the Boxplot4 custom code inside the axis1 statement, and
			// {3} is the Boxplot5 code before PROC BOXPLOT. The view adds a constant dummy column
			// of 1, and the variables are plotted against it.
			string template_specification0 = "\r\nproc sql;\r\n \tcreate view WORK._TMP_ as\r\n \tselect *,1 as dummy \r\n\t\tfrom {0};\r\n\trun; \r\n\r\naxis1  major=none value=none label=none {2};\r\nsymbol c=BLACK h=1 cells;\r\n{3}\r\nproc boxplot data=WORK._TMP_;\r\n\tplot ( {1} ) * DUMMY \r\n";
			propBoxPlotCode.Fragments[1].Code = template_specification0;
			// Fragments 1 to 4 cover the four BY/CLASS combinations: neither, BY only, CLASS only,
			// and both. Their conditions exclude each other, so at most one of them writes code.
			propBoxPlotCode.Fragments[1].Condition.SetExpression("(pBool:PropBoxplot=true) & (roleCount:RoleVAR > 0) & (roleCount:RoleBY = 0) & (roleCount:RoleCLASS = 0)", this);
			propBoxPlotCode.Fragments[1].Parameters[1] = new Parameter(State.Roles["RoleVAR"].Variables, "GetVars");
			propBoxPlotCode.Fragments[1].Parameters[2] = new Parameter(State.CustomCode["Boxplot4"], "Code");
			propBoxPlotCode.Fragments[1].Parameters[3] = new Parameter(State.CustomCode["Boxplot5"], "Code");
			// With BY variables, the view is ordered by them using GetSQLSort for the SQL form,
			// and PROC BOXPLOT gets a BY statement from the role's sort string.
			string template_specification1 = "\r\nproc sql;\r\n\tcreate view WORK._TMP_ as\r\n \tselect *,1 as dummy \r\n\t\tfrom {0}\r\n\t\tORDER BY {1};\r\n\trun; \r\naxis1  major=none value=none label=none{4}; \r\nsymbol c=BLACK h=1 cells;\r\n{5}\r\nproc boxplot data=WORK._TMP_;\r\n\tBY {3};\r\n\tplot ( {2} ) * DUMMY\r\n";
			propBoxPlotCode.Fragments[2].Code = template_specification1;
			propBoxPlotCode.Fragments[2].Condition.SetExpression("(pBool:PropBoxplot=true) & (roleCount:RoleVAR > 0) & (roleCount:RoleBY > 0) & (roleCount:RoleCLASS = 0)", this);
			// Names this model's private GetSQLSort with the role name as its argument, so the
			// ORDER BY list is built when the fragment renders.
			propBoxPlotCode.Fragments[2].Parameters[1] = new Parameter(this, "GetSQLSort", "RoleBY");
			propBoxPlotCode.Fragments[2].Parameters[2] = new Parameter(State.Roles["RoleVAR"].Variables, "GetVars");
			propBoxPlotCode.Fragments[2].Parameters[3] = new Parameter(State.Roles["RoleBY"], "SortVariableString");  // suitable if not sorted property is set to off...
			propBoxPlotCode.Fragments[2].Parameters[4] = new Parameter(State.CustomCode["Boxplot4"], "Code");
			propBoxPlotCode.Fragments[2].Parameters[5] = new Parameter(State.CustomCode["Boxplot5"], "Code");
			// With class variables, the class columns replace DUMMY on the right of the plot
			// request, and the view is ordered by the class columns so the data reach PROC BOXPLOT
			// grouped by class.
			string template_specification2 = "\r\nproc sql;\r\n\tcreate view WORK._TMP_ as\r\n\tselect *,1 as dummy \r\n\t\tfrom {0}\r\n\t\tORDER BY {2};\r\n\trun; \r\n\r\naxis1  major=none{4};\r\nsymbol c=BLACK h=1 cells; \r\n{5}\r\nproc boxplot data=WORK._TMP_;\r\n\tplot ( {1} ) * {3}\r\n";
			propBoxPlotCode.Fragments[3].Code = template_specification2;
			propBoxPlotCode.Fragments[3].Condition.SetExpression("(pBool:PropBoxplot=true) & (roleCount:RoleVAR > 0) & (roleCount:RoleBY = 0) & (roleCount:RoleCLASS > 0)", this);
			propBoxPlotCode.Fragments[3].Parameters[1] = new Parameter(State.Roles["RoleVAR"].Variables, "GetVars");
			propBoxPlotCode.Fragments[3].Parameters[2] = new Parameter(this, "GetSQLSort", "RoleCLASS");  // suitable if not sorted property is set to off...
			propBoxPlotCode.Fragments[3].Parameters[3] = new Parameter(State.Roles["RoleCLASS"].Variables, "GetVars");
			propBoxPlotCode.Fragments[3].Parameters[4] = new Parameter(State.CustomCode["Boxplot4"], "Code");
			propBoxPlotCode.Fragments[3].Parameters[5] = new Parameter(State.CustomCode["Boxplot5"], "Code");
			// Here the axis and symbol statements come before PROC SQL, and the view is ordered by
			// the BY variables and then the CLASS variables. For example, BY region, CLASS shift
			// and VAR weight give a view sorted on region then shift, a BY region statement, and
			// weight plotted against shift.
			string template_specification3 = "axis1  major=none label=none{6};\r\nsymbol c=BLACK h=1 cells;\r\n{7}\r\nproc sql;\r\n\tcreate view WORK._TMP_ as\r\n\tselect *,1 as dummy \r\n\t\tfrom {0}\r\n\t\tORDER BY {1}, {3};\r\n\trun; \r\n\r\nproc boxplot data=WORK._TMP_ ;\r\nBY {4};\r\nplot ( {2} ) * {5} \r\n";
			propBoxPlotCode.Fragments[4].Code = template_specification3;
			propBoxPlotCode.Fragments[4].Condition.SetExpression("(pBool:PropBoxplot=true) & (roleCount:RoleVAR > 0) & (roleCount:RoleBY > 0) & (roleCount:RoleCLASS > 0)", this);
			propBoxPlotCode.Fragments[4].Parameters[1] = new Parameter(this, "GetSQLSort", "RoleBY");
			propBoxPlotCode.Fragments[4].Parameters[2] = new Parameter(State.Roles["RoleVAR"].Variables, "GetVars");
			propBoxPlotCode.Fragments[4].Parameters[3] = new Parameter(this, "GetSQLSort", "RoleCLASS");
			propBoxPlotCode.Fragments[4].Parameters[4] = new Parameter(State.Roles["RoleBY"].Variables, "GetVars");
			propBoxPlotCode.Fragments[4].Parameters[5] = new Parameter(State.Roles["RoleCLASS"].Variables, "GetVars");
			propBoxPlotCode.Fragments[4].Parameters[6] = new Parameter(State.CustomCode["Boxplot4"], "Code");
			propBoxPlotCode.Fragments[4].Parameters[7] = new Parameter(State.CustomCode["Boxplot5"], "Code");
			// Fragment 5 finishes whichever plot request fragments 1 to 4 started. It adds the
			// option slash, the axis and frame colours, fixed box styling, the axis width and
			// haxis=axis1, then RUN. Its condition only needs an analysis variable, which matches
			// the union of the four fragment conditions.
			string template_specification4 = "\t/ \r\n\t{0}\t{1}\t\tctext=BLACK \r\n\t\tcboxes=BLACK \r\n\t\tcboxfill=BLUE\r\n\t\tidcolor=BLUE\r\n\t\tboxstyle=schematicid\r\n\t{2}\t\thaxis=axis1;\r\n\trun;\r\n";
			propBoxPlotCode.Fragments[5].Code = template_specification4;
			propBoxPlotCode.Fragments[5].Condition.SetExpression("(pBool:PropBoxplot=true) & (roleCount:RoleVAR != 0) ", this);
			// The boxplot appearance members are fetched back from BoxplotGroup, so their values
			// at generation time are rendered into the closing options.
			PropertyGroup boxplotGrp = State.Properties["BoxplotGroup"] as PropertyGroup;
			PropertyColor boxplotAxisColor = boxplotGrp.Properties["PropBoxplotAxisColor"] as PropertyColor;
			propBoxPlotCode.Fragments[5].Parameters[0] = new Parameter(boxplotAxisColor, "GARRETRACode");
			PropertyColor boxplotBackgroundColor = boxplotGrp.Properties["PropBoxplotBackgroundColor"] as PropertyColor;
			propBoxPlotCode.Fragments[5].Parameters[1] = new Parameter(boxplotBackgroundColor, "GARRETRACode");
			PropertyOptionList boxplotAxisWidth = boxplotGrp.Properties["PropBoxplotAxisWidth"] as PropertyOptionList;
			propBoxPlotCode.Fragments[5].Parameters[2] = new Parameter(boxplotAxisWidth, "GARRETRACode");
			// The fragment lives inside BoxplotCodeGroup, not at the top level. GARRETRACode and
			// ActiveDataHasChanged reach it through that group.
			boxplotCodeGroup.Properties.Add(propBoxPlotCode);

			PropertyString propEndBoxplotStatement = new PropertyString("PropEndBoxplotStatement", this);
			propEndBoxplotStatement.Description.ID = new ResourceID("PropEndBoxplotStatement.Description", TaskTranslate);
			propEndBoxplotStatement.Condition.SetExpression("pBool:PropBoxplot = true", this);
			propEndBoxplotStatement.ShowEquals = false;
			propEndBoxplotStatement.ShowGARRETRAOption = false;
			propEndBoxplotStatement.AppendCRLF = false;
			propEndBoxplotStatement.AppendSemicolon = false;
			propEndBoxplotStatement.AllowCustomCode = true;
			propEndBoxplotStatement.Parameterizable = false;
			// Clears axis1 and the symbol, deletes the WORK._TMP_ view created by the boxplot
			// fragments, and resets the text options that fragment 0 set.
			propEndBoxplotStatement.Value = "axis1;\r\nproc datasets lib=work nolist;\r\n\tdelete _TMP_ /memtype=view; \r\nsymbol; \r\nGOPTIONS ftext= ctext= htext=; \r\n";
			// Written after the Boxplot2 custom code and before Boxplot3.
			State.Properties.Add(propEndBoxplotStatement);

			// Save the statistics in a dataset.
			PropertyString propOutdataFrag = new PropertyString("PropOutdataFrag", this);
			propOutdataFrag.Description.ID = new ResourceID("PropOutdataFrag.Description", TaskTranslate);
			propOutdataFrag.Condition.SetExpression("pBool:PropSaveOutput=true", this);
			// Statistics named in the OUTPUT statement. In GARRETRACode this follows
			// ds.GARRETRACode() and the OutputStatementCustomCode piece, and its semicolon ends
			// that statement. It is written only when PropSaveOutput is on.
			propOutdataFrag.Value = "MEAN=mean MIN=min MAX=max N=n VAR=var STD=std";
			propOutdataFrag.Parameterizable = false;
			propOutdataFrag.AppendCRLF = true;
			propOutdataFrag.AppendSemicolon = true;
			propOutdataFrag.ShowEquals = false;
			propOutdataFrag.ShowGARRETRAOption = false;
			State.Properties.Add(propOutdataFrag);

			// Appearance options group.
			PropertyGroup propAppearanceOptionsGroup = new PropertyGroup("PropAppearanceOptionsGroup", this);
			// An empty group that cannot be parameterized; this method adds no members to it.
			propAppearanceOptionsGroup.Parameterizable = false;
			State.Properties.Add(propAppearanceOptionsGroup);

			// Parameterisation overrides for axes and line references.
			if(State.Properties.Contains("PropAxesGroup"))
			{
				// Each optional base group is checked with Contains first, so a missing group is
				// skipped instead of failing. Every member found is made non-parameterizable.
				PropertyGroup PropRefLines = State.Properties.GetPropertyGroup("PropAxesGroup");
				foreach (Property prop in PropRefLines.Properties)
					prop.Parameterizable = false;
			}

			if(State.Properties.Contains("PropHorizontalLineRefGroup"))
			{
				PropertyGroup PropRefLines = State.Properties.GetPropertyGroup("PropHorizontalLineRefGroup");
				foreach (Property prop in PropRefLines.Properties)
					prop.Parameterizable = false;
			}

			if(State.Properties.Contains("PropVerticalLineRefGroup"))
			{
				PropertyGroup PropRefLines = State.Properties.GetPropertyGroup("PropVerticalLineRefGroup");
				foreach (Property prop in PropRefLines.Properties)
					prop.Parameterizable = false;
			}

			// Single flags are handled the same way as the groups above: looked up only if
			// present, then made non-parameterizable.
			if(State.Properties.Contains("PropVerticalSpecifyLineRef"))
			{
				PropertyBool PropRefLines = State.Properties.GetPropertyBool("PropVerticalSpecifyLineRef");
				PropRefLines.Parameterizable = false;
			}

			if(State.Properties.Contains("PropHorizontalSpecifyLineRef"))
			{
				PropertyBool PropRefLines = State.Properties.GetPropertyBool("PropHorizontalSpecifyLineRef");
				PropRefLines.Parameterizable = false;
			}

			if(State.Properties.Contains("PropCustomChart"))
			{
				PropertyBool propCustomChart = State.Properties.GetPropertyBool("PropCustomChart");
				propCustomChart.Parameterizable = false;
				// The custom chart size is offered only when a graphic plot is chosen.
				propCustomChart.Condition.SetExpression("pBool:PropHistogram | pBool:PropProbability | pBool:PropQuantilesPlot | pBool:PropBoxplot", this);
			}

			if(State.Properties.Contains("PropCustomWidth"))
			{
				PropertyInt PropRefLines = State.Properties.GetPropertyInt("PropCustomWidth");
				PropRefLines.Parameterizable = false;
			}

			if(State.Properties.Contains("PropCustomHeight"))
			{
				PropertyInt PropRefLines = State.Properties.GetPropertyInt("PropCustomHeight");
				PropRefLines.Parameterizable = false;
			}
		}

		/// <summary>
		/// Sets default title.
		/// </summary>
		/// <remarks>
		/// Overrides the base class. Allows RoleVAR value as title string. Uses the "Distribution of <variable>" as default if RoleVar has no value or no RoleVar in the task
		/// </remarks>
		protected override void SetTitleDefault()
		{
			// Returns unchanged if the base class defined no TitleCapability section.
			if (!State.Titles.Contains("TitleCapability"))
				return;

			TitleSection t = State.Titles["TitleCapability"];
			// For example, with RoleVAR holding Height, the Default2 resource string is formatted
			// with Height and forced in as a literal. With no role or an empty value, the
			// unformatted Default resource ID is used instead.
			if (State.Roles.Contains("RoleVAR") && State.Roles["RoleVAR"].ValueAsString.Length > 0)
				t.TaskDefault.ForceToLiteral = string.Format(TaskTranslate.GetString("TitleUnivariate.Default2"), State.Roles["RoleVAR"].ValueAsString);
			else
				t.TaskDefault.ID = new ResourceID("TitleUnivariate.Default", TaskTranslate);
		}

		public override void DefineTitles()
		{
			// Relies on base.DefineTitles having created TitleCapability, since the indexer below
			// is used without a Contains check.
			base.DefineTitles();

			TitleSection capabilityTitle = State.Titles["TitleCapability"];
			capabilityTitle.Description.ID = new ResourceID("TitleUnivariate.Description", TaskTranslate);
		}

		/// <summary>
		/// These piece names are string keys used in GARRETRACode, in DefineProperties and in the
		/// migration, so a rename must be made everywhere.
		/// </summary>
		public override void DefineCustomCode()
		{
			// Base pieces are added first, then these. GARRETRACode reads most of them by key, and
			// Boxplot4 and Boxplot5 are bound into the boxplot templates in DefineProperties.
			base.DefineCustomCode();

			// Before, below and after procedure statements.
			CustomCodePiece beforeProc = new CustomCodePiece("BeforeUnivariate", this);
			// Written just before the PROC UNIVARIATE line. The migration fills it from piece 0 of
			// legacy statement 10010.
			State.CustomCode.Add(beforeProc);

			// Written right after the PROC UNIVARIATE DATA= line, among the procedure options. It
			// takes piece 1 of legacy statement 10010.
			CustomCodePiece inProc = new CustomCodePiece("InProcUnivariate", this);
			State.CustomCode.Add(inProc);

			// Custom code for separate plots, eg. hist, prob, *and* boxplot - after PLOTS statement.
			CustomCodePiece PreHistogram = new CustomCodePiece("BeforeHistogram", this);
			State.CustomCode.Add(PreHistogram);

			CustomCodePiece PreProbPlot = new CustomCodePiece("BeforeProbPlot", this);
			State.CustomCode.Add(PreProbPlot);

			CustomCodePiece PreQQPlot = new CustomCodePiece("BeforeQQPlot", this);
			State.CustomCode.Add(PreQQPlot);

			// Written just before boxplot fragment 0, which ends the UNIVARIATE step. It takes
			// piece 0 of legacy statement 10016.
			CustomCodePiece PreBoxplot = new CustomCodePiece("BeforeBoxplot", this);
			State.CustomCode.Add(PreBoxplot);

			// Custom code for boxplot.
			CustomCodePiece pBoxplot1 = new CustomCodePiece("Boxplot1", this);
			// Boxplot1 comes before the view and plot fragments, Boxplot2 after them, and Boxplot3
			// after the end-of-boxplot statement. Boxplot4 and Boxplot5 are not appended directly;
			// they are template parameters.
			State.CustomCode.Add(pBoxplot1);

			CustomCodePiece pBoxplot2 = new CustomCodePiece("Boxplot2", this);
			State.CustomCode.Add(pBoxplot2);

			CustomCodePiece pBoxplot3 = new CustomCodePiece("Boxplot3", this);
			State.CustomCode.Add(pBoxplot3);

			CustomCodePiece pBoxplot4 = new CustomCodePiece("Boxplot4", this);
			// Boxplot4 lands inside the axis1 statement of every boxplot template, and Boxplot5
			// lands on the line after the symbol statement.
			State.CustomCode.Add(pBoxplot4);

			CustomCodePiece pBoxplot5 = new CustomCodePiece("Boxplot5", this);
			State.CustomCode.Add(pBoxplot5);

			// Custom code for the inset.
			CustomCodePiece insetCode = new CustomCodePiece("Inset", this);
			State.CustomCode.Add(insetCode);

			// Custom code before and after class statement.
			CustomCodePiece beforeClass = new CustomCodePiece("BeforeClass", this);
			// Written just before the CLASS role code. Piece 0 of legacy statement 10011 lands
			// here.
			State.CustomCode.Add(beforeClass);

			CustomCodePiece inClass = new CustomCodePiece("InClass", this);
			State.CustomCode.Add(inClass);

			// Custom code that goes within the PLOT statement.
			CustomCodePiece pButton_Histogram = new CustomCodePiece("InHistogram", this);
			State.CustomCode.Add(pButton_Histogram);

			CustomCodePiece pButton_ProbPlot = new CustomCodePiece("InProbPlot", this);
			State.CustomCode.Add(pButton_ProbPlot);

			CustomCodePiece pButton_QQPlot = new CustomCodePiece("InQQPlot", this);
			State.CustomCode.Add(pButton_QQPlot);

			CustomCodePiece pButton_Boxplot = new CustomCodePiece("InBoxplot", this);
			State.CustomCode.Add(pButton_Boxplot);

			CustomCodePiece oustatemCode = new CustomCodePiece("OutputStatementCustomCode", this);
			// Placed after the OUTPUT statement text and before the PropOutdataFrag statistics
			// list.
			State.CustomCode.Add(oustatemCode);
		}

		#region TaskStateXML Migration Methods
		/// <summary>
		/// Converts task state saved before version 3 into current state and returns it in XML3.
		/// Every lookup goes by property or piece name, so all Define methods must have run first.
		/// Two passes are made over the children of the document's first node. The first records
		/// the data server and the chosen distributions; the second maps every other element. This
		/// way the output table name and the per-distribution settings can use them no matter where
		/// those elements appear in the file.
		/// </summary>
		public void ProcessPre3TaskStateXML(string XMLPre3, 
			ref string GUID3,
			out string XML3)
		{
			string serverName = string.Empty;
			// Holds distribution names in legacy list order. Its index is the slot number used by
			// the m_arrayDistParms_ elements and by the curve colour, line type and line width
			// elements.
			StringCollection dists = new StringCollection();
			// Migration mode is switched on before any property is set from the legacy XML.
			EnablePre3TaskMigration();
			Connect(null);

			/********************************************************************
			 * Create local hashmap between legacy properties and indicators
			 *******************************************************************/
			if(hmStatisticChoices == null)
			{
				/**********************************************************
				 * Initialize hashlist props
				 *********************************************************/
				hmStatisticChoices = new Hashtable(28, 0.5f);
				// Thirteen statistics table names mapped to integers. The m_listTables case casts
				// these integers to CapabilityTablesID; names not in this table are skipped there.
				hmStatisticChoices.Add("Basic confidence intervals", 0);
				hmStatisticChoices.Add("Basic measures", 1);
				hmStatisticChoices.Add("Tests for location", 2);
				hmStatisticChoices.Add("Extreme rows", 3);
				hmStatisticChoices.Add("Extreme values", 4);
				hmStatisticChoices.Add("Frequencies", 5);
				hmStatisticChoices.Add("Modes", 6);
				hmStatisticChoices.Add("Moments", 7);
				hmStatisticChoices.Add("Quantiles", 8);
				hmStatisticChoices.Add("Robust measures of scale", 9);
				hmStatisticChoices.Add("Tests for normality", 10);
				hmStatisticChoices.Add("Trimmed means", 11);
				hmStatisticChoices.Add("Winsorized means", 12);

				/**********************************************************
				 * Initialize hashtable
				 *********************************************************/
				if(hmPre3PropertyID_3To2 == null)
				{
					hmPre3PropertyID_3To2 = new Hashtable(380, 0.5f);
					// Numbers run from 0 to 188 in insertion order. The numbers, not the names,
					// decide which switch case runs, so inserting a name in the middle would shift
					// every later case.
					hmPre3PropertyID_3To2.Add("#comment",0);
					hmPre3PropertyID_3To2.Add("strFriendlyName",1);
					hmPre3PropertyID_3To2.Add("m_listVARVars",2);
					hmPre3PropertyID_3To2.Add("m_listByVars",3);
					hmPre3PropertyID_3To2.Add("m_listClassVars",4);
					hmPre3PropertyID_3To2.Add("m_strFreqVar",5);
					hmPre3PropertyID_3To2.Add("m_strWeightVar",6);
					hmPre3PropertyID_3To2.Add("m_strIDVar",7);
					hmPre3PropertyID_3To2.Add("m_listOutputVars",8);
					hmPre3PropertyID_3To2.Add("m_fOutputDatasetIsFile",9);
					hmPre3PropertyID_3To2.Add("m_fOutputDatasetCreate",10);
					hmPre3PropertyID_3To2.Add("m_listOutputDatasets",11);
					hmPre3PropertyID_3To2.Add("m_listGARRETRATitles",12);
					hmPre3PropertyID_3To2.Add("m_listRTFTitles",13);
					hmPre3PropertyID_3To2.Add("m_iCurrentTabIndex",14);
					hmPre3PropertyID_3To2.Add("m_strPredOutTablePerm",15);
					hmPre3PropertyID_3To2.Add("m_strDataToPredict",16);
					hmPre3PropertyID_3To2.Add("m_arySections",17);
					hmPre3PropertyID_3To2.Add("m_strDMActiveDataSource",18);
					hmPre3PropertyID_3To2.Add("m_strDMTableName",19);
					hmPre3PropertyID_3To2.Add("m_strDMCommand",20);
					hmPre3PropertyID_3To2.Add("m_strDMServer",21);
					hmPre3PropertyID_3To2.Add("m_strDMProviderSource",22);
					hmPre3PropertyID_3To2.Add("m_mapTaskVarLabels",23);
					hmPre3PropertyID_3To2.Add("m_mapTaskVarFormats",24);
					hmPre3PropertyID_3To2.Add("m_mapOutputDataSets",25);
					hmPre3PropertyID_3To2.Add("m_lActiveStatementID",26);
					hmPre3PropertyID_3To2.Add("m_mapCodeStatements",27);
					hmPre3PropertyID_3To2.Add("m_aryStatementIDs",28);
					hmPre3PropertyID_3To2.Add("m_bTestParameterizedCode",29);
					hmPre3PropertyID_3To2.Add("m_bSaveParameterizedCode",30);
					hmPre3PropertyID_3To2.Add("m_bUseReplaceableValues",31);
					hmPre3PropertyID_3To2.Add("m_lShowLabels",32);
					hmPre3PropertyID_3To2.Add("m_lSortByNameAscending",33);
					hmPre3PropertyID_3To2.Add("m_sVarDef",34);
					hmPre3PropertyID_3To2.Add("m_sPctlDef",35);
					hmPre3PropertyID_3To2.Add("m_bSideChk",36);
					hmPre3PropertyID_3To2.Add("m_bNotSorted",37);
					hmPre3PropertyID_3To2.Add("m_bStemChk",38);
					hmPre3PropertyID_3To2.Add("m_bHistChk",39);
					hmPre3PropertyID_3To2.Add("m_bProbChk",40);
					hmPre3PropertyID_3To2.Add("m_bQuanChk",41);
					hmPre3PropertyID_3To2.Add("m_bBoxChk",42);
					hmPre3PropertyID_3To2.Add("m_strFrameColor",43);
					hmPre3PropertyID_3To2.Add("m_strAxesColor",44);
					hmPre3PropertyID_3To2.Add("m_lFrameColor",45);
					hmPre3PropertyID_3To2.Add("m_lAxesColor",46);
					hmPre3PropertyID_3To2.Add("m_strAxisWidth",47);
					hmPre3PropertyID_3To2.Add("m_bExcludeTables",48);
					hmPre3PropertyID_3To2.Add("m_bExcludeBasic",49);
					hmPre3PropertyID_3To2.Add("m_bExcludeMeasure",50);
					hmPre3PropertyID_3To2.Add("m_bExcludeLocation",51);
					hmPre3PropertyID_3To2.Add("m_bExcludeQuantiles",52);
					hmPre3PropertyID_3To2.Add("m_bMultiChk",53);
					hmPre3PropertyID_3To2.Add("m_bMoments",54);
					hmPre3PropertyID_3To2.Add("m_bNormDist",55);
					hmPre3PropertyID_3To2.Add("m_bFreqTab",56);
					hmPre3PropertyID_3To2.Add("m_bRobustTab",57);
					hmPre3PropertyID_3To2.Add("m_strOutputTableName",58);
					hmPre3PropertyID_3To2.Add("m_sExtremeObs",59);
					hmPre3PropertyID_3To2.Add("m_sExtremeValues",60);
					hmPre3PropertyID_3To2.Add("m_strBasicConfidenceLevel",61);
					hmPre3PropertyID_3To2.Add("m_strTrimmedConfidenceLevel",62);
					hmPre3PropertyID_3To2.Add("m_strWinsorConfidenceLevel",63);
					hmPre3PropertyID_3To2.Add("m_strNQuantileConfidenceLevel",64);
					hmPre3PropertyID_3To2.Add("m_strDQuantileConfidenceLevel",65);
					hmPre3PropertyID_3To2.Add("m_bNormalQuantiles",66);
					hmPre3PropertyID_3To2.Add("m_bDistfreeQuantiles",67);
					hmPre3PropertyID_3To2.Add("m_bCheckLocation",68);
					hmPre3PropertyID_3To2.Add("m_strNullHypothesis",69);
					hmPre3PropertyID_3To2.Add("m_sTrimmedPercentObs",70);
					hmPre3PropertyID_3To2.Add("m_sWinsorPercentObs",71);
					// Of these, only the forms handled in the switch are migrated: _1, _9, _17 and
					// _25 for slot 0, and _k01, _k11, _k21 and _k31 for slots 1 to 6. All others
					// reach the default branch and are dropped.
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_1",72);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_8",73);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_9",74);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_16",75);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_17",76);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_24",77);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_25",78);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_100",79);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_101",80);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_110",81);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_111",82);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_120",83);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_121",84);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_130",85);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_131",86);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_200",87);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_201",88);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_210",89);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_211",90);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_220",91);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_221",92);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_230",93);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_231",94);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_300",95);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_301",96);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_310",97);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_311",98);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_320",99);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_321",100);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_330",101);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_331",102);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_400",103);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_401",104);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_410",105);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_411",106);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_420",107);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_421",108);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_430",109);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_431",110);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_500",111);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_501",112);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_510",113);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_511",114);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_520",115);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_521",116);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_530",117);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_531",118);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_600",119);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_601",120);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_610",121);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_611",122);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_620",123);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_621",124);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_630",125);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_631",126);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_700",127);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_701",128);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_710",129);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_711",130);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_720",131);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_721",132);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_730",133);
					hmPre3PropertyID_3To2.Add("m_arrayDistParms_731",134);
					hmPre3PropertyID_3To2.Add("m_sDistChoice",135);
					hmPre3PropertyID_3To2.Add("m_lAxisWidth",136);
					// Slots 0 to 7 are listed here, but the switch handles curve colours, line
					// types and widths only for slots 0 to 6. The m_starrayCurveColors_ and
					// m_arrayDistChoice_ entries reach the default branch.
					hmPre3PropertyID_3To2.Add("m_arrayCurveColors_0",137);
					hmPre3PropertyID_3To2.Add("m_starrayCurveColors_0",138);
					hmPre3PropertyID_3To2.Add("m_arrayLineType_0",139);
					hmPre3PropertyID_3To2.Add("m_arrayLineWidth_0",140);
					hmPre3PropertyID_3To2.Add("m_arrayDistChoice_0",141);
					hmPre3PropertyID_3To2.Add("m_arrayCurveColors_1",142);
					hmPre3PropertyID_3To2.Add("m_starrayCurveColors_1",143);
					hmPre3PropertyID_3To2.Add("m_arrayLineType_1",144);
					hmPre3PropertyID_3To2.Add("m_arrayLineWidth_1",145);
					hmPre3PropertyID_3To2.Add("m_arrayDistChoice_1",146);
					hmPre3PropertyID_3To2.Add("m_arrayCurveColors_2",147);
					hmPre3PropertyID_3To2.Add("m_starrayCurveColors_2",148);
					hmPre3PropertyID_3To2.Add("m_arrayLineType_2",149);
					hmPre3PropertyID_3To2.Add("m_arrayLineWidth_2",150);
					hmPre3PropertyID_3To2.Add("m_arrayDistChoice_2",151);
					hmPre3PropertyID_3To2.Add("m_arrayCurveColors_3",152);
					hmPre3PropertyID_3To2.Add("m_starrayCurveColors_3",153);
					hmPre3PropertyID_3To2.Add("m_arrayLineType_3",154);
					hmPre3PropertyID_3To2.Add("m_arrayLineWidth_3",155);
					hmPre3PropertyID_3To2.Add("m_arrayDistChoice_3",156);
					hmPre3PropertyID_3To2.Add("m_arrayCurveColors_4",157);
					hmPre3PropertyID_3To2.Add("m_starrayCurveColors_4",158);
					hmPre3PropertyID_3To2.Add("m_arrayLineType_4",159);
					hmPre3PropertyID_3To2.Add("m_arrayLineWidth_4",160);
					hmPre3PropertyID_3To2.Add("m_arrayDistChoice_4",161);
					hmPre3PropertyID_3To2.Add("m_arrayCurveColors_5",162);
					hmPre3PropertyID_3To2.Add("m_starrayCurveColors_5",163);
					hmPre3PropertyID_3To2.Add("m_arrayLineType_5",164);
					hmPre3PropertyID_3To2.Add("m_arrayLineWidth_5",165);
					hmPre3PropertyID_3To2.Add("m_arrayDistChoice_5",166);
					hmPre3PropertyID_3To2.Add("m_arrayCurveColors_6",167);
					hmPre3PropertyID_3To2.Add("m_starrayCurveColors_6",168);
					hmPre3PropertyID_3To2.Add("m_arrayLineType_6",169);
					hmPre3PropertyID_3To2.Add("m_arrayLineWidth_6",170);
					hmPre3PropertyID_3To2.Add("m_arrayDistChoice_6",171);
					hmPre3PropertyID_3To2.Add("m_arrayCurveColors_7",172);
					hmPre3PropertyID_3To2.Add("m_starrayCurveColors_7",173);
					hmPre3PropertyID_3To2.Add("m_arrayLineType_7",174);
					hmPre3PropertyID_3To2.Add("m_arrayLineWidth_7",175);
					hmPre3PropertyID_3To2.Add("m_arrayDistChoice_7",176);
					hmPre3PropertyID_3To2.Add("m_listTables",177);
					hmPre3PropertyID_3To2.Add("m_bExcludeExtremeObs",178);
					hmPre3PropertyID_3To2.Add("m_sNormalType",179);
					hmPre3PropertyID_3To2.Add("m_sDistfreeType",180);
					hmPre3PropertyID_3To2.Add("m_sBasicType",181);
					hmPre3PropertyID_3To2.Add("m_sTrimmedType",182);
					hmPre3PropertyID_3To2.Add("m_sWinsorType",183);
					hmPre3PropertyID_3To2.Add("m_bOutputIsFile",184);
					hmPre3PropertyID_3To2.Add("m_bCreateOutputTable",185);
					hmPre3PropertyID_3To2.Add("m_strServerName",186);
					hmPre3PropertyID_3To2.Add("m_strOutTableData",187);
					hmPre3PropertyID_3To2.Add("m_bNoprint",188);
				}
			}
			/********************************************************************
			 * Initialize XmlDocument
			 *******************************************************************/
			XmlDocument xml = new XmlDocument();
			// A null resolver stops the parser from fetching external DTDs or entities referenced
			// by the legacy XML.
			xml.XmlResolver = null;
			// LoadXml throws XmlException on malformed input, which ends the migration before any
			// property is set from the XML.
			xml.LoadXml(XMLPre3);
			/********************************************************************
			 * Map version 3 properties to version 4 & Common
			 *******************************************************************/
			foreach(XmlNode theNode in xml.FirstChild.ChildNodes)
			{
				switch(theNode.Name)
				{
					// The server is read in the first pass because the output table name, set in
					// the second pass, needs it.
					case "m_strDMServer":
						// GetNamedItem returns null when the attribute is missing, so this element
						// must carry a Value attribute or the read throws.
						serverName = theNode.Attributes.GetNamedItem("Value").Value;
						break;
					case "m_listHistograms":
						string distChoice;
						// Each child holds one distribution name, which is recorded in dists and
						// switches on the matching PropDist flag. For example, children Normal
						// then Gamma give dists = [Normal, Gamma] and turn on PropDistNorm and
						// PropDistGamma. Any other name is still recorded but sets no flag.
						foreach(XmlNode distPolicy in theNode.ChildNodes)
						{
							distChoice = distPolicy.Attributes["Value"].Value;
							dists.Add(distPolicy.Attributes["Value"].Value);
							switch(distChoice)
							{
								case("Lognormal"):
									PropertyBool propDistLog = State.Properties["PropDistLog"] as PropertyBool;
									propDistLog.Value = true;
									break;
								case("Normal"):
									PropertyBool propDistNorm = State.Properties["PropDistNorm"] as PropertyBool;
									propDistNorm.Value = true;
									break;
								case("Exponential"):
									PropertyBool propDistExp = State.Properties["PropDistExp"] as PropertyBool;
									propDistExp.Value = true;
									break;
								case("Weibull"):
									PropertyBool propDistWeibull = State.Properties["PropDistWeibull"] as PropertyBool;
									propDistWeibull.Value = true;
									break;
								case("Gamma"):
									PropertyBool propDistGamma = State.Properties["PropDistGamma"] as PropertyBool;
									propDistGamma.Value = true;
									break;
								case("Beta"):
									PropertyBool propDistBeta = State.Properties["PropDistBeta"] as PropertyBool;
									propDistBeta.Value = true;
									break;
								case("Kernel"):
									PropertyBool propDistKernel = State.Properties["PropDistKernel"] as PropertyBool;
									propDistKernel.Value = true;
									break;
							}
						}
						break;
				}
			}
			// PropStatisticsGroup for button in Generated Output Tables
			PropertyReportGroup PropStatisticsGroup = State.Properties["PropReportTables"] as PropertyReportGroup;
			// PropQuantilesGroup["PropQuantilesGroup"]
			PropertyGroup PropQuantilesGroup = State.Properties["PropQuantilesGroup"] as PropertyGroup;
			// PropQuantiles["PropQuantiles"]
			PropertyBool PropQuantiles = PropStatisticsGroup.Properties.GetPropertyBool("PropQuantiles");
			// PropTestsForLocationGroup["PropTestsForLocationGroup"]
			PropertyGroup PropTestsForLocationGroup = State.Properties["PropTestsForLocationGroup"] as PropertyGroup;
			// PropBasicGroup["PropCIBASICGroup"]
			PropertyGroup PropBasicGroup = State.Properties["PropCIBASICGroup"] as PropertyGroup;
			// PropQuanNormalGroup["PropQuanNormalGroup"]
			PropertyGroup PropQuanNormalGroup = PropQuantilesGroup.Properties["PropQuanNormalGroup"] as PropertyGroup;
			// PropQuanFreeGroup["PropQuanFreeGroup"]
			PropertyGroup PropQuanFreeGroup = PropQuantilesGroup.Properties["PropQuanFreeGroup"] as PropertyGroup;
			// PropTrimmedGroup["PropTrimmedGroup"]
			MeansPropertyGroup PropTrimmedGroup = State.Properties["PropTrimmedGroup"] as MeansPropertyGroup;
			// PropWinsorizedGroup["PropWinsorizedGroup"]
			MeansPropertyGroup PropWinsorizedGroup = State.Properties["PropWinsorizedGroup"] as MeansPropertyGroup;
			// Get a reference to the histogram plot group		
			PropertyGroup histPlotGroup = State.Properties["HistPlotGroup"] as PropertyGroup;
			// Get a refernce to the probability plot and quantile plot groups.
			PropertyGroup probPlotGroup = State.Properties["ProbPlotGroup"] as PropertyGroup;
			// These references are fetched once, before the second pass, and the cases below
			// assume each named group exists.
			PropertyGroup qqPlotGroup = State.Properties["QQPlotGroup"] as PropertyGroup;
			// Get a reference to the boxplot group.
			PropertyGroup boxplotGroup = State.Properties["BoxplotGroup"] as PropertyGroup;

			// Called after the first pass and before the second, so the table choices mapped below
			// are applied after it runs.
			base.ClearTablesForMigration();
			foreach(XmlNode theNode in xml.FirstChild.ChildNodes)
			{
				// Unknown element names return null from the Hashtable and are skipped. For known
				// names, the boxed integer is unboxed as Pre3PropertyID, whose underlying values
				// must match the numbers in the table.
				object propertyID = hmPre3PropertyID_3To2[theNode.Name];
				if(propertyID == null)
					continue;

				switch((Pre3PropertyID)propertyID)
				{
					// Elements with no case here fall into this branch and are ignored, including
					// m_strDMServer, which was already read in the first pass.
					default:
					case Pre3PropertyID.Comment:
					case Pre3PropertyID.FriendlyName:
						break;
					/******************************************************************************
					 * Task Variable Roles
					 *****************************************************************************/
					case Pre3PropertyID.m_listVARVars:
						// Analysis and class variables both go through XmlNodeToVarRole, while BY
						// variables use XmlNodeToByRole.
						XmlNodeToVarRole(theNode, "RoleVAR");
						break;
					case Pre3PropertyID.m_listByVars:
						XmlNodeToByRole(theNode, "RoleBY");
						break;
					case Pre3PropertyID.m_listClassVars:
						XmlNodeToVarRole(theNode, "RoleCLASS");
						break;
					case Pre3PropertyID.m_strFreqVar:
						Role frequencyRole = State.Roles["RoleFREQ"];
						string freqVariableName = theNode.Attributes.GetNamedItem("Value").Value;
						// An empty name means no frequency variable was saved, and the role is
						// left empty.
						if(freqVariableName.Length > 0)
							frequencyRole.Variables.Add(ActiveData.Columns[freqVariableName]);
						break;
					case Pre3PropertyID.m_strWeightVar:
						Role weightRole = State.Roles["RoleWEIGHT"];
						string weightVariableName = theNode.Attributes.GetNamedItem("Value").Value;
						// Same rule for the weight role: an empty name leaves it empty. A filled
						// weight role later blocks histogram, probability and QQ plots in
						// GARRETRACodeValidity.
						if(weightVariableName.Length > 0)
							weightRole.Variables.Add(ActiveData.Columns[weightVariableName]);
						break;
					/******************************************************************************
					 * Named Titles
					 *****************************************************************************/
					case Pre3PropertyID.m_arySections:
						// Each pair links a legacy section ID to the title section that receives
						// its text.
						XmlNodeToTitles(theNode, 
							new string[2,2] 
							{ 
								{"8327","TitleCapability"},
								{"8514","Footnote"} 
							});
						break;
					/******************************************************************************
					 * Task Variable Labels and Formats
					 *****************************************************************************/
					case Pre3PropertyID.m_mapTaskVarLabels:
						XmlNodeToTaskVarLabel(theNode);
						break;
					case Pre3PropertyID.m_mapTaskVarFormats:
						XmlNodeToTaskVarFormat(theNode);
						break;
					/******************************************************************************
					 * Custom Code
					 *****************************************************************************/
					case Pre3PropertyID.m_mapCodeStatements:
						// Each statement node carries an m_lResID that names the legacy code
						// location, followed by a list of code pieces. pieceName is read in
						// document order, so m_lResID must come before m_aryCodePieces. If it does
						// not, pieceName is still empty and the default branch throws.
						foreach(XmlNode statementNode in theNode.ChildNodes)
						{
							string pieceName = string.Empty;

							foreach(XmlNode pieceNode in statementNode.ChildNodes)
							{
								switch(pieceNode.Name)
								{
									case "m_lResID":
										pieceName = pieceNode.Attributes.GetNamedItem("Value").Value;
										break;
									// Do not need to use these nodes.
									case "m_lID":
									case "m_bEnabled":
										break;
									case "m_aryCodePieces":
										foreach(XmlNode codePieceNode in pieceNode.ChildNodes )
										{
											// Only m_lstrCode is kept. If a piece has none, empty
											// text is assigned to the target piece.
											string customCode = string.Empty;
											foreach(XmlNode childNode in codePieceNode.ChildNodes)
											{
												switch(childNode.Name)
												{
													case "m_lstrCode":
														customCode = childNode.Attributes.GetNamedItem("Value").Value;
														break;
													case "m_strLabel":
														break;
												}
											}

											// Piece _0 goes to the code before the location and
											// piece _1 to the code inside it; other piece names
											// are ignored. For example, ResID 10013 with
											// m_aryCodePieces_1 sets
											// CC_PropertyGroup_HistPlotGroup_0.
											switch(pieceName)
											{
												// Code Before Procedure
												case("10010"): // IDS_CAPABILITY_CODE_BEFORE_UNIVARIATE
													if(codePieceNode.Name == "m_aryCodePieces_0")
														State.CustomCode["BeforeUnivariate"].UserCode = customCode;
													else if (codePieceNode.Name == "m_aryCodePieces_1")
														State.CustomCode["InProcUnivariate"].UserCode = customCode;
													break;
												// Code Within Procedure
												case("10011"):  // IDS_CAPABILITY_CODE_WITHIN_UNIVARIATE
													// The CC_ and Framework_ pieces written in these
													// cases are not added by DefineCustomCode, so they
													// must already be in State.CustomCode when migration
													// runs.
													if(codePieceNode.Name == "m_aryCodePieces_0")
														State.CustomCode["BeforeClass"].UserCode = customCode;
													else if (codePieceNode.Name == "m_aryCodePieces_1")
														State.CustomCode["CC_Role_RoleCLASS"].UserCode = customCode;
													break;
												// Code Within Histogram
												case("10013"):			// IDS_CAPABILITY_CODE_HISTOGRAM
													if(codePieceNode.Name == "m_aryCodePieces_0")
														State.CustomCode["BeforeHistogram"].UserCode = customCode;
													else if (codePieceNode.Name == "m_aryCodePieces_1")
														State.CustomCode["CC_PropertyGroup_HistPlotGroup_0"].UserCode = customCode;
													break;
												// Code Within Probability Plot
												case("10014"):			// IDS_CAPABILITY_CODE_PROBPLOT
													if(codePieceNode.Name == "m_aryCodePieces_0")
														State.CustomCode["BeforeProbPlot"].UserCode = customCode;
													else if (codePieceNode.Name == "m_aryCodePieces_1")
														State.CustomCode["CC_PropertyGroup_ProbPlotGroup_0"].UserCode = customCode;
													break;
												// Code Within Quantile Plot
												case("10015"):				// IDS_CAPABILITY_CODE_QQPLOT
													if(codePieceNode.Name == "m_aryCodePieces_0")
														State.CustomCode["BeforeQQPlot"].UserCode = customCode;
													else if (codePieceNode.Name == "m_aryCodePieces_1")
														State.CustomCode["CC_PropertyGroup_QQPlotGroup_0"].UserCode = customCode;
													break;
												// Code Within Box Plot
												case("10016"):				// IDS_CAPABILITY_CODE_BOXPLOT
													if(codePieceNode.Name == "m_aryCodePieces_0")
														State.CustomCode["BeforeBoxplot"].UserCode = customCode;
													else if (codePieceNode.Name == "m_aryCodePieces_1")
														State.CustomCode["CC_PropertyOptionList_PropBoxplotAxisWidth_0"].UserCode = customCode;
													break;
												// Code as a whole
												case("28035"):							// IDS_CODE_BOTH
													if(codePieceNode.Name == "m_aryCodePieces_0")
														State.CustomCode["Framework_BeforeTaskHousekeepingCode"].UserCode = customCode;
													else if (codePieceNode.Name == "m_aryCodePieces_1")
														State.CustomCode["Framework_AfterTaskCode"].UserCode = customCode;
													break;
												default:
													// An unrecognised ResID aborts the whole migration
													// with an exception naming the ID. Assignments made
													// before that point stay in place.
													throw new Exception("Unhandled custom code piece (ResID=" + pieceName + ")");
											}
										}
										break;
								}
							}
						}
						break;
					/******************************************************************************
					 * Literal Versions 3 -> 4 Translations
					 *****************************************************************************/
					case Pre3PropertyID.m_bStemChk:
						// Legacy check boxes map one to one onto the current plot flags.
						XmlNodeValueToPropertyBool("PropStemAndLeafPlot", theNode);
						break;
					case Pre3PropertyID.m_bHistChk:
						XmlNodeValueToPropertyBool("PropHistogram", theNode);
						break;
					case Pre3PropertyID.m_bProbChk:
						XmlNodeValueToPropertyBool("PropProbability", theNode);
						break;
					case Pre3PropertyID.m_bQuanChk:
						XmlNodeValueToPropertyBool("PropQuantilesPlot", theNode);
						break;
					case Pre3PropertyID.m_bBoxChk:
						XmlNodeValueToPropertyBool("PropBoxplot", theNode);
						break;
					case Pre3PropertyID.m_lFrameColor:
						// One legacy frame colour is copied into the background colour of all four
						// plot groups; the axes colour below is handled the same way.
						XmlNodeValueToPropertyColor(histPlotGroup, "PropHistBackgroundColor", theNode);
						XmlNodeValueToPropertyColor(probPlotGroup, "PropProbBackgroundColor", theNode);
						XmlNodeValueToPropertyColor(qqPlotGroup, "PropQQBackgroundColor", theNode);
						XmlNodeValueToPropertyColor(boxplotGroup, "PropBoxplotBackgroundColor", theNode);
						break;
					case Pre3PropertyID.m_lAxesColor:
						XmlNodeValueToPropertyColor(histPlotGroup, "PropHistAxisColor", theNode);
						XmlNodeValueToPropertyColor(probPlotGroup, "PropProbAxisColor", theNode);
						XmlNodeValueToPropertyColor(qqPlotGroup, "PropQQAxisColor", theNode);
						XmlNodeValueToPropertyColor(boxplotGroup, "PropBoxplotAxisColor", theNode);
						break;
					case Pre3PropertyID.m_bExcludeBasic:
						// Legacy exclude flags are inverted: an excluded table becomes an
						// unchecked report property.
						XmlNodeValueToInversePropertyBool(PropStatisticsGroup, "PropCIBASIC", theNode);
						break;
					case Pre3PropertyID.m_bExcludeMeasure:
						XmlNodeValueToInversePropertyBool(PropStatisticsGroup, "PropBasicMeasures", theNode);
						break;
					case Pre3PropertyID.m_bExcludeLocation:
						XmlNodeValueToInversePropertyBool(PropStatisticsGroup, "PropTestsForLocation", theNode);
						break;
					case Pre3PropertyID.m_bExcludeQuantiles:
						XmlNodeValueToInversePropertyBool(PropStatisticsGroup, "PropQuantiles", theNode);
						break;
					case Pre3PropertyID.m_strOutputTableName:
						// Uses serverName from the first pass to build the name of the "Out"
						// dataset.
						XmlNodeValueToOutputDataSetName("Out", theNode, serverName);
						break;
					case Pre3PropertyID.m_sExtremeObs:
						PropertyGroup propNEXTROBSGroup = State.Properties["PropNEXTROBSGroup"] as PropertyGroup;
						// The count of extreme observations goes into the integer member of the
						// extreme-observations group.
						XmlNodeValueToPropertyInt(propNEXTROBSGroup, "PropNEXTROBS_N", theNode);
						break;
					case Pre3PropertyID.m_sExtremeValues:
						PropertyGroup propNEXTRVALGroup = State.Properties["PropNEXTRVALGroup"] as PropertyGroup;
						XmlNodeValueToPropertyInt(propNEXTRVALGroup, "PropNEXTRVAL_N", theNode);
						break;
					case Pre3PropertyID.m_strBasicConfidenceLevel:
						PropertyConfidenceLevel propBasicConfidenceLevel = PropBasicGroup.GetPropertyConfidenceLevel("PropBasicConfidenceLevel");
						propBasicConfidenceLevel.SetPercentValue(Convert.ToDouble(theNode.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo));
						break;
					case Pre3PropertyID.m_strTrimmedConfidenceLevel:
						PropertyConfidenceLevel propTrimmedConfidenceLevel = PropTrimmedGroup.GetPropertyConfidenceLevel("PropTrimmedConfidenceLevel");
						propTrimmedConfidenceLevel.SetPercentValue(Convert.ToDouble(theNode.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo));
						break;
					case Pre3PropertyID.m_strWinsorConfidenceLevel:
						PropertyConfidenceLevel propWinsorizedConfidenceLevel = PropWinsorizedGroup.GetPropertyConfidenceLevel("PropWinsorizedConfidenceLevel");
						propWinsorizedConfidenceLevel.SetPercentValue(Convert.ToDouble(theNode.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo));
						break;
					case Pre3PropertyID.m_strNQuantileConfidenceLevel:
						PropertyConfidenceLevel propQuanNormalConfidenceLevel = PropQuanNormalGroup.GetPropertyConfidenceLevel("PropQuanNormalConfidenceLevel");
						propQuanNormalConfidenceLevel.SetPercentValue(Convert.ToDouble(theNode.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo));
						break;
					case Pre3PropertyID.m_strDQuantileConfidenceLevel:
						PropertyConfidenceLevel propQuanFreeConfidenceLevel = PropQuanFreeGroup.GetPropertyConfidenceLevel("PropQuanFreeConfidenceLevel");
						propQuanFreeConfidenceLevel.SetPercentValue(Convert.ToDouble(theNode.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo));
						break;
					case Pre3PropertyID.m_bNormalQuantiles :
						PropertyBool propNormalQuantiles = PropQuantilesGroup.Properties.GetPropertyBool("PropQuanNormal");
						// After the value is migrated, a true normal-quantile flag also turns on
						// the quantiles report table; a false one leaves that table as it was. The
						// distribution-free case below does the same.
						XmlNodeValueToPropertyBool(PropQuantilesGroup, "PropQuanNormal", theNode);
						if(propNormalQuantiles.Value)
							PropQuantiles.Value = true;
						break;
					case Pre3PropertyID.m_bDistfreeQuantiles  :
						PropertyBool propDistFreeQuantiles = PropQuantilesGroup.Properties.GetPropertyBool("PropQuanFree");
						XmlNodeValueToPropertyBool(PropQuantilesGroup, "PropQuanFree", theNode);
						if(propDistFreeQuantiles.Value)
							PropQuantiles.Value = true;
						break;
					case Pre3PropertyID.m_bCheckLocation:
						XmlNodeValueToPropertyBool(PropTestsForLocationGroup, "PropLoccount", theNode);
						break;
					case Pre3PropertyID.m_strNullHypothesis:
						// The null-hypothesis value becomes the location test's mu, read as a
						// double.
						XmlNodeValueToPropertyDouble(PropTestsForLocationGroup, "PropTestsForLocationMU", theNode);
						break;
					case Pre3PropertyID.m_sTrimmedPercentObs:
						PropertyConfidenceLevel propTrimmedPercentObs = PropTrimmedGroup.GetPropertyConfidenceLevel("PropTrimmedPercentObs");
						// The trimmed percentage is stored through a confidence-level property,
						// also as a percent value.
						double trimmedPercentValue = (double)Convert.ToDouble(theNode.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo);
						propTrimmedPercentObs.SetPercentValue(trimmedPercentValue);
						break;
					case Pre3PropertyID.m_sWinsorPercentObs:
						PropertyConfidenceLevel propWinsorizedPercentObs = PropWinsorizedGroup.GetPropertyConfidenceLevel("PropWinsorizedPercentObs");
						double winsorPercentValue = (double)Convert.ToDouble(theNode.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo);
						propWinsorizedPercentObs.SetPercentValue(winsorPercentValue);
						break;
					case Pre3PropertyID.m_arrayDistParms_1:
						// dists.Count guards each slot. For example, with two distributions, _101
						// fills the first parameter of dists[1], while _201 is skipped. The
						// helpers receive the distribution name and the node.
						if(dists.Count > 0) PutInFirstSpotinArray(dists[0], theNode);	
						break;
					case Pre3PropertyID.m_arrayDistParms_9:
						if(dists.Count > 0) PutInSecondSpotinArray(dists[0], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_17:
						if(dists.Count > 0) PutInThirdSpotinArray(dists[0], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_25:
						if(dists.Count > 0) PutInFourthSpotinArray(dists[0], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_101:
						if(dists.Count > 1) PutInFirstSpotinArray(dists[1], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_111:
						if(dists.Count > 1) PutInSecondSpotinArray(dists[1], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_121:
						if(dists.Count > 1) PutInThirdSpotinArray(dists[1], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_131:
						if(dists.Count > 1) PutInFourthSpotinArray(dists[1], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_201:
						if(dists.Count > 2) PutInFirstSpotinArray(dists[2], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_211:
						if(dists.Count > 2) PutInSecondSpotinArray(dists[2], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_221:
						if(dists.Count > 2) PutInThirdSpotinArray(dists[2], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_231:
						if(dists.Count > 2) PutInFourthSpotinArray(dists[2], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_301:
						if(dists.Count > 3) PutInFirstSpotinArray(dists[3], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_311:
						if(dists.Count > 3) PutInSecondSpotinArray(dists[3], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_321:
						if(dists.Count > 3) PutInThirdSpotinArray(dists[3], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_331:
						if(dists.Count > 3) PutInFourthSpotinArray(dists[3], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_401:
						if(dists.Count > 4) PutInFirstSpotinArray(dists[4], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_411:
						if(dists.Count > 4) PutInSecondSpotinArray(dists[4], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_421:
						if(dists.Count > 4) PutInThirdSpotinArray(dists[4], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_431:
						if(dists.Count > 4) PutInFourthSpotinArray(dists[4], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_501:
						if(dists.Count > 5) PutInFirstSpotinArray(dists[5], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_511:
						if(dists.Count > 5) PutInSecondSpotinArray(dists[5], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_521:
						if(dists.Count > 5) PutInThirdSpotinArray(dists[5], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_531:
						if(dists.Count > 5) PutInFourthSpotinArray(dists[5], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_601:
						if(dists.Count > 6) PutInFirstSpotinArray(dists[6], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_611:
						if(dists.Count > 6) PutInSecondSpotinArray(dists[6], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_621:
						if(dists.Count > 6) PutInThirdSpotinArray(dists[6], theNode);
						break;
					case Pre3PropertyID.m_arrayDistParms_631:
						if(dists.Count > 6) PutInFourthSpotinArray(dists[6], theNode);
						break;
					case Pre3PropertyID.m_lAxisWidth:
						PropertyOptionList histAxisWidth = histPlotGroup.GetPropertyOptionList("PropHistAxisWidth");
						PropertyOptionList probAxisWidth = probPlotGroup.GetPropertyOptionList("PropProbAxisWidth");
						PropertyOptionList qqAxisWidth = qqPlotGroup.GetPropertyOptionList("PropQQAxisWidth");
						PropertyOptionList boxplotAxisWidth = boxplotGroup.GetPropertyOptionList("PropBoxplotAxisWidth");
						// Legacy widths "2" to "6" select the same key in all four plot groups.
						// Any other value, including "1", an empty string or "7", selects width 1.
						switch(theNode.Attributes.GetNamedItem("Value").Value)
						{
							case "2":
								histAxisWidth.Value = histAxisWidth.Options["2"];
								probAxisWidth.Value = probAxisWidth.Options["2"];
								qqAxisWidth.Value = qqAxisWidth.Options["2"];
								boxplotAxisWidth.Value = boxplotAxisWidth.Options["2"];
								break;							
							case "3":
								histAxisWidth.Value = histAxisWidth.Options["3"];
								probAxisWidth.Value = probAxisWidth.Options["3"];
								qqAxisWidth.Value = qqAxisWidth.Options["3"];
								boxplotAxisWidth.Value = boxplotAxisWidth.Options["3"];
								break;							
							case "4":
								histAxisWidth.Value = histAxisWidth.Options["4"];
								probAxisWidth.Value = probAxisWidth.Options["4"];
								qqAxisWidth.Value = qqAxisWidth.Options["4"];
								boxplotAxisWidth.Value = boxplotAxisWidth.Options["4"];
								break;							
							case "5":
								histAxisWidth.Value = histAxisWidth.Options["5"];
								probAxisWidth.Value = probAxisWidth.Options["5"];
								qqAxisWidth.Value = qqAxisWidth.Options["5"];
								boxplotAxisWidth.Value = boxplotAxisWidth.Options["5"];
								break;							
							case "6":
								histAxisWidth.Value = histAxisWidth.Options["6"];
								probAxisWidth.Value = probAxisWidth.Options["6"];
								qqAxisWidth.Value = qqAxisWidth.Options["6"];
								boxplotAxisWidth.Value = boxplotAxisWidth.Options["6"];
								break;							
							default:
								histAxisWidth.Value = histAxisWidth.Options["1"];
								probAxisWidth.Value = probAxisWidth.Options["1"];
								qqAxisWidth.Value = qqAxisWidth.Options["1"];
								boxplotAxisWidth.Value = boxplotAxisWidth.Options["1"];								
								break;
						}
						break;
					case Pre3PropertyID.m_arrayCurveColors_0:
						// Curve colour, line type and width for slot k go to the distribution in
						// dists[k], and only if that slot was listed.
						if(dists.Count > 0) PutColorInArray(dists[0], theNode);
						break;
					case Pre3PropertyID.m_arrayLineType_0:
						if(dists.Count > 0) PutLineTypeInArray(dists[0], theNode);
						break;
					case Pre3PropertyID.m_arrayLineWidth_0:
						if(dists.Count > 0) PutLineWidthInArray(dists[0], theNode);
						break;
					case Pre3PropertyID.m_arrayCurveColors_1:
						if(dists.Count > 1) PutColorInArray(dists[1], theNode);
						break;
					case Pre3PropertyID.m_arrayLineType_1:
						if(dists.Count > 1) PutLineTypeInArray(dists[1], theNode);
						break;
					case Pre3PropertyID.m_arrayLineWidth_1:
						if(dists.Count > 1) PutLineWidthInArray(dists[1], theNode);
						break;
					case Pre3PropertyID.m_arrayCurveColors_2:
						if(dists.Count > 2) PutColorInArray(dists[2], theNode);
						break;
					case Pre3PropertyID.m_arrayLineType_2:
						if(dists.Count > 2) PutLineTypeInArray(dists[2], theNode);
						break;
					case Pre3PropertyID.m_arrayLineWidth_2:
						if(dists.Count > 2) PutLineWidthInArray(dists[2], theNode);
						break;
					case Pre3PropertyID.m_arrayCurveColors_3:
						if(dists.Count > 3) PutColorInArray(dists[3], theNode);
						break;
					case Pre3PropertyID.m_arrayLineType_3:
						if(dists.Count > 3) PutLineTypeInArray(dists[3], theNode);
						break;
					case Pre3PropertyID.m_arrayLineWidth_3:
						if(dists.Count > 3) PutLineWidthInArray(dists[3], theNode);
						break;
					case Pre3PropertyID.m_arrayCurveColors_4:
						if(dists.Count > 4) PutColorInArray(dists[4], theNode);
						break;
					case Pre3PropertyID.m_arrayLineType_4:
						if(dists.Count > 4) PutLineTypeInArray(dists[4], theNode);
						break;
					case Pre3PropertyID.m_arrayLineWidth_4:
						if(dists.Count > 4) PutLineWidthInArray(dists[4], theNode);
						break;
					case Pre3PropertyID.m_arrayCurveColors_5:
						if(dists.Count > 5) PutColorInArray(dists[5], theNode);
						break;
					case Pre3PropertyID.m_arrayLineType_5:
						if(dists.Count > 5) PutLineTypeInArray(dists[5], theNode);
						break;
					case Pre3PropertyID.m_arrayLineWidth_5:
						if(dists.Count > 5) PutLineWidthInArray(dists[5], theNode);
						break;
					case Pre3PropertyID.m_arrayCurveColors_6:
						if(dists.Count > 6) PutColorInArray(dists[6], theNode);
						break;
					case Pre3PropertyID.m_arrayLineType_6:
						if(dists.Count > 6) PutLineTypeInArray(dists[6], theNode);
						break;
					case Pre3PropertyID.m_arrayLineWidth_6:
						if(dists.Count > 6) PutLineWidthInArray(dists[6], theNode);
						break;
					case Pre3PropertyID.m_listTables:
						foreach(XmlNode tablesChoiceNode in theNode.ChildNodes)
						{
							// Each child names one statistics table. Names found in
							// hmStatisticChoices switch on the matching report property, and
							// others are skipped. For example, "Moments" gives the integer 7,
							// which is then cast to CapabilityTablesID.
							string statsTable = ((XmlNode)tablesChoiceNode.Attributes["Value"]).Value;
							object tableID = statsTable != null ? hmStatisticChoices[statsTable] : null;
							if(tableID == null)
								continue;

							switch((CapabilityTablesID)tableID)
							{
								case CapabilityTablesID.CapabilityBasicIntervalsASDTablesID:
									PropertyBool PropCIBASIC = PropStatisticsGroup.GetPropertyBool("PropCIBASIC");
									PropCIBASIC.Value = true;
									break;
								case CapabilityTablesID.CapabiliyBasicMeasuresASDTablesID:
									PropertyBool PropBasicMeasures = PropStatisticsGroup.GetPropertyBool("PropBasicMeasures");
									PropBasicMeasures.Value = true;
									break;
								case CapabilityTablesID.CapabilityTestsForLocationASDTablesID:
									PropertyBool PropTestsForLocation = PropStatisticsGroup.GetPropertyBool("PropTestsForLocation");
									PropTestsForLocation.Value = true;
									break;
								case CapabilityTablesID.CapabilityExtremeRowASDTablesID:
									PropertyBool PropNEXTROBS = PropStatisticsGroup.GetPropertyBool("PropNEXTROBS");
									PropNEXTROBS.Value = true;
									break;
								case CapabilityTablesID.CapabilityExtremeValuesASDTablesID:
									PropertyBool PropNEXTRVAL = PropStatisticsGroup.GetPropertyBool("PropNEXTRVAL");
									PropNEXTRVAL.Value = true;
									break;
								case CapabilityTablesID.CapabilityFrequenciesASDTablesID:
									PropertyBool PropFreqTable = PropStatisticsGroup.GetPropertyBool("PropFreqTable");
									PropFreqTable.Value = true;
									break;
								case CapabilityTablesID.CapabilityModesASDTablesID:
									PropertyBool PropModes = PropStatisticsGroup.GetPropertyBool("PropModes");
									PropModes.Value = true;
									break;
								case CapabilityTablesID.CapabilityMomentsASDTablesID:
									PropertyBool PropMOMENTS = PropStatisticsGroup.GetPropertyBool("PropMOMENTS");
									PropMOMENTS.Value = true;
									break;
								case CapabilityTablesID.CapabilityRobustMeasuresASDTablesID:
									PropertyBool PropRobustScale = PropStatisticsGroup.GetPropertyBool("PropRobustScale");
									PropRobustScale.Value = true;
									break;
								case CapabilityTablesID.CapabilityNormalityTestsASDTablesID:
									PropertyBool PropNormalTable = PropStatisticsGroup.GetPropertyBool("PropNormalTable");
									PropNormalTable.Value = true;
									break;
								case CapabilityTablesID.CapabilityTrimmedIntervalsASDTablesID:
									PropertyBool PropTrimmed = PropStatisticsGroup.GetPropertyBool("PropTrimmed");
									PropTrimmed.Value = true;
									break;
								case CapabilityTablesID.CapabilityWinsorizedIntervalsASDTablesID:
									PropertyBool PropWinsorized = PropStatisticsGroup.GetPropertyBool("PropWinsorized");
									PropWinsorized.Value = true;
									break;

							}
						}
						break;
					case Pre3PropertyID.m_bExcludeExtremeObs:
						PropertyBool PropEXTREMEOBS = PropStatisticsGroup.Properties.GetPropertyBool("PropEXTREMEOBS");
						// Legacy 0 means extreme observations were not excluded, so the table is
						// switched on; any other integer switches it off. Non-numeric text throws
						// FormatException.
						int i = Convert.ToInt32(theNode.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo);
						if(i == 0)
						{
							PropEXTREMEOBS.Value = true;
						}
						else
						{
							PropEXTREMEOBS.Value = false;
						}
						break;
					case Pre3PropertyID.m_sNormalType:
						PropertyOptionList propQuanNormalType =
							PropQuanNormalGroup.Properties.GetPropertyOptionList("PropQuanNormalType");
						// The legacy integer is used as a zero-based index into the current option
						// list, so the option order must match the legacy order; "2" selects the
						// third option. The four cases below follow the same rule.
						propQuanNormalType.Value =
							propQuanNormalType.Options[Convert.ToInt32(theNode.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo)];
						break;
					case Pre3PropertyID.m_sDistfreeType:
						PropertyOptionList propQuanFreeType =
							PropQuanFreeGroup.Properties.GetPropertyOptionList("PropQuanFreeType");
						propQuanFreeType.Value =
							propQuanFreeType.Options[Convert.ToInt32(theNode.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo)];
						break;
					case Pre3PropertyID.m_sBasicType:
						PropertyOptionList propBasicConfidenceType =
							PropBasicGroup.Properties.GetPropertyOptionList("PropBasicConfidenceType");
						propBasicConfidenceType.Value =
							propBasicConfidenceType.Options[Convert.ToInt32(theNode.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo)];
						break;
					case Pre3PropertyID.m_sTrimmedType:
						PropertyOptionList propTrimmedType =
							PropTrimmedGroup.Properties.GetPropertyOptionList("PropTrimmedType");
						propTrimmedType.Value =
							propTrimmedType.Options[Convert.ToInt32(theNode.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo)];
						break;
					case Pre3PropertyID.m_sWinsorType:
						PropertyOptionList propWinsorizedType =
							PropWinsorizedGroup.Properties.GetPropertyOptionList("PropWinsorizedType");
						propWinsorizedType.Value =
							propWinsorizedType.Options[Convert.ToInt32(theNode.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo)];
						break;
					case Pre3PropertyID.m_bCreateOutputTable:
						// Legacy create-table and no-print flags map directly onto PropSaveOutput
						// and PropNoPrint.
						XmlNodeValueToPropertyBool("PropSaveOutput", theNode);
						break;
					case Pre3PropertyID.m_bNoprint:
						XmlNodeValueToPropertyBool("PropNoPrint", theNode);
						break;
				}
			}
			// XML3 is read from XmlState after every change above has been made to State.
			XML3 = XmlState;
		}
		#endregion

		public override void DefineViews() 
		{
			// One view holds every panel. Child panels are attached by passing their parent as the
			// second AddPanel argument.
			TaskView view1 = new TaskView();

			// This will display properties on the Options panel
			view1.AddPanel(TaskView.StandardPanels.Options, 10230);

			// Adding the control panels to the By role panel
			view1.SetPropertyControlForRoleVariables(State.Roles["RoleBY"], new GARRETRA.EG.Tasks.TaskSDK.ByPropertiesPanel(this));

			// Parent panel for the distribution summary and the per-distribution panels below.
			TaskPanel distStatsPanel = new TaskPanel(CapabilityTaskTranslate.GetString("Cap.Distributions"));
			view1.AddPanel(distStatsPanel);

			HistDistributionSummaryPanel distSummaryPanel = new HistDistributionSummaryPanel();
			distSummaryPanel.HelpID = 10232;
			view1.AddPanel(distSummaryPanel, distStatsPanel);

			// Each of these panels are used to define a distribution which is needed by *various* properties
			_DistributionPanelArray.Clear();

			// The panel array is cleared just before this, so calling DefineViews again does not
			// leave a second set of panels in it. The six parametric panels are added in a fixed
			// order (Norm, Log, Exp, Weibull, Beta, Gamma). The first argument is the distribution
			// key, and the labels come from the capability resources.
			NewDistributionPanel normalPanel = new NewDistributionPanel("Norm", true, true, false, false, 
				CapabilityTaskTranslate.GetString("NormSigmaLabel"), CapabilityTaskTranslate.GetString("NormThetaLabel"), 
				string.Empty, string.Empty);
			normalPanel.HelpID = 10233;
			view1.AddPanel(normalPanel, distStatsPanel);
			_DistributionPanelArray.Add(normalPanel);

			NewDistributionPanel logPanel = new NewDistributionPanel("Log", true, true, true, false, 
				CapabilityTaskTranslate.GetString("LogSigmaLabel"), CapabilityTaskTranslate.GetString("LogThetaLabel"), 
				CapabilityTaskTranslate.GetString("LogShapeAlphaLabel"), CapabilityTaskTranslate.GetString("BetaShapeBetaLabel"));
			logPanel.HelpID = 10233;
			view1.AddPanel(logPanel, distStatsPanel);
			_DistributionPanelArray.Add(logPanel);

			NewDistributionPanel expPanel = new NewDistributionPanel("Exp", true, true, false, false, 
				CapabilityTaskTranslate.GetString("ExpSigmaLabel"), CapabilityTaskTranslate.GetString("ExpThetaLabel"), 
				CapabilityTaskTranslate.GetString("BetaShapeAlphaLabel"), CapabilityTaskTranslate.GetString("BetaShapeBetaLabel"));
			expPanel.HelpID = 10233;
			view1.AddPanel(expPanel, distStatsPanel);
			_DistributionPanelArray.Add(expPanel);

			NewDistributionPanel weibullPanel = new NewDistributionPanel("Weibull", true, true, true, false, 
				CapabilityTaskTranslate.GetString("WeibullSigmaLabel"), CapabilityTaskTranslate.GetString("WeibullThetaLabel"), 
				CapabilityTaskTranslate.GetString("WeibullShapeAlphaLabel"), CapabilityTaskTranslate.GetString("BetaShapeBetaLabel"));
			weibullPanel.HelpID = 10233;
			view1.AddPanel(weibullPanel, distStatsPanel);
			_DistributionPanelArray.Add(weibullPanel);

			NewDistributionPanel betaPanel = new NewDistributionPanel("Beta", true, true, true, true, 
				CapabilityTaskTranslate.GetString("BetaSigmaLabel"), CapabilityTaskTranslate.GetString("BetaThetaLabel"), 
				CapabilityTaskTranslate.GetString("BetaShapeAlphaLabel"), CapabilityTaskTranslate.GetString("BetaShapeBetaLabel"));
			betaPanel.HelpID = 10233;
			view1.AddPanel(betaPanel, distStatsPanel);
			_DistributionPanelArray.Add(betaPanel);

			NewDistributionPanel gammaPanel = new NewDistributionPanel("Gamma", true, true, true, false, 
				CapabilityTaskTranslate.GetString("GammaSigmaLabel"), CapabilityTaskTranslate.GetString("GammaThetaLabel"), 
				CapabilityTaskTranslate.GetString("GammaShapeAlphaLabel"), CapabilityTaskTranslate.GetString("BetaShapeBetaLabel"));
			gammaPanel.HelpID = 10233;
			view1.AddPanel(gammaPanel, distStatsPanel);
			_DistributionPanelArray.Add(gammaPanel);

			// Define the kernel specific distribution panel.
			KernelDistributionPanel = new NewKernelDistributionPanel("Kernel");
			// The kernel panel is kept in the KernelDistributionPanel field instead of the array,
			// so AdjustDistributionPanels and OnViewOpening can add per-variable controls to it.
			KernelDistributionPanel.HelpID = 10233;
			view1.AddPanel(KernelDistributionPanel, distStatsPanel);
			// Not added to the distribution panel array - as it does not fit into the standard.

			TaskPanel plotsPanel = new TaskPanel(TaskTranslate.GetString("Plots.Title"));
			// Parent panel for the plot choices and the inset settings.
			view1.AddPanel(plotsPanel);

			view1.AddPanel(new PlotsPanel(), plotsPanel);

			Inset inset = new Inset();
			inset.HelpID = 10231;
			view1.AddPanel(inset, plotsPanel);

			TablePanel tablePanel = new TablePanel();
			tablePanel.HelpID = 10240;
			view1.AddPanel(tablePanel);

			view1.AddPanel(TaskView.StandardPanels.ByVariables);

			// The view is registered only after all its panels are attached.
			Views.Add(view1);
		}

		#region CustomCodeMethods
		/// <summary>
		/// Builds the full code as one string. It writes the task start, the sort, titles and
		/// setup, then the PROC UNIVARIATE step with options, roles, CLASS, OUTPUT and plot
		/// statements, then the boxplot step, the boxplot clean-up and the task end. Each property
		/// decides from its own condition whether it writes anything, so the order of the Append
		/// calls is the order of statements in the output.
		/// </summary>
		public override string GARRETRACode()	// generates the GARRETRA code
		{
			PropertyCollection props = State.Properties;
			RoleCollection roles = State.Roles;
			CustomCodeCollection cc = State.CustomCode;
			// The "Out" dataset was configured in DefineOutputDatasets; its code supplies the
			// OUTPUT OUT= statement.
			Dataset ds = State.OutputData["Out"];

			StringBuilder builder = new StringBuilder();

			// Before procedure code.
			CurrentInputData.State = Dataset.States.BeforeProc;
			// The sort step uses CurrentInputData while its state is BeforeProc. Changing the
			// state below alters what CurrentInputData.GARRETRACode returns for PROC UNIVARIATE and for
			// the boxplot fragments, which are generated later. The two assignments therefore
			// cannot swap places.
			builder.Append(TaskCodeStart());// start Task

			// Sort the data by the class variables.
			builder.Append(SortByVariables(CurrentInputData, State.OutputData["Sorted"], State.Roles["RoleCLASS"]));

			//Section before proc, having some options 
			CurrentInputData.State = Dataset.States.AfterProc;
			// Title and footnote come before any procedure code.
			builder.Append(State.Titles["TitleCapability"].GARRETRACode());
			builder.Append(State.Titles["Footnote"].GARRETRACode());
			// Custom chart size, the report tables' first form and PreTaskBoxplotCode are written
			// before the procedure, each gated by its own condition.
			builder.Append(props["PropCustomChart"].GARRETRACode());
			builder.Append(props["PropReportTables"].GARRETRACode());
			builder.Append(props["PreTaskBoxplotCode"].GARRETRACode());
			builder.Append(State.CustomCode["BeforeUnivariate"].Code);
			// The DATA= line has no semicolon of its own; the option code appended next continues
			// the procedure statement.
			builder.Append("PROC UNIVARIATE DATA = " + CurrentInputData.GARRETRACode(true) + "\r\n");
			builder.Append(State.CustomCode["InProcUnivariate"].Code);
			builder.Append(props["PropStemAndLeafPlot"].GARRETRACode());// the STEMLEAF option indicator
			builder.Append(props["PropNoPrint"].GARRETRACode());
			// The report tables are written a second time with argument 1, in the procedure option
			// position.
			builder.Append(props["PropReportTables"].GARRETRACode(1));

			// Roles.
			builder.Append(roles["RoleBY"].GARRETRACode(this));
			// Roles follow in a fixed order: BY, FREQ, WEIGHT, then VAR.
			builder.Append(roles["RoleFREQ"].GARRETRACode(this));
			builder.Append(roles["RoleWEIGHT"].GARRETRACode(this));
			builder.Append(roles["RoleVAR"].GARRETRACode(this));

			// Before class processing custom code.
			builder.Append(State.CustomCode["BeforeClass"].Code);
			builder.Append(roles["RoleCLASS"].GARRETRACode(this));
			// The OUTPUT statement follows the CLASS role, so output statistics are computed per
			// class level as the procedure defines.
			builder.Append(ds.GARRETRACode());

			// After class processing custom code.
			builder.Append(State.CustomCode["OutputStatementCustomCode"].Code);
			builder.Append(props["PropOutdataFrag"].GARRETRACode());

			// No plots code is generated if plot options are not used.
			builder.Append(props["PropNoPlot"].GARRETRACode());

			// Should have no effect if there are plot statements already
			// Begin addition of distribution code.
			builder.Append(State.CustomCode["BeforeHistogram"].Code);
			// PropHistogram writes through its TrueProperty, the histogram fragment, and writes
			// nothing when unchecked.
			builder.Append(props["PropHistogram"].GARRETRACode());

			// Begin addition of new code.
			builder.Append(State.CustomCode["BeforeProbPlot"].Code);
			// Each fragment index is emitted separately, and fragments whose condition fails give
			// empty text. Several parametric distributions therefore yield several PROBPLOT
			// statements, in index order.
			builder.Append(props["PropProbPlotCodeFrag"].GARRETRACode(0));
			builder.Append(props["PropProbPlotCodeFrag"].GARRETRACode(1));
			builder.Append(props["PropProbPlotCodeFrag"].GARRETRACode(2));
			builder.Append(props["PropProbPlotCodeFrag"].GARRETRACode(3));
			builder.Append(props["PropProbPlotCodeFrag"].GARRETRACode(4));
			builder.Append(props["PropProbPlotCodeFrag"].GARRETRACode(5));
			builder.Append(props["PropProbPlotCodeFrag"].GARRETRACode(6));

			// New code for QQ Plot.
			builder.Append(State.CustomCode["BeforeQQPlot"].Code);
			// QQ fragments follow the same index-by-index pattern.
			builder.Append(props["PropQQPlotCodeFrag"].GARRETRACode(0));
			builder.Append(props["PropQQPlotCodeFrag"].GARRETRACode(1));
			builder.Append(props["PropQQPlotCodeFrag"].GARRETRACode(2));
			builder.Append(props["PropQQPlotCodeFrag"].GARRETRACode(3));
			builder.Append(props["PropQQPlotCodeFrag"].GARRETRACode(4));
			builder.Append(props["PropQQPlotCodeFrag"].GARRETRACode(5));
			builder.Append(props["PropQQPlotCodeFrag"].GARRETRACode(6));
	
			// New code for boxplot.
			builder.Append(State.CustomCode["BeforeBoxplot"].Code);
			// The group's fragment 0 (RUN and the text options); fragments 1 to 5 follow below.
			builder.Append(((PropertyGroup)props["BoxplotCodeGroup"]).GetPropertyCodeFragment("PropBoxPlotCode").GARRETRACode(0));
			PropertyGroup boxplotGrp = State.Properties["BoxplotCodeGroup"] as PropertyGroup;
			PropertyCodeFragment boxplotFragment = boxplotGrp.Properties["PropBoxPlotCode"] as PropertyCodeFragment;
			// Fragments 1 to 4 get the current input table bound to {0} here, just before they
			// render, as well as in ActiveDataHasChanged, so each run names the current input
			// table.
			boxplotFragment.Fragments[1].Parameters[0] = new Parameter(CurrentInputData, "GARRETRACode");
			boxplotFragment.Fragments[2].Parameters[0] = new Parameter(CurrentInputData, "GARRETRACode");
			boxplotFragment.Fragments[3].Parameters[0] = new Parameter(CurrentInputData, "GARRETRACode");
			boxplotFragment.Fragments[4].Parameters[0] = new Parameter(CurrentInputData, "GARRETRACode");
			builder.Append(State.CustomCode["Boxplot1"].Code);
			// Fragments 1 to 4 exclude each other; at most one writes the view and the start of
			// the plot request, and fragment 5 completes it.
			builder.Append(boxplotFragment.Fragments[1].GARRETRACode());
			builder.Append(boxplotFragment.Fragments[2].GARRETRACode());
			builder.Append(boxplotFragment.Fragments[3].GARRETRACode());
			builder.Append(boxplotFragment.Fragments[4].GARRETRACode());
			builder.Append(boxplotFragment.Fragments[5].GARRETRACode());
			builder.Append(State.CustomCode["Boxplot2"].Code);
			// The end statement deletes the temporary view and resets axis, symbol and text
			// options, and is written only with a boxplot.
			builder.Append(props["PropEndBoxplotStatement"].GARRETRACode());
			builder.Append(State.CustomCode["Boxplot3"].Code);
			// Role format and label code comes after all procedure steps, just before the task
			// end.
			builder.Append(State.Roles.FormatLabelCode());
			builder.Append(TaskCodeEnd());	// end Task
			return builder.ToString();
		}
		#endregion

		#region Main

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
		}

		#endregion
		
		#region Output Datasets
		public override void DefineOutputDatasets()
		{
			// Base creates the datasets first, including "Out", which is configured below.
			base.DefineOutputDatasets();

			// Dataset that receives the output statistics.
			Dataset ds = State.OutputData["Out"];
			// With this option name, ds.GARRETRACode produces the OUTPUT OUT= statement inside
			// PROC UNIVARIATE.
			ds.GARRETRAOption = "OUTPUT OUT";
			// For example, an active member " CARS " gives the root name UNIVDistAnalysisCARS, and
			// with no active data the root is UNIVDistAnalysis. ActiveDataHasChanged recomputes it
			// the same way.
			ds.RootName = string.Format("UNIVDistAnalysis{0}",
				ActiveData.Exists ? ActiveData.Member.Trim() : string.Empty);
			ds.DatasetType = Dataset.DatasetTypes.Data;
			ds.Description.ID = new ResourceID("IDS_OUTPUTDATASET_LABEL_UNIVARIATE", TaskTranslate);
			// The label's first placeholder is filled with the active table's short name.
			ds.Description.ID.Parameters[0] = new Parameter(ActiveData,"ShortName");
		}
		#endregion

		#region Data Change Event Handlers
		public override void ActiveDataHasChanged() 
		{
			// Base handling runs first; then the boxplot fragments and the output table name are
			// refreshed for the new table.
			base.ActiveDataHasChanged();

			// Configure class specific code fragments.
			PropertyGroup boxplotGrp = State.Properties["BoxplotCodeGroup"] as PropertyGroup;
			PropertyCodeFragment boxplotFragment = boxplotGrp.Properties["PropBoxPlotCode"] as PropertyCodeFragment;
			// This matches the binding in GARRETRACode, so the boxplot view reads the new input table.
			boxplotFragment.Fragments[1].Parameters[0] = new Parameter(CurrentInputData, "GARRETRACode");
			boxplotFragment.Fragments[2].Parameters[0] = new Parameter(CurrentInputData, "GARRETRACode");
			boxplotFragment.Fragments[3].Parameters[0] = new Parameter(CurrentInputData, "GARRETRACode");
			boxplotFragment.Fragments[4].Parameters[0] = new Parameter(CurrentInputData, "GARRETRACode");

			// Set the name of the output table.
			if(State.OutputData.Contains("Out"))
				State.OutputData["Out"].RootName = string.Format("UNIVDistAnalysis{0}",
					ActiveData.Exists ? ActiveData.Member.Trim() : string.Empty);
		}
		#endregion

		#region Status Event Handlers
		/// <summary>
		/// Base validation runs first and its result stands. The weight and no-output checks run
		/// only while the result is still valid, and the weight check returns at its first failure.
		/// </summary>
		public override void GARRETRACodeValidity(out bool isValid, out string reason) 
		{
			isValid = true;
			reason = string.Empty;

			// Do validation for all variables in the testStatus class.
			base.GARRETRACodeValidity(out isValid, out reason);
			
			// Set up flags for all required properties.
			PropertyBool	propHistogram = State.Properties["PropHistogram"] as PropertyBool;
			PropertyBool	propProbability = State.Properties["PropProbability"] as PropertyBool;
			PropertyBool	propQuantilesPlot = State.Properties["PropQuantilesPlot"] as PropertyBool;
			PropertyBool	propBoxplot = State.Properties["PropBoxplot"] as PropertyBool;
			PropertyBool	propNoPrint = State.Properties["PropNoPrint"] as PropertyBool;
			PropertyBool	propSaveOutput = State.Properties["PropSaveOutput"] as PropertyBool;
			PropertyBool	propStemAndLeafPlot = State.Properties["PropStemAndLeafPlot"] as PropertyBool;
			PropertyReportGroup propReportTables = State.Properties["PropReportTables"] as PropertyReportGroup;
			bool	statsTableChecked = false;
			bool	distributionChecked = false;

			// The result of the distribution check decides whether the no-output rule applies at
			// all.
			distributionChecked = GARRETRACodeDistributionChecked();
			// statsTableChecked becomes true as soon as any report table flag is on, and the loop
			// stops at the first one.
			for(int i=0; i<propReportTables.Properties.Count; i++)
			{
				PropertyBool	p = propReportTables.Properties[i] as PropertyBool;
				if(p.Value)
				{
					statsTableChecked = true;
					break;
				}
			}

			// Plots are not allowed together with a weight variable.
			if (isValid && State.Roles["RoleWEIGHT"].Variables.Count > 0)
			{
				// With a weight variable, histogram, probability and QQ plots are rejected;
				// boxplot and stem-and-leaf are still allowed.
				if(propProbability.Value || propHistogram.Value || propQuantilesPlot.Value)
				{
					isValid = false;
					reason = TaskString("NOTVALID_WEIGHTVAR");
					return;
				}
			}

			// Check to see if any output is given.
			if (isValid && !distributionChecked)
			{
				// Without any distribution, the task is invalid only if no printed tables would
				// appear and no other output is chosen. For example, NoPrint on, PropSaveOutput
				// off and all plot flags off gives NOTVALID_NOOUTPUT; turning on any plot or
				// saving output makes it valid.
				if(propNoPrint.Value || !statsTableChecked)
					if(!propSaveOutput.Value && !propHistogram.Value && !propProbability.Value &&
						!propQuantilesPlot.Value && !propBoxplot.Value && !propStemAndLeafPlot.Value)	// NoChartOption
					{
						isValid = false;
						reason = TaskString("NOTVALID_NOOUTPUT");
					}
			}
		}

		/// <summary>
		/// Returns true when any of the seven distribution flags, kernel included, is on, and false
		/// when all are off.
		/// </summary>
		protected bool GARRETRACodeDistributionChecked()
		{
			bool isAll = false;									// flag to indicate that any distribution is chosen
			PropertyBool	propDistNorm = State.Properties["PropDistNorm"] as PropertyBool;
			PropertyBool	propDistLog = State.Properties["PropDistLog"] as PropertyBool;
			PropertyBool	propDistExp = State.Properties["PropDistExp"] as PropertyBool;
			PropertyBool	propDistWeibull = State.Properties["PropDistWeibull"] as PropertyBool;
			PropertyBool	propDistBeta = State.Properties["PropDistBeta"] as PropertyBool;
			PropertyBool	propDistGamma = State.Properties["PropDistGamma"] as PropertyBool;
			PropertyBool	propDistKernel = State.Properties["PropDistKernel"] as PropertyBool;

			if(!propDistNorm.Value && !propDistLog.Value && !propDistExp.Value && !propDistWeibull.Value && !propDistBeta.Value && !propDistGamma.Value && !propDistKernel.Value)
			{
				isAll = false;
			}
			else
				isAll = true;

			return isAll;
		}

		/// <summary>
		/// Always reports valid with an empty reason and does not call the base, so the base
		/// distribution check never applies to this task.
		/// </summary>
		protected override void GARRETRACodeDistributionValidity(out bool isValid, out string reason) 
		{
			isValid = true;
			reason = string.Empty;
		}
		#endregion

		#region Sorting Methods
		/// <summary>
		/// Switches the role to SQL form only while reading its sort string, then switches back, so
		/// later UNIVARIATE code from the same role is unaffected. The boxplot fragments name this
		/// method as a string, so the compiler will not catch a rename.
		/// </summary>
		private string GetSQLSort(string roleName)
		{
			string	orderVarString = string.Empty;
			Role	orderRole = State.Roles[roleName];
			orderRole.CodeForSQL = true;
			orderVarString = orderRole.SortVariableString;
			orderRole.CodeForSQL = false;
			return orderVarString;
		}
		#endregion

		/// <summary>
		/// The base adjusts the standard distribution panels first. This override then adds or
		/// removes the kernel property group for the variable, and mirrors the change on the kernel
		/// panel only while a view holds it.
		/// </summary>
		protected override void AdjustDistributionPanels(string varName, bool addVar)
		{
			base.AdjustDistributionPanels(varName, addVar);

			string distName = "Kernel";

			if(addVar)
			{
				// Configure the kernel studentization.
				PropertyKernelValueGroup propKernel = AddKernelPropertyGroup(varName, distName);
				// The panel is null outside an open view. The property group is still created so
				// it exists when the view next opens.
				if(KernelDistributionPanel != null)
					KernelDistributionPanel.AddPropertyGroup(varName, propKernel);
			}
			else
			{
				RemoveKernelPropertyGroup(varName, distName);

				if(KernelDistributionPanel != null)
					KernelDistributionPanel.RemoveKernelPropertyGroup(varName);
			}
		}	

		#region OnViewOpening / Closing
		public override void OnViewOpening(CancelEventArgs e)
		{
			if(KernelDistributionPanel != null)
			{
				// For each analysis variable already in RoleVAR, a kernel control panel is added
				// before the base opens the view. Variables added afterwards arrive through
				// AdjustDistributionPanels.
				Role var = State.Roles["RoleVAR"];
				foreach(Variable v in var.Variables)
					KernelDistributionPanel.AddControlPanel(v.Name, this);
			}
			base.OnViewOpening(e);
		}

		protected override void OnViewClosed(ViewEventArgs e)
		{
			base.OnViewClosed (e);
			// Dropping the panel after the base close stops later variable changes from touching
			// the closed view's controls.
			KernelDistributionPanel = null;
		}
		#endregion

		#region Version 3 - Version 4 related properties migration
		/***********************************************
		* OnXmlStateChanged 
		 * loads xml state values into displayed property, 
		 * loads xml content into STATE object.
		 **********************************************/
		protected override void OnXmlStateChanged(EventArgs e)
		{
			// Base loading runs first. Then, for loaded state whose major version is under 4, the
			// PropPlot code, the no-plot fragments and the histogram group's empty option name are
			// set again to the values DefineProperties gives them. Older state then produces the
			// same NOPLOT and HISTOGRAM code as a new task.
			base.OnXmlStateChanged (e);
			TaskState.XmlVersionInfo xmlVersion = State.LastXmlVersionSet;

			if (xmlVersion.Major < 4)
			{
				// Set up property values for version 3 migration.
				PropertyBool propPlot = GetPropertyBool("PropPlot");
				propPlot.TrueCode = " NOPLOT ";
				propPlot.FalseCode = string.Empty;
				propPlot.Condition.SetExpression("pBool:PropNoPlot & ((roleCount:RoleWEIGHT=0) & (pBool:PropHistogram=false) & (pBool:PropProbability=false) & (pBool:PropQuantilesPlot=false))", this);
				NormalDistributionGroup multDistNorm = (State.Properties["PropMultiDistNorm"] as NormalDistributionGroup);
				LogDistributionGroup multDistLog = (State.Properties["PropMultiDistLog"] as LogDistributionGroup);
				ExponentialDistributionGroup multDistExp = (State.Properties["PropMultiDistExp"] as ExponentialDistributionGroup);
				WeibullDistributionGroup multDistWeibull = (State.Properties["PropMultiDistWeibull"] as WeibullDistributionGroup);
				BetaDistributionGroup multDistBeta = (State.Properties["PropMultiDistBeta"] as BetaDistributionGroup);
				GammaDistributionGroup multDistGamma = (State.Properties["PropMultiDistGamma"] as GammaDistributionGroup);
				KernelDistributionGroup multDistKernel = (State.Properties["PropMultiDistKernel"] as KernelDistributionGroup);
				// Fetched by name through the model's own lookups; the assignments below repeat
				// those in DefineProperties one for one.
				PropertyCodeFragment propNoPlotCodeFragment = GetPropertyCodeFragment("PropNoPlotCodeFrag");
				propNoPlotCodeFragment.Fragments[0].Condition.SetExpression("pBool:PropDistNorm | pBool:PropDistLog | pBool:PropDistExp | pBool:PropDistWeibull | pBool:PropDistBeta | pBool:PropDistGamma | pBool:PropDistKernel", this);
				propNoPlotCodeFragment.Fragments[0].Code = "{0}{1}{2}{3}{4}{5}{6};";	// Need the "GARRETRACode" as well as an empty string when nothing is specified.
				propNoPlotCodeFragment.Fragments[0].Parameters[0] = new Parameter(multDistNorm, "GARRETRACode", "HISTOGRAM ", null, null);
				propNoPlotCodeFragment.Fragments[0].Parameters[1] = new Parameter(multDistLog, "GARRETRACode", "HISTOGRAM ", null, null);
				propNoPlotCodeFragment.Fragments[0].Parameters[2] = new Parameter(multDistExp, "GARRETRACode", "HISTOGRAM ", null, null);
				propNoPlotCodeFragment.Fragments[0].Parameters[3] = new Parameter(multDistWeibull, "GARRETRACode", "HISTOGRAM ", null, null);
				propNoPlotCodeFragment.Fragments[0].Parameters[4] = new Parameter(multDistBeta, "GARRETRACode", "HISTOGRAM ", null, null);
				propNoPlotCodeFragment.Fragments[0].Parameters[5] = new Parameter(multDistGamma, "GARRETRACode", "HISTOGRAM ", null, null);
				propNoPlotCodeFragment.Fragments[0].Parameters[6] = new Parameter(multDistKernel, "GARRETRACode", "HISTOGRAM ", null, null);
				propNoPlotCodeFragment.Fragments[1].Code = "HISTOGRAM / NOPLOT ;";
				propNoPlotCodeFragment.Fragments[1].Condition.SetExpression("!(pBool:PropDistNorm | pBool:PropDistLog | pBool:PropDistExp | pBool:PropDistWeibull | pBool:PropDistBeta | pBool:PropDistGamma | pBool:PropDistKernel)", this);
				PropertyGroup propHistPlotGroup = GetPropertyGroup("HistPlotGroup");
				propHistPlotGroup.GARRETRAOption = string.Empty;
			}
		}
		#endregion
	}
}
