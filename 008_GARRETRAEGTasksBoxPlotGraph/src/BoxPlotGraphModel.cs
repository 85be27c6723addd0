/*
 * Builds the task model for a box plot graph. A static constructor loads two resource managers,
 * one for translatable text and one for text that is not translated, and all instances share them.
 * Each instance records its add-in, task, product and version details, and keeps two sets of
 * boolean condition strings over the hi-lo and box drawing properties. DefineRoles then registers
 * horizontal, vertical, right vertical and By roles, each with its own limits, option text and
 * change handler.
 */
#region Using references

using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.BaseGraph;

#endregion

namespace GARRETRA.EG.Tasks.BoxPlotGraph
{
    /// <summary>
    /// Task model for the box plot graph.
    /// </summary>
    [GARRETRADefaultProperty("DraggedDataItemInfo")]
    public partial class BoxPlotGraphModel : BaseGraphModel
    {
        
        #region Resource Managers
        /// <summary>
        /// Translate resource manager for task
        /// </summary>
        [NonSerialized]
        internal static TaskResourceManager TaskTranslate;

        /// <summary>
        /// DoNotTranslate resource manager for task
        /// </summary>
        [NonSerialized]
        internal static TaskResourceManager TaskNonTranslate;


        /// <summary>
        /// Initialize resource manager
        /// </summary>
        static BoxPlotGraphModel()
        {
            // The base names come from the executing assembly's simple name plus a fixed suffix,
            // so renaming the assembly changes which resources are found. The static constructor
            // runs once, before any instance is built or either static field is read.
            Assembly objAssem = System.Reflection.Assembly.GetExecutingAssembly();
            TaskTranslate = TaskResourceManager.GetResourceManager(objAssem.GetName().Name + ".Translate", objAssem);
            TaskNonTranslate = TaskResourceManager.GetResourceManager(objAssem.GetName().Name + ".DoNotTranslate", objAssem);

        }


        /// <summary>
        /// Translatable Resources
        /// </summary>
        public override TaskResourceManager Translatable
        {
            get
            {
                // Returns the static manager, so every instance hands out the same object.
                return TaskTranslate;
            }
        }

        /// <summary>
        /// Non-Translatable Resources
        /// </summary>
        public override TaskResourceManager NonTranslatable
        {
            get
            {
                return TaskNonTranslate;
            }
        }
        #endregion


        #region Boolean strings for the Hilo Plots

        //
        // Name of the Hilo property and the three used in creating its value.
        //
        private string HiLo0 = "!pBool:PropHiloConnectEmpty & !pBool:PropDrawHiloTops & !pBool:PropDrawHiloMeanLines";
        /// <summary>
        /// Each string is one combination, and no two strings can hold at once. Mean lines add 1,
        /// tops add 2 and connect-empty adds 4. HiLo3 is tops plus mean lines, 2 + 1. Once
        /// connect-empty is set, tops is left out, so HiLo4 and HiLo5 differ only by mean lines.
        /// </summary>
        private string HiLo1 = "!pBool:PropHiloConnectEmpty & !pBool:PropDrawHiloTops & pBool:PropDrawHiloMeanLines";
        private string HiLo2 = "!pBool:PropHiloConnectEmpty & pBool:PropDrawHiloTops & !pBool:PropDrawHiloMeanLines";
        private string HiLo3 = "!pBool:PropHiloConnectEmpty & pBool:PropDrawHiloTops & pBool:PropDrawHiloMeanLines";
        private string HiLo4 = "pBool:PropHiloConnectEmpty & !pBool:PropDrawHiloMeanLines";
        private string HiLo5 = "pBool:PropHiloConnectEmpty & pBool:PropDrawHiloMeanLines";

        #endregion

        #region Boolean strings for the Box Plots

