/*
 * Builds the code for a clustering task: PROC CLUSTER or PROC FASTCLUS, then optional PROC GPLOT
 * plots and a PROC TREE step that read the cluster tree dataset. The Define overrides register
 * roles, properties, code fragments, titles, custom code pieces, output datasets and input-data
 * slots, all under string names. Five shared condition strings decide which of these objects are
 * enabled. DefineOutputDatasets and DefineStateObjectDependencies then bind fragment parameters by
 * looking those names up, so the named objects must already exist. GARRETRACode walks the objects
 * in a fixed order, switching CurrentInputData.State between the raw, sorted and cluster tree
 * data. ProcessPre3TaskStateXML maps an older XML state onto the same objects, and
 * GARRETRACodeValidity rejects settings that would produce no output.
 */
using System;
using System.Reflection;
using System.Text;
using System.Xml;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.Shared.AddIns;

namespace GARRETRA.EG.Tasks.ClusterAnalysis
{
  /// <summary>
  /// Model of the cluster analysis task.
  /// </summary>
  public class ClusterAnalysisModel : TaskModel
  {
    #region Storage For Resource Managers

    /// <summary>
    /// Static, so every instance shares one manager. The static constructor fills it once, and the
    /// Define methods read it directly to build each ResourceID.
    /// </summary>
    static internal TaskResourceManager TaskTranslate;
    /// <summary>
    /// Filled alongside TaskTranslate, and returned to the base through the NonTranslatable
    /// override.
    /// </summary>
    static internal TaskResourceManager TaskNonTranslate;

    #endregion

    #region Static Constructor

    /// <summary>
    /// Runs once, before the first use of the class, so both managers exist before any instance's
    /// Define methods create ResourceIDs from TaskTranslate.
    /// </summary>
    static ClusterAnalysisModel()
    {
      // This bit just sets up the Task's ResourceManagers
      Assembly taskAssembly = Assembly.GetExecutingAssembly();
      // Resource names are the assembly's simple name plus a suffix. For an assembly named X the
      // lookups are X.Translate and X.DoNotTranslate, so renaming the assembly changes which
      // resources are found.
      TaskTranslate = TaskResourceManager.GetResourceManager(taskAssembly.GetName().Name + ".Translate", taskAssembly);
      TaskNonTranslate = TaskResourceManager.GetResourceManager(taskAssembly.GetName().Name + ".DoNotTranslate", taskAssembly);
    }

    #endregion

    #region Resource Manager Accessors

    /// <summary>
    /// Both accessors return the static managers rather than per-instance ones.
    /// </summary>
    public override TaskResourceManager Translatable
    {
      get { return TaskTranslate; }
    }

    public override TaskResourceManager NonTranslatable
    {
      get { return TaskNonTranslate; }
    }

    #endregion

    // Common conditions used in multiple places
    private string conditionCLUSTERorFASTCLUS = "(!pBool:Properties_UseExistingClusterTreeData | pOpList:Properties_ClusterMethod.KMEANS)";
    /// <summary>
    /// conditionCLUSTERorFASTCLUS above holds whenever either clustering PROC is written: always
    /// for KMEANS, otherwise only when existing tree data is not reused. This one narrows it to
    /// PROC CLUSTER. AVERAGE with reuse off gives true; AVERAGE with reuse on, or any KMEANS
    /// setting, gives false.
    /// </summary>
    private string conditionCLUSTER = "(!pBool:Properties_UseExistingClusterTreeData & !pOpList:Properties_ClusterMethod.KMEANS)";
    /// <summary>
    /// True for KMEANS whatever the reuse flag is, so it never overlaps conditionCLUSTER. The
    /// ProcCluster and ProcFastclus fragments rely on that split to write only one PROC.
    /// </summary>
    private string conditionFASTCLUS = "(pOpList:Properties_ClusterMethod.KMEANS)";
    /// <summary>
    /// Plots need at least one plot box checked and a method other than KMEANS. The reuse flag is
    /// not tested, so plots can still be drawn from an existing cluster tree dataset when PROC
    /// CLUSTER itself is skipped.
    /// </summary>
    private string conditionGPLOT = "((pBool:PSEUDOF_Plot | pBool:PSEUDOT_Plot | pBool:CCC_Plot) & !pOpList:Properties_ClusterMethod.KMEANS)";
    /// <summary>
    /// PROC TREE is written for any method other than KMEANS when a drawn tree or an OUT= tree
    /// dataset is wanted. Like conditionGPLOT, it ignores the reuse flag.
    /// </summary>
    private string conditionTREE = "(!pOpList:Properties_ClusterMethod.KMEANS & (pBool:Properties_CreateTree | pBool:Properties_CreateOutTreeData))";


    /// <summary>
    /// Constructor. Task meta-data should be set here. 
    /// Properties, Roles and other state objects should be defined in other methods.
    /// </summary>
    public ClusterAnalysisModel()
    {
      // Only inherited metadata is set here. Roles, properties, titles and datasets are created
      // later in the Define overrides, which is why nothing here touches State.
      _AddInName = Assembly.GetExecutingAssembly().FullName;
      base.AddInDescriptionKey = "_AddInDescription";
      base.FriendlyNameKey = "_FriendlyName";
      base.TaskNameKey = "_TaskName";
      _TaskCategoryID = TaskCategories.Analyze;
      base.TaskDescriptionKey = "_TaskDescription";
      _CLSID = "EDC58E88-7D0D-4FB3-9F58-27E888A590FA";
      _RequiresData = true;
      _GeneratesListOutput = true;
      base.ProcsUsedKey = "_ProcsUsed";
      _ProductsRequired = GARRETRAProducts.BASE | GARRETRAProducts.STAT;
      _ProductsOptional = GARRETRAProducts.GRAPH;

      // Set the Task version number
      _MajorVersion = 3;
      _MinorVersion = 0;

      // The input data must offer at least one numeric column.
      _NumericColsRequired = 1;

      base.PreserveDatasetType = true;
    }


    /// <summary>
    /// Defines the Task Roles.
    /// </summary>
    public override void DefineRoles()
    {
      // SOURCE role : variables
      Role role = new Role("RoleVAR", this);
      // The analysis variables serve both clustering PROCs. The role is therefore disabled only
      // when a method other than KMEANS reuses an existing cluster tree dataset, because then no
      // clustering PROC is written.
      role.Condition.SetExpression(conditionCLUSTERorFASTCLUS, this);
      role.ExcludeRoles.Remove("RoleCOPY"); //RoleVAR shouldn't exclude RoleCOPY, since RoleBY also coexists with both
      // Keeping assignments while the role is disabled means that turning reuse of existing tree
      // data on and back off does not lose the chosen variables. The BY, FREQ and ID roles do the
      // same; RoleCOPY does not set this flag.
      role.ClearAssignmentsWhenDisabled = false;
      State.Roles.Add(role);
      
      // ROLE: by variables
      Role roleBY = new Role("RoleBY", this);
      // The three conditions follow the three steps that write a BY statement in GARRETRACode(): the
      // clustering PROC, PROC GPLOT and PROC TREE.
      roleBY.Conditions[0].SetExpression(conditionCLUSTERorFASTCLUS, this);
      // Index 1 is the condition used by the BY statement in PROC GPLOT, which GARRETRACode writes
      // with RoleBY.GARRETRACode(this,1).
      roleBY.Conditions[1].SetExpression(conditionGPLOT, this);
      roleBY.Conditions[2].SetExpression(conditionTREE, this);
      roleBY.ClearAssignmentsWhenDisabled = false;
      State.Roles.Add(roleBY);      

      // ROLE: frequency 
      Role roleFREQ = new Role("RoleFREQ", this);
      roleFREQ.Condition.SetExpression(conditionCLUSTERorFASTCLUS, this);
      roleFREQ.ClearAssignmentsWhenDisabled = false;
      State.Roles.Add(roleFREQ);

      // ROLE: ID 
      Role roleID = new Role("RoleID", this);
      // Condition 0 covers the ID statement in the clustering PROC and condition 1 covers the one
      // in PROC TREE. GARRETRACode writes them with index 0 and index 1.
      roleID.Conditions[0].SetExpression(conditionCLUSTERorFASTCLUS, this);
      roleID.Conditions[1].SetExpression(conditionTREE, this);
      roleID.ClearAssignmentsWhenDisabled = false;
      State.Roles.Add(roleID);

      // COPY role : copy variables
      Role copyRole = new Role("RoleCOPY", this);
      // Condition 0 follows conditionCLUSTER rather than conditionCLUSTERorFASTCLUS, so a COPY
      // statement can appear in PROC CLUSTER but never in PROC FASTCLUS. Condition 1 serves PROC
      // TREE.
      copyRole.Conditions[0].SetExpression(conditionCLUSTER, this);
      copyRole.Conditions[1].SetExpression(conditionTREE, this);
      // Mirrors the removal on RoleVAR, so a single variable may be assigned to both roles.
      copyRole.ExcludeRoles.Remove("RoleVAR");
      State.Roles.Add(copyRole);
    }

