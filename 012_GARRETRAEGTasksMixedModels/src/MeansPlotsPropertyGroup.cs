/*
 * Builds the means-plot options of a mixed-models task and turns them into script text, one
 * section per index of GARRETRACode. The constructor adds two option groups, one for main effects
 * and one for two-way class effects, each with an observed-means and a predicted-means checkbox.
 * It also adds a standard-error bar height list whose code a state-change handler copies into
 * SymbolInterpol. Index 0 writes the observed-means plots and records a description for every
 * selected plot; indexes 1 and 2 request least-squares means into WORK._LSM; index 3 rewrites that
 * data set; index 4 plots it with PROC GPLOT. The sections share state through base-class members
 * such as VarXForCodeStatement, SymbolInterpol and PlotDescription, which are set just before each
 * call to a base or PlotStatement fragment, and the model's GLMEffects property decides which
 * variables and effects get a plot.
 */
using System;
using System.Text;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.CommonTaskClasses;

namespace GARRETRA.EG.Tasks.MixedModels
{
    /// <summary>
    /// Derives from PlotsPropertyGroup and uses its plot state members (VarXForCodeStatement,
    /// VarYForCodeStatement, VarZForCodeStatement, SymbolInterpol, SymbolIndex, SymbolColor,
    /// PlotDescription, _plotsDescriptions) to pass values between its own loops and the numbered
    /// fragments that write statements.
    /// </summary>
    public class MeansPlotsPropertyGroup : PlotsPropertyGroup
    {
        #region Public methods...

