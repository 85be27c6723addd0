/*
 * Defines a chart task that draws bars and an overlaid line for one category variable. The bars
 * can be summarised by an optional bar sum variable, the line by an optional line sum variable,
 * and the chart can be split by BY variables. The framework's Define* overrides fill the shared
 * State: roles, properties and their condition expressions, custom code slots, a Sorted output
 * dataset and the panel tree. Role change handlers and data change hooks keep the statistic
 * defaults and the per-variable line style list in step with the assigned variables. GARRETRACode
 * then reads that State by name in a fixed order. It emits a sort step, PATTERN, SYMBOL and AXIS
 * statements, a PROC GBARLINE step with BAR and PLOT statements, and the BY labels. Any property,
 * role, custom code piece or dataset it looks up must already have been added by the matching
 * Define* method.
 */
using System;
using System.Xml;
using System.Reflection;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using GARRETRA.EG.Controls;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.GraphAppearance;
using GARRETRA.EG.Tasks.BaseGraph;
using GARRETRA.SharedUI;
using GARRETRA.SharedUI.Controls;

namespace GARRETRA.EG.Tasks.BarLine
{
    /// <summary>
    /// Builds on BaseGraphModel, so the axis, tick, reference line, frame and plot properties that
    /// this class reads by name are created by the base DefineProperties and by the
    /// Define*Properties helpers called from the override below.
    /// </summary>
    public class BarLineModel : BaseGraphModel
    {
        /// <summary>
        /// Both managers are static, so every instance of the task shares one pair; the static
        /// constructor fills them before any instance or static member is used.
        /// </summary>
        internal static TaskResourceManager TaskTranslate;
        internal static TaskResourceManager TaskNonTranslate;

        /// <summary>
        /// Runs once per application domain, before the first instance is created. It derives the
        /// resource base names from the executing assembly's simple name: an assembly named X
        /// yields the bases "X.Translate" and "X.DoNotTranslate".
        /// </summary>
        static BarLineModel()
        {
            //Make sure the resource manager pulls the resources from the correct location
            Assembly thisAssembly = Assembly.GetExecutingAssembly();
            TaskTranslate = TaskResourceManager.GetResourceManager(thisAssembly.GetName().Name + ".Translate", thisAssembly);
            TaskNonTranslate = TaskResourceManager.GetResourceManager(thisAssembly.GetName().Name + ".DoNotTranslate", thisAssembly);
        }

        /// <summary>
        /// Hands the shared translatable manager to base graph code, so strings looked up through
        /// the base come from this assembly's resources rather than the base's.
        /// </summary>
        public override TaskResourceManager Translatable
        {
            get
            {
                return TaskTranslate;
            }
        }

        /// <summary>
        /// Same pattern as Translatable, for the resources that must not be localised.
        /// </summary>
        public override TaskResourceManager NonTranslatable
        {
            get
            {
                return TaskNonTranslate;
            }
        }

        /// <summary>
        /// Fills the task metadata fields inherited from the base. The *Key strings are resource
        /// keys resolved through TaskInfoResourceMgr, so they must match entries in the Translate
        /// resources.
        /// </summary>
        public BarLineModel()
            : base()
        {
            //Setting up the task information
            TaskInfoResourceMgr = TaskTranslate;
            // FullName is the assembly display name, including version and culture parts, not only
            // the simple name used by the static constructor.
            _AddInName = Assembly.GetExecutingAssembly().FullName;
            AddInDescriptionKey = "_AddInDescription";
            FriendlyNameKey = "_FriendlyName";
            TaskNameKey = "_TaskName";
            TaskDescriptionKey = "_TaskDescription";
            ProcsUsedKey = "_ProcsUsed";
            _CLSID = "80A6A3DD-79A7-489A-84C9-C37D669A2920";
            _TaskCategoryID = TaskCategories.Charts;
            // Both flags are OR-ed into one value, so the task lists both products as required,
            // while no optional product is declared.
            _ProductsRequired = GARRETRAProducts.Base | GARRETRAProducts.Graph;
            _ProductsOptional = GARRETRAProducts.None;
            _RequiresData = true;
            _GeneratesListOutput = true;
            // Together with _MinorVersion this declares version 3.1 of the task.
            _MajorVersion = 3;
            _MinorVersion = 1;

            // The task needs at least one numeric column in the active data before it can run.
            _NumericColsRequired = 1;
        }


        /// <summary>
        /// These panel fields stay null until DefineViews creates the panels and adds them to the
        /// task view.
        /// </summary>
        BaseGraph.LinePlotsPage PlotsPage;
        BaseGraph.VerticalTicks VerticalMajorTicks;
        BaseGraph.VerticalMinorTicks VerticalMinorTicks;
        BarPanel BarPanel;
        BarLineAdvancedPanel BarLineAdvancedPanel;
        /// <summary>
        /// RefLines is a plain container panel: DefineViews nests the horizontal reference lines
        /// page under it.
        /// </summary>
        TaskPanel RefLines;
        BaseGraph.VerticalRightAxisPage VerticalRightAxis;
        BaseGraph.VerticalRightTicks VerticalRightMajorTicks;
        BaseGraph.VerticalRightMinorTicks VerticalRightMinorTicks;

        /// <summary>
        /// Adds four roles in this order: chart category, bar sum, line sum and BY. Their names are
        /// referenced by string in condition expressions such as "roleCount:RoleBARSUM&gt;0" and in
        /// GARRETRACode lookups, so renaming a role means updating every one of those strings.
        /// </summary>
        public override void DefineRoles()
        {
            ResourceManager taskTranslate = new ResourceManager("GARRETRA.EG.Tasks.BarLine.Translate", Assembly.GetExecutingAssembly());

            State.Roles.DataItemName = RoleCollection.DataItemTerm.DataitemMember;
            // The category role allows at most one variable and an empty option keyword, so only
            // the variable name is written after BAR, ending with CRLF and no semicolon. Its Type
            // ORs together the accepted variable kinds.
            Role chartRole = new Role("RoleCHART", "RoleVAR", this);
            chartRole.Label = TaskTranslate.GetString("Chart.Title");
            chartRole.MaxNumVars = 1;
            chartRole.GARRETRAOption = "";
            chartRole.Type = Role.RoleTypes.Numeric | Role.RoleTypes.Continuous | Role.RoleTypes.ReverseContinuous | Role.RoleTypes.DateTime;
            chartRole.AppendSemicolon = false;
            chartRole.AppendCRLF = true;
            State.Roles.Add(chartRole);

            // Optional bar summary variable: MinNumVars 0 and MaxNumVars 1 allow none or one. With
            // ShowEquals it is written as SUMVAR=name in the BAR options. Its StateChanged handler
            // switches the bar statistic between the sum-based and count-based options.
            Role barRole = new Role("RoleBARSUM", "RoleWEIGHT", this);
            barRole.Label = TaskTranslate.GetString("BarSum.Title");
            barRole.GARRETRAOption = "SUMVAR";
            barRole.MinNumVars = 0;
            barRole.MaxNumVars = 1;
            barRole.ShowEquals = true;

            barRole.Type = Role.RoleTypes.Numeric | Role.RoleTypes.Continuous;
            barRole.AppendSemicolon = false;
            barRole.AppendCRLF = true;
            barRole.StateChanged += new StateChangedEventHandler(BarSumRoleChanged);
            State.Roles.Add(barRole);

            // Optional line summary variable, written as SUMVAR=name in the PLOT statement,
            // limited like the bar role to zero or one measure variable. Its handler keeps the
            // line style list and the line statistic in step.
            Role lineRole = new Role("RoleLINESUM", "RoleWEIGHT", this);
            lineRole.Label = TaskTranslate.GetString("LineSum.Title");
            lineRole.GARRETRAOption = "SUMVAR";
            lineRole.MinNumVars = 0;
            lineRole.MaxNumVars = 1;
            lineRole.ShowEquals = true;

            lineRole.Type = Role.RoleTypes.Numeric | Role.RoleTypes.Continuous;
            lineRole.AppendSemicolon = false;
            lineRole.AppendCRLF = true;
            // LineSumRoleChanged and the column list methods cast this role's VariableProperties
            // entries to SumVarRoleVariableProperties with "as". Changing this type would turn
            // those casts into null and fail on the next member access.
            lineRole.VariablePropertiesType = typeof(SumVarRoleVariableProperties);
            lineRole.StateChanged += new StateChangedEventHandler(LineSumRoleChanged);
            lineRole.AcceptableVariableClasses = Variable.VariableClasses.Measure;
            State.Roles.Add(lineRole);

            // The BY role is written after the PLOT statement, between two FormatLabelCode blocks
            // in GARRETRACode.
            Role byRole = new Role("RoleBY", this);
            byRole.Label = TaskTranslate.GetString("By.Title");
            State.Roles.Add(byRole);
        }

