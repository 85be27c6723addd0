using System;
using System.Text;
using GARRETRA.EG.Tasks.TaskSDK;
using System.ComponentModel;
using GARRETRA.EG.Tasks.CommonTaskClasses;
using GARRETRA.EG.Utilities;

namespace GARRETRA.EG.Tasks.ARIMAForecasting {
  /// <summary>
  /// Summary description for ARIMAForecastingModel.
  /// </summary>
  public partial class ARIMAForecastingModel : TaskModel {

    public override string GARRETRACode() {
      PropertyCollection SO = State.Properties;
      RoleCollection R = State.Roles;
      DatasetCollection O = State.OutputData;
      CustomCodeCollection CC = State.CustomCode;
      Dataset ARIMATempDS = State.OutputData["ARIMATempDS"] as Dataset;

      this.CurrentInputData.State = InputData.INPUT_1;
      StringBuilder procDataCode = new StringBuilder();
      procDataCode.Append(TaskCodeStart());

      // Sort by variables in tasks with Time ID group role that may cause non-GARRETRA dates code to be generated
      procDataCode.Append(SortByVariables(this.CurrentInputData, ARIMATempDS, R["RoleTimeID"]));
      
      // The input-data state set before each block decides which data set the GARRETRACode calls after
      // it refer to, so a fragment moved to another block will name a different data set.
      this.CurrentInputData.State = InputData.INPUT_2; 
      // Build a starting group or existing group property code fragment, if necessary
      Role timeIdRole = State.Roles["RoleTimeID"];
      if (timeIdRole.Variables.Count > 0 &&
          (timeIdRole.Variables[0].Class == Variable.VariableClasses.NUMERIC ||
           timeIdRole.Variables[0].Class == Variable.VariableClasses.Pseudo))
      {
        string varName = timeIdRole.Variables[0].Name;
        PropertyGroup timeIDProps = timeIdRole.VariableProperties[varName];
        if (timeIDProps != null) {
          // Build starting group code
          procDataCode.Append(timeIDProps.Properties["PropStartingGroupCode"].GARRETRACode());

          // Build pre-existing group code
          procDataCode.Append(timeIDProps.Properties["PropExistingGroupCode"].GARRETRACode());
        }
      }

      this.CurrentInputData.State = InputData.INPUT_3; 
      // The order of this concatenation is the order of the generated PROC ARIMA statements:
      // IDENTIFY options, then the estimation fragments, then the forecasting fragments. Custom
      // code for IDENTIFY must come before the "; " that closes that statement.
      procDataCode.Append(State.Titles["TitleAnalysis"].GARRETRACode() +
              State.Titles["Footnote"].GARRETRACode() + 
              "\r\n" +
              CC["BeforeProcArima"].Code +
              "PROC ARIMA DATA=" + this.CurrentInputData.GARRETRACode(true) + " " +
              CC["InProcArimaBeforeSemicolon"].Code + ";\r\n" +
              R["RoleBY"].GARRETRACode(this) +
              CC["BeforeIdentifyStatement"].Code +
              "\tIDENTIFY \r\n" +
              R["RoleTIMESERIES"].GARRETRACode(this) +
              SO["Properties_PerformDifference"].GARRETRACode() +
              SO["Properties_DifferencingLags"].GARRETRACode() +
              SO["Properties_NumLagsFrag"].GARRETRACode() +
              O["OutCorrelations"].GARRETRACode() +
              SO["Properties_SuppressID"].GARRETRACode() + 
              SO["Properties_StationarityTestsFrag"].GARRETRACode(0) +
              SO["Properties_StationarityTestsFrag"].GARRETRACode(1) +
              SO["Properties_StationarityTestsFrag"].GARRETRACode(2) +
              CC["InIdentifyStatementBeforeSemicolon"].Code + 
              "\t\t; \r\n" +
              SO["Properties_EstimationFrag"].GARRETRACode(0) +
              SO["Properties_ARFactors"].GARRETRACode() +
              SO["Properties_MAFactors"].GARRETRACode() +
              SO["Properties_EstimationMethod"].GARRETRACode() +
              SO["Properties_MaxIterations"].GARRETRACode() +
              SO["Properties_PlotAutocorrelations"].GARRETRACode() +
              SO["Properties_DropMeanTerm"].GARRETRACode() +
              O["OutParameterEstimates"].GARRETRACode() +
              O["OutDiagnosticStatistics"].GARRETRACode() +
              O["OutModelEstimates"].GARRETRACode() +
              SO["Properties_SuppressDisplayedEstimationOutput"].GARRETRACode() +
              SO["Properties_EstimationFrag"].GARRETRACode(1) +
              SO["Properties_ForecastingFrag"].GARRETRACode(0) +
              SO["Properties_ForecastingFrag"].GARRETRACode(3) +
              SO["Properties_ForecastingFrag"].GARRETRACode(2) +
              SO["Properties_ForecastingFrag"].GARRETRACode(4) +
              SO["Properties_ForecastingFrag"].GARRETRACode(5) +
              SO["Properties_TimeUnitsPerInterval"].GARRETRACode() +
              SO["Properties_ForecastIntervals"].GARRETRACode() +
              SO["Properties_ConfidenceLevel"].GARRETRACode());

      this.CurrentInputData.State = InputData.INPUT_5; 
      // This continues the forecasting statement started above, now under INPUT_5. Forecasting
      // fragment 1 must stay after InForecastStatementBeforeSemicolon so that custom options land
      // before it.
      procDataCode.Append(O["OutForecasts"].GARRETRACode() +
        O["OutTempForecasts"].GARRETRACode() +
        SO["Properties_SuppressDisplayedForecastingOutput"].GARRETRACode() +
        CC["InForecastStatementBeforeSemicolon"].Code + SO["Properties_ForecastingFrag"].GARRETRACode(1) +
        "\r\n\r\n");

      // This adds format and label code for the time ID role, including pseudo variables.
      procDataCode.Append(State.Roles.FormatLabelCodeWithPseudos("RoleTimeID"));

      # region PlotOptionsPanel Code

      this.CurrentInputData.State = InputData.INPUT_3;
      procDataCode.Append(
      SO["Properties_CommonPlotFrag"].GARRETRACode(0) +
      SO["Properties_CommonPlotFrag"].GARRETRACode(1) +
      SO["Properties_CommonPlotFrag"].GARRETRACode(2) +
      SO["Properties_CommonPlotFrag"].GARRETRACode(3) +
      SO["Properties_CommonPlotFrag"].GARRETRACode(4) +
      SO["Properties_CommonPlotFrag"].GARRETRACode(5) +

      SO["Properties_ActualValuesPlotFrag"].GARRETRACode(0) +
      SO["Properties_ActualValuesPlotFrag"].GARRETRACode(1) +
      SO["Properties_ActualValuesPlotFrag"].GARRETRACode(2) +
      SO["Properties_ActualValuesPlotFrag"].GARRETRACode(3) +
      SO["Properties_ActualValuesPlotFrag"].GARRETRACode(4) +
      SO["Properties_ActualValuesPlotFrag"].GARRETRACode(5) +
      SO["Properties_ActualValuesPlotFrag"].GARRETRACode(7) +
      SO["Properties_ActualValuesPlotFrag"].GARRETRACode(8) +
      SO["Properties_ActualValuesPlotFrag"].GARRETRACode(9)
      );

      this.CurrentInputData.State = InputData.INPUT_5; 
      // The first forecast plot fragment is built under INPUT_5 and the rest under INPUT_6.
      // Fragment 18 is emitted between 6 and 7.
      procDataCode.Append(State.Titles["TitleForecastsPlot"].GARRETRACode() +
      SO["Properties_ForecastDataPlotFrag"].GARRETRACode(0));

      this.CurrentInputData.State = InputData.INPUT_6; 
      procDataCode.Append(
      SO["Properties_ForecastDataPlotFrag"].GARRETRACode(1) +
      SO["Properties_ForecastDataPlotFrag"].GARRETRACode(2) +
      SO["Properties_ForecastDataPlotFrag"].GARRETRACode(3) +
      SO["Properties_ForecastDataPlotFrag"].GARRETRACode(4) +
      SO["Properties_ForecastDataPlotFrag"].GARRETRACode(5) +
      SO["Properties_ForecastDataPlotFrag"].GARRETRACode(6) +
      SO["Properties_ForecastDataPlotFrag"].GARRETRACode(18) +
      SO["Properties_ForecastDataPlotFrag"].GARRETRACode(7) +
      SO["Properties_ForecastDataPlotFrag"].GARRETRACode(8) +
      SO["Properties_ForecastDataPlotFrag"].GARRETRACode(9) +
      SO["Properties_ForecastDataPlotFrag"].GARRETRACode(10) +
      SO["Properties_ForecastDataPlotFrag"].GARRETRACode(11) +
      SO["Properties_ForecastDataPlotFrag"].GARRETRACode(12) +
      SO["Properties_ForecastDataPlotFrag"].GARRETRACode(13) +
      SO["Properties_ForecastDataPlotFrag"].GARRETRACode(15) +
      SO["Properties_ForecastDataPlotFrag"].GARRETRACode(16) +
      SO["Properties_ForecastDataPlotFrag"].GARRETRACode(17));

      this.CurrentInputData.State = InputData.INPUT_5;
      procDataCode.Append(
      SO["Properties_ResidualsPlotFrag"].GARRETRACode(0) +
      SO["Properties_ResidualsPlotFrag"].GARRETRACode(1) +
      SO["Properties_ResidualsPlotFrag"].GARRETRACode(2) +
      SO["Properties_ResidualsPlotFrag"].GARRETRACode(3) +
      SO["Properties_ResidualsPlotFrag"].GARRETRACode(4) +
      SO["Properties_ResidualsPlotFrag"].GARRETRACode(6) +
      SO["Properties_ResidualsPlotFrag"].GARRETRACode(7) +
      SO["Properties_ResidualsPlotFrag"].GARRETRACode(8));

      # endregion PlotOptionsPanel Code

      // RUN;QUIT; ends the procedure, and TITLE; clears titles so they do not carry over into
      // later code.
      procDataCode.Append("\r\nRUN;QUIT;TITLE; \r\n\r\n");
      procDataCode.Append(TaskCodeEnd());
      return procDataCode.ToString();
    }

