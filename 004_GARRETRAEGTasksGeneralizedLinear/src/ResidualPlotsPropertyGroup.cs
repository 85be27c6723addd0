/*
 * Builds the options and generated code for deviance and Pearson residual plots of a generalized
 * linear model task. The constructor adds two groups of checkboxes, one per residual kind, each
 * with a plot against the predicted value and a plot against the independent variables. Enabling
 * the independent-variable boxes depends on the INDEP and CLASS roles. GARRETRACode reads those
 * boxes and loops over the dependent variables, emitting each requested plot from three base code
 * pieces with two custom code pieces between them. SuppressStandardizedPlots adds or removes two
 * further checkboxes in groups the constructor does not create.
 */
using System;
using System.Text;
using System.ComponentModel;
using GARRETRA.EG.Tasks.CommonTaskClasses;
using GARRETRA.EG.Tasks.TaskSDK;
namespace GARRETRA.EG.Tasks.GeneralizedLinearModels
{
	public class ResidualPlotsPropertyGroup : PlotsPropertyGroup
	{
		/// <summary>
		/// Backing value for SuppressStandardizedPlots. The constructor never adds the standardized
		/// checkboxes, so they appear only after the setter is called with false.
		/// </summary>
		private bool _SuppressStandardizedPlots = false;

		public ResidualPlotsPropertyGroup(string name, TaskModel model)
			:
			base(name, model)
		{
			// GARRETRACode looks up these eight keys in CustomCode. They are registered for every
			// group name except "__t_".
			if (name.Equals("__t_") == false)
			{
				// Each plot kind gets a pair of keys. In GARRETRACode the first is appended after
				// base part 0 and the second after base part 1.
				Model.State.CustomCode.Add(new CustomCodePiece("Plots_Before_ResidualDevVsPred", this));
				Model.State.CustomCode.Add(new CustomCodePiece("Plots_ResidualDevVsPred_BeforeSemicolon", this));
				Model.State.CustomCode.Add(new CustomCodePiece("Plots_Before_ResidualDevVsIndep", this));
				Model.State.CustomCode.Add(new CustomCodePiece("Plots_ResidualDevVsIndep_BeforeSemicolon", this));
				Model.State.CustomCode.Add(new CustomCodePiece("Plots_Before_ResidualPearsonVsPred", this));
				Model.State.CustomCode.Add(new CustomCodePiece("Plots_ResidualPearsonVsPred_BeforeSemicolon", this));
				Model.State.CustomCode.Add(new CustomCodePiece("Plots_Before_ResidualPearsonVsIndep", this));
				Model.State.CustomCode.Add(new CustomCodePiece("Plots_ResidualPearsonVsIndep_BeforeSemicolon", this));
			}

			ShowVrefOption = true;
			PropertyGroup group = new PropertyGroup("Properties_PredictedResidualPlots", this);
			group.Description.ID = new ResourceID("PropResidualPlots.Description", GeneralizedLinearModelsModel.TaskTranslate);
			group.Parameterizable = false;
			Properties.Add(group);

			// Every checkbox here starts unchecked and is excluded from parameterization, with
			// FalseWhenDisabled set.
			PropertyBool chkResDevVsPredY = new PropertyBool("Properties_DevVsPred", this);
			chkResDevVsPredY.Description.ID = new ResourceID("PropResVsPred.Description", GeneralizedLinearModelsModel.TaskTranslate);
			chkResDevVsPredY.Parameterizable = false;
			chkResDevVsPredY.Value = false;
			chkResDevVsPredY.FalseWhenDisabled = true;
			group.Properties.Add(chkResDevVsPredY);

			PropertyBool chkResDevVsIndep = new PropertyBool("Properties_DevVsIndep", this);
			chkResDevVsIndep.Description.ID = new ResourceID("PropResVsIndep.Description", GeneralizedLinearModelsModel.TaskTranslate);
			chkResDevVsIndep.Parameterizable = false;
			chkResDevVsIndep.Value = false;
			chkResDevVsIndep.FalseWhenDisabled = true;
			// With a CLASS role, the box is enabled when INDEP or CLASS holds at least one
			// variable; without that role, only INDEP counts. GARRETRACode iterates the same two
			// roles.
			if (Model.State.Roles.Contains("RoleCLASS"))
			{
				chkResDevVsIndep.Condition.SetExpression("roleCount:RoleINDEP > 0 | roleCount:RoleCLASS > 0", Model);
			}
			else
			{
				chkResDevVsIndep.Condition.SetExpression("roleCount:RoleINDEP > 0", Model);
			}
			group.Properties.Add(chkResDevVsIndep);


			//	Pearson residual plots.
			group = new PropertyGroup("Properties_PearsonResidualPlots", this);
			// Reuses the group variable; the deviance group was already added to Properties, so
			// reassigning it loses nothing.
			group.Description.ID = new ResourceID("PropRandomResidualPlots.Description", GeneralizedLinearModelsModel.TaskTranslate);
			group.Parameterizable = false;
			Properties.Add(group);

			PropertyBool chkPearVsPredY = new PropertyBool("Properties_PearsonVsPred", this);
			chkPearVsPredY.Description.ID = new ResourceID("PropRandResVsPred.Description", GeneralizedLinearModelsModel.TaskTranslate);
			chkPearVsPredY.Parameterizable = false;
			chkPearVsPredY.Value = false;
			chkPearVsPredY.FalseWhenDisabled = true;
			group.Properties.Add(chkPearVsPredY);

			PropertyBool chkPearVsIndep = new PropertyBool("Properties_PearsonVsIndep", this);
			chkPearVsIndep.Description.ID = new ResourceID("PropRandResVsIndep.Description", GeneralizedLinearModelsModel.TaskTranslate);
			chkPearVsIndep.Parameterizable = false;
			chkPearVsIndep.Value = false;
			chkPearVsIndep.FalseWhenDisabled = true;
			if (Model.State.Roles.Contains("RoleCLASS"))
			{
				chkPearVsIndep.Condition.SetExpression("roleCount:RoleINDEP > 0 | roleCount:RoleCLASS > 0", Model);
			}
			else
			{
				chkPearVsIndep.Condition.SetExpression("roleCount:RoleINDEP > 0", Model);
			}
			group.Properties.Add(chkPearVsIndep);
		}