    /// <summary>
    /// Defines Task Properties.
    /// </summary>
    public override void DefineProperties()
    {
      base.DefineProperties();

      // ********************************************** //
      //
      //                    CODE
      //
      // ********************************************** //

      // Property: Property_ProcCluster - Property to connect all the ProcCluster statement pieces and the semicolon
      PropertyCodeFragment PropertalProcCluster = new PropertyCodeFragment("ProcCluster", this);
      // Three fragments split the PROC statement. Fragment 0 opens it, with the BeforeProcCluster
      // code in {0} and the input dataset in {1}. Fragment 1 puts the InProcClusterBeforeSemicolon
      // code in {0} and closes the statement, and fragment 2 ends the step. GARRETRACode appends
      // the method and options between fragments 0 and 1.
      PropertalProcCluster.Fragments[0].Code = "\r\n{0}PROC CLUSTER DATA={1}\r\n";
      // The DATA= value is taken from CurrentInputData at the moment the fragment is written,
      // which is why GARRETRACode() sets CurrentInputData.State first.
      PropertalProcCluster.Fragments[0].Parameters[1] = new Parameter(base.CurrentInputData, "GARRETRACode");
      PropertalProcCluster.Fragments[1].Code = "{0}\t;\r\n";
      PropertalProcCluster.Fragments[2].Code = "RUN;\r\n";
      // The whole fragment set follows conditionCLUSTER, so it is disabled for KMEANS and when
      // existing tree data is reused.
      PropertalProcCluster.Condition.SetExpression(conditionCLUSTER, this);
      State.Properties.Add(PropertalProcCluster);

      // Property: Property_ProcFastclus - Property to connect all the ProcFastclus statement pieces and the semicolon
      PropertyCodeFragment PropertalProcFastclus = new PropertyCodeFragment("ProcFastclus", this);
      // Same layout as ProcCluster. Its conditionFASTCLUS gate excludes ProcCluster's, so
      // GARRETRACode can call both properties for every piece and at most one of them is enabled.
      PropertalProcFastclus.Fragments[0].Code = "\r\n{0}PROC FASTCLUS DATA={1}\r\n";
      PropertalProcFastclus.Fragments[0].Parameters[1] = new Parameter(base.CurrentInputData, "GARRETRACode");
      PropertalProcFastclus.Fragments[1].Code = "{0}\t;\r\n";
      PropertalProcFastclus.Fragments[2].Code = "RUN;\r\n";
      PropertalProcFastclus.Condition.SetExpression(conditionFASTCLUS, this);
      State.Properties.Add(PropertalProcFastclus);

      // Property: PropertyGPlot      
      PropertyCodeFragment PropertyGPlot = new PropertyCodeFragment("ProcGPlot", this);
      // GARRETRACode writes these fragments out of index order: 3 and 4 before the PROC, then 0
      // and 1, the BY statement, the plot fragments 7 to 9, and finally 2 and 6. DATA={0} is bound
      // later, in DefineOutputDatasets, to the cluster tree dataset's short name.
      PropertyGPlot.Fragments[0].Code = "PROC GPLOT DATA={0}\r\n";
      PropertyGPlot.Fragments[1].Code = "\t;\r\n";
      PropertyGPlot.Fragments[2].Code = "QUIT;\r\n";
      PropertyGPlot.Fragments[3].Code = "\r\nSYMBOL1 C=BLUE CI=BLUE V=DOT HEIGHT=2PCT INTERPOL=NONE L=1 W=1;\r\n";
      PropertyGPlot.Fragments[4].Code = "GOPTIONS PUBLISH;\r\n";
      PropertyGPlot.Fragments[5].Code = "GOPTIONS xpixels=&_EGCHARTWIDTH ypixels=&_EGCHARTHEIGHT;\r\n";
      PropertyGPlot.Fragments[6].Code = "GOPTIONS RESET=GLOBAL;\r\n";
      // Template shared by the three plots. {0} is the plotted column, {1} the Properties_PrintGen
      // value, {2} custom code before PLOT, {3} code inside PLOT before its semicolon, and {4}
      // code after it. With {0}=_psf_, {1}=30 and no custom code, the result is WHERE _ncl_ IS NOT
      // MISSING AND _psf_ IS NOT MISSING AND _ncl_ LE 30; then PLOT _psf_ * _ncl_; then RUN;.
      string PlotWhereStatement = "\tWHERE _ncl_ IS NOT MISSING\r\n\t\tAND {0} IS NOT MISSING AND _ncl_ LE {1};\r\n{2}\tPLOT {0} * _ncl_{3};{4}\r\n\tRUN;\r\n";
      PropertyGPlot.Fragments[7].Code = PlotWhereStatement;
      // Each plot fragment fixes {0} to its own column and carries its own check-box condition. An
      // unchecked plot drops out while the PROC GPLOT step stays open for the others.
      PropertyGPlot.Fragments[7].Parameters[0] = new Parameter("_psf_", "ToString");
      PropertyGPlot.Fragments[7].Condition.SetExpression("pBool:PSEUDOF_Plot", this);
      PropertyGPlot.Fragments[8].Code = PlotWhereStatement;
      PropertyGPlot.Fragments[8].Parameters[0] = new Parameter("_pst2_", "ToString");
      PropertyGPlot.Fragments[8].Condition.SetExpression("pBool:PSEUDOT_Plot", this);
      PropertyGPlot.Fragments[9].Code = PlotWhereStatement;
      PropertyGPlot.Fragments[9].Parameters[0] = new Parameter("_ccc_", "ToString");
      // The CCC plot is also dropped for DISTANCE input data, matching the conditions on the
      // CCC_Plot property and on the CCC option.
      PropertyGPlot.Fragments[9].Condition.SetExpression("pBool:CCC_Plot & !activeData.typeIs(DISTANCE)", this);
      PropertyGPlot.Condition.SetExpression(conditionGPLOT, this);
      State.Properties.Add(PropertyGPlot);

      // Property: NoCache
      PropertyCodeFragment PropertyNoCache = new PropertyCodeFragment("NoCache", this);
      // NOCACHE goes inside the PROC GPLOT statement, indented by one tab.
      PropertyNoCache.Fragments[0].Code = "NOCACHE";
      PropertyNoCache.TabCount = 1;
      // Added only when the plots run and at least one BY variable is assigned.
      PropertyNoCache.Condition.SetExpression(conditionGPLOT + " & roleCount:RoleBY > 0", this);
      State.Properties.Add(PropertyNoCache);

      // Property: PropertyProcTree      
      PropertyCodeFragment PropertyProcTree = new PropertyCodeFragment("ProcTree", this);
      // Fragment 0 takes the cluster tree dataset's short name in {0}, bound in
      // DefineOutputDatasets. Fragment 3 sets the text height and device before the step, and
      // fragment 5 clears HTEXT after it.
      PropertyProcTree.Fragments[0].Code = "\r\nPROC TREE DATA={0}\r\n";
      PropertyProcTree.Fragments[1].Code = "\t;\r\n";
      PropertyProcTree.Fragments[2].Code = "RUN;\r\n";
      PropertyProcTree.Fragments[3].Code = "GOPTIONS HTEXT=0.9 DEVICE=GIF;\r\n";    
      PropertyProcTree.Fragments[4].Code = "GOPTIONS xpixels=&_EGCHARTWIDTH ypixels=&_EGCHARTHEIGHT;\r\n";
      PropertyProcTree.Fragments[5].Code = "GOPTIONS HTEXT=;\r\n";
      PropertyProcTree.Fragments[6].Code = "\tNOPRINT\r\n";
      // NOPRINT is added to PROC TREE when the step runs only to write the OUT= tree dataset. For
      // example, CreateOutTreeData true with CreateTree false writes it; with both true the tree
      // is still drawn.
      PropertyProcTree.Fragments[6].Condition.SetExpression(conditionTREE + " & !pBool:Properties_CreateTree", this);
      PropertyProcTree.Condition.SetExpression(conditionTREE, this);     
      State.Properties.Add(PropertyProcTree);

      // Property: propOUTTREEnull - writes OUTTREE=_NULL_ when PROC CLUSTER runs
      // but no cluster tree data set is written
      PropertyCodeFragment propOUTTREEnull = new PropertyCodeFragment("propOUTTREEnull", this);
      propOUTTREEnull.Fragments[0].Code = "OUTTREE=_NULL_\r\n";
      propOUTTREEnull.TabCount = 1;
      // The expression reduces to: PROC CLUSTER runs, and the OutClusterData dataset, whose
      // condition is conditionCLUSTER & (conditionGPLOT | conditionTREE), is off. AVERAGE with
      // every plot box and both tree boxes cleared gives OUTTREE=_NULL_. Checking any plot enables
      // the dataset's own OUTTREE= instead, so exactly one of the two is written.
      propOUTTREEnull.Condition.SetExpression(string.Format("!({0} & ({1} | {2})) & !({3}) & !pBool:Properties_UseExistingClusterTreeData",
        conditionCLUSTER, conditionGPLOT, conditionTREE, conditionFASTCLUS), this);
      State.Properties.Add(propOUTTREEnull);


      // ********************************************** //
      //
      //                    PROPERTIES
      //
      // ********************************************** //

      // Property: Properties_ClusterMethod - KMEANS runs PROC FASTCLUS, the other methods PROC CLUSTER.
      PropertyOptionList Properties_ClusterMethod = new PropertyOptionList("Properties_ClusterMethod", this);
      Properties_ClusterMethod.Description.ID = new ResourceID("PropMethod.Description", TaskTranslate);
      // ShowGARRETRAOption is off because each option already carries its own "METHOD=..." text. KMEANS
      // carries none, since it switches to PROC FASTCLUS.
      Properties_ClusterMethod.GARRETRAOption = "METHOD";
      Properties_ClusterMethod.ShowGARRETRAOption = false;
      Properties_ClusterMethod.ShowEquals = false;  
      Properties_ClusterMethod.Options.Add("AVERAGE", "METHOD=AVERAGE", new ResourceID("PropMethodAVERAGE.Description", TaskTranslate));
      Properties_ClusterMethod.Options.Add("CENTROID", "METHOD=CENTROID", new ResourceID("PropMethodCENTROID.Description", TaskTranslate));
      Properties_ClusterMethod.Options.Add("KMEANS", "", new ResourceID("PropMethodKMEANS.Description", TaskTranslate));
      // KMEANS is offered only when a clustering PROC would run and the input is not DISTANCE
      // data.
      Properties_ClusterMethod.Options["KMEANS"].Condition.SetExpression(conditionCLUSTERorFASTCLUS + " & !activeData.typeIs(DISTANCE)", this);
      Properties_ClusterMethod.Options.Add("WARD", "METHOD=WARD", new ResourceID("PropMethodWARD.Description", TaskTranslate));
      // AVERAGE is the default method. Migration also falls back to AVERAGE for unknown method
      // codes.
      Properties_ClusterMethod.Value = Properties_ClusterMethod.Options["AVERAGE"];
      Properties_ClusterMethod.Condition.SetExpression(conditionCLUSTERorFASTCLUS, this);
      Properties_ClusterMethod.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Cluster", TaskTranslate);
      State.Properties.Add(Properties_ClusterMethod);
     
      // Property: propNull - empty property present when not fastclus and the cluster data exists
      PropertyNull propNull = new PropertyNull("NullNotFastclus", this);
      // Enabled under the same expression as Properties_UseExistingClusterTreeData: a method other
      // than KMEANS, and a cluster tree dataset that already exists.
      propNull.Condition.SetExpression("!pOpList:Properties_ClusterMethod.KMEANS & outputData:OutDatasets_OutClusterData.exists", this);
      State.Properties.Add(propNull);

      // Property: propPlotsNull - a null property to specify an unchecked document group
      // for the PlotsGroupBox condition.
      // Note: use of the Task Condition not the GUI Condition. That way Property states will not change
      // (if changing the task option - KMEANS) and check boxes will not lose bool settings.
      // When the document group is checked but there is no code the property is still present
      // in the pSCL array and causes missing custom code pieces.
      PropertyNull propPlotsNull = new PropertyNull("PlotsGroupBox", this);
      propPlotsNull.Condition.SetExpression("!pOpList:Properties_ClusterMethod.KMEANS", this);
      State.Properties.Add(propPlotsNull);

      // Property: Properties_UseExistingClusterTreeData - if set to true, indicates
      // there is an existing _ClusterData{x} and that will be used in the PROC GPLOT
      // statement and PROC TREE 
      PropertyBool Properties_UseExistingClusterTreeData = new PropertyBool("Properties_UseExistingClusterTreeData", this);
      Properties_UseExistingClusterTreeData.Description.ID = new ResourceID("PropUseExistingData.Description", TaskTranslate);
      Properties_UseExistingClusterTreeData.StoredProcessDescription.ID = new ResourceID("PropUseExistingData.SPDescription", TaskTranslate);
      Properties_UseExistingClusterTreeData.Value = false;
      // Reuse is offered only when the cluster tree dataset already exists and the method is not
      // KMEANS. When the flag is true, conditionCLUSTER turns off the PROC CLUSTER step, while the
      // plots and the tree keep reading that dataset.
      Properties_UseExistingClusterTreeData.Condition.SetExpression("!pOpList:Properties_ClusterMethod.KMEANS & outputData:OutDatasets_OutClusterData.exists", this);
      // The handler switches the cluster tree dataset's AutoName off while this flag is true, so
      // the existing dataset name is kept.
      Properties_UseExistingClusterTreeData.StateChanged += new StateChangedEventHandler(UseExistingClusterTreeDataStateChanged);
      Properties_UseExistingClusterTreeData.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Cluster", TaskTranslate);
      State.Properties.Add(Properties_UseExistingClusterTreeData);


      // Property: propNull - empty property to handle adding a null propety when its fastclus
      PropertyNull propNullFastclus = new PropertyNull("NullFastclus", this);
      propNullFastclus.Condition.SetExpression(conditionFASTCLUS, this);
      State.Properties.Add(propNullFastclus);
      

      // Property: Properties_MaxClusters
      PropertyInt Properties_MaxClusters = new PropertyInt("Properties_MaxClusters", this);
      Properties_MaxClusters.Description.ID = new ResourceID("PropMaxClusters.Description", TaskTranslate);     
      Properties_MaxClusters.GARRETRAOption = "MAXC";
      // Min validation keeps MAXC= at 1 or more. The default is 10.
      Properties_MaxClusters.Min = 1;
      Properties_MaxClusters.Validation = Property.ValidationType.Min;
      Properties_MaxClusters.Value = 10;
      Properties_MaxClusters.Condition.SetExpression(conditionFASTCLUS, this);
      Properties_MaxClusters.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Cluster", TaskTranslate);
      State.Properties.Add(Properties_MaxClusters);

      // Property: Properties_MaxIterations
      PropertyInt Properties_MaxIterations = new PropertyInt("Properties_MaxIterations", this);
      Properties_MaxIterations.Description.ID = new ResourceID("PropMaxIterations.Description", TaskTranslate);    
      Properties_MaxIterations.GARRETRAOption = "MAXITER";
      Properties_MaxIterations.Min = 1;
      Properties_MaxIterations.Validation = Property.ValidationType.Min;
      // MAXITER= defaults to 1 and cannot go below 1.
      Properties_MaxIterations.Value = 1;
      Properties_MaxIterations.Condition.SetExpression(conditionFASTCLUS, this);
      Properties_MaxIterations.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Cluster", TaskTranslate);
      State.Properties.Add(Properties_MaxIterations);

      // Property: Properties_SeedReplace
      PropertyOptionList Properties_SeedReplace = new PropertyOptionList("Properties_SeedReplace", this);
      Properties_SeedReplace.Description.ID = new ResourceID("PropSeedReplace.Description", TaskTranslate);     
      Properties_SeedReplace.GARRETRAOption = "REPLACE";
      // With both flags on, the option is written with its name and an equals sign, so the default
      // writes REPLACE=FULL.
      Properties_SeedReplace.ShowGARRETRAOption = true;
      Properties_SeedReplace.ShowEquals = true;  
      Properties_SeedReplace.Options.Add("FULL", "FULL", new ResourceID("PropSeedReplaceFULL.Description", TaskTranslate));
      Properties_SeedReplace.Options.Add("PART", "PART", new ResourceID("PropSeedReplacePART.Description", TaskTranslate));
      Properties_SeedReplace.Options.Add("NONE", "NONE", new ResourceID("PropSeedReplaceNONE.Description", TaskTranslate));
      Properties_SeedReplace.Options.Add("RANDOM", "RANDOM", new ResourceID("PropSeedReplaceRANDOM.Description", TaskTranslate));
      Properties_SeedReplace.Value = Properties_SeedReplace.Options["FULL"];
      Properties_SeedReplace.Condition.SetExpression(conditionFASTCLUS, this);
      Properties_SeedReplace.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Cluster", TaskTranslate);
      State.Properties.Add(Properties_SeedReplace);

      // Property: Properties_SpecifyRandom
      PropertyBool Properties_SpecifyRandom = new PropertyBool("Properties_SpecifyRandom", this); ;
      Properties_SpecifyRandom.Description.ID = new ResourceID("PropSpecifyRandom.Description", TaskTranslate);
      Properties_SpecifyRandom.Value = false;
      // The seed check box appears only for KMEANS with REPLACE=RANDOM.
      Properties_SpecifyRandom.Condition.SetExpression(conditionFASTCLUS + " & pOpList:Properties_SeedReplace.RANDOM", this);
      Properties_SpecifyRandom.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Cluster", TaskTranslate);
      State.Properties.Add(Properties_SpecifyRandom);

      // Property: Properties_RandomSeed
      PropertyInt Properties_RandomSeed = new PropertyInt("Properties_RandomSeed", this);
      Properties_RandomSeed.Description.ID = new ResourceID("PropRandomSeed.Description", TaskTranslate);     
      Properties_RandomSeed.GARRETRAOption = "RANDOM";
      Properties_RandomSeed.Min = 1;
      Properties_RandomSeed.Validation = Property.ValidationType.Min;
      Properties_RandomSeed.Value = 1;
      // RANDOM= needs all three conditions: KMEANS, REPLACE=RANDOM and the check box. Clearing any
      // one of them removes the seed from the code.
      Properties_RandomSeed.Condition.SetExpression(conditionFASTCLUS + " & pOpList:Properties_SeedReplace.RANDOM & pBool:Properties_SpecifyRandom", this);
      Properties_RandomSeed.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Cluster", TaskTranslate);
      State.Properties.Add(Properties_RandomSeed);

      // Property: PSEUDOF_Plot
      PropertyBool PSEUDOF_Plot = new PropertyBool("PSEUDOF_Plot", this); ;
      PSEUDOF_Plot.Description.ID = new ResourceID("PSEUDOF_Plot.Description", TaskTranslate);
      // All three plot boxes default to true. A new task with a method other than KMEANS therefore
      // draws plots, and so also enables the cluster tree dataset.
      PSEUDOF_Plot.Value = true;
      PSEUDOF_Plot.Condition.SetExpression("!pOpList:Properties_ClusterMethod.KMEANS", this);
      PSEUDOF_Plot.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots", TaskTranslate);
      State.Properties.Add(PSEUDOF_Plot);

      // Property: PSEUDOT_Plot
      PropertyBool PSEUDOT_Plot = new PropertyBool("PSEUDOT_Plot", this); ;
      PSEUDOT_Plot.Description.ID = new ResourceID("PSEUDOT_Plot.Description", TaskTranslate);
      PSEUDOT_Plot.Value = true;
      PSEUDOT_Plot.Condition.SetExpression("!pOpList:Properties_ClusterMethod.KMEANS", this);
      PSEUDOT_Plot.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots", TaskTranslate);
      State.Properties.Add(PSEUDOT_Plot);

      // Property: CCC_Plot
      PropertyBool CCC_Plot = new PropertyBool("CCC_Plot", this); ;
      CCC_Plot.Description.ID = new ResourceID("CCC_Plot.Description", TaskTranslate);
      CCC_Plot.Value = true;
      // Disabled for DISTANCE input, matching fragment 9 of ProcGPlot and the CCC option.
      CCC_Plot.Condition.SetExpression("!pOpList:Properties_ClusterMethod.KMEANS & !activeData.typeIs(DISTANCE)", this); 
      CCC_Plot.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots", TaskTranslate);
      State.Properties.Add(CCC_Plot);

      // Property: Properties_CreateTree
      PropertyBool Properties_CreateTree = new PropertyBool("Properties_CreateTree", this);
      Properties_CreateTree.Description.ID = new ResourceID("PropCreateTree.Description", TaskTranslate);
      // This box has no condition of its own. Under KMEANS it stays enabled, but conditionTREE
      // ignores it there.
      Properties_CreateTree.Value = true;
      Properties_CreateTree.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots", TaskTranslate);
      State.Properties.Add(Properties_CreateTree);

      // Property: Properties_TreeOrient
      PropertyOptionList Properties_TreeOrient = new PropertyOptionList("Properties_TreeOrient", this);
      Properties_TreeOrient.Description.ID = new ResourceID("PropTreeOrient.Description", TaskTranslate);
      // VERTICAL writes no text, so only HORIZONTAL adds anything to PROC TREE.
      Properties_TreeOrient.Options.Add("VERTICAL", "", new ResourceID("PropTreeOrientVERTICAL.Description", TaskTranslate));
      Properties_TreeOrient.Options.Add("HORIZONTAL", "HORIZONTAL", new ResourceID("PropTreeOrientHORIZONTAL.Description", TaskTranslate));
      Properties_TreeOrient.Value = Properties_TreeOrient.Options["VERTICAL"];
      // Both options need a drawn tree, while the property itself follows conditionTREE. When only
      // the OUT= tree dataset is wanted, the property is enabled but neither option is.
      Properties_TreeOrient.Options["VERTICAL"].Condition.SetExpression("pBool:Properties_CreateTree", this);
      Properties_TreeOrient.Options["HORIZONTAL"].Condition.SetExpression("pBool:Properties_CreateTree", this);
      Properties_TreeOrient.Condition.SetExpression(conditionTREE, this);
      Properties_TreeOrient.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots", TaskTranslate);
      State.Properties.Add(Properties_TreeOrient);

      // Property: Properties_SaveClusterTreeData
      PropertyBool Properties_SaveClusterTreeData = new PropertyBool("Properties_SaveClusterTreeData", this);
      Properties_SaveClusterTreeData.Description.ID = new ResourceID("PropSaveClusterTreeData.Description", TaskTranslate);
      Properties_SaveClusterTreeData.Value = true;
      // Enabled under the same expression as the condition of the OutClusterData dataset.
      Properties_SaveClusterTreeData.Condition.SetExpression(string.Format("{0} & ({1} | {2})", conditionCLUSTER, conditionGPLOT, conditionTREE), this);
      Properties_SaveClusterTreeData.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Results", TaskTranslate);
      State.Properties.Add(Properties_SaveClusterTreeData);

      // Property: Properties_CreateOutTreeData
      PropertyBool Properties_CreateOutTreeData = new PropertyBool("Properties_CreateOutTreeData", this);
      Properties_CreateOutTreeData.Description.ID = new ResourceID("PropCreateOutTreeData.Description", TaskTranslate);
      Properties_CreateOutTreeData.Value = false;
      // The concatenation gives !(pOpList:Properties_ClusterMethod.KMEANS), so the box is enabled
      // for every other method.
      Properties_CreateOutTreeData.Condition.SetExpression("!" + conditionFASTCLUS, this);
      Properties_CreateOutTreeData.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Results", TaskTranslate);
      State.Properties.Add(Properties_CreateOutTreeData);

      // Property: Properties_NClusters
      PropertyInt Properties_NClusters = new PropertyInt("Properties_NClusters", this);
      Properties_NClusters.Description.ID = new ResourceID("PropNClusters.Description", TaskTranslate);
      Properties_NClusters.GARRETRAOption = "NCLUSTERS";
      Properties_NClusters.Min = 1;
      Properties_NClusters.Validation = Property.ValidationType.Min;
      Properties_NClusters.Value = 10;
      // NCLUSTERS= is written only when PROC TREE runs and writes an OUT= tree dataset. It
      // defaults to 10, with a minimum of 1.
      Properties_NClusters.Condition.SetExpression(conditionTREE + " & pBool:Properties_CreateOutTreeData", this);
      Properties_NClusters.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Results", TaskTranslate);
      State.Properties.Add(Properties_NClusters);

      // Property: Properties_CreateOutKmeansData
      PropertyBool Properties_CreateOutKmeansData = new PropertyBool("Properties_CreateOutKmeansData", this);
      Properties_CreateOutKmeansData.Description.ID = new ResourceID("PropCreateOutKmeansData.Description", TaskTranslate);
      Properties_CreateOutKmeansData.Value = false;
      // Only for KMEANS. The OutKmeansData dataset's condition also tests this box.
      Properties_CreateOutKmeansData.Condition.SetExpression(conditionFASTCLUS, this);
      Properties_CreateOutKmeansData.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Results", TaskTranslate);
      State.Properties.Add(Properties_CreateOutKmeansData);

      // Property: NOPRINT - printed output is on when true; NOPRINT is written when false
      PropertyBool NOPRINT = new PropertyBool("NOPRINT", this);
      NOPRINT.Description.ID = new ResourceID("NOPRINT.Description", TaskTranslate);
      NOPRINT.FalseCode = "NOPRINT";
      NOPRINT.Value = true;
      // Follows conditionCLUSTERorFASTCLUS, so NOPRINT can reach either clustering PROC.
      // GARRETRACodeValidity treats a false value as no printed output.
      NOPRINT.Condition.SetExpression(conditionCLUSTERorFASTCLUS, this);
      NOPRINT.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Results", TaskTranslate);
      State.Properties.Add(NOPRINT);      
            
      // Property: Properties_ClusterOptions - group holding the PROC CLUSTER output options
      PropertyGroup Properties_ClusterOptions = new PropertyGroup("Properties_ClusterOptions", this);
      // SIMPLE, CCC and PSEUDO are placed inside this group rather than in State.Properties, so
      // GARRETRACode and migration both reach them through the group.
      Properties_ClusterOptions.Description.ID = new ResourceID("PropClusterOptions.Description", TaskTranslate);
      State.Properties.Add(Properties_ClusterOptions);

      // Property: SIMPLE
      PropertyBool Prop_SIMPLE = new PropertyBool("SIMPLE", this);
      Prop_SIMPLE.Description.ID = new ResourceID("SIMPLE.Description", TaskTranslate);
      Prop_SIMPLE.TrueCode = "SIMPLE";
      Prop_SIMPLE.Value = false;
      // These options apply only to PROC CLUSTER while printed output is on. Setting NOPRINT to
      // false disables all three.
      Prop_SIMPLE.Condition.SetExpression(conditionCLUSTER + " & pBool:NOPRINT", this);
      Prop_SIMPLE.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Results", TaskTranslate);
      Properties_ClusterOptions.Properties.Add(Prop_SIMPLE);

      // Property: CCC
      PropertyBool Prop_CCC = new PropertyBool("CCC", this);
      Prop_CCC.Description.ID = new ResourceID("CCC.Description", TaskTranslate);
      Prop_CCC.TrueCode = "CCC";
      Prop_CCC.Value = true;
      // CCC is also removed for DISTANCE input.
      Prop_CCC.Condition.SetExpression(conditionCLUSTER + " & !activeData.typeIs(DISTANCE) & pBool:NOPRINT", this);
      Prop_CCC.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Results", TaskTranslate);
      Properties_ClusterOptions.Properties.Add(Prop_CCC);

      // Property: PSEUDO
      PropertyBool Prop_PSEUDO = new PropertyBool("PSEUDO", this);
      Prop_PSEUDO.Description.ID = new ResourceID("PSEUDO.Description", TaskTranslate);
      Prop_PSEUDO.TrueCode = "PSEUDO";
      Prop_PSEUDO.Value = true;
      Prop_PSEUDO.Condition.SetExpression(conditionCLUSTER + " & pBool:NOPRINT", this);
      Prop_PSEUDO.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Results", TaskTranslate);
      Properties_ClusterOptions.Properties.Add(Prop_PSEUDO);   

      // Unlike the three options above, this property is added straight to State.Properties rather
      // than to the group.
      PropertyInt Prop_PrintGen = new PropertyInt("Properties_PrintGen", this);
      Prop_PrintGen.Description.ID = new ResourceID("PropPrintGen.Description", TaskTranslate);
      Prop_PrintGen.GARRETRAOption = "PRINT";
      Prop_PrintGen.ShowGARRETRAOption = true;
      Prop_PrintGen.Min = 1;
      Prop_PrintGen.Validation = Property.ValidationType.Min;
      // PRINT= defaults to 30. DefineStateObjectDependencies reads the same value into {1} of
      // every plot WHERE clause, so 30 gives _ncl_ LE 30.
      Prop_PrintGen.Value = 30;
      Prop_PrintGen.Condition.SetExpression(conditionCLUSTER + " & pBool:NOPRINT", this);
      Prop_PrintGen.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Results", TaskTranslate);
      State.Properties.Add(Prop_PrintGen);

    }