    protected void _AutoregressiveOrders_OnValidating(object sender, string text, CancelEventArgs e) {
      // Text that is empty or only white space is rejected.
      if (text.Trim().Length == 0) {
        e.Cancel = true;
      }
    }

    protected void RoleTimeID_Changed(object sender, StateChangedEventArgs e) {
      PropertyBool pseudoVarTimeId = State.Properties["PropPseudoVarTimeId"] as PropertyBool;
      PropertyBool createNewTimeId = State.Properties["Properties_CreateNewTimeID"] as PropertyBool;
      switch (e.EventType) {
        case EventTypes.ADD:
          Role role = sender as Role;
          // If the Forecast options panel is being used
          if (ForecastingOptionsPanel != null) {
            ForecastingOptionsPanel.UpdateTimeIntervalProperty();
          }

          // Both flags follow whether the first time ID variable is numeric (or the new time ID
          // itself). On REMOVE, only PropPseudoVarTimeId is updated.
          if (role.Variables[0].Class == Variable.VariableClasses.
              NUMERIC || role.Variables[0].Class == Variable.VariableClasses.Pseudo) {
            createNewTimeId.Value = pseudoVarTimeId.Value = true;
          }
          else {
            createNewTimeId.Value = pseudoVarTimeId.Value = false;
          }
          RoleChangedEventArgs rcea = e as RoleChangedEventArgs;
          Variable var = rcea.Variable;
          // The warning is shown only for variables outside the DATE group, never for the new
          // time ID (a date the task makes) and never while a task is being migrated.
          if (var.Group != Variable.Groups.DATE && var.Class != Variable.VariableClasses.Pseudo && !MigratingTaskMode) {
            string msg = string.Format(TaskString("NotGARRETRADateMsg.Text"), var.DisplayString);
            string caption = string.Format(TaskString("NotGARRETRADateMsg.Caption"), var.DisplayString);

            EGMessageBox.Show(msg, caption);
          }

          PropertyCodeFragment plotFrag = GetPropertyCodeFragment("Properties_ActualValuesPlotFrag");			
          // The fragment and parameter indexes must match the fragment definitions. These
          // parameters are rebound so that the plots take their format and variable from the
          // current time ID.
          plotFrag.Fragments[6].Parameters[1] = new Parameter(this,"GetTimeIdFormat");

          PropertyCodeFragment forecastDataPlotFrag = GetPropertyCodeFragment("Properties_ForecastDataPlotFrag");
          forecastDataPlotFrag.Fragments[14].Parameters[1] = new Parameter(this,"GetTimeIdFormat");
          forecastDataPlotFrag.Fragments[14].Parameters[0] = new Parameter(this,"GetTimeIdVar");
          forecastDataPlotFrag.Fragments[2].Parameters[0] = new Parameter(this,"GetTimeIdVar");
          forecastDataPlotFrag.Fragments[7].Parameters[0] = new Parameter(this,"GetTimeIdVar");
          forecastDataPlotFrag.Fragments[3].Parameters[1] = new Parameter(this,"GetTimeIdVar");
          forecastDataPlotFrag.Fragments[4].Parameters[1] = new Parameter(this,"GetTimeIdVar");

          PropertyCodeFragment residualsPlotFrag = GetPropertyCodeFragment("Properties_ResidualsPlotFrag");
          residualsPlotFrag.Fragments[5].Parameters[1] = new Parameter(this,"GetTimeIdFormat");

          break;
        case EventTypes.REMOVE:
          role = sender as Role;
          // If the Forecast options panel is being used
          if (ForecastingOptionsPanel != null) { 
            ForecastingOptionsPanel.UpdateTimeIntervalProperty();
          }
          if (role.Variables.Count == 0) {
            pseudoVarTimeId.Value = false;
          }
          else {
            if (role.Variables[0].Class == Variable.VariableClasses.
              NUMERIC) {
              pseudoVarTimeId.Value = true;
            }
            else {
              pseudoVarTimeId.Value = false;
            }
          }
          // Without the new time ID its date part roles are off: their columns count against no other role.
          TimeIDProperties.UpdateDateRoles(this);
          break;
      }
    }