        //
        // Name of the box property and the boolean strings used to create its value.
        //
        private string Box0 = "!pBool:PropDrawTops & !pBool:PropDrawMedianLines & !pBool:PropSpecifyColors & pOpList:PropOutlierSymbol.NONE";
        /// <summary>
        /// Read the index as bits: median lines add 1, tops add 2, specified colors add 4, and an
        /// outlier symbol other than NONE adds 8. Box13 is 8 + 4 + 1, so median lines, specified
        /// colors and a symbol, with no tops. The sixteen strings cover every combination exactly
        /// once.
        /// </summary>
        private string Box1 = "!pBool:PropDrawTops & pBool:PropDrawMedianLines & !pBool:PropSpecifyColors & pOpList:PropOutlierSymbol.NONE";
        private string Box2 = "pBool:PropDrawTops & !pBool:PropDrawMedianLines & !pBool:PropSpecifyColors & pOpList:PropOutlierSymbol.NONE";
        private string Box3 = "pBool:PropDrawTops & pBool:PropDrawMedianLines & !pBool:PropSpecifyColors & pOpList:PropOutlierSymbol.NONE";
        private string Box4 = "!pBool:PropDrawTops & !pBool:PropDrawMedianLines & pBool:PropSpecifyColors & pOpList:PropOutlierSymbol.NONE";
        private string Box5 = "!pBool:PropDrawTops & pBool:PropDrawMedianLines & pBool:PropSpecifyColors & pOpList:PropOutlierSymbol.NONE";
        private string Box6 = "pBool:PropDrawTops & !pBool:PropDrawMedianLines & pBool:PropSpecifyColors & pOpList:PropOutlierSymbol.NONE";
        private string Box7 = "pBool:PropDrawTops & pBool:PropDrawMedianLines & pBool:PropSpecifyColors & pOpList:PropOutlierSymbol.NONE";
        //
        // Put this symbol only when symbol is not NONE
        //
        private string Box8 = "!pBool:PropDrawTops & !pBool:PropDrawMedianLines & !pBool:PropSpecifyColors & !(pOpList:PropOutlierSymbol.NONE)";
        private string Box9 = "!pBool:PropDrawTops & pBool:PropDrawMedianLines & !pBool:PropSpecifyColors & !(pOpList:PropOutlierSymbol.NONE)";
        private string Box10 = "pBool:PropDrawTops & !pBool:PropDrawMedianLines & !pBool:PropSpecifyColors & !(pOpList:PropOutlierSymbol.NONE)";
        private string Box11 = "pBool:PropDrawTops & pBool:PropDrawMedianLines & !pBool:PropSpecifyColors & !(pOpList:PropOutlierSymbol.NONE)";
        private string Box12 = "!pBool:PropDrawTops & !pBool:PropDrawMedianLines & pBool:PropSpecifyColors & !(pOpList:PropOutlierSymbol.NONE)";
        private string Box13 = "!pBool:PropDrawTops & pBool:PropDrawMedianLines & pBool:PropSpecifyColors & !(pOpList:PropOutlierSymbol.NONE)";
        private string Box14 = "pBool:PropDrawTops & !pBool:PropDrawMedianLines & pBool:PropSpecifyColors & !(pOpList:PropOutlierSymbol.NONE)";
        private string Box15 = "pBool:PropDrawTops & pBool:PropDrawMedianLines & pBool:PropSpecifyColors & !(pOpList:PropOutlierSymbol.NONE)";

        #endregion

        private ImageList BoxPlotImageList;
        private System.ComponentModel.IContainer components;
        private BoxPlotPanel BoxPlotPanel;
        private HiLoPanel HiLoPanel;
        private VerticalRightAxisPage VerticalRightAxis;
        private VerticalRightTicks VerticalRightMajorTicks;
        private VerticalRightMinorTicks VerticalRightMinorTicks;
        private VerticalRightRefLines VerticalRightRefLines;

        #region Constructor
        /// <summary>
        /// Initialize the task model
        /// </summary>
        public BoxPlotGraphModel()
            : base()
        {

            // The static constructor has already finished, so TaskTranslate is set. The explicit
            // cast needs TaskResourceManager to be convertible to ResourceManager, or it throws
            // here.
            InitializeComponent();
            TaskInfoResourceMgr = (ResourceManager)TaskTranslate;

            // FullName is the display name, with version, culture and public key token, not just
            // the simple name.
            _AddInName = System.Reflection.Assembly.GetExecutingAssembly().FullName;
            // These keys look up text in the Translatable resources that TaskInfoResourceMgr
            // points at, so each key must exist there.
            AddInDescriptionKey = "_AddInDescription";
            FriendlyNameKey = "_FriendlyName";
            TaskNameKey = "_TaskName";

            _TaskCategoryID = TaskModel.TaskCategories.Graphs;

            TaskDescriptionKey = "_TaskDescription";
            // Fixed identifier string for this task. Keep it unchanged, because a new value gives
            // the task a different identity.
            _CLSID = "DB2921C2-7F95-435F-A99B-D7E1CA852686";
            _RequiresData = true; 
            _GeneratesListOutput = true;
            // 
            // Keys into the Translatable resource file for more information
            // about the Task and the programs it runs
            //
            ProcsUsedKey = "_ProcsUsed";
            _ProductsRequired = TaskModel.GARRETRAProducts.Graph;
            _ProductsOptional = TaskModel.GARRETRAProducts.None;

            // Sets the task version to 3.0, and at least one numeric column is required.
            _MajorVersion = 3;
            _MinorVersion = 0;
            _NumericColsRequired = 1;
        }