    /// <summary>
    /// Defines Task Titles.
    /// </summary>
    public override void DefineTitles()
    {
      // The base titles are kept, and three task title sections plus a footnote are added. Their
      // names must match the table that ProcessPre3TaskStateXML passes to XmlNodeToTitles.
      base.DefineTitles();

      // Titles for PROC CLUSTER
      TitleSection Titles = new TitleSection("TitleProc", this);
      Titles.Description.ID = new ResourceID("TitleProc_Description", TaskTranslate);
      Titles.TaskDefault.ID = new ResourceID("TitleProc_Default", TaskTranslate);
      Titles.GARRETRAOption = "TITLE";
      State.Titles.Add(Titles);

      // Titles for PROC GPLOT
      Titles = new TitleSection("TitlePlots", this);
      Titles.Description.ID = new ResourceID("TitlePlots_Description", TaskTranslate);
      Titles.TaskDefault.ID = new ResourceID("TitlePlots_Default", TaskTranslate);
      // Plot titles exist only when PROC GPLOT is written. TitleProcTree below follows
      // conditionTREE, while TitleProc has no condition.
      Titles.Condition.SetExpression(conditionGPLOT, this);
      Titles.GARRETRAOption = "TITLE";
      State.Titles.Add(Titles);

      // Titles for PROC TREE
      Titles = new TitleSection("TitleProcTree", this);
      Titles.Description.ID = new ResourceID("TitleProcTree_Description", TaskTranslate);
      Titles.TaskDefault.ID = new ResourceID("TitleProcTree_Default", TaskTranslate);
      Titles.Condition.SetExpression(conditionTREE, this);
      Titles.GARRETRAOption = "TITLE";
      State.Titles.Add(Titles);

      // ********************************************** //
      // 
      // Footnotes!
      // 
      // ********************************************** //      
      Titles = new TitleSection("Footnote", this);
      Titles.GlobalDefaultType = TitleSection.GlobalDefaultTypes.UseFootnote;
      // The footnote takes its description from TranslateSDK rather than TaskTranslate, and its
      // global default from the footnote settings.
      Titles.Description.ID = new ResourceID("DefaultFootnote_Description", TranslateSDK);
      Titles.GARRETRAOption = "FOOTNOTE";
      State.Titles.Add(Titles);

    }


