/*
 * Defines the bar chart task's model on top of BaseGraphModel. A static constructor loads two
 * resource managers from the executing assembly, and the Translatable and NonTranslatable
 * overrides hand them to the base class. The instance constructor fills in the task's metadata.
 * DefineRoles builds five variable roles and labels them from the Translate resources. The group
 * and stack roles get condition expressions taken from the string fields, which test the selected
 * PropBarType and a few boolean properties and role counts. The static constructor always runs
 * before any instance exists, so the managers are set before the constructor or DefineRoles reads
 * them.
 */
#region Imported Namespaces

using System;
using System.Reflection;
using System.Collections;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using GARRETRA.Shared.AddIns;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.BaseGraph;

using GARRETRA.EG.Tasks.GraphAppearance;
using GARRETRA.EG.Tasks.CommonTaskClasses;

#endregion

namespace GARRETRA.EG.Tasks.BarGraph
{
    /// <summary>
    /// Summary description for BarGraphModel.
    /// </summary>
    public partial class BarGraphModel : BaseGraphModel
    {
		// hold new resource managers for Translate.resx (translatable strings) and DoNotTranslate.resx (non translatable strings)
		internal static TaskResourceManager TaskTranslate;
        /// <summary>
        /// Static, so every BarGraphModel instance shares the one manager set in the static
        /// constructor; it is never reassigned in this class.
        /// </summary>
        internal static TaskResourceManager TaskNonTranslate;

        private System.Windows.Forms.ImageList BarImageList;

        #region static constructor
        /// <summary>
        /// Runs once, before the first instance is created or any static member is touched. This
        /// guarantees that TaskTranslate is non-null when the instance constructor copies it to
        /// TaskInfoResourceMgr and when DefineRoles reads role labels.
        /// </summary>
        static BarGraphModel()
		{
            // set the new resource manager objects to the resources
            Assembly assembly = Assembly.GetExecutingAssembly();
            // The resource base name is the assembly's simple name plus a suffix, so an assembly
            // named Foo resolves "Foo.Translate". Renaming the assembly or the embedded resource
            // breaks the lookup.
            TaskTranslate = TaskResourceManager.GetResourceManager(assembly.GetName().Name + ".Translate", assembly);
            TaskNonTranslate = TaskResourceManager.GetResourceManager(assembly.GetName().Name + ".DoNotTranslate", assembly);          
        }
        #endregion

		#region public access to hold new resource managers

		/// <summary>
		/// Returns the shared static manager rather than a per-instance one, so every model hands
		/// out the same object.
		/// </summary>
		public override TaskResourceManager Translatable 
		{
			get 
			{
				return TaskTranslate; 
			}
		}

		/// <summary>
		/// Same sharing as Translatable, but for DoNotTranslate.
		/// </summary>
		public override TaskResourceManager NonTranslatable 
		{
			get 
			{
				return TaskNonTranslate; 
			}
		}

		#endregion

		/// <summary>
		/// Container for designer-created components, following the usual Windows Forms pattern of
		/// holding components for disposal.
		/// </summary>
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// Pages and panels of the task's user interface; in this file they are only declared.
        /// </summary>
        private HorizontalTicks HorizontalMajorTicks;
        private HorizontalMinorTicks HorizontalMinorTicks;
        private VerticalTicks VerticalMajorTicks;
        private VerticalMinorTicks VerticalMinorTicks;
        private DepthAxisPage DepthAxis;
        private BarPanel BarPanel;
        private GroupAxisPage GroupAxis;
        private BarAdvancedPanel BarAdvancedPanel;
        private LegendPanel LegendPanel;
        private TaskPanel RefLines;

		/// <summary>
		/// All six terms are negated and joined with &amp;, so the condition holds only when the
		/// bar type is none of the six simple, stacked or colored types. For example,
		/// GROUPED_VERTICAL satisfies it, while STACKED_VERTICAL fails on the third term.
		/// DefineRoles attaches it to RoleGROUP.
		/// </summary>
		private string conditionGroup		      = "(!pOpList:PropBarType.SIMPLE_VERTICAL) & " +
													"(!pOpList:PropBarType.SIMPLE_HORIZONTAL) & " +
													"(!pOpList:PropBarType.STACKED_VERTICAL) & " +
													"(!pOpList:PropBarType.STACKED_HORIZONTAL) & " +
													"(!pOpList:PropBarType.COLORED_VERTICAL) & " +
													"(!pOpList:PropBarType.COLORED_HORIZONTAL)";