        /// <summary>
        /// Calls the base first, then the shared axis, tick, reference line, scheme and plot
        /// helpers, and only then adds the bar and line properties. The later lookups such as
        /// State.Properties["ModelType"] and the PropNumberPartsGroup members use "as" casts on
        /// objects those earlier calls create, so reordering would give null references.
        /// </summary>
        public override void DefineProperties()
        {
            base.DefineProperties();
            DefineGeneralAxisProperties();
            DefineHorizontalAxisProperties();
            DefineVerticalAxisProperties();
            DefineVerticalRightAxisProperties();
            DefineHorizontalRefLinesProperties();
            DefineHorizontalTicksProperties();
            DefineVerticalTicksProperties();
            DefineVerticalRightTicksProperties();
            DefineBarSchemeProperties();

            DefinePlotProperties();

            SetAxisExpressionsForBarGraph();


            // The cast assumes the base created ModelType as a PropertyString; the task then marks
            // itself as the BarLine variant.
            PropertyString PropModelType = State.Properties["ModelType"] as PropertyString;
            PropModelType.Value = "BarLine";


            PropertyCollection theProperties = State.Properties;

            // For the horizontal, vertical and right vertical axis groups, both the axis label and
            // the values label get every control flagged as having a default value.
            PropertyGroup HAxisGroup = theProperties.GetPropertyGroup("PropHorizontalAxisGroup");
            PropertyRichLabel HAxisRL = HAxisGroup.GetPropertyRichLabel("PropHorizontalAxis");
            HAxisRL.DefaultValueFlags = GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.All;
            HAxisRL = HAxisGroup.GetPropertyRichLabel("PropHorizontalValuesAxis");
            HAxisRL.DefaultValueFlags = GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.All;


            PropertyGroup VAxisGroup = theProperties.GetPropertyGroup("PropVerticalAxisGroup");
            PropertyRichLabel VAxisRL = VAxisGroup.GetPropertyRichLabel("PropVerticalAxis");
            VAxisRL.DefaultValueFlags = GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.All;
            VAxisRL = VAxisGroup.GetPropertyRichLabel("PropVerticalValuesAxis");
            VAxisRL.DefaultValueFlags = GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.All;

            PropertyGroup RightVAxisGroup = theProperties.GetPropertyGroup("PropVerticalRightAxisGroup");
            PropertyRichLabel RightVAxisRL = RightVAxisGroup.GetPropertyRichLabel("PropVerticalRightAxis");
            RightVAxisRL.DefaultValueFlags = GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.All;
            RightVAxisRL = RightVAxisGroup.GetPropertyRichLabel("PropVerticalRightValuesAxis");
            RightVAxisRL.DefaultValueFlags = GARRETRALabelWithAttributesControl.ControlsWithDefaultValues.All;


            // Holds the opening "\tBAR" keyword. GARRETRACode writes the category role variable
            // right after it, then " /" before the bar options.
            PropertyCodeFragment PropBarCode = new PropertyCodeFragment("PropBarCode", this);
            PropBarCode.Fragments[0].Code = "\tBAR";
            State.Properties.Add(PropBarCode);

            // Chooses how bars are filled: COLOR (the default, Options[0]), TEXTURE or SCHEME.
            // Other properties' conditions test these option names, for example
            // "pOpList:PropBarColorTexture.TEXTURE", so renaming an option silently breaks those
            // conditions.
            PropertyOptionList PropBarColorTexture = new PropertyOptionList("PropBarColorTexture", this);
            PropBarColorTexture.Description.ID = new ResourceID("PropBarColorTexture.Description", TaskTranslate);
            PropBarColorTexture.Options.Add("COLOR", "", new ResourceID("PropBarColorTexture.TrueDescription", TaskTranslate));
            PropBarColorTexture.Options.Add("TEXTURE", "", new ResourceID("PropBarColorTexture.FalseDescription", TaskTranslate));
            PropBarColorTexture.Options.Add("SCHEME", "", new ResourceID("PropBarColorTexture.SchemeDescription", TaskTranslate));
            PropBarColorTexture.Value = PropBarColorTexture.Options[0];
            PropBarColorTexture.HideWhenConditionFalse = true;
            PropBarColorTexture.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Bars", TaskTranslate);
            State.Properties.Add(PropBarColorTexture);

            // Only under COLOR, this writes a PATTERN1 statement with ShowEquals and a semicolon.
            // It starts with "     PATTERN1 COLOR" and is followed by "=", the chosen colour, ";"
            // and CRLF. It defaults to the automatic colour.
            PropertyColor PropBarColor = new PropertyColor("PropBarColor", this);
            PropBarColor.Description.ID = new ResourceID("PropBarColor.Description", TaskTranslate);
            PropBarColor.Value = GARRETRAColorSelector.Automatic;
            PropBarColor.GARRETRAOption = "     PATTERN1 COLOR";
            PropBarColor.AppendCRLF = true;
            PropBarColor.ShowEquals = true;
            PropBarColor.AppendSemicolon = true;
            PropBarColor.Condition.SetExpression("(pOpList:PropBarColorTexture.COLOR)", this);
            PropBarColor.HideWhenConditionFalse = true;
            PropBarColor.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Bars", TaskTranslate);
            State.Properties.Add(PropBarColor);

            // The texture path and name are plain strings that keep the chosen texture in saved
            // state. At load time UpdateTextureState uses them to reselect the option in
            // PropBarTexture.
            PropertyString PropBarTexturePath = new PropertyString("PropBarTexturePath", this);
            PropBarTexturePath.Description.ID = new ResourceID("PropBarTexturePath.Description", TaskTranslate);
            PropBarTexturePath.Value = GraphTextureMapLocation;
            PropBarTexturePath.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Bars", TaskTranslate);
            State.Properties.Add(PropBarTexturePath);

            PropertyString PropBarTextureName = new PropertyString("PropBarTextureName", this);
            PropBarTextureName.Description.ID = new ResourceID("PropBarTextureName.Description", TaskTranslate);
            PropBarTextureName.Value = "";
            PropBarTextureName.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Bars", TaskTranslate);
            State.Properties.Add(PropBarTextureName);

            // The texture list has Serializable false, so its selection is not stored directly.
            // PropBarTexture_Changed copies each choice into PropBarTextureName, and
            // UpdateTextureState rebuilds the selection from the path and name.
            PropertyOptionList PropBarTexture = new PropertyOptionList("PropBarTexture", this);
            PropBarTexture.Description.ID = new ResourceID("PropBarTexture.Description", TaskTranslate);
            PropBarTexture.GARRETRAOption = "";
            PropBarTexture.Condition.SetExpression("(pOpList:PropBarColorTexture.TEXTURE)", this);
            PropBarTexture.StateChanged += PropBarTexture_Changed;
            PropBarTexture.HideWhenConditionFalse = true;
            PropBarTexture.Serializable = false;
            PropBarTexture.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Bars", TaskTranslate);
            State.Properties.Add(PropBarTexture);

            // Update the appropriate textures property selected option based on passed properties.
            BarTextureUtility.UpdateTextureState(this, PropBarTexturePath.Value, PropBarTextureName.Value);

            // Under TEXTURE, this writes a PATTERN1 statement whose IMAGE value is filled at
            // generation time from GetQualifiedTextureName. The parameter names that method by
            // string, so the method and this string must be renamed together.
            PropertyCodeFragment PropBarTextureCode = new PropertyCodeFragment("PropBarTextureCode", this);
            PropBarTextureCode.Fragments[0].Code = "PATTERN1 IMAGE=\"{0}\" COLOR=RED;\r\n";
            PropBarTextureCode.Fragments[0].Parameters[0] = new Parameter(this, "GetQualifiedTextureName");
            PropBarTextureCode.Condition.SetExpression("(pOpList:PropBarColorTexture.TEXTURE)", this);
            State.Properties.Add(PropBarTextureCode);

            // A code-less placeholder that is shown only in TEXTURE mode and hidden otherwise.
            PropertyNull PropBarTextureBtn = new PropertyNull("PropBarTextureBtn", this);
            PropBarTextureBtn.Condition.SetExpression("(pOpList:PropBarColorTexture.TEXTURE)", this);
            PropBarTextureBtn.HideWhenConditionFalse = true;
            State.Properties.Add(PropBarTextureBtn);

            // Shown for COLOR or TEXTURE but not SCHEME. All of its code flags are off, and it
            // cannot be parameterised.
            PropertyString PropBarLabel = new PropertyString("PropBarLabel", this);
            PropBarLabel.Description.ID = new ResourceID("PropBarLabel.Description", TaskTranslate);
            PropBarLabel.Value = string.Empty;
            PropBarLabel.AppendCRLF = false;
            PropBarLabel.AppendSemicolon = false;
            PropBarLabel.ShowEquals = false;
            PropBarLabel.ShowGARRETRAOption = false;
            PropBarLabel.HideWhenConditionFalse = true;
            PropBarLabel.Condition.SetExpression("(pOpList:PropBarColorTexture.COLOR) | (pOpList:PropBarColorTexture.TEXTURE)", this);
            PropBarLabel.Parameterizable = false;
            State.Properties.Add(PropBarLabel);

            // Twenty-nine schemes are always offered, from DEFAULT through 9.1INDUSTRY. Their
            // resource IDs skip 13 to 22, which belong to the ten optional schemes added below, so
            // a full list holds 39 options.
            PropertyOptionList PropBarScheme = new PropertyOptionList("PropBarScheme", this);
            PropBarScheme.Description.ID = new ResourceID("PropScheme.Description", TaskTranslate);
            PropBarScheme.GARRETRAOption = "";
            PropBarScheme.Options.Add("DEFAULT", "", new ResourceID("PropScheme.1", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("SPRING", "", new ResourceID("PropScheme.2", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("FALL", "", new ResourceID("PropScheme.3", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("SOUTHWEST", "", new ResourceID("PropScheme.4", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("BEACH", "", new ResourceID("PropScheme.5", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("MIAMI99", "", new ResourceID("PropScheme.6", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("BRIGHT", "", new ResourceID("PropScheme.7", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("GREYSCALE", "", new ResourceID("PropScheme.8", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("COMMERCE", "", new ResourceID("PropScheme.9", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("FINANCE", "", new ResourceID("PropScheme.10", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("INDUSTRY", "", new ResourceID("PropScheme.11", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("INTERNATIONAL", "", new ResourceID("PropScheme.12", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("AUTUMN", "", new ResourceID("PropScheme.23", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("CARNIVAL", "", new ResourceID("PropScheme.24", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("FESTIVAL", "", new ResourceID("PropScheme.25", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("MAGELLAN", "", new ResourceID("PropScheme.26", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("NEON", "", new ResourceID("PropScheme.27", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("OCEAN", "", new ResourceID("PropScheme.28", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("PASTEL", "", new ResourceID("PropScheme.29", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("PICNIC", "", new ResourceID("PropScheme.30", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("PINE", "", new ResourceID("PropScheme.31", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("SEASIDE", "", new ResourceID("PropScheme.32", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("TERRA", "", new ResourceID("PropScheme.33", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("WHEAT", "", new ResourceID("PropScheme.34", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("WOODLAND", "", new ResourceID("PropScheme.35", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("9.1BRIGHT", "", new ResourceID("PropScheme.36", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("9.1GREYSCALE", "", new ResourceID("PropScheme.37", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("9.1COMMERCE", "", new ResourceID("PropScheme.38", BaseGraphTaskTranslate));
            PropBarScheme.Options.Add("9.1INDUSTRY", "", new ResourceID("PropScheme.39", BaseGraphTaskTranslate));

            // The ten extra schemes, BRICK through COFFEESM, are listed only when ChartScheme
            // reports that the schemes directory exists, or while the task is in migrating mode.
            if (ChartScheme.DoesSchemesDirectoryExist(this) || MigratingTaskMode)
            {
                PropBarScheme.Options.Add("BRICK", "", new ResourceID("PropScheme.13", BaseGraphTaskTranslate));
                PropBarScheme.Options.Add("GRANITE", "", new ResourceID("PropScheme.14", BaseGraphTaskTranslate));
                PropBarScheme.Options.Add("MEDICAL", "", new ResourceID("PropScheme.15", BaseGraphTaskTranslate));
                PropBarScheme.Options.Add("LEATHER", "", new ResourceID("PropScheme.16", BaseGraphTaskTranslate));
                PropBarScheme.Options.Add("COFFEE", "", new ResourceID("PropScheme.17", BaseGraphTaskTranslate));
                PropBarScheme.Options.Add("BRICKSM", "", new ResourceID("PropScheme.18", BaseGraphTaskTranslate));
                PropBarScheme.Options.Add("GRANITESM", "", new ResourceID("PropScheme.19", BaseGraphTaskTranslate));
                PropBarScheme.Options.Add("MEDICALSM", "", new ResourceID("PropScheme.20", BaseGraphTaskTranslate));
                PropBarScheme.Options.Add("LEATHERSM", "", new ResourceID("PropScheme.21", BaseGraphTaskTranslate));
                PropBarScheme.Options.Add("COFFEESM", "", new ResourceID("PropScheme.22", BaseGraphTaskTranslate));
            }

            // DEFAULT is selected first. Later changes run Scheme_Changed, which OnXmlStateChanged
            // also calls directly after a state load.
            PropBarScheme.Value = PropBarScheme.Options[0];
            PropBarScheme.Condition.SetExpression("(pOpList:PropBarColorTexture.SCHEME)", this);
            PropBarScheme.StateChanged += Scheme_Changed;
            PropBarScheme.HideWhenConditionFalse = true;
            PropBarScheme.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Bars", TaskTranslate);
            State.Properties.Add(PropBarScheme);

            // When this checkbox is unchecked, the condition on PropNumberBarsGroup is false and
            // none of the bar count options below are written.
            PropertyBool PropSpecifyNumberBars = new PropertyBool("PropSpecifyNumberBars", this);
            PropSpecifyNumberBars.Description.ID = new ResourceID("PropSpecifyNumberBars.Description", TaskTranslate);
            PropSpecifyNumberBars.Value = false;
            PropSpecifyNumberBars.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Bars", TaskTranslate);
            State.Properties.Add(PropSpecifyNumberBars);

            // The group writes its children's code followed by CRLF and no semicolon, and only
            // while PropSpecifyNumberBars is true.
            PropertyGroup PropNumberBarsGroup = new PropertyGroup("PropNumberBarsGroup", this);
            PropNumberBarsGroup.Description.ID = new ResourceID("PropNumberBarsGroup.Description", TaskTranslate);
            PropNumberBarsGroup.GARRETRAOption = "";
            PropNumberBarsGroup.AppendCRLF = true;
            PropNumberBarsGroup.AppendSemicolon = false;
            PropNumberBarsGroup.Condition.SetExpression("pBool:PropSpecifyNumberBars=true", this);
            State.Properties.Add(PropNumberBarsGroup);

            // Three ways to set bar midpoints. ONEBAR pairs with the text DISCRETE, while ENTERBAR
            // and SPECIFYBAR pair with empty text and hand over to PropNumberOfBars and
            // PropBarsValue through their conditions.
            PropertyOptionList PropNumberBars = new PropertyOptionList("PropNumberBars", this);
            PropNumberBars.Description.ID = new ResourceID("PropNumberBars.Description", TaskTranslate);
            PropNumberBars.StoredProcessDescription.ID = new ResourceID("PropNumberBarsSP.Description", TaskTranslate);
            PropNumberBars.GARRETRAOption = "";
            PropNumberBars.Options.Add("ONEBAR", "DISCRETE", new ResourceID("PropNumberBars.1", TaskTranslate));
            PropNumberBars.Options.Add("ENTERBAR", "", new ResourceID("PropNumberBars.2", TaskTranslate));
            PropNumberBars.Options.Add("SPECIFYBAR", "", new ResourceID("PropNumberBars.3", TaskTranslate));
            PropNumberBars.Value = PropNumberBars.Options[0];
            PropNumberBars.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Bars", TaskTranslate);
            PropNumberBarsGroup.Properties.Add(PropNumberBars);

            // Used only under ENTERBAR, range 1 to 99, default 1. With ShowEquals the default is
            // written as LEVELS=1.
            PropertyInt PropNumberOfBars = new PropertyInt("PropNumberOfBars", this);
            PropNumberOfBars.Description.ID = new ResourceID("PropNumberOfBars.Description", TaskTranslate);
            PropNumberOfBars.HideWhenConditionFalse = true;
            PropNumberOfBars.GARRETRAOption = "LEVELS";
            PropNumberOfBars.Min = 1;
            PropNumberOfBars.Max = 99;
            PropNumberOfBars.Value = 1;
            PropNumberOfBars.GARRETRAOption = "LEVELS";
            PropNumberOfBars.ShowEquals = true;
            PropNumberOfBars.Validation = Property.ValidationType.NonZeroNatural;
            PropNumberOfBars.Condition.SetExpression("pGroup:PropNumberBarsGroup.pOpList:PropNumberBars.ENTERBAR", this);
            PropNumberOfBars.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Bars", TaskTranslate);
            PropNumberBarsGroup.Properties.Add(PropNumberOfBars);

            // Used only under SPECIFYBAR. The user's items are joined with spaces after
            // MIDPOINTS=, so the items 10, 20 and 30 give a MIDPOINTS list of those three values.
            PropertyUserItemList PropBarsValue = new PropertyUserItemList("PropBarsValue", this);
            PropBarsValue.Description.ID = new ResourceID("PropBarsValue.Description", TaskTranslate);
            PropBarsValue.GARRETRAOption = "MIDPOINTS";
            PropBarsValue.ShowGARRETRAOption = true;
            PropBarsValue.ShowEquals = true;
            PropBarsValue.Delimiter = ' ';
            PropBarsValue.Condition.SetExpression("pGroup:PropNumberBarsGroup.pOpList:PropNumberBars.SPECIFYBAR", this);
            PropBarsValue.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Bars", TaskTranslate);
            PropNumberBarsGroup.Properties.Add(PropBarsValue);

            // A placeholder shown beside the midpoint list in SPECIFYBAR mode.
            PropertyNull PropExamples = new PropertyNull("PropExamples", this);
            PropExamples.HideWhenConditionFalse = true;
            PropExamples.Condition.SetExpression("pGroup:PropNumberBarsGroup.pOpList:PropNumberBars.SPECIFYBAR", this);
            PropNumberBarsGroup.Properties.Add(PropExamples);

            // Under SCHEME, this writes whatever the model's SchemeCode member returns, bound by
            // name through the Parameter.
            PropertyCodeFragment PropBarSchemeCode = new PropertyCodeFragment("PropBarSchemeCode", this);
            PropBarSchemeCode.Fragments[0].Code = "{0}";
            PropBarSchemeCode.Fragments[0].Parameters[0] = new Parameter(this, "SchemeCode");
            PropBarSchemeCode.Condition.SetExpression("(pOpList:PropBarColorTexture.SCHEME)", this);
            State.Properties.Add(PropBarSchemeCode);

            // Also only under SCHEME: GARRETRACode places PATTERNID=MIDPOINT among the BAR
            // options.
            PropertyCodeFragment PropBarPatternidCode = new PropertyCodeFragment("PropBarPatternidCode", this);
            PropBarPatternidCode.Fragments[0].Code = "PATTERNID=MIDPOINT";
            PropBarPatternidCode.AppendCRLF = true;
            PropBarPatternidCode.Condition.SetExpression("(pOpList:PropBarColorTexture.SCHEME)", this);
            State.Properties.Add(PropBarPatternidCode);

            // A label with no code output and no parameterisation; it has no condition of its own
            // set here.
            PropertyString PropBarDescriptionLabel = new PropertyString("PropBarDescriptionLabel", this);
            PropBarDescriptionLabel.Description.ID = new ResourceID("PropBarDescriptionLabel.Description", TaskTranslate);
            PropBarDescriptionLabel.Value = string.Empty;
            PropBarDescriptionLabel.AppendCRLF = false;
            PropBarDescriptionLabel.AppendSemicolon = false;
            PropBarDescriptionLabel.ShowEquals = false;
            PropBarDescriptionLabel.ShowGARRETRAOption = false;
            PropBarDescriptionLabel.HideWhenConditionFalse = true;
            PropBarDescriptionLabel.Parameterizable = false;
            State.Properties.Add(PropBarDescriptionLabel);

            //Make sure all items in the property group "PropNumberPartsGroup" are non-parameterizable
            PropertyGroup PropNumberPartsGroup = GetPropertyGroup("PropNumberPartsGroup");
            // These members come from the base-defined parts group, so this block depends on
            // base.DefineProperties having run at the top of this method.
            PropertyOptionList PropNumberParts = PropNumberPartsGroup.GetPropertyOptionList("PropNumberParts");
            PropertyInt PropNumberOfParts = PropNumberPartsGroup.GetPropertyInt("PropNumberOfParts");
            PropertyUserItemList PropPartsValue = PropNumberPartsGroup.GetPropertyUserItemList("PropPartsValue");
            PropertyBool PropSpecifyNumberParts = GetPropertyBool("PropSpecifyNumberParts");

            PropNumberParts.Parameterizable = false;
            PropNumberOfParts.Parameterizable = false;
            PropPartsValue.Parameterizable = false;
            PropSpecifyNumberParts.Parameterizable = false;

            // Hide the vertical label rotation items when nothing is
            // assigned to the bar sum role.
            PropertyGroup PropVerticalAxisGroup = GetPropertyGroup("PropVerticalAxisGroup");
            PropertyNull PropVerticalLabelRotateLabel = PropVerticalAxisGroup.GetPropertyNull("PropVerticalLabelRotateLabel");
            // Besides needing a bar sum variable, both rotation items also require tick marks on
            // (PropTicksOff false) and the vertical axis specify checkbox set; all three terms
            // must hold.
            PropVerticalLabelRotateLabel.Condition.SetExpression("(pBool:PropTicksOff=false) & (pBool:PropVerticalSpecifyAxisGroup=true) & (role:RoleBARSUM.count > 0)", this);
            PropertyOptionList PropVerticalLabelRotate = PropVerticalAxisGroup.GetPropertyOptionList("PropVerticalLabelRotate");
            PropVerticalLabelRotate.Condition.SetExpression("(pBool:PropTicksOff=false) & (pBool:PropVerticalSpecifyAxisGroup=true) & (role:RoleBARSUM.count > 0)", this);

            // Hide the right vertical label rotation items when nothing is
            // assigned to the line sum role.
            PropertyGroup PropVerticalRightAxisGroup = GetPropertyGroup("PropVerticalRightAxisGroup");
            PropertyNull PropVerticalRightLabelRotateLabel = PropVerticalRightAxisGroup.GetPropertyNull("PropVerticalRightLabelRotateLabel");
            // Mirrors the vertical axis rule for the right axis, keyed to the line sum role and
            // the right axis specify checkbox.
            PropVerticalRightLabelRotateLabel.Condition.SetExpression("(pBool:PropTicksOff=false) & (pBool:PropVerticalRightSpecifyAxisGroup=true) & (role:RoleLINESUM.count > 0)", this);
            PropertyOptionList PropVerticalRightLabelRotate = PropVerticalRightAxisGroup.GetPropertyOptionList("PropVerticalRightLabelRotate");
            PropVerticalRightLabelRotate.Condition.SetExpression("(pBool:PropTicksOff=false) & (pBool:PropVerticalRightSpecifyAxisGroup=true) & (role:RoleLINESUM.count > 0)", this);

            // Written as "\tCLIPREF" on its own line among the BAR options, right after the bar
            // SUMVAR text.
            PropertyCodeFragment PropBar2dCode = new PropertyCodeFragment("PropBar2dCode", this);
            PropBar2dCode.Fragments[0].Code = "\tCLIPREF\r\n";
            State.Properties.Add(PropBar2dCode);

            // AUTOMATIC pairs with empty text, so the default order adds nothing to the BAR
            // options; the other two pair with their own keyword.
            PropertyOptionList PropBarOrder = new PropertyOptionList("PropBarOrder", this);
            PropBarOrder.Description.ID = new ResourceID("PropBarOrder.Description", TaskTranslate);
            PropBarOrder.GARRETRAOption = "";
            PropBarOrder.Options.Add("AUTOMATIC", "", new ResourceID("BarOrder.1", TaskTranslate));
            PropBarOrder.Options.Add("ASCENDING", "ASCENDING", new ResourceID("BarOrder.2", TaskTranslate));
            PropBarOrder.Options.Add("DESCENDING", "DESCENDING", new ResourceID("BarOrder.3", TaskTranslate));
            PropBarOrder.Value = PropBarOrder.Options[0];
            PropBarOrder.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/BarOptions", TaskTranslate);
            State.Properties.Add(PropBarOrder);

            // Checked by default. When the user unchecks it, the FalseCode COUTLINE=SAME is used;
            // when checked, the condition on PropBarOutlineColor holds and that property supplies
            // COUTLINE with a chosen colour instead.
            PropertyBool PropSpecifyOutlineColor = new PropertyBool("PropSpecifyOutlineColor", this);
            PropSpecifyOutlineColor.Description.ID = new ResourceID("PropSpecifyOutlineColor.Description", TaskTranslate);
            PropSpecifyOutlineColor.Value = true;
            PropSpecifyOutlineColor.FalseCode = "COUTLINE=SAME";
            PropSpecifyOutlineColor.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/BarOptions", TaskTranslate);
            State.Properties.Add(PropSpecifyOutlineColor);

            PropertyColor PropBarOutlineColor = new PropertyColor("PropBarOutlineColor", this);
            PropBarOutlineColor.Description.ID = new ResourceID("PropBarOutlineColor.Description", TaskTranslate);
            PropBarOutlineColor.GARRETRAOption = "COUTLINE";
            PropBarOutlineColor.AppendCRLF = true;
            PropBarOutlineColor.Condition.SetExpression("pBool:PropSpecifyOutlineColor=true", this);
            PropBarOutlineColor.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/BarOptions", TaskTranslate);
            State.Properties.Add(PropBarOutlineColor);

            // Range 1 to 100, default 25. With WIDTH selected in PropBarSize this contributes
            // WIDTH=25 and CRLF. It is created before PropBarSize because that list's WIDTH option
            // points at it.
            PropertyInt PropBarWidth = new PropertyInt("PropBarWidth", this);
            PropBarWidth.Description.ID = new ResourceID("PropBarWidth.Description", TaskTranslate);
            PropBarWidth.Min = 1;
            PropBarWidth.Max = 100;
            PropBarWidth.Value = 25;
            PropBarWidth.Condition.SetExpression("(pOpList:PropBarSize.WIDTH)", this);
            PropBarWidth.HideWhenConditionFalse = true;
            PropBarWidth.GARRETRAOption = "WIDTH";
            PropBarWidth.ShowGARRETRAOption = true;
            PropBarWidth.AppendCRLF = true;
            PropBarWidth.ShowEquals = true;
            PropBarWidth.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/BarOptions", TaskTranslate);

            // Range 0 to 100, default 12; it is tied to the SPACE option of PropBarSize in the
            // same way.
            PropertyInt PropBarSpace = new PropertyInt("PropBarSpace", this);
            PropBarSpace.Description.ID = new ResourceID("PropBarSpace.Description", TaskTranslate);
            PropBarSpace.Min = 0;
            PropBarSpace.Max = 100;
            PropBarSpace.Value = 12;
            PropBarSpace.Condition.SetExpression("(pOpList:PropBarSize.SPACE)", this);
            PropBarSpace.HideWhenConditionFalse = true;
            PropBarSpace.ShowGARRETRAOption = true;
            PropBarSpace.GARRETRAOption = "SPACE";
            PropBarSpace.AppendCRLF = true;
            PropBarSpace.ShowEquals = true;
            PropBarSpace.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/BarOptions", TaskTranslate);

            // AUTOMATIC (default) adds no size option. MutuallyExclusive makes WIDTH and SPACE
            // alternatives, and each chosen option defers to its related property's GARRETRACode
            // method.
            PropertyOptionList PropBarSize = new PropertyOptionList("PropBarSize", this);
            PropBarSize.Description.ID = new ResourceID("PropBarSize.Description", TaskTranslate);
            PropBarSize.GARRETRAOption = "";
            PropBarSize.Options.Add("AUTOMATIC", "", new ResourceID("PropBarSize.1", TaskTranslate));
            PropBarSize.Options.Add("WIDTH", "", new ResourceID("PropBarSize.2", TaskTranslate));
            PropBarSize.Options.Add("SPACE", "", new ResourceID("PropBarSize.3", TaskTranslate));
            PropBarSize.Value = PropBarSize.Options[0];
            PropBarSize.ShowGARRETRAOption = true;

            // Options[1] and Options[2] are WIDTH and SPACE by insertion order. Inserting an
            // option before them would attach the width and space properties to the wrong choices.
            PropBarSize.Options[1].RelatedObject = PropBarWidth;
            PropBarSize.Options[1].RelatedObjectGARRETRACodeMethod = "GARRETRACode";
            PropBarSize.Options[2].RelatedObject = PropBarSpace;
            PropBarSize.Options[2].RelatedObjectGARRETRACodeMethod = "GARRETRACode";

            PropBarSize.MutuallyExclusive = true;
            PropBarSize.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/BarOptions", TaskTranslate);
            State.Properties.Add(PropBarSize);

            // The width and space properties join the collection only after PropBarSize, although
            // they were built first.
            State.Properties.Add(PropBarWidth);
            State.Properties.Add(PropBarSpace);

            // Looks the axis and tick groups up again by name with "as" casts, so a missing base
            // group yields null here and fails in the fragment wiring below.
            PropertyGroup PropHorizontalAxisGroup = State.Properties["PropHorizontalAxisGroup"] as PropertyGroup;
            PropVerticalAxisGroup = State.Properties["PropVerticalAxisGroup"] as PropertyGroup;
            PropertyGroup PropVerticalMajorTicksGroup = State.Properties["PropVerticalMajorTicksGroup"] as PropertyGroup;
            PropertyGroup PropVerticalMinorTicksGroup = State.Properties["PropVerticalMinorTicksGroup"] as PropertyGroup;

            // Builds the left value axis statement as twelve indexed fragments, 0 to 11.
            // GARRETRACode writes them one by one in its own order rather than 0 to 11. Fragment 5
            // (RAXIS=AXIS1) goes into the BAR options and fragment 10 (the semicolon) goes last.
            // The property's condition ties it to PropTicksOff being false.
            PropertyCodeFragment PropCodeAxis1 = new PropertyCodeFragment("PropCodeAxis1", this);
            PropCodeAxis1.Fragments[0].Code = "Axis1\r\n";
            PropCodeAxis1.Fragments[1].Code = "{0}\r\n";
            PropCodeAxis1.Fragments[1].Parameters[0] = new Parameter(PropVerticalAxisGroup.GetPropertyRichLabel("PropVerticalAxis"), "GARRETRACode");
            PropCodeAxis1.Fragments[2].Code = "{0}";
            PropCodeAxis1.Fragments[2].Parameters[0] = new Parameter(PropVerticalAxisGroup.GetPropertyColor("PropVerticalAxisColor"), "GARRETRACode");
            PropCodeAxis1.Fragments[3].Code = "{0}";
            PropCodeAxis1.Fragments[3].Parameters[0] = new Parameter(PropVerticalAxisGroup.GetPropertyOptionList("PropVerticalAxisStyle"), "GARRETRACode");
            PropCodeAxis1.Fragments[4].Code = "{0}";
            PropCodeAxis1.Fragments[4].Parameters[0] = new Parameter(PropVerticalAxisGroup.GetPropertyInt("PropVerticalAxisWidth"), "GARRETRACode");
            PropCodeAxis1.Fragments[5].Code = "\tRAXIS=AXIS1\r\n";
            PropCodeAxis1.Fragments[6].Code = "{0}";
            PropCodeAxis1.Fragments[6].Parameters[0] = new Parameter(GetPropertyBool("PropVerticalMajorTicks"), "GARRETRACode");
            PropCodeAxis1.Fragments[7].Code = "{0}";
            PropCodeAxis1.Fragments[7].Parameters[0] = new Parameter(PropVerticalMajorTicksGroup, "GARRETRACode");
            PropCodeAxis1.Fragments[8].Code = "{0}";
            PropCodeAxis1.Fragments[8].Parameters[0] = new Parameter(GetPropertyBool("PropVerticalMinorTicks"), "GARRETRACode");
            PropCodeAxis1.Fragments[9].Code = "{0}";
            PropCodeAxis1.Fragments[9].Parameters[0] = new Parameter(PropVerticalMinorTicksGroup, "GARRETRACode");
            PropCodeAxis1.Fragments[10].Code = ";\r\n";
            PropCodeAxis1.Fragments[11].Code = "{0}\r\n";
            PropCodeAxis1.Fragments[11].Parameters[0] = new Parameter(PropVerticalAxisGroup.GetPropertyRichLabel("PropVerticalValuesAxis"), "GARRETRACode");
            PropCodeAxis1.Condition.SetExpression("(pBool:PropTicksOff=false)", this);
            State.Properties.Add(PropCodeAxis1);

            // Builds the category axis statement the same way with eight fragments. Fragment 1,
            // the axis label, carries its own condition and is used only when the category role
            // has a variable. Fragment 5 (MAXIS=AXIS2) is placed in the BAR options.
            PropertyCodeFragment PropCodeAxis2 = new PropertyCodeFragment("PropCodeAxis2", this);
            PropCodeAxis2.Fragments[0].Code = "Axis2\r\n";
            PropCodeAxis2.Fragments[1].Code = "{0}\r\n";
            PropCodeAxis2.Fragments[1].Parameters[0] = new Parameter(PropHorizontalAxisGroup.GetPropertyRichLabel("PropHorizontalAxis"), "GARRETRACode");
            PropCodeAxis2.Fragments[2].Code = "{0}";
            PropCodeAxis2.Fragments[2].Parameters[0] = new Parameter(PropHorizontalAxisGroup.GetPropertyColor("PropHorizontalAxisColor"), "GARRETRACode");
            PropCodeAxis2.Fragments[3].Code = "{0}";
            PropCodeAxis2.Fragments[3].Parameters[0] = new Parameter(PropHorizontalAxisGroup.GetPropertyOptionList("PropHorizontalAxisStyle"), "GARRETRACode");
            PropCodeAxis2.Fragments[4].Code = "{0}";
            PropCodeAxis2.Fragments[4].Parameters[0] = new Parameter(PropHorizontalAxisGroup.GetPropertyInt("PropHorizontalAxisWidth"), "GARRETRACode");
            PropCodeAxis2.Fragments[1].Condition.SetExpression("roleCount:RoleCHART>0", this);
            PropCodeAxis2.Fragments[5].Code = "\tMAXIS=AXIS2\r\n";
            PropCodeAxis2.Fragments[6].Code = ";\r\n";
            PropCodeAxis2.Fragments[7].Code = "{0}\r\n";
            PropCodeAxis2.Fragments[7].Parameters[0] = new Parameter(PropHorizontalAxisGroup.GetPropertyRichLabel("PropHorizontalValuesAxis"), "GARRETRACode");
            PropCodeAxis2.Condition.SetExpression("(pBool:PropTicksOff=false)", this);
            State.Properties.Add(PropCodeAxis2);

            // The whole right axis group is available only while PropTicksOff is false. Its
            // reverse axis option gets the constant condition "false", so it never applies.
            PropVerticalRightAxisGroup = State.Properties["PropVerticalRightAxisGroup"] as PropertyGroup;
            PropVerticalRightAxisGroup.Condition.SetExpression("(pBool:PropTicksOff=false)", this);
            PropVerticalRightAxisGroup.GetPropertyBool("PropVerticalRightReverseAxis").Condition.SetExpression("false", this);

            // The right axis statement uses only five fragments: header, label, the AXIS=AXIS3
            // reference, semicolon and values label. GARRETRACode writes its colour, style, width
            // and tick settings straight from the group's properties, and puts fragment 2 into the
            // PLOT statement.
            PropertyCodeFragment PropCodeAxis3 = new PropertyCodeFragment("PropCodeAxis3", this);
            PropCodeAxis3.Fragments[0].Code = "Axis3\r\n";
            PropCodeAxis3.Fragments[1].Code = "{0}\r\n";
            PropCodeAxis3.Fragments[1].Parameters[0] = new Parameter(PropVerticalRightAxisGroup.GetPropertyRichLabel("PropVerticalRightAxis"), "GARRETRACode");
            PropCodeAxis3.Fragments[2].Code = "\tAXIS=AXIS3\r\n";
            PropCodeAxis3.Fragments[3].Code = " ;\r\n";
            PropCodeAxis3.Fragments[4].Code = "{0}\r\n";
            PropCodeAxis3.Fragments[4].Parameters[0] = new Parameter(PropVerticalRightAxisGroup.GetPropertyRichLabel("PropVerticalRightValuesAxis"), "GARRETRACode");
            PropCodeAxis3.Condition.SetExpression("(pBool:PropTicksOff=false)", this);
            State.Properties.Add(PropCodeAxis3);

            // The option conditions split the list by bar sum state. SUM and MEAN need a bar sum
            // variable, while FREQUENCY and the cumulative and percentage options need it empty.
            // FREQUENCY (index 2) is the default because the role starts empty, and
            // BarSumRoleChanged moves the value between index 0 and index 2 as the role changes.
            PropertyOptionList PropBarStatistics = new PropertyOptionList("PropBarStatistics", this);
            PropBarStatistics.Description.ID = new ResourceID("PropBarStatistics.Description", TaskTranslate);
            PropBarStatistics.GARRETRAOption = "";
            PropBarStatistics.Options.Add("SUM", "TYPE=SUM", new ResourceID("BarStatistic.1", TaskTranslate));
            PropBarStatistics.Options.Add("MEAN", "TYPE=MEAN", new ResourceID("BarStatistic.2", TaskTranslate));
            PropBarStatistics.Options.Add("FREQUENCY", "", new ResourceID("BarStatistic.3", TaskTranslate));
            PropBarStatistics.Options.Add("CUMULATIVEFREQUENCY", "TYPE=CFREQ", new ResourceID("BarStatistic.4", TaskTranslate));
            PropBarStatistics.Options.Add("PERCENTAGE", "TYPE=PCT", new ResourceID("BarStatistic.5", TaskTranslate));
            PropBarStatistics.Options.Add("CUMULATIVEPERCENTAGE", "TYPE=CPCT", new ResourceID("BarStatistic.6", TaskTranslate));
            // The texts written are TYPE=SUM, TYPE=MEAN and so on. FREQUENCY pairs with empty
            // text, so the default statistic adds no TYPE option at all.
            PropBarStatistics.Value = PropBarStatistics.Options[2];
            PropBarStatistics.Options[0].Condition.SetExpression("(roleCount:RoleBARSUM>0)", this);
            PropBarStatistics.Options[1].Condition.SetExpression("(roleCount:RoleBARSUM>0)", this);
            PropBarStatistics.Options[2].Condition.SetExpression("(roleCount:RoleBARSUM=0)", this);
            PropBarStatistics.Options[3].Condition.SetExpression("(roleCount:RoleBARSUM=0)", this);
            PropBarStatistics.Options[4].Condition.SetExpression("(roleCount:RoleBARSUM=0)", this);
            PropBarStatistics.Options[5].Condition.SetExpression("(roleCount:RoleBARSUM=0)", this);
            PropBarStatistics.HideWhenConditionFalse = false;
            PropBarStatistics.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Advanced", TaskTranslate);
            State.Properties.Add(PropBarStatistics);

            // Same layout and defaults as the bar statistics, keyed to the line sum role and
            // written into the PLOT statement. LineSumRoleChanged switches this value between
            // index 0 and index 2.
            PropertyOptionList PropLineStatistics = new PropertyOptionList("PropLineStatistics", this);
            PropLineStatistics.Description.ID = new ResourceID("PropLineStatistics.Description", TaskTranslate);
            PropLineStatistics.GARRETRAOption = "";
            PropLineStatistics.Options.Add("SUM", "TYPE=SUM", new ResourceID("LineStatistic.1", TaskTranslate));
            PropLineStatistics.Options.Add("MEAN", "TYPE=MEAN", new ResourceID("LineStatistic.2", TaskTranslate));
            PropLineStatistics.Options.Add("FREQUENCY", "", new ResourceID("LineStatistic.3", TaskTranslate));
            PropLineStatistics.Options.Add("CUMULATIVEFREQUENCY", "TYPE=CFREQ", new ResourceID("LineStatistic.4", TaskTranslate));
            PropLineStatistics.Options.Add("PERCENTAGE", "TYPE=PCT", new ResourceID("LineStatistic.5", TaskTranslate));
            PropLineStatistics.Options.Add("CUMULATIVEPERCENTAGE", "TYPE=CPCT", new ResourceID("LineStatistic.6", TaskTranslate));
            PropLineStatistics.Value = PropLineStatistics.Options[2];
            PropLineStatistics.Options[0].Condition.SetExpression("(roleCount:RoleLINESUM>0)", this);
            PropLineStatistics.Options[1].Condition.SetExpression("(roleCount:RoleLINESUM>0)", this);
            PropLineStatistics.Options[2].Condition.SetExpression("(roleCount:RoleLINESUM=0)", this);
            PropLineStatistics.Options[3].Condition.SetExpression("(roleCount:RoleLINESUM=0)", this);
            PropLineStatistics.Options[4].Condition.SetExpression("(roleCount:RoleLINESUM=0)", this);
            PropLineStatistics.Options[5].Condition.SetExpression("(roleCount:RoleLINESUM=0)", this);

            PropLineStatistics.HideWhenConditionFalse = false;
            PropLineStatistics.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Advanced", TaskTranslate);
            State.Properties.Add(PropLineStatistics);

            // Error bars are offered only when the bar statistic is MEAN or PERCENTAGE.
            PropertyBool PropErrorBars = new PropertyBool("PropErrorBars", this);
            PropErrorBars.Description.ID = new ResourceID("PropErrorBars.Description", TaskTranslate);
            PropErrorBars.Value = false;
            PropErrorBars.GARRETRAOption = "";
            PropErrorBars.HideWhenConditionFalse = false;
            PropErrorBars.Condition.SetExpression("(pOpList:PropBarStatistics.MEAN | pOpList:PropBarStatistics.PERCENTAGE)", this);
            PropErrorBars.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Advanced", TaskTranslate);
            State.Properties.Add(PropErrorBars);

            // Requires both the error bar checkbox and a MEAN or PERCENTAGE bar statistic. For
            // example, checking the box with MEAN and choosing TOP writes ERRORBAR=TOP followed by
            // CRLF.
            PropertyOptionList PropErrorBarType = new PropertyOptionList("PropErrorBarType", this);
            PropErrorBarType.Description.ID = new ResourceID("PropErrorBarType.Description", TaskTranslate);
            PropErrorBarType.GARRETRAOption = "ERRORBAR";
            PropErrorBarType.ShowGARRETRAOption = true;
            PropErrorBarType.ShowEquals = true;
            PropErrorBarType.AppendCRLF = true;
            PropErrorBarType.Options.Add("BARS", "BARS", new ResourceID("ErrorBarType.1", TaskTranslate));
            PropErrorBarType.Options.Add("BOTH", "BOTH", new ResourceID("ErrorBarType.2", TaskTranslate));
            PropErrorBarType.Options.Add("TOP", "TOP", new ResourceID("ErrorBarType.3", TaskTranslate));
            PropErrorBarType.Value = PropErrorBarType.Options[0];
            PropErrorBarType.Condition.SetExpression("pBool:PropErrorBars=true & (pOpList:PropBarStatistics.MEAN | pOpList:PropBarStatistics.PERCENTAGE)", this);
            PropErrorBarType.HideWhenConditionFalse = false;
            PropErrorBarType.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Advanced", TaskTranslate);
            State.Properties.Add(PropErrorBarType);

            // The confidence level runs from 50 to 99 with a default of 95, under the same
            // conditions as the error bar type. OnXmlStateChanged sets Min back to 50 after each
            // state load.
            PropertyInt PropErrorBarCLM = new PropertyInt("PropErrorBarCLM", this);
            PropErrorBarCLM.Description.ID = new ResourceID("PropErrorBarCLM.Description", TaskTranslate);
            PropErrorBarCLM.HideWhenConditionFalse = false;
            PropErrorBarCLM.GARRETRAOption = "CLM";
            PropErrorBarCLM.Min = 50;
            PropErrorBarCLM.Max = 99;
            PropErrorBarCLM.Value = 95;
            PropErrorBarCLM.Validation = Property.ValidationType.NonZeroNatural;
            PropErrorBarCLM.Condition.SetExpression("pBool:PropErrorBars=true & (pOpList:PropBarStatistics.MEAN | pOpList:PropBarStatistics.PERCENTAGE)", this);
            PropErrorBarCLM.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Advanced", TaskTranslate);
            State.Properties.Add(PropErrorBarCLM);

            // The error bar colour is written with the CERROR keyword, under the same conditions
            // as the other error bar settings.
            PropertyColor PropErrorBarColor = new PropertyColor("PropErrorBarColor", this);
            PropErrorBarColor.Description.ID = new ResourceID("PropErrorBarColor.Description", TaskTranslate);
            PropErrorBarColor.Value = GARRETRAColorSelector.Automatic;
            PropErrorBarColor.GARRETRAOption = "CERROR";
            PropErrorBarColor.AppendCRLF = true;
            PropErrorBarColor.Condition.SetExpression("pBool:PropErrorBars=true & (pOpList:PropBarStatistics.MEAN | pOpList:PropBarStatistics.PERCENTAGE)", this);
            PropErrorBarColor.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Advanced", TaskTranslate);
            State.Properties.Add(PropErrorBarColor);

            // Adds MISSING to the BAR options only when checked; unchecked adds no text.
            PropertyBool PropBarMissingValues = new PropertyBool("PropBarMissingValues", this);
            PropBarMissingValues.Description.ID = new ResourceID("PropBarMissingValues.Description", TaskTranslate);
            PropBarMissingValues.Value = false;
            PropBarMissingValues.TrueCode = "MISSING";
            PropBarMissingValues.HideWhenConditionFalse = false;
            PropBarMissingValues.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Advanced", TaskTranslate);
            State.Properties.Add(PropBarMissingValues);

            // Adds NOZERO only when checked.
            PropertyBool PropBarSkipZero = new PropertyBool("PropBarSkipZero", this);
            PropBarSkipZero.Description.ID = new ResourceID("PropBarSkipZero.Description", TaskTranslate);
            PropBarSkipZero.Value = false;
            PropBarSkipZero.TrueCode = "NOZERO";
            PropBarSkipZero.HideWhenConditionFalse = false;
            PropBarSkipZero.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Advanced", TaskTranslate);
            State.Properties.Add(PropBarSkipZero);

            // Gates PropAddStats through that list's condition.
            PropertyBool PropBarAdditionalStats = new PropertyBool("PropBarAdditionalStats", this);
            PropBarAdditionalStats.Description.ID = new ResourceID("PropBarAdditionalStats.Description", TaskTranslate);
            PropBarAdditionalStats.StoredProcessDescription.ID = new ResourceID("PropBarAdditionalStatsSP.Description", TaskTranslate);
            PropBarAdditionalStats.Value = false;
            PropBarAdditionalStats.GARRETRAOption = "";
            PropBarAdditionalStats.HideWhenConditionFalse = false;
            PropBarAdditionalStats.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Advanced", TaskTranslate);
            State.Properties.Add(PropBarAdditionalStats);

            // Extra statistics are written as bare keywords, such as PCT for the default
            // PERCENTAGE (index 4). Only SUM and MEAN carry option conditions, requiring a bar sum
            // variable; the other four have none and stay available.
            PropertyOptionList PropAddStats = new PropertyOptionList("PropAddStats", this);
            PropAddStats.Description.ID = new ResourceID("PropAddStats.Description", TaskTranslate);
            PropAddStats.GARRETRAOption = "";
            PropAddStats.Options.Add("SUM", "SUM", new ResourceID("BarStatistic.1", TaskTranslate));
            PropAddStats.Options.Add("MEAN", "MEAN", new ResourceID("BarStatistic.2", TaskTranslate));
            PropAddStats.Options.Add("FREQUENCY", "FREQ", new ResourceID("BarStatistic.3", TaskTranslate));
            PropAddStats.Options.Add("CUMULATIVEFREQUENCY", "CFREQ", new ResourceID("BarStatistic.4", TaskTranslate));
            PropAddStats.Options.Add("PERCENTAGE", "PCT", new ResourceID("BarStatistic.5", TaskTranslate));
            PropAddStats.Options.Add("CUMULATIVEPERCENTAGE", "CPCT", new ResourceID("BarStatistic.6", TaskTranslate));
            PropAddStats.Value = PropAddStats.Options[4];
            PropAddStats.Options[0].Condition.SetExpression("(roleCount:RoleBARSUM>0)", this);
            PropAddStats.Options[1].Condition.SetExpression("(roleCount:RoleBARSUM>0)", this);
            PropAddStats.Condition.SetExpression("(pBool:PropBarAdditionalStats=true)", this);
            PropAddStats.HideWhenConditionFalse = false;
            PropAddStats.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Appearance/Advanced", TaskTranslate);
            State.Properties.Add(PropAddStats);
        }


        /// <summary>
        /// Adds nothing beyond the base. The TitleGraph and Footnote entries that GARRETRACode
        /// reads are not defined in this class.
        /// </summary>
        public override void DefineTitles()
        {
            base.DefineTitles();
        }

        /// <summary>
        /// Registers fourteen named slots for user code. GARRETRACode reads most of them by name at
        /// fixed points, and a name it reads that is not registered here would fail that lookup.
        /// The Before* slots go ahead of a statement, and the In* slots go inside it, just before
        /// its closing semicolon or, for the PROC line, before the semicolon that ends it.
        /// </summary>
        public override void DefineCustomCode()
        {
            base.DefineCustomCode();

            CustomCodePiece prologue = new CustomCodePiece("BeforeGraphProc", this);
            State.CustomCode.Add(prologue);

            CustomCodePiece ingraphprocCode = new CustomCodePiece("InGraphProc", this);
            State.CustomCode.Add(ingraphprocCode);

            CustomCodePiece graphoptionsCode = new CustomCodePiece("BeforeGraphOptions", this);
            State.CustomCode.Add(graphoptionsCode);

            CustomCodePiece ingraphoptionsCode = new CustomCodePiece("InGraphOptions", this);
            State.CustomCode.Add(ingraphoptionsCode);

            CustomCodePiece graphsymbolCode = new CustomCodePiece("BeforeGraphSymbol", this);
            State.CustomCode.Add(graphsymbolCode);

            CustomCodePiece ingraphsymbolCode = new CustomCodePiece("InGraphSymbol", this);
            State.CustomCode.Add(ingraphsymbolCode);

            CustomCodePiece axis1Code = new CustomCodePiece("BeforeAxis1", this);
            State.CustomCode.Add(axis1Code);

            CustomCodePiece inaxis1Code = new CustomCodePiece("InAxis1", this);
            State.CustomCode.Add(inaxis1Code);

            CustomCodePiece axis2Code = new CustomCodePiece("BeforeAxis2", this);
            State.CustomCode.Add(axis2Code);

            CustomCodePiece inaxis2Code = new CustomCodePiece("InAxis2", this);
            State.CustomCode.Add(inaxis2Code);

            CustomCodePiece axis3Code = new CustomCodePiece("BeforeAxis3", this);
            State.CustomCode.Add(axis3Code);

            CustomCodePiece inaxis3Code = new CustomCodePiece("InAxis3", this);
            State.CustomCode.Add(inaxis3Code);

            CustomCodePiece plotsCode = new CustomCodePiece("BeforePlotStatement", this);
            State.CustomCode.Add(plotsCode);

            CustomCodePiece inplotsCode = new CustomCodePiece("InPlotStatement", this);
            State.CustomCode.Add(inplotsCode);
        }


        /// <summary>
        /// With AutoName set, the dataset's actual name is generated from the root name.
        /// SortByVariables in GARRETRACode writes the sorted copy of the input here.
        /// </summary>
        public override void DefineOutputDatasets()
        {
            base.DefineOutputDatasets();
            Dataset Sorted = new Dataset("Sorted", this);
            Sorted.DatasetType = Dataset.DatasetTypes.SingleDataset;
            Sorted.RootName = "SORTTempTableSorted";
            Sorted.AutoName = true;
            State.OutputData.Add(Sorted);
        }

        /// <summary>
        /// Slot 0 is the active data and slot 1 is the Sorted output. GARRETRACode switches
        /// CurrentInputData.State between 0 and 1 to pick the sort source and then the graph
        /// source. The "Sorted" lookup requires DefineOutputDatasets to have run first.
        /// </summary>
        public override void DefineCurrentInputData()
        {
            base.DefineCurrentInputData();

            CurrentInputData.Set(0, ActiveData);
            CurrentInputData.Set(1, State.OutputData["Sorted"]);
        }

        /// <summary>
        /// Builds one task view. The Data panel comes first and Results last. The appearance panel
        /// is the parent of the bar, layout, plot, interpolation, axes, reference line, chart area
        /// and advanced panels. AddPanel(child, parent) nests each page, so the axes ticks panel
        /// and RefLines each own a subtree.
        /// </summary>
        public override void DefineViews()
        {
            TaskView mainTaskView = new TaskView();
            mainTaskView.AddPanel(TaskView.StandardPanels.Data, 10630);
            // Variables assigned to the BY role are edited through a ByPropertiesPanel built for
            // this model.
            mainTaskView.SetPropertyControlForRoleVariables(State.Roles["RoleBY"], new ByPropertiesPanel(this));
            BarLineAppearancePanel barLineAppearancePanel = new BarLineAppearancePanel();
            mainTaskView.AddPanel(barLineAppearancePanel);
            BarPanel = new BarPanel();
            mainTaskView.AddPanel(BarPanel, barLineAppearancePanel);
            BarLineLayoutPanel barLineLayoutPanel = new BarLineLayoutPanel();
            mainTaskView.AddPanel(barLineLayoutPanel, barLineAppearancePanel);
            PlotsPage = new BaseGraph.LinePlotsPage();
            mainTaskView.AddPanel(PlotsPage, barLineAppearancePanel);
            BaseGraph.LineInterpolationPage LineInterpolationPage = new BaseGraph.LineInterpolationPage();
            mainTaskView.AddPanel(LineInterpolationPage, barLineAppearancePanel);

            BaseGraph.AxesTicks axesTicks = new BaseGraph.AxesTicks();
            mainTaskView.AddPanel(axesTicks, barLineAppearancePanel);
            BaseGraph.GeneralAxis Genaxis = new BaseGraph.GeneralAxis();
            mainTaskView.AddPanel(Genaxis, axesTicks);
            BaseGraph.HorizontalAxisPage Haxis = new BaseGraph.HorizontalAxisPage();
            mainTaskView.AddPanel(Haxis, axesTicks);
            BaseGraph.VerticalAxisPage Vaxis = new BaseGraph.VerticalAxisPage();
            mainTaskView.AddPanel(Vaxis, axesTicks);
            VerticalRightAxis = new BaseGraph.VerticalRightAxisPage();
            mainTaskView.AddPanel(VerticalRightAxis, axesTicks);
            VerticalMajorTicks = new BaseGraph.VerticalTicks();
            mainTaskView.AddPanel(VerticalMajorTicks, axesTicks);
            VerticalRightMajorTicks = new BaseGraph.VerticalRightTicks();
            mainTaskView.AddPanel(VerticalRightMajorTicks, axesTicks);
            VerticalMinorTicks = new BaseGraph.VerticalMinorTicks();
            mainTaskView.AddPanel(VerticalMinorTicks, axesTicks);
            VerticalRightMinorTicks = new BaseGraph.VerticalRightMinorTicks();
            mainTaskView.AddPanel(VerticalRightMinorTicks, axesTicks);

            // The container's title comes from TaskString("RefLines"); the horizontal reference
            // lines page is then nested under it.
            RefLines = new TaskPanel(TaskString("RefLines"));
            mainTaskView.AddPanel(RefLines, barLineAppearancePanel);
            BaseGraph.HorizontalRefLines horizontalRefLines = new BaseGraph.HorizontalRefLines();
            mainTaskView.AddPanel(horizontalRefLines, RefLines);

            GraphAppearance.ChartArea chartArea = new GARRETRA.EG.Tasks.GraphAppearance.ChartArea();
            mainTaskView.AddPanel(chartArea, barLineAppearancePanel);

            BarLineAdvancedPanel = new BarLineAdvancedPanel();
            mainTaskView.AddPanel(BarLineAdvancedPanel, barLineAppearancePanel);

            mainTaskView.AddPanel(TaskView.StandardPanels.Results);
            Views.Add(mainTaskView);
        }

        public override string GARRETRACode()
        {
            PropertyCollection theProperties = State.Properties;
            RoleCollection theRoles = State.Roles;
            // Assembles the whole program in one buffer of initial capacity 8192 characters, which
            // grows as needed. The order of the appends decides the statement order in the output.
            // CurrentInputData is switched to state 0 so that the sort step reads the raw active
            // data from slot 0. It then moves to state 1 so that every later reference, including
            // DATA= on the PROC line, names the sorted slot 1 with its WHERE and BY text.
            StringBuilder resultBuf = new StringBuilder(8192);

            // Set the state of the input data to zero for the purposes of creating by variable statements.
            CurrentInputData.State = 0;

            //Add the task start
            resultBuf.Append(TaskCodeStart());

            // Add sort block ahead of graph proc to assure data are sorted.
            resultBuf.Append(SortByVariables(CurrentInputData, State.OutputData["Sorted"] as Dataset));

            // Set input data state to one to get the data with the where and or by code attached.
            CurrentInputData.State = 1;

            //  Generate the GARRETRA Code for the chart of custom size, if any
            resultBuf.Append(theProperties["PropCustomChart"].GARRETRACode());
            // The custom chart size properties are base-defined and are written before any PATTERN
            // or SYMBOL statement.
            resultBuf.Append(theProperties["PropCustomWidth"].GARRETRACode());
            resultBuf.Append(theProperties["PropCustomHeight"].GARRETRACode());

            //  BAR section
            resultBuf.Append(theProperties["PropBarColor"].GARRETRACode());
            // Colour, texture and scheme output each key on a different option of
            // PropBarColorTexture. Since that list holds one value, only one of PropBarColor,
            // PropBarTextureCode and PropBarSchemeCode has a true condition; PropBackgroundColor
            // does not depend on it.
            resultBuf.Append(theProperties["PropBackgroundColor"].GARRETRACode());
            resultBuf.Append(theProperties["PropBarTextureCode"].GARRETRACode());
            resultBuf.Append(theProperties["PropBarSchemeCode"].GARRETRACode());

            resultBuf.Append(theProperties["PropPlotsGroup"].GARRETRACode());

            // Each PropColumnsList option stands for one line sum variable. For each one, the
            // BeforeGraphSymbol custom code is repeated and the mapped line plots property's code
            // is passed through InterpolWorkaround, then stripped of leading whitespace. With two
            // options the custom code appears twice; with none, no SYMBOL text is written.
            PropertyGroup thePropertyGroup = theProperties["PropPlotsGroup"] as PropertyGroup;
            PropertyOptionList columnsListOptions = thePropertyGroup.GetPropertyOptionList("PropColumnsList");
            foreach (Option option in columnsListOptions.Options)
            {
                resultBuf.Append(State.CustomCode["BeforeGraphSymbol"].Code);
                Property Prop = MapColumnsListOptionToLinePlotsGroupProperty(option);
                string mink4Workaround = InterpolWorkaround(Prop.GARRETRACode());
                resultBuf.Append(mink4Workaround.TrimStart());
            }

            //Axis 1 - tick marks
            resultBuf.Append(State.CustomCode["BeforeAxis1"].Code);

            // Fragments are written in the order 0, 2 to 4 (colour, style, width), 6 to 9 (tick
            // settings), 1 (label), 11 (values label), the specify groups, then the InAxis1 custom
            // code. Fragment 10, the semicolon, comes last so that custom code lands inside the
            // statement.
            resultBuf.Append(theProperties["PropCodeAxis1"].GARRETRACode(0));
            resultBuf.Append(theProperties["PropCodeAxis1"].GARRETRACode(2));
            resultBuf.Append(theProperties["PropCodeAxis1"].GARRETRACode(3));
            resultBuf.Append(theProperties["PropCodeAxis1"].GARRETRACode(4));
            resultBuf.Append(theProperties["PropCodeAxis1"].GARRETRACode(6));
            resultBuf.Append(theProperties["PropCodeAxis1"].GARRETRACode(7));
            resultBuf.Append(theProperties["PropCodeAxis1"].GARRETRACode(8));
            resultBuf.Append(theProperties["PropCodeAxis1"].GARRETRACode(9));
            resultBuf.Append(theProperties["PropCodeAxis1"].GARRETRACode(1));
            resultBuf.Append(theProperties["PropCodeAxis1"].GARRETRACode(11));
            resultBuf.Append(theProperties["PropVerticalSpecifyAxisGroup"].GARRETRACode());
            resultBuf.Append(theProperties["PropVerticalSpecifyValueAxisGroup"].GARRETRACode());
            resultBuf.Append(State.CustomCode["InAxis1"].Code);
            resultBuf.Append(theProperties["PropCodeAxis1"].GARRETRACode(10));//Semicolon

            //Axis 2 - category axis
            resultBuf.Append(State.CustomCode["BeforeAxis2"].Code);

            // The category axis follows the same pattern: header, colour, style and width, then
            // the label fragment 1, which is used only with a category variable, the values label,
            // the specify groups and InAxis2, with the semicolon fragment 6 last.
            resultBuf.Append(theProperties["PropCodeAxis2"].GARRETRACode(0));
            resultBuf.Append(theProperties["PropCodeAxis2"].GARRETRACode(2));
            resultBuf.Append(theProperties["PropCodeAxis2"].GARRETRACode(3));
            resultBuf.Append(theProperties["PropCodeAxis2"].GARRETRACode(4));
            resultBuf.Append(theProperties["PropCodeAxis2"].GARRETRACode(1));
            resultBuf.Append(theProperties["PropCodeAxis2"].GARRETRACode(7));
            resultBuf.Append(theProperties["PropHorizontalSpecifyAxisGroup"].GARRETRACode());
            resultBuf.Append(theProperties["PropHorizontalSpecifyValueAxisGroup"].GARRETRACode());
            resultBuf.Append(State.CustomCode["InAxis2"].Code);
            resultBuf.Append(theProperties["PropCodeAxis2"].GARRETRACode(6));//Semicolon

            //Axis 3 - tick marks on right axis
            resultBuf.Append(State.CustomCode["BeforeAxis3"].Code);
            // thePropertyGroup is reused here for the right axis group. Its colour, style and
            // width come straight from the group, and the right tick properties are read from the
            // top-level collection.
            thePropertyGroup = GetPropertyGroup("PropVerticalRightAxisGroup");
            resultBuf.Append(theProperties["PropCodeAxis3"].GARRETRACode(0));// AXIS3
            resultBuf.Append((thePropertyGroup.GetPropertyColor("PropVerticalRightAxisColor")).GARRETRACode());
            resultBuf.Append((thePropertyGroup.GetPropertyOptionList("PropVerticalRightAxisStyle")).GARRETRACode());
            resultBuf.Append((thePropertyGroup.GetPropertyInt("PropVerticalRightAxisWidth")).GARRETRACode());
            resultBuf.Append(theProperties["PropVerticalRightMajorTicks"].GARRETRACode());
            resultBuf.Append(theProperties["PropVerticalRightMajorTicksGroup"].GARRETRACode());
            resultBuf.Append(theProperties["PropVerticalRightMinorTicks"].GARRETRACode());
            resultBuf.Append(theProperties["PropVerticalRightMinorTicksGroup"].GARRETRACode());
            resultBuf.Append(theProperties["PropVerticalRightSpecifyAxisGroup"].GARRETRACode());
            resultBuf.Append(theProperties["PropVerticalRightSpecifyValueAxisGroup"].GARRETRACode());
            // The label fragment 1 and values label fragment 4 come after the tick settings, then
            // InAxis3, and the " ;" fragment 3 closes the statement.
            resultBuf.Append(theProperties["PropCodeAxis3"].GARRETRACode(1));
            resultBuf.Append(theProperties["PropCodeAxis3"].GARRETRACode(4));
            resultBuf.Append(State.CustomCode["InAxis3"].Code);
            resultBuf.Append(theProperties["PropCodeAxis3"].GARRETRACode(3));//Semicolon

            // TITLE STATEMENTS
            resultBuf.Append(State.Titles["TitleGraph"].GARRETRACode());
            // Title and footnote text goes ahead of the procedure step, after all PATTERN, SYMBOL
            // and AXIS statements.
            resultBuf.Append(State.Titles["Footnote"].GARRETRACode());

            // Generate the GARRETRA Code starting with the custom code GARRETRA Code
            resultBuf.Append(State.CustomCode["BeforeGraphProc"].Code);

            // Because the input state is 1 at this point, the DATA= reference names the sorted
            // dataset. InGraphProc code sits between it and the semicolon so that extra PROC
            // options can be added there.
            resultBuf.Append("PROC GBARLINE DATA=" + CurrentInputData.GARRETRACode(true) + "\r\n");
            resultBuf.Append(State.CustomCode["InGraphProc"].Code);
            resultBuf.Append(";\r\n");

            // The BAR statement starts with the tab and BAR keyword, then the category variable,
            // then " /" followed by a line break to start the option list.
            resultBuf.Append(theProperties["PropBarCode"].GARRETRACode());
            resultBuf.Append(theRoles["RoleCHART"].GARRETRACode(this));
            resultBuf.Append(" /\r\n");

            resultBuf.Append(State.CustomCode["BeforeGraphOptions"].Code);
            // Writes SUMVAR=name only when a bar sum variable is assigned; the role allows none.
            resultBuf.Append(theRoles["RoleBARSUM"].GARRETRACode(this));
            resultBuf.Append(theProperties["PropBar2dCode"].GARRETRACode());
            // Adds WIDTH= or SPACE= text from the related property, depending on the PropBarSize
            // choice; AUTOMATIC adds none.
            resultBuf.Append(theProperties["PropBarSize"].GARRETRACode());

            //	FRAME section
            resultBuf.Append(theProperties["DrawFrameCode"].GARRETRACode(0)); // No frame code - means draw frame in 2/3d
            resultBuf.Append(theProperties["DrawFrameCode"].GARRETRACode(1)); // Frame code - means don't draw in 2 or 3 d
            // The two DrawFrameCode fragments above carry conditions that are negations of each
            // other, set in DefineStateObjectDependencies, so only one of them can hold at a time.
            resultBuf.Append(theProperties["PropFrameColor"].GARRETRACode());

            // Depending on PropNumberBars, the group writes DISCRETE, LEVELS=n or a MIDPOINTS
            // list, and only while PropSpecifyNumberBars is checked.
            resultBuf.Append(theProperties["PropNumberBarsGroup"].GARRETRACode());
            // Bar statistic, missing value and zero options, then extra statistics and error bar
            // settings, all land in the BAR option list before its closing semicolon.
            resultBuf.Append(theProperties["PropBarStatistics"].GARRETRACode());
            resultBuf.Append(theProperties["PropBarMissingValues"].GARRETRACode());
            resultBuf.Append(theProperties["PropBarSkipZero"].GARRETRACode());
            resultBuf.Append(theProperties["PropAddStats"].GARRETRACode());
            resultBuf.Append(theProperties["PropErrorBarColor"].GARRETRACode());
            resultBuf.Append(theProperties["PropErrorBarType"].GARRETRACode());
            resultBuf.Append(theProperties["PropErrorBarCLM"].GARRETRACode());
            // PATTERNID=MIDPOINT appears only in scheme mode.
            resultBuf.Append(theProperties["PropBarPatternidCode"].GARRETRACode());
            resultBuf.Append(theProperties["PropBarOrder"].GARRETRACode());

            // Set COUTLINE color option
            resultBuf.Append(theProperties["PropBarOutlineColor"].GARRETRACode());
            // Only one of the outline pair applies at a time: the colour property needs the
            // checkbox set, while the checkbox writes COUTLINE=SAME when it is cleared.
            resultBuf.Append(theProperties["PropSpecifyOutlineColor"].GARRETRACode());

            // Fragment 5 of each axis property is RAXIS=AXIS1 or MAXIS=AXIS2, which link the bars
            // to the axis statements written earlier. Both axis properties carry the condition
            // that PropTicksOff is false.
            resultBuf.Append(theProperties["PropCodeAxis1"].GARRETRACode(5));
            resultBuf.Append(theProperties["PropCodeAxis2"].GARRETRACode(5));
            resultBuf.Append(theProperties["PropTicksOff"].GARRETRACode());

            // Add chartTips code to end of bar code
            resultBuf.Append(theProperties["PropChartTips"].GARRETRACode());
            // Chart tip options are written after the axis links and before the InGraphOptions
            // custom code.
            resultBuf.Append(theProperties["PropChartTipString"].GARRETRACode());

            resultBuf.Append(State.CustomCode["InGraphOptions"].Code);

            // Add reference lines here

            resultBuf.Append(theProperties["PropHorizontalRefLinesGroup"].GARRETRACode());
            // Reference line settings close the BAR options. DefineStateObjectDependencies sets
            // their keywords to LREF, CREF, AUTOREF and REF.
            resultBuf.Append(theProperties["PropHorizontalRefValue"].GARRETRACode());

            // Ends the BAR statement; everything from " /" up to here is its option list.
            resultBuf.Append(";\r\n");

            resultBuf.Append(State.CustomCode["BeforePlotStatement"].Code);
            // Opens the PLOT statement: the line SUMVAR, the line statistic, InPlotStatement
            // custom code, the AXIS=AXIS3 link (fragment 2 of PropCodeAxis3) and plot break
            // fragment 0 follow.
            resultBuf.Append("PLOT / \r\n");

            resultBuf.Append(theRoles["RoleLINESUM"].GARRETRACode(this));
            resultBuf.Append(theProperties["PropLineStatistics"].GARRETRACode());
            resultBuf.Append(State.CustomCode["InPlotStatement"].Code);

            resultBuf.Append(theProperties["PropCodeAxis3"].GARRETRACode(2));
            // PropPlotBreak has the constant condition "false", set in
            // DefineStateObjectDependencies.
            resultBuf.Append(theProperties["PropPlotBreak"].GARRETRACode(0));

            // Ends the PLOT statement.
            resultBuf.Append(";\r\n");

            // Step 3 -  include the other roles at the end
            // -- roleBY
            //Set up the role label to be used as a nested label for this  procedure call

            resultBuf.Append(theRoles.FormatLabelCode());
            // The BY role's code is bracketed by two FormatLabelCode calls on the role collection,
            // around the nested label for this step.
            resultBuf.Append(theRoles["RoleBY"].GARRETRACode(this));
            resultBuf.Append(theRoles.FormatLabelCode());

            // Add carriage return
            resultBuf.Append("\r\n");

            // Add end code
            resultBuf.Append(TaskCodeEnd());

            // The text ends with TaskCodeEnd output; nothing here checks whether the assembled
            // program is syntactically complete.
            return resultBuf.ToString();
        }

        /// <summary>
        /// Adds no checks of its own; validity is exactly what the base reports.
        /// </summary>
        public override void GARRETRACodeValidity(out bool isValid, out String reason)
        {
            base.GARRETRACodeValidity(out isValid, out reason);
        }

        /// <summary>
        /// Adjusts base-defined properties after all properties exist. It reapplies the ENTERBAR
        /// condition, turns off the reverse axis, tick-at-zero and plot break options with a
        /// constant "false" condition, sets the reference line keywords and wires the frame
        /// conditions. The base implementation is called last.
        /// </summary>
        public override void DefineStateObjectDependencies()
        {
            PropertyCollection theProperties = State.Properties;
            PropertyGroup NumberBarsGroup = theProperties["PropNumberBarsGroup"] as PropertyGroup;
            PropertyInt PropNumberOfBars = NumberBarsGroup.Properties["PropNumberOfBars"] as PropertyInt;
            PropNumberOfBars.Condition.SetExpression("pGroup:PropNumberBarsGroup.pOpList:PropNumberBars.ENTERBAR", this);

            PropertyGroup PropHorizontalAxisGroup = theProperties["PropHorizontalAxisGroup"] as PropertyGroup;
            PropertyBool PropHorizontalReverseAxis = PropHorizontalAxisGroup.GetPropertyBool("PropHorizontalReverseAxis");
            // The constant condition "false" keeps the horizontal reverse axis option from ever
            // applying, and the vertical one below is treated the same way.
            PropHorizontalReverseAxis.Condition.SetExpression("false", this);

            PropertyGroup PropVerticalAxisGroup = theProperties["PropVerticalAxisGroup"] as PropertyGroup;
            PropertyBool PropVerticalReverseAxis = PropVerticalAxisGroup.GetPropertyBool("PropVerticalReverseAxis");
            PropVerticalReverseAxis.Condition.SetExpression("false", this);

            PropertyGroup PropHorizontalRefLinesGroup = theProperties["PropHorizontalRefLinesGroup"] as PropertyGroup;
            PropHorizontalRefLinesGroup.HideWhenConditionFalse = true;
            PropertyOptionList PropHorizontalRefStyle = PropHorizontalRefLinesGroup.GetPropertyOptionList("PropHorizontalRefStyle");
            PropHorizontalRefStyle.GARRETRAOption = "LREF";
            PropertyColor PropHorizontalRefColor = PropHorizontalRefLinesGroup.GetPropertyColor("PropHorizontalRefColor");
            PropHorizontalRefColor.GARRETRAOption = "CREF";
            PropertyBool PropHorizontalRefSpecify = PropHorizontalRefLinesGroup.GetPropertyBool("PropHorizontalRefSpecify");
            // With the reference line specify box cleared, the FalseCode AUTOREF is written
            // instead of explicit REF= values.
            PropHorizontalRefSpecify.FalseCode = "AUTOREF";
            PropertyUserItemList PropHorizontalRefValue = theProperties["PropHorizontalRefValue"] as PropertyUserItemList;
            PropHorizontalRefValue.GARRETRAOption = "REF";
            
            PropertyBool PropHorizontalSpecifyLineRef = theProperties["PropHorizontalSpecifyLineRef"] as PropertyBool;
            // This sets the initial value only; unlike the options below, no condition is forced
            // on it.
            PropHorizontalSpecifyLineRef.Value = false;
            PropertyBool PropHorizontalTickZero = theProperties["PropHorizontalTickZero"] as PropertyBool;
            PropHorizontalTickZero.Condition.SetExpression("false", this);
            PropHorizontalTickZero.HideWhenConditionFalse = true;
            PropertyBool PropVerticalTickZero = theProperties["PropVerticalTickZero"] as PropertyBool;
            PropVerticalTickZero.Condition.SetExpression("false", this);
            PropVerticalTickZero.HideWhenConditionFalse = true;
            PropertyBool PropVerticalRightTickZero = theProperties["PropVerticalRightTickZero"] as PropertyBool;
            PropVerticalRightTickZero.Condition.SetExpression("false", this);
            PropVerticalRightTickZero.HideWhenConditionFalse = true;
            PropertyBool PropPlotBreak = theProperties["PropPlotBreak"] as PropertyBool;
            PropPlotBreak.Condition.SetExpression("false", this);
            PropPlotBreak.HideWhenConditionFalse = true;
            PropertyBool PropPlotBreak2 = theProperties["PropPlotBreak2"] as PropertyBool;
            PropPlotBreak2.Condition.SetExpression("false", this);
            PropPlotBreak2.HideWhenConditionFalse = true;

            // The frame can be drawn only when all axes use the automatic color, width 1 and the solid style.
            string CondFrame = @"(pGroup:PropHorizontalAxisGroup.pColor:PropHorizontalAxisColor.isAutomatic & pGroup:PropVerticalAxisGroup.pColor:PropVerticalAxisColor.isAutomatic & " +
                               "(pGroup:PropHorizontalAxisGroup.pInt:PropHorizontalAxisWidth = 1) & (pGroup:PropVerticalAxisGroup.pInt:PropVerticalAxisWidth = 1) & " +
                               "pGroup:PropHorizontalAxisGroup.pOpList:PropHorizontalAxisStyle.SOLID & pGroup:PropVerticalAxisGroup.pOpList:PropVerticalAxisStyle.SOLID & " +
                               "pGroup:PropVerticalRightAxisGroup.pColor:PropVerticalRightAxisColor.isAutomatic & pGroup:PropVerticalRightAxisGroup.pOpList:PropVerticalRightAxisStyle.SOLID)";
            // PropDrawFrame is available only while every listed axis setting is at its default.
            // For example, a horizontal axis width of 2 makes CondFrame false and disables the
            // checkbox.
            PropertyBool PropDrawFrame = State.Properties["PropDrawFrame"] as PropertyBool;
            PropDrawFrame.Condition.SetExpression(CondFrame, this);

            // The combined expression is wrapped in parentheses so that the "!" prefix negates all
            // of it. Fragment 0 is used only when the axes allow a frame and the box is checked,
            // and fragment 1 in every other case.
            CondFrame = "(" + CondFrame + " & pBool:PropDrawFrame)";
            PropertyCodeFragment CodeDrawFrame = (PropertyCodeFragment)theProperties["DrawFrameCode"];
            CodeDrawFrame.Fragments[0].Condition.SetExpression(CondFrame, this);
            CodeDrawFrame.Fragments[1].Condition.SetExpression("!" + CondFrame, this);

            base.DefineStateObjectDependencies();
        }


        /// <summary>
        /// Keeps the bar statistic on an option whose condition matches the role. On VariableAdded
        /// it selects SUM (index 0), the first option allowed with a bar sum variable. On
        /// VariableRemoved it goes back to FREQUENCY (index 2). Other event types leave the value
        /// unchanged.
        /// </summary>
        public virtual void BarSumRoleChanged(object sender, StateChangedEventArgs args)
        {
            RoleChangedEventArgs roleArgs = args as RoleChangedEventArgs;
            switch (args.EventType)
            {
                case EventTypes.VariableAdded:
                    {
                        PropertyOptionList bStatistics = GetPropertyOptionList("PropBarStatistics");
                        bStatistics.Value = bStatistics.Options[0];
                    }
                    break;
                case EventTypes.VariableRemoved:
                    {
                        PropertyOptionList barStatistics = GetPropertyOptionList("PropBarStatistics");
                        barStatistics.Value = barStatistics.Options[2];
                    }
                    break;
            }
        }

        /// <summary>
        /// On VariableAdded, it creates the variable's line style entry and column list option,
        /// sets LINE interpolation and SQUARE markers, selects the SUM line statistic and sets the
        /// list types of the value lists from the variable's group. On VariableRemoved, it drops
        /// the column list option and returns the line statistic to FREQUENCY.
        /// </summary>
        public virtual void LineSumRoleChanged(object sender, StateChangedEventArgs args)
        {
            Role role = sender as Role;
            RoleChangedEventArgs roleArgs = args as RoleChangedEventArgs;
            switch (args.EventType)
            {
                case EventTypes.VariableAdded:
                    AddPropColumnsListOptionForVariable(role, roleArgs.Variable);

                    // The role allows one variable at most, so index 0 is the variable just added.
                    // Its name is the key into VariableProperties.
                    string theVarName = role.Variables[0].Name;
                    PropertyGroup varProps = role.VariableProperties[theVarName];
                    PropertyGroup sumVarProps = varProps.GetPropertyGroup("PropLinePlotsSymbolGroup");

                    PropertyGroup PropLinePlotsGroup = sumVarProps.GetPropertyGroup("PropLinePlotsGroup");
                    PropertyOptionList PropPlotInterpolation = PropLinePlotsGroup.GetPropertyOptionList("PropPlotInterpolation");
                    // Options are looked up by name, so renaming LINE or SQUARE in the base lists
                    // would give a null here.
                    PropPlotInterpolation.Value = PropPlotInterpolation.Options["LINE"];
                    PropertyOptionList PropDataMarkerSymbol = PropLinePlotsGroup.GetPropertyOptionList("PropDataMarkerSymbol");
                    PropDataMarkerSymbol.Value = PropDataMarkerSymbol.Options["SQUARE"];

                    PropertyOptionList barStatistics = GetPropertyOptionList("PropLineStatistics");
                    barStatistics.Value = barStatistics.Options[0];
                    if (role.Variables.Count > 0)
                    {
                        // Make the reference values and specify values for new variables include dates, datetimes, 
                        // times and currencies.
                        PropertyUserItemList horizontalRefValue = State.Properties["PropHorizontalRefValue"] as PropertyUserItemList;
                        PropertyGroup MinMaxGroup = State.Properties["PropVerticalMajorTicksGroup"] as PropertyGroup;
                        PropertyUserItemList PropVerticalSpecifyValue = MinMaxGroup.Properties["PropVerticalSpecifyValue"] as PropertyUserItemList;
                        // The line variable's group sets the type of both the horizontal reference
                        // values and the vertical specify values. Date and JulianDate both map to
                        // Date, and any group not listed, such as plain numeric, maps to Numeric.
                        switch (role.Variables[0].Group)
                        {
                            case Variable.Groups.Currency:
                                horizontalRefValue.ListType = PropertyUserItemList.ListTypes.Currency;
                                PropVerticalSpecifyValue.ListType = PropertyUserItemList.ListTypes.Currency;
                                break;
                            case Variable.Groups.Date:
                            case Variable.Groups.JulianDate:
                                horizontalRefValue.ListType = PropertyUserItemList.ListTypes.Date;
                                PropVerticalSpecifyValue.ListType = PropertyUserItemList.ListTypes.Date;
                                break;
                            case Variable.Groups.DateTime:
                                horizontalRefValue.ListType = PropertyUserItemList.ListTypes.DateTime;
                                PropVerticalSpecifyValue.ListType = PropertyUserItemList.ListTypes.DateTime;
                                break;
                            case Variable.Groups.Time:
                                horizontalRefValue.ListType = PropertyUserItemList.ListTypes.Time;
                                PropVerticalSpecifyValue.ListType = PropertyUserItemList.ListTypes.Time;
                                break;
                            default:
                                horizontalRefValue.ListType = PropertyUserItemList.ListTypes.Numeric;
                                PropVerticalSpecifyValue.ListType = PropertyUserItemList.ListTypes.Numeric;
                                break;
                        }
                    }
                    break;
                case EventTypes.VariableRemoved:
                    // Removes the column list entry for the dropped variable; the base method does
                    // the matching.
                    UpdatePropColumnsList_ForVariableRemoved(role, roleArgs.Variable);
                    PropertyOptionList barStatistics2 = GetPropertyOptionList("PropLineStatistics");
                    barStatistics2.Value = barStatistics2.Options[2];
                    break;

            }
        }

        /// <summary>
        /// Adds a line plots group to the variable's SumVarRoleVariableProperties with the given
        /// marker, but only if it has none. It renumbers symbol statements and appends a column
        /// list option named by CreateColumnsListOptionName with the variable's display string as
        /// its literal label. The lock on this instance serialises it with
        /// AddPropColumnsListOptionForVariable.
        /// </summary>
        public void UpdatePropColumnsList_ForVariableAdded(Role role, Variable var, String defaultInterpol, String defaultMarker)
        {
            lock (this)
            {

                PropertyGroup theGroup = State.Properties["PropPlotsGroup"] as PropertyGroup;
                PropertyOptionList thePropOpList = theGroup.GetPropertyOptionList("PropColumnsList");

                SumVarRoleVariableProperties maprp =
                    role.VariableProperties[var.Name] as SumVarRoleVariableProperties;
                if (!maprp.ContainsPropLinePlotsGroup("PropLinePlotsGroup"))
                {
                    maprp.AddPropLinePlotsGroup("PropLinePlotsGroup", "Line", defaultMarker);
                    UpdateSymbolStatementNumbers();
                }
                string opName = CreateColumnsListOptionName(role.Name, var.Name);
                thePropOpList.Options.Add(opName, "");
                thePropOpList.Options[opName].Description.ForceToLiteral = var.DisplayString;
            }
        }

        /// <summary>
        /// Same steps as UpdatePropColumnsList_ForVariableAdded, but with an empty default marker
        /// and renumbering through UpdateSumSymbolStatementNumbers. LineSumRoleChanged calls it for
        /// every added line variable.
        /// </summary>
        protected void AddPropColumnsListOptionForVariable(Role role, Variable var)
        {
            lock (this)
            {
                PropertyGroup theGroup = State.Properties["PropPlotsGroup"] as PropertyGroup;
                PropertyOptionList thePropOpList = theGroup.GetPropertyOptionList("PropColumnsList");

                SumVarRoleVariableProperties maprp =
                    role.VariableProperties[var.Name] as SumVarRoleVariableProperties;
                if (!maprp.ContainsPropLinePlotsGroup("PropLinePlotsGroup"))
                {
                    maprp.AddPropLinePlotsGroup("PropLinePlotsGroup", "Line", "");
                    UpdateSumSymbolStatementNumbers();
                }
                string opName = CreateColumnsListOptionName(role.Name, var.Name);
                thePropOpList.Options.Add(opName, "");
                thePropOpList.Options[opName].Description.ForceToLiteral = var.DisplayString;
            }
        }

        /// <summary>
        /// Updates the styles columns list when the active data changes.
        /// </summary>
        protected void UpdatePropColumnsList_ForActiveDataChanged_ForBarLine()
        {
            // Clears every column list option and rebuilds one per line sum variable through the
            // base's _DontUseValues variant with LINE interpolation. An empty role leaves the list
            // empty.
            PropertyGroup thePropsGroup = State.Properties["PropPlotsGroup"] as PropertyGroup;
            PropertyOptionList thePropOpList = thePropsGroup.GetPropertyOptionList("PropColumnsList");
            thePropOpList.Options.Clear();
            Role lineSums = State.Roles["RoleLINESUM"];
            if (lineSums.Variables.Count > 0)
                for (int i = 0; i < lineSums.Variables.Count; i++)
                    UpdatePropColumnsList_ForVariableAdded_DontUseValues(lineSums, lineSums.Variables[i], "LINE", "");
        }

        /// <summary>
        /// Starts a shared counter at 1 and passes it by reference through every role named
        /// RoleLINESUM. Each variable's properties continue numbering from where the previous one
        /// stopped, so symbol numbers do not repeat across variables.
        /// </summary>
        public void UpdateSumSymbolStatementNumbers()
        {
            int next = 1;
            foreach (Role role in State.Roles)
            {
                if (role.Name == "RoleLINESUM")
                {
                    UpdateSumSymbolStatementNumbers((Role)role, ref next);
                }
            }
        }

        /// <summary>
        /// Walks VariableProperties by index and casts each entry with "as". This depends on the
        /// line role's VariablePropertiesType being SumVarRoleVariableProperties.
        /// </summary>
        protected void UpdateSumSymbolStatementNumbers(Role role, ref int next)
        {
            for (int i = 0; i < role.VariableProperties.Count; i++)
            {
                SumVarRoleVariableProperties ar =
                    role.VariableProperties[i] as SumVarRoleVariableProperties;
                ar.UpdateSymbolStatementNumbers(ref next);
            }
        }

        /// <summary>
        /// Runs the base handling first, then rebuilds the line style list from the line sum
        /// variables.
        /// </summary>
        public override void ActiveDataHasChanged()
        {
            base.ActiveDataHasChanged();
            UpdatePropColumnsList_ForActiveDataChanged_ForBarLine();
        }

        /// <summary>
        /// Rebuilds the line style list from the current line sum variables after the base
        /// handling, every time the view opens.
        /// </summary>
        public override void OnViewOpening(CancelEventArgs e)
        {
            base.OnViewOpening(e);
            UpdatePropColumnsList_ForActiveDataChanged_ForBarLine();
        }

        /// <summary>
        /// Copies each new texture choice into PropBarTextureName. That string is stored with the
        /// task, while PropBarTexture itself is not serializable.
        /// </summary>
        public virtual void PropBarTexture_Changed(object sender, StateChangedEventArgs args)
        {
            PropertyString PropBarTextureName = State.Properties["PropBarTextureName"] as PropertyString;
            PropBarTextureName.Value = BarTextureUtility.GetSelectedTextureName(this);
        }

        /// <summary>
        /// Returns the qualified name of the selected texture.
        /// </summary>
        /// <returns>The qualified name of the selected texture</returns>
        public string GetQualifiedTextureName()
        {
            // Called by name through the parameter of PropBarTextureCode to fill IMAGE="{0}" in
            // the texture PATTERN1 statement.
            return BarTextureUtility.GetSelectedTextureQualifiedName(this);
        }

        /// <summary>
        /// After the base has applied loaded state, it reselects the non-serialized texture option
        /// from the stored path and name. It then runs Scheme_Changed for PropBarScheme as if the
        /// user had changed it, and sets the confidence level minimum back to 50.
        /// </summary>
        protected override void OnXmlStateChanged(EventArgs e)
        {
            base.OnXmlStateChanged(e); //Default code passing this operation up to the BaseModel

            PropertyString PropBarTextureName = State.Properties["PropBarTextureName"] as PropertyString;
            PropertyString PropBarTexturePath = State.Properties["PropBarTexturePath"] as PropertyString;
            // Update the appropriate textures property selected option based on passed properties.
            BarTextureUtility.UpdateTextureState(this, PropBarTexturePath.Value, PropBarTextureName.Value);


            Scheme_Changed(this,
                new StateChangedEventArgs(State.Properties["PropBarScheme"] as PropertyOptionList));
            PropertyInt PropErrorBarCLM = State.Properties["PropErrorBarCLM"] as PropertyInt;
            //Lowest bound for PropErrorBarCLM is 50.
            PropErrorBarCLM.Min = 50;
        }

    }
}