    /// <summary>
    /// Defines custom code.
    /// </summary>
    public override void DefineCustomCode()
    {
      // The piece names registered here are looked up by DefineStateObjectDependencies,
      // GARRETRACode and migration, so renaming a piece means changing all three.
      base.DefineCustomCode();

      // ProcCluster statement
      CustomCodePiece customCodeBeforeProcCluster = new CustomCodePiece("BeforeProcCluster", this);
      State.CustomCode.Add(customCodeBeforeProcCluster);
      CustomCodePiece customCodeInProcCluster1 = new CustomCodePiece("InProcClusterBeforeSemicolon", this);
      State.CustomCode.Add(customCodeInProcCluster1);
      CustomCodePiece customCodeInProcCluster2 = new CustomCodePiece("InProcClusterAfterSemicolon", this);
      // Only the two after-semicolon pieces for the clustering PROCs carry a condition, each tied
      // to its own PROC.
      customCodeInProcCluster2.Condition.SetExpression(conditionCLUSTER, this);
      State.CustomCode.Add(customCodeInProcCluster2);

       // ProcFastclus statement
      CustomCodePiece customCodeBeforeProcFastclus = new CustomCodePiece("BeforeProcFastclus", this);
      State.CustomCode.Add(customCodeBeforeProcFastclus);
      CustomCodePiece customCodeInProcFastclus1 = new CustomCodePiece("InProcFastclusBeforeSemicolon", this);
      State.CustomCode.Add(customCodeInProcFastclus1);
      CustomCodePiece customCodeInProcFastclus2 = new CustomCodePiece("InProcFastclusAfterSemicolon", this);
      customCodeInProcFastclus2.Condition.SetExpression(conditionFASTCLUS, this);
      State.CustomCode.Add(customCodeInProcFastclus2);

      // ProcGPlot statement group
      CustomCodePiece customCodeProcGPlot = new CustomCodePiece("BeforeProcGPlot", this);
      // GARRETRACode appends the PROC GPLOT and PROC TREE pieces directly. The three plot groups
      // below reach the code through fragment parameters instead.
      State.CustomCode.Add(customCodeProcGPlot);
      CustomCodePiece customCodeProcGPlot1 = new CustomCodePiece("InProcGPlotBeforeSemicolon", this);      
      State.CustomCode.Add(customCodeProcGPlot1);
      CustomCodePiece customCodeProcGPlot2 = new CustomCodePiece("InProcGPlotAfterSemicolon", this);
      State.CustomCode.Add(customCodeProcGPlot2);

      // ProcTree statement group
      CustomCodePiece customCodeProcTree = new CustomCodePiece("BeforeProcTree", this);
      State.CustomCode.Add(customCodeProcTree);
      CustomCodePiece customCodeProcTree1 = new CustomCodePiece("InProcTreeBeforeSemicolon", this);
      State.CustomCode.Add(customCodeProcTree1);
      CustomCodePiece customCodeProcTree2 = new CustomCodePiece("InProcTreeAfterSemicolon", this);
      State.CustomCode.Add(customCodeProcTree2);

      // Graph statement group Pseudo F Plot
      CustomCodePiece customCodePseudoFPlot = new CustomCodePiece("BeforePseudoFPlot", this);
      State.CustomCode.Add(customCodePseudoFPlot);
      CustomCodePiece customCodePseudoFPlot1 = new CustomCodePiece("InPseudoFPlotBeforeSemicolon", this);
      State.CustomCode.Add(customCodePseudoFPlot1);
      CustomCodePiece customCodePseudoFPlot2 = new CustomCodePiece("InPseudoFPlotAfterSemicolon", this);
      State.CustomCode.Add(customCodePseudoFPlot2);

      // Graph statement group Pseudo T Sqr Plot
      CustomCodePiece customCodePseudoTSQPlot = new CustomCodePiece("BeforePseudoTSQPlot", this);
      State.CustomCode.Add(customCodePseudoTSQPlot);
      CustomCodePiece customCodePseudoTSQPlot1 = new CustomCodePiece("InPseudoTSQPlotBeforeSemicolon", this);
      State.CustomCode.Add(customCodePseudoTSQPlot1);
      CustomCodePiece customCodePseudoTSQPlot2 = new CustomCodePiece("InPseudoTSQPlotAfterSemicolon", this);
      State.CustomCode.Add(customCodePseudoTSQPlot2);

      // Graph statement group CCC Plot
      CustomCodePiece customCodeCCCStatsPlot = new CustomCodePiece("BeforeCCCStatsPlot", this);
      State.CustomCode.Add(customCodeCCCStatsPlot);
      CustomCodePiece customCodeCCCStatsPlot1 = new CustomCodePiece("InCCCStatsPlotBeforeSemicolon", this);
      State.CustomCode.Add(customCodeCCCStatsPlot1);
      CustomCodePiece customCodeCCCStatsPlot2 = new CustomCodePiece("InCCCStatsPlotAfterSemicolon", this);
      State.CustomCode.Add(customCodeCCCStatsPlot2);
    }