        /// <summary>
        /// Builds the property tree in a fixed order: the main-effect group, the two-way group, the
        /// options placeholder, then the bar height list. The names given here are the keys
        /// GARRETRACode and the condition strings look up later, so renaming one means changing
        /// every place that uses it.
        /// </summary>
        public MeansPlotsPropertyGroup(string name, TaskModel model) : base(name, model)
        {
            // Only a group not named "__t_" registers the four custom code insertion points.
            // GARRETRACode reads the same four names back from Model.State.CustomCode.
            if( ! name.Equals("__t_") )
            {
                this.Model.State.CustomCode.Add(new CustomCodePiece("Plots_Before_ProcMeansGPLOT", this));
                this.Model.State.CustomCode.Add(new CustomCodePiece("Plots_ProcMeansGPLOT_BeforeSemicolon", this));
                this.Model.State.CustomCode.Add(new CustomCodePiece("Plots_Before_MeansPLOT",this));
                this.Model.State.CustomCode.Add(new CustomCodePiece("Plots_MeansPLOT_BeforeSemicolon",this));
            }
            
            PropertyGroup propMainEffectsGroup = new PropertyGroup("PropMainEffectsGroup", this);
            propMainEffectsGroup.Description.ID = new ResourceID("PropMainEffectsGroup.Description", MixedModels.TaskTranslate);
            PropertyGLMEffects pEffects = this.Model.State.Properties["GLMEffects"] as PropertyGLMEffects;
            // The main-effect group is shown only when the model has at least one effect, that is
            // when maxWays is above zero.
            propMainEffectsGroup.Condition.SetExpression("( pGLM:GLMEffects.maxWays>0)", this.Model);
            Properties.Add(propMainEffectsGroup);

            PropertyBool propMainEffectObsMeans = new PropertyBool("PropMainObsMeans", this);
            propMainEffectObsMeans.Description.ID = new ResourceID("PropMainObsMeans.Description", MixedModels.TaskTranslate);
            propMainEffectObsMeans.StoredProcessDescription.ID = new ResourceID("PropMainObsMeans.StoredProcessDescription", MixedModels.TaskTranslate);
            propMainEffectObsMeans.Value = false;
            // Both main-effect boxes are enabled only while the CLASS role holds at least one
            // variable.
            propMainEffectObsMeans.Condition.SetExpression("roleCount:RoleCLASS > 0", this.Model);
            propMainEffectsGroup.Properties.Add(propMainEffectObsMeans);

            PropertyBool propMainEffectPredMeans = new PropertyBool("PropMainPredMeans", this);
            propMainEffectPredMeans.Description.ID = new ResourceID("PropMainPredMeans.Description", MixedModels.TaskTranslate);
            propMainEffectPredMeans.StoredProcessDescription.ID = new ResourceID("PropMainPredMeans.StoredProcessDescription", MixedModels.TaskTranslate);
            propMainEffectPredMeans.Value = false;
            propMainEffectPredMeans.Condition.SetExpression("roleCount:RoleCLASS > 0", this.Model);
            propMainEffectsGroup.Properties.Add(propMainEffectPredMeans);

            PropertyGroup propTwoWayEffectsGroup = new PropertyGroup("PropTwoWayEffectsGroup", this);
            propTwoWayEffectsGroup.Description.ID = new ResourceID("PropTwoWayEffectsGroup.Description", MixedModels.TaskTranslate);
            // Shown only when some class effect crosses exactly two variables. The two-way loops
            // in GARRETRACode select effects by ClassOnly and Ways equal to 2.
            propTwoWayEffectsGroup.Condition.SetExpression(" pGLM:GLMEffects.anyClassEffectWayIs(2)", this.Model);
            Properties.Add(propTwoWayEffectsGroup);

            PropertyBool propTwoWayEffectObsMeans = new PropertyBool("PropTwoWayObsMeans", this);
            propTwoWayEffectObsMeans.Description.ID = new ResourceID("PropTwoWayObsMeans.Description", MixedModels.TaskTranslate);
            propTwoWayEffectObsMeans.StoredProcessDescription.ID = new ResourceID("PropTwoWayObsMeans.StoredProcessDescription", MixedModels.TaskTranslate);
            propTwoWayEffectObsMeans.Value = false;
            propTwoWayEffectsGroup.Properties.Add(propTwoWayEffectObsMeans);

            PropertyBool propTwoWayEffectPredMeans = new PropertyBool("PropTwoWayPredMeans", this);
            propTwoWayEffectPredMeans.Description.ID = new ResourceID("PropTwoWayPredMeans.Description", MixedModels.TaskTranslate);
            propTwoWayEffectPredMeans.StoredProcessDescription.ID = new ResourceID("PropTwoWayPredMeans.StoredProcessDescription", MixedModels.TaskTranslate);
            propTwoWayEffectPredMeans.Value = false;
            propTwoWayEffectsGroup.Properties.Add(propTwoWayEffectPredMeans);

            // Holds no value of its own. It only carries a condition that is true when any box in
            // either effect group is checked.
            PropertyNull propPlotOptionsGroup = new PropertyNull("PropPlotOptionsGroup", this);
            
            string condString;
            // The path reaches the effect groups through MeansPlotsGroup, so the condition
            // resolves against a group registered under that name rather than through Name.
            condString = "pGroup:MeansPlotsGroup.pGroup:PropMainEffectsGroup.any(true)";
            condString += " | pGroup:MeansPlotsGroup.pGroup:PropTwoWayEffectsGroup.any(true)";
            
            propPlotOptionsGroup.Condition.SetExpression(condString, Model);
            
            Properties.Add(propPlotOptionsGroup);
    
            // **** Standard Error Bar Height
            PropertyOptionList pStdErrorBarHeight = new PropertyOptionList("StandardErrorBarHeight", this);
            pStdErrorBarHeight.Description.ID = new ResourceID("StandardErrorBarHeight.Description", MixedModels.TaskTranslate);
            // Each option pairs the key "1", "2" or "3" with its code string, and ForceToLiteral
            // makes the displayed text the bare number.
            pStdErrorBarHeight.Options.Add("1", "STD1MTJ");
            pStdErrorBarHeight.Options["1"].Description.ForceToLiteral = "1";
            pStdErrorBarHeight.Options.Add("2", "STD2MTJ");
            pStdErrorBarHeight.Options["2"].Description.ForceToLiteral = "2";
            pStdErrorBarHeight.Options.Add("3", "STD3MTJ");
            pStdErrorBarHeight.Options["3"].Description.ForceToLiteral = "3";
            // No line break is appended to this option's code, because its text is stored in
            // SymbolInterpol rather than written as a statement line.
            pStdErrorBarHeight.AppendCRLF = false;
            pStdErrorBarHeight.Value = pStdErrorBarHeight.Options["2"];
			// Keeps SymbolInterpol in step with every later change of the selection.
			pStdErrorBarHeight.StateChanged += new StateChangedEventHandler(StandardErrorStateChanged);
            Properties.Add(pStdErrorBarHeight);

            this.SymbolValue = "NONE";
            // Starts SymbolInterpol from the default option "2". GARRETRACode sets it again in
            // each branch, because the predicted-means branches overwrite it with HILOCTJ.
            SymbolInterpol = pStdErrorBarHeight.GARRETRACode();
        }

        /// <summary>
        /// Without an index it produces section 0: the observed-means plots, plus the recorded
        /// descriptions of all selected plots.
        /// </summary>
        public override string GARRETRACode()
        {
            string s = GARRETRACode(0);
            return s;
        }

