/*
 * Adds an "observed vs random prediction" option to the predicted-plots property group and builds
 * the code text for every selected predicted plot. The constructor registers two custom code
 * pieces and inserts a boolean option into the "Properties_PredictedPlots" subgroup. GARRETRACode
 * reads the three plot options from that subgroup. For each plot it sets the inherited per-plot
 * fields (PlotDescription, VarX/Y/Z, VarYCodeLabel, _GetInterpol), then adds one description to
 * _plotsDescriptions. It then appends the three indexed GARRETRACode parts with the two custom
 * code pieces between them, so the fields always hold the current plot's values.
 */
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.CommonTaskClasses;
using System.Text;

namespace GARRETRA.EG.Tasks.MixedModels
{
    /// <summary>
    /// Summary description for MixedPredictedPlotPropertyGroupClass.
    /// </summary>
    public class MixedPredictedPlotsPropertyGroup : PredictedPlotsPropertyGroup
    {

        /// <summary>
        /// Registers the custom code blocks and adds the observed vs random prediction plot option.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="model"></param>
        public MixedPredictedPlotsPropertyGroup(string name, TaskModel model)
            : base(name, model)
        {
            // Only groups not named "__t_" register these two custom code pieces. GARRETRACode
            // looks both up by name for every plot it emits.
            if (!name.Equals("__t_"))
            {
                #region Custom Code Block Registration

                Model.State.CustomCode.Add(new CustomCodePiece("Plots_Before_PredictedPLOT", this));
                Model.State.CustomCode.Add(new CustomCodePiece("Plots_PredictedPLOT_BeforeSemicolon", this));

                #endregion
            }
   

            #region Observed vs Random prediction Plot
            // The option starts unchecked.
            PropertyBool pathPropGroupObsVsRandPred = new PropertyBool("PropObsVsRandPred", this);
            pathPropGroupObsVsRandPred.Description.ID = new ResourceID("PropObsVsRandPred.Description", MixedModels.TaskTranslate);
            pathPropGroupObsVsRandPred.Value = false;
            // The option's condition holds only when the independent or class role has at least
            // one variable.
            pathPropGroupObsVsRandPred.Condition.SetExpression(
                                                "roleCount:RoleINDEP > 0 | roleCount:RoleCLASS > 0",
                                                Model);
            PropertyGroup pg = Properties.GetPropertyGroup("Properties_PredictedPlots");
            // Index 1 makes the new option the second entry in the subgroup, right after whatever
            // the base class put first.
            pg.Properties.Insert(1, pathPropGroupObsVsRandPred);
            #endregion
        }


