/*
 * Builds the summary statistics task: it declares roles, option properties, titles, custom code
 * slots and output tables, then binds them into templates that write a PROC MEANS step plus
 * optional PROC UNIVARIATE histogram and PROC GPLOT box plot steps. DefineStateObjectDependencies
 * reads the other definitions back from the shared State collections by string key, so it depends
 * on the entries the other Define methods have added. GARRETRACode sorts the input, switches
 * CurrentInputData to the sorted table, and then renders the means, histogram and box plot
 * fragments in that order. ProcessPre3TaskStateXML maps an older XML task state onto the same
 * properties and returns the new state XML. GARRETRACodeValidity refuses settings that would
 * produce no statistic or no output.
 */
using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Xml;
using GARRETRA.EG.Tasks.CommonTaskClasses;

using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.TaskSDK.SmartControls;

using StringArray = System.Collections.ObjectModel.Collection<string>;
using System.Windows.Forms;

namespace GARRETRA.EG.Tasks.SummaryStatistics
{
    #region SummaryStatisticsModel

    /// <summary>
    /// This class represents the state and behavior of the Summary Statistics task
    /// </summary>
    public class SummaryStatisticsModel : TaskModel
    {

        #region Resources
        /// <summary>
        /// Shared by all instances. The static constructor sets them once, the Translatable and
        /// NonTranslatable overrides return them, and DefineViews also reads _TaskTranslate
        /// directly.
        /// </summary>
        internal static TaskResourceManager _TaskTranslate;
        internal static TaskResourceManager _TaskNonTranslate;

        /// <summary>
        /// A static constructor runs once, before the class is first used, so both resource
        /// managers exist before the instance constructor or any Define method looks up a string.
        /// </summary>
        static SummaryStatisticsModel()
        {
            System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
           
            // The base names are the assembly's simple name plus a suffix. For an assembly named
            // Tasks, the managers read "Tasks.Translate" and "Tasks.DoNotTranslate". Labels and
            // descriptions in this file go through the first manager.
            _TaskTranslate = TaskResourceManager.GetResourceManager(asm.GetName().Name + ".Translate", asm);
            _TaskNonTranslate = TaskResourceManager.GetResourceManager(asm.GetName().Name + ".DoNotTranslate", asm);
        }

        /// <summary>
        /// Both overrides return the static managers, so every model instance hands out the same
        /// two objects.
        /// </summary>
        public override TaskResourceManager Translatable { get { return _TaskTranslate; } }
        public override TaskResourceManager NonTranslatable { get { return _TaskNonTranslate; } }
        #endregion

        #region Constructors

        /// <summary>
        /// Construct a TaskModel
        /// </summary>
        public SummaryStatisticsModel()
        {
            // DefineProperties reads imageList.Images[0] and [1] for the plot options, so the
            // image list must exist first. Calling InitializeComponent at the start of the
            // constructor creates it.
            InitializeComponent();

            // manifest information
            this._AddInName = System.Reflection.Assembly.GetExecutingAssembly().FullName;
            this.AddInDescriptionKey = "TaskInfo.AddInDescription";
            this.FriendlyNameKey = "TaskInfo.FriendlyName";
            this.TaskNameKey = "TaskInfo.TaskName";
            this.WizardNameKey = "TaskInfo.WizardName";
            this.TaskDescriptionKey = "TaskInfo.TaskDescription";
            this.ProcsUsedKey = "TaskInfo.ProcsUsed";
            this._CLSID = "F7E9C560-EC4A-4767-923B-31614549E2C2";
            this._TaskCategoryID = TaskCategories.Statistics;
            // The required products are OR-ed, so the value carries both flags. ETS is recorded
            // separately as optional.
            this._ProductsRequired = GARRETRAProducts.BaseGARRETRA | GARRETRAProducts.StatGraph;
            this._ProductsOptional = GARRETRAProducts.ETS;
            // Marks the task as needing input data and as producing listing output.
            // _NumericColsRequired below records a count of one numeric column.
            this._RequiresData = true;
            this._GeneratesListOutput = true;
            this._MajorVersion = 3;
            this._MinorVersion = 1;
            this._NumericColsRequired = 1;
            // The two view types match the two views DefineViews builds: a TaskWizard and a
            // full-panel TaskView.
            this._ViewTypes = new GARRETRA.Shared.AddIns.ViewType[] { GARRETRA.Shared.AddIns.ViewType.Wizard, GARRETRA.Shared.AddIns.ViewType.FullPanels };
        }

        #endregion

        #region Model Methods


        /// <summary>
        /// Creates six roles and adds them to State.Roles. RoleCOPY is built after the other five
        /// but added before RoleBY. Its label comes from the translatable resources, and its
        /// GARRETRAOption is ID. GenerateProcMeansCode later writes that role's code after the BY
        /// role. The CLASS role is hooked to ClassRoleChanged so that the default WAYS list follows
        /// the class count.
        /// </summary>
        public override void DefineRoles()
        {
            base.DefineRoles();

            Role roleVar = new Role("RoleVAR", this);
            Role roleClass = new Role("RoleCLASS", this);
            Role roleFreq = new Role("RoleFREQ", this);
            Role roleWeight = new Role("RoleWEIGHT", this);
            Role roleBy = new Role("RoleBY", this);

            roleClass.AppendSlash = true;

            // Output Variables Role
            Role outRole = new Role("RoleCOPY", "RoleVAR", this);
            // A minimum of zero variables lets the ID role stay empty. Because the type flags are
            // OR-ed, both numeric and character columns are accepted.
            outRole.MinNumVars = 0;
            outRole.Label = Translatable.GetString("Roles.RoleCOPY.Label");
            outRole.GARRETRAOption = "ID";
            outRole.Type = Role.RoleTypes.Numeric | Role.RoleTypes.Char;

            // Each of the other five roles lists RoleCOPY as excluded, so a column used as an ID
            // variable is kept out of the analysis, class, frequency, weight and BY roles.
            roleVar.ExcludeRoles.Add("RoleCOPY");
            roleClass.ExcludeRoles.Add("RoleCOPY");
            roleFreq.ExcludeRoles.Add("RoleCOPY");
            roleWeight.ExcludeRoles.Add("RoleCOPY");
            roleBy.ExcludeRoles.Add("RoleCOPY");

            // VAR and CLASS take each other off their exclusion lists, so one column may sit in
            // both the analysis and the class role.
            roleClass.ExcludeRoles.Remove("RoleVAR");
            roleVar.ExcludeRoles.Remove("RoleCLASS");
            roleVar.AllowCustomCode = true;
            roleClass.AllowCustomCode = true;

            // ClassRoleChanged receives every state change of the CLASS role. It ignores events
            // other than a variable being added or removed.
            roleClass.StateChanged += new StateChangedEventHandler(ClassRoleChanged);

            this.State.Roles.Add(roleVar);
            this.State.Roles.Add(roleClass);
            this.State.Roles.Add(roleFreq);
            this.State.Roles.Add(roleWeight);
            this.State.Roles.Add(outRole);
            this.State.Roles.Add(roleBy);
        }


        /// <summary>
        /// Creates a PropertyString named name, copies each argument onto the matching member,
        /// conditions it on expression, and adds it to State.Properties. DefineProperties uses it
        /// for the seven OUTPUT statement items, such as "LCLM()=", each of which depends on an
        /// AdditionalStats option.
        /// </summary>
        protected void AddPropertyString(string name, ResourceID descID, string garretraCode, int tabCount, 
            bool showEquals, string expression, bool crlf, bool parameterizable)
        {
            PropertyString codeString = new PropertyString(name, this);
            codeString.Description.ID = descID;
            codeString.Value = garretraCode;
            codeString.TabCount = tabCount;
            codeString.ShowEquals = showEquals;
            codeString.Condition.SetExpression(expression, this);
            codeString.AppendCRLF = crlf;
            codeString.Parameterizable = parameterizable;
            this.State.Properties.Add(codeString);
        }