		/// <summary>
		/// An OR of five stacked bar types, including the 3D group stack. GROUPSTACKED_HORIZONTAL
		/// satisfies it and SIMPLE_VERTICAL does not. DefineRoles attaches it to RoleSTACK.
		/// </summary>
		private string conditionStack		      = "(pOpList:PropBarType.STACKED_VERTICAL) | " +
													"(pOpList:PropBarType.STACKED_HORIZONTAL) | " +
													"(pOpList:PropBarType.GROUPSTACKED_VERTICAL) | " +
													"(pOpList:PropBarType.GROUPSTACKED_HORIZONTAL) | " +
													"(pOpList:PropBarType.3DGROUP_STACK_VERTICAL)";

		/// <summary>
		/// Needs three things at once: PropTicksOff false, at least one variable in RoleGROUP, and
		/// one of the four 3DGROUP bar types.
		/// </summary>
		private string conditionBlock		      = "(pBool:PropTicksOff=false) &" +
													"(roleCount:RoleGROUP>0) & " +
													"((pOpList:PropBarType.3DGROUP_VERTICAL) | " +
													"(pOpList:PropBarType.3DGROUP_COLOR_VERTICAL) | " +
													"(pOpList:PropBarType.3DGROUP_STACK_VERTICAL) | " +
													"(pOpList:PropBarType.3DGROUP_VERTICAL_GROUP))";

		/// <summary>
		/// Lists the same four 3DGROUP types as conditionBlockCode, each negated. By De Morgan the
		/// two strings are exact complements, so for any bar type exactly one of them holds.
		/// </summary>
		private string conditionNoBlock		      = "(!pOpList:PropBarType.3DGROUP_VERTICAL) & " +
													"(!pOpList:PropBarType.3DGROUP_COLOR_VERTICAL) & " +
													"(!pOpList:PropBarType.3DGROUP_STACK_VERTICAL) & " +
													"(!pOpList:PropBarType.3DGROUP_VERTICAL_GROUP)";
		
		/// <summary>
		/// Adds two requirements to conditionNoBlock: PropTicksOff must be false and
		/// PropHorizontalSpecifyLineRef must be true.
		/// </summary>
		private string conditionNoBlockHor		   = "(pBool:PropTicksOff=false) & " +
													"(pBool:PropHorizontalSpecifyLineRef=true) & " +
													"(!pOpList:PropBarType.3DGROUP_VERTICAL) & " +
													"(!pOpList:PropBarType.3DGROUP_COLOR_VERTICAL) & " +
													"(!pOpList:PropBarType.3DGROUP_STACK_VERTICAL) & " +
													"(!pOpList:PropBarType.3DGROUP_VERTICAL_GROUP)";

		/// <summary>
		/// Holds when PropBar2D is true and the bar type is not one of the four 3DGROUP types.
		/// </summary>
		private string conditionMake2D		   	  = "(pBool:PropBar2D=true) & " +
													"(!pOpList:PropBarType.3DGROUP_VERTICAL) & " +
													"(!pOpList:PropBarType.3DGROUP_COLOR_VERTICAL) & " +
													"(!pOpList:PropBarType.3DGROUP_STACK_VERTICAL) & " +
													"(!pOpList:PropBarType.3DGROUP_VERTICAL_GROUP)";

		/// <summary>
		/// Excludes five types. These are exactly the five listed by conditionChartsColorByChart,
		/// so the two strings are complements.
		/// </summary>
		private string conditionColor		      = "(!pOpList:PropBarType.SIMPLE_VERTICAL) & " +
													"(!pOpList:PropBarType.SIMPLE_HORIZONTAL) & " +
													"(!pOpList:PropBarType.GROUPED_HORIZONTAL) & " +
													"(!pOpList:PropBarType.GROUPED_VERTICAL) & " +
													"(!pOpList:PropBarType.3DGROUP_VERTICAL)";