    /// <summary>
    /// Defines output datasets.
    /// </summary>
    public override void DefineOutputDatasets()
    {
      // ********************************************** //
      // 
      // Results
      // 
      // ********************************************** //    
 
       // Output dataset to hold the sorted temporary table
      Dataset TempTables = new Dataset("Sorted", this);
      // Receives the sorted copy made by SortByVariables and serves as slot 1 of CurrentInputData.
      TempTables.RootName = "SORTTempTableSorted";
      TempTables.AutoName = true;
      State.OutputData.Add(TempTables);

      Dataset Dataset_ClusterOutTreeData = new Dataset("OutDatasets_OutClusterData", this);
      Dataset_ClusterOutTreeData.DatasetType = Dataset.DatasetTypes.Results;
      // The root name appends the trimmed member name of the active data, or nothing when there is
      // no active data; a member SALES gives CLUSClusterDataSALES. ActiveDataHasChanged repeats
      // this formula.
      Dataset_ClusterOutTreeData.RootName = string.Format("CLUSClusterData{0}", base.ActiveData.Exists ? base.ActiveData.Member.Trim() : string.Empty);
      Dataset_ClusterOutTreeData.GARRETRAOption = "OUTTREE";
      Dataset_ClusterOutTreeData.ShowLabel = true;
      Dataset_ClusterOutTreeData.Description.ID = new ResourceID("IDS_OUTPUTDATASET_LABEL_OUTTREE", TaskTranslate);
      // The label's first parameter is the active data's short name.
      Dataset_ClusterOutTreeData.Description.ID.Parameters[0] = new Parameter(base.ActiveData,"ShortName");
      // Written only when PROC CLUSTER runs and the plots or the tree read the tree data. In the
      // other PROC CLUSTER cases, propOUTTREEnull writes OUTTREE=_NULL_.
      Dataset_ClusterOutTreeData.Condition.SetExpression(string.Format("{0} & ({1} | {2})", conditionCLUSTER, conditionGPLOT, conditionTREE), this);
      State.OutputData.Add(Dataset_ClusterOutTreeData);

      // Fill in placeholders for ClusterOutTreeData {x}
      GetPropertyCodeFragment("ProcGPlot").Fragments[0].Parameters[0] = new Parameter(State.OutputData["OutDatasets_OutClusterData"], "ShortName");
      GetPropertyCodeFragment("ProcTree").Fragments[0].Parameters[0] = new Parameter(State.OutputData["OutDatasets_OutClusterData"], "ShortName");


      // Results dataset - OutKmeansData
      Dataset Dataset_OutKmeansData = new Dataset("OutDatasets_OutKmeansData", this);
      Dataset_OutKmeansData.DatasetType = Dataset.DatasetTypes.Results; 
      // Same naming rule as the cluster tree dataset, with its own prefix.
      Dataset_OutKmeansData.RootName = string.Format("CLKMKMeansData{0}", base.ActiveData.Exists ? base.ActiveData.Member.Trim() : string.Empty);
      Dataset_OutKmeansData.GARRETRAOption = "OUT";
      Dataset_OutKmeansData.ShowLabel = true;
      Dataset_OutKmeansData.Description.ID = new ResourceID("IDS_OUTPUTDATASET_LABEL_KMEANS", TaskTranslate);
      Dataset_OutKmeansData.Description.ID.Parameters[0] = new Parameter(base.ActiveData,"ShortName");
      // The k-means output is marked as carrying input columns that the task's roles did not use.
      Dataset_OutKmeansData.ContainsUnusedVarsFromInput = true;
      // Needs KMEANS and the CreateOutKmeansData box together.
      Dataset_OutKmeansData.Condition.SetExpression("pOpList:Properties_ClusterMethod.KMEANS & pBool:Properties_CreateOutKmeansData", this);
      State.OutputData.Add(Dataset_OutKmeansData);

      // Results dataset - OutTreeData
      Dataset Dataset_OutTreeData = new Dataset("OutDatasets_OutTreeData", this);
      Dataset_OutTreeData.DatasetType = Dataset.DatasetTypes.Results;
      Dataset_OutTreeData.RootName = string.Format("TREETreeData{0}", base.ActiveData.Exists ? base.ActiveData.Member.Trim() : string.Empty);
      Dataset_OutTreeData.GARRETRAOption = "OUT";
      Dataset_OutTreeData.ShowLabel = true;
      Dataset_OutTreeData.Description.ID = new ResourceID("IDS_OUTPUTDATASET_LABEL_TREE", TaskTranslate);
      Dataset_OutTreeData.Description.ID.Parameters[0] = new Parameter(base.ActiveData,"ShortName");
      // Follows a method other than KMEANS together with the CreateOutTreeData box.
      Dataset_OutTreeData.Condition.SetExpression("!pOpList:Properties_ClusterMethod.KMEANS & pBool:Properties_CreateOutTreeData = true", this); 
      State.OutputData.Add(Dataset_OutTreeData);
    }


    /// <summary>
    /// Defines the CurrentInputData.
    /// </summary>
    public override void DefineCurrentInputData()
    {
      base.DefineCurrentInputData();

      // These indexes are the values GARRETRACode() later assigns to CurrentInputData.State.
      base.CurrentInputData.Set(0, base.ActiveData);
      base.CurrentInputData.Set(1, State.OutputData["Sorted"]);
      base.CurrentInputData.Set(2, State.OutputData["OutDatasets_OutClusterData"]);
    }



    /// <summary>
    /// Place for references between Custom code sections, Formats, etc. and code fragments
    /// where they insert.
    /// </summary>
    public override void DefineStateObjectDependencies()
    {      
      // Binds each custom code piece into a {n} slot of a fragment, for example BeforeProcCluster
      // into {0} of PROC CLUSTER's opening fragment. Both the fragments and the pieces must
      // already exist when this runs.
      GetPropertyCodeFragment("ProcCluster").Fragments[0].Parameters[0] = new Parameter(State.CustomCode["BeforeProcCluster"], "Code");
      GetPropertyCodeFragment("ProcCluster").Fragments[1].Parameters[0] = new Parameter(State.CustomCode["InProcClusterBeforeSemicolon"], "Code");

      GetPropertyCodeFragment("ProcFastclus").Fragments[0].Parameters[0] = new Parameter(State.CustomCode["BeforeProcFastclus"], "Code");
      GetPropertyCodeFragment("ProcFastclus").Fragments[1].Parameters[0] = new Parameter(State.CustomCode["InProcFastclusBeforeSemicolon"], "Code");

      // {1} of each plot template reads Properties_PrintGen through GetPropertyIntValue, and {2}
      // to {4} carry that plot's three custom code pieces. Fragments 7, 8 and 9 therefore differ
      // only in {0} and in their pieces.
      GetPropertyCodeFragment("ProcGPlot").Fragments[7].Parameters[1] = new Parameter(this, "GetPropertyIntValue", "Properties_PrintGen");
      GetPropertyCodeFragment("ProcGPlot").Fragments[7].Parameters[2] = new Parameter(State.CustomCode["BeforePseudoFPlot"], "Code");
      GetPropertyCodeFragment("ProcGPlot").Fragments[7].Parameters[3] = new Parameter(State.CustomCode["InPseudoFPlotBeforeSemicolon"], "Code");
      GetPropertyCodeFragment("ProcGPlot").Fragments[7].Parameters[4] = new Parameter(State.CustomCode["InPseudoFPlotAfterSemicolon"], "Code");

      GetPropertyCodeFragment("ProcGPlot").Fragments[8].Parameters[1] = new Parameter(this, "GetPropertyIntValue", "Properties_PrintGen");
      GetPropertyCodeFragment("ProcGPlot").Fragments[8].Parameters[2] = new Parameter(State.CustomCode["BeforePseudoTSQPlot"], "Code");
      GetPropertyCodeFragment("ProcGPlot").Fragments[8].Parameters[3] = new Parameter(State.CustomCode["InPseudoTSQPlotBeforeSemicolon"], "Code");
      GetPropertyCodeFragment("ProcGPlot").Fragments[8].Parameters[4] = new Parameter(State.CustomCode["InPseudoTSQPlotAfterSemicolon"], "Code");

      GetPropertyCodeFragment("ProcGPlot").Fragments[9].Parameters[1] = new Parameter(this, "GetPropertyIntValue", "Properties_PrintGen");
      GetPropertyCodeFragment("ProcGPlot").Fragments[9].Parameters[2] = new Parameter(State.CustomCode["BeforeCCCStatsPlot"], "Code");
      GetPropertyCodeFragment("ProcGPlot").Fragments[9].Parameters[3] = new Parameter(State.CustomCode["InCCCStatsPlotBeforeSemicolon"], "Code");
      GetPropertyCodeFragment("ProcGPlot").Fragments[9].Parameters[4] = new Parameter(State.CustomCode["InCCCStatsPlotAfterSemicolon"], "Code");


      // The base call runs after the task's own bindings are in place.
      base.DefineStateObjectDependencies();
    }