        /// <summary>
        /// Returns one section of script chosen by index; an index outside 0 to 4 yields an empty
        /// string. Sections 1 to 4 write nothing unless a predicted-means box is checked. They are
        /// linked through WORK._LSM: section 1 saves the LSMEANS table under that name, section 3
        /// reads and replaces it, and section 4 plots it. So 1 and 2 belong with the modelling
        /// procedure's statements, and 3 must be emitted before 4.
        /// </summary>
        public override string GARRETRACode(int index)
        {
            StringBuilder sb = new StringBuilder();
            PropertyGroup pMainEffectsGroup = GetPropertyGroup("PropMainEffectsGroup");
            PropertyGroup pTwoWayEffectsGroup = GetPropertyGroup("PropTwoWayEffectsGroup");
            PropertyGroup pProcGPlotGroup = this.Model.State.Properties["ProcGPlot"] as PropertyGroup;
            PropertyCodeFragment pProcGplotCode = pProcGPlotGroup.Properties["ProcGplotCode"] as PropertyCodeFragment;
            // PlotStatement is looked up in this group's own Properties. Its numbered fragments
            // are labelled below as symbol, legend, options and misc lines.
            PropertyCodeFragment pPlotStatement = Properties["PlotStatement"] as PropertyCodeFragment;

            // A model-level fragment. Section 4 places its fragments 3 to 7 before PROC GPLOT and
            // its fragments 1 and 2 after the last plot.
            PropertyCodeFragment pLSMeansCodeFactory = Model.State.Properties["LSMeansPlot"] as PropertyCodeFragment;

            switch (index)
            {
                case 0:
                    // Observed means for main effects. One plot is made per dependent variable and
                    // per continuous or class variable that appears in any model effect.
                    if (pMainEffectsGroup.GetPropertyBool("PropMainObsMeans").Value)
                    {
                        // A fixed third variable of "1" and no Y label. SymbolInterpol is re-read
                        // from the bar height list because a predicted-means branch from an
                        // earlier call may have left it at HILOCTJ.
                        VarZForCodeStatement = "1";
                        VarYCodeLabel = string.Empty;

                        PropertyOptionList pStdErr = Properties["StandardErrorBarHeight"] as PropertyOptionList;
                        SymbolInterpol = pStdErr.GARRETRACode();

                        // With 2 dependent variables and 3 qualifying INDEP variables this writes
                        // 6 plots. Each plot is a title, a plot statement and a means part, with
                        // custom code placed between them.
                        foreach (Variable depVar in Model.State.Roles["RoleDEP"].Variables)
                        {
                            foreach (Variable indepVar in Model.State.Roles["RoleINDEP"].Variables)
                            {
                                //For continuous, check if the variable is included in the model
                                if (EffectContainsVariable(indepVar.Name))
                                {
                                    //Plot X=continuousrole, Y=depvar
                                    string sPlotDescFormat = Model.TaskString("PropMainObsMeans_Label");                                            
                                    // The same format string is filled twice. Literal-quoted code
                                    // names go to PlotDescription for the fragments below; display
                                    // names go to _plotsDescriptions, which this method only
                                    // appends to, so every call adds entries again.
                                    string code = string.Format(sPlotDescFormat,
                                                            depVar.CodeStringForLiteralQuoted,
                                                            indepVar.CodeStringForLiteralQuoted);
                                     

                                    PlotDescription = code;
                                    
                                    _plotsDescriptions.Add(string.Format(sPlotDescFormat, depVar.DisplayStringQuoted, indepVar.DisplayStringQuoted));
                                                            
                                    // X gets the dependent variable and Y the predictor. Both must
                                    // be set before the three base fragments below are appended.
                                    VarXForCodeStatement = depVar.CodeStringForStatement;
                                    VarYForCodeStatement = indepVar.CodeStringForStatement;

                                    // Order matters here: title, user code, plot statement, user
                                    // code placed before that statement's semicolon, then the
                                    // means part.
                                    sb.Append(base.GARRETRACode(0));	// Title
                                    sb.Append(Model.State.CustomCode["Plots_Before_MeansPLOT"].Code); // Before Means PLOT Statement    

                                    sb.Append(base.GARRETRACode(1));	//  Means Plot Statement 
                                    sb.Append(Model.State.CustomCode["Plots_MeansPLOT_BeforeSemicolon"].Code); // Before Means PLOT Semicolon

                                    sb.Append(base.GARRETRACode(2));	//  MEANS
                                }
                            }

                            // CLASS variables are added only when the task has that role.
                            if (Model.State.Roles.Contains("RoleCLASS"))
                            {
                                foreach (Variable indepVar in Model.State.Roles["RoleCLASS"].Variables)
                                {
                                    //For categorical (Class), check if the variable is included in the model
                                    if (EffectContainsVariable(indepVar.Name))
                                    {
                                        string sPlotDescFormat = Model.TaskString("PropMainObsMeans_Label");                                            
                                        string code = string.Format(sPlotDescFormat, 
                                                                    depVar.CodeStringForLiteralQuoted, 
                                                                    indepVar.CodeStringForLiteralQuoted);


                                        PlotDescription = code;
                                        
                                        _plotsDescriptions.Add(string.Format(sPlotDescFormat, depVar.DisplayStringQuoted, indepVar.DisplayStringQuoted));

                                        VarXForCodeStatement = depVar.CodeStringForStatement;
                                        VarYForCodeStatement = indepVar.CodeStringForStatement;

                                        sb.Append(base.GARRETRACode(0));	 // Title
                                        sb.Append(Model.State.CustomCode["Plots_Before_MeansPLOT"].Code); // Before Means PLOT Statement    

                                        sb.Append(base.GARRETRACode(1));	//  Means Plot Statement 
                                        sb.Append(Model.State.CustomCode["Plots_MeansPLOT_BeforeSemicolon"].Code); // Before Means PLOT Semicolon

                                        sb.Append(base.GARRETRACode(2));	//  MEANS
                                    }
                                }
                            }
                        }
                    }

                    // Predicted means for main effects. Nothing is written here; only descriptions
                    // are recorded, because section 4 draws these plots from the LS-means data.
                    if (pMainEffectsGroup.GetPropertyBool("PropMainPredMeans").Value)
                    {
                        string predicted = TaskString("LABEL_PREDICTED");
                        VarZForCodeStatement = string.Empty;
                        // This overwrites the bar height code in SymbolInterpol. The next
                        // observed-means branch restores it from the option list.
                        SymbolInterpol = "HILOCTJ";

                        foreach (Variable depVar in Model.State.Roles["RoleDEP"].Variables)
                        {
                            foreach (Variable indepVar in Model.State.Roles["RoleCLASS"].Variables)
                            {
                                //For categorical (Class), check if the variable is included in the model
                                if (EffectContainsVariable(indepVar.Name))
                                {
                                    string sPlotDescFormat = Model.TaskString("PropMixedMainPredMeans_Label");
                                    string code = string.Format(sPlotDescFormat,
                                                                depVar.CodeStringForLiteralQuoted,
                                                                indepVar.CodeStringForLiteralQuoted);

                                    PlotDescription = code;
                                    
                                    _plotsDescriptions.Add(string.Format(sPlotDescFormat,
                                                                depVar.DisplayStringQuoted, indepVar.DisplayStringQuoted));
                                }
                            }
                        }
                    }
                    // Two-way observed means. One plot is made per dependent variable and per
                    // class-only effect that crosses exactly two variables.
                    if (pTwoWayEffectsGroup.GetPropertyBool("PropTwoWayObsMeans").Value)
                    {
                        string predicted = TaskString("LABEL_PREDICTED");
                        VarZForCodeStatement = string.Empty;

                        PropertyOptionList pStdErr = Properties["StandardErrorBarHeight"] as PropertyOptionList;
                        SymbolInterpol = pStdErr.GARRETRACode();

                        foreach (Variable depVar in Model.State.Roles["RoleDEP"].Variables)
                        {
                            PropertyGLMEffects peffects = Model.State.Properties["GLMEffects"] as PropertyGLMEffects;
                            for (int i = 0; i < peffects.Effects.Count; i++)
                            {
                                // For an effect crossing A and B, Y is set to A. The statement
                                // written below is PLOT dep * A = B, so B supplies the grouping.
                                if (peffects.Effects[i].ClassOnly && 2 == peffects.Effects[i].Ways)
                                {
                                    VarXForCodeStatement = depVar.CodeStringForStatement;
                                    VarYForCodeStatement = Model.State.Variables[peffects.Effects[i].GetCrossedVariableAt(0)].CodeStringForStatement;
                                    string effectsDisplayString = peffects.Effects[i].ToDisplayString();

                                    // The description is filled with the effect's display string
                                    // instead of a quoted variable name.
                                    string sPlotDescFormat = Model.TaskString("PropMixedMainPredMeans_Label");

                                    string code = string.Format(sPlotDescFormat,
                                                                depVar.CodeStringForLiteralQuoted,
                                                                effectsDisplayString);

                                    PlotDescription = code;
                                    
                                    _plotsDescriptions.Add(string.Format(sPlotDescFormat,
                                                                depVar.DisplayStringQuoted,
                                                                effectsDisplayString));
                                    
                                    sb.Append(pPlotStatement.GARRETRACode(0));
                                    sb.Append(pPlotStatement.GARRETRACode(1));

                                    // Symbol definitions 2 to 10 follow the first one, each in a
                                    // fixed color, so up to ten groups can be drawn with their own
                                    // symbol. See IterativePlotCode.
                                    sb.Append(IterativePlotCode(2, "CXD08C16", pPlotStatement));
                                    sb.Append(IterativePlotCode(3, "CXCD0369", pPlotStatement));
                                    sb.Append(IterativePlotCode(4, "CX5B768D", pPlotStatement));
                                    sb.Append(IterativePlotCode(5, "CXFF8283", pPlotStatement));
                                    sb.Append(IterativePlotCode(6, "CXFF00FF", pPlotStatement));
                                    sb.Append(IterativePlotCode(7, "CX009998", pPlotStatement));
                                    sb.Append(IterativePlotCode(8, "CXA05000", pPlotStatement));
                                    sb.Append(IterativePlotCode(9, "CX2E734F", pPlotStatement));
                                    sb.Append(IterativePlotCode(10, "CX000080", pPlotStatement));

                                    sb.Append(pPlotStatement.GARRETRACode(5));
                                    sb.Append( Model.State.CustomCode["Plots_Before_MeansPLOT"].Code ); // Before Means PLOT Statement    
                                    // Ends with the options fragment, user code and a literal
                                    // semicolon, then the misc fragment 10.
                                    sb.AppendFormat("\tPLOT {0} * {1} = {2} /\r\n", depVar.CodeStringForStatement,
                                                        Model.State.Variables[peffects.Effects[i].GetCrossedVariableAt(0)].CodeStringForStatement,
                                                        Model.State.Variables[peffects.Effects[i].GetCrossedVariableAt(1)].CodeStringForStatement);
                                    sb.Append(pPlotStatement.GARRETRACode(8));
                                    sb.Append( Model.State.CustomCode["Plots_MeansPLOT_BeforeSemicolon"].Code ); // Before Means PLOT Semicolon
                                    sb.Append(";\r\n");
                                    sb.Append(pPlotStatement.GARRETRACode(10));
                                }
                            }
                        }
                    }
                    // Two-way predicted means. As with main effects, only descriptions are
                    // recorded here; section 4 writes the plots.
                    if (pTwoWayEffectsGroup.GetPropertyBool("PropTwoWayPredMeans").Value)
                    {
                        string predicted = TaskString("LABEL_PREDICTED");
                        VarZForCodeStatement = string.Empty;
                        SymbolInterpol = "HILOCTJ";

                        foreach (Variable depVar in Model.State.Roles["RoleDEP"].Variables)
                        {
                            PropertyGLMEffects peffects = Model.State.Properties["GLMEffects"] as PropertyGLMEffects;
                            for (int i = 0; i < peffects.Effects.Count; i++)
                            {
                                if (peffects.Effects[i].ClassOnly && 2 == peffects.Effects[i].Ways)
                                {
                                    string effectsDisplayString = peffects.Effects[i].ToDisplayString();

                                    string sPlotDescFormat = Model.TaskString("PropMixedMainPredMeans_Label");
                                    string code = string.Format(sPlotDescFormat,
                                                                depVar.CodeStringForLiteralQuoted,
                                                                effectsDisplayString);

                                    PlotDescription = code;

                                    _plotsDescriptions.Add(string.Format(sPlotDescFormat,
                                                                depVar.DisplayStringQuoted,
                                                                effectsDisplayString));
                                }
                            }
                        }
                    }
                    break;
                case 1:
                    // Either predicted box triggers the ODS request that saves the LSMEANS table
                    // to WORK._LSM, which is the input of sections 3 and 4.
                    if (pMainEffectsGroup.GetPropertyBool("PropMainPredMeans").Value
                        || pTwoWayEffectsGroup.GetPropertyBool("PropTwoWayPredMeans").Value)
                    {
                        sb.Append("ODS OUTPUT LSMEANS=WORK._LSM;\r\n");
                    }
                    break;
                case 2:
                    if (pMainEffectsGroup.GetPropertyBool("PropMainPredMeans").Value
                        || pTwoWayEffectsGroup.GetPropertyBool("PropTwoWayPredMeans").Value)
                    {
                        // Lists every class-only effect, whatever its number of ways, so one saved
                        // table serves both main and two-way plots. For effects A and A*B the line
                        // reads "LSMEANS  A A*B;", using each effect's code string.
                        sb.Append("LSMEANS ");
                        PropertyGLMEffects peffects = Model.State.Properties["GLMEffects"] as PropertyGLMEffects;
                        for (int i = 0; i < peffects.Effects.Count; i++)
                        {
                            if (peffects.Effects[i].ClassOnly)
                            {
                                sb.Append(" ");
                                sb.Append(peffects.Effects[i].ToCodeString());
                            }
                        }
                        sb.Append(";\r\n");
                    }
                    break;
                case 3:
                    if (pMainEffectsGroup.GetPropertyBool("PropMainPredMeans").Value
                        || pTwoWayEffectsGroup.GetPropertyBool("PropTwoWayPredMeans").Value)
                    {
                        sb.Append("DATA WORK._LSM;\r\n");
                        // LENGTH comes before SET so that effect is declared at least 19
                        // characters wide, and wide enough for the longest class-only effect name,
                        // before the input data defines it. The WHERE UPCASE(effect) filters in
                        // case 4 compare against this column, so no effect name is cut short.
                        int effectLength = 19;
                        PropertyGLMEffects pLenEffects = Model.State.Properties["GLMEffects"] as PropertyGLMEffects;
                        // Example: if the longest class-only effect's display or code string is 24
                        // characters, the LENGTH is 24; if all are shorter than 19, it stays 19.
                        for (int i = 0; i < pLenEffects.Effects.Count; i++)
                        {
                            if (pLenEffects.Effects[i].ClassOnly)
                            {
                                effectLength = Math.Max(effectLength, pLenEffects.Effects[i].ToDisplayString().Length);
                                effectLength = Math.Max(effectLength, pLenEffects.Effects[i].ToCodeString().Length);
                            }
                        }
                        sb.AppendFormat("\tLENGTH effect $ {0};\r\n", effectLength);
                        sb.Append("\tSET WORK._LSM;\r\n");
                        // Each input row becomes three rows: the estimate, the estimate minus one
                        // standard error, and the estimate plus one. With estimate 10 and stderr 2
                        // the rows hold 10, 8 and 12. lsmean only holds the original value and is
                        // dropped. The multiplier is fixed at 1; the bar height list does not feed
                        // into it.
                        sb.Append("\tDROP lsmean;\r\n");
                        sb.Append("\tlsmean=estimate;  OUTPUT;\r\n");
                        sb.Append("\testimate=lsmean - (1 * stderr);  OUTPUT;\r\n");
                        sb.Append("\testimate=lsmean + (1 * stderr);  OUTPUT;\r\n");
                        sb.Append("RUN;\r\n");
                    }
                    break;
                case 4:
                    if (pMainEffectsGroup.GetPropertyBool("PropMainPredMeans").Value
                        || pTwoWayEffectsGroup.GetPropertyBool("PropTwoWayPredMeans").Value)
                    {
                        string predicted = TaskString("LABEL_PREDICTED");
                        VarZForCodeStatement = string.Empty;
                        SymbolInterpol = "HILOCTJ";

                        // The LSMeansPlot fragments 3 to 7 come before PROC GPLOT, and fragments 1
                        // and 2 come after the last plot.
                        sb.Append(pLSMeansCodeFactory.GARRETRACode(3));
                        sb.Append(pLSMeansCodeFactory.GARRETRACode(4));
                        sb.Append(pLSMeansCodeFactory.GARRETRACode(5));
                        sb.Append(pLSMeansCodeFactory.GARRETRACode(6));
                        sb.Append(pLSMeansCodeFactory.GARRETRACode(7));

                        sb.Append(Model.State.CustomCode["Plots_Before_ProcMeansGPLOT"].Code); // Before Means Statements  
                        sb.Append("PROC GPLOT DATA=WORK._LSM NOCACHE\r\n");
                        sb.Append(Model.State.CustomCode["Plots_ProcMeansGPLOT_BeforeSemicolon"].Code); // Before Means GPLOT Statement Semicolon
                        sb.Append(";\r\n");
                        int startingSymbolId = 1;

                        // One plot per dependent variable and per CLASS variable used in any
                        // effect. Each plot takes the rows of WORK._LSM whose effect column names
                        // that variable.
                        if (pMainEffectsGroup.GetPropertyBool("PropMainPredMeans").Value)
                        {
                            foreach (Variable DepVar in Model.State.Roles["RoleDEP"].Variables)
                            {
                                foreach (Variable indepVar in Model.State.Roles["RoleCLASS"].Variables)
                                {
                                    //For categorical (Class), check if variable is included in model
                                    if (EffectContainsVariable(indepVar.Name))
                                    {
                                        //For categorical plotting, X=DepVar, Y=LSMean
                                        string sPlotDescFormat = Model.TaskString("PropMixedMainPredMeans_Label");
                                        
                                        string code = string.Format(sPlotDescFormat,
                                                                    DepVar.CodeStringForLiteralQuoted,
                                                                    indepVar.CodeStringForLiteralQuoted);
                                        
                                        PlotDescription = code;
                                        
                                        VarXForCodeStatement = DepVar.CodeStringForStatement;
                                        // LABEL_PREDICTED is a format string. The dependent
                                        // variable's quoted name fills its placeholder and becomes
                                        // the label of estimate.
                                        VarXCodeLabel = string.Format(predicted, DepVar.CodeStringForLiteralQuoted);

                                        sb.Append(pPlotStatement.GARRETRACode(0));   // Symbol
                                        sb.Append(pPlotStatement.GARRETRACode(1));	// LEGEND

                                        sb.AppendFormat("\tLABEL estimate = \"{0}\";\r\n", VarXCodeLabel);
                                        // Both sides are upper-cased, the column through UPCASE
                                        // and the variable name through ToUpper, so a difference
                                        // in case between the table and the task does not drop
                                        // rows.
                                        sb.AppendFormat("\tWHERE UPCASE(effect) = \"{0}\";\r\n", indepVar.CodeStringForLiteral.ToUpper());
                                        sb.Append( Model.State.CustomCode["Plots_Before_MeansPLOT"].Code ); // Before Means PLOT Statement    
                                        // "= 1" plots a single group against the class variable,
                                        // using the error-bar rows written in section 3.
                                        sb.AppendFormat("\tPLOT estimate * {0} = 1 /\r\n", indepVar.CodeStringForStatement);
                                        sb.Append(pPlotStatement.GARRETRACode(8));	// MEANS OPTIONS
                                        sb.Append( Model.State.CustomCode["Plots_MeansPLOT_BeforeSemicolon"].Code ); // Before Means PLOT Semicolon
                                        sb.Append(pPlotStatement.GARRETRACode(9));
                                        sb.Append(pPlotStatement.GARRETRACode(10)); // MEANS MISC LINES

                                        startingSymbolId++;
                                    }
                                }
                            }
                        }

                        // Two-way predicted means use the same class-only, two-way selection as
                        // section 0. The estimate is plotted against the first crossed variable,
                        // with one line per level of the second.
                        if (pTwoWayEffectsGroup.GetPropertyBool("PropTwoWayPredMeans").Value)
                        {
                            SymbolInterpol = "HILOCTJ";
                            foreach (Variable DepVar in Model.State.Roles["RoleDEP"].Variables)
                            {
                                PropertyGLMEffects peffects = Model.State.Properties["GLMEffects"] as PropertyGLMEffects;
                                for (int i = 0; i < peffects.Effects.Count; i++)
                                {
                                    if (peffects.Effects[i].ClassOnly && 2 == peffects.Effects[i].Ways)
                                    {
                                        VarXForCodeStatement = DepVar.CodeStringForStatement;
                                        string effectsDisplayString = peffects.Effects[i].ToDisplayString();
                                        // The same predicted label is used as in the main-effect
                                        // plots, so both kinds of plot label estimate identically.
                                        VarXCodeLabel = string.Format(predicted, DepVar.CodeStringForLiteralQuoted);

                                        string sPlotDescFormat = Model.TaskString("PropMixedMainPredMeans_Label");
                                        string code = string.Format(sPlotDescFormat,
                                                                DepVar.CodeStringForLiteralQuoted,
                                                                effectsDisplayString);

                                        PlotDescription = code;

                                        sb.Append(pPlotStatement.GARRETRACode(0));   // Symbol
                                        sb.Append(pPlotStatement.GARRETRACode(1));

                                        sb.Append(IterativePlotCode(2, "CXD08C16", pPlotStatement));
                                        sb.Append(IterativePlotCode(3, "CXCD0369", pPlotStatement));
                                        sb.Append(IterativePlotCode(4, "CX5B768D", pPlotStatement));
                                        sb.Append(IterativePlotCode(5, "CXFF8283", pPlotStatement));
                                        sb.Append(IterativePlotCode(6, "CXFF00FF", pPlotStatement));
                                        sb.Append(IterativePlotCode(7, "CX009998", pPlotStatement));
                                        sb.Append(IterativePlotCode(8, "CXA05000", pPlotStatement));
                                        sb.Append(IterativePlotCode(9, "CX2E734F", pPlotStatement));
                                        sb.Append(IterativePlotCode(10, "CX000080", pPlotStatement));

                                        sb.AppendFormat("\tLABEL estimate = \"{0}\";\r\n", VarXCodeLabel);
                                        // The display string of the effect is used as the filter
                                        // key, so it has to match how the effect column names the
                                        // crossed effect. The length set in case 3 is wide enough
                                        // to hold it.
                                        sb.AppendFormat("\tWHERE UPCASE(effect) = \"{0}\";\r\n", effectsDisplayString.ToUpper());
                                        sb.Append( Model.State.CustomCode["Plots_Before_MeansPLOT"].Code ); // Before Means PLOT Statement    
                                        // Unlike the main-effect plots, this closes with a literal
                                        // semicolon after user code instead of fragment 9.
                                        sb.AppendFormat("\tPLOT estimate * {0} = {1} /\r\n", Model.State.Variables[peffects.Effects[i].GetCrossedVariableAt(0)].CodeStringForStatement,
                                                                                                    Model.State.Variables[peffects.Effects[i].GetCrossedVariableAt(1)].CodeStringForStatement);
                                        sb.Append(pPlotStatement.GARRETRACode(8));  // MEANS OPTIONS
                                        sb.Append(Model.State.CustomCode["Plots_MeansPLOT_BeforeSemicolon"].Code); // Before Means PLOT Semicolon
                                        sb.Append(";\r\n");
                                        sb.Append(pPlotStatement.GARRETRACode(10));
                                    }
                                }
                            }
                        }
                        
                        // Closes the GPLOT section with the LSMeansPlot trailing fragments.
                        sb.Append(pLSMeansCodeFactory.GARRETRACode(1));	    
                        sb.Append(pLSMeansCodeFactory.GARRETRACode(2));
                    }
                    break;
            }
            return sb.ToString();
        }


