/*
 * Generates residual-plot code for each dependent variable by reusing an inherited three-part plot
 * template. The constructor registers two custom-code slots and builds two subgroups of check
 * boxes, one for residual plots and one for random-residual plots. GARRETRACode makes two passes
 * over the dependent variables, one per subgroup. For each requested plot it sets the inherited
 * axis values, labels and description, then interleaves the three template parts with the two
 * custom-code slots. SuppressStandardizedPlots adds or removes two standardized-plot check boxes
 * in groups it finds by name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.CommonTaskClasses;

namespace GARRETRA.EG.Tasks.MixedModels
{
    public class ResidualPlotsPropertyGroup : PlotsPropertyGroup
    {
        /// <summary>
        /// Backing field for SuppressStandardizedPlots, false by default. The constructor never
        /// runs the setter, so the standardized check boxes are only added or removed once the
        /// property is assigned.
        /// </summary>
        private bool _SuppressStandardizedPlots = false;
        public ResidualPlotsPropertyGroup(string name, TaskModel model)
            : base(name, model)
        {
            ShowVrefOption = true;
            if (name != "__t_")
            {
                // These two custom-code pieces are read by name in GARRETRACode, so a group that
                // generates plots must have registered them.
                Model.State.CustomCode.Add(new CustomCodePiece("Plots_Before_ResidualPLOT", this));
                Model.State.CustomCode.Add(new CustomCodePiece("Plots_ResidualPLOT_BeforeSemicolon", this));
            }
            // Two subgroups each hold a predicted-value plot box and an independent-variable plot
            // box. All four start unchecked, and every branch of GARRETRACode is gated on them, so
            // no plot code is emitted until one is checked.
            PropertyGroup pgResidualPlots = new PropertyGroup("PropResidualPlots", this);

            pgResidualPlots.Description.ID = new
                ResourceID("PropResidualPlots.Description",
                           MixedModels.TaskTranslate);
            Properties.Add(pgResidualPlots);
            PropertyBool chkPropResPredY = new PropertyBool("PropResVsPred", this);

            chkPropResPredY.Description.ID = new
                ResourceID("PropResVsPred.Description",
                           MixedModels.TaskTranslate);
            chkPropResPredY.Value = false;
            pgResidualPlots.Properties.Add(chkPropResPredY);
            PropertyBool chkPropResIndep = new PropertyBool("PropResVsIndep", this);

            chkPropResIndep.Description.ID = new
                ResourceID("PropResVsIndep.Description",
                           MixedModels.TaskTranslate);
            chkPropResIndep.Value = false;
            pgResidualPlots.Properties.Add(chkPropResIndep);
            PropertyGroup pgRandomResidualPlots = new PropertyGroup("PropRandomResidualPlots", this);

            pgRandomResidualPlots.Description.ID = new
                ResourceID("PropRandomResidualPlots.Description",
                           MixedModels.TaskTranslate);
            Properties.Add(pgRandomResidualPlots);
            // Only the two random-residual check boxes also set a StoredProcessDescription
            // resource.
            PropertyBool chkPropRandResPredY = new PropertyBool("PropRandResVsPred", this);

            chkPropRandResPredY.Description.ID = new
                ResourceID("PropRandResVsPred.Description",
                           MixedModels.TaskTranslate);
            chkPropRandResPredY.StoredProcessDescription.ID = new
                ResourceID("PropRandResVsPred.StoredProcessDescription",
                           MixedModels.TaskTranslate);
            chkPropRandResPredY.Value = false;
            pgRandomResidualPlots.Properties.Add(chkPropRandResPredY);
            PropertyBool chkPropRandResIndep = new PropertyBool("PropRandResVsIndep", this);

            chkPropRandResIndep.Description.ID = new
                ResourceID("PropRandResVsIndep.Description",
                           MixedModels.TaskTranslate);
            chkPropRandResIndep.StoredProcessDescription.ID = new
                ResourceID("PropRandResVsIndep.StoredProcessDescription",
                           MixedModels.TaskTranslate);
            chkPropRandResIndep.Value = false;
            pgRandomResidualPlots.Properties.Add(chkPropRandResIndep);
        }

       public override string GARRETRACode()
       {
            StringBuilder sCode = new StringBuilder();

            // Returns an empty string when Condition is false or Model is null.
            if (Condition.Value && Model != null)
            {
                  PropertyGroup pg = GetPropertyGroup("PropResidualPlots");
     
                  // These two label templates come from this group's TaskString, while the
                  // remaining templates come from Model.TaskString; each is used as a format
                  // string with the dependent variable's code text.
                  string templateResidualPredPlot = TaskString("LABEL_PREDICTED");
                  string templateResidualIndepPlot = TaskString("LABEL_RESIDUAL");
                  // The X, Y and Z statement values and both labels are reset at the top of each
                  // iteration. The independent-variable branch below overwrites
                  // VarYForCodeStatement, VarXCodeLabel and VarYCodeLabel, and without this reset
                  // the next dependent variable would inherit those values.
                  foreach (Variable role in Model.State.Roles["RoleDEP"].Variables)
                  {
                        string dispVar = role.DisplayStringQuoted;
                        string codeVar = role.CodeStringForLiteralQuoted;
                        VarXForCodeStatement = "RESID";
                        VarYForCodeStatement = "PRED";
                        VarZForCodeStatement = "1";
     
                        VarXCodeLabel = String.Format(Model.TaskString("ResidualPlotX"), codeVar);
                        VarYCodeLabel = String.Format(templateResidualPredPlot, codeVar);

                        if (Model.GetPropertyBoolValue(pg, "PropResVsPred"))
                        {
                              string plotsDesc = Model.TaskString("PropResVsPred_Label");
                              // The description passed with the code uses the literal-quoted code
                              // string, while the copy added to _plotsDescriptions uses the
                              // display string, so the two differ whenever those representations
                              // of the variable differ.
                              PlotDescription = String.Format(plotsDesc, codeVar);
                              _plotsDescriptions.Add(String.Format(plotsDesc, dispVar));
                              // Every plot is emitted in the same order: template part 0, the
                              // Plots_Before_ResidualPLOT custom code, part 1, the
                              // Plots_ResidualPLOT_BeforeSemicolon custom code, then part 2. The
                              // inherited properties for the plot are all assigned before part 0.
                              sCode.Append(base.GARRETRACode(0));
                              sCode.Append(Model.State.CustomCode["Plots_Before_ResidualPLOT"].Code);
                              sCode.Append(base.GARRETRACode(1));
                              sCode.Append(Model.State.CustomCode["Plots_ResidualPLOT_BeforeSemicolon"].Code);
                              sCode.Append(base.GARRETRACode(2));
                        }

                        if (Model.GetPropertyBoolValue(pg, "PropResVsIndep"))
                        {
                              // For independent-variable plots the X label switches to the
                              // residual template and the Y label is cleared; Y then takes each
                              // variable's statement text in turn.
                              VarXCodeLabel = string.Format(templateResidualIndepPlot, codeVar);
                              VarYCodeLabel = string.Empty;

                              // RoleINDEP is read without a Contains check, while RoleCLASS is
                              // guarded below. Example: with this box checked, 2 dependent
                              // variables, 3 independent and 1 class variable give 2 × (3 + 1) = 8
                              // plots, each appending five pieces.
                              foreach (Variable roleIndep in Model.State.Roles["RoleINDEP"].Variables)
                              {
                                    VarYForCodeStatement = roleIndep.CodeStringForStatement;
                                    string plotsDesc = Model.TaskString("PropResVsIndep_Label");
                                    PlotDescription = String.Format(plotsDesc, codeVar, roleIndep.CodeStringForLiteralQuoted);
                                    _plotsDescriptions.Add(String.Format(plotsDesc, dispVar, roleIndep.DisplayStringQuoted));
                                    sCode.Append(base.GARRETRACode(0));
                                    sCode.Append(Model.State.CustomCode["Plots_Before_ResidualPLOT"].Code);
                                    sCode.Append(base.GARRETRACode(1));
                                    sCode.Append(Model.State.CustomCode["Plots_ResidualPLOT_BeforeSemicolon"].Code);
                                    sCode.Append(base.GARRETRACode(2));
                              }
                              // Class variables get the same independent-variable plot as the
                              // RoleINDEP ones, and this block is skipped when the role collection
                              // has no RoleCLASS entry.
                              if (Model.State.Roles.Contains("RoleCLASS"))
                              {
                                  foreach (Variable roleIndep in Model.State.Roles["RoleCLASS"].Variables)
                                  {
                                      VarYForCodeStatement = roleIndep.CodeStringForStatement;
                                      string plotsDesc = Model.TaskString("PropResVsIndep_Label");
                                      PlotDescription = String.Format(plotsDesc, codeVar, roleIndep.CodeStringForLiteralQuoted);
                                      _plotsDescriptions.Add(String.Format(plotsDesc, dispVar, roleIndep.DisplayStringQuoted));
                                      sCode.Append(base.GARRETRACode(0));
                                      sCode.Append(Model.State.CustomCode["Plots_Before_ResidualPLOT"].Code);
                                      sCode.Append(base.GARRETRACode(1));
                                      sCode.Append(Model.State.CustomCode["Plots_ResidualPLOT_BeforeSemicolon"].Code);
                                      sCode.Append(base.GARRETRACode(2));
                                  }
                              }
                        }
                  }

                  // The random-residual pass resets VarX, Y and Z and the predicted-plot
                  // labels for every dependent variable, as the first pass does.
                  pg = GetPropertyGroup("PropRandomResidualPlots");
                  // The second pass mirrors the first over the random-residual check boxes with
                  // its own label resources. Both passes append to the same builder, so all
                  // residual plots come before all random-residual plots in the output.
                  foreach (Variable role in Model.State.Roles["RoleDEP"].Variables)
                  {
                        string dispVar = role.DisplayStringQuoted;
                        string codeVar = role.CodeStringForLiteralQuoted;
                        VarXForCodeStatement = "RESID";
                        VarYForCodeStatement = "PRED";
                        VarZForCodeStatement = "1";
                        VarXCodeLabel = String.Format(Model.TaskString("ResidualPlotX"), codeVar);
                        VarYCodeLabel = String.Format(templateResidualPredPlot, codeVar);

                        if (Model.GetPropertyBoolValue(pg, "PropRandResVsPred"))
                        {
                              string plotsDesc = Model.TaskString("PropRandResVsPred_Label");
                              PlotDescription = String.Format(plotsDesc, codeVar);
                              _plotsDescriptions.Add(String.Format(plotsDesc, dispVar));
                              sCode.Append(base.GARRETRACode(0));
                              sCode.Append(Model.State.CustomCode["Plots_Before_ResidualPLOT"].Code);
                              sCode.Append(base.GARRETRACode(1));
                              sCode.Append(Model.State.CustomCode["Plots_ResidualPLOT_BeforeSemicolon"].Code);
                              sCode.Append(base.GARRETRACode(2));
                        }

                        // As in the first pass, this branch changes the X and Y labels and the Y
                        // statement value, which the reset at the top of the next
                        // dependent-variable iteration restores.
                        if (Model.GetPropertyBoolValue(pg, "PropRandResVsIndep"))
                        {
                              VarXCodeLabel = string.Format(templateResidualIndepPlot, codeVar);
                              VarYCodeLabel = string.Empty;

                              foreach (Variable roleIndep in Model.State.Roles["RoleINDEP"].Variables)
                              {
                                    VarYForCodeStatement = roleIndep.CodeStringForStatement;
                                    string plotsDesc = Model.TaskString("PropRandResVsIndep_Label");
                                    PlotDescription = String.Format(plotsDesc, codeVar, roleIndep.CodeStringForLiteralQuoted);
                                    _plotsDescriptions.Add(String.Format(plotsDesc, dispVar, roleIndep.DisplayStringQuoted));
                                    sCode.Append(base.GARRETRACode(0));
                                    sCode.Append(Model.State.CustomCode["Plots_Before_ResidualPLOT"].Code);
                                    sCode.Append(base.GARRETRACode(1));
                                    sCode.Append(Model.State.CustomCode["Plots_ResidualPLOT_BeforeSemicolon"].Code);
                                    sCode.Append(base.GARRETRACode(2));
                              }
                              if (Model.State.Roles.Contains("RoleCLASS"))
                              {
                                  foreach (Variable roleIndep in Model.State.Roles["RoleCLASS"].Variables)
                                  {
                                      VarYForCodeStatement = roleIndep.CodeStringForStatement;
                                      string plotsDesc = Model.TaskString("PropRandResVsIndep_Label");
                                      PlotDescription = String.Format(plotsDesc, codeVar, roleIndep.CodeStringForLiteralQuoted);
                                      _plotsDescriptions.Add(String.Format(plotsDesc, dispVar, roleIndep.DisplayStringQuoted));
                                      sCode.Append(base.GARRETRACode(0));
                                      sCode.Append(Model.State.CustomCode["Plots_Before_ResidualPLOT"].Code);
                                      sCode.Append(base.GARRETRACode(1));
                                      sCode.Append(Model.State.CustomCode["Plots_ResidualPLOT_BeforeSemicolon"].Code);
                                      sCode.Append(base.GARRETRACode(2));
                                  }
                              }
                        }
                  }
            }
            return sCode.ToString();
        }
        /// <summary>
        /// Setting true removes the standardized check boxes from the groups named
        /// Properties_ResidualPredYPlots and Properties_ResidualIndepPlots if present; setting
        /// false adds them back if absent. The Contains checks mean that assigning the same value
        /// twice neither duplicates a box nor removes a missing one.
        /// </summary>
        public bool SuppressStandardizedPlots
        {
            get { return _SuppressStandardizedPlots; }
            set { _SuppressStandardizedPlots = value;
              if (_SuppressStandardizedPlots)
              {
                    if (Properties.GetPropertyGroup("Properties_ResidualPredYPlots").
                        Properties.Contains("Properties_StandVsPredY"))
                    {
                      Properties.GetPropertyGroup("Properties_ResidualPredYPlots").
                      Properties.Remove("Properties_StandVsPredY");
                    }
                    if (Properties.GetPropertyGroup("Properties_ResidualIndepPlots").
                        Properties.Contains("Properties_StandVsIndep"))
                    {
                        Properties.GetPropertyGroup("Properties_ResidualIndepPlots").
                        Properties.Remove("Properties_StandVsIndep");
                    }
              }
              else
              {
                    if (!Properties.GetPropertyGroup("Properties_ResidualPredYPlots").
                        Properties.Contains("Properties_StandVsPredY"))
                    {
                        // A re-added box is a new instance with Value false, so a box that was
                        // checked before being suppressed comes back unchecked.
                        PropertyBool chkPropStandPredY = new PropertyBool("Properties_StandVsPredY", this);
                        chkPropStandPredY.Description.ID = new
                            ResourceID("PropStandVsPredY.Description", MixedModels.TaskTranslate);
                        chkPropStandPredY.Value = false;
                        Properties.GetPropertyGroup("Properties_ResidualPredYPlots").Properties.Add(chkPropStandPredY);
                    }
                    if (!Properties.GetPropertyGroup("Properties_ResidualIndepPlots").
                        Properties.Contains("Properties_StandVsIndep"))
                    {
                        PropertyBool chkPropStandIndep = new PropertyBool("Properties_StandVsIndep", this);
                        chkPropStandIndep.Description.ID = new
                            ResourceID("PropStandVsIndep.Description", MixedModels.TaskTranslate);
                        chkPropStandIndep.Value = false;
                        Properties.GetPropertyGroup("Properties_ResidualIndepPlots").Properties.Add(chkPropStandIndep);
                    }
                }
            }
        }
    }
}