		/// <summary>
		/// Nine bar types. The three in conditionColorGroup plus the six in conditionMidpoint make
		/// up this set exactly.
		/// </summary>
		private string conditionPatternId		  = "(pOpList:PropBarType.GROUPEDGROUPED_VERTICAL) | " +
													"(pOpList:PropBarType.GROUPEDGROUPED_HORIZONTAL) | " +
													"(pOpList:PropBarType.COLORED_HORIZONTAL) | " +
													"(pOpList:PropBarType.COLORED_VERTICAL) | " +
													"(pOpList:PropBarType.GROUPEDCOLORED_HORIZONTAL) | " +
													"(pOpList:PropBarType.GROUPEDCOLORED_VERTICAL) | " +
													"(pOpList:PropBarType.INTERLEAVED) | " +
													"(pOpList:PropBarType.3DGROUP_COLOR_VERTICAL) | " +
													"(pOpList:PropBarType.3DGROUP_VERTICAL_GROUP)";

		/// <summary>
		/// A three-type subset of conditionPatternId: the two grouped-grouped types and the 3D
		/// vertical group type.
		/// </summary>
		private string conditionColorGroup		  = "(pOpList:PropBarType.GROUPEDGROUPED_VERTICAL) | " +
													"(pOpList:PropBarType.GROUPEDGROUPED_HORIZONTAL)  | " +
													"(pOpList:PropBarType.3DGROUP_VERTICAL_GROUP)";

		/// <summary>
		/// Equals conditionPatternId minus the three types of conditionColorGroup. So whenever
		/// conditionPatternId holds, exactly one of conditionColorGroup and conditionMidpoint
		/// holds.
		/// </summary>
		private string conditionMidpoint		  = "(pOpList:PropBarType.COLORED_HORIZONTAL) | " +
													"(pOpList:PropBarType.COLORED_VERTICAL) | " +
													"(pOpList:PropBarType.GROUPEDCOLORED_HORIZONTAL) | " +
													"(pOpList:PropBarType.GROUPEDCOLORED_VERTICAL) | " +
													"(pOpList:PropBarType.INTERLEAVED) | " +
													"(pOpList:PropBarType.3DGROUP_COLOR_VERTICAL)";

		/// <summary>
		/// Requires a variable in RoleCHART and PropTicksOff false, then excludes the seven
		/// horizontal bar types.
		/// </summary>
		private string conditionNoHor		      = "(roleCount:RoleCHART>0) & " +
													"(pBool:PropTicksOff=false)&" +
													"(!pOpList:PropBarType.SIMPLE_HORIZONTAL) & " +
													"(!pOpList:PropBarType.GROUPED_HORIZONTAL) & " +
													"(!pOpList:PropBarType.STACKED_HORIZONTAL) & " +
													"(!pOpList:PropBarType.GROUPSTACKED_HORIZONTAL) & " +
													"(!pOpList:PropBarType.COLORED_HORIZONTAL) & " +
													"(!pOpList:PropBarType.GROUPEDCOLORED_HORIZONTAL) & " +
													"(!pOpList:PropBarType.GROUPEDGROUPED_HORIZONTAL)";

		/// <summary>
		/// Shares its first two terms with conditionNoHor and lists the same seven horizontal types
		/// without negation. With a chart variable and ticks on, exactly one of the two holds.
		/// </summary>
		private string conditionHor		          = "(roleCount:RoleCHART>0) & " +
													"(pBool:PropTicksOff=false)&" +   
													"((pOpList:PropBarType.SIMPLE_HORIZONTAL) | " +
													"(pOpList:PropBarType.GROUPED_HORIZONTAL) | " +
													"(pOpList:PropBarType.STACKED_HORIZONTAL) | " +
													"(pOpList:PropBarType.GROUPSTACKED_HORIZONTAL) | " +
													"(pOpList:PropBarType.COLORED_HORIZONTAL) | " +
													"(pOpList:PropBarType.GROUPEDCOLORED_HORIZONTAL) | " +
													"(pOpList:PropBarType.GROUPEDGROUPED_HORIZONTAL))";