        /// <summary>
        /// Builds every option property that the generated code reads. BasicStats, Percentiles,
        /// AdditionalStats and Plots are multi-select lists. QuantileMethod, MaxDec, IDMIN and ways
        /// are single-choice lists, each with an explicit default Value. Many properties carry
        /// conditions that name roles or other properties. HistogramCode, BoxPlotCode and
        /// ProcMeansCode are created here with no text and are filled in
        /// DefineStateObjectDependencies.
        /// </summary>
        public override void DefineProperties()
        {
            base.DefineProperties();

            // Each option pairs a key with the keyword written into PROC MEANS, for example key
            // "Stddev" with keyword "STD". Conditions, migration and the validity checks refer to
            // options by their key.
            PropertyOptionList basicStatsOptionList = new PropertyOptionList("BasicStats", this);
            basicStatsOptionList.MutuallyExclusive = false;
            basicStatsOptionList.Description.ID = new ResourceID("grpBasicStats.Description", this.Translatable);
            basicStatsOptionList.LinePerOption = true;
            basicStatsOptionList.AppendCRLF = false;

            // The boolean after the resource id marks the option as selected by default. A new
            // task therefore starts with MEAN, STD, MIN, MAX and N.
            basicStatsOptionList.Options.Add("Mean", "MEAN", new ResourceID("grpBasicStats.Mean", this.Translatable), true, this);
            basicStatsOptionList.Options.Add("Stddev", "STD", new ResourceID("grpBasicStats.Stddev", this.Translatable), true, this);
            basicStatsOptionList.Options.Add("Stderr", "STDERR", new ResourceID("grpBasicStats.Stderr", this.Translatable), false, this);
            basicStatsOptionList.Options.Add("Var", "VAR", new ResourceID("grpBasicStats.Var", this.Translatable), false, this);
            basicStatsOptionList.Options.Add("Min", "MIN", new ResourceID("grpBasicStats.Min", this.Translatable), true, this);
            basicStatsOptionList.Options.Add("Max", "MAX", new ResourceID("grpBasicStats.Max", this.Translatable), true, this);
            basicStatsOptionList.Options.Add("Range", "RANGE", new ResourceID("grpBasicStats.Range", this.Translatable), false, this);
            basicStatsOptionList.Options.Add("Sum", "SUM", new ResourceID("grpBasicStats.Sum", this.Translatable), false, this);
            basicStatsOptionList.Options.Add("SumWgt", "SUMWGT", new ResourceID("grpBasicStats.SumWgt", this.Translatable), false, this);
            basicStatsOptionList.Options.Add("N", "N", new ResourceID("grpBasicStats.N", this.Translatable), true, this);
            basicStatsOptionList.Options.Add("NMISS", "NMISS", new ResourceID("grpBasicStats.NMISS", this.Translatable), false, this);
            // SumWgt is conditioned on the WEIGHT role holding at least one variable.
            basicStatsOptionList.Options["SumWgt"].Condition.SetExpression("role:RoleWEIGHT.count > 0", this);
            basicStatsOptionList.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Statistics", Translatable);

            this.State.Properties.Add(basicStatsOptionList);

            // While the N option is cleared, this fragment adds NONOBS. GenerateProcMeansCode
            // appends it right after the BasicStats keywords.
            PropertyCodeFragment noNobsStatCode = new PropertyCodeFragment("NoNOBSFragment", this);
            noNobsStatCode.Fragments[0].Code = " NONOBS ";
            noNobsStatCode.Condition.SetExpression("pOpList:BasicStats.N = false", this);
            this.State.Properties.Add(noNobsStatCode);

            // No percentile starts selected. Choosing any one of them is what turns on the
            // QuantileMethod property further down.
            PropertyOptionList prcttlOptionList = new PropertyOptionList("Percentiles", this);
            prcttlOptionList.Description.ID = new ResourceID("grpPercentiles.Description", this.Translatable);
            prcttlOptionList.MutuallyExclusive = false;
            prcttlOptionList.LinePerOption = true;
            prcttlOptionList.AppendCRLF = false;

            prcttlOptionList.Options.Add("P1", "P1", new ResourceID("grpPercentiles.P1", this.Translatable), false, this);
            prcttlOptionList.Options.Add("P5", "P5", new ResourceID("grpPercentiles.P5", this.Translatable), false, this);
            prcttlOptionList.Options.Add("P10", "P10", new ResourceID("grpPercentiles.P10", this.Translatable), false, this);
            // Keys and keywords differ for the quartiles: P25, P50 and P75 write Q1, MEDIAN and
            // Q3. The migration code still addresses these options by their P keys.
            prcttlOptionList.Options.Add("P25", "Q1", new ResourceID("grpPercentiles.Q1", this.Translatable), false, this);
            prcttlOptionList.Options.Add("P50", "MEDIAN", new ResourceID("grpPercentiles.MEDIAN", this.Translatable), false, this);
            prcttlOptionList.Options.Add("P75", "Q3", new ResourceID("grpPercentiles.Q3", this.Translatable), false, this);
            prcttlOptionList.Options.Add("P90", "P90", new ResourceID("grpPercentiles.P90", this.Translatable), false, this);
            prcttlOptionList.Options.Add("P95", "P95", new ResourceID("grpPercentiles.P95", this.Translatable), false, this);
            prcttlOptionList.Options.Add("P99", "P99", new ResourceID("grpPercentiles.P99", this.Translatable), false, this);
            prcttlOptionList.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Statistics", Translatable);

            this.State.Properties.Add(prcttlOptionList);

            PropertyOptionList otherStatsOptionList = new PropertyOptionList("AdditionalStats", this);
            otherStatsOptionList.Description.ID = new ResourceID("grpAdditionalStats.Description", this.Translatable);
            otherStatsOptionList.MutuallyExclusive = false;
            otherStatsOptionList.LinePerOption = true;
            otherStatsOptionList.AppendCRLF = false;

            // TandProbT writes two keywords, "T PROBT", from one option, and UCSS writes USS. The
            // LCLM to UCSSOUT strings below test these AdditionalStats keys.
            otherStatsOptionList.Options.Add("CLM", "CLM", new ResourceID("grpAdditionalStats.CLM", this.Translatable), false, this);
            otherStatsOptionList.Options.Add("TandProbT", "T PROBT", new ResourceID("grpAdditionalStats.TProbT", this.Translatable), false, this);
            otherStatsOptionList.Options.Add("CV", "CV", new ResourceID("grpAdditionalStats.CV", this.Translatable), false, this);
            otherStatsOptionList.Options.Add("CSS", "CSS", new ResourceID("grpAdditionalStats.CSS", this.Translatable), false, this);
            otherStatsOptionList.Options.Add("UCSS", "USS", new ResourceID("grpAdditionalStats.USS", this.Translatable), false, this);
            otherStatsOptionList.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Statistics", Translatable);

            this.State.Properties.Add(otherStatsOptionList);

            // These seven strings are the items of the OUTPUT statement for the AdditionalStats
            // choices. Each is a keyword plus "()=" and is conditioned on its option, so selecting
            // CLM turns on both LCLM()= and UCLM()=. They fill slots {3} to {9} of the OUTPUT
            // template in DefineStateObjectDependencies.
            AddPropertyString("LCLM", new ResourceID("grpAdditionalStats.CLM", Translatable),
                "LCLM()=", 2, false, "pOpList:AdditionalStats.CLM", true, false);

            AddPropertyString("UCLM", new ResourceID("grpAdditionalStats.CLM", Translatable),
                "UCLM()=", 2, false, "pOpList:AdditionalStats.CLM", true, false);

            AddPropertyString("T", new ResourceID("grpAdditionalStats.TProbT", Translatable),
                "T()=", 2, false, "pOpList:AdditionalStats.TandProbT", true, false);
            
            AddPropertyString("PROBT", new ResourceID("grpAdditionalStats.TProbT", Translatable),
                "PROBT()=", 2, false, "pOpList:AdditionalStats.TandProbT", true, false);
            
            AddPropertyString("CVOUT", new ResourceID("grpAdditionalStats.CV", Translatable),
                "CV()=", 2, false, "pOpList:AdditionalStats.CV", true, false);
            
            AddPropertyString("CSSOUT", new ResourceID("grpAdditionalStats.CSS", Translatable),
                "CSS()=", 2, false, "pOpList:AdditionalStats.CSS", true, false);
            
            AddPropertyString("UCSSOUT", new ResourceID("grpAdditionalStats.USS", Translatable),
                "USS()=", 2, false, "pOpList:AdditionalStats.UCSS", true, false);

            // A single-choice list that shows its option name with an equals sign, giving QMETHOD
            // with OS or P2. Its any(true) condition means it applies only while at least one
            // percentile is selected.
            PropertyOptionList quantileMeth = new PropertyOptionList("QuantileMethod", this);
            quantileMeth.Description.ID = new ResourceID("quantileMethod.Description", this.Translatable);
            quantileMeth.MutuallyExclusive = true;
            quantileMeth.GARRETRAOption = "QMETHOD";
            quantileMeth.ShowGARRETRAOption = true;
            quantileMeth.ShowEquals = true;

            quantileMeth.Options.Add("OS", "OS", new ResourceID("quantileMethod.OS", this.Translatable), this);
            quantileMeth.Options.Add("P2", "P2", new ResourceID("quantileMethod.P2", this.Translatable), this);

            // OS is the default. Migration switches the choice to P2 only when the old flag is
            // non-zero.
            quantileMeth.Value = quantileMeth.Options["OS"];
            quantileMeth.Condition.SetExpression("pOpList:Percentiles.any(true)", this);
            quantileMeth.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Options", Translatable);

            this.State.Properties.Add(quantileMeth);


            // Each MaxDec option carries its whole text, such as "MAXDEC=3", so the option name
            // and equals sign are switched off. Migration picks an option by its position in the
            // list, so the order of these ten options matters: index 0 is _0 and index 9 is Best.
            PropertyOptionList maxDec = new PropertyOptionList("MaxDec", this);
            maxDec.Description.ID = new ResourceID("maxDecimal.Description", this.Translatable);
            maxDec.MutuallyExclusive = true;
            maxDec.ShowGARRETRAOption = false;
            maxDec.ShowEquals = false;

            maxDec.Options.Add("_0", "MAXDEC=0", new ResourceID("maxDecimal.0", this.Translatable));
            maxDec.Options.Add("_1", "MAXDEC=1", new ResourceID("maxDecimal.1", this.Translatable));
            maxDec.Options.Add("_2", "MAXDEC=2", new ResourceID("maxDecimal.2", this.Translatable));
            maxDec.Options.Add("_3", "MAXDEC=3", new ResourceID("maxDecimal.3", this.Translatable));
            maxDec.Options.Add("_4", "MAXDEC=4", new ResourceID("maxDecimal.4", this.Translatable));
            maxDec.Options.Add("_5", "MAXDEC=5", new ResourceID("maxDecimal.5", this.Translatable));
            maxDec.Options.Add("_6", "MAXDEC=6", new ResourceID("maxDecimal.6", this.Translatable));
            maxDec.Options.Add("_7", "MAXDEC=7", new ResourceID("maxDecimal.7", this.Translatable));
            maxDec.Options.Add("_8", "MAXDEC=8", new ResourceID("maxDecimal.8", this.Translatable));
            // Best is the default and has empty text, so no MAXDEC option is written when it is
            // chosen.
            maxDec.Options.Add("Best", "", new ResourceID("maxDecimal.BEST", this.Translatable));

            maxDec.Value = maxDec.Options["Best"];
            maxDec.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Options", Translatable);

            this.State.Properties.Add(maxDec);

            // Used only while CLM is selected. The values come from the two-sided level list, and
            // the level starts at 95 percent. Because OnlyAllowValuesInList is false, a level
            // outside the list may also be entered.
            PropertyConfidenceLevel level = new PropertyConfidenceLevel("ConfLevel", this);
            level.Description.ID = new ResourceID("propConfLevel.Description", this.Translatable);
            level.Condition.SetExpression("pOpList:AdditionalStats.CLM", this);

            level.OnlyAllowValuesInList = false;
            level.Values.Populate(ConfLevelCollection.Levels.twoSided);
            level.SetPercentValue(95);
            level.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Options", Translatable);

            this.State.Properties.Add(level);

            // Min writes "PRINTIDVARS IDMIN", and Max, the default, writes "PRINTIDVARS".
            PropertyOptionList idmin = new PropertyOptionList("IDMIN", this);
            idmin.Description.ID = new ResourceID("IDMIN.Description", this.Translatable);
            idmin.MutuallyExclusive = true;

            idmin.Options.Add("Min", "PRINTIDVARS IDMIN", new ResourceID("IDMIN.Min", this.Translatable), this);
            idmin.Options.Add("Max", "PRINTIDVARS", new ResourceID("IDMIN.Max", this.Translatable), this);

            idmin.Value = idmin.Options["Max"];
            // Applies only when RoleCOPY holds a variable and show is true.
            idmin.Condition.SetExpression("role:RoleCOPY.count > 0 & pBool:show", this);
            idmin.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Options", Translatable);

            this.State.Properties.Add(idmin);


            // Neither plot option writes text of its own. They drive the HistogramCode and
            // BoxPlotCode conditions, the matching title sections, the choice of sort in
            // GARRETRACode, and the output checks in GARRETRACodeValidity. Parameterizable is off
            // for this list.
            PropertyOptionList plot = new PropertyOptionList("Plots", this);
            plot.Description.ID = new ResourceID("propertyPlots.Description", this.Translatable);
            plot.MutuallyExclusive = false;
            // Indexes 0 and 1 become the Histogram and Box pictures, so imageList must hold at
            // least two images. Each option gets a new Bitmap built from the list image.
            plot.Options.Add("Histogram", "", new ResourceID("Plots.Hist", Translatable), false, new System.Drawing.Bitmap(imageList.Images[0]), this);
            plot.Options.Add("Box", "", new ResourceID("Plots.Box", Translatable), false, new System.Drawing.Bitmap(imageList.Images[1]), this);
            plot.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Output", Translatable);
            plot.Parameterizable = false;
            this.State.Properties.Add(plot);

            // Only the conditions are set for the histogram and box plot fragments here. Their
            // templates are attached in DefineStateObjectDependencies.
            PropertyCodeFragment histogramCode = new PropertyCodeFragment("HistogramCode", this);
            histogramCode.Condition.SetExpression("pOpList:Plots.Histogram", this);

            this.State.Properties.Add(histogramCode);

            PropertyCodeFragment boxPlotCode = new PropertyCodeFragment("BoxPlotCode", this);
            boxPlotCode.Condition.SetExpression("pOpList:Plots.Box", this);

            this.State.Properties.Add(boxPlotCode);

            // outds writes no text itself. It gates the out dataset, the OUTPUT statement fragment
            // and the output checks in GARRETRACodeValidity.
            PropertyBool outds = new PropertyBool("outds", this);
            outds.Description.ID = new ResourceID("EnableOutDS.Description", this.Translatable);

            this.State.Properties.Add(outds);

            // show switches between two code texts. True writes FW=12 and PRINTALLTYPES on
            // separate lines, and false writes NOPRINT. It starts true, and migration sets it true
            // only when the old no-print value is 0.
            PropertyBool show = new PropertyBool("show", this);
            show.Description.ID = new ResourceID("Show.Description", this.Translatable);
            show.FalseCode = "NOPRINT";
            show.TrueCode = "FW=12\r\nPRINTALLTYPES";
            show.Value = true;
            show.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Output", Translatable);

            this.State.Properties.Add(show);

            // Only Nway writes text, NWAY. All and Specify write nothing here; Specify instead
            // turns on specifyWays. The whole list applies only when the CLASS role has variables.
            PropertyOptionList ways = new PropertyOptionList("ways", this);
            ways.Description.ID = new ResourceID("Ways.Description", this.Translatable);
            ways.MutuallyExclusive = true;

            ways.Options.Add("Nway", "NWAY", new ResourceID("Ways.Nway", this.Translatable));
            ways.Options.Add("All", "", new ResourceID("Ways.All", this.Translatable));
            ways.Options.Add("Specify", "", new ResourceID("Ways.Specify", this.Translatable));

            ways.Value = ways.Options["Nway"];
            ways.Condition.SetExpression("role:RoleCLASS.count > 0", this);
            ways.Parameterizable = false;
            ways.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Output", Translatable);

            this.State.Properties.Add(ways);
            
            // Writes the WAYS keyword followed by the user's items and a semicolon. The items are
            // separated by commas, duplicates and empty items are refused, and reordering is off.
            // The condition requires both class variables and the Specify choice.
            PropertyUserItemList speWaysText = new PropertyUserItemList("specifyWays", this);
            speWaysText.Description.ID = new ResourceID("SpecifyWays.Description", this.Translatable);

            speWaysText.GARRETRAOption = "WAYS";
            speWaysText.ShowGARRETRAOption = true;

            speWaysText.AllowDuplicates = false;
            speWaysText.AllowNullItem = false;
            speWaysText.AllowReordering = false;
            speWaysText.ShowSpaceAfterGARRETRAOption = true;
            speWaysText.Delimiter = ',';
            speWaysText.ExpansionDelimiter = ",";
            speWaysText.ListType = PropertyUserItemList.ListTypes.Other;
            speWaysText.ShowEquals = false;
            speWaysText.AppendSemicolon = true;

            // "0" is the default list for zero class variables, the same string
            // DefaultSpecifyWaysString(0) returns. ClassRoleChanged therefore sees the list as
            // untouched and replaces it when the first class variable is added.
            speWaysText.Items.Add("0");
            speWaysText.ExpandRangeValues = true;

            speWaysText.Condition.SetExpression("(role:RoleCLASS.count > 0) & pOpList:ways.Specify", this);
            speWaysText.Parameterizable = false;
            speWaysText.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Output", Translatable);
            this.State.Properties.Add(speWaysText);
            

            // Carries no condition. GARRETRACode appends it for every run, and its text comes from
            // GenerateProcMeansCode.
            PropertyCodeFragment procMeansCode = new PropertyCodeFragment("ProcMeansCode", this);
            this.State.Properties.Add(procMeansCode);
        }