        public override string GARRETRACode()
        {

            // Every plot's text is appended to this one builder, and the builder's content is the
            // method's result.
            StringBuilder sb = new StringBuilder();
            //make sure we have a model behind us
            if (Condition.Value && Model != null)
            {
                // Get Predicted Plots Property Groups 
                PropertyGroup pg = GetPropertyGroup("Properties_PredictedPlots");
                // Fetched once and reused for the Y-axis label in both prediction loops.
                string Predicted_labelTemplate = TaskString("LABEL_PREDICTED");
                // Observed Vs Predicted Statistics Plot
                if (Model.GetPropertyBoolValue(pg, "Properties_ObsVsPred"))
                {
                    _GetInterpol = false;
                    // Cleared before the loop and set to "1" per variable, so it stays empty only
                    // when the dependent role has no variables.
                    VarZForCodeStatement = string.Empty;
                    foreach (Variable var in Model.State.Roles["RoleDEP"].Variables)
                    {
                        //  Added  Obs Vs Pred Label
                        string labelTemplate = TaskString("ObsVsPred_Label");

                        // The code-quoted form feeds the generated code, while the display-quoted
                        // form goes to the description list, one entry per plot.
                        PlotDescription = string.Format(labelTemplate, var.CodeStringForLiteralQuoted);
                        _plotsDescriptions.Add(string.Format(labelTemplate, var.DisplayStringQuoted));

                        VarXForCodeStatement = var.CodeStringForStatement;
                        VarYForCodeStatement = "PRED";

                        VarYCodeLabel = string.Format(Predicted_labelTemplate, var.CodeStringForLiteralQuoted);
                        VarZForCodeStatement = "1";

                        // The order is part 0, the before-plot custom code, part 1, the
                        // before-semicolon custom code, then part 2. Reordering these calls moves
                        // user code to a different spot in the emitted text.
                        sb.Append(GARRETRACode(0));
                        sb.Append(Model.State.CustomCode["Plots_Before_PredictedPLOT"].Code);
                        sb.Append(GARRETRACode(1));
                        sb.Append(Model.State.CustomCode["Plots_PredictedPLOT_BeforeSemicolon"].Code);
                        sb.Append(GARRETRACode(2));
                    }
                }
                #region Observed vs Random prediction Plot
                // This block matches the observed-vs-predicted block and differs only in its label
                // template.
                if (Model.GetPropertyBoolValue(pg, "PropObsVsRandPred"))
                {
                    _GetInterpol = false;
                    VarZForCodeStatement = string.Empty;
                    foreach (Variable var in Model.State.Roles["RoleDEP"].Variables)
                    {
                        string labelTemplate = Model.TaskString("ObsVsRandPred_Label");

                        PlotDescription = string.Format(labelTemplate, var.CodeStringForLiteralQuoted);
                        _plotsDescriptions.Add(string.Format(labelTemplate, var.DisplayStringQuoted));

                        VarXForCodeStatement = var.CodeStringForStatement;
                        VarYForCodeStatement = "PRED";

                        VarYCodeLabel = string.Format(Predicted_labelTemplate, var.CodeStringForLiteralQuoted);
                        VarZForCodeStatement = "1";

                        sb.Append(GARRETRACode(0));
                        sb.Append(Model.State.CustomCode["Plots_Before_PredictedPLOT"].Code);
                        sb.Append(GARRETRACode(1));
                        sb.Append(Model.State.CustomCode["Plots_PredictedPLOT_BeforeSemicolon"].Code);
                        sb.Append(GARRETRACode(2));
                    }
                }
                #endregion

                #region Obs Vs Independant
                // Observed Vs Independant plots
                if (Model.GetPropertyBoolValue(pg, "Properties_ObsVsIndep"))
                {
                    // Cleared once, because in these plots Y is a real variable rather than PRED.
                    VarYCodeLabel = string.Empty;
                    foreach (Variable depVar in Model.State.Roles["RoleDEP"].Variables)
                    {
                        // Set inside the dependent loop because the class loop below turns it off.
                        // Without this, every dependent variable after the first would get
                        // quantitative plots without interpolation.
                        _GetInterpol = true;
                        VarZForCodeStatement = "1";
                        //observed vs quantitative
                        foreach (Variable indepVar in Model.State.Roles["RoleINDEP"].Variables)
                        {
                            // The same template is used for class variables below, with the
                            // dependent variable first and the other variable second.
                            string labelTemplate = TaskString("ObsVsIndep_Label");

                            PlotDescription = string.Format(labelTemplate, depVar.CodeStringForLiteralQuoted, indepVar.CodeStringForLiteralQuoted);
                            _plotsDescriptions.Add(string.Format(labelTemplate, depVar.DisplayStringQuoted, indepVar.DisplayStringQuoted));

                            VarXForCodeStatement = depVar.CodeStringForStatement;
                            VarYForCodeStatement = indepVar.CodeStringForStatement;

                            sb.Append(GARRETRACode(0));
                            sb.Append(Model.State.CustomCode["Plots_Before_PredictedPLOT"].Code);
                            sb.Append(GARRETRACode(1));
                            sb.Append(Model.State.CustomCode["Plots_PredictedPLOT_BeforeSemicolon"].Code);
                            sb.Append(GARRETRACode(2));
                        }
                        // With no class role, each dependent variable gets only its quantitative
                        // plots. For example, 2 dependent, 3 independent and 1 class variable give
                        // 2 × (3 + 1) = 8 plots and 8 descriptions.
                        if (!Model.State.Roles.Contains("RoleCLASS"))
                            continue;

                        // Class variables are plotted with _GetInterpol off.
                        _GetInterpol = false;
                        //observed vs CLASS
                        foreach (Variable classVar in Model.State.Roles["RoleCLASS"].Variables)
                        {
                            string labelTemplate = TaskString("ObsVsIndep_Label");

                            PlotDescription = string.Format(labelTemplate, depVar.CodeStringForLiteralQuoted, classVar.CodeStringForLiteralQuoted);
                            _plotsDescriptions.Add(string.Format(labelTemplate, depVar.DisplayStringQuoted, classVar.DisplayStringQuoted));

                            VarXForCodeStatement = depVar.CodeStringForStatement;
                            VarYForCodeStatement = classVar.CodeStringForStatement;
                            sb.Append(GARRETRACode(0));
                            sb.Append(Model.State.CustomCode["Plots_Before_PredictedPLOT"].Code);
                            sb.Append(GARRETRACode(1));
                            sb.Append(Model.State.CustomCode["Plots_PredictedPLOT_BeforeSemicolon"].Code);
                            sb.Append(GARRETRACode(2));
                        }
                    }
                }
                #endregion
            }
            // Returns an empty string when the group's condition is false, Model is null, or no
            // option is selected.
            return sb.ToString();
        }
    }       //class
} //namespace