    protected void RoleTIMESERIES_Changed(object sender, StateChangedEventArgs e) {
      switch (e.EventType) {
        case EventTypes.ADD:
          PropertyCodeFragment forecastDataPlotFrag = GetPropertyCodeFragment("Properties_ForecastDataPlotFrag");
          // Only parameter 0 of fragment 3 is rebound here. Parameter 1 of the same fragment is
          // bound in RoleTimeID_Changed.
          forecastDataPlotFrag.Fragments[3].Parameters[0] = new Parameter(this,"GetTimeSeriesVar");
          break;
        case EventTypes.REMOVE:
          break;
      }
    }

    protected void RoleTimeBY_Changed(object sender, StateChangedEventArgs e) {
      switch (e.EventType) {
        case EventTypes.ADD:
          PropertyCodeFragment actualValFrag = GetPropertyCodeFragment("Properties_ActualValuesPlotFrag");
          // Each plot fragment takes its BY code from RoleBY at generation time through these
          // parameters.
          actualValFrag.Fragments[7].Parameters[0] = new Parameter(State.Roles["RoleBY"],"GARRETRACode", this);

          PropertyCodeFragment forecastDataFrag = GetPropertyCodeFragment("Properties_ForecastDataPlotFrag");
          forecastDataFrag.Fragments[15].Parameters[0] = new Parameter(State.Roles["RoleBY"],"GARRETRACode", this);

          PropertyCodeFragment residualsFrag = GetPropertyCodeFragment("Properties_ResidualsPlotFrag");
          residualsFrag.Fragments[6].Parameters[0] = new Parameter(State.Roles["RoleBY"],"GARRETRACode", this);

          break;
        case EventTypes.REMOVE:
          break;
      }
    }