        /// <summary>
        /// Adds four title sections, each written with its own GARRETRAOption. The histogram and
        /// box plot titles follow their Plots options. The footnote takes its default from the
        /// global footnote setting instead of a task resource string.
        /// </summary>
        public override void DefineTitles()
        {
            base.DefineTitles();

            TitleSection meansTitle = new TitleSection("TitleMeans", this);
            meansTitle.Description.ID = new ResourceID("Titles.Means.Description", this.Translatable);
            meansTitle.TaskDefault.ID = new ResourceID("Titles.Means.Default", this.Translatable);
            meansTitle.GARRETRAOption = "TITLE";

            this.State.Titles.Add(meansTitle);

            TitleSection histTitle = new TitleSection("TitleHistogramPlot", this);
            histTitle.Description.ID = new ResourceID("Titles.Histogram.Description", this.Translatable);
            histTitle.TaskDefault.ID = new ResourceID("Titles.Histogram.Default", this.Translatable);
            histTitle.Condition.SetExpression("pOpList:Plots.Histogram", this);
            histTitle.GARRETRAOption = "TITLE";

            this.State.Titles.Add(histTitle);

            TitleSection boxTitle = new TitleSection("TitleBoxPlot", this);
            boxTitle.Description.ID = new ResourceID("Titles.Box.Description", this.Translatable);
            boxTitle.TaskDefault.ID = new ResourceID("Titles.Box.Default", this.Translatable);
            boxTitle.Condition.SetExpression("pOpList:Plots.Box", this);
            boxTitle.GARRETRAOption = "TITLE";

            this.State.Titles.Add(boxTitle);

            TitleSection footnote = new TitleSection("Footnote", this);
            footnote.GlobalDefaultType = TitleSection.GlobalDefaultTypes.Footnote;
            footnote.Description.ID = new ResourceID("Titles.Footnote.Description", this.Translatable);
            footnote.GARRETRAOption = "FOOTNOTE";

            this.State.Titles.Add(footnote);
        }

        /// <summary>
        /// Adds twelve named slots for user code. GenerateProcMeansCode reads the PROC MEANS, VAR
        /// and CLASS slots, and outputCode reads the two output slots. The histogram template reads
        /// the univariate slots, and GenerateBoxPlotCode reads the GPLOT and plot statement slots.
        /// ProcessPre3TaskStateXML fills them from an old state.
        /// </summary>
        public override void DefineCustomCode()
        {
            base.DefineCustomCode();
            this.State.CustomCode.Add(new CustomCodePiece("BeforeProcMeans", this));
            this.State.CustomCode.Add(new CustomCodePiece("InProcMeans", this));
            this.State.CustomCode.Add(new CustomCodePiece("BeforeVarStmt", this));
            this.State.CustomCode.Add(new CustomCodePiece("BeforeClassStmt", this));
            this.State.CustomCode.Add(new CustomCodePiece("BeforeOutputStmt", this));
            this.State.CustomCode.Add(new CustomCodePiece("InOutputStmt", this));

            this.State.CustomCode.Add(new CustomCodePiece("BeforeProcUnivariate", this));
            this.State.CustomCode.Add(new CustomCodePiece("InProcUnivariate", this));
            this.State.CustomCode.Add(new CustomCodePiece("BeforeProcGPlot", this));
            this.State.CustomCode.Add(new CustomCodePiece("InProcGPlot", this));
            this.State.CustomCode.Add(new CustomCodePiece("BeforePlotStmt", this));
            this.State.CustomCode.Add(new CustomCodePiece("InPlotStmt", this));
        }


        /// <summary>
        /// Defines two tables: a work table that receives the sorted input, and the optional output
        /// table written by the OUTPUT statement.
        /// </summary>
        public override void DefineOutputDatasets()
        {
            base.DefineOutputDatasets();

            // DefineCurrentInputData binds this table to input slot 1, which GARRETRACode selects
            // after sorting.
            Dataset sortOut = new Dataset("sorted", this);
            sortOut.DatasetType = Dataset.DatasetTypes.Work;
            sortOut.RootName = "SORTTempTableSorted";
            sortOut.AutoName = true;
            this.State.OutputData.Add(sortOut);

            Dataset meansOut = new Dataset("out", this);
            meansOut.DatasetType = Dataset.DatasetTypes.Output;
            // The root name carries the trimmed input member name. A member "CLASS " gives
            // "MEANSummaryStatsCLASS", and with no active data the root is plain
            // "MEANSummaryStats". ActiveDataHasChanged rebuilds the name with the same expression,
            // so the two places must stay alike.
            meansOut.RootName = string.Format("MEANSummaryStats{0}", ActiveData.Exists ? ActiveData.Member.Trim() : string.Empty);
            meansOut.AutoName = true;
            meansOut.GARRETRAOption = "OUT";
            meansOut.ShowLabel = true;
            meansOut.Description.ID = new ResourceID("OutDS.Description", this.Translatable);
            
            // Binds the first parameter of the OutDS.Description string to the active data's
            // ShortName.
            meansOut.Description.ID.Parameters[0] = new Parameter(ActiveData, "ShortName");
            

            // The table is produced only while outds is on. outputCode uses the same condition, so
            // the OUTPUT statement and its table appear together.
            meansOut.Condition.SetExpression("pBool:outds", this);
            this.State.OutputData.Add(meansOut);
        }