    /// <summary>
    /// Converts a task state saved in the older XML layout into the current state, and returns
    /// XmlState in XML3. A first pass over the root's children reads the server name. A second pass
    /// maps each known child onto roles, properties, titles, custom code and dataset names, and
    /// moves past any child whose handling throws.
    /// </summary>
    public void ProcessPre3TaskStateXML(string XMLPre3, ref string GUID3, out string XML3)
    {
      XmlDocument pre3XML;
      string ServerName = string.Empty;

      // Call this and make these calls to enable Pre3TaskMigration
      EnablePre3TaskMigration();
      Connect(null);


      pre3XML = new XmlDocument();
      // LoadXml throws on malformed text. This call sits outside the per-node try, so such input
      // ends the method with an exception.
      pre3XML.LoadXml(XMLPre3);

      // Grab the server name
      foreach (XmlNode taskNode in pre3XML.FirstChild.ChildNodes)
      {
        // The server name is read in its own pass, so the dataset-name cases in the second pass
        // have it whatever order the nodes come in. If m_strDMServer is absent the name stays
        // empty; if it appears twice, the last one wins.
        switch (taskNode.Name)
        {
          case "m_strDMServer":
            {
              // A missing Value attribute makes GetNamedItem return null. This pass has no try, so
              // that exception leaves the method.
              ServerName = taskNode.Attributes.GetNamedItem("Value").Value;
              break;
            }
          default:
            {
              break;
            }
        }
      }

      // convert the task xml into xml for 3.0
      foreach (XmlNode pre3TopNode in pre3XML.FirstChild.ChildNodes)
      {
        // Each top-level node gets its own try, so a node that fails, for example one whose Value
        // attribute is missing, is skipped without stopping the rest.
        try
        {
          switch (pre3TopNode.Name)
          {
            case "#comment":
            case "strFriendlyName":
            case "m_bDirty":
              // don't care!
              break;

            case "m_listVARVars": // roles
              {
                // Each child of m_listVARVars is one variable record. Only its m_strVarname is
                // used; the sort and weight entries are read and ignored.
                Role RoleVAR = (Role)State.Roles["RoleVAR"];

                foreach (XmlNode CrvIter in pre3TopNode.ChildNodes)
                foreach (XmlNode varNode in CrvIter.ChildNodes)
                  switch (varNode.Name)
                  {
                    case "m_strVarname":
                      {
                        // The column is looked up by name in the active data, so the active data
                        // must already be set when migration runs.
                        string strVar = varNode.Attributes.GetNamedItem("Value").Value;
                        Variable varVAR = base.ActiveData.Columns[strVar];
                        RoleVAR.Variables.Add(varVAR);
                        break;
                      }
                    case "m_fSortHow":
                    case "m_strWeightVar":
                    default:
                      break; // don't care!
                  }
              }
              break;

            case "m_listByVars":
              {
                Role RoleBY = (Role)State.Roles["RoleBY"];

                foreach (XmlNode byNode in pre3TopNode.ChildNodes)
                {
                  // The stored flag is inverted: a value of 0 turns ByRoleSort_PerformSort on, and
                  // any other value turns it off.
                  if (byNode.Name == "m_bNotSorted")
                  {
                    PropertyBool SortFlag = (PropertyBool)State.Properties.GetPropertyBool("ByRoleSort_PerformSort");
                    SortFlag.Value = (byNode.Attributes["Value"].Value == "0") ? true : false;
                  }
                  else
                  {
                    // varGrp links an m_fSortHow entry to the variable read just before it in the
                    // same node. If the sort entry comes first, varGrp is still null and the order
                    // is ignored.
                    PropertyGroup varGrp = null;

                    foreach (XmlNode varByNode in byNode.ChildNodes)
                      switch (varByNode.Name)
                      {
                        case "m_strVarname":
                          {
                            string strVar = varByNode.Attributes.GetNamedItem("Value").Value;
                            Variable varByVar = base.ActiveData.Columns[strVar];
                            RoleBY.Variables.Add(varByVar);
                            varGrp = RoleBY.VariableProperties[strVar];
                            break;
                          }
                        case "m_fSortHow":
                          {
                            if (varGrp != null)
                            {
                              PropertyOptionList SortOrder = varGrp.GetPropertyOptionList("SortHow");
                              // 2 selects Ascending and 4 selects Descending; any other number
                              // leaves the variable's default order.
                              switch (Convert.ToInt32(varByNode.Attributes.GetNamedItem("Value").Value))
                              {
                                case 2:
                                  SortOrder.Value = SortOrder.Options["Ascending"];
                                  break;
                                case 4:
                                  SortOrder.Value = SortOrder.Options["Descending"];
                                  break;
                                default:
                                  break;
                              }
                            }
                            break;
                          }
                      }
                  }
                }
              }
              break;

            case "m_strFreqVar":
              {
                Role RoleFREQ = (Role)State.Roles["RoleFREQ"];
                string varFreq = pre3TopNode.Attributes.GetNamedItem("Value").Value;
                // An empty value means there is no frequency variable, so nothing is assigned.
                if (varFreq.Length > 0)
                {
                  RoleFREQ.Variables.Add(base.ActiveData.Columns[varFreq]);
                }
              }
              break;

            case "m_strIDVar":
              {
                Role RoleID = (Role)State.Roles["RoleID"];
                string varID = pre3TopNode.Attributes.GetNamedItem("Value").Value;
                if (varID.Length > 0)
                {
                  RoleID.Variables.Add(base.ActiveData.Columns[varID]);
                }
              }
              break;

            // titles
            case "m_arySections":
              // Each pair maps an old section ID onto a title section defined in DefineTitles.
              base.XmlNodeToTitles(pre3TopNode, new string[,] 
                                                { 
                                                  { "16000", "TitleProc" }, 
                                                  { "16006", "TitleProcTree" },
                                                  { "16003", "TitlePlots" },
                                                  { "28020", "Footnote" }
                                                });
              break;

            // Task Variable Label and Format
            case "m_mapTaskVarLabels":
              base.XmlNodeToTaskVarLabel(pre3TopNode);
              break;
            case "m_mapTaskVarFormats":
              base.XmlNodeToTaskVarFormat(pre3TopNode);
              break;

            // Code Pieces
            case "m_mapCodeStatements":
              foreach (XmlNode statementsNode in pre3TopNode.ChildNodes)
              {
                // Get the statement's EG resource ID
                string ResourceID = string.Empty;
                // ResourceID is filled in as the items are read, so m_lResID must come before
                // m_aryCodePieces inside a statement. Otherwise the pieces see an empty ID and
                // reach the default case.
                foreach (XmlNode itemNode in statementsNode.ChildNodes)
                  switch (itemNode.Name)
                  {
                    case "m_lResID":
                      ResourceID = itemNode.Attributes.GetNamedItem("Value").Value;
                      break;

                    case "m_lID":
                    case "m_bEnabled":
                      break; // don't care!

                    case "m_aryCodePieces":
                      foreach (XmlNode codeNode in itemNode.ChildNodes)
                      {
                        // Reset for each piece, so a piece without m_lstrCode writes an empty
                        // string into its target.
                        string tempString = string.Empty;
                        foreach (XmlNode pieceNodes in codeNode.ChildNodes)
                          switch (pieceNodes.Name)
                          {
                            case "m_lstrCode":
                              tempString = pieceNodes.Attributes.GetNamedItem("Value").Value;
                              break;

                            case "m_strLabel": // EG 2.x properties (argument lists)
                            default:
                              break; // don't care!
                          }

                        // Each known statement ID sends piece 0 to the piece before its statement
                        // and piece 1 to the piece before its semicolon. Other piece names under a
                        // known ID are skipped.
                        switch (ResourceID)
                        {
                          case "8508":
                            switch (codeNode.Name)
                            {
                              case "m_aryCodePieces_0":
                              {
                                CustomCodePiece tempCode = (CustomCodePiece)State.CustomCode["BeforeProcCluster"];
                                tempCode.UserCode = tempString;
                                break;
                              }
                              case "m_aryCodePieces_1":
                              {
                                CustomCodePiece tempCode = (CustomCodePiece)State.CustomCode["InProcClusterBeforeSemicolon"];
                                tempCode.UserCode = tempString;
                                break;
                              }
                            }
                            break;

                          case "8509":
                            switch (codeNode.Name)
                            {
                              case "m_aryCodePieces_0":
                              {
                                CustomCodePiece tempCode = (CustomCodePiece)State.CustomCode["BeforeProcFastclus"];
                                tempCode.UserCode = tempString;
                                break;
                              }
                              case "m_aryCodePieces_1":
                              {
                                CustomCodePiece tempCode = (CustomCodePiece)State.CustomCode["InProcFastclusBeforeSemicolon"];
                                tempCode.UserCode = tempString;
                                break;
                              }
                            }
                            break;

                          case "8510":
                            switch (codeNode.Name)
                            {
                              case "m_aryCodePieces_0":
                              {
                                CustomCodePiece tempCode = (CustomCodePiece)State.CustomCode["BeforeProcTree"];
                                tempCode.UserCode = tempString;
                                break;
                              }
                              case "m_aryCodePieces_1":
                              {
                                CustomCodePiece tempCode = (CustomCodePiece)State.CustomCode["InProcTreeBeforeSemicolon"];
                                tempCode.UserCode = tempString;
                                break;
                              }
                            }
                            break;

                          case "8505":
                            switch (codeNode.Name)
                            {
                              case "m_aryCodePieces_0":
                              {
                                CustomCodePiece tempCode = (CustomCodePiece)State.CustomCode["BeforeProcGPlot"];
                                tempCode.UserCode = tempString;
                                break;
                              }
                              case "m_aryCodePieces_1":
                              {
                                CustomCodePiece tempCode = (CustomCodePiece)State.CustomCode["InProcGPlotBeforeSemicolon"];
                                tempCode.UserCode = tempString;
                                break;
                              }
                            }
                            break;

                          case "8511":
                            switch (codeNode.Name)
                            {
                              case "m_aryCodePieces_0":
                              {
                                CustomCodePiece tempCode = (CustomCodePiece)State.CustomCode["BeforePseudoFPlot"];
                                tempCode.UserCode = tempString;
                                break;
                              }
                              case "m_aryCodePieces_1":
                              {
                                CustomCodePiece tempCode = (CustomCodePiece)State.CustomCode["InPseudoFPlotBeforeSemicolon"];
                                tempCode.UserCode = tempString;
                                break;
                              }
                            }
                            break;

                          case "8512":
                            switch (codeNode.Name)
                            {
                              case "m_aryCodePieces_0":
                              {
                                CustomCodePiece tempCode = (CustomCodePiece)State.CustomCode["BeforePseudoTSQPlot"];
                                tempCode.UserCode = tempString;
                                break;
                              }
                              case "m_aryCodePieces_1":
                              {
                                CustomCodePiece tempCode = (CustomCodePiece)State.CustomCode["InPseudoTSQPlotBeforeSemicolon"];
                                tempCode.UserCode = tempString;
                                break;
                              }
                            }
                            break;

                          case "8513":
                            switch (codeNode.Name)
                            {
                              case "m_aryCodePieces_0":
                              {
                                CustomCodePiece tempCode = (CustomCodePiece)State.CustomCode["BeforeCCCStatsPlot"];
                                tempCode.UserCode = tempString;
                                break;
                              }
                              case "m_aryCodePieces_1":
                              {
                                CustomCodePiece tempCode = (CustomCodePiece)State.CustomCode["InCCCStatsPlotBeforeSemicolon"];
                                tempCode.UserCode = tempString;
                                break;
                              }
                            }
                            break;

                          // 28035 maps onto Framework_BeforeTaskHousekeepingCode and
                          // Framework_AfterTaskCode rather than onto the task's own pieces.
                          case "28035":
                            switch (codeNode.Name)
                            {
                              case "m_aryCodePieces_0":
                              {
                                CustomCodePiece tempCode = (CustomCodePiece)State.CustomCode["Framework_BeforeTaskHousekeepingCode"];
                                tempCode.UserCode = tempString;
                                break;
                              }
                              case "m_aryCodePieces_1":
                              {
                                CustomCodePiece tempCode = (CustomCodePiece)State.CustomCode["Framework_AfterTaskCode"];
                                tempCode.UserCode = tempString;
                                break;
                              }
                            }
                            break;

                          default:
                            // The throw leaves the whole m_mapCodeStatements case, and the outer
                            // catch moves on to the next top-level node. Statements after the
                            // unknown one in the same map are therefore not read.
                            throw new Exception("Unhandled custom code piece (ResID=" + ResourceID + ")");
                        }
                      }
                      break;
                  }
              }
              break;

            case "m_lClusterMethod": // Cluster:Method combo
            {
              PropertyOptionList Method = State.Properties["Properties_ClusterMethod"] as PropertyOptionList;

              // Codes 0 to 3 select AVERAGE, CENTROID, KMEANS and WARD. Anything else falls back
              // to AVERAGE.
              switch (pre3TopNode.Attributes.GetNamedItem("Value").Value)
              {
                case "0":
                  Method.Value = Method.Options["AVERAGE"];
                  break;

                case "1":
                  Method.Value = Method.Options["CENTROID"];
                  break;

                case "2":
                  Method.Value = Method.Options["KMEANS"];
                  break;

                case "3":
                  Method.Value = Method.Options["WARD"];
                  break;

                default:
                  Method.Value = Method.Options["AVERAGE"];
                  break;
              }
            }
            break;

            case "m_fClusterOptions":
              {
                // The flag value is parsed as decimal and then read bit by bit. For example, 6
                // gives SIMPLE true, CCC true and PSEUDO false. Bit 0 set (no printed output) sets
                // NOPRINT to false.
                int ier = Convert.ToInt32(pre3TopNode.Attributes.GetNamedItem("Value").Value, 10);

                if ((ier & 1) != 0)
                {
                  PropertyBool noprint = (PropertyBool)State.Properties["NOPRINT"];
                  noprint.Value = false;
                }

                PropertyGroup ClusterOptions = (PropertyGroup)State.Properties["Properties_ClusterOptions"];
                PropertyBool SIMPLE = ClusterOptions.GetPropertyBool("SIMPLE");
                // All three options are assigned on each visit, so a cleared bit turns off an
                // option that defaults to true, such as CCC or PSEUDO.
                SIMPLE.Value = (ier & 0x02) > 0; // simple
                PropertyBool CCC = ClusterOptions.GetPropertyBool("CCC");
                CCC.Value = (ier & 0x04) > 0; // ccc
                PropertyBool PSEUDO = ClusterOptions.GetPropertyBool("PSEUDO");
                PSEUDO.Value = (ier & 0x08) > 0; // pseudo
              }
              break;

            case "m_strMaxClusters":// maxclust
              XmlNodeValueToPropertyInt("Properties_MaxClusters", pre3TopNode);
              break;

            case "m_strPrintGen": // ncl=
              XmlNodeValueToPropertyInt("Properties_PrintGen", pre3TopNode);
              break;

            case "m_strNClusters": // nclusters
              XmlNodeValueToPropertyInt("Properties_NClusters", pre3TopNode);
              break;

            case "m_fCreatePlots": // create plots
              // The same node is read three times, with masks 1, 2 and 4, one for each plot box.
              XmlNodeValueFromFlagToPropertyBool("PSEUDOF_Plot", pre3TopNode, 1);
              XmlNodeValueFromFlagToPropertyBool("PSEUDOT_Plot", pre3TopNode, 2);
              XmlNodeValueFromFlagToPropertyBool("CCC_Plot", pre3TopNode, 4);
              break;

            case "m_bCreateTree": // create tree
              XmlNodeValueToPropertyBool("Properties_CreateTree", pre3TopNode);
              break;

            case "m_lTreeOrient": // tree orientation
            {
              PropertyOptionList TreeOrient = State.Properties["Properties_TreeOrient"] as PropertyOptionList;

              switch (pre3TopNode.Attributes.GetNamedItem("Value").Value)
              {
                // 0 means VERTICAL and 1 means HORIZONTAL; other values fall back to VERTICAL.
                case "0": TreeOrient.Value = TreeOrient.Options["VERTICAL"]; break;
                case "1": TreeOrient.Value = TreeOrient.Options["HORIZONTAL"]; break;

                default:
                  TreeOrient.Value = TreeOrient.Options["VERTICAL"];
                  break;
              }
            }
            break;
            
            case "m_strClusterOutTreeData": // cluster out tree data
              // The dataset names use the server name found in the first pass.
              XmlNodeValueToOutputDataSetName("OutDatasets_OutClusterData", pre3TopNode, ServerName);
              break;
            case "m_strOutTreeData": // out tree data set
              XmlNodeValueToOutputDataSetName("OutDatasets_OutTreeData", pre3TopNode, ServerName);
              break;
            case "m_strOutKmeansData": // out kmeans data set
              XmlNodeValueToOutputDataSetName("OutDatasets_OutKmeansData", pre3TopNode, ServerName);
              break;

            case "m_bCreateOutTreeData": // create out tree data
              XmlNodeValueToPropertyBool("Properties_CreateOutTreeData", pre3TopNode);
              break;
            case "m_bCreateOutKmeansData": // create out kmeans data
              XmlNodeValueToPropertyBool("Properties_CreateOutKmeansData", pre3TopNode);
              break;
            case "m_bUseExistingClusterTreeData": // use existing cluster tree data
              XmlNodeValueToPropertyBool("Properties_UseExistingClusterTreeData", pre3TopNode);
              break;

            case "m_strMaxIterations": // maximum iterations
              XmlNodeValueToPropertyInt("Properties_MaxIterations", pre3TopNode);
              break;
            case "m_lSeedReplace": // seed replace
            {
              PropertyOptionList SeedReplace = State.Properties["Properties_SeedReplace"] as PropertyOptionList;

              switch (pre3TopNode.Attributes.GetNamedItem("Value").Value)
              {
                // 0 to 3 map to FULL, PART, NONE and RANDOM; other values give FULL.
                case "0": SeedReplace.Value = SeedReplace.Options["FULL"]; break;
                case "1": SeedReplace.Value = SeedReplace.Options["PART"]; break;
                case "2": SeedReplace.Value = SeedReplace.Options["NONE"]; break;
                case "3": SeedReplace.Value = SeedReplace.Options["RANDOM"]; break;

                default:
                  SeedReplace.Value = SeedReplace.Options["FULL"];
                  break;
              }
            }
            break;
            case "m_strRandomSeed": // random seed
              XmlNodeValueToPropertyInt("Properties_RandomSeed", pre3TopNode);
              break;
            case "m_bSpecifyRandom": // specify random option
              XmlNodeValueToPropertyBool("Properties_SpecifyRandom", pre3TopNode);
              break;
          }
        }
        catch (Exception)
        {
          // The exception drops only the rest of the current node. Values already set from that
          // node stay.
          continue; // ignore all exceptions
        }
      }

      // The converted state is read back as XML only after every node has been applied.
      XML3 = base.XmlState;

    }


