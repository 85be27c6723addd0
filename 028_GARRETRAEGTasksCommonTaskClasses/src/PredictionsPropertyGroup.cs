using System;
using System.Text;

using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.CommonTaskClasses
{
	/// <summary>
	/// Predictions of a model task: for the original sample, for additional data, or both; saved
	/// to the output table "OutDatasets_PredOut" (else a temporary one), with the extra statistics
	/// asked for, and printed. Its code comes in pieces that the task places (GARRETRACode(index)):
	/// <list type="bullet">
	/// <item>3: before the procedure, the DATA step that appends the additional data to the
	/// active data (current input slot 1), marking the original rows in a flag column and setting
	/// the response of the added rows to missing (so they are scored, not fitted);</item>
	/// <item>0: an option of the PROC statement: NOPRINT when the procedure's output is not
	/// displayed;</item>
	/// <item>6 or 7: after the procedure, the DATA step that puts the response back into the
	/// predictions table (the current input);</item>
	/// <item>2 or 5: the PROC PRINT of the predictions (the current input).</item>
	/// </list>
	/// Parts of different ages number the last two pieces differently; both numbers are served.
	/// </summary>
	public class PredictionsPropertyGroup : PropertyGroup
	{
		public PredictionsPropertyGroup(string name, TaskModel model) : base(name, model)
		{
			string predicted = string.Format("(pGroup:{0}.pBool:Properties_OriginalSample | pGroup:{0}.pBool:Properties_AdditionalData)", name);

			PropertyBool origSample = new PropertyBool("Properties_OriginalSample", this);
			origSample.Description.ID = new ResourceID("Predictions.OriginalSample", PlotsPropertyGroup.Translate);
			origSample.Value = false;
			Properties.Add(origSample);

			PropertyBool additionalData = new PropertyBool("Properties_AdditionalData", this);
			additionalData.Description.ID = new ResourceID("Predictions.AdditionalData", PlotsPropertyGroup.Translate);
			additionalData.Value = false;
			Properties.Add(additionalData);

			PropertyBool save = new PropertyBool("Properties_SavePredictions", this);
			save.Description.ID = new ResourceID("Predictions.SavePredictions", PlotsPropertyGroup.Translate);
			save.Value = true;
			save.Condition.SetExpression(predicted, model);
			Properties.Add(save);

			PropertyBool diagnostics = new PropertyBool("Properties_SaveDiagnosticStats", this);
			diagnostics.Description.ID = new ResourceID("Predictions.SaveDiagnosticStats", PlotsPropertyGroup.Translate);
			diagnostics.Value = false;
			diagnostics.FalseWhenDisabled = true;
			diagnostics.Condition.SetExpression(string.Format("{0} & pGroup:{1}.pBool:Properties_SavePredictions", predicted, name), model);
			Properties.Add(diagnostics);

			PropertyGroup stats = new PropertyGroup("Properties_AdditionalStats", this);
			stats.Description.ID = new ResourceID("Predictions.AdditionalStats", PlotsPropertyGroup.Translate);
			stats.Condition.SetExpression(predicted, model);
			Properties.Add(stats);

			PropertyBool residual = new PropertyBool("AdditionalStatsResidual", stats);
			residual.Description.ID = new ResourceID("Predictions.AdditionalStatsResidual", PlotsPropertyGroup.Translate);
			residual.Value = false;
			residual.FalseWhenDisabled = true;
			stats.Properties.Add(residual);

			PropertyBool limits = new PropertyBool("AdditionalStatsPredLimits", stats);
			limits.Description.ID = new ResourceID("Predictions.AdditionalStatsPredLimits", PlotsPropertyGroup.Translate);
			limits.Value = false;
			limits.FalseWhenDisabled = true;
			stats.Properties.Add(limits);

			PropertyBool display = new PropertyBool("Properties_DisplayOutput", this);
			display.Description.ID = new ResourceID("Predictions.DisplayOutput", PlotsPropertyGroup.Translate);
			display.Value = true;
			Properties.Add(display);

			PropertyBool show = new PropertyBool("Properties_ShowPredictions", this);
			show.Description.ID = new ResourceID("Predictions.ShowPredictions", PlotsPropertyGroup.Translate);
			show.Value = false;
			show.FalseWhenDisabled = true;
			show.Condition.SetExpression(string.Format("{0} & pGroup:{1}.pBool:Properties_DisplayOutput", predicted, name), model);
			Properties.Add(show);

			// Work column names of the appended data; the task renames them when the data hold
			// such a column.
			AddWorkName("Properties_AdditionalDataFlagName", "__FLAG", name, model);
			AddWorkName("Properties_AdditionalDataFlag", "__ORIG", name, model);
			AddWorkName("Properties_TempDependentVarName", "__DEP", name, model);

			// Whether the response is numeric: the added rows' response is set to the missing
			// value of its type. Set by CheckDependentVarCharacteristics.
			PropertyBool numeric = new PropertyBool("DependentIsNumeric", this);
			numeric.Value = true;
			numeric.Serializable = false;
			numeric.Parameterizable = false;
			Properties.Add(numeric);

			if (model.State.InputData["AdditionalDataToPredict"] == null)
			{
				Dataset additional = new Dataset("AdditionalDataToPredict", model);
				additional.Description.ID = new ResourceID("Predictions.AdditionalDataToPredict", PlotsPropertyGroup.Translate);
				additional.Libref = string.Empty;
				additional.Condition.SetExpression(string.Format("pGroup:{0}.pBool:Properties_AdditionalData", name), model);
				model.State.InputData.Add(additional);
			}

			if (model.State.OutputData["OutDatasets_PredOut"] == null)
			{
				Dataset predictions = new Dataset("OutDatasets_PredOut", model);
				predictions.DatasetType = Dataset.DatasetTypes.Output;
				predictions.Description.ID = new ResourceID("Predictions.OutputData", PlotsPropertyGroup.Translate);
				predictions.Condition.SetExpression(string.Format("{0} & pGroup:{1}.pBool:Properties_SavePredictions", predicted, name), model);
				model.State.OutputData.Add(predictions);
			}

			if (model.State.CustomCode["Predictions_Before_ProcPrint"] == null)
			{
				model.State.CustomCode.Add(new CustomCodePiece("Predictions_Before_ProcPrint", model));
				model.State.CustomCode.Add(new CustomCodePiece("Predictions_ProcPrint_BeforeSemicolon", model));
			}
		}

		private void AddWorkName(string propertyName, string value, string name, TaskModel model)
		{
			PropertyString p = new PropertyString(propertyName, this);
			p.Value = value;
			p.Parameterizable = false;
			p.SuppressCode = true;
			p.Condition.SetExpression(string.Format("pGroup:{0}.pBool:Properties_AdditionalData", name), model);
			Properties.Add(p);
		}

		/// <summary>
		/// Makes the prediction settings fit the response now in the dependent role: the added
		/// rows get the missing value of its type.
		/// </summary>
		public void CheckDependentVarCharacteristics()
		{
			Role dep = Model.State.Roles["RoleDEP"];
			bool numeric = dep == null || dep.Variables.Count == 0 || dep.Variables[0].IsNumeric;
			GetPropertyBool("DependentIsNumeric").Value = numeric;
		}

		private bool Bool(string name)
		{
			return GetPropertyBool(name).Value;
		}

		private string Work(string name)
		{
			return GetPropertyString(name).Value;
		}

		public override string GARRETRACode()
		{
			return string.Empty;
		}

		public override string GARRETRACode(int index)
		{
			if (!Enabled || Model == null)
				return string.Empty;
			bool predicted = Bool("Properties_OriginalSample") || Bool("Properties_AdditionalData");
			Role dep = Model.State.Roles["RoleDEP"];
			string response = dep != null && dep.Variables.Count > 0 ? dep.Variables[0].CodeStringForStatement : string.Empty;
			StringBuilder code = new StringBuilder();
			switch (index)
			{
				case 0:
					if (!Bool("Properties_DisplayOutput"))
						code.Append("\tNOPRINT\r\n");
					break;

				case 3:
					if (!Bool("Properties_AdditionalData") || response.Length == 0)
						break;
					InputData input = Model.CurrentInputData;
					int state = input.State;
					input.State = 1;
					string appended = input.GARRETRACode();
					input.State = 0;
					string active = input.GARRETRACode();
					input.State = state;
					Dataset additional = Model.State.InputData["AdditionalDataToPredict"];
					code.Append("DATA ").Append(appended).Append(";\r\n");
					code.Append("\tSET ").Append(active).Append("(IN=").Append(Work("Properties_AdditionalDataFlag")).Append(") ")
						.Append(additional.ShortNameWithOptions).Append(";\r\n");
					code.Append("\t").Append(Work("Properties_AdditionalDataFlagName")).Append(" = ").Append(Work("Properties_AdditionalDataFlag")).Append(";\r\n");
					code.Append("\t").Append(Work("Properties_TempDependentVarName")).Append(" = ").Append(response).Append(";\r\n");
					code.Append("\tIF NOT ").Append(Work("Properties_AdditionalDataFlagName")).Append(" THEN ").Append(response)
						.Append(Bool("DependentIsNumeric") ? " = .;\r\n" : " = ' ';\r\n");
					code.Append("RUN;\r\n\r\n");
					break;

				case 6:
				case 7:
					if (!Bool("Properties_AdditionalData") || response.Length == 0)
						break;
					string table = Model.CurrentInputData.GARRETRACode();
					code.Append("DATA ").Append(table).Append(";\r\n");
					code.Append("\tSET ").Append(table).Append(";\r\n");
					code.Append("\t").Append(response).Append(" = ").Append(Work("Properties_TempDependentVarName")).Append(";\r\n");
					code.Append("\tDROP ").Append(Work("Properties_TempDependentVarName")).Append(";\r\n");
					code.Append("RUN;\r\n\r\n");
					break;

				case 2:
				case 5:
					if (!predicted || !Bool("Properties_ShowPredictions"))
						break;
					CustomCodeCollection custom = Model.State.CustomCode;
					code.Append(custom["Predictions_Before_ProcPrint"].Code);
					code.Append("PROC PRINT DATA=").Append(Model.CurrentInputData.GARRETRACode()).Append("\r\n");
					code.Append("\tLABEL\r\n");
					code.Append(custom["Predictions_ProcPrint_BeforeSemicolon"].Code);
					code.Append("\t;\r\n");
					Role by = Model.State.Roles["RoleBY"];
					if (by != null && by.Variables.Count > 0)
						code.Append("\tBY ").Append(by.SortVariableString).Append(";\r\n");
					code.Append("RUN;\r\n\r\n");
					break;
			}
			return code.ToString();
		}
	}
}