        #endregion

        #region Define Roles

        /// <summary>
        /// Defines Task Roles and their behaviors.
        /// </summary>
        override public void DefineRoles()
        {
            // This manager names its resource base explicitly rather than deriving it from the
            // assembly name as the static constructor does, so the two only match while the
            // assembly is named GARRETRA.EG.Tasks.BoxPlotGraph.
            ResourceManager translateRM = new ResourceManager("GARRETRA.EG.Tasks.BoxPlotGraph.Translate", Assembly.GetExecutingAssembly());

            //
            // The Data Item on the Node from which our Task starts.
            //
            State.Roles.DataItemName = RoleCollection.DataItemTerm.DataItem;

            // Accepts one variable, either numeric or categoric. Its handler runs when the role's
            // state changes.
            Role horizontalRole = new Role("RoleHORIZONTAL", "RoleVAR", this);
            horizontalRole.Label = translateRM.GetString("Horizontal.Title");
            horizontalRole.MaxNumVars = 1;
            // Each role carries its own literal option text: "plot" here, "*" for the vertical
            // role and "plot2" for the right vertical role.
            horizontalRole.GARRETRAOption = "plot";
            horizontalRole.Type = Role.RoleTypes.NumericCategoric;
            horizontalRole.AppendSemicolon = false;
            horizontalRole.AppendCRLF = true;
            horizontalRole.StateChanged += new StateChangedEventHandler(this.HorizontalRoleChanged);
            State.Roles.Add(horizontalRole);

            Role verticalRole = new Role("RoleVERTICAL", "RoleINDEP", this);
            verticalRole.Label = translateRM.GetString("Vertical.Title");
            verticalRole.GARRETRAOption = "*";
            verticalRole.MaxNumVars = 1;
            verticalRole.Type = Role.RoleTypes.Numeric;
            verticalRole.AppendSemicolon = false;
            verticalRole.AppendCRLF = true;
            // The vertical and right vertical roles each list the other in ExcludeRoles, so the
            // exclusion is declared on both sides.
            verticalRole.ExcludeRoles.Add("RoleRIGHT");
            verticalRole.StateChanged += new StateChangedEventHandler(this.VerticalRoleChanged);
            State.Roles.Add(verticalRole);

            // The variable is reused. The vertical role is already in State.Roles, so reassigning
            // the local leaves that role in place.
            verticalRole = new Role("RoleRIGHT", "RoleDEP", this);
            verticalRole.Label = translateRM.GetString("VerticalRight.Title");
            // Only this role sets MinNumVars to 0, which makes the right axis optional. The other
            // roles keep the Role default.
            verticalRole.MinNumVars = 0;
            verticalRole.MaxNumVars = 1;
            verticalRole.GARRETRAOption = "plot2";
            verticalRole.Type = Role.RoleTypes.Numeric;
            verticalRole.AppendSemicolon = false;
            verticalRole.AppendCRLF = true;
            verticalRole.ExcludeRoles.Add("RoleVERTICAL");
            verticalRole.StateChanged += new StateChangedEventHandler(this.VerticalRightRoleChanged);
            State.Roles.Add(verticalRole);

            // By Statement role
            Role byRole = new Role("RoleBY", this);
            // ResourceManager.GetString returns null when the key is missing, so a misspelled
            // title key leaves the label null rather than throwing.
            byRole.Label = translateRM.GetString("By.Title");
            State.Roles.Add(byRole);

        }
        #endregion DefineRoles
    }
}