        public override void DefineCurrentInputData()
        {
            base.DefineCurrentInputData();

            // Slot 0 is the task's source data, and slot 1 is the work table written by the sort
            // step. GARRETRACode switches between them by setting the sort state.
            this.CurrentInputData.Set(0, this.ActiveData);
            this.CurrentInputData.Set(1, this.State.OutputData["sorted"]);
        }




        /// <summary>
        /// Add any state object dependencies to this method.
        /// </summary>
        public override void DefineStateObjectDependencies()
        {
            // Every template built here refers to roles, properties, custom code and output tables
            // by key, so it relies on the entries the other Define methods have added. It adds
            // WaysFragment and outputCode and fills the empty fragments that DefineProperties
            // created.
            base.DefineStateObjectDependencies();


            // Writes " WAYS " among the OUTPUT statement options when class variables exist. It
            // fills slot {10}, just ahead of INHERIT.
            PropertyCodeFragment waysCode = new PropertyCodeFragment("WaysFragment", this);
            waysCode.Fragments[0].Code = " WAYS ";
            waysCode.Condition.SetExpression("role:RoleCLASS.count > 0", this);
            this.State.Properties.Add(waysCode);

            PropertyCodeFragment outputCode = new PropertyCodeFragment("outputCode", this);
            // Slot map: {11} BeforeOutputStmt code comes before the statement, {0} is the out
            // table, and {1} and {2} are the BasicStats and Percentiles keywords. {3} to {9} are
            // the seven AdditionalStats items, {10} is WaysFragment, and {12} is InOutputStmt code
            // just before the closing semicolon.
            outputCode.Fragments[0].Code = "{11}\r\nOUTPUT {0}{1}{2}\r\n{3}{4}{5}{6}{7}{8}{9}\r\n\t/ AUTONAME AUTOLABEL {10}INHERIT\r\n\t{12};";
            outputCode.Fragments[0].Parameters[0] = new Parameter(this.State.OutputData["out"], "GARRETRACode");
            // BasicStats and Percentiles are given an empty string and "()=" as extra arguments.
            // The same "()=" ending is carried by each of the seven separate AdditionalStats
            // items.
            outputCode.Fragments[0].Parameters[1] = new Parameter(this.State.Properties["BasicStats"], "GARRETRACode", "", "()=");
            outputCode.Fragments[0].Parameters[2] = new Parameter(this.State.Properties["Percentiles"], "GARRETRACode", "", "()=");
            outputCode.Fragments[0].Parameters[3] = new Parameter(this.State.Properties["LCLM"], "GARRETRACode");
            outputCode.Fragments[0].Parameters[4] = new Parameter(this.State.Properties["UCLM"], "GARRETRACode");
            outputCode.Fragments[0].Parameters[5] = new Parameter(this.State.Properties["T"], "GARRETRACode");
            outputCode.Fragments[0].Parameters[6] = new Parameter(this.State.Properties["PROBT"], "GARRETRACode");
            outputCode.Fragments[0].Parameters[7] = new Parameter(this.State.Properties["CVOUT"], "GARRETRACode");
            outputCode.Fragments[0].Parameters[8] = new Parameter(this.State.Properties["CSSOUT"], "GARRETRACode");
            outputCode.Fragments[0].Parameters[9] = new Parameter(this.State.Properties["UCSSOUT"], "GARRETRACode");
            outputCode.Fragments[0].Parameters[10] = new Parameter(this.State.Properties["WaysFragment"], "GARRETRACode");
            outputCode.Fragments[0].Parameters[11] = new Parameter(this.State.CustomCode["BeforeOutputStmt"], "Code");
            outputCode.Fragments[0].Parameters[12] = new Parameter(this.State.CustomCode["InOutputStmt"], "Code");
            // Uses the same condition as the out dataset, so no OUTPUT statement is written while
            // outds is off.
            outputCode.Condition.SetExpression("pBool:outds", this);
            this.State.Properties.Add(outputCode);

            // Fills the fragment created in DefineProperties. Slot map: {0} histogram title, {7}
            // BeforeProcUnivariate code, {1} the current input table, {6} InProcUnivariate
            // options, {2} the VAR role, {8} the FREQ role, {3} and {4} the CLASS and BY
            // statements, {5} format and label code. The comment text inside the step comes from
            // the translatable resources.
            CodeFragment histCode = this.GetPropertyCodeFragment("HistogramCode").Fragments[0];
            histCode.Code = "GOPTIONS xpixels=&_EGCHARTWIDTH ypixels=&_EGCHARTHEIGHT;\r\n"
                + "TITLE;\r\n" 
                + "/*-----------------------------------------------------\r\n" 
                + " * " + Translatable.GetString("HistCode.Comment1") + "\r\n"
                + " */\r\n\r\n"
                + "{0}"
                + "{7}"
                + "PROC UNIVARIATE DATA={1}"
                + "\tNOPRINT"
                + "{6}"
                + "\t;\r\n"
                + "{2}"
                + "{8}"
                + "\r\n\t{3}"
                + "\t{4}\tHISTOGRAM / CAXES=BLACK CFRAME=CXE0E0E0 NOVLABEL"
                + "\r\n\t\tCBARLINE=BLACK CFILL=BLUE PFILL=SOLID WAXIS=1;\r\n"
                + "{5}\r\nRUN; QUIT;\r\n";

            histCode.Parameters[0] = new Parameter(State.Titles["TitleHistogramPlot"], "GARRETRACode");
            histCode.Parameters[1] = new Parameter(this.CurrentInputData, "GARRETRACode", true);
            histCode.Parameters[2] = new Parameter(this.State.Roles["RoleVAR"], "GARRETRACode", this);
            // These two parameters name the public methods GetHistogramClassStatements and
            // GetHistogramByStatement only by string. Renaming either method gives no compile
            // error and leaves these strings pointing at the old name.
            histCode.Parameters[3] = new Parameter(this, "GetHistogramClassStatements");
            histCode.Parameters[4] = new Parameter(this, "GetHistogramByStatement");
            histCode.Parameters[5] = new Parameter(this.State.Roles, "FormatLabelCode");
            histCode.Parameters[6] = new Parameter(this.State.CustomCode["InProcUnivariate"], "Code");
            histCode.Parameters[7] = new Parameter(this.State.CustomCode["BeforeProcUnivariate"], "Code");
            histCode.Parameters[8] = new Parameter(this.State.Roles["RoleFREQ"], "GARRETRACode", this);

            // GenerateBoxPlotCode produces the box plot step whole, so its fragment is a single
            // {0} slot. The means fragment below is built the same way around
            // GenerateProcMeansCode.
            CodeFragment boxplCode = this.GetPropertyCodeFragment("BoxPlotCode").Fragments[0];
            boxplCode.Code = "{0}";
            boxplCode.Parameters[0] = new Parameter(this, "GenerateBoxPlotCode");

            CodeFragment meansCode = this.GetPropertyCodeFragment("ProcMeansCode").Fragments[0];
            meansCode.Code = "{0}";
            meansCode.Parameters[0] = new Parameter(this, "GenerateProcMeansCode");
        }




        /// <summary>
        /// Builds the two views named in the constructor's view types. The wizard gets four pages
        /// in order: data selection, roles, results and titles. The full-panel view gets the data
        /// panel and property panels for BY and CLASS variables. It then adds a Statistics group
        /// holding three sub-panels, followed by plots, results and output panels.
        /// </summary>
        public override void DefineViews()
        {
            base.DefineViews();
             
            // define the wizard view
            TaskWizard wiz = new TaskWizard();


            CommonTaskClasses.DataSelectionPanel sheet = new CommonTaskClasses.DataSelectionPanel();
            sheet.HelpID = 10541;
            sheet.WizardSummary = _TaskTranslate.GetString("DataSelectionPage.WizardSummary");
            wiz.AddPage(sheet);

            RolesPage roleSheet = new RolesPage(); 
            roleSheet.PageDescription = SummaryStatisticsModel._TaskTranslate.GetString("RolesPage.PageDescription");
            // Freq, weight, by variables are defined in Advanced page.
            roleSheet.AdvancedRolesPanel = new AdvancedRolesPanel();
            wiz.AddPage(roleSheet);


            ResultsPage results = new ResultsPage();
            results.PageDescription = SummaryStatisticsModel._TaskTranslate.GetString("ResultsPage.PageDescription");
            wiz.AddPage(results);

            TitlesPage titlesPage = new TitlesPage();
            titlesPage.PageDescription = SummaryStatisticsModel._TaskTranslate.GetString("TitlesPage.PageDescription");
            wiz.AddPage(titlesPage);

            this.Views.Add(wiz);

            // define the FullPanel view
            TaskView fp = new TaskView();
            fp.AddPanel(TaskView.StandardPanels.Data, 10540);
            // BY and CLASS variables each get a property panel that is given this model.
            fp.SetPropertyControlForRoleVariables(this.State.Roles["RoleBY"],
                new ByPropertiesPanel(this));

            fp.SetPropertyControlForRoleVariables(this.State.Roles["RoleCLASS"],
                new ClassPropertiesPanel(this));

            // ColumnsPanel, declared at the end of this class, is an empty Form. The view is given
            // only its type.
            fp.TaskColumnsPanelType = typeof(SummaryStatisticsModel.ColumnsPanel);

            // StatPanel serves as a parent. The basic, percentile and additional statistics panels
            // are added beneath it by passing it as the second argument.
            TaskPanel StatPanel = new TaskPanel(Translatable.GetString("Panel.Statistics"));
            fp.AddPanel(StatPanel);

            BasicStatsPanel basicStatsPanel = new BasicStatsPanel();
            PercentileStatsPanel percentilePanel = new PercentileStatsPanel();
            AdditionalStatsPanel additionalPanel = new AdditionalStatsPanel();

            fp.AddPanel(basicStatsPanel, StatPanel);
            fp.AddPanel(percentilePanel, StatPanel);
            fp.AddPanel(additionalPanel, StatPanel);
            fp.AddPanel(new PlotsPanel());

            fp.AddPanel(new ResultsPanel());

            fp.AddPanel(TaskView.StandardPanels.Output);

            this.Views.Add(fp);

        }