		/// <summary>
		/// First rules out INTERLEAVED and the four 3DGROUP types. It then combines
		/// PropBarShowStats=true with the seven horizontal and seven vertical types, fourteen in
		/// all. The horizontal and vertical groups are joined by |.
		/// </summary>
		private string conditionAdditionalStats	 = "(!pOpList:PropBarType.INTERLEAVED) & " +
												   "(!pOpList:PropBarType.3DGROUP_VERTICAL) & " +
												   "(!pOpList:PropBarType.3DGROUP_COLOR_VERTICAL) & " +
												   "(!pOpList:PropBarType.3DGROUP_STACK_VERTICAL) & " +
												   "(!pOpList:PropBarType.3DGROUP_VERTICAL_GROUP) & " +
												   "((pBool:PropBarShowStats=true) & " +
												   "((pOpList:PropBarType.SIMPLE_HORIZONTAL) | " +
												   "(pOpList:PropBarType.GROUPED_HORIZONTAL) | " +
												   "(pOpList:PropBarType.STACKED_HORIZONTAL) | " +
												   "(pOpList:PropBarType.GROUPSTACKED_HORIZONTAL) | " +
												   "(pOpList:PropBarType.COLORED_HORIZONTAL) | " +
												   "(pOpList:PropBarType.GROUPEDCOLORED_HORIZONTAL) | " +
												   "(pOpList:PropBarType.GROUPEDGROUPED_HORIZONTAL)) " +
												   "|" +
												   " ((pOpList:PropBarType.SIMPLE_VERTICAL) | " +
												   "(pOpList:PropBarType.GROUPED_VERTICAL) | " +
												   "(pOpList:PropBarType.STACKED_VERTICAL) | " +
												   "(pOpList:PropBarType.GROUPSTACKED_VERTICAL) | " +
												   "(pOpList:PropBarType.COLORED_VERTICAL) | " +
												   "(pOpList:PropBarType.GROUPEDCOLORED_VERTICAL) | " +
												   "(pOpList:PropBarType.GROUPEDGROUPED_VERTICAL)))";

		/// <summary>
		/// Same as conditionAdditionalStats, but without the PropBarShowStats=true term, so only
		/// the bar type decides it.
		/// </summary>
		private string conditionAdditionalStats_Wiz	 = "(!pOpList:PropBarType.INTERLEAVED) & " +
													   "(!pOpList:PropBarType.3DGROUP_VERTICAL) & " +
													   "(!pOpList:PropBarType.3DGROUP_COLOR_VERTICAL) & " +
													   "(!pOpList:PropBarType.3DGROUP_STACK_VERTICAL) & " +
													   "(!pOpList:PropBarType.3DGROUP_VERTICAL_GROUP) & " +
													   "(((pOpList:PropBarType.SIMPLE_HORIZONTAL) | " +
													   "(pOpList:PropBarType.GROUPED_HORIZONTAL) | " +
													   "(pOpList:PropBarType.STACKED_HORIZONTAL) | " +
													   "(pOpList:PropBarType.GROUPSTACKED_HORIZONTAL) | " +
													   "(pOpList:PropBarType.COLORED_HORIZONTAL) | " +
													   "(pOpList:PropBarType.GROUPEDCOLORED_HORIZONTAL) | " +
													   "(pOpList:PropBarType.GROUPEDGROUPED_HORIZONTAL)) " +
													   "|" +
													   " ((pOpList:PropBarType.SIMPLE_VERTICAL) | " +
													   "(pOpList:PropBarType.GROUPED_VERTICAL) | " +
													   "(pOpList:PropBarType.STACKED_VERTICAL) | " +
													   "(pOpList:PropBarType.GROUPSTACKED_VERTICAL) | " +
													   "(pOpList:PropBarType.COLORED_VERTICAL) | " +
													   "(pOpList:PropBarType.GROUPEDCOLORED_VERTICAL) | " +
													   "(pOpList:PropBarType.GROUPEDGROUPED_VERTICAL)))";