    /// <summary>
    /// Called when the xml state of the task model changes.
    /// </summary>
    /// <param name="e">EventArgs.</param> 
    protected override void OnXmlStateChanged(System.EventArgs e) {
      TimeIDProperties timeIdProps = null;
      base.OnXmlStateChanged(e);

      PropertyBool pseudoVarTimeId = State.Properties.GetPropertyBool("PropPseudoVarTimeId");
      if (pseudoVarTimeId.Value) {
        // Get timeIdProperties
        string varName = State.Roles["RoleTimeID"].Variables[0].VariableName;
        timeIdProps = (TimeIDProperties)State.Roles["RoleTimeID"].VariableProperties[varName];

        // Get the time ID name
        PropertyString timeIdName = timeIdProps.Properties.GetPropertyString("PropTimeIDName");

        // Check if time ID name exists in the variables
        if (TimeIDProperties.NameExistsInVariables(timeIdName.Value, this)) {
          // Create a new unique name from the old name
          string timeNameNew = TimeIDProperties.CreateNewUniqueNameFromOldName(timeIdName.Value, 
            this);

          // The new name is written to both properties so that Properties_CreateNewTimeIDName and
          // PropTimeIDName stay equal.
          PropertyString createNewTimeIdName = State.Properties.GetPropertyString("Properties_CreateNewTimeIDName");
          createNewTimeIdName.Value = timeNameNew;

          timeIdName.Value = timeNameNew;
        }
      }

      // This runs after the rename so the date roles see the final time ID name.
      TimeIDProperties.UpdateDateRoles(this);

      if (State.Roles["RoleTimeID"].Variables.Count > 0 && pseudoVarTimeId.Value) {
        string varName = State.Roles["RoleTimeID"].Variables[0].Name;
        timeIdProps = (TimeIDProperties)State.Roles["RoleTimeID"].VariableProperties[varName];

        if (timeIdProps != null) {
          timeIdProps.Properties.GetPropertyOptionList(
            "PropTimeIDMethod");
          // Handlers on the time ID method are attached again after the state has been loaded.
          timeIdProps.MethodChangedAddStateChangedEventHandlers();
        }
      }
      // This is done on every state load so OutForecasts is produced only when
      // Properties_SaveForecasts is set.
      UpdateOutputDatasets_Conditions();
    }