		public override String GARRETRACode()
		{
			StringBuilder code = new StringBuilder();

			// Condition is tested before the null check on Model, and either one yields an empty
			// string.
			if (!Condition.Value || Model == null)
			{
				return code.ToString();
			}
			// The deviance and Pearson blocks share these three label formats. ssppg is switched
			// to the Pearson group before the second block runs.
			PropertyGroup ssppg = GetPropertyGroup("Properties_PredictedResidualPlots");
			string PredTemp = TaskString("LABEL_PREDICTED");
			string DevTemp = TaskString("LABEL_DEVIANCE");
			string PearTemp = TaskString("LABEL_PEARSON");

			{
				// RoleDEP and RoleINDEP are indexed without a Contains check, so both roles must
				// exist. Each dependent variable yields at most one plot against the predicted
				// value, plus one plot per INDEP or CLASS variable.
				foreach (Variable dvar in Model.State.Roles["RoleDEP"].Variables)
				{
					String displayStringQuoted = dvar.DisplayStringQuoted;
					String literalQuoted = dvar.CodeStringForLiteralQuoted;
					// The shared axis and label members are set before each group of three base
					// calls, and are overwritten for every plot.
					VarYForCodeStatement = "_predicted1";
					VarYCodeLabel = String.Format(PredTemp, literalQuoted);
					String YDisplayLabel = String.Format(PredTemp, displayStringQuoted);

					if (Model.GetPropertyBoolValue(ssppg, "Properties_DevVsPred"))
					{
						VarXForCodeStatement = "_resdev1";
						VarXCodeLabel = String.Format(DevTemp, literalQuoted);
						String descriptionFormat = TaskString("DevianceResidualsPlotDescription");
						// One description format is filled twice. PlotDescription gets the
						// code-literal forms, and _plotsDescriptions gets the display forms of the
						// same dependent variable and Y label.
						PlotDescription = String.Format(descriptionFormat, literalQuoted, VarYCodeLabel);
						_plotsDescriptions.Add(String.Format(descriptionFormat, displayStringQuoted, YDisplayLabel));
						code.Append(base.GARRETRACode(0));
						code.Append(Model.State.CustomCode["Plots_Before_ResidualDevVsPred"].Code);
						code.Append(base.GARRETRACode(1));
						code.Append(Model.State.CustomCode["Plots_ResidualDevVsPred_BeforeSemicolon"].Code);
						code.Append(base.GARRETRACode(2));
					}

					// Cleared so the predicted-value label set above does not remain in place for
					// plots whose Y axis is an independent variable; the loop below never sets
					// VarYCodeLabel.
					VarYCodeLabel = String.Empty;
					// A fresh scratch collection is built for each dependent variable. INDEP
					// variables come first, then CLASS variables when that role exists.
					VariableCollection independentPlusRegressionVars = new VariableCollection();
					independentPlusRegressionVars.AllowedEvents.Clear();
					independentPlusRegressionVars.Add(Model.State.Roles["RoleINDEP"].Variables);
					if (Model.State.Roles.Contains("RoleCLASS"))
						independentPlusRegressionVars.Add(Model.State.Roles["RoleCLASS"].Variables);

					// Example: with two dependent, three INDEP and one CLASS variable and this box
					// checked, the loop emits 2 × 4 = 8 deviance plots.
					if (Model.GetPropertyBoolValue(ssppg, "Properties_DevVsIndep"))
					{
						VarXForCodeStatement = "_resdev1";
						VarXCodeLabel = String.Format(DevTemp, literalQuoted);
						
						// The residual stays on X while each independent or CLASS variable takes
						// the Y slot, and the description names that variable instead of the
						// predicted label.
						foreach (Variable var in independentPlusRegressionVars)
						{
							VarYForCodeStatement = var.CodeStringForStatement;
							String descriptionFormat = TaskString("DevianceResidualsPlotDescription");
							PlotDescription = String.Format(descriptionFormat, literalQuoted, var.CodeStringForLiteralQuoted);
							_plotsDescriptions.Add(String.Format(descriptionFormat, displayStringQuoted, var.DisplayStringQuoted));
							code.Append(base.GARRETRACode(0));
							code.Append(Model.State.CustomCode["Plots_Before_ResidualDevVsIndep"].Code);
							code.Append(base.GARRETRACode(1));
							code.Append(Model.State.CustomCode["Plots_ResidualDevVsIndep_BeforeSemicolon"].Code);
							code.Append(base.GARRETRACode(2));
						}
					}
				}
			}
			{
				// Same shape as the deviance block, but with the Pearson group, _reschi1 and the
				// Pearson custom keys. All deviance plots for every dependent variable are emitted
				// before any Pearson plot.
				ssppg = GetPropertyGroup("Properties_PearsonResidualPlots");

				foreach (Variable dvar in Model.State.Roles["RoleDEP"].Variables)
				{
					String displayStringQuoted = dvar.DisplayStringQuoted;
					String literalQuoted = dvar.CodeStringForLiteralQuoted;
					VarYForCodeStatement = "_predicted1";
					VarYCodeLabel = String.Format(PredTemp, literalQuoted);
					String YDisplayLabel = String.Format(PredTemp, displayStringQuoted);

					if (Model.GetPropertyBoolValue(ssppg, "Properties_PearsonVsPred"))
					{
						VarXForCodeStatement = "_reschi1";
						VarXCodeLabel = String.Format(PearTemp, literalQuoted);
						String descriptionFormat = TaskString("PearsonResidualsPlotDescription");
						// VarYCodeLabel here still holds the predicted label set just above, since
						// the clearing comes later in this iteration.
						PlotDescription = String.Format(descriptionFormat, literalQuoted, VarYCodeLabel);
						_plotsDescriptions.Add(String.Format(descriptionFormat, displayStringQuoted, YDisplayLabel));
						code.Append(base.GARRETRACode(0));
						code.Append(Model.State.CustomCode["Plots_Before_ResidualPearsonVsPred"].Code);
						code.Append(base.GARRETRACode(1));
						code.Append(Model.State.CustomCode["Plots_ResidualPearsonVsPred_BeforeSemicolon"].Code);
						code.Append(base.GARRETRACode(2));
					}

					VarYCodeLabel = String.Empty;
					VariableCollection independentPlusRegressionVars = new VariableCollection();
					independentPlusRegressionVars.AllowedEvents.Clear();
					independentPlusRegressionVars.Add(Model.State.Roles["RoleINDEP"].Variables);
					if (Model.State.Roles.Contains("RoleCLASS"))
						independentPlusRegressionVars.Add(Model.State.Roles["RoleCLASS"].Variables);

					// The X axis and label stay fixed for the whole inner loop; only the Y member
					// and the descriptions change per variable.
					if (Model.GetPropertyBoolValue(ssppg, "Properties_PearsonVsIndep"))
					{
						VarXForCodeStatement = "_reschi1";
						VarXCodeLabel = String.Format(PearTemp, literalQuoted);

						foreach (Variable var in independentPlusRegressionVars)
						{
							VarYForCodeStatement = var.CodeStringForStatement;
							String descriptionFormat = TaskString("PearsonResidualsPlotDescription");
							PlotDescription = String.Format(descriptionFormat, literalQuoted, var.CodeStringForLiteralQuoted);
							_plotsDescriptions.Add(String.Format(descriptionFormat, displayStringQuoted, var.DisplayStringQuoted));
							code.Append(base.GARRETRACode(0));
							code.Append(Model.State.CustomCode["Plots_Before_ResidualPearsonVsIndep"].Code);
							code.Append(base.GARRETRACode(1));
							code.Append(Model.State.CustomCode["Plots_ResidualPearsonVsIndep_BeforeSemicolon"].Code);
							code.Append(base.GARRETRACode(2));
						}
					}
				}
			}
			// Returns the concatenation of every enabled plot, or an empty string when no box is
			// checked or RoleDEP has no variables.
			return code.ToString();
		}