	protected void StandardErrorStateChanged(object sender, StateChangedEventArgs e)
	{
		// Both value and collection changes copy the list's current code into SymbolInterpol; any
		// other event type is ignored.
		if(e.EventType == StateChangeType.ValueChanged) {
		        // The sender is the bar height list, which is the only property the constructor
		        // subscribes this handler to.
		        PropertyOptionList pStdErr = sender as PropertyOptionList;
		        SymbolInterpol = pStdErr.GARRETRACode();
		        return;
		}
		if(e.EventType == StateChangeType.CollectionChanged) {
		        PropertyOptionList pStdErr = sender as PropertyOptionList;
		        SymbolInterpol = pStdErr.GARRETRACode();
		}
	}

        /// <summary>
        /// Sets the base-class symbol index and color and then returns fragment 1, so it depends on
        /// that fragment reading SymbolIndex and SymbolColor. It then puts back SYMBOL1 with no
        /// color, so the next plot starts at SYMBOL1.
        /// </summary>
        protected string IterativePlotCode(int i, string color, PropertyCodeFragment pFrag)
        {
            // Example: for i = 4 and a color string, fragment 1 is produced with SymbolIndex 4 and
            // that color, and then the index and color are reset.
            SymbolIndex = i;
            SymbolColor = color;
            string code = pFrag.GARRETRACode(1);
            SymbolIndex = 1;
            SymbolColor = string.Empty;
            return code;
        }