    /// <summary>
    /// Sets conditions on output datasets.  
    /// </summary>
    private void UpdateOutputDatasets_Conditions() {
      State.OutputData["OutForecasts"].Condition.SetExpression(
        "pBool:Properties_SaveForecasts", this);
    }

    public override void ActiveDataHasChanged() {
      base.ActiveDataHasChanged();

      Role role = State.Roles["RoleTimeID"];
      // A time ID is picked only when the role is empty. The first variable in the DATE group that
      // is not numeric is taken, and the loop then stops.
      if (role.Variables.Count == 0) {
        role.Variables.Clear();
        for (int i = 0; i < State.Variables.Count; i++) {
          Variable var = State.Variables[i];
          if (var.Group == Variable.Groups.DATE &&
            var.Class != Variable.VariableClasses.NUMERIC) {
            // Conditions are resumed in finally so that a failing Add cannot leave them suspended.
            SuspendConditions();
            try {
              role.Variables.Add(var);
            }
            finally { 
              ResumeConditions(); 
            }
            break;
          }
        }
      }

      if (State.OutputData.Contains("ARIMATempDS")) {
        // Each root name is a fixed prefix plus the trimmed member name. For example, member
        // "SALES " gives "AFC1ARIMACorrelationsSALES". With no active data, only the prefix is
        // used.
        State.OutputData["OutCorrelations"].RootName =
          "AFC1ARIMACorrelations" + (ActiveData.Exists ? ActiveData.Member.Trim() : String.Empty);
        State.OutputData["OutParameterEstimates"].RootName =
          "AFC2ARIMAParamEst" + (ActiveData.Exists ? ActiveData.Member.Trim() : String.Empty);
        State.OutputData["OutDiagnosticStatistics"].RootName =
          "AFC3ARIMADiagStats" + (ActiveData.Exists ? ActiveData.Member.Trim() : String.Empty);
        State.OutputData["OutModelEstimates"].RootName =
          "AFC4ARIMAModelEst" + (ActiveData.Exists ? ActiveData.Member.Trim() : String.Empty);
        State.OutputData["OutForecasts"].RootName =
          "AFC5ARIMAForecastData" + (ActiveData.Exists ? ActiveData.Member.Trim() : String.Empty);
      }
    }

    public void PropTimeUnitsPerInterval_Changed(object sender, StateChangedEventArgs e) {
      Role timeIdRole = State.Roles["RoleTimeID"];
      if (timeIdRole.Variables.Count > 0 && 
        timeIdRole.Variables[0].Class == Variable.VariableClasses.NUMERIC)
      {
        string varName = timeIdRole.Variables[0].Name;
        PropertyGroup timeIdProps = timeIdRole.VariableProperties[varName];
        if (timeIdProps != null) {
          PropertyString dateOrTime = 
            timeIdProps.Properties.GetPropertyGroup("PropStartingGroup").GetPropertyString("PropDateOrTime");
          PropertyInt timeUnits = State.Properties["Properties_TimeUnitsPerInterval"] as PropertyInt;
          // The integer is stored as text, so 3 becomes "3". This happens only for a numeric time
          // ID that has properties.
          dateOrTime.Value = timeUnits.Value.ToString();
        }
      }
    }