    /// <summary>
    /// Checks that the task produces some output.
    /// </summary>
    public override void GARRETRACodeValidity(out bool isValid, out string reason)
    {
      // The base check runs first; the task can only turn a valid result into an invalid one.
      base.GARRETRACodeValidity(out isValid, out reason);

      // && binds tighter than ||, so the test reads: printed output off, and either (a method
      // other than KMEANS with all plots, the tree and the tree dataset off) or (KMEANS without
      // the k-means dataset). For example, KMEANS with NOPRINT false and CreateOutKmeansData false
      // is rejected; turning CreateOutKmeansData on makes it pass.
      if (isValid == true && 
        (this.GetPropertyBoolValue("NOPRINT") == false) && 
        (
         (this.GetPropertyOptionListValue("Properties_ClusterMethod") != this.GetPropertyOptionListOption("Properties_ClusterMethod", "KMEANS")) &&
         (this.GetPropertyBoolValue("PSEUDOF_Plot") == false) &&
         (this.GetPropertyBoolValue("PSEUDOT_Plot") == false) &&
         (this.GetPropertyBoolValue("CCC_Plot") == false)  &&
         (this.GetPropertyBoolValue("Properties_CreateTree") == false) &&
         (this.GetPropertyBoolValue("Properties_CreateOutTreeData") == false)
         ||
         ((this.GetPropertyOptionListValue("Properties_ClusterMethod") == this.GetPropertyOptionListOption("Properties_ClusterMethod", "KMEANS")) &&
          (this.GetPropertyBoolValue("Properties_CreateOutKmeansData") == false)
         )
        )
       )
      {
        // No output -> inform the user
        isValid = false;
        reason = TaskString("GARRETRACodeInvalid_DoSomething");
      }
    }