		/// <summary>
		/// Wraps the whole conditionAdditionalStats expression in parentheses and prefixes it with
		/// PropBarAdditionalStats=true &amp;. Both checkbox properties therefore feed this one.
		/// </summary>
		private string conditionAdditionalStatsCB = "(pBool:PropBarAdditionalStats=true) & (" +		
												   "(!pOpList:PropBarType.INTERLEAVED) & " +
												   "(!pOpList:PropBarType.3DGROUP_VERTICAL) & " +
												   "(!pOpList:PropBarType.3DGROUP_COLOR_VERTICAL) & " +
												   "(!pOpList:PropBarType.3DGROUP_STACK_VERTICAL) & " +
												   "(!pOpList:PropBarType.3DGROUP_VERTICAL_GROUP) & " +
												   "((pBool:PropBarShowStats=true) & " +
												   "((pOpList:PropBarType.SIMPLE_HORIZONTAL) | " +
												   "(pOpList:PropBarType.GROUPED_HORIZONTAL) | " +
												   "(pOpList:PropBarType.STACKED_HORIZONTAL) | " +
												   "(pOpList:PropBarType.GROUPSTACKED_HORIZONTAL) | " +
												   "(pOpList:PropBarType.COLORED_HORIZONTAL) | " +
												   "(pOpList:PropBarType.GROUPEDCOLORED_HORIZONTAL) | " +
												   "(pOpList:PropBarType.GROUPEDGROUPED_HORIZONTAL)) " +
												   "|" +
												   " ((pOpList:PropBarType.SIMPLE_VERTICAL) | " +
												   "(pOpList:PropBarType.GROUPED_VERTICAL) | " +
												   "(pOpList:PropBarType.STACKED_VERTICAL) | " +
												   "(pOpList:PropBarType.GROUPSTACKED_VERTICAL) | " +
												   "(pOpList:PropBarType.COLORED_VERTICAL) | " +
												   "(pOpList:PropBarType.GROUPEDCOLORED_VERTICAL) | " +
												   "(pOpList:PropBarType.GROUPEDGROUPED_VERTICAL))))";

		/// <summary>
		/// Five bar types; they are the complement of conditionColor.
		/// </summary>
		private string conditionChartsColorByChart    = "((pOpList:PropBarType.SIMPLE_VERTICAL) | " +
														"(pOpList:PropBarType.SIMPLE_HORIZONTAL) | " +
														"(pOpList:PropBarType.GROUPED_HORIZONTAL) | " +
														"(pOpList:PropBarType.GROUPED_VERTICAL) | " +
														"(pOpList:PropBarType.3DGROUP_VERTICAL))";

		/// <summary>
		/// Fourteen bar types, none of which appear in conditionChartsColorByChart. For a given
		/// type, at most one of the two color-by conditions holds.
		/// </summary>
		private string conditionChartsColorByScheme   = "((pOpList:PropBarType.INTERLEAVED) | " +
														"(pOpList:PropBarType.3DGROUP_COLOR_VERTICAL) | " +
														"(pOpList:PropBarType.COLORED_VERTICAL) | " +
														"(pOpList:PropBarType.COLORED_HORIZONTAL) | " +
														"(pOpList:PropBarType.GROUPEDCOLORED_VERTICAL) | " +
														"(pOpList:PropBarType.GROUPEDCOLORED_HORIZONTAL) | " +
														"(pOpList:PropBarType.STACKED_VERTICAL) | " +
														"(pOpList:PropBarType.STACKED_HORIZONTAL) | " +
														"(pOpList:PropBarType.GROUPSTACKED_VERTICAL) | " +
														"(pOpList:PropBarType.GROUPSTACKED_HORIZONTAL) | " +
														"(pOpList:PropBarType.3DGROUP_STACK_VERTICAL) | " +
														"(pOpList:PropBarType.3DGROUP_VERTICAL_GROUP)| " +
														"(pOpList:PropBarType.GROUPEDGROUPED_VERTICAL) | " +
														"(pOpList:PropBarType.GROUPEDGROUPED_HORIZONTAL))";
		
		/// <summary>
		/// PropBar2D true together with the seven vertical types plus INTERLEAVED, which appears
		/// here and in condition3dVert but in neither horizontal list.
		/// </summary>
		private string condition2dVert			   = "(pBool:PropBar2D=true) & " +
														"((pOpList:PropBarType.SIMPLE_VERTICAL) | " +
														"(pOpList:PropBarType.GROUPED_VERTICAL) | " +
														"(pOpList:PropBarType.STACKED_VERTICAL) | " +
														"(pOpList:PropBarType.COLORED_VERTICAL) | " +
														"(pOpList:PropBarType.GROUPSTACKED_VERTICAL) | " +
														"(pOpList:PropBarType.GROUPEDCOLORED_VERTICAL) | " +
														"(pOpList:PropBarType.GROUPEDGROUPED_VERTICAL) | " +
														"(pOpList:PropBarType.INTERLEAVED))";