        /// <summary>
        /// Migrates an older XML task state. It connects to build the current state, then applies
        /// each recognised root node to the matching role, property, title or custom code piece.
        /// Root nodes that no case names are skipped, but a code statement with an unknown id
        /// throws. The resulting XmlState is returned in XML3.
        /// </summary>
        public void ProcessPre3TaskStateXML(string XMLPre3, ref string GUID3, out string XML3)
        {
            XmlDocument doc;
            string dmServer = string.Empty;

            // Enable migration
            EnablePre3TaskMigration();

            // Build current task state
            Connect(null);

            doc = new XmlDocument();
            // Malformed XML makes LoadXml throw before any migrated value is applied.
            doc.LoadXml(XMLPre3);

            // We need our DM server first. This needs to be done before the outds section
            foreach (XmlNode rootChildNode in (doc.FirstChild).ChildNodes)
            {
                // This pass reads only the server name; if that node appears more than once, the
                // last value wins. A separate pass means the name is known wherever the output
                // dataset node sits among its siblings.
                switch (rootChildNode.Name)
                {
                    case "m_strDMServer":
                        // GetNamedItem returns null when a node has no Value attribute, so such a
                        // node, here or in the cases below, stops the migration with an exception.
                        dmServer = rootChildNode.Attributes.GetNamedItem("Value").Value;
                        break;

                    default:
                        break;
                }
            }

            // Iterate the root nodes
            foreach (XmlNode rootChildNode in (doc.FirstChild).ChildNodes)
            {
                // Second pass over the same children. A node that matches no case leaves the state
                // unchanged.
                switch (rootChildNode.Name)
                {
                    case "#comment":
                    case "strFriendlyName":
                    {
                        // All Task State Values available on each instance
                        break;
                    }
                    case "m_listVARVars":
                    {
                        XmlNodeToVarRole(rootChildNode, "RoleVAR"); 
                        break;
                    }
                    case "m_listByVars":
                    {
                        XmlNodeToByRole(rootChildNode, "RoleBY" );
                        break;
                    }   
                    case "m_strFreqVar":
                    {
                        Role roleFreq = State.Roles["RoleFREQ"];

                        // An empty name leaves the role empty. A non-empty name is looked up among
                        // the active data's columns and added as the role's variable.
                        string varName = rootChildNode.Attributes.GetNamedItem("Value").Value;
                        if (varName.Length > 0)
                            roleFreq.Variables.Add(this.ActiveData.Columns[varName]);
                        break;
                    }
                    case "m_strWeightVar":
                    {
                        Role roleWeight = State.Roles["RoleWEIGHT"];

                        string varName = rootChildNode.Attributes.GetNamedItem("Value").Value;
                        if (varName.Length > 0)
                            roleWeight.Variables.Add(this.ActiveData.Columns[varName]);
                        break;
                    }
                    case "m_fOutputDatasetCreate":
                    {
                        this.XmlNodeValueFromFlagToPropertyBool("outds", rootChildNode, 1);
                        break;
                    }
                    case "m_listOutputDatasets":
                    {
                        // The output table name is read from the list's first child. The server
                        // name found in the first pass is passed along with it.
                        this.XmlNodeValueToOutputDataSetName("out", rootChildNode.FirstChild, dmServer);
                        break;
                    }
                    case "m_arySections":
                    {
                        XmlNode listGARRETRATitles = rootChildNode;
                        // Each row pairs an id from the old state with the title section that
                        // receives its text. XmlNodeToTitles routes the saved titles through this
                        // table.
                        string[,] titles = new string[,]{
                            {"10136", "TitleMeans"},
                            {"10139", "TitleHistogramPlot"},
                            {"10142", "TitleBoxPlot"},
                            {"10115", "Footnote"}
                        };

                        XmlNodeToTitles(listGARRETRATitles, titles);
                        break;
                    }
                    case "m_mapTaskVarLabels":
                    {
                        XmlNodeToTaskVarLabel(rootChildNode);
                        break;
                    }
                    case "m_mapTaskVarFormats":
                    {
                        XmlNodeToTaskVarFormat(rootChildNode);
                        break;
                    }
                    case "m_mapCodeStatements":
                    {
                        // Each child describes one code statement: m_lResID names the statement,
                        // and m_aryCodePieces holds its pieces. resId is set only when m_lResID is
                        // met, so it has to come before m_aryCodePieces inside the node. Otherwise
                        // the pieces see an empty resId and reach the throwing default case.
                        foreach (XmlNode codeStatementMapNode in rootChildNode.ChildNodes)
                        {
                            string resId = string.Empty;

                            foreach (XmlNode codeStatementChildNode in codeStatementMapNode.ChildNodes)
                            {
                                switch (codeStatementChildNode.Name)
                                {
                                    case "m_lResID":
                                    {
                                        resId = codeStatementChildNode.Attributes.GetNamedItem("Value").Value;
                                        continue;
                                    }
                                    case "m_lID":
                                    case "m_bEnabled":
                                    {
                                        continue;
                                    }
                                    case "m_aryCodePieces":
                                    {
                                        foreach (XmlNode codePiecesNode in codeStatementChildNode.ChildNodes)
                                        {

                                            // Within a piece, m_lstrCode stores the text and
                                            // m_strLabel performs the assignment. A label met
                                            // before the code therefore assigns an empty string.
                                            string codePiece = string.Empty;
                                            
                                            foreach (XmlNode codePieceChild in codePiecesNode.ChildNodes)
                                            {
                                                switch (codePieceChild.Name)
                                                {
                                                    case "m_lstrCode":
                                                    {
                                                        codePiece = codePieceChild.Attributes.GetNamedItem("Value").Value;
                                                        break;
                                                    }
                                                    case "m_strLabel":
                                                    {
                                                        // 10202 - Proc Means
                                                        //10203 Var
                                                        //10204 Class
                                                        //10205 Output
                                                        //10206 PROC UNIVARIATE
                                                        //10207 PROC GPLOT
                                                        //10208 PLOT Statement

                                                        switch (resId)
                                                        {
                                                            // Piece m_aryCodePieces_0 goes to the slot before
                                                            // the statement, and m_aryCodePieces_1 goes to the
                                                            // slot inside it. Other piece names are ignored. For
                                                            // example, id 10205 with piece _1 sets InOutputStmt.
                                                            case "10202":
                                                            {
                                                                switch (codePiecesNode.Name)
                                                                {
                                                                    case "m_aryCodePieces_0":
                                                                    {
                                                                        CustomCodePiece beforeProcMeans = (CustomCodePiece)State.CustomCode["BeforeProcMeans"];
                                                                        beforeProcMeans.UserCode = codePiece;
                                                                        break;
                                                                    }
                                                                    case "m_aryCodePieces_1":
                                                                    {
                                                                        CustomCodePiece inProcMeans = (CustomCodePiece)State.CustomCode["InProcMeans"];
                                                                        inProcMeans.UserCode = codePiece;
                                                                        break;
                                                                    }
                                                                }
                                                                break;
                                                            }
                                                            case "10203":
                                                            {
                                                                switch (codePiecesNode.Name)
                                                                {
                                                                    case "m_aryCodePieces_0":
                                                                    {
                                                                        CustomCodePiece beforeVarStmt = (CustomCodePiece)State.CustomCode["BeforeVarStmt"];
                                                                        beforeVarStmt.UserCode = codePiece;
                                                                        break;
                                                                    }
                                                                    case "m_aryCodePieces_1":
                                                                    {
                                                                        // These VAR and CLASS option keys are looked up in
                                                                        // the same CustomCode collection but are not among
                                                                        // the twelve that DefineCustomCode adds. The cast
                                                                        // expects the entry found to be a CustomCodePiece.
                                                                        CustomCodePiece roleVAROptions = (CustomCodePiece)State.CustomCode["CC_Role_RoleVAR"];
                                                                        roleVAROptions.UserCode = codePiece;
                                                                        break;
                                                                    }
                                                                }
                                                                break;
                                                            }
                                                            case "10204":
                                                            {
                                                                switch (codePiecesNode.Name)
                                                                {
                                                                    case "m_aryCodePieces_0":
                                                                    {
                                                                        CustomCodePiece beforeClassStmt = (CustomCodePiece)State.CustomCode["BeforeClassStmt"];
                                                                        beforeClassStmt.UserCode = codePiece;
                                                                        break;
                                                                    }
                                                                    case "m_aryCodePieces_1":
                                                                    {
                                                                        CustomCodePiece roleClassOptions = (CustomCodePiece)State.CustomCode["CC_RoleInOptions_RoleCLASS"];
                                                                        roleClassOptions.UserCode = codePiece;
                                                                        break;
                                                                    }
                                                                }
                                                                break;
                                                            }
                                                            case "10205":
                                                            {
                                                                switch (codePiecesNode.Name)
                                                                {
                                                                    case "m_aryCodePieces_0":
                                                                    {
                                                                        CustomCodePiece beforeOutStmt = (CustomCodePiece)State.CustomCode["BeforeOutputStmt"];
                                                                        beforeOutStmt.UserCode = codePiece;
                                                                        break;
                                                                    }
                                                                    case "m_aryCodePieces_1":
                                                                    {
                                                                        CustomCodePiece outStmtOption = (CustomCodePiece)State.CustomCode["InOutputStmt"];
                                                                        outStmtOption.UserCode = codePiece;
                                                                        break;
                                                                    }
                                                                }
                                                                break;
                                                            }
                                                            case "10206":
                                                            {
                                                                switch (codePiecesNode.Name)
                                                                {
                                                                    case "m_aryCodePieces_0":
                                                                    {
                                                                        CustomCodePiece beforeUnivariate = (CustomCodePiece)State.CustomCode["BeforeProcUnivariate"];
                                                                        beforeUnivariate.UserCode = codePiece;
                                                                        break;
                                                                    }
                                                                    case "m_aryCodePieces_1":
                                                                    {
                                                                        CustomCodePiece inUnivariate = (CustomCodePiece)State.CustomCode["InProcUnivariate"];
                                                                        inUnivariate.UserCode = codePiece;
                                                                        break;
                                                                    }
                                                                }
                                                                break;
                                                            }
                                                            case "10207":
                                                            {
                                                                switch (codePiecesNode.Name)
                                                                {
                                                                    case "m_aryCodePieces_0":
                                                                    {
                                                                        CustomCodePiece beforeGPlot = (CustomCodePiece)State.CustomCode["BeforeProcGPlot"];
                                                                        beforeGPlot.UserCode = codePiece;
                                                                        break;
                                                                    }
                                                                    case "m_aryCodePieces_1":
                                                                    {
                                                                        CustomCodePiece inGPlot = (CustomCodePiece)State.CustomCode["InProcGPlot"];
                                                                        inGPlot.UserCode = codePiece;
                                                                        break;
                                                                    }
                                                                }
                                                                break;
                                                            }
                                                            case "10208":
                                                            {
                                                                switch (codePiecesNode.Name)
                                                                {
                                                                    case "m_aryCodePieces_0":
                                                                    {
                                                                        CustomCodePiece beforePlot = (CustomCodePiece)State.CustomCode["BeforePlotStmt"];
                                                                        beforePlot.UserCode = codePiece;
                                                                        break;
                                                                    }
                                                                    case "m_aryCodePieces_1":
                                                                    {
                                                                        CustomCodePiece inPlot = (CustomCodePiece)State.CustomCode["InPlotStmt"];
                                                                        inPlot.UserCode = codePiece;
                                                                        break;
                                                                    }
                                                                }
                                                                break;
                                                            }
                                                            // This id sends its two pieces to the framework's
                                                            // before-housekeeping and after-task slots.
                                                            case "28035":
                                                            {
                                                                switch (codePiecesNode.Name)
                                                                {
                                                                    case "m_aryCodePieces_0":
                                                                    {
                                                                        CustomCodePiece beforeUFHousekeeping = (CustomCodePiece)State.CustomCode["Framework_BeforeTaskHousekeepingCode"];
                                                                        beforeUFHousekeeping.UserCode = codePiece;
                                                                        break;
                                                                    }
                                                                    case "m_aryCodePieces_1":
                                                                    {
                                                                        CustomCodePiece afterUFHousekeeping = (CustomCodePiece)State.CustomCode["Framework_AfterTaskCode"];
                                                                        afterUFHousekeeping.UserCode = codePiece;
                                                                        break;
                                                                    }
                                                                }
                                                                break;
                                                            }
                                                            // Any other id, including an empty one, ends the
                                                            // whole migration with this exception.
                                                            default:
                                                            {
                                                                throw new Exception("Unhandled custom code piece (ResID=" + resId + ")");
                                                            }
                                                        }
                                                        break;
                                                    }
                                                    default:
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    }
                                    default:
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                        break;
                    }
                    case "m_listIDVars":
                    {
                        // Each child is decoded by XmlNodeToVariablesListItem. A null name skips
                        // the child; otherwise the column with that name is added to the ID role.
                        Role roleCopy = State.Roles["RoleCOPY"];
                        foreach (XmlNode node in rootChildNode.ChildNodes)
                        {
                            string varName;
                            StringDictionary Options;
                            XmlNodeToVariablesListItem(node, out varName, out Options);
                            if (varName != null)
                            {
                                Variable copyVar = ActiveData.Columns[varName];
                                roleCopy.Variables.Add(copyVar);
                            }
                        }
                        break;
                    }
                    case "m_listMeansClassVars":
                    {
                        Role roleClass = State.Roles["RoleCLASS"];
                        foreach (XmlNode node in rootChildNode.ChildNodes)
                        {
                            string varName;
                            StringDictionary Options;
                            XmlNodeToVariablesListItem(node, out varName, out Options);
                            if (varName != null)
                            {
                                Variable classVar = ActiveData.Columns[varName];
                                roleClass.Variables.Add(classVar);
                                // m_fOptions is a bit set. Bits 1, 2 and 4 choose the sort basis,
                                // in that priority, with Unformatted as the fallback. Bit 32 means
                                // descending, 16 includes missing values, and 64 turns on
                                // multilabel formats. For example, 34 (32+2) gives Formatted,
                                // Descending, Exclude and no multilabel.
                                if (Options.ContainsKey("m_fOptions"))
                                {
                                    int fOptions = Convert.ToInt32(Options["m_fOptions"], System.Globalization.NumberFormatInfo.InvariantInfo);
                                    VariableProperties varProps = roleClass.VariableProperties[varName];
                                    PropertyOptionList varSortBy = varProps.GetPropertyOptionList("SortBy");
                                    if ((fOptions & 1) == 1)
                                    {
                                        varSortBy.Value = varSortBy.Options["Data"];
                                    }
                                    else if ((fOptions & 2) == 2)
                                    {
                                        varSortBy.Value = varSortBy.Options["Formatted"];
                                    }
                                    else if ((fOptions & 4) == 4)
                                    {
                                        varSortBy.Value = varSortBy.Options["Freq"];
                                    }
                                    else
                                    {
                                        varSortBy.Value = varSortBy.Options["Unformatted"];
                                    }

                                    PropertyOptionList varSortHow = varProps.GetPropertyOptionList("SortHow");
                                    if ((fOptions & 32) == 32)
                                    {
                                        varSortHow.Value = varSortHow.Options["Descending"];
                                    }
                                    else
                                    {
                                        varSortHow.Value = varSortHow.Options["Ascending"];       
                                    }

                                    PropertyOptionList varMissingVals = varProps.GetPropertyOptionList("MissingValues");
                                    if ((fOptions & 16) == 16)
                                    {
                                        varMissingVals.Value = varMissingVals.Options["Include"];
                                    }
                                    else
                                    {
                                        varMissingVals.Value = varMissingVals.Options["Exclude"];     
                                    }

                                    PropertyBool varMultiLabel = varProps.GetPropertyBool("MultiLabelFormats");
                                    varMultiLabel.Value = (fOptions & 64 ) == 64;
                                }
                            }
                        }
                        break;
                    }
                    case "m_iMaxdec":
                    {
                        PropertyOptionList opList = this.State.Properties.GetPropertyOptionList("MaxDec");
                        // The stored number is used as a position in the MaxDec option list, so 2
                        // selects _2 (MAXDEC=2) and 9 selects Best.
                        opList.Value = opList.Options[Convert.ToInt32(rootChildNode.Attributes.GetNamedItem("Value").Value, System.Globalization.NumberFormatInfo.InvariantInfo)]; 
                        break;
                    }
                    case "m_bNoPrint":
                    {
                        PropertyBool show = this.State.Properties.GetPropertyBool("show");
                        // show becomes true only when the stored value is 0, and any other value
                        // turns printing off.
                        show.Value = Convert.ToInt32(rootChildNode.Attributes.GetNamedItem("Value").Value, System.Globalization.NumberFormatInfo.InvariantInfo) == 0;
                        break;
                    }
                    case "m_bOutIdMin":
                    {
                        PropertyOptionList idmin = this.State.Properties.GetPropertyOptionList("IDMIN");
                        // Any non-zero value picks Min (PRINTIDVARS IDMIN), and 0 picks Max.
                        if (Convert.ToInt32(rootChildNode.Attributes.GetNamedItem("Value").Value, System.Globalization.NumberFormatInfo.InvariantInfo) != 0)
                        {
                            idmin.Value = idmin.Options["Min"];
                        }
                        else
                        {
                            idmin.Value = idmin.Options["Max"];
                        }
                        break;
                    }
                    case "m_bBoxPlot":
                    {
                        PropertyOptionList propInteractionOptList = this.State.Properties.GetPropertyOptionList("Plots");
                        Option chkPlotBox = propInteractionOptList.Options["Box"];
                        // Any non-zero value selects the plot option and 0 clears it. Box and
                        // Histogram are set independently, each from its own node.
                        chkPlotBox.Selected = !(Convert.ToInt32(rootChildNode.Attributes.GetNamedItem("Value").Value, System.Globalization.NumberFormatInfo.InvariantInfo) == 0);
                        break;
                    }
                    case "m_bHistPlot":
                    {
                        PropertyOptionList propInteractionOptList = this.State.Properties.GetPropertyOptionList("Plots");
                        Option chkPlotHist = propInteractionOptList.Options["Histogram"];
                        chkPlotHist.Selected = !(Convert.ToInt32(rootChildNode.Attributes.GetNamedItem("Value").Value, System.Globalization.NumberFormatInfo.InvariantInfo) == 0);
                        break;
                    }
                    case "m_fStatistics":
                    {
                        int v;
                        // Each statistic option is one bit of v, and every option named below is
                        // set or cleared. An option whose bit is absent ends unselected even if it
                        // was selected by default. For example, v = 4576 (64+4096+128+32+256)
                        // selects Mean, Stddev, Min, Max and N and nothing else.
                        v = Convert.ToInt32(rootChildNode.Attributes.GetNamedItem("Value").Value, System.Globalization.NumberFormatInfo.InvariantInfo);
                        PropertyOptionList propBasicStats = this.State.Properties.GetPropertyOptionList("BasicStats");
                        Option o;
                        o = propBasicStats.Options["Mean"];
                        o.Selected = ((v & 64) == 64);
                        o = propBasicStats.Options["Stddev"];
                        o.Selected = ((v & 4096) == 4096);
                        o = propBasicStats.Options["Stderr"];
                        o.Selected = ((v & 8192) == 8192);
                        o = propBasicStats.Options["Var"];
                        o.Selected = ((v & 262144) == 262144);
                        o = propBasicStats.Options["Min"];
                        o.Selected = ((v & 128) == 128);
                        o = propBasicStats.Options["Max"];
                        o.Selected = ((v & 32) == 32);
                        o = propBasicStats.Options["Range"];
                        o.Selected = ((v & 1024) == 1024);
                        o = propBasicStats.Options["Sum"];
                        o.Selected = ((v & 16384) == 16384);
                        o = propBasicStats.Options["SumWgt"];
                        o.Selected = ((v & 32768) == 32768);
                        o = propBasicStats.Options["N"];
                        o.Selected = ((v & 256) == 256);
                        o = propBasicStats.Options["NMISS"];
                        o.Selected = ((v & 512) == 512);
                        PropertyOptionList propPctls = this.State.Properties.GetPropertyOptionList("Percentiles");
                        o = propPctls.Options["P1"];
                        o.Selected = ((v & 1048576) == 1048576);
                        o = propPctls.Options["P5"];
                        o.Selected = ((v & 2097152) == 2097152);
                        o = propPctls.Options["P10"];
                        o.Selected = ((v & 4194304) == 4194304);
                        o = propPctls.Options["P25"];
                        o.Selected = ((v & 8388608) == 8388608);
                        o = propPctls.Options["P50"];
                        o.Selected = ((v & 524288) == 524288);
                        o = propPctls.Options["P75"];
                        o.Selected = ((v & 16777216) == 16777216);
                        o = propPctls.Options["P90"];
                        o.Selected = ((v & 33554432) == 33554432);
                        o = propPctls.Options["P95"];
                        o.Selected = ((v & 67108864) == 67108864);
                        o = propPctls.Options["P99"];
                        o.Selected = ((v & 134217728) == 134217728);
                        PropertyOptionList propOtherStat = this.State.Properties.GetPropertyOptionList("AdditionalStats");
                        o = propOtherStat.Options["CLM"];
                        o.Selected = ((v & 1) == 1);
                        o = propOtherStat.Options["TandProbT"];
                        // This mask holds two bits, 268435456 and 536870912, so TandProbT is
                        // selected only when both are set. Either bit alone leaves it off.
                        o.Selected = ((v & 805306368) == 805306368);
                        o = propOtherStat.Options["CV"];
                        o.Selected = ((v & 4) == 4);
                        o = propOtherStat.Options["CSS"];
                        o.Selected = ((v & 2) == 2);
                        o = propOtherStat.Options["UCSS"];
                        o.Selected = ((v & 131072) == 131072);
                        break;
                    }
                    case "m_strAlpha":
                    {
                        PropertyConfidenceLevel confLevel = this.State.Properties.GetPropertyConfidenceLevel("ConfLevel");
                        double alpha = Convert.ToDouble(rootChildNode.Attributes.GetNamedItem("Value").Value, System.Globalization.NumberFormatInfo.InvariantInfo);

                        // Converts alpha to a percentage; an alpha of 0.05 gives a level of about
                        // 95. The text is parsed with the invariant culture, so a period is the
                        // decimal separator.
                        confLevel.SetPercentValue((1D - alpha) * 100D); 
                        break;
                    }
                    case "m_iWays":
                    {
                        PropertyOptionList propWays = this.State.Properties.GetPropertyOptionList("ways");
                        // Compares the stored text: "1" gives All, "2" gives Specify, and "0" or
                        // any other text gives Nway.
                        switch(rootChildNode.Attributes.GetNamedItem("Value").Value)
                        {
                            case "1":
                                propWays.Value = propWays.Options["All"];
                            break;
                        
                            case "2":
                                propWays.Value = propWays.Options["Specify"];
                            break;
                    
                            case "0":
                            default:
                                propWays.Value = propWays.Options["Nway"];
                            break;
                        }
                        break;
                    }
                    case "m_strWays":
                    {
                        PropertyUserItemList propWaysText = this.State.Properties.GetPropertyUserItemList("specifyWays");
                        // A saved list takes the place of the default list (the "0" of
                        // DefineProperties, or the one ClassRoleChanged made); an empty one keeps it.
                        string savedWays = rootChildNode.Attributes.GetNamedItem("Value").Value;
                        if (savedWays.Trim().Length > 0)
                        {
                            propWaysText.Items.Clear();
                        }
                        propWaysText.Items.Add(savedWays);
                        break;
                    }
                    case "m_bQMethodP2":
                    {
                        // A non-zero value chooses P2, and 0 chooses OS.
                        PropertyOptionList qmethod = this.State.Properties.GetPropertyOptionList("QuantileMethod");
                        if (Convert.ToInt32(rootChildNode.Attributes.GetNamedItem("Value").Value, System.Globalization.NumberFormatInfo.InvariantInfo) != 0)
                        {
                            qmethod.Value = qmethod.Options["P2"];
                        }
                        else
                        {
                            qmethod.Value = qmethod.Options["OS"];
                        }
                        break;
                    }
                }
            }

            // The returned XML is the task state after every migrated value has been applied.
            XML3 = this.XmlState;
        }

        /// <summary>
        /// Keeps the out table's root name in step with the input member. The Contains check skips
        /// the update while "out" is not defined. The expression matches DefineOutputDatasets; with
        /// no active data the root is "MEANSummaryStats".
        /// </summary>
        public override void ActiveDataHasChanged()
        {
            base.ActiveDataHasChanged();
            if (this.State.OutputData.Contains("out"))
            {
                this.State.OutputData["out"].RootName = string.Format("MEANSummaryStats{0}", ActiveData.Exists ? ActiveData.Member.Trim() : string.Empty);
            }
        }

        /// <summary>
        /// Builds the CLASS statement for the Histogram portion 
        /// of the code block. Adds CLASS, Class Variables, formatting options
        /// and terminating semicolon
        /// </summary>
        /// <returns>String containing statement</returns>
        public string GetHistogramClassStatements()
        {
            // Only the last one or two CLASS variables go into the histogram CLASS statement, and
            // GetHistogramByStatement writes any earlier ones as BY variables. For class columns
            // A, B and C, this returns "CLASS B C ;" and A goes to the BY list. With no class
            // variable it returns an empty string.
            Role role = this.State.Roles["RoleCLASS"];
            string code = "";
            if (role.Variables.Count > 0)
            {
                code += "CLASS ";
                if (role.Variables.Count == 1)
                {
                    code += HistogramClassStatement(role.Variables[role.Variables.Count - 1],
                                 role.VariableProperties[role.Variables[role.Variables.Count - 1].Name]);
                }
                else
                {
                    code += HistogramClassStatement(role.Variables[role.Variables.Count - 2],
                        role.VariableProperties[role.Variables[role.Variables.Count - 2].Name]);
                    code += HistogramClassStatement(role.Variables[role.Variables.Count - 1],
                        role.VariableProperties[role.Variables[role.Variables.Count - 1].Name]);
                }
                code += ";\r\n";
            }
            return code;
        }

        /// <summary>
        /// Adds the proper CLASS statment for a variable, including
        /// formatting and ordering options
        /// </summary>
        /// <param name="v">Variable</param>
        /// <param name="pg">PropertyGroup variable pertains too</param>
        /// <returns>String containing the class statement</returns>
        private string HistogramClassStatement(Variable v, PropertyGroup pg)
        {
            string code = "";
            // Each variable's statement text is followed by a space. The space separates
            // consecutive variables and also leaves one before the semicolon.
            code += v.CodeStringForStatement + " ";
            return code;
        }

        /// <summary>
        /// Build the BY statement and terminating semicolon if the BY
        /// role has variables assigned
        /// </summary>
        /// <returns>The string containing the BY statement</returns>
        public string GetHistogramByStatement()
        {
            string code = "";
            
            Role roleBy = this.State.Roles["RoleBY"];
            Role roleClass = this.State.Roles["RoleCLASS"];

            // A BY statement is needed when BY variables exist, or when there are more than two
            // class variables. In the second case every class variable except the last two is
            // added. With no BY variables and class A, B, C, the result is "BY  A;", because the
            // empty BY list leaves two spaces.
            if (roleBy.Variables.Count > 0 || roleClass.Variables.Count > 2)
            {
                code += "BY ";
                code += roleBy.VariableString;

                // if there are class variables (other than the last 2)
                // then they need to be added in another by statement
                if (roleClass.Variables.Count > 2)
                {
                    for (int i = 0; i < roleClass.Variables.Count - 2; ++i)
                    {
                        code += " " + roleClass.Variables[i].CodeStringForStatement;  
                    }
                }
                // terminate the by statement
                code += ";\r\n"; 
            }
            return code;
        }

        /// <summary>
        /// Generates GARRETRA Code to create a box plot using GPlot
        /// </summary>
        /// <returns>Properly formatted GARRETRA Code</returns>
        public string GenerateBoxPlotCode()
        {
            // Plots each analysis variable against the last class variable, using box symbols in
            // PROC GPLOT. BY variables and the remaining class variables go in a BY statement.
            // With no class variable, a work table adds a constant _DUMMY_ column to plot against,
            // and AXIS1 hides that axis. Title text comes first and format and label code goes
            // just before RUN.
            int i;
            StringBuilder sb = new StringBuilder(1024 * 8);

            Role roleClass = State.Roles["RoleCLASS"];
            Role roleBy = State.Roles["RoleBY"];
            Role roleVar = State.Roles["RoleVAR"];

            sb.Append(State.Titles["TitleBoxPlot"].GARRETRACode());

            // No Class Role Variables, we need to fake it

            if (roleClass.Variables.Count == 0)
            {
                // Need a work dataset to dummy up
                sb.Append("DATA WORK._BOXTMP_;\r\n");
                sb.Append("\tSET " + base.CurrentInputData.GARRETRACode(true) + ";\r\n");
                sb.Append("\t_DUMMY_ = 1;\r\n");
                sb.Append("\tRUN;\r\n");
                sb.Append("AXIS1 MAJOR=NONE VALUE=NONE LABEL=NONE;\r\n");

            }

            sb.Append("SYMBOL1 INTERPOL=BOX VALUE=CIRCLE;\r\n");
            sb.Append(State.CustomCode["BeforeProcGPlot"].Code);
            sb.Append("PROC GPLOT DATA=");

            if (roleClass.Variables.Count == 0)
            {
                sb.Append("WORK._BOXTMP_");
            }
            else
            {
                sb.Append(base.CurrentInputData.GARRETRACode(false));
            }

            sb.Append(" NOCACHE");
            sb.Append(State.CustomCode["InProcGPlot"].Code);
            sb.Append("\t;\r\n");

            // BY statement for the BY variables and all class variables except the last,
            // which is the one the boxes are plotted against


            if (roleBy.Variables.Count > 0 || roleClass.Variables.Count > 1)
            {
                // With BY variable G and class A, B, this writes "BY G  A;" and the plot uses B.
                // The loop stops one short of the last class variable.
                sb.Append("BY ");
                sb.Append(roleBy.VariableString);
                sb.Append(" ");
                for (i = 0; i < roleClass.Variables.Count - 1; i++)
                {
                    sb.Append(" ");
                    sb.Append(roleClass.Variables[i].CodeStringForStatement);
                }
                sb.Append(";\r\n");
            }

            for (i = 0; i < roleVar.Variables.Count; i++)
            {
                sb.Append(State.CustomCode["BeforePlotStmt"].Code);
                // One PLOT statement is written per analysis variable, each preceded by
                // BeforePlotStmt code and followed by InPlotStmt code. X with class A gives "PLOT
                // X * A / NOLEGEND". With no class variable it gives "PLOT X * _DUMMY_ /
                // HAXIS=AXIS1 NOLEGEND".
                sb.AppendFormat("\tPLOT {0} * {1} / {2}NOLEGEND", roleVar.Variables[i].CodeStringForStatement,
                                (roleClass.Variables.Count == 0) ? "_DUMMY_" : roleClass.Variables[roleClass.Variables.Count - 1].CodeStringForStatement,
                                (roleClass.Variables.Count == 0) ? "HAXIS=AXIS1 " : "");
                sb.Append(State.CustomCode["InPlotStmt"].Code);
                sb.Append(";\r\n");

            }

            sb.Append(State.Roles.FormatLabelCode());
            sb.Append("RUN;QUIT;\r\n");

            // Reset any axis or symbol definitions used above

            if (roleClass.Variables.Count == 0)
                sb.Append("AXIS1;\r\n");
            // SYMBOL1 is reset on every run. AXIS1 was defined only in the no-class case, so it is
            // reset only in that case.
            sb.Append("SYMBOL1;\r\n");
            return sb.ToString();
        }

        /// <summary>
        /// Creates the actual Proc Means GARRETRA Code.
        /// </summary>
        /// <returns>Proper GARRETRA Code for the Proc Means portion of the routine</returns>
        public string GenerateProcMeansCode()
        {
            // Writes the PROC MEANS step in a fixed order. First come the title and footnote,
            // BeforeProcMeans code, and the PROC line with DATA=. Then the procedure options, the
            // statistic keywords, InProcMeans code and the closing semicolon. The WAYS, VAR,
            // CLASS, FREQ, WEIGHT, BY, ID and OUTPUT statements follow, then format and label code
            // and RUN.
            CustomCodeCollection customCode = State.CustomCode;
            StringBuilder sb = new StringBuilder(1024 * 8);

            sb.Append(State.Titles["TitleMeans"].GARRETRACode());
            sb.Append(State.Titles["Footnote"].GARRETRACode());

            sb.Append(customCode["BeforeProcMeans"].Code);
           
            // CurrentInputData resolves to the slot chosen by its sort state. GARRETRACode sets
            // that state to Sorted before this fragment is rendered, so DATA= names the sorted
            // work table.
            sb.Append("PROC MEANS DATA=" + this.CurrentInputData.GARRETRACode(true) + "\r\n");
            
            sb.Append(State.Properties["show"].GARRETRACode());
            // CHARTYPE here and VARDEF=DF below are written whatever the user's options are.
            sb.Append("\tCHARTYPE\r\n");
            sb.Append(State.Properties["QuantileMethod"].GARRETRACode());
            sb.Append(State.Properties["MaxDec"].GARRETRACode());
            sb.Append(State.Properties["IDMIN"].GARRETRACode());
            sb.Append(State.Properties["ConfLevel"].GARRETRACode());
            sb.Append(State.Properties["ways"].GARRETRACode());
            sb.Append("\tVARDEF=DF\r\n");
            
            sb.Append(State.Properties["BasicStats"].GARRETRACode());
            sb.Append(State.Properties["NoNOBSFragment"].GARRETRACode());
            sb.Append(State.Properties["Percentiles"].GARRETRACode());
            sb.Append(State.Properties["AdditionalStats"].GARRETRACode());
            sb.Append(customCode["InProcMeans"].Code);

            sb.Append("\t;\r\n");
            // specifyWays follows the semicolon because WAYS is its own statement. The ways
            // property above, by contrast, adds NWAY among the procedure options.
            sb.Append(State.Properties["specifyWays"].GARRETRACode());
            sb.Append(customCode["BeforeVarStmt"].Code);
            sb.Append(State.Roles["RoleVAR"].GARRETRACode());
            sb.Append(customCode["BeforeClassStmt"].Code);
            sb.Append(State.Roles["RoleCLASS"].GARRETRACode());
            sb.Append(State.Roles["RoleFREQ"].GARRETRACode());
            sb.Append(State.Roles["RoleWEIGHT"].GARRETRACode());
            sb.Append(State.Roles["RoleBY"].GARRETRACode());
            // RoleCOPY carries the ID option, so its statement lands after BY and before OUTPUT.
            sb.Append(State.Roles["RoleCOPY"].GARRETRACode());
            sb.Append(State.Properties["outputCode"].GARRETRACode());

            sb.Append(State.Roles.FormatLabelCode());
            sb.Append("\r\n");

            sb.Append("RUN;\r\n");
            return sb.ToString();
        }

        /// <summary>
        /// Checks a WAYS list against the current number of class variables. GARRETRACodeValidity
        /// calls it while the specifyWays condition holds.
        /// </summary>
        internal bool ValidSpecifyWays(string text)
        {
            return ValidSpecifyWays(text ,State.Roles["RoleCLASS"].Variables.Count);
        }

        private bool ValidSpecifyWays(string text, int classCount)
        {
            bool valid = true;
            try
            {
                // The text is split on both spaces and commas. Each piece must parse as an integer
                // from 0 up to classCount, and any parse error makes the result false. With two
                // class variables, "0,1,2" is valid, while "3" and "-1" are not.
                string[] ways = text.Split(" ,".ToCharArray());
                int way;
                foreach(string w in ways)
                {
                    way = int.Parse(w, System.Globalization.NumberStyles.Integer);
                    if ((w.Length > 0 && way > classCount) || way < 0)
                    {
                        valid = false;
                        break;
                    }   
                }
            }
            catch
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Builds the full list from 0 to classCount: 2 gives "0,1,2" and 0 gives "0". The capacity
        /// is only a starting size for the builder.
        /// </summary>
        private string DefaultSpecifyWaysString(int classCount)
        {
            StringBuilder sb = new StringBuilder(classCount * 3 + 3);
            for(int i = 0; i < classCount; ++i)
            {
                sb.Append(i.ToString());
                sb.Append(",");
            }
            sb.Append(classCount.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Class Variable Changed.
        /// Update default for SpecifyWays, if the user hasn't changed it
        /// </summary>
        protected void ClassRoleChanged(object sender, StateChangedEventArgs e)
        {
            // Works out the class count before the change: after a removal there was one more, and
            // after an addition one fewer. Any other event returns without touching the list.
            // Adding a third class variable gives classCount 3 and oldCount 2.
            int classCount = State.Roles["RoleCLASS"].Variables.Count;
            int oldCount = classCount;
            if (e.EventType == EventTypes.VariableRemoved)
            {
                oldCount += 1;
            }
            else if (e.EventType == EventTypes.VariableAdded)
            {
                oldCount -= 1;
            }
            else
            {
                return;
            }

            PropertyUserItemList specifyWays = (PropertyUserItemList)State.Properties["specifyWays"];
            // The list is replaced only if its string value still equals the default for the old
            // count, so a list the user edited is kept. Continuing the example, "0,1,2" becomes
            // "0,1,2,3".
            if (specifyWays.ValueAsString == DefaultSpecifyWaysString(oldCount))
            {
                specifyWays.Items.Clear();
                specifyWays.Items.Add(DefaultSpecifyWaysString(classCount));
            }
        }
        #endregion

        #region GARRETRACodeValidity
        /// <summary>
        /// Runs four checks after the base ones. Each check runs only while isValid is still true,
        /// so reason keeps the first failure. The second and fourth checks together require outds
        /// or show to be on. With both off and no plot the second check fails, and with both off
        /// and a plot selected the fourth check fails.
        /// </summary>
        public override void GARRETRACodeValidity(out bool isValid, out string reason)
        {
            // base.GARRETRACodeValidity checks for variables assigned to roles
            // invalid label/format combinations
            base.GARRETRACodeValidity(out isValid, out reason);

            // Validate we have at least one stat selection
            if (isValid && !this.GetPropertyOptionList("BasicStats").Options.AnySelected
                && !this.GetPropertyOptionList("Percentiles").Options.AnySelected
                && !this.GetPropertyOptionList("AdditionalStats").Options.AnySelected)
            {
                isValid = false;
                reason = Translatable.GetString("NotValidReason.NoStats");
            }

            // Gotta have one, or really any, output
            if (isValid && !this.GetPropertyBool("outds").Value
                && !this.GetPropertyBool("show").Value
                && !this.GetPropertyOptionListOption("Plots", "Box").Selected
                && !this.GetPropertyOptionListOption("Plots", "Histogram").Selected)
            {
                isValid = false;
                reason = Translatable.GetString("NotValidReason.NoOutput");
            }


            // Validate SpecifyWays List, if specified
            if (isValid && this.State.Properties["specifyWays"].Condition.Value
                && !ValidSpecifyWays(this.State.Properties["specifyWays"].ValueAsString))
            {
                isValid = false;
                reason = Translatable.GetString("NotValidReason.InvalidSpecifyWays");
            }

            // With show and/or outds false Proc Means won't print anything. Let the user know.
            if (isValid && !this.GetPropertyBool("outds").Value && !this.GetPropertyBool("show").Value)
            {
                if (this.GetPropertyOptionListOption("Plots", "Box").Selected
                || this.GetPropertyOptionListOption("Plots", "Histogram").Selected)
                {
                    isValid = false;
                    reason = Translatable.GetString("NotValidReason.NoResult");
                }
            }

        }
        #endregion

        #region Initialize Component
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.ImageList imageList;
        /// <summary>
        /// The container passed to the ImageList that InitializeComponent creates, so the list is
        /// held by this container.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SummaryStatisticsModel));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.imageList.ImageSize = new System.Drawing.Size(64, 48);
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;

        }
        #endregion

        #region GARRETRACode + ColumnsPanel
        /// <summary>
        /// Builds the full code: task start, a sort step into the "sorted" work table, a comment
        /// block, the means, histogram and box plot fragments, and task end. Setting Unsorted first
        /// makes the sort read slot 0, the source data. Setting Sorted afterwards makes later uses
        /// of CurrentInputData resolve to the sorted table.
        /// </summary>
        public override string GARRETRACode()
        {
            this.CurrentInputData.State = (int)SortState.Unsorted;

            StringBuilder sb = new StringBuilder();
            sb.Append(base.TaskCodeStart());

            PropertyOptionList propInteractionOptList = this.GetPropertyOptionList("Plots");
            if (propInteractionOptList.Options["Box"].Selected || propInteractionOptList.Options["Histogram"].Selected) 
            {
                // When either plot is selected, the CLASS role is passed as an extra argument to
                // SortByVariables. Otherwise the two-argument overload is used.
                sb.Append(this.SortByVariables(this.CurrentInputData, State.OutputData["sorted"], State.Roles["RoleCLASS"]));
            }
            else
            {
                sb.Append(this.SortByVariables(this.CurrentInputData, State.OutputData["sorted"]));
            }

            this.CurrentInputData.State = (int)SortState.Sorted;

            sb.Append(base.CommentBlock(Translatable.GetString("Code.Comment1")));
            // The fragments are appended in a fixed order: the means step first, then the
            // histogram and box plot steps, which depend on their Plots options.
            sb.Append(State.Properties["ProcMeansCode"].GARRETRACode());
            sb.Append(State.Properties["HistogramCode"].GARRETRACode());
            sb.Append(State.Properties["BoxPlotCode"].GARRETRACode());

            sb.Append(base.TaskCodeEnd());
            return sb.ToString();
        }

        /// <summary>
        /// A panel that does nothing; used as the columns panel type of the full-panel view
        /// </summary>
        public class ColumnsPanel : System.Windows.Forms.Form
        {
            /// <summary>
            /// Default constructor for the ColumnsPanel
            /// </summary>
            public ColumnsPanel()
            {

            }
        }
        #endregion
    }
    #endregion

}
