/*
 * Defines a generalized linear model analysis task. It declares the task's roles, properties,
 * titles, custom code slots, datasets and panels, and turns the chosen state into a PROC GENMOD
 * program with output, plotting and prediction steps. It checks that state before code is run, and
 * it converts saved pre-3.0 task XML into current state. The Define overrides build named objects
 * that later code finds only by string name, so GARRETRACode, GARRETRACodeValidity, the migration
 * and the condition expressions all depend on those names matching. Event handlers on the roles
 * and prediction switches keep role minimums, plot availability, prediction dataset options and
 * temporary names consistent as the state changes.
 */
namespace GARRETRA.EG.Tasks.GeneralizedLinearModels
{
    using System;
    using System.Reflection;
    using System.Collections;
    using System.Text;
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Xml;

    using GARRETRA.Shared.AddIns;
    using GARRETRA.SharedUI;
    using GARRETRA.EG.Utilities;
    
    using GARRETRA.EG.Tasks.TaskSDK;
    using GARRETRA.EG.Tasks.CommonTaskClasses;

    /// <summary>
    /// Task model whose state objects are reached by string name throughout. The two resource
    /// managers are static, so every instance of the task shares one pair, loaded once by the
    /// static constructor.
    /// </summary>
    public class GeneralizedLinearModelsModel : TaskModel
    {
        #region Constructors
        /// <summary>
        /// Manager for translatable text. Every ResourceID built in the Define methods with
        /// TaskTranslate resolves its key through this one shared instance.
        /// </summary>
        internal static TaskResourceManager TaskTranslate;
        /// <summary>
        /// Manager for text that stays untranslated, exposed to the framework through
        /// NonTranslatable.
        /// </summary>
        internal static TaskResourceManager TaskNonTranslate;
        /// <summary>
        /// Runs once per type before first use. Both managers take the executing assembly's simple
        /// name plus a suffix; for an assembly named A.B they load the resources A.B.Translate and
        /// A.B.DoNotTranslate from the same assembly.
        /// </summary>
        static GeneralizedLinearModelsModel()
        {
            Assembly currentAssemby;
            currentAssemby = Assembly.GetExecutingAssembly();
            TaskTranslate = TaskResourceManager.GetResourceManager(currentAssemby.GetName().Name + ".Translate", currentAssemby);
            TaskNonTranslate = TaskResourceManager.GetResourceManager(currentAssemby.GetName().Name + ".DoNotTranslate", currentAssemby);
        }

        /// <summary>
        /// Returns the shared static manager rather than a per-instance one, so every model
        /// instance resolves text the same way.
        /// </summary>
        public override TaskResourceManager Translatable
        {
            get
            {
                return TaskTranslate;
            }
        }

        /// <summary>
        /// Same pattern as Translatable, for the untranslated resources.
        /// </summary>
        public override TaskResourceManager NonTranslatable
        {
            get
            {
                return TaskNonTranslate;
            }
        }

        /// <summary>
        /// NoInlining keeps the constructor a real call frame. If the JIT inlined it into a caller
        /// in another assembly, Assembly.GetExecutingAssembly could report that caller's assembly
        /// instead of this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeneralizedLinearModelsModel()
        {
            // Stores the full display name of this assembly, including version and culture parts,
            // not just the simple name used by the static constructor.
            _AddInName = Assembly.GetExecutingAssembly().FullName;
            AddInDescriptionKey = "_AddInDescription";
            FriendlyNameKey = "_FriendlyName";
            TaskNameKey = "_TaskName";
            // Places the task in the regression category of the analysis tasks.
            _TaskCategoryID = TaskCategories.ID_ANALYSIS_REGRESSION;
            TaskDescriptionKey = "_TaskDescription";
            // Fixed GUID string that identifies this task class to the framework.
            _CLSID = "3C0D1CB1-78B7-48C2-ACCF-3A36B6490B20";
            // The task needs an input dataset and produces list output.
            _RequiresData = true;
            _GeneratesListOutput = true;
            ProcsUsedKey = "_ProcsUsed";
            // Required products are combined with bitwise OR, so both flags must be set; ETS is
            // only optional.
            _ProductsRequired = GARRETRAProducts.BASE |
                                GARRETRAProducts.STATISTICS;
            _ProductsOptional = GARRETRAProducts.ETS;
            _MajorVersion = 3;
            _MinorVersion = 0;

            // The active data must offer at least one numeric column for the task to apply.
            _NumericColsRequired = 1;
        }
        #endregion Constructors