        /// <summary>
        /// True when either observed-means box is checked. With Name "MeansPlotsGroup" the first
        /// term reads pGroup:MeansPlotsGroup.pGroup:PropMainEffectsGroup.pBool:PropMainObsMeans.
        /// The predicted-means boxes are not part of this expression.
        /// </summary>
        public override string AnyPlotsGeneratedConditionalSyntax
        {
            get
            {
                return string.Format("pGroup:{0}.pGroup:PropMainEffectsGroup.pBool:PropMainObsMeans | pGroup:{0}.pGroup:PropTwoWayEffectsGroup.pBool:PropTwoWayObsMeans", Name);
            }
        }
        
        //Returns true if variable is either effect on right hand side of the model
        private bool EffectContainsVariable(string varName)
        {
            // Scans every effect, crossed ones included, and stops at the first match; with no
            // effects it returns false. So a variable used only inside A*B still gets a
            // main-effect plot.
            PropertyGLMEffects pEffects = Model.State.Properties["GLMEffects"] as PropertyGLMEffects;

            bool found = false;
            foreach (PropertyGLMEffects.Effect effect in pEffects.Effects)
            {
                if (effect.ContainsVariable(varName))
                {
                    found = true;
                    break;
                }
            }
            return found;
        }
        #endregion
    }
}