		/// <summary>
		/// Identical type list to condition2dVert, with PropBar2D false instead of true. For any of
		/// those eight types, exactly one of the two holds.
		/// </summary>
		private string condition3dVert			  = "(pBool:PropBar2D=false) & " +
														"((pOpList:PropBarType.SIMPLE_VERTICAL) | " +
														"(pOpList:PropBarType.GROUPED_VERTICAL) | " +
														"(pOpList:PropBarType.STACKED_VERTICAL) | " +
														"(pOpList:PropBarType.COLORED_VERTICAL) | " +
														"(pOpList:PropBarType.GROUPSTACKED_VERTICAL) | " +
														"(pOpList:PropBarType.GROUPEDCOLORED_VERTICAL) | " +
														"(pOpList:PropBarType.GROUPEDGROUPED_VERTICAL) | " +
														"(pOpList:PropBarType.INTERLEAVED))";

		/// <summary>
		/// PropBar2D true with the seven horizontal types; condition3dHor is the same list with
		/// PropBar2D false.
		/// </summary>
		private string condition2dHor			  = "(pBool:PropBar2D=true) & " +
														"((pOpList:PropBarType.SIMPLE_HORIZONTAL) | " +
														"(pOpList:PropBarType.GROUPED_HORIZONTAL) | " +
														"(pOpList:PropBarType.STACKED_HORIZONTAL) | " +
														"(pOpList:PropBarType.COLORED_HORIZONTAL) | " +
														"(pOpList:PropBarType.GROUPSTACKED_HORIZONTAL) | " +
														"(pOpList:PropBarType.GROUPEDCOLORED_HORIZONTAL) | " +
														"(pOpList:PropBarType.GROUPEDGROUPED_HORIZONTAL))";

		private string condition3dHor			  = "(pBool:PropBar2D=false) & " +
														"((pOpList:PropBarType.SIMPLE_HORIZONTAL) | " +
														"(pOpList:PropBarType.GROUPED_HORIZONTAL) | " +
														"(pOpList:PropBarType.STACKED_HORIZONTAL) | " +
														"(pOpList:PropBarType.COLORED_HORIZONTAL) | " +
														"(pOpList:PropBarType.GROUPSTACKED_HORIZONTAL) | " +
														"(pOpList:PropBarType.GROUPEDCOLORED_HORIZONTAL) | " +
														"(pOpList:PropBarType.GROUPEDGROUPED_HORIZONTAL))";

		/// <summary>
		/// The four 3DGROUP types joined by |; this is the complement of conditionNoBlock.
		/// </summary>
		private string conditionBlockCode		  = "(pOpList:PropBarType.3DGROUP_VERTICAL) | " +
													"(pOpList:PropBarType.3DGROUP_COLOR_VERTICAL) | " +
													"(pOpList:PropBarType.3DGROUP_STACK_VERTICAL) | " +
													"(pOpList:PropBarType.3DGROUP_VERTICAL_GROUP)";



		/// <summary>
		/// Same first two terms as conditionBlock, with the four 3DGROUP types negated. With ticks
		/// on and a group variable, exactly one of conditionBlock and conditionGroupVar holds,
		/// depending on the bar type.
		/// </summary>
		private string conditionGroupVar		  = "(pBool:PropTicksOff=false) &" +
													"(roleCount:RoleGROUP>0) & " +
													"(!(pOpList:PropBarType.3DGROUP_VERTICAL) & " +
													"!(pOpList:PropBarType.3DGROUP_COLOR_VERTICAL) & " +
													"!(pOpList:PropBarType.3DGROUP_STACK_VERTICAL) & " +
													"!(pOpList:PropBarType.3DGROUP_VERTICAL_GROUP))";