        #region Pre 3.0 State Migration methods
        /// <summary>
        /// Converts a pre-3.0 task state document into current state. It walks the root's child
        /// elements twice: a first pass gathers the server name and the model effects, and a second
        /// pass maps every other element onto roles, properties, titles and custom code. XML3
        /// receives the resulting XmlState at the end. GUID3 is passed by reference but is not read
        /// or changed here.
        /// </summary>
        public void ProcessPre3TaskStateXML(string XMLPre3, ref string GUID3, out string XML3)
        {
            // Migration mode is switched on and the model is connected before any state is read or
            // written below.
            EnablePre3TaskMigration();

            this.Connect(null);

            // Read the pre3 task state XML
            XmlDocument taskNode = new XmlDocument();
            // LoadXml throws XmlException on text that is not well-formed. This call is outside
            // the per-element try block, so such a failure leaves the method before any state is
            // changed.
            taskNode.LoadXml(XMLPre3);

            // Stays empty when the document has no server element, and is then passed as it is to
            // the dataset name helpers in the second pass.
            string Server = "";

            // First pass: server name and model effects
            Hashtable effectsMap = new Hashtable();
            // The first pass exists because later elements depend on these two: LSMeans entries
            // refer to effects by their old numeric ID, and dataset elements need the server.
            // Reading them first makes the second pass independent of element order. The root is
            // taken to be the document's first child node.
            foreach (XmlNode TaskStateNode in taskNode.FirstChild.ChildNodes)
            {
                switch (TaskStateNode.Name)
                {
                    case "m_strDMServer":
                        Server = TaskStateNode.Attributes.GetNamedItem("Value").Value;
                        break;
                    case "m_listEffects":	    // Model Effects
                        PropertyGLMEffects pGLMEffects;
                        // Effects are appended to the already defined GLMEffects property, so any
                        // effects it held before are kept ahead of the migrated ones.
                        pGLMEffects = this.State.Properties.GetPropertyGLMEffects("GLMEffects");
                        foreach (XmlNode effNode in TaskStateNode.ChildNodes)
                        {
                            string rawEffectString = String.Empty;
                            string friendlyEffectString = String.Empty;
                            bool isClassEffect = false;
                            string id = String.Empty;
                            // The children of one effect may come in any order. A child that is
                            // absent leaves its default: empty text, not a class effect, and an
                            // empty ID.
                            foreach (XmlNode node in effNode.ChildNodes)
                            {
                                switch (node.Name)
                                {
                                    case "m_strEffect":		    rawEffectString = node.Attributes.GetNamedItem("Value").Value;          break;
                                    case "m_strFriendlyEffect":	friendlyEffectString = node.Attributes.GetNamedItem("Value").Value;     break;
                                    // Only the exact string 0 means false; 1, -1 or any other text
                                    // marks the effect as a class effect.
                                    case "m_bIsClassEffect":	isClassEffect = (node.Attributes.GetNamedItem("Value").Value != "0");   break;
                                    case "m_lEffectID":         id = node.Attributes.GetNamedItem("Value").Value;                       break;
                                }
                            }
                            // An effect with no raw text is skipped and gets no map entry, so any
                            // LSMeans reference to its ID finds nothing later.
                            if (rawEffectString != String.Empty)
                            {
                                pGLMEffects.Effects.Add(rawEffectString, isClassEffect);
                                // Maps the old effect ID to the list position of the effect just
                                // added. After effects with IDs 7, 9 and 12 are added to an empty
                                // list, the map holds 7→0, 9→1 and 12→2. Hashtable.Add throws on a
                                // repeated ID, and this pass has no catch.
                                effectsMap.Add(id, pGLMEffects.Effects.Count-1);
                            }
                        }
                        break;
                }
            }

            // The model options group is fetched once here and shared by every case below that
            // sets one of its booleans.
            PropertyGroup pgApply = this.State.Properties.GetPropertyGroup("PropModelOptionsGroup");

            // Second pass. Each element is handled inside its own try block, so an element that
            // throws shows a message box, and the loop goes on with the next element, leaving what
            // was already applied in place.
            foreach( XmlNode TaskStateNode in taskNode.FirstChild.ChildNodes )
            {
            try
            {
                switch (TaskStateNode.Name)
                {
                    // Comment nodes and the stored friendly name carry nothing that is migrated.
                    case "#comment":
                        break;
                    case "strFriendlyName":
                        break;
                    case "m_listByVars":               
                        XmlNodeToByRole(TaskStateNode, "RoleBY"); 
                        break;
                    case  "m_listClassVars":
                        XmlNodeToClassRole(TaskStateNode, "RoleCLASS"); 
                        break;
                    // An empty Value means no variable was assigned. Otherwise the name is looked
                    // up among the active data's columns and that column is added to the role. The
                    // weight, offset and dependent variable cases follow the same pattern.
                    case "m_strFreqVar":
                        {
                            Role RoleFREQ;
                            RoleFREQ = this.State.Roles["RoleFREQ"];
                            string varName;
                            varName = TaskStateNode.Attributes.GetNamedItem("Value").Value;
                            if (varName.Length > 0)
                                RoleFREQ.Variables.Add(this.ActiveData.Columns[varName]);
                            break;
                        }
                    case "m_strWeightVar":
                        {
                            Role RoleWEIGHT;
                            RoleWEIGHT = this.State.Roles["RoleWEIGHT"];
                            string varName;
                            varName = TaskStateNode.Attributes.GetNamedItem("Value").Value;
                            if (varName.Length > 0)
                                RoleWEIGHT.Variables.Add(this.ActiveData.Columns[varName]);
                            break;
                        }
                    case "m_strOffsetVar":
                        {
                            Role RoleOFFSET;
                            RoleOFFSET = this.State.Roles["RoleOFFSET"];
                            string varName;
                            varName = TaskStateNode.Attributes.GetNamedItem("Value").Value;
                            if (varName.Length > 0)
                                RoleOFFSET.Variables.Add(this.ActiveData.Columns[varName]);
                            break;
                        }
                    // The stored permanent table name and the server from the first pass together
                    // set the prediction output dataset.
                    case "m_strPredOutTablePerm":
                        XmlNodeValueToOutputDataSetName("OutDatasets_PredOut", TaskStateNode, Server);
                        break;
                    // Bit flags packed into one integer, parsed with invariant culture. For a
                    // stored 35 (0x23), bits 0x1, 0x2 and 0x20 are set, so original sample,
                    // residual statistics and save predictions become true, and prediction limits,
                    // additional data, show predictions and save diagnostics become false. Display
                    // output becomes true because bit 0x80 is clear.
                    case "m_lPredictionsOptions":
                        int nFlags;
                        PropertyGroup pgPredictions;
                        PropertyBool pBool;
                        pgPredictions = this.State.Properties.GetPropertyGroup("PredictionsGroup");
                        nFlags = Convert.ToInt32(TaskStateNode.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo);
                        pBool = pgPredictions.GetPropertyBool("Properties_OriginalSample");
                        pBool.Value = ((nFlags & 0x1) == 0x1);
                        PropertyGroup pgAdditionalStats;
                        // Residual statistics and prediction limits live in a nested group inside
                        // the predictions group, not directly in it.
                        pgAdditionalStats = pgPredictions.GetPropertyGroup("Properties_AdditionalStats");
                        pBool = pgAdditionalStats.GetPropertyBool("AdditionalStatsResidual");
                        pBool.Value = ((nFlags & 0x2) == 0x2);
                        pBool = pgAdditionalStats.GetPropertyBool("AdditionalStatsPredLimits");
                        pBool.Value = ((nFlags & 0x4) == 0x4);
                        pBool = pgPredictions.GetPropertyBool("Properties_AdditionalData");
                        pBool.Value = ((nFlags & 0x8) == 0x8);
                        pBool = pgPredictions.GetPropertyBool("Properties_ShowPredictions");
                        pBool.Value = ((nFlags & 0x10) == 0x10);
                        pBool = pgPredictions.GetPropertyBool("Properties_SavePredictions");
                        pBool.Value = ((nFlags & 0x20) == 0x20);
                        pBool = pgPredictions.GetPropertyBool("Properties_SaveDiagnosticStats");
                        pBool.Value = ((nFlags & 0x40) == 0x40);
                        pBool = pgPredictions.GetPropertyBool("Properties_DisplayOutput");
                        // This flag is inverted: bit 0x80 set means display output off, and clear
                        // means on.
                        pBool.Value = ((nFlags & 0x80) != 0x80);
                        break;
                    // The name of the extra dataset to score, resolved together with the server
                    // read in the first pass.
                    case "m_strDataToPredict":
                        XmlNodeValueToInputDataSetName("AdditionalDataToPredict", TaskStateNode, Server);
                        break;
                    case "m_arySections":
                        // Each row pairs a stored section ID, matched as a string, with the title
                        // slot it fills.
                        XmlNodeToTitles(TaskStateNode, new string[,] {
                            {"8155", "TitleProcGENMOD"},
                            {"8158", "TitlePlots"},
                            {"8260", "TitlePredictions"},
                            {"8153", "Footnote"}     
                        });
                        break;
                    case "m_mapTaskVarLabels":
                        XmlNodeToTaskVarLabel(TaskStateNode);
                        break;
                    case "m_mapTaskVarFormats":
                        XmlNodeToTaskVarFormat(TaskStateNode);
                        break;
                    // Stored custom code is nested: each entry holds a resource ID and an array of
                    // code pieces, and each piece holds code text and a label. The resource ID
                    // selects which group of named slots receives the pieces. m_lResID has to come
                    // before m_aryCodePieces within an entry, because resID is read from the same
                    // loop that writes the slots.
                    case "m_mapCodeStatements":
                        foreach (XmlNode cpNode in TaskStateNode.ChildNodes)
                        {
                            string resID = String.Empty;
                            foreach (XmlNode node in cpNode.ChildNodes)
                            {
                                switch (node.Name)
                                {
                                    case "m_lResID":			resID = node.Attributes.GetNamedItem("Value").Value;	break;
                                    // In C#, continue inside a switch that sits in a foreach moves
                                    // straight to the next child node, so these children are
                                    // skipped without further work.
                                    case "m_lID":		        continue;
                                    case "m_bEnabled":		    continue;
                                    case "m_aryCodePieces":
                                        foreach (XmlNode cpsNode in node.ChildNodes)
                                        {
                                            string code = String.Empty;
                                            foreach (XmlNode cpnode in cpsNode.ChildNodes)
                                            {
                                                switch (cpnode.Name)
                                                {
                                                    case "m_lstrCode":    code = cpnode.Attributes.GetNamedItem("Value").Value;   break;
                                                    // A label child skips the slot switch below, so only
                                                    // a code child writes to a slot.
                                                    case "m_strLabel":    continue;
                                                }

                                                // The slot switch runs inside the child loop, once
                                                // for each child of the piece that is not a label,
                                                // using the code text read so far.
                                                switch (resID)
                                                {
                                                    // Each known resource ID sends piece 0 to a Before
                                                    // slot and piece 1 to an In…BeforeSemicolon slot.
                                                    // Piece names other than these two are ignored.
                                                    case "11004":
                                                        switch (cpsNode.Name)
                                                        {
                                                            case "m_aryCodePieces_0": this.State.CustomCode["BeforeProcGENMOD"].UserCode = code; break;
                                                            case "m_aryCodePieces_1": this.State.CustomCode["InProcGENMODBeforeSemicolon"].UserCode = code; break;
                                                        }
                                                        break;
                                                    case "11005":
                                                        switch (cpsNode.Name)
                                                        {
                                                            case "m_aryCodePieces_0": this.State.CustomCode["BeforeCLASS"].UserCode = code; break;
                                                            case "m_aryCodePieces_1": this.State.CustomCode["InCLASSBeforeSemicolon"].UserCode = code; break;
                                                        }
                                                        break;
                                                    case "11006":
                                                        switch (cpsNode.Name)
                                                        {
                                                            case "m_aryCodePieces_0": this.State.CustomCode["BeforeMODEL"].UserCode = code; break;
                                                            case "m_aryCodePieces_1": this.State.CustomCode["InMODELBeforeSemicolon"].UserCode = code; break;
                                                        }
                                                        break;
                                                    case "11017":
                                                        switch (cpsNode.Name)
                                                        {
                                                            case "m_aryCodePieces_0": this.State.CustomCode["BeforeLSMEANS"].UserCode = code; break;
                                                            case "m_aryCodePieces_1": this.State.CustomCode["InLSMEANSBeforeSemicolon"].UserCode = code; break;
                                                        }
                                                        break;
                                                    // One stored pair fans out to all six plot slots, so
                                                    // each predicted and residual plot starts with the
                                                    // same before code and the same statement code.
                                                    case "11007":
                                                        switch (cpsNode.Name)
                                                        {
                                                            case "m_aryCodePieces_0":
                                                                this.State.CustomCode["Plots_Before_PredictedObsVsPred"].UserCode = code;
                                                                this.State.CustomCode["Plots_Before_PredictedObsVsIndep"].UserCode = code;
                                                                this.State.CustomCode["Plots_Before_ResidualDevVsPred"].UserCode = code;
                                                                this.State.CustomCode["Plots_Before_ResidualDevVsIndep"].UserCode = code;
                                                                this.State.CustomCode["Plots_Before_ResidualPearsonVsPred"].UserCode = code;
                                                                this.State.CustomCode["Plots_Before_ResidualPearsonVsIndep"].UserCode = code;
                                                                break;
                                                            case "m_aryCodePieces_1":
                                                                this.State.CustomCode["Plots_PredictedObsVsPred_BeforeSemicolon"].UserCode = code;
                                                                this.State.CustomCode["Plots_PredictedObsVsIndep_BeforeSemicolon"].UserCode = code;
                                                                this.State.CustomCode["Plots_ResidualDevVsPred_BeforeSemicolon"].UserCode = code;
                                                                this.State.CustomCode["Plots_ResidualDevVsIndep_BeforeSemicolon"].UserCode = code;
                                                                this.State.CustomCode["Plots_ResidualPearsonVsPred_BeforeSemicolon"].UserCode = code;
                                                                this.State.CustomCode["Plots_ResidualPearsonVsIndep_BeforeSemicolon"].UserCode = code;
                                                                break;
                                                        }
                                                        break;
                                                    case "28035":
                                                        switch (cpsNode.Name)
                                                        {
                                                            case "m_aryCodePieces_0": this.State.CustomCode["Framework_BeforeTaskHousekeepingCode"].UserCode = code; break;
                                                            case "m_aryCodePieces_1": this.State.CustomCode["Framework_AfterTaskCode"].UserCode = code; break;
                                                        }
                                                        break;
                                                    // An ID not listed, including the empty string left
                                                    // when m_lResID has not yet been seen, throws here.
                                                    // The per-element catch reports it, and the
                                                    // remaining pieces of this custom code element are
                                                    // not migrated.
                                                    default:
                                                        throw new Exception("Unhandled custom code piece (ResID=" + resID + ")");
                                                }
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                        break;
                    // Stored numbers 0 through 7 map in order onto the PropDist options defined in
                    // DefineProperties. Any other value leaves the default, NONE.
                    case "m_lDistribution":
                        PropertyOptionList popDist;
                        popDist = this.GetPropertyOptionList("PropDist");
                        string val;
                        val = TaskStateNode.Attributes.GetNamedItem("Value").Value;
                        switch (val)
                        {
                            case "0": // NONE
                                popDist.Value = popDist.Options["NONE"];
                                break;
                            case "1":	// NORMAL
                                popDist.Value = popDist.Options["NORMAL"];
                                break;
                            case "2":	// BINOMIAL
                                popDist.Value = popDist.Options["BINOMIAL"];
                                break;
                            case "3":	// MULTINOMIAL
                                popDist.Value = popDist.Options["MULTINOMIAL"];
                                break;
                            case "4":	// POISSON
                                popDist.Value = popDist.Options["POISSON"];
                                break;
                            case "5":	// GAMMA
                                popDist.Value = popDist.Options["GAMMA"];
                                break;
                            case "6":	// NEGBIN
                                popDist.Value = popDist.Options["NEGBIN"];
                                break;
                            case "7":	// IGAUSSIAN
                                popDist.Value = popDist.Options["IGAUSSIAN"];
                                break;
                        }
                        break;
                    // Stored numbers 0 through 9 map in order onto the PropLink options. Any other
                    // value leaves NONE. The value is set directly here, whatever the option
                    // conditions tied to the distribution say.
                    case "m_lLinkFunction":
                        PropertyOptionList popLnk;
                        popLnk = this.GetPropertyOptionList("PropLink");
                        string lnk;
                        lnk = TaskStateNode.Attributes.GetNamedItem("Value").Value;
                        switch (lnk)
                        {
                            case "0":	// NONE
                                popLnk.Value = popLnk.Options["NONE"];
                                break;
                            case "1":	// IDENTITY
                                popLnk.Value = popLnk.Options["IDENTITY"];
                                break;
                            case "2":	// LOGIT
                                popLnk.Value = popLnk.Options["LOGIT"];
                                break;
                            case "3":	// PROBIT
                                popLnk.Value = popLnk.Options["PROBIT"];
                                break;
                            case "4":	// CUMLOGIT
                                popLnk.Value = popLnk.Options["CUMLOGIT"];
                                break;
                            case "5":	// CUMCLL
                                popLnk.Value = popLnk.Options["CUMCLL"];
                                break;
                            case "6":	// CUMPROBIT
                                popLnk.Value = popLnk.Options["CUMPROBIT"];
                                break;
                            case "7":	// LOG
                                popLnk.Value = popLnk.Options["LOG"];
                                break;
                            case "8":	// CLOGLOG
                                popLnk.Value = popLnk.Options["CLOGLOG"];
                                break;
                            case "9":	// POWER10
                                popLnk.Value = popLnk.Options["POWER10"];
                                break;
                        }
                        break;
                    // Only masks 0x0008 and 0x0010 of the stored estimate options are read; every
                    // other bit is ignored.
                    case "m_fModelEstOptions":
                        XmlNodeValueFromFlagToPropertyBool(pgApply, "ShowEstimateCorrelation",  TaskStateNode, 0x0008);
                        XmlNodeValueFromFlagToPropertyBool(pgApply, "ShowEstimateCovariance",   TaskStateNode, 0x0010);
                        break;
                    case "m_bType1":
                        // Each of these stored booleans maps one to one onto a boolean in the
                        // model options group.
                        XmlNodeValueToPropertyBool(pgApply, "ShowEffectsSequetial", TaskStateNode);
                        break;
                    case "m_bType3":
                        XmlNodeValueToPropertyBool(pgApply, "ShowEffectsContrast",  TaskStateNode);
                        break;
                    case "m_bWald":
                        XmlNodeValueToPropertyBool(pgApply, "ShowEffectsWaldStat",  TaskStateNode);
                        break;
                    case "m_strDependentVar":
                        Role RoleDEP;
                        RoleDEP = this.State.Roles["RoleDEP"];
                        string varNameDEP;
                        varNameDEP = TaskStateNode.Attributes.GetNamedItem("Value").Value;
                        if (varNameDEP.Length > 0)
                            RoleDEP.Variables.Add(this.ActiveData.Columns[varNameDEP]);
                        break;
                    case "m_bTwoSided":
                        XmlNodeValueToPropertyBool(pgApply, "ShowConfidenceTwoSided",           TaskStateNode);
                        break;
                    case "m_bTwoSidedWald":
                        XmlNodeValueToPropertyBool(pgApply, "ShowConfidenceTwoSidedWald",       TaskStateNode);
                        break;
                    case "m_lCL":
                        XmlNodeValueToPropertyBool(pgApply, "ShowConfidencePredicted",          TaskStateNode);
                        break;
                    // The stored text is parsed with invariant culture, so a decimal point is
                    // expected whatever the machine's locale. Text that is not a number throws
                    // FormatException, which the per-element catch reports.
                    case "m_strConfidenceLevel":
                        PropertyConfidenceLevel pconfSkip;
                        pconfSkip = pgApply.GetPropertyConfidenceLevel("ConfidenceLevel");
                        double lVal = Convert.ToDouble(TaskStateNode.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo);
                        pconfSkip.SetPercentValue(lVal);
                        break;
                    // Each stored LSMeans entry becomes a new LSMeansEffectsPropertyGroup appended
                    // to LSMEffectsSettings.
                    case "m_arrayLSMeans":
                        PropertyGroup pgLSM;
                        pgLSM = this.GetPropertyGroup("LSMEffectsSettings");
                        // Numbering starts at the current member count so that new names follow
                        // existing ones: with two groups already present, migrated entries are
                        // named obj2, obj3 and so on.
                        int i = pgLSM.Properties.Count;
                        foreach (XmlNode arrayNode in TaskStateNode)		// EffectsLst CStringArray (array)
                        {
                            // Comment nodes are skipped and do not use a number.
                            if (arrayNode.Name != "#comment")
                            {
                                LSMeansEffectsPropertyGroup effSet = new LSMeansEffectsPropertyGroup("obj" + i.ToString(), this);
                                foreach (XmlNode node in arrayNode.ChildNodes)
                                {
                                    switch (node.Name)
                                    {
                                        case "m_arrayEffectIDs":
                                            {
                                                foreach (XmlNode effNode in node.ChildNodes)
                                                {
                                                    string effID = effNode.Attributes.GetNamedItem("Value").Value;
                                                    // When no effects were migrated the map is empty and
                                                    // effect references are ignored. The selection then
                                                    // stays empty, which GARRETRACodeValidity reports as
                                                    // an effect not defined.
                                                    if (effectsMap.Count > 0)
                                                    {
                                                        // Looks up the list position stored in the first
                                                        // pass. An ID missing from a non-empty map yields
                                                        // null, and unboxing null to int throws
                                                        // NullReferenceException, which the per-element
                                                        // catch reports.
                                                        int index = (int)effectsMap[effID];
                                                        PropertyGroup pgEffs = effSet.GetPropertyGroup("ClassEffectsCategory");
                                                        PropertyOptionList popLSMEffs = pgEffs.GetPropertyOptionList("Effects");
                                                        PropertyGLMEffects pGLMEffects = this.State.Properties.GetPropertyGLMEffects("GLMEffects");
                                                        string effectString = pGLMEffects.Effects[index].ToString();
                                                        // Options are matched by exact name against the
                                                        // effect's text. Every matching option is selected;
                                                        // if none match, nothing is selected for that ID.
                                                        foreach (Option optEff in popLSMEffs.Options)
                                                        {
                                                            if (optEff.Name == effectString)
                                                                optEff.Selected = true;
                                                        }
                                                    } // else effects not yet defined
                                                }
                                                break; // m_arrayEffectIDs
                                            }
                                        case "m_lDiff":
                                            {
                                                PropertyGroup pgDiff;
                                                pgDiff = effSet.GetPropertyGroup("Comparisons");
                                                PropertyBool pbDiff;
                                                pbDiff = pgDiff.GetPropertyBool("DIFF");
                                                // Any value other than the exact string 0 turns the
                                                // comparison option on.
                                                pbDiff.Value = node.Attributes.GetNamedItem("Value").Value != "0";
                                                break; // m_lDiff
                                            }
                                        case "m_bCL":
                                            {
                                                PropertyGroup pgCL;
                                                pgCL = effSet.GetPropertyGroup("ConfidenceLimits");
                                                PropertyBool pbCL;
                                                pbCL = pgCL.GetPropertyBool("CL");
                                                pbCL.Value = node.Attributes.GetNamedItem("Value").Value != "0";
                                                break;
                                            } // m_bCL
                                        // ALPHA2 receives the stored level as a double parsed with
                                        // invariant culture, sitting in the same ConfidenceLimits
                                        // group as CL.
                                        case "m_strConfLevel":
                                            {
                                                PropertyGroup pgCL;
                                                pgCL = effSet.GetPropertyGroup("ConfidenceLimits");
                                                PropertyDouble pdConfLvl;
                                                pdConfLvl = pgCL.GetPropertyDouble("ALPHA2");
                                                double confLevelValue = Convert.ToDouble(node.Attributes.GetNamedItem("Value").Value, NumberFormatInfo.InvariantInfo);
                                                pdConfLvl.Value = confLevelValue;
                                                break;
                                            } // m_strConfLevel
                                        case "m_bCov":
                                            {
                                                PropertyGroup pgCov;
                                                pgCov = effSet.GetPropertyGroup("Covariates");
                                                PropertyBool pbCOV;
                                                pbCOV = pgCov.GetPropertyBool("COV");
                                                pbCOV.Value = node.Attributes.GetNamedItem("Value").Value != "0";
                                                break;
                                            } // m_bCov
                                        case "m_bCorr":
                                            {
                                                PropertyGroup pgCorr;
                                                pgCorr = effSet.GetPropertyGroup("ConfidenceLimits");
                                                PropertyBool pbCorr;
                                                pbCorr = pgCorr.GetPropertyBool("CORR");
                                                pbCorr.Value = node.Attributes.GetNamedItem("Value").Value != "0";
                                                break;
                                            } // m_bCorr
                                        case "m_bE":
                                            {
                                                PropertyGroup pgCov;
                                                pgCov = effSet.GetPropertyGroup("Covariates");
                                                PropertyBool pbCOV;
                                                pbCOV = pgCov.GetPropertyBool("E");
                                                pbCOV.Value = node.Attributes.GetNamedItem("Value").Value != "0";
                                                break;
                                            } // m_bE
                                        // Children not listed above leave the group's defaults
                                        // unchanged.
                                        default:
                                            break;
                                    }
                                }
                                // The group is added even when none of its children matched a
                                // case, and the counter moves on only for groups that were added.
                                pgLSM.Properties.Add(effSet);
                                i++;
                            }
                        }
                        break;
                    case "m_listQuantVars":
                        // The stored quantitative variables fill the independent variable role.
                        XmlNodeToVarRole(TaskStateNode, "RoleINDEP");
                        break;
					case "m_listEffects":       // already done one first pass above
						break;
                    // The predicted plot booleans sit two levels deep: the outer
                    // PredictedPlotsGroup, then its Properties_PredictedPlots group.
                    case "m_fPredictedPlots":
                        PropertyGroup pgPredPlotting;
                        pgPredPlotting = this.State.Properties.GetPropertyGroup("PredictedPlotsGroup");
                        PropertyGroup pgPredictedPlots;
                        pgPredictedPlots = pgPredPlotting.GetPropertyGroup("Properties_PredictedPlots");
                        XmlNodeValueFromFlagToPropertyBool(pgPredictedPlots, "Properties_ObsVsPred", TaskStateNode, 0x0001);
                        XmlNodeValueFromFlagToPropertyBool(pgPredictedPlots, "Properties_ObsVsIndep", TaskStateNode, 0x0002);
                        break;
                    // Four masks are read from one stored value, split between the deviance and
                    // Pearson residual groups. A stored 0x0209 contains masks 0x0001, 0x0008 and
                    // 0x0200 but not 0x2000.
                    case "m_fResidualPlots":
                        PropertyGroup pgResidualPlots;
                        pgResidualPlots = this.State.Properties.GetPropertyGroup("ResidualPlotsGroup");
                        PropertyGroup pgDevRPlotting;
                        pgDevRPlotting = pgResidualPlots.GetPropertyGroup("Properties_PredictedResidualPlots");
                        PropertyGroup pgPearRPlotting;
                        pgPearRPlotting = pgResidualPlots.GetPropertyGroup("Properties_PearsonResidualPlots");
                        XmlNodeValueFromFlagToPropertyBool(pgDevRPlotting, "Properties_DevVsPred", TaskStateNode, 0x0001);
                        XmlNodeValueFromFlagToPropertyBool(pgDevRPlotting, "Properties_DevVsIndep", TaskStateNode, 0x0008);
                        XmlNodeValueFromFlagToPropertyBool(pgPearRPlotting, "Properties_PearsonVsPred", TaskStateNode, 0x0200);
                        XmlNodeValueFromFlagToPropertyBool(pgPearRPlotting, "Properties_PearsonVsIndep", TaskStateNode, 0x2000);
                        break;
					// The stored model fit table name is not migrated.
					case "m_strModelFitOutputTableName":
						break;
                    case "m_bIntercept":
                        // This overload takes no group because PropIncludeIntercept is a top-level
                        // property, not part of the model options group.
                        XmlNodeValueToPropertyBool("PropIncludeIntercept", TaskStateNode);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The message names the element that failed and shows the exception text and stack
                // trace, separated by carriage returns.
                string dispMsg = "Task Migration";
                string txt = string.Format("The task failed to migrate {0}\r\r{1}\r{2}", TaskStateNode.Name, ex.Message, ex.StackTrace);
                EGMessageBox.Show(txt, dispMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            }

            // Save the migrated state in an updated XmlState property
            XML3 = this.XmlState;
        }
        #endregion Pre 3.0 State Migration methods

        #region TaskSDK member overrides

        /// <summary>
        /// Builds the whole program as one string in a fixed order: task start, prediction set-up,
        /// sort, titles, the PROC GENMOD step with CLASS, BY, WEIGHT, FREQ, MODEL and LSMEANS
        /// statements, OUTPUT statements, format and label code, RUN, plots, prediction output and
        /// task end. The current input data state is switched at set points, and every fragment
        /// parameter bound to CurrentInputData is read under whatever state is set when that
        /// fragment is emitted.
        /// </summary>
        public override string GARRETRACode()
        {
            PropertyCollection properties;
            properties = this.State.Properties;
            RoleCollection roles;
            roles = this.State.Roles;
            CustomCodeCollection customcode;
            customcode = this.State.CustomCode;
            OutputDataCollection outdata;
            outdata = this.State.OutputData;

            StringBuilder codesb;
            // An initial capacity of 8192 characters; the builder grows on its own if the program
            // is longer.
            codesb = new StringBuilder(8192);

            // Task start and part 3 of the predictions group are written under codeOptions.
            this.CurrentInputData.State = InputDataManager.InputDataGARRETRACodeState.codeOptions;
            codesb.Append(this.TaskCodeStart());
            codesb.Append(properties["PredictionsGroup"].GARRETRACode(3));
            // The sort of the input into the Sorted dataset is written under codeFinal.
            this.CurrentInputData.State = InputDataManager.InputDataGARRETRACodeState.codeFinal;
            codesb.Append(this.SortByVariables(this.CurrentInputData, this.State.OutputData["Sorted"]));
            // codeBasic is set before the PROC GENMOD fragment, whose DATA= parameter reads
            // CurrentInputData.
            this.CurrentInputData.State = InputDataManager.InputDataGARRETRACodeState.codeBasic;
            codesb.Append(this.State.Titles["TitleProcGENMOD"].GARRETRACode());
            codesb.Append(this.State.Titles["Footnote"].GARRETRACode());
            codesb.Append(customcode["BeforeProcGENMOD"].Code);
            // Fragment 0 writes PROC GENMOD DATA= and the data name, user code may follow, and
            // fragment 2 supplies the semicolon that ends the PROC statement.
            codesb.Append(properties["ProcGENMOD"].GARRETRACode(0));
            codesb.Append(customcode["InProcGENMODBeforeSemicolon"].Code);
            codesb.Append(properties["ProcGENMOD"].GARRETRACode(2));
            string classVars;
            classVars = roles["RoleCLASS"].GARRETRACode(this);
            // The CLASS block and its two custom code slots are written only when the role
            // produced text. With no class variables, any user code in those slots is left out.
            if (classVars.Length > 0)
            {
                codesb.Append(customcode["BeforeCLASS"].Code);
                codesb.Append(classVars);
                codesb.Append(customcode["InCLASSBeforeSemicolon"].Code);
                // Fragment 3 writes a tab, the semicolon constant and a line break, ending the
                // CLASS statement, since the class role itself appends no semicolon.
                codesb.Append(properties["ProcGENMOD"].GARRETRACode(3));
            }
            // BY, WEIGHT and FREQ follow the CLASS statement and come before MODEL, each produced
            // by its own role.
            codesb.Append(roles["RoleBY"].GARRETRACode(this));
            codesb.Append(roles["RoleWEIGHT"].GARRETRACode(this));
            codesb.Append(roles["RoleFREQ"].GARRETRACode(this));
            codesb.Append(customcode["BeforeMODEL"].Code);
            // The model fragment writes the dependent variable, the equals constant, the effects
            // and the slash constant, so the options appended next land after the slash.
            codesb.Append(properties["ModelStmt"].GARRETRACode(0));
            // PropIncludeIntercept has only FalseCode, so NOINT appears only when the intercept is
            // turned off.
            codesb.Append(properties["PropIncludeIntercept"].GARRETRACode());
            codesb.Append(properties["PropLink"].GARRETRACode());
            codesb.Append(properties["PropDist"].GARRETRACode());
            codesb.Append(properties["PropModelOptionsGroup"].GARRETRACode());
            // The offset role appends no semicolon, so its OFFSET= text stays inside the MODEL
            // statement until fragment 3 closes it.
            codesb.Append(roles["RoleOFFSET"].GARRETRACode(this));
            codesb.Append(customcode["InMODELBeforeSemicolon"].Code);
            codesb.Append(properties["ProcGENMOD"].GARRETRACode(3));
            PropertyGroup pgLSM;
            pgLSM = this.GetPropertyGroup("LSMEffectsSettings");
            // One LSMEANS statement per member of LSMEffectsSettings, each wrapped in the two
            // LSMEANS custom code slots and ended with a semicolon and line break. With no members
            // nothing is written.
            for (int i = 0; i < pgLSM.Properties.Count; i++)
            {
                // Every member is expected to be an LSMeansEffectsPropertyGroup; the as-cast gives
                // null for any other type.
                LSMeansEffectsPropertyGroup effSet = pgLSM.Properties[i] as LSMeansEffectsPropertyGroup;
                codesb.Append(customcode["BeforeLSMEANS"].Code);
                codesb.Append(effSet.GARRETRACode());
                codesb.Append(customcode["InLSMEANSBeforeSemicolon"].Code);
                codesb.Append(";" + TaskConstants.CRLF);
            }
            // Both OUTPUT statements are written under codePlotOutput. Their conditions from
            // DefineProperties never hold together: the plot statement needs at least one plot
            // checked, and the prediction statement needs none checked. With no plots and no
            // predictions, neither statement is written.
            this.CurrentInputData.State = InputDataManager.InputDataGARRETRACodeState.codePlotOutput;
		    // Each fragment index has its own condition, so an index whose condition is false
		    // contributes nothing while the rest of the statement is still written.
		    codesb.Append(properties["OutputStmtForPlot"].GARRETRACode(0));
            codesb.Append(properties["OutputStmtForPlot"].GARRETRACode(1));
            codesb.Append(properties["OutputStmtForPlot"].GARRETRACode(2));
            codesb.Append(properties["OutputStmtForPlot"].GARRETRACode(3));
            codesb.Append(properties["OutputStmtForPlot"].GARRETRACode(4));
            codesb.Append(properties["OutputStmtForPlot"].GARRETRACode(5));
            codesb.Append(properties["OutputStmtForPlot"].GARRETRACode(6));
            codesb.Append(properties["OutputStmtForPlot"].GARRETRACode(7));
            codesb.Append(properties["OutputStmtForPred"].GARRETRACode(0));
            codesb.Append(properties["OutputStmtForPred"].GARRETRACode(1));
            codesb.Append(properties["OutputStmtForPred"].GARRETRACode(2));
            codesb.Append(properties["OutputStmtForPred"].GARRETRACode(3));
            codesb.Append(properties["OutputStmtForPred"].GARRETRACode(4));
            codesb.Append(properties["OutputStmtForPred"].GARRETRACode(5));
            codesb.Append(properties["OutputStmtForPred"].GARRETRACode(6));
            codesb.Append(properties["OutputStmtForPred"].GARRETRACode(7));
            codesb.Append(properties["OutputStmtForPred"].GARRETRACode(8));
            codesb.Append(this.State.Roles.FormatLabelCode());
            // Fragment 1 writes RUN; QUIT; and ends the GENMOD step, after the format and label
            // code of the roles.
            codesb.Append(properties["ProcGENMOD"].GARRETRACode(1));
            // The plot steps come after the GENMOD step has ended.
            codesb.Append(properties["ProcGPlot"].GARRETRACode());
            // Parts 6 and 5 of the predictions group surround the prediction title, which has its
            // own condition.
            codesb.Append(properties["PredictionsGroup"].GARRETRACode(6));
            codesb.Append(this.State.Titles["TitlePredictions"].GARRETRACode());
            codesb.Append(properties["PredictionsGroup"].GARRETRACode(5));
            codesb.Append(this.TaskCodeEnd());
            return codesb.ToString();
        }

        /// <summary>
        /// Starts from the base result, then adds three checks in order; each runs only while the
        /// state is still valid, so the first failure found sets the reason.
        /// </summary>
        public override void GARRETRACodeValidity(out bool isValid, out string reason)
        {
            base.GARRETRACodeValidity(out isValid, out reason);
            // Without an intercept, a model with one dependent variable must still get at least
            // one independent or class variable. With that satisfied, at least one effect must
            // also be defined.
            if (!this.State.Properties.GetPropertyBool("PropIncludeIntercept").Value)
            {
                if ((this.State.Roles["RoleDEP"].Variables.Count==1) &&
                    (this.State.Roles["RoleINDEP"].Variables.Count<1) && (this.State.Roles["RoleCLASS"].Variables.Count<1))
                {
                    isValid = false;
                    reason = this.TaskString("GARRETRACodeInvalid_NeedAdditionalVariable");
                }
                if (isValid && (this.State.Properties.GetPropertyGLMEffects("GLMEffects").Effects.Count<1))
                {
                    isValid = false;
                    reason = this.TaskString("GARRETRACodeInvalid_NeedAtLeastOneEffect");
                }
            }
            // When additional data is to be scored, its dataset must name a server plus either a
            // file path or both member and libref. Server S, member M, libref empty and file path
            // empty fails; giving libref L as well passes.
            if (isValid)
            {
                PropertyGroup pgPredictions;
                pgPredictions = this.State.Properties["PredictionsGroup"] as PropertyGroup;
                PropertyBool pbAdditionalData;
                pbAdditionalData = pgPredictions.Properties["Properties_AdditionalData"] as PropertyBool;
                Dataset dp;
                dp = this.State.InputData["AdditionalDataToPredict"];
                if (pbAdditionalData.Value)
                {
                    if (!((dp.Server != String.Empty) && ((dp.FilePath != String.Empty) || (dp.Member != String.Empty && dp.Libref != String.Empty))))
                    {
                        isValid = false;
                        reason = this.TaskString("GARRETRACodeInvalid_MustSupplyAdditionalData");
                    }
                }
            }
            if (isValid)
            {
                PropertyGroup pgLSM;
                pgLSM = this.GetPropertyGroup("LSMEffectsSettings");
                // Each LSMeans group must offer effect options and have at least one selected. The
                // method returns at the first group that fails, so later groups are not checked.
                for (int i = 0; i < pgLSM.Properties.Count; i++)
                {
                    LSMeansEffectsPropertyGroup effSet = pgLSM.Properties[i] as LSMeansEffectsPropertyGroup;
                    PropertyOptionList popEff = effSet.GetPropertyGroup("ClassEffectsCategory").GetPropertyOptionList("Effects");
                    if (popEff.Options.Count==0)
                    {
                        isValid = false;
                        reason = this.TaskString("NOTVALID_LSMEANS_EFFECT_NOTASSIGNED");
                        return;
                    }
                    else if (popEff.Options.AnySelected == false)
                    {
                        isValid = false;
                        reason = this.TaskString("NOTVALID_LSMEANS_EFFECT_NOTDEFINED");
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// After the base update, refreshes the prediction dataset's root name for the new data and
        /// renames three temporary names in the predictions group so that none collides with a
        /// column in the active data or in the additional data to predict.
        /// </summary>
        public override void ActiveDataHasChanged()
        {
            base.ActiveDataHasChanged();
            if (this.State.OutputData.Contains("OutDatasets_PredOut"))
            {
                // The member name is trimmed: a member of " CARS " gives PREDGLMPredictionsCARS;
                // with no active data the root name is just PREDGLMPredictions.
                this.State.OutputData["OutDatasets_PredOut"].RootName = String.Format("PREDGLMPredictions{0}", (this.ActiveData.Exists ? this.ActiveData.Member.Trim() : String.Empty));
            }
            PropertyGroup pgPredictions;
            pgPredictions = this.State.Properties.GetPropertyGroup("PredictionsGroup");
            PropertyString psAdditionalDataFlagName;
            psAdditionalDataFlagName = pgPredictions.GetPropertyString("Properties_AdditionalDataFlagName");
            // Each required property or input is checked in turn; if any is missing, the renaming
            // stops without changing anything further.
            if (psAdditionalDataFlagName == null) return;
            PropertyString psAdditionalDataFlag;
            psAdditionalDataFlag = pgPredictions.GetPropertyString("Properties_AdditionalDataFlag");
            if (psAdditionalDataFlag == null) return;
            PropertyString psDependentVarName;
            psDependentVarName = pgPredictions.GetPropertyString("Properties_TempDependentVarName");
            if (psDependentVarName == null) return;
            if (!this.State.InputData.Contains("AdditionalDataToPredict")) return;
            // Ensure unique flags
            bool duplicates = this.ActiveData.Columns.Contains(psAdditionalDataFlagName.Value) || this.State.InputData["AdditionalDataToPredict"].Columns.Contains(psAdditionalDataFlagName.Value);
            // The counter is appended to the current value, not to the original one, so suffixes
            // pile up: if both FLAG and FLAG1 exist, FLAG becomes FLAG1 and then FLAG12.
            int i = 1;
            while (duplicates)
            {
                psAdditionalDataFlagName.Value = psAdditionalDataFlagName.Value + i.ToString(NumberFormatInfo.InvariantInfo);
                duplicates = this.ActiveData.Columns.Contains(psAdditionalDataFlagName.Value) || this.State.InputData["AdditionalDataToPredict"].Columns.Contains(psAdditionalDataFlagName.Value);
                i++;
            }
            // Same renaming for the flag property, with the counter restarted at 1.
            duplicates = this.ActiveData.Columns.Contains(psAdditionalDataFlag.Value) || this.State.InputData["AdditionalDataToPredict"].Columns.Contains(psAdditionalDataFlag.Value);
            i = 1;
            while (duplicates)
            {
                psAdditionalDataFlag.Value = psAdditionalDataFlag.Value + i.ToString(NumberFormatInfo.InvariantInfo);
                duplicates = this.ActiveData.Columns.Contains(psAdditionalDataFlag.Value) || this.State.InputData["AdditionalDataToPredict"].Columns.Contains(psAdditionalDataFlag.Value);
                i++;
            }
            // Same renaming for the temporary dependent variable name.
            duplicates = this.ActiveData.Columns.Contains(psDependentVarName.Value) || this.State.InputData["AdditionalDataToPredict"].Columns.Contains(psDependentVarName.Value);
            i = 1;
            while (duplicates)
            {
                psDependentVarName.Value = psDependentVarName.Value + i.ToString(NumberFormatInfo.InvariantInfo);
                duplicates = this.ActiveData.Columns.Contains(psDependentVarName.Value) || this.State.InputData["AdditionalDataToPredict"].Columns.Contains(psDependentVarName.Value);
                i++;
            }
        }

  		/// <summary>
  		/// Declares the seven roles. Several of them turn off their own semicolon because
  		/// GARRETRACode writes them inside a larger statement and closes it itself.
  		/// </summary>
  		public override void DefineRoles()
		{
            // At most one dependent variable. AppendSemicolon is off because the variable enters
            // the program through the model fragment's parameter, not as a statement of its own.
            Role roleDepend = new Role("RoleDEP", this);
			roleDepend.Label = TaskString("RoleDEP.Description");
            roleDepend.Type = Role.RoleTypes.Sameries | Role.RoleTypes.Asssociationstatistics | Role.RoleTypes.Response | Role.RoleTypes.Numeric;
            roleDepend.AppendSemicolon = false;
			roleDepend.MaxNumVars	= 1;
            // Changes to this role update plot availability and the prediction checks through
            // RoleStateChanged.
            roleDepend.StateChanged += new StateChangedEventHandler(this.RoleStateChanged);

		    this.State.Roles.Add(roleDepend);

		    // Independent variables end with a slash and no semicolon; a minimum of 0 means none
		    // are required until UpdateRequiredRoles raises it.
		    Role roleIndeps = new Role("RoleINDEP", this);
			roleIndeps.Label = TaskString("RoleINDEP.Description");
		    roleIndeps.AppendSlash = true;
            roleIndeps.AppendSemicolon = false;
			roleIndeps.MinNumVars = 0;
			roleIndeps.MaxNumVars = 0;
            roleIndeps.StateChanged += new StateChangedEventHandler(this.RoleStateChanged);
		    this.State.Roles.Add(roleIndeps);

		    // Class variables are written as one statement, with no per-variable properties and no
		    // custom code of their own. GARRETRACode adds the surrounding custom code and semicolon
		    // itself.
		    Role roleClasses = new Role("RoleCLASS", this);
            roleClasses.IncludePropertiesCode = false;
			roleClasses.OneStatementPerVariable = false; 
            roleClasses.AllowCustomCode = false;
            roleClasses.AppendSemicolon = false;
            roleClasses.VariablePropertiesType = null;
		    roleClasses.StateChanged += new StateChangedEventHandler(this.RoleStateChanged);
		    this.State.Roles.Add(roleClasses);

		    // The BY role ends its statement with its own semicolon. Its first condition is set to
		    // the expression 1 = 1, which always holds.
		    Role roleBy = new Role("RoleBY", this);
            roleBy.AppendSemicolon = true;
            roleBy.Conditions[0].SetExpression("1 = 1", this);
            this.State.Roles.Add(roleBy);

            // FREQ and WEIGHT keep the role defaults.
            Role roleFreq = new Role("RoleFREQ", this);
            this.State.Roles.Add(roleFreq);

            Role roleWeight = new Role("RoleWEIGHT", this);
            this.State.Roles.Add(roleWeight);

            // The offset role takes zero or one numeric variable and writes OFFSET= followed by
            // the name, then a line break and no semicolon, since it sits inside the MODEL
            // statement.
            Role roleOffset = new Role("RoleOFFSET", this);
            roleOffset.Label = TaskString("RoleOFFSET.Description");
            roleOffset.Type	= Role.RoleTypes.Numeric;
            roleOffset.MinNumVars = 0;
            roleOffset.MaxNumVars = 1;
            roleOffset.AppendCRLF = true;
            roleOffset.AppendSemicolon = false;
            roleOffset.ShowEquals = true;
            roleOffset.GARRETRAOption = "OFFSET";
            this.State.Roles.Add(roleOffset);
        }

        /// <summary>
        /// Builds every property the code generator and panels refer to by name. Names used here
        /// must match the strings in GARRETRACode, the migration and the condition expressions.
        /// </summary>
        public override void DefineProperties()
        {
            // The base properties come first. GLMEffects must exist before ModelStmt, because the
            // model fragment's parameter reads State.Properties["GLMEffects"] while it is being
            // built; the RoleDEP lookups below likewise need DefineRoles to have run.
            base.DefineProperties();
            PropertyGLMEffects glmEffects = new PropertyGLMEffects("GLMEffects", this);
            this.State.Properties.Add(glmEffects);

            // Fragment map used by GARRETRACode: 0 opens PROC GENMOD with the current data, 1
            // writes RUN; QUIT;, 2 ends the PROC statement, and 3 ends the CLASS and MODEL
            // statements.
            PropertyCodeFragment pfragPROCGENMOD = new PropertyCodeFragment("ProcGENMOD", this);
            pfragPROCGENMOD.Fragments[0].Code = "PROC GENMOD DATA={0}" + TaskConstants.CRLF;
            // The parameter holds the CurrentInputData object itself, so the data name is read
            // when code is generated, under whatever code state is set then.
            pfragPROCGENMOD.Fragments[0].Parameters[0] = new Parameter(this.CurrentInputData, "GARRETRACode");
            pfragPROCGENMOD.Fragments[1].Code = "RUN; QUIT;" + TaskConstants.CRLF + TaskConstants.CRLF;
            pfragPROCGENMOD.Fragments[2].Code = ";" + TaskConstants.CRLF;
            pfragPROCGENMOD.Fragments[3].Code = TaskConstants.TAB + TaskConstants.CHARACTER_SEMICOLON + TaskConstants.CRLF;
            this.State.Properties.Add(pfragPROCGENMOD);

            PropertyCodeFragment pfragMODEL = new PropertyCodeFragment("ModelStmt", this);
            pfragMODEL.Fragments[0].Code = TaskConstants.TAB + TaskConstants.CHARACTER_MODEL + " {0}" + TaskConstants.CHARACTER_EQUALS +
                                                            "{1}" + TaskConstants.TAB + TaskConstants.TAB + TaskConstants.CHARACTER_SLASH + TaskConstants.CRLF;
            pfragMODEL.Fragments[0].Parameters[0] = new Parameter(this.State.Roles["RoleDEP"].Variables, "GetVars");
            pfragMODEL.Fragments[0].Parameters[1] = new Parameter(this.State.Properties["GLMEffects"], "GARRETRACode");
            this.State.Properties.Add(pfragMODEL);

            // Defaults to true, so no code is written; false writes NOINT through FalseCode.
            PropertyBool pbIntercept = new PropertyBool("PropIncludeIntercept", this);
            pbIntercept.Description.ID = new ResourceID("PropIncludeIntercept.Description", TaskTranslate);
            pbIntercept.FalseCode = "NOINT";
            pbIntercept.Value = true;
            pbIntercept.TabCount = 2;
            pbIntercept.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Model", TaskTranslate);
            this.State.Properties.Add(pbIntercept);
            
            // Plot output statement: fragment 0 names the output data, 1 through 6 add statistic
            // variables, and 7 closes the statement. The variable names come from
            // BuildOutVarnamesFromCount on the dependent role.
            PropertyCodeFragment pfragOUTPLOT = new PropertyCodeFragment("OutputStmtForPlot", this);
            pfragOUTPLOT.Fragments[0].Code = TaskConstants.CRLF + TaskConstants.TAB + "OUTPUT OUT={0}";
            // The extra true argument distinguishes this parameter from the PROC fragment's
            // two-argument form.
            pfragOUTPLOT.Fragments[0].Parameters[0] = new Parameter(this.CurrentInputData, "GARRETRACode", true);
            // Predicted values and the residual statistics in fragments 1 to 3 carry no condition
            // of their own in the plot statement.
            pfragOUTPLOT.Fragments[1].Code = TaskConstants.CRLF + TaskConstants.TAB + TaskConstants.TAB + 
                                                                  TaskConstants.CHARACTER_PREDICTED + TaskConstants.CHARACTER_EQUALS + "{0}";
            pfragOUTPLOT.Fragments[1].Parameters[0] = new Parameter(this.State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "PREDICTED");
            pfragOUTPLOT.Fragments[2].Code = TaskConstants.CRLF + TaskConstants.TAB + TaskConstants.TAB + 
                                                                  TaskConstants.CHARACTER_RESDEV + TaskConstants.CHARACTER_EQUALS + "{0}";
            pfragOUTPLOT.Fragments[2].Parameters[0] = new Parameter(this.State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "RESDEV");
            pfragOUTPLOT.Fragments[3].Code = TaskConstants.CRLF + TaskConstants.TAB + TaskConstants.TAB + 
                                                                  TaskConstants.CHARACTER_RESCHI + TaskConstants.CHARACTER_EQUALS + "{0}";
            pfragOUTPLOT.Fragments[3].Parameters[0] = new Parameter(this.State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "RESCHI");
            pfragOUTPLOT.Fragments[4].Code = TaskConstants.CRLF + TaskConstants.TAB + TaskConstants.TAB + 
                                                                  TaskConstants.CHARACTER_RESLIK + TaskConstants.CHARACTER_EQUALS + "{0}" +
                                                                  TaskConstants.CRLF + TaskConstants.TAB + TaskConstants.TAB + 
                                                                  TaskConstants.CHARACTER_STDRESCHI + TaskConstants.CHARACTER_EQUALS + "{1}" +
                                                                  TaskConstants.CRLF + TaskConstants.TAB + TaskConstants.TAB + 
                                                                  TaskConstants.CHARACTER_STDRESDEV + TaskConstants.CHARACTER_EQUALS + "{2}";
            pfragOUTPLOT.Fragments[4].Parameters[0] = new Parameter(this.State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "RESLIK");
            pfragOUTPLOT.Fragments[4].Parameters[1] = new Parameter(this.State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "STDRESCHI");
            pfragOUTPLOT.Fragments[4].Parameters[2] = new Parameter(this.State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "STDRESDEV");
            // Likelihood and standardized residuals appear only when residual statistics are
            // requested.
            pfragOUTPLOT.Fragments[4].Condition.SetExpression("pGroup:PredictionsGroup.pGroup:Properties_AdditionalStats.pBool:AdditionalStatsResidual", this);
            pfragOUTPLOT.Fragments[5].Code = TaskConstants.CRLF + TaskConstants.TAB + TaskConstants.TAB + 
                                                                  TaskConstants.CHARACTER_UPPER + TaskConstants.CHARACTER_EQUALS + "{0}" +
                                                                  TaskConstants.CRLF + TaskConstants.TAB + TaskConstants.TAB + 
                                                                  TaskConstants.CHARACTER_LOWER + TaskConstants.CHARACTER_EQUALS + "{1}";
            pfragOUTPLOT.Fragments[5].Parameters[0] = new Parameter(this.State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "UPPER");
            pfragOUTPLOT.Fragments[5].Parameters[1] = new Parameter(this.State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "LOWER");
            // Upper and lower limits appear only when prediction limits are requested.
            pfragOUTPLOT.Fragments[5].Condition.SetExpression("pGroup:PredictionsGroup.pGroup:Properties_AdditionalStats.pBool:AdditionalStatsPredLimits", this);
            pfragOUTPLOT.Fragments[6].Code = TaskConstants.CRLF + TaskConstants.TAB + TaskConstants.TAB + 
                                                                  TaskConstants.CHARACTER_HESSWGT + TaskConstants.CHARACTER_EQUALS + "{0}" +
                                                                  TaskConstants.CRLF + TaskConstants.TAB + TaskConstants.TAB + 
                                                                  TaskConstants.CHARACTER_XBETA + TaskConstants.CHARACTER_EQUALS + "{1}";
            pfragOUTPLOT.Fragments[6].Parameters[0] = new Parameter(this.State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "HESSWGT");
            pfragOUTPLOT.Fragments[6].Parameters[1] = new Parameter(this.State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromCount", "XBETA");
            // Hessian weight and linear predictor need both save predictions and save diagnostic
            // statistics to be on.
            pfragOUTPLOT.Fragments[6].Condition.SetExpression("pGroup:PredictionsGroup.pBool:Properties_SavePredictions & pGroup:PredictionsGroup.pBool:Properties_SaveDiagnosticStats", this);
            pfragOUTPLOT.Fragments[7].Code = TaskConstants.CHARACTER_SEMICOLON + TaskConstants.CRLF;
            this.State.Properties.Add(pfragOUTPLOT);

            // Prediction output statement with the same layout, but the names come from
            // BuildOutVarnamesFromNames, and even the predicted value in fragment 1 needs save
            // predictions. Fragments 2 and 3 depend on residual statistics here, unlike in the
            // plot statement.
            PropertyCodeFragment pfragOUTPRED = new PropertyCodeFragment("OutputStmtForPred", this);
            pfragOUTPRED.Fragments[0].Code = TaskConstants.CRLF + TaskConstants.TAB + "OUTPUT OUT={0}";
            pfragOUTPRED.Fragments[0].Parameters[0] = new Parameter(this.CurrentInputData, "GARRETRACode", true);
            pfragOUTPRED.Fragments[1].Code = TaskConstants.CRLF + TaskConstants.TAB + TaskConstants.TAB + 
                                                               TaskConstants.CHARACTER_PREDICTED + TaskConstants.CHARACTER_EQUALS + "{0}";
            pfragOUTPRED.Fragments[1].Parameters[0] = new Parameter(this.State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "PREDICTED");
            pfragOUTPRED.Fragments[1].Condition.SetExpression("pGroup:PredictionsGroup.pBool:Properties_SavePredictions", this);
            pfragOUTPRED.Fragments[2].Code = TaskConstants.CRLF + TaskConstants.TAB + TaskConstants.TAB + 
                                                               TaskConstants.CHARACTER_RESDEV + TaskConstants.CHARACTER_EQUALS + "{0}";
            pfragOUTPRED.Fragments[2].Parameters[0] = new Parameter(this.State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "RESDEV");
            pfragOUTPRED.Fragments[2].Condition.SetExpression("pGroup:PredictionsGroup.pGroup:Properties_AdditionalStats.pBool:AdditionalStatsResidual", this);
            pfragOUTPRED.Fragments[3].Code = TaskConstants.CRLF + TaskConstants.TAB + TaskConstants.TAB + 
                                                               TaskConstants.CHARACTER_RESCHI + TaskConstants.CHARACTER_EQUALS + "{0}";
            pfragOUTPRED.Fragments[3].Parameters[0] = new Parameter(this.State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "RESCHI");
            pfragOUTPRED.Fragments[3].Condition.SetExpression("pGroup:PredictionsGroup.pGroup:Properties_AdditionalStats.pBool:AdditionalStatsResidual", this);
            pfragOUTPRED.Fragments[4].Code = TaskConstants.CRLF + TaskConstants.TAB + TaskConstants.TAB + 
                                                                TaskConstants.CHARACTER_RESLIK + TaskConstants.CHARACTER_EQUALS + "{0}" +
                                                                TaskConstants.CRLF + TaskConstants.TAB + TaskConstants.TAB + 
                                                                TaskConstants.CHARACTER_STDRESCHI + TaskConstants.CHARACTER_EQUALS + "{1}" +
                                                                TaskConstants.CRLF + TaskConstants.TAB + TaskConstants.TAB + 
                                                                TaskConstants.CHARACTER_STDRESDEV + TaskConstants.CHARACTER_EQUALS + "{2}";
            pfragOUTPRED.Fragments[4].Parameters[0] = new Parameter(this.State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "RESLIK");
            pfragOUTPRED.Fragments[4].Parameters[1] = new Parameter(this.State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "STDRESCHI");
            pfragOUTPRED.Fragments[4].Parameters[2] = new Parameter(this.State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "STDRESDEV");
            pfragOUTPRED.Fragments[4].Condition.SetExpression("pGroup:PredictionsGroup.pGroup:Properties_AdditionalStats.pBool:AdditionalStatsResidual", this);
            pfragOUTPRED.Fragments[5].Code = TaskConstants.CRLF + TaskConstants.TAB + TaskConstants.TAB + 
                                                                TaskConstants.CHARACTER_UPPER + TaskConstants.CHARACTER_EQUALS + "{0}" +
                                                                TaskConstants.CRLF + TaskConstants.TAB + TaskConstants.TAB + 
                                                                TaskConstants.CHARACTER_LOWER + TaskConstants.CHARACTER_EQUALS + "{1}";
            pfragOUTPRED.Fragments[5].Parameters[0] = new Parameter(this.State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "UPPER");
            pfragOUTPRED.Fragments[5].Parameters[1] = new Parameter(this.State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "LOWER");
            pfragOUTPRED.Fragments[5].Condition.SetExpression("pGroup:PredictionsGroup.pGroup:Properties_AdditionalStats.pBool:AdditionalStatsPredLimits", this);
            pfragOUTPRED.Fragments[6].Code = TaskConstants.CRLF + TaskConstants.TAB + TaskConstants.TAB + 
                                                            TaskConstants.CHARACTER_HESSWGT + TaskConstants.CHARACTER_EQUALS + "{0}" +
                                                            TaskConstants.CRLF + TaskConstants.TAB + TaskConstants.TAB + 
                                                            TaskConstants.CHARACTER_XBETA + TaskConstants.CHARACTER_EQUALS + "{1}";
            pfragOUTPRED.Fragments[6].Parameters[0] = new Parameter(this.State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "HESSWGT");
            pfragOUTPRED.Fragments[6].Parameters[1] = new Parameter(this.State.Roles["RoleDEP"].Variables, "BuildOutVarnamesFromNames", "XBETA");
            pfragOUTPRED.Fragments[6].Condition.SetExpression("pGroup:PredictionsGroup.pBool:Properties_SavePredictions & pGroup:PredictionsGroup.pBool:Properties_SaveDiagnosticStats", this);
            pfragOUTPRED.Fragments[7].Code = TaskConstants.CHARACTER_SEMICOLON + TaskConstants.CRLF;
            this.State.Properties.Add(pfragOUTPRED);

            // NONE has empty code, so no DIST= text is written. The other options carry their full
            // DIST= text, which is why the option name and equals sign are turned off.
            PropertyOptionList popdist = new PropertyOptionList("PropDist", this) ;
            popdist.Description.ID = new ResourceID("PropDist.Description", TaskTranslate);
            popdist.Options.Add("NONE",     "",                                 new ResourceID("NONE.Description",     TaskTranslate));
            popdist.Options.Add("NORMAL",   "DIST=NORMAL",                      new ResourceID("NORMAL.Description",   TaskTranslate));
            popdist.Options.Add("BINOMIAL", "DIST=BINOMIAL",                    new ResourceID("BINOMIAL.Description", TaskTranslate));
            popdist.Options.Add("MULTINOMIAL", "DIST=MULTINOMIAL",              new ResourceID("MULTINOMIAL.Description", TaskTranslate));
            popdist.Options.Add("POISSON",  "DIST=POISSON",                     new ResourceID("POISSON.Description",  TaskTranslate));
            popdist.Options.Add("GAMMA",    "DIST=GAMMA",                       new ResourceID("GAMMA.Description",    TaskTranslate));
            popdist.Options.Add("NEGBIN",   "DIST=NEGBIN",                      new ResourceID("NEGBIN.Description",   TaskTranslate));
            popdist.Options.Add("IGAUSSIAN", "DIST=IGAUSSIAN",                new ResourceID("IGAUSSIAN.Description", TaskTranslate));
            popdist.Value = popdist.Options["NONE"]; 
            popdist.ShowGARRETRAOption = false;
            popdist.ShowEquals = false;
            popdist.TabCount = 2;
            popdist.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.ModelOptions", TaskTranslate);
            this.State.Properties.Add(popdist);
    
            // Link options follow the same pattern as the distribution: empty code for NONE, full
            // LINK= text for the rest.
            PropertyOptionList poplink = new PropertyOptionList("PropLink", this) ;
            poplink.Description.ID = new ResourceID("PropLink.Description", TaskTranslate);
            poplink.Options.Add("NONE",     "",                                 new ResourceID("NONE.Description",     TaskTranslate));
            poplink.Options.Add("IDENTITY", "LINK=IDENTITY",                    new ResourceID("IDENTITY.Description", TaskTranslate));
            poplink.Options.Add("LOGIT",    "LINK=LOGIT",                       new ResourceID("LOGIT.Description",    TaskTranslate));
            poplink.Options.Add("PROBIT",   "LINK=PROBIT",                      new ResourceID("PROBIT.Description",   TaskTranslate));
            poplink.Options.Add("CUMLOGIT", "LINK=CUMLOGIT",                    new ResourceID("CUMLOGIT.Description", TaskTranslate));
            poplink.Options.Add("CUMCLL",   "LINK=CUMCLL",                      new ResourceID("CUMCLL.Description",   TaskTranslate));
            poplink.Options.Add("CUMPROBIT", "LINK=CUMPROBIT",                  new ResourceID("CUMPROBIT.Description", TaskTranslate));
            poplink.Options.Add("LOG",      "LINK=LOG",                         new ResourceID("LOG.Description",      TaskTranslate));
            poplink.Options.Add("CLOGLOG",  "LINK=CLOGLOG",                     new ResourceID("CLOGLOG.Description",   TaskTranslate));
            poplink.Options.Add("POWER10",  "LINK=POWER(10)",                   new ResourceID("POWER10.Description",   TaskTranslate));

            // Options are split by the distribution: IDENTITY, LOGIT, PROBIT, LOG, CLOGLOG and
            // POWER10 only when it is not MULTINOMIAL, and the three cumulative links only when it
            // is. NONE has no condition.
            poplink.Options["IDENTITY"].Condition.SetExpression("!pOpList:PropDist.MULTINOMIAL", this); 
            poplink.Options["LOGIT"].Condition.SetExpression("!pOpList:PropDist.MULTINOMIAL", this); 
            poplink.Options["PROBIT"].Condition.SetExpression("!pOpList:PropDist.MULTINOMIAL", this);

            poplink.Options["CUMLOGIT"].Condition.SetExpression("pOpList:PropDist.MULTINOMIAL", this); 
            poplink.Options["CUMCLL"].Condition.SetExpression("pOpList:PropDist.MULTINOMIAL", this); 
            poplink.Options["CUMPROBIT"].Condition.SetExpression("pOpList:PropDist.MULTINOMIAL", this);
            
            poplink.Options["LOG"].Condition.SetExpression("!pOpList:PropDist.MULTINOMIAL", this); 
            poplink.Options["CLOGLOG"].Condition.SetExpression("!pOpList:PropDist.MULTINOMIAL", this); 
            poplink.Options["POWER10"].Condition.SetExpression("!pOpList:PropDist.MULTINOMIAL", this);

            poplink.Value = poplink.Options["NONE"];
            poplink.ShowGARRETRAOption = false;
            poplink.ShowEquals = false;
            poplink.TabCount = 2;
            poplink.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.ModelOptions", TaskTranslate);
            this.State.Properties.Add(poplink);
            
            // Group of MODEL statement options written by GARRETRACode after the link and
            // distribution; every boolean in it emits its TrueCode only when set.
            PropertyGroup pgApply = new PropertyGroup("PropModelOptionsGroup", this);
            pgApply.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.ModelOptions", TaskTranslate);
            this.State.Properties.Add(pgApply);

            PropertyBool pbShowEffectsSequetial = new PropertyBool("ShowEffectsSequetial", this);
            pbShowEffectsSequetial.Description.ID = new ResourceID("ShowEffectsSequetial.Description", TaskTranslate);
            pbShowEffectsSequetial.TrueCode = "TYPE1";
            pbShowEffectsSequetial.Value = false;
            pbShowEffectsSequetial.TabCount = 2;
            pbShowEffectsSequetial.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.ModelOptions", TaskTranslate);
            pgApply.Properties.Add(pbShowEffectsSequetial);

            PropertyBool pbShowEffectsContrast = new PropertyBool("ShowEffectsContrast", this);
            pbShowEffectsContrast.Description.ID = new ResourceID("ShowEffectsContrast.Description", TaskTranslate);
            pbShowEffectsContrast.TrueCode = "TYPE3";
            pbShowEffectsContrast.Value = false;
            pbShowEffectsContrast.TabCount = 2;
            pbShowEffectsContrast.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.ModelOptions", TaskTranslate);
            pgApply.Properties.Add(pbShowEffectsContrast);
                        
            PropertyBool pbShowEffectsWaldStat = new PropertyBool("ShowEffectsWaldStat", this);
            pbShowEffectsWaldStat.Description.ID = new ResourceID("ShowEffectsWaldStat.Description", TaskTranslate);
            pbShowEffectsWaldStat.TrueCode = "WALD";
            pbShowEffectsWaldStat.Value = false;
            pbShowEffectsWaldStat.TabCount = 2;
            // WALD depends on the TYPE3 boolean; with ShowEffectsContrast off, its condition
            // fails.
            pbShowEffectsWaldStat.Condition.SetExpression("pGroup:PropModelOptionsGroup.pBool:ShowEffectsContrast", this);
            pbShowEffectsWaldStat.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.ModelOptions", TaskTranslate);
            pgApply.Properties.Add(pbShowEffectsWaldStat);

            PropertyBool pbShowConfidenceLimitsForPredicted = new PropertyBool("ShowConfidencePredicted", this);
            pbShowConfidenceLimitsForPredicted.Description.ID = new ResourceID("ShowConfidencePredicted.Description", TaskTranslate);
            pbShowConfidenceLimitsForPredicted.StoredProcessDescription.ID = new ResourceID("ShowConfidencePredicted.StoredProcessDescription.ID", TaskTranslate);
            pbShowConfidenceLimitsForPredicted.TrueCode = "CL";
            pbShowConfidenceLimitsForPredicted.Value = false;
            pbShowConfidenceLimitsForPredicted.TabCount = 2;
            pbShowConfidenceLimitsForPredicted.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.ModelOptions", TaskTranslate);
            pgApply.Properties.Add(pbShowConfidenceLimitsForPredicted);
            
            // Offers 90, 95 and 99 with 95 as the default, accepts other values, and depends on
            // the CL boolean.
            PropertyConfidenceLevel pConfLvl = new PropertyConfidenceLevel("ConfidenceLevel", this);
            pConfLvl.Description.ID = new ResourceID("PropConfidenceLevel.Description", TaskTranslate);
            pConfLvl.StoredProcessDescription.ID = new ResourceID("PropConfidenceLevel.StoredProcessDescription.ID", TaskTranslate);
            pConfLvl.Values.Add(90d);
            pConfLvl.Values.Add(95d);
            pConfLvl.Values.Add(99d);
            pConfLvl.Percent = "95";
            pConfLvl.OnlyAllowValuesInList = false;
            pConfLvl.TabCount = 2;
            pConfLvl.Condition.SetExpression("pGroup:PropModelOptionsGroup.pBool:ShowConfidencePredicted", this);
            pConfLvl.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.ModelOptions", TaskTranslate);
            pgApply.Properties.Add(pConfLvl);

            PropertyBool pbShowEstimateCorrelation = new PropertyBool("ShowEstimateCorrelation", this);
            pbShowEstimateCorrelation.Description.ID = new ResourceID("ShowEstimateCorrelation.Description", TaskTranslate);
            pbShowEstimateCorrelation.TrueCode = "CORRB";
            pbShowEstimateCorrelation.Value = false;
            pbShowEstimateCorrelation.TabCount = 2;
            pbShowEstimateCorrelation.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.ModelOptions", TaskTranslate);
            pgApply.Properties.Add(pbShowEstimateCorrelation);
            
            PropertyBool pbShowEstimateCovariance = new PropertyBool("ShowEstimateCovariance", this);
            pbShowEstimateCovariance.Description.ID = new ResourceID("ShowEstimateCovariance.Description", TaskTranslate);
            pbShowEstimateCovariance.TrueCode = "COVB";
            pbShowEstimateCovariance.Value = false;
            pbShowEstimateCovariance.TabCount = 2;
            pbShowEstimateCovariance.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.ModelOptions", TaskTranslate);
            pgApply.Properties.Add(pbShowEstimateCovariance);

            PropertyBool pbShowConfidenceTwoSided = new PropertyBool("ShowConfidenceTwoSided", this);
            pbShowConfidenceTwoSided.Description.ID = new ResourceID("ShowConfidenceTwoSided.Description", TaskTranslate);
            pbShowConfidenceTwoSided.StoredProcessDescription.ID = new ResourceID("ShowConfidenceTwoSided.StoredProcessDescription.ID", TaskTranslate);
            pbShowConfidenceTwoSided.TrueCode = "LRCI";
            pbShowConfidenceTwoSided.Value = false;
            pbShowConfidenceTwoSided.TabCount = 2;
            pbShowConfidenceTwoSided.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.ModelOptions", TaskTranslate);
            pgApply.Properties.Add(pbShowConfidenceTwoSided);

            PropertyBool pbShowConfidenceTwoSidedWald = new PropertyBool("ShowConfidenceTwoSidedWald", this);
            pbShowConfidenceTwoSidedWald.Description.ID = new ResourceID("ShowConfidenceTwoSidedWald.Description", TaskTranslate);
            pbShowConfidenceTwoSidedWald.StoredProcessDescription.ID = new ResourceID("ShowConfidenceTwoSidedWald.StoredProcessDescription.ID", TaskTranslate);
            pbShowConfidenceTwoSidedWald.TrueCode = "WALDCI";
            pbShowConfidenceTwoSidedWald.Value = false;
            pbShowConfidenceTwoSidedWald.TabCount = 2;
            pbShowConfidenceTwoSidedWald.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.ModelOptions", TaskTranslate);
            pgApply.Properties.Add(pbShowConfidenceTwoSidedWald);

            // Holds the LSMeans groups added at run time. The two XML flags make its members
            // follow the saved state: groups found in the XML are created and groups missing from
            // it are removed.
            PropertyGroup CategoryLSMeans = new PropertyGroup("LSMEffectsSettings", this);
            CategoryLSMeans.TabCount = 1;
            CategoryLSMeans.AppendSemicolon = false;
            CategoryLSMeans.AppendCRLF = false;
            CategoryLSMeans.Properties.RemoveExistingObjectsNotInXml = true;
            CategoryLSMeans.Properties.AddNewObjectsFoundInXml = true;
            this.State.Properties.Add(CategoryLSMeans);

            // The plot program uses the BY role; ByRoleGARRETRACodeIndex is set to 1 for that
            // role's code.
            PlotsPropertyGroups ppgPlots = new PlotsPropertyGroups("ProcGPlot", this);
            ppgPlots.ByRole = this.State.Roles["RoleBY"];
            ppgPlots.ByRoleGARRETRACodeIndex = 1;
            this.State.Properties.Add(ppgPlots);

            // Shown limits are switched off and cannot be parameterized; the limits option list
            // hides when its condition is false.
            PredictedPlotsPropertyGroup ppgPredPlotting = new PredictedPlotsPropertyGroup("PredictedPlotsGroup", this);
            ppgPredPlotting.GetPropertyBool("EnableShowLimits").Value = false;
            ppgPredPlotting.GetPropertyBool("EnableShowLimits").Parameterizable = false;
            ppgPredPlotting.GetPropertyBool("EnableShowLimits").Parameterized = false;
            ppgPredPlotting.GetPropertyBool("ShowVaxisStatement").Parameterizable = false;
            ppgPredPlotting.GetPropertyBool("ShowVaxisStatement").Parameterized = false;
            ppgPredPlotting.GetPropertyOptionList("Properties_ShowLimits").HideWhenConditionFalse = true;
            ppgPredPlotting.GetPropertyOptionList("Properties_ShowLimits").Parameterizable = false;
            ppgPredPlotting.GetPropertyOptionList("Properties_ShowLimits").Parameterized = false;
            ppgPredPlotting.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Predicted", TaskTranslate);
            // The category is set before it is copied to the members, so they receive this
            // category rather than an earlier one.
            ppgPredPlotting.SetStoredProcessCategoryOnMembers(ppgPredPlotting.StoredProcessCategory);
            this.State.Properties.Add(ppgPredPlotting);

            ppgPredPlotting.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Predicted", TaskTranslate);
            // Registers the group by name with the plots property so the plot program includes it.
            ppgPlots.AddPlotGroup("PredictedPlotsGroup");

            // Residual plots get their own category, copied to members, and a stored process
            // description for each of the four plot booleans.
            ResidualPlotsPropertyGroup ppgResidualPlotting = new ResidualPlotsPropertyGroup("ResidualPlotsGroup", this);
            ppgResidualPlotting.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Residual", TaskTranslate);
            ppgResidualPlotting.SetStoredProcessCategoryOnMembers(ppgResidualPlotting.StoredProcessCategory);
            this.State.Properties.Add(ppgResidualPlotting);
            ppgResidualPlotting.GetPropertyBool("ShowVaxisStatement").Parameterizable = false;
            PropertyGroup pgPearRPlotting;
            pgPearRPlotting = ppgResidualPlotting.GetPropertyGroup("Properties_PearsonResidualPlots");
            PropertyGroup pgDevRPlotting;
            pgDevRPlotting = ppgResidualPlotting.GetPropertyGroup("Properties_PredictedResidualPlots");
            pgDevRPlotting.GetPropertyBool("Properties_DevVsPred").StoredProcessDescription.ID = new ResourceID("Prediction_ResVsPred.StoredProcessDescription", TaskTranslate);
            pgDevRPlotting.GetPropertyBool("Properties_DevVsIndep").StoredProcessDescription.ID = new ResourceID("Prediction_ResVsInd.StoredProcessDescription", TaskTranslate);
            pgPearRPlotting.GetPropertyBool("Properties_PearsonVsPred").StoredProcessDescription.ID = new ResourceID("Pearson_ResVsPred.StoredProcessDescription", TaskTranslate);
            pgPearRPlotting.GetPropertyBool("Properties_PearsonVsIndep").StoredProcessDescription.ID = new ResourceID("Pearson_ResVsInd.StoredProcessDescription", TaskTranslate);

            pgPearRPlotting.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Plots/Residual", TaskTranslate);
            ppgPlots.AddPlotGroup("ResidualPlotsGroup");

            // Display output cannot be parameterized; the category is copied to every member.
            PredictionsPropertyGroup ppgPredictions = new PredictionsPropertyGroup("PredictionsGroup", this);
            ppgPredictions.GetPropertyBool("Properties_DisplayOutput").Parameterizable = false;
            ppgPredictions.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Predictions", TaskTranslate);
            ppgPredictions.SetStoredProcessCategoryOnMembers(ppgPredictions.StoredProcessCategory);
            this.State.Properties.Add(ppgPredictions);

            // Listing step that prints the current data, conditioned on show predictions.
            PropertyCodeFragment pfragPROCPRINT = new PropertyCodeFragment("ProcPrint", this);
            pfragPROCPRINT.Fragments[0].Code = "PROC PRINT NOOBS DATA={0};" + TaskConstants.CRLF + "RUN;" + TaskConstants.CRLF;
            pfragPROCPRINT.Fragments[0].Parameters[0] = new Parameter(this.CurrentInputData, "GARRETRACode");
            pfragPROCPRINT.Condition.SetExpression("pGroup:PredictionsGroup.pBool:Properties_ShowPredictions", this);
            this.State.Properties.Add(pfragPROCPRINT);

            PropertyGroup pgPredPlots;
            pgPredPlots = this.GetPropertyGroup("PredictedPlotsGroup");
            // With a class role present, plots need a dependent variable plus at least one
            // independent or class variable; without one, an independent variable is required.
            if (this.State.Roles.Contains("RoleCLASS"))
                pgPredPlots.Condition.SetExpression("roleCount:RoleDEP > 0 & (roleCount:RoleINDEP > 0 | roleCount:RoleCLASS > 0)", this);
            else
                pgPredPlots.Condition.SetExpression("roleCount:RoleDEP > 0 & roleCount:RoleINDEP > 0", this);
            PropertyGroup pgResPlots;
            pgResPlots = this.GetPropertyGroup("ResidualPlotsGroup");
            if (this.State.Roles.Contains("RoleCLASS"))
                pgResPlots.Condition.SetExpression("roleCount:RoleDEP > 0 & (roleCount:RoleINDEP > 0 | roleCount:RoleCLASS > 0)", this);
            else
                pgResPlots.Condition.SetExpression("roleCount:RoleDEP > 0 & roleCount:RoleINDEP > 0", this);
            // The plots property and the plot OUTPUT statement share one condition: any of the six
            // plot booleans checked.
            ppgPlots.Condition.SetExpression(GetPlotsExpressionAnyChecked(), this);
            pfragOUTPLOT.Condition.SetExpression(GetPlotsExpressionAnyChecked(), this);
            // The prediction OUTPUT statement needs original sample or additional data, and no
            // plot checked. For example, no plots with original sample on selects this statement;
            // the same settings with one plot checked select the plot statement instead.
            pfragOUTPRED.Condition.SetExpression(String.Format("({0} | {1}) & {2}",
                                                  "pGroup:PredictionsGroup.pBool:Properties_OriginalSample",
                                                  "pGroup:PredictionsGroup.pBool:Properties_AdditionalData",
                                                  GetPlotsExpressionNoneChecked()), this);
        }

        /// <summary>
        /// Title slots are read by name in GARRETRACode and in the migration's section table.
        /// </summary>
        public override void DefineTitles()
        {
            base.DefineTitles();
            TitleSection tsProcGENMOD = new TitleSection("TitleProcGENMOD", this);
            tsProcGENMOD.Description.ID = new ResourceID("TitleProc_Description", GeneralizedLinearModelsModel.TaskTranslate);
            tsProcGENMOD.TaskDefault.ID = new ResourceID("TitleProc_Default", GeneralizedLinearModelsModel.TaskTranslate);
            tsProcGENMOD.GARRETRAOption = TaskConstants.CHARACTER_TITLE;
            this.State.Titles.Add(tsProcGENMOD);
            // The plot title is taken from the ProcGPlot property, so DefineProperties must have
            // run first.
            this.State.Titles.Add((this.State.Properties["ProcGPlot"] as PlotsPropertyGroups).GPlotTitle);
            TitleSection tsPredTitle = new TitleSection("TitlePredictions", this);
            tsPredTitle.Description.ID = new ResourceID("TitlePredictions_Description", GeneralizedLinearModelsModel.TaskTranslate);
            tsPredTitle.TaskDefault.ID = new ResourceID("TitlePredictions_Default", GeneralizedLinearModelsModel.TaskTranslate);
            // The prediction title needs both original sample and show predictions.
            // OnXmlStateChanged later relaxes this to show predictions alone.
            tsPredTitle.Condition.SetExpression("pGroup:PredictionsGroup.pBool:Properties_OriginalSample & pGroup:PredictionsGroup.pBool:Properties_ShowPredictions", this);
            tsPredTitle.GARRETRAOption = TaskConstants.CHARACTER_TITLE;
            this.State.Titles.Add(tsPredTitle);
            TitleSection tsFootNote = new TitleSection("Footnote", this);
            // The footnote takes the global footnote default and is described through the SDK's
            // own resource manager rather than this task's.
            tsFootNote.GlobalDefaultType = TitleSection.GlobalDefaultTypes.Footnote;
            tsFootNote.Description.ID = new ResourceID("DefaultFootnote_Description", TaskModel.TranslateSDK);
            tsFootNote.GARRETRAOption = TaskConstants.CHARACTER_FOOTNOTE;
            this.State.Titles.Add(tsFootNote);
        }

        /// <summary>
        /// Builds one view. Its panel order, from About through ODS, is the order in which panels
        /// are added.
        /// </summary>
        public override void DefineViews()
        {
            TaskView mainView;
            mainView = new TaskView();
            mainView.AddPanel(TaskView.StandardPanels.About, 10270 );
            // Per-variable properties of BY variables are edited in a dedicated panel.
            mainView.SetPropertyControlForRoleVariables(this.State.Roles["RoleBY"], new ByPropertiesPanel(this));
            mainView.AddPanel(new ModelPanel());
            mainView.AddPanel(new ModelOptionsPanel());
            mainView.AddPanel(new PostHocTestsPanel());
            PlotsParentPanel parentPlotPanel = new PlotsParentPanel();
            PredictedPlotsPanel predPltPanel = new PredictedPlotsPanel();
            predPltPanel.Property = this.GetPropertyGroup("PredictedPlotsGroup");
            predPltPanel.HelpID = 10273;
            ResidualPlotsPanel resPltPanel = new ResidualPlotsPanel();
            resPltPanel.Property = this.GetPropertyGroup("ResidualPlotsGroup");
            resPltPanel.HelpID = 10271;
            // The two plot panels are listed in the parent and are also added to the view under
            // that parent.
            parentPlotPanel.Panels.Add(predPltPanel);
            parentPlotPanel.Panels.Add(resPltPanel);
            mainView.AddPanel(parentPlotPanel);
            mainView.AddPanel(predPltPanel, parentPlotPanel);
            mainView.AddPanel(resPltPanel, parentPlotPanel);
            PredictionsPanel predPanel = new PredictionsPanel();
            predPanel.Property = this.GetPropertyGroup("PredictionsGroup");
            predPanel.HelpID = 10272;
            mainView.AddPanel(predPanel);
            mainView.AddPanel(TaskView.StandardPanels.ODS);
            this.Views.Add(mainView);
        }

        /// <summary>
        /// Registers the custom code slots that GARRETRACode and the migration look up by name. A slot
        /// missing from this list would fail on lookup.
        /// </summary>
        public override void DefineCustomCode()
        {
            // Base slots come first, then the eight slots written by GARRETRACode around the PROC,
            // CLASS, MODEL and LSMEANS statements.
            base.DefineCustomCode();
            this.State.CustomCode.Add(new CustomCodePiece("BeforeProcGENMOD", this));
            this.State.CustomCode.Add(new CustomCodePiece("InProcGENMODBeforeSemicolon", this));
            this.State.CustomCode.Add(new CustomCodePiece("BeforeCLASS", this));
            this.State.CustomCode.Add(new CustomCodePiece("InCLASSBeforeSemicolon", this));
            this.State.CustomCode.Add(new CustomCodePiece("BeforeMODEL", this));
            this.State.CustomCode.Add(new CustomCodePiece("InMODELBeforeSemicolon", this));
            this.State.CustomCode.Add(new CustomCodePiece("BeforeLSMEANS", this));
            this.State.CustomCode.Add(new CustomCodePiece("InLSMEANSBeforeSemicolon", this));
        }

        /// <summary>
        /// Defines the working datasets that DefineCurrentInputData puts into its slots, and
        /// configures the prediction output that is already present in OutputData.
        /// </summary>
        public override void DefineOutputDatasets()
        {
            Dataset dtWithAdditionalDataToPredict;
            dtWithAdditionalDataToPredict = new Dataset("WithAdditionalDataToPredict", this);
            dtWithAdditionalDataToPredict.RootName = "TMP0TempTableAddtnlPredictData";
            // The combined scoring data keeps input variables not used by the roles.
            dtWithAdditionalDataToPredict.ContainsUnusedVarsFromInput = true;
            dtWithAdditionalDataToPredict.UnusedVarsNeeded = true;
            dtWithAdditionalDataToPredict.Condition.SetExpression("pGroup:PredictionsGroup.pBool:Properties_AdditionalData", this);
            this.State.OutputData.Add(dtWithAdditionalDataToPredict);
            
            Dataset dtSorted;
            dtSorted = new Dataset("Sorted", this);
            dtSorted.RootName = "SORTTempTableSorted";
            // The sorted copy is named automatically from its root name.
            dtSorted.AutoName = true;
            this.State.OutputData.Add(dtSorted);

            Dataset dtPlotOut;
            dtPlotOut = new Dataset("OutDatasets_TempPlotOut", this);
            dtPlotOut.RootName = "TMP1TempTableForPlotsAndPreds";
            // Temporary plot data carries no label.
            dtPlotOut.ShowLabel = false;
            // Worked example: with neither additional data nor original sample predicted, the
            // first part is true and the table is used. With either on, it is used only when save
            // predictions is off; otherwise the output goes to the predictions table.
            dtPlotOut.Condition.SetExpression(String.Format( "(!{0} & !{1}) | " + 
                                    "( ({0} | {1}) & !{2} )",
                                    "pGroup:PredictionsGroup.pBool:Properties_AdditionalData",
                                    "pGroup:PredictionsGroup.pBool:Properties_OriginalSample",
                                    "pGroup:PredictionsGroup.pBool:Properties_SavePredictions"), this);
            this.State.OutputData.Add(dtPlotOut);

            // Fetched, not added: the dataset is expected to exist already in OutputData.
            Dataset dtPredOut;
            dtPredOut = this.State.OutputData["OutDatasets_PredOut"];
            dtPredOut.ShowLabel = true;
            // Same naming rule as in ActiveDataHasChanged.
            dtPredOut.RootName = String.Format("PREDGLMPredictions{0}", (this.ActiveData.Exists ? this.ActiveData.Member.Trim() : String.Empty));
            dtPredOut.Description.ID = new ResourceID("IDS_GENMOD_DATASET_LABEL_PREDICTIONS", GeneralizedLinearModelsModel.TaskTranslate);
            // The label text takes the active data's short name as its first parameter.
            dtPredOut.Description.ID.Parameters[0] = new Parameter(this.ActiveData, "ShortName");
            // This condition is the complement of the temporary plot data's condition above, so
            // for any setting exactly one of the two is active. Additional data off, original
            // sample on and save on selects this dataset; turning save off selects the temporary
            // one.
            dtPredOut.Condition.SetExpression(String.Format("({0} | {1}) & {2}",
                                                  "pGroup:PredictionsGroup.pBool:Properties_AdditionalData",
                                                  "pGroup:PredictionsGroup.pBool:Properties_OriginalSample",
                                                  "pGroup:PredictionsGroup.pBool:Properties_SavePredictions"), this);
            // The prediction output keeps input variables not used by the roles.
            dtPredOut.ContainsUnusedVarsFromInput = true;
        }

        public override void DefineCurrentInputData()
        {
            base.DefineCurrentInputData();
            // Slot order sets the sequence the input passes through: active data, combined
            // additional data, sorted, plot output, prediction output. The code-state switches in
            // GARRETRACode select among these slots.
            this.CurrentInputData.Set(0, this.ActiveData);
            this.CurrentInputData.Set(1, this.State.OutputData["WithAdditionalDataToPredict"]);
            this.CurrentInputData.Set(2, this.State.OutputData["Sorted"]);
            this.CurrentInputData.Set(3, this.State.OutputData["OutDatasets_TempPlotOut"]);
            this.CurrentInputData.Set(4, this.State.OutputData["OutDatasets_PredOut"]);
        }

        /// <summary>
        /// Ties both prediction source booleans to DataToPredictChanged, skipping any that is
        /// missing, then lets the base add its own dependencies.
        /// </summary>
        public override void DefineStateObjectDependencies()
        {
            PropertyGroup pg;
            pg = this.State.Properties.GetPropertyGroup("PredictionsGroup");
            PropertyBool pbOriginalSample;
            pbOriginalSample = pg.GetPropertyBool("Properties_OriginalSample");
            if (pbOriginalSample != null)
            {
                pbOriginalSample.StateChanged += new StateChangedEventHandler(this.DataToPredictChanged);
            }
            PropertyBool pbAdditionalData;
            pbAdditionalData = pg.GetPropertyBool("Properties_AdditionalData");
            if (pbAdditionalData != null)
            {
                pbAdditionalData.StateChanged += new StateChangedEventHandler(this.DataToPredictChanged);
            }
            base.DefineStateObjectDependencies();
        }
        #endregion TaskSDK member overrides

        #region "Event handler stubs"
        /// <summary>
        /// Handles role and role variable property changes only. Class or independent changes
        /// recompute the role minimums; dependent changes update plot availability and recheck the
        /// dependent variable against the predictions group.
        /// </summary>
        protected void RoleStateChanged(object sender, StateChangedEventArgs e)
        {
            if (e.EventType == EventTypes.RoleChanged || e.EventType == EventTypes.RoleVarPropertiesChanged)
            {
                // The cast relies on these two event types always carrying RoleChangedEventArgs.
                RoleChangedEventArgs roleEvent = (RoleChangedEventArgs) e;
                switch (roleEvent.Role.Name)
                {
                    case "RoleCLASS":
                    case "RoleINDEP":
	                    UpdateRequiredRoles();
                        break;

                    case "RoleDEP":
                        this.UpdatePlotAvailability();
                        PredictionsPropertyGroup ppgCheckDepend;
                        ppgCheckDepend = (this.State.Properties.GetPropertyGroup("PredictionsGroup") as PredictionsPropertyGroup);
                        ppgCheckDepend.CheckDependentVarCharacteristics();
                        break;
                }
            }
        }

        /// <summary>
        /// Recomputes the role minimums whenever the event type is Changed.
        /// </summary>
        protected void PropIncludeIntercept_StateChanged(object sender, StateChangedEventArgs e)
        {
            if (e.EventType == EventTypes.Changed)
            {
                this.UpdateRequiredRoles();
            }
        }

		/// <summary>
		/// Without an intercept, at least one independent or class variable must be assigned. For
		/// example, intercept off with INDEP empty sets the CLASS minimum to 1; after one class
		/// variable is added, INDEP's minimum becomes 0. With the intercept on, both minimums are
		/// 0.
		/// </summary>
		private void UpdateRequiredRoles()
		{
			bool intercept = this.State.Properties.GetPropertyBool("PropIncludeIntercept").Value;
			this.State.Roles["RoleCLASS"].MinNumVars = ((intercept) || (this.State.Roles["RoleINDEP"].Variables.Count>0)) ? 0 : 1;
			this.State.Roles["RoleINDEP"].MinNumVars = ((intercept) || (this.State.Roles["RoleCLASS"].Variables.Count>0)) ? 0 : 1;
		}

        /// <summary>
        /// Any quantitative dependent variable disables the predicted, deviance and Pearson plot
        /// groups by setting their conditions to false. Otherwise, including an empty dependent
        /// role, each one needs at least one independent variable.
        /// </summary>
        private void UpdatePlotAvailability()
        {
            bool assignRoleDEP = true;
            foreach (Variable v in this.State.Roles["RoleDEP"].Variables)
                if (v.Group == Variable.Groups.Quantitative)
                    assignRoleDEP = false;
            PropertyGroup pgPredictedPlotting;
            pgPredictedPlotting = this.State.Properties.GetPropertyGroup("PredictedPlotsGroup");
            PropertyGroup pgPredictedPlots;
            pgPredictedPlots = pgPredictedPlotting.GetPropertyGroup("Properties_PredictedPlots");
            PropertyGroup pgResidualPlotting;
            pgResidualPlotting = this.State.Properties.GetPropertyGroup("ResidualPlotsGroup");
            PropertyGroup pgDevRPlotting;
            pgDevRPlotting = pgResidualPlotting.GetPropertyGroup("Properties_PredictedResidualPlots");
            PropertyGroup pgPearRPlotting;
            pgPearRPlotting = pgResidualPlotting.GetPropertyGroup("Properties_PearsonResidualPlots");
            if( !assignRoleDEP )
            {
                pgPredictedPlots.Condition.SetExpression("false", this);
                pgDevRPlotting.Condition.SetExpression("false", this);
                pgPearRPlotting.Condition.SetExpression("false", this);
            }
            else
            {
                pgPredictedPlots.Condition.SetExpression("roleCount:RoleINDEP > 0", this);
                pgDevRPlotting.Condition.SetExpression("roleCount:RoleINDEP > 0", this);
                pgPearRPlotting.Condition.SetExpression("roleCount:RoleINDEP > 0", this);
            }
        }

        /// <summary>
        /// True only when all six plot booleans are off; by De Morgan's law it is the exact
        /// negation of GetPlotsExpressionAnyChecked.
        /// </summary>
        private string GetPlotsExpressionNoneChecked()
        {
            return String.Format( "!{0} & !{1} & !{2} & !{3} & !{4} & !{5}",
                        "pGroup:PredictedPlotsGroup.pGroup:Properties_PredictedPlots.pBool:Properties_ObsVsPred",
                        "pGroup:PredictedPlotsGroup.pGroup:Properties_PredictedPlots.pBool:Properties_ObsVsIndep",
                        "pGroup:ResidualPlotsGroup.pGroup:Properties_PearsonResidualPlots.pBool:Properties_PearsonVsPred",
                        "pGroup:ResidualPlotsGroup.pGroup:Properties_PearsonResidualPlots.pBool:Properties_PearsonVsIndep",
                        "pGroup:ResidualPlotsGroup.pGroup:Properties_PredictedResidualPlots.pBool:Properties_DevVsPred",
                        "pGroup:ResidualPlotsGroup.pGroup:Properties_PredictedResidualPlots.pBool:Properties_DevVsIndep"
                        );
        }

        /// <summary>
        /// True when at least one of the same six plot booleans is on.
        /// </summary>
        private string GetPlotsExpressionAnyChecked()
        {
            return String.Format( "{0} | {1} | {2} | {3} | {4} | {5}",
                        "pGroup:PredictedPlotsGroup.pGroup:Properties_PredictedPlots.pBool:Properties_ObsVsPred",
                        "pGroup:PredictedPlotsGroup.pGroup:Properties_PredictedPlots.pBool:Properties_ObsVsIndep",
                        "pGroup:ResidualPlotsGroup.pGroup:Properties_PearsonResidualPlots.pBool:Properties_PearsonVsPred",
                        "pGroup:ResidualPlotsGroup.pGroup:Properties_PearsonResidualPlots.pBool:Properties_PearsonVsIndep",
                        "pGroup:ResidualPlotsGroup.pGroup:Properties_PredictedResidualPlots.pBool:Properties_DevVsPred",
                        "pGroup:ResidualPlotsGroup.pGroup:Properties_PredictedResidualPlots.pBool:Properties_DevVsIndep"
                        );
        }

        /// <summary>
        /// Sets the dataset options on the prediction output from the two prediction source
        /// switches. Additional data off clears the options. Additional data on with original
        /// sample off writes a WHERE option that keeps rows where the flag variable is false. Both
        /// on write DROP= with the flag name, so a flag named F gives DROP=F. The handler returns
        /// early if any object it reads is missing.
        /// </summary>
        public virtual void DataToPredictChanged(object sender, StateChangedEventArgs e)
        {
            PropertyGroup pg;
            pg = this.State.Properties.GetPropertyGroup("PredictionsGroup");
            PropertyBool pbOriginalSample;
            pbOriginalSample = pg.GetPropertyBool("Properties_OriginalSample");
            if (pbOriginalSample == null)
            {
                return;
            }
            bool fPredictOriginal = pbOriginalSample.Value;
            PropertyBool pbAdditionalData;
            pbAdditionalData = pg.GetPropertyBool("Properties_AdditionalData");
            if (pbAdditionalData == null)
            {
                return;
            }
            bool fPredictAdded = pbAdditionalData.Value;
            Dataset ds;
            ds = this.State.OutputData["OutDatasets_PredOut"];
            if (ds == null)
            {
                return;
            }
            if (fPredictAdded == false)
            {
                ds.Options = "";
            }
            else if (fPredictOriginal == false)
            {
                if (fPredictAdded)
                {
                    PropertyString psFlagName;
                    psFlagName = pg.GetPropertyString("Properties_AdditionalDataFlagName");
                    string options = "WHERE=(NOT " + psFlagName.Value + ")";
                    ds.Options = options;
                }
            }
            else
            {
                if (fPredictAdded)
                {
                    PropertyString psFlagName;
                    psFlagName = pg.GetPropertyString("Properties_AdditionalDataFlagName");
                    string options = "DROP=" + psFlagName.Value;
                    ds.Options = options;
                }
            }
        }

        /// <summary>
        /// After saved XML is applied, resets the prediction title's condition to show predictions
        /// alone. States saved with a major version below 4 have the temporary plot dataset's root
        /// name, label setting and condition reset to the DefineOutputDatasets values. The
        /// dependent variable check then runs against the loaded state.
        /// </summary>
        protected override void OnXmlStateChanged(System.EventArgs e)
        {
            base.OnXmlStateChanged(e);
            TitleSection predictTitle;
            predictTitle = this.State.Titles["TitlePredictions"];
            predictTitle.Condition.SetExpression("pGroup:PredictionsGroup.pBool:Properties_ShowPredictions", this);
            // Fix data for predictions plot, if needed
            TaskState.XmlVersionInfo xmlVersion;
            xmlVersion = this.State.LastXmlVersionSet;
            if (xmlVersion.Major < 4)
            {
                Dataset output0 =  this.State.OutputData["WithAdditionalDataToPredict"];
                Dataset output3 = this.State.OutputData["OutDatasets_TempPlotOut"];
                output3.RootName = "TMP1TempTableForPlotsAndPreds";
                output3.ShowLabel = false;
                output3.Condition.SetExpression(String.Format( "(!{0} & !{1}) | " + 
                                                              "( ({0} | {1}) & !{2} )",
                                                              "pGroup:PredictionsGroup.pBool:Properties_AdditionalData",
                                                              "pGroup:PredictionsGroup.pBool:Properties_OriginalSample",
                                                              "pGroup:PredictionsGroup.pBool:Properties_SavePredictions"), this);
            }
            PredictionsPropertyGroup ppgCheckDepend;
            ppgCheckDepend = (this.State.Properties.GetPropertyGroup("PredictionsGroup") as PredictionsPropertyGroup);
            ppgCheckDepend.CheckDependentVarCharacteristics();
        }
        #endregion "Event handler stubs"
    }
}