		/// <summary>
		/// Setting true removes the standardized checkboxes, and setting false adds them back. Both
		/// groups must exist in Properties when the setter runs.
		/// </summary>
		public bool SuppressStandardizedPlots
		{
			get
			{
				return _SuppressStandardizedPlots;
			}
			set
			{
				_SuppressStandardizedPlots = value;
				if (_SuppressStandardizedPlots)
				{
					// Contains guards each Remove, so repeated true assignments do nothing.
					if (Properties.GetPropertyGroup("Properties_ResidualPredYPlots").Properties.Contains("Properties_StandVsPredY"))
					{
						Properties.GetPropertyGroup("Properties_ResidualPredYPlots").Properties.Remove("Properties_StandVsPredY");
					}
					if (Properties.GetPropertyGroup("Properties_ResidualIndepPlots").Properties.Contains("Properties_StandVsIndep"))
					{
						Properties.GetPropertyGroup("Properties_ResidualIndepPlots").Properties.Remove("Properties_StandVsIndep");
					}
				}
				else
				{
					// Adds a box only if it is missing, so repeated false assignments never
					// duplicate it. A re-added box starts unchecked and, unlike the constructor's
					// boxes, is left parameterizable with no FalseWhenDisabled set.
					if (!Properties.GetPropertyGroup("Properties_ResidualPredYPlots").Properties.Contains("Properties_StandVsPredY"))
					{
						PropertyBool chkStandResVsPredY = new PropertyBool("Properties_StandVsPredY", this);
						chkStandResVsPredY.Description.ID = new ResourceID("PropStandVsPredY.Description", GeneralizedLinearModelsModel.TaskTranslate);
						chkStandResVsPredY.Value = false;
						Properties.GetPropertyGroup("Properties_ResidualPredYPlots").Properties.Add(chkStandResVsPredY);
					}
					if (!Properties.GetPropertyGroup("Properties_ResidualIndepPlots").Properties.Contains("Properties_StandVsIndep"))
					{
						PropertyBool chkStandResVsIndep = new PropertyBool("Properties_StandVsIndep", this);
						chkStandResVsIndep.Description.ID = new ResourceID("PropStandVsIndep.Description", GeneralizedLinearModelsModel.TaskTranslate);
						chkStandResVsIndep.Value = false;
						Properties.GetPropertyGroup("Properties_ResidualIndepPlots").Properties.Add(chkStandResVsIndep);
					}
				}
			}
		}

	}
}