		/// <summary>
		/// An OR of twelve bar type names covering both orientations; unlike the other lists it is
		/// not tied to any boolean property.
		/// </summary>
		private string conditionColorBy_Wiz		  = "((pOpList:PropBarType.SIMPLE_VERTICAL) | " +
													"(pOpList:PropBarType.GROUPED_VERTICAL) | " +
													"(pOpList:PropBarType.COLORED_VERTICAL) | " +
													"(pOpList:PropBarType.3DGROUP_VERTICAL) | " +
													"(pOpList:PropBarType.3DGROUP_COLOR_VERTICAL) | " +
													"(pOpList:PropBarType.SIMPLE_HORIZONTAL) | " +
													"(pOpList:PropBarType.GROUPED_HORIZONTAL) | " +
													"(pOpList:PropBarType.COLORED_HORIZONTAL) | " +
													"(pOpList:PropBarType.GROUPEDCOLORED_VERTICAL) | " +
													"(pOpList:PropBarType.GROUPCOLORED_HORIZONTAL) | " +
													"(pOpList:PropBarType.GROUPEDGROUPED_VERTICAL) | " +
													"(pOpList:PropBarType.GROUPEDGROUPED_HORIZONTAL))";

		/// <summary>
		/// Starts false for every new model instance.
		/// </summary>
		private bool bPropBar2DSetbyCode = false;

		#region Constructors
        /// <summary>
        /// InitializeComponent runs first, so the designer-built components exist before any
        /// metadata is set.
        /// </summary>
        public BarGraphModel()
        {
            InitializeComponent();

            // set protected task resources to match what they are in the constructor of the base class
            TaskInfoResourceMgr = TaskTranslate;
            
            // FullName is the assembly's display name, so it carries the version, culture and
            // public key token along with the simple name.
            this._AddInName = Assembly.GetExecutingAssembly().FullName;
            // These Key fields hold resource key names such as "_TaskName". They are not display
            // text, and they sit alongside TaskInfoResourceMgr, which was just pointed at the
            // Translate manager.
            this.AddInDescriptionKey = "_AddInDescription";
            this.FriendlyNameKey = "_FriendlyName";
            this.TaskNameKey = "_TaskName";
            this.WizardNameKey = "_WizardName";
            _TaskCategoryID = TaskCategories.ANALYSIS_C;
            this.TaskDescriptionKey = "_TaskDescription";
            // A fixed identifier string assigned identically in every instance.
            this._CLSID = "9439748D-30D9-4B3D-BC4F-DCB925A0AC3F";
            _RequiresData = true;
            _GeneratesListOutput = true;
            this.ProcsUsedKey = "_ProcsUsed";
            // The STAT product is required and no product is optional.
            _ProductsRequired = GARRETRAProducts.STAT;
            _ProductsOptional = GARRETRAProducts.NONE;

            // Together with _MinorVersion this gives version 3.0.
            _MajorVersion = 3;
            _MinorVersion = 0;
            
            // can only use one numeric variable
            _NumericColsRequired = 1;
            
            // Two view types are offered: coder and designer.
            _ViewTypes = new ViewType[] {ViewType.CODER, ViewType.DESIGNER};
        }
        #endregion

		#region DefineRoles