    /// <summary>
    ///   Validates generated GARRETRA code. Called after task execution.
    /// </summary>
    /// <param name="isValid">boolean indicating if the code is valid.</param>
    /// <param name="reason">String indicating why the code is not valid.</param>
    public override void GARRETRACodeValidity(out bool isValid, out string reason) {
      isValid = true;
      reason = String.Empty;

      bool commonPlotValid = true;
      bool estimationOutputValid = true;
      bool forecastingOutputValid = true;

      base.GARRETRACodeValidity(out isValid, out reason);

      // To check for plot output of the first app window control
      // the 'Plot results' and the time ID variable check box must be checked and
      // the Correlations check box must be checked
      PropertyBool suppressID = GetPropertyBool("Properties_SuppressID");
      // The common plot output counts as missing only when Properties_SuppressID is set and
      // neither the actual-values plot nor saved correlations is chosen. With SuppressID off, the
      // task is always judged to give results.
      if (suppressID.Value) {
        PropertyBool actualValues = GetPropertyBool("Properties_ShowActualValuesPlot");
        PropertyBool correlations = GetPropertyBool("Properties_SaveCorrelations");

        if (!(actualValues.Value || correlations.Value)) {
          commonPlotValid = false;
        }
      }

      // Checks to see if the estimation step i.e. first page options is valid
      if (!commonPlotValid) {

        // To check for output from the estimation step i.e. first page of results
        // Perform the estimation step check box on first options panel must be
        // checked
        PropertyBool performEstimation = GetPropertyBool("Properties_PerformEstimationStep");
        if (performEstimation.Value) {

          // Suppress Output must be checked
          PropertyBool suppressDisplayedEstOutput = GetPropertyBool("Properties_SuppressDisplayedEstimationOutput");
          if (suppressDisplayedEstOutput.Value) {
            // Parameter estimates then Diagnostic Statistics then Model Estimates one or all
            // must be checked
            PropertyBool parameterEstimates = GetPropertyBool("Properties_SaveParameterEstimates");
            PropertyBool diagStats = GetPropertyBool("Properties_SaveDiagnosticStatistics");
            PropertyBool modelEstimates = GetPropertyBool("Properties_SaveModelEstimates");

            if (!(parameterEstimates.Value || diagStats.Value || modelEstimates.Value)) {
              estimationOutputValid = false;
            }
          }
        }
        else {
          estimationOutputValid = false;
        }
      }

      // Check Forecasting step if Common Plot output options have not checked
      // then check the forecasting output options
      if (!commonPlotValid && !estimationOutputValid) {
        // To check for output from the forecasting step i.e. third page options
        // Perform the forecasting step
        PropertyBool performForecasting = GetPropertyBool("Properties_PerformForecastStep");
        if (performForecasting.Value) {

          // Suppress Output must be checked
          PropertyBool suppForecastOutput = GetPropertyBool("Properties_SuppressDisplayedForecastingOutput");
          if (suppForecastOutput.Value) {
            // Plot of the forecast data, or plot of the residuals, or Save Forecasts must
            // be checked
            PropertyBool plotOfForecast = GetPropertyBool("Properties_ShowForecastDataPlot");
            PropertyBool plotOfResiduals = GetPropertyBool("Properties_ShowResidualsPlot");
            PropertyBool saveForecasts = GetPropertyBool("Properties_SaveForecasts");

            if (!(plotOfForecast.Value || plotOfResiduals.Value || saveForecasts.Value)) {
              forecastingOutputValid = false;
            }
          }
        }
        else {
          forecastingOutputValid = false;
        }
      }

      // The base result is replaced only when all three checks fail. Otherwise whatever
      // base.GARRETRACodeValidity returned stands.
      if (!commonPlotValid && !estimationOutputValid && !forecastingOutputValid) {
        isValid = false;
        reason = TaskString("NOTVALID_NORESULTS");
      }
    }
  }
}