    /// <summary>
    /// Defines the Task Views.
    /// </summary>
    public override void DefineViews()
    {
      // Panels are added with data first and code last.
      TaskView view = new TaskView();
      view.AddPanel(TaskView.StandardPanels.Data, 10100);

      // BY variables get their per-variable settings, such as the SortHow order that migration
      // sets, through ByPropertiesPanel.
      view.SetPropertyControlForRoleVariables(base.State.Roles["RoleBY"], new ByPropertiesPanel(this));
      view.AddPanel(new OptionsPanel());
      view.AddPanel(new PlotsPanel());
      view.AddPanel(new ResultsPanel());

      view.AddPanel(TaskView.StandardPanels.Code);
      Views.Add(view);

    }


    /// <summary>
    /// Changes the Task state based on changes to other states.
    /// </summary>
    public override void ActiveDataHasChanged()
    {
      base.ActiveDataHasChanged();

      // Each root name is rebuilt with the same formula as in DefineOutputDatasets. The Contains
      // checks skip datasets that have not been defined yet.
      if (State.OutputData.Contains("OutDatasets_OutClusterData"))
        State.OutputData["OutDatasets_OutClusterData"].RootName = string.Format("CLUSClusterData{0}", base.ActiveData.Exists ? base.ActiveData.Member.Trim() : string.Empty);
      
      if (State.OutputData.Contains("OutDatasets_OutKmeansData"))
        State.OutputData["OutDatasets_OutKmeansData"].RootName = string.Format("CLKMKMeansData{0}", base.ActiveData.Exists ? base.ActiveData.Member.Trim() : string.Empty);

      if (State.OutputData.Contains("OutDatasets_OutTreeData"))
        State.OutputData["OutDatasets_OutTreeData"].RootName = string.Format("TREETreeData{0}", base.ActiveData.Exists ? base.ActiveData.Member.Trim() : string.Empty); 

    }


    /// <summary>
    /// Controls whether GPLOT is run using existing cluster data and 
    /// whether the output Cluster Data is output as data
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="args"></param>
    public void UseExistingClusterTreeDataStateChanged(object sender, StateChangedEventArgs args)
    {      
      // Only current-value changes are handled; other event types leave AutoName as it is.
      if (args.EventType == StateChangedEventType.CurrentValue)
      {
        PropertyBool UseExisting = (PropertyBool)State.Properties["Properties_UseExistingClusterTreeData"];

        // Setting AutoName to false when using existing cluster data output.
        Dataset clusterOutTreeData = State.OutputData["OutDatasets_OutClusterData"];
        if (clusterOutTreeData != null)
        {
          // Reusing existing data turns AutoName off, so the dataset keeps its given name.
          // Clearing the flag turns AutoName back on.
          clusterOutTreeData.AutoName = ! UseExisting.Value;
        }
      }
    }

    /// <summary>
    /// Builds the program in a fixed order: the sort, titles, one clustering PROC with its options
    /// and role statements, then PROC GPLOT and PROC TREE. The method itself checks none of the
    /// conditions; which pieces apply is set by the conditions defined in the Define methods.
    /// </summary>
    public override string GARRETRACode()
    {
      PropertyCollection prop = State.Properties;
      RoleCollection role = State.Roles;
      CustomCodeCollection cc = State.CustomCode;
      DatasetCollection outData = State.OutputData;
      // 8192 is only the starting capacity; the StringBuilder grows past it as needed.
      StringBuilder sb = new StringBuilder(8192);

      // Slot 0, the raw input, is current while the sort code is written.
      CurrentInputData.State = 0;

      // Task start code
      sb.Append(TaskCodeStart());

      // Sort by variables
      sb.Append(SortByVariables(CurrentInputData,State.OutputData["Sorted"]));
      // From here the clustering PROC's DATA= comes from slot 1, the Sorted dataset.
      CurrentInputData.State = 1;

      // Titles
      sb.Append(State.Titles["TitleProc"].GARRETRACode());
      // The PROC title and the footnote come before either clustering PROC opens.
      sb.Append(State.Titles["Footnote"].GARRETRACode());

      // Proc Cluster
      sb.Append(prop["ProcCluster"].GARRETRACode(0));
      // Only one of the two opening fragments is enabled for a given method, because their
      // conditions exclude each other.
      sb.Append(prop["ProcFastclus"].GARRETRACode(0));

      // Method and cluster options
      sb.Append(prop["Properties_ClusterMethod"].GARRETRACode());
      // The three options are fetched through the Properties_ClusterOptions group, where
      // DefineProperties placed them.
      sb.Append(((PropertyBool)GetPropertyBool(GetPropertyGroup("Properties_ClusterOptions"),"SIMPLE")).GARRETRACode());
      sb.Append(((PropertyBool)GetPropertyBool(GetPropertyGroup("Properties_ClusterOptions"),"CCC")).GARRETRACode());
      sb.Append(((PropertyBool)GetPropertyBool(GetPropertyGroup("Properties_ClusterOptions"),"PSEUDO")).GARRETRACode());

      // Either OUTTREE= for the kept tree dataset or OUTTREE=_NULL_ on the next line; their
      // conditions exclude each other.
      sb.Append(outData["OutDatasets_OutClusterData"].GARRETRACode());
      sb.Append(prop["propOUTTREEnull"].GARRETRACode(0));

      // These four follow conditionFASTCLUS, so they only ever reach PROC FASTCLUS.
      sb.Append(prop["Properties_MaxClusters"].GARRETRACode());
      sb.Append(prop["Properties_MaxIterations"].GARRETRACode());
      sb.Append(prop["Properties_SeedReplace"].GARRETRACode());
      sb.Append(prop["Properties_RandomSeed"].GARRETRACode());

      // K-means output data
      sb.Append(outData["OutDatasets_OutKmeansData"].GARRETRACode());

      // Printing options
      sb.Append(((PropertyBool)GetPropertyBool("NOPRINT")).GARRETRACode());
      // PRINT= follows conditionCLUSTER, so it only ever reaches PROC CLUSTER.
      sb.Append(prop["Properties_PrintGen"].GARRETRACode());

      // End of the PROC statement
      sb.Append(prop["ProcCluster"].GARRETRACode(1));
      // Fragment 1 adds the before-semicolon custom code and closes the PROC statement.
      sb.Append(prop["ProcFastclus"].GARRETRACode(1));
      sb.Append(cc["InProcClusterAfterSemicolon"].Code);

      // Custom code after the PROC FASTCLUS statement
      sb.Append(cc["InProcFastclusAfterSemicolon"].Code);

      // Role statements
      sb.Append(role["RoleVAR"].GARRETRACode(this));
      // Role statements here use condition index 0, the one for the clustering PROC.
      sb.Append(role["RoleBY"].GARRETRACode(this));
      sb.Append(role["RoleFREQ"].GARRETRACode(this));
      sb.Append(role["RoleID"].GARRETRACode(this));
      sb.Append(role["RoleCOPY"].GARRETRACode(this));
      // Format and label code for the role variables is written inside the step, before RUN.
      sb.Append(State.Roles.FormatLabelCode());

      // Run the PROC
      sb.Append(prop["ProcCluster"].GARRETRACode(2));
      sb.Append(prop["ProcFastclus"].GARRETRACode(2));
      
      // gplot proc
      sb.Append(State.Titles["TitlePlots"].GARRETRACode());
      // The SYMBOL and GOPTIONS PUBLISH fragments go out before PROC GPLOT opens.
      sb.Append(prop["ProcGPlot"].GARRETRACode(3));
      sb.Append(prop["ProcGPlot"].GARRETRACode(4));
      sb.Append(cc["BeforeProcGPlot"].Code);
      // Slot 2, the cluster tree dataset, is made current before the plot code is written.
      CurrentInputData.State = 2;
      sb.Append(prop["ProcGPlot"].GARRETRACode(0));
      // NOCACHE sits between the DATA= fragment and the closing-semicolon fragment.
      sb.Append(prop["NoCache"].GARRETRACode(0));
      sb.Append(cc["InProcGPlotBeforeSemicolon"].Code);
      sb.Append(prop["ProcGPlot"].GARRETRACode(1));
      sb.Append(cc["InProcGPlotAfterSemicolon"].Code);

      // BY statement and plots
      sb.Append(role["RoleBY"].GARRETRACode(this,1));

      // Each enabled plot adds its own WHERE, PLOT and RUN lines inside the single PROC GPLOT
      // step.
      sb.Append(prop["ProcGPlot"].GARRETRACode(7));
      sb.Append(prop["ProcGPlot"].GARRETRACode(8));
      sb.Append(prop["ProcGPlot"].GARRETRACode(9));
      // QUIT ends PROC GPLOT, and GOPTIONS RESET=GLOBAL follows it.
      sb.Append(prop["ProcGPlot"].GARRETRACode(2));
      sb.Append(prop["ProcGPlot"].GARRETRACode(6));

      // Tree title for proc tree
      sb.Append(State.Titles["TitleProcTree"].GARRETRACode());
      // tree proc
      sb.Append(prop["ProcTree"].GARRETRACode(3));
      // The HTEXT and DEVICE GOPTIONS come first, then the user's code before PROC TREE.
      sb.Append(cc["BeforeProcTree"].Code);
      // Slot 2 is set again before PROC TREE opens.
      CurrentInputData.State = 2;
      sb.Append(prop["ProcTree"].GARRETRACode(0));
      // OUT= for the tree dataset follows DATA=, then NOPRINT, NCLUSTERS= and the orientation.
      sb.Append(outData["OutDatasets_OutTreeData"].GARRETRACode());
      sb.Append(prop["ProcTree"].GARRETRACode(6));
      sb.Append(prop["Properties_NClusters"].GARRETRACode());
      sb.Append(prop["Properties_TreeOrient"].GARRETRACode());
      sb.Append(cc["InProcTreeBeforeSemicolon"].Code);
      sb.Append(prop["ProcTree"].GARRETRACode(1));
      sb.Append(cc["InProcTreeAfterSemicolon"].Code);

      // BY, COPY and ID statements
      sb.Append(role["RoleBY"].GARRETRACode(this,2));
      // Index 1 selects each role's PROC TREE condition.
      sb.Append(role["RoleCOPY"].GARRETRACode(this, 1));
      sb.Append(role["RoleID"].GARRETRACode(this, 1));
      sb.Append(prop["ProcTree"].GARRETRACode(2));
      // RUN ends PROC TREE, and fragment 5 then clears the HTEXT setting.
      sb.Append(prop["ProcTree"].GARRETRACode(5));

      // Task end code
      sb.Append(TaskCodeEnd());      

      return sb.ToString();
    }
    
  }
}