		/// <summary>
		/// Define the roles for the data item
		/// </summary>
		public override void DefineRoles()
		{
			// the following sets the translated resources for the roles & options for eventual creation of code
            System.Resources.ResourceManager mgr = new System.Resources.ResourceManager("GARRETRA.EG.Tasks.BarGraph.Translate", System.Reflection.Assembly.GetExecutingAssembly());

			/*** DataItemName **********************/
			State.Roles.DataItemName = RoleCollection.DataItemTerm.Data;

			#region RoleVARS

			// The chart role accepts at most one variable of any listed type. Its option string is
			// empty, unlike the GROUP, SUBGROUP and SUMVAR keywords on the other roles.
			Role var = new Role("RoleCHART", "RoleVAR", this);

            // resources
            var.Label = TaskTranslate.GetString("Chart.Title");
			
			var.MaxNumVars = 1;
			var.GARRETRAOption = "";
            var.Type = Role.RoleTypes.CATEGORICAL | Role.RoleTypes.DISCRETE_NUMERIC | Role.RoleTypes.CONTINUOUS_NUMERIC | Role.RoleTypes.DEPENDENT_ONLY;

			// Each role in this method uses the same pair of settings: no trailing semicolon, but
			// a line break after.
			var.AppendSemicolon = false;
			var.AppendCRLF = true;

			// The handler is subscribed before the role is added to State.Roles, so it is already
			// attached once the role is registered.
			var.StateChanged += new StateChangedEventHandler(ChartRoleChanged); 
            State.Roles.Add(var);

            #endregion

            #region RoleGROUP

            Role group = new Role("RoleGROUP", "RoleINDEP", this);

            // resources & qualifier
            group.Label = TaskTranslate.GetString("Group.Title");
            // MinNumVars and MaxNumVars are both 1, so when this role applies it needs exactly one
            // variable.
            group.MaxNumVars = 1;
            group.MinNumVars = 1;

            group.GARRETRAOption = "GROUP";
            group.ShowEquals = true;
            group.Type = Role.RoleTypes.CATEGORICAL | Role.RoleTypes.DISCRETE_NUMERIC | Role.RoleTypes.CONTINUOUS_NUMERIC | Role.RoleTypes.DEPENDENT_ONLY;

			// Ties the group role to conditionGroup. With STACKED_HORIZONTAL selected the
			// condition is false, while GROUPED_HORIZONTAL makes it true.
			group.Condition.SetExpression(conditionGroup, this);

			group.AppendSemicolon = false;
			group.AppendCRLF = true;

			State.Roles.Add(group);
            
            #endregion

            #region RoleSTACK

            // The stack role takes at most one variable and uses the SUBGROUP option.
            Role stack = new Role("RoleSTACK", "RoleDEP", this);

            //resources & qualifier
            stack.Label = TaskTranslate.GetString("Stack.Title");
            stack.MaxNumVars = 1;
            stack.GARRETRAOption = "SUBGROUP";
            stack.ShowEquals = true; 
            stack.Type = Role.RoleTypes.CATEGORICAL | Role.RoleTypes.DISCRETE_NUMERIC | Role.RoleTypes.CONTINUOUS_NUMERIC | Role.RoleTypes.DEPENDENT_ONLY;

            // Ties the stack role to conditionStack, which holds only for the five stacked bar
            // types.
            stack.Condition.SetExpression(conditionStack, this);
			
			stack.AppendSemicolon = false;
			stack.AppendCRLF = true;
            // RoleBY is removed from this role's exclusions, and RoleSTACK is removed from
            // RoleBY's exclusions further down. Removing both entries lets the two roles be used
            // together; dropping just one would leave the other list still naming its partner.
            stack.ExcludeRoles.Remove("RoleBY");

            State.Roles.Add(stack);


            #endregion

            #region RoleSUM
			// The sum role is optional, taking zero or one variable, and uses the SUMVAR option.
			Role sum = new Role("RoleSUM", "RoleWEIGHT", this);

            // resources & qualifier
            sum.Label = TaskTranslate.GetString("Sum.Title");
			sum.GARRETRAOption = "SUMVAR";
			sum.MinNumVars = 0;
			sum.MaxNumVars = 1;
			sum.ShowEquals = true; 
            // Accepts only continuous numeric variables, unlike the other roles, which also take
            // categorical and discrete numeric ones.
            sum.Type = Role.RoleTypes.CONTINUOUS_NUMERIC | Role.RoleTypes.DEPENDENT_ONLY;
			
			sum.AppendSemicolon = false;
			sum.AppendCRLF = true;

            // roles change
            sum.StateChanged += new StateChangedEventHandler(SumRoleChanged);

            State.Roles.Add(sum);
            
            #endregion

            #region RoleBY

			// currently, only the default role settings are needed (check above)
			Role by = new Role("RoleBY", this);

            //resources
            by.Label = TaskTranslate.GetString("By.Title");

			by.ExcludeRoles.Remove("RoleSTACK");
			// The BY role is added last, after CHART, GROUP, STACK and SUM. It keeps the default
			// settings except for its label and the RoleSTACK exclusion removed above.
			State.Roles.Add(by);

            #endregion

        }
		#endregion
    }
}
