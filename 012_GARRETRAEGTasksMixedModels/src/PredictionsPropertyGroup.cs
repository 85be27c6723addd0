/*
 * Builds the prediction-output code for the mixed models task: PROC PRINT and DATA step text that
 * scores the modeling data, an additional dataset, or both. The constructor registers boolean
 * options, conditional code fragments and three helper variable names in this group.
 * GARRETRACode(index) then assembles one block per index, and the callbacks supply values to the
 * fragment parameters. Several blocks temporarily change Model.CurrentInputData.State so that one
 * dataset parameter renders different names, and they restore it afterwards. The dataset change
 * handler renames the helper variables whenever they would clash with existing columns.
 */
using System;
using System.Globalization;
using System.Text;
using GARRETRA.EG.Tasks.TaskSDK;

namespace GARRETRA.EG.Tasks.MixedModels
{
  /// <summary>
  /// Summary description for PredictionsPropertyGroup.
  /// </summary>
  public class PredictionsPropertyGroup: PropertyGroup
  {
    /// <summary>
    /// Registration order matters here: DataPredict looks up In1OrInprd, OneOrInprd and FreqVar
    /// through base.Properties, so those fragments must be added before it is built.
    /// </summary>
    public PredictionsPropertyGroup(string name, TaskModel model)
      : base(name, model)
    {
      #region Setup
      // Shared visibility rule: the prediction options apply only when the original sample, the
      // additional data, or both are selected.
      string showPredConditionExpr = string.Format("(pGroup:{0}.pBool:Properties_OriginalSample | pGroup:{0}.pBool:Properties_AdditionalData)", Name);
      #region Create Original Sample Propery

      // Selects scoring of the modeling data itself; it is off by default.
      PropertyBool origSample = new PropertyBool("Properties_OriginalSample", this);
      origSample.Description.ID = new ResourceID("PropOriginalSample.Description", MixedModels.TaskTranslate);
      origSample.Value = false;
      Properties.Add(origSample);

      #endregion

      #region Create Additional Data Propery

      // Selects scoring of the separate AdditionalDataToPredict dataset; it also gates every DATA
      // step fragment below.
      PropertyBool additionalData = new PropertyBool("Properties_AdditionalData", this);
      additionalData.Description.ID = new ResourceID("PropAdditionalData.Description", MixedModels.TaskTranslate);
      additionalData.Value = false;
      Properties.Add(additionalData);

      #endregion

      #region Add Boolean for including dependent variable in prediction output file

      // Both save options default to on but are shown only under the shared rule.
      PropertyBool incVar = new PropertyBool("Properties_SavePredictions", this);
      incVar.Description.ID = new ResourceID("PropSavePredictions.Description", MixedModels.TaskTranslate);
      incVar.Value = true;
      incVar.Condition.SetExpression(showPredConditionExpr, Model);
      Properties.Add(incVar);
      // Same pattern as the option above, for the predicted-means output.
      PropertyBool incMeanVar = new PropertyBool("Properties_SavePredictedMeans", this);
      incMeanVar.Description.ID = new ResourceID("PropSavePredictedMeans.Description", MixedModels.TaskTranslate);
      incMeanVar.Value = true;
      incMeanVar.Condition.SetExpression(showPredConditionExpr, Model);
      Properties.Add(incMeanVar);
      #endregion

      #region Add boolean for including predictions in html output

      // Off by default; the ProcPrint condition requires it, so predictions are printed only on
      // request.
      PropertyBool showPred = new PropertyBool("Properties_ShowPredictions", this);
      showPred.Description.ID = new ResourceID("PropShowPredictions.Description", MixedModels.TaskTranslate);
      showPred.Value = false;
      showPred.Condition.SetExpression(showPredConditionExpr, Model);
      Properties.Add(showPred);

      #endregion

      #region Add PROC PRINT statement construction in output file
      // Fragments 0 and 1 are mutually exclusive on Properties_SavePredictions, and each renders
      // exactly one PROC PRINT line, with the print options callback filling {1}.
      PropertyCodeFragment procPrint = new PropertyCodeFragment("ProcPrint", this);
      procPrint.Description.ID = new ResourceID("ProcPrint.Description", MixedModels.TaskTranslate);

      // Parameters[0] is left as supplied by the fragment, and only the options slot is bound
      // here.
      procPrint.Fragments[0].Code = "PROC PRINT NOOBS DATA={0}{1};\r\n";
      procPrint.Fragments[0].Parameters[1] = new Parameter(this, "OptionsForProcPrint");
      procPrint.Fragments[0].Condition.SetExpression(
        string.Format("pGroup:{0}.pBool:Properties_SavePredictions", Name),
        Model);
      
      procPrint.Fragments[1].Code = "PROC PRINT NOOBS DATA={0}{1};\r\n";
      procPrint.Fragments[1].Parameters[1] = new Parameter(this, "OptionsForProcPrint");
      procPrint.Fragments[1].Condition.SetExpression(
        string.Format("!pGroup:{0}.pBool:Properties_SavePredictions", Name),
        Model);
      
      // Appends a BY line with the sorted BY-role variables only when that role has at least one
      // variable.
      procPrint.Fragments[2].Code = "\tBY {0};\r\n";
      procPrint.Fragments[2].Parameters[0] = new Parameter(
        Model.State.Roles["RoleBY"],
        "SortVariableString");
      procPrint.Fragments[2].Condition.SetExpression(
        "role:RoleBY.count > 0",
        Model);
      
      // Printing requires the shared rule and the show option together, so both must hold before
      // any PROC PRINT is emitted.
      procPrint.Condition.SetExpression(
        string.Format("{0} & pGroup:{1}.pBool:Properties_ShowPredictions", showPredConditionExpr, Name),
        Model);
      
      Properties.Add(procPrint);

      #endregion

      #region Add "another" Dataset: AdditionalDataToPredict

      #endregion
      // The extra input dataset and its change handler are registered only when the group name is
      // not "__t_".
      if(!name.Equals("__t_"))
      {
        Dataset additionalDataIn = new Dataset("AdditionalDataToPredict", Model);
        additionalDataIn.Description.ID = new ResourceID("dsIn1.Description", MixedModels.TaskTranslate);
        // The dataset's visibility follows the AdditionalData option, so it appears only when that
        // option is on.
        additionalDataIn.DatasetType = Dataset.DatasetTypes.OutputWithInput;
        additionalDataIn.Condition.SetExpression(
          string.Format("pGroup:{0}.pBool:Properties_AdditionalData", Name),
          Model);
        Model.State.InputData.Add(additionalDataIn);
        // Subscribing here keeps the helper variable names free of clashes whenever this dataset
        // changes.
        additionalDataIn.StateChanged += new StateChangedEventHandler(AdditionalDataToPredictChanged);
      }
      // Renders the IN= flag name: "in1" when both sources are scored, otherwise "inprd".
      PropertyCodeFragment in1OrInprd = new PropertyCodeFragment("In1OrInprd", this);
      in1OrInprd.Description.ID = new ResourceID("In1OrInprd.Description", MixedModels.TaskTranslate);
      in1OrInprd.Fragments[0].Code = "in1";
      in1OrInprd.Fragments[0].Condition.SetExpression(
        string.Format("pGroup:{0}.pBool:Properties_OriginalSample & pGroup:{0}.pBool:Properties_AdditionalData", Name),
        Model);
      in1OrInprd.Fragments[1].Code = "inprd";
      in1OrInprd.Fragments[1].Condition.SetExpression(
        string.Format("!(pGroup:{0}.pBool:Properties_OriginalSample & pGroup:{0}.pBool:Properties_AdditionalData)", Name),
        Model);
      Properties.Add(in1OrInprd);

      // Renders the _inprd_ value: the constant 1 when both sources are scored, so every row is
      // kept; otherwise the IN= flag "inprd", so only additional-data rows are marked.
      PropertyCodeFragment oneOrInprd = new PropertyCodeFragment("OneOrInprd", this);
      oneOrInprd.Description.ID = new ResourceID("OneOrInprd.Description", MixedModels.TaskTranslate);
      oneOrInprd.Fragments[0].Code = "1";
      oneOrInprd.Fragments[0].Condition.SetExpression(
        string.Format("pGroup:{0}.pBool:Properties_OriginalSample & pGroup:{0}.pBool:Properties_AdditionalData", Name),
        Model);
      oneOrInprd.Fragments[1].Code = "inprd";
      oneOrInprd.Fragments[1].Condition.SetExpression(
        string.Format("!(pGroup:{0}.pBool:Properties_OriginalSample & pGroup:{0}.pBool:Properties_AdditionalData)", Name),
        Model);
      Properties.Add(oneOrInprd);

      // Holds the literal "_FREQ_" so fragment 4 of DataPredict can name it through a parameter.
      PropertyCodeFragment freqVar = new PropertyCodeFragment("FreqVar", this);
      freqVar.Fragments[0].Code = "_FREQ_";
      freqVar.Parameterizable = false; // This is a hidden property for use internally in this group only
      Properties.Add(freqVar);

      #region Statement for output with data step filtering
      // Fragments 0 to 5 form one combined DATA step, and fragments 6 to 8 are the steps
      // GARRETRACode emits one at a time.
      PropertyCodeFragment dataPredict = new PropertyCodeFragment("DataPredict", this);
      dataPredict.Description.ID = new ResourceID("DataPredict.Description", MixedModels.TaskTranslate);

      // Keeps only the assigned role variables plus the two control columns.
      dataPredict.Fragments[0].Code = "DATA {0} (KEEP={1} _inprd_ _FREQ_);\r\n"; // in Modeling data
      dataPredict.Fragments[0].Parameters[0] = new Parameter(Model.CurrentInputData, "GARRETRACode");
      dataPredict.Fragments[0].Parameters[1] = new Parameter(this, "AllAssignedVars");
      
        // _FREQ_ = 1;
      dataPredict.Fragments[1].Code = "\t_FREQ_ = 1;\r\n";

      // IN= is attached to the additional dataset, so the flag is true only for rows read from it.
      // Example: with both sources selected this renders "SET data extra(IN=in1)".
      dataPredict.Fragments[2].Code = "\tSET {0} {1}(IN={2});\r\n"; // in Modeling data with IN= option for inclusion of dependent vars...
      dataPredict.Fragments[2].Parameters[0] = new Parameter(Model.CurrentInputData, "GARRETRACode");
      dataPredict.Fragments[2].Parameters[1] = new Parameter(Model.State.InputData["AdditionalDataToPredict"], "ShortName");
      dataPredict.Fragments[2].Parameters[2] = new Parameter(base.Properties["In1OrInprd"], "GARRETRACodeAll");

      // When both sources are selected, every row gets _inprd_ = 1. With additional data only,
      // modeling rows get 0 and additional rows get 1.
      dataPredict.Fragments[3].Code = "\t_inprd_ = {0};\r\n";
      dataPredict.Fragments[3].Parameters[0] = new Parameter(base.Properties["OneOrInprd"], "GARRETRACodeAll");

      // Example: with both sources selected this renders "IF in1 THEN _FREQ_ = 0", so rows from
      // the additional data carry a zero frequency.
      dataPredict.Fragments[4].Code = "\tIF {0} THEN {1} = 0;\r\n";
      dataPredict.Fragments[4].Parameters[0] = new Parameter(base.Properties["In1OrInprd"], "GARRETRACodeAll");
      dataPredict.Fragments[4].Parameters[1] = new Parameter(base.Properties["FreqVar"], "GARRETRACodeAll");

      dataPredict.Fragments[5].Code = "RUN;\r\n\r\n";

      #region New logic for testing for dependent variables in the predictions data...

      // The output name and the SET source come from the same dataset parameter. GARRETRACode
      // renders them under different CurrentInputData.State values.
      dataPredict.Fragments[6].Code = "DATA {0};\r\n";
      dataPredict.Fragments[6].Parameters[0] = new Parameter(Model.CurrentInputData, "GARRETRACode");
      // With the default names this renders "SET data(IN=__ORIG) extra; __FLAG=__ORIG; __DEP=<dep
      // vars>; if not __FLAG then <dep vars>=.;". The dependent values are copied to __DEP and
      // then set to missing on rows that did not come from the modeling data.
      dataPredict.Fragments[7].Code = "\tSET {0}(IN={3}) {1};\r\n\t{2}={3};\r\n\t{4}={5};\r\n\tif not {2} then {5}=.;\r\nRUN;\r\n\r\n";
      dataPredict.Fragments[7].Parameters[0] = new Parameter(Model.CurrentInputData, "GARRETRACode");
      dataPredict.Fragments[7].Parameters[1] = new Parameter(Model.State.InputData["AdditionalDataToPredict"], "ShortNameWithOptions");
      dataPredict.Fragments[7].Parameters[2] = new Parameter(this, "GetAdditionalDataFlagName");
      dataPredict.Fragments[7].Parameters[3] = new Parameter(this, "GetAdditionalDataFlag");
      dataPredict.Fragments[7].Parameters[4] = new Parameter(this, "GetTempDependentVarName");
      dataPredict.Fragments[7].Parameters[5] = new Parameter(Model.State.Roles["RoleDEP"].Variables, "GetVars", ' ');
      // Copies the saved __DEP value back into the dependent variable and drops the temporary
      // column, in a step that reads and writes the same dataset.
      dataPredict.Fragments[8].Code = "DATA {0}; \r\n\tset {0}; \r\n\t{1}={2}; \r\n\tdrop {2}; \r\nRUN; \r\n\r\n";
      dataPredict.Fragments[8].Parameters[0] = new Parameter(Model.CurrentInputData, "GARRETRACode");
      dataPredict.Fragments[8].Parameters[1] = new Parameter(Model.State.Roles["RoleDEP"].Variables, "GetVars", ' ');
      dataPredict.Fragments[8].Parameters[2] = new Parameter(this, "GetTempDependentVarName");
      #endregion

      // The whole DataPredict property is active only when additional data is selected.
      dataPredict.Condition.SetExpression(
        string.Format("pGroup:{0}.pBool:Properties_AdditionalData", Name),
        Model);
      Properties.Add(dataPredict);
      #endregion data step filtering

      #region Statement for output for analyses WITHOUT data step filtering
      PropertyCodeFragment dataPredictFilter = new PropertyCodeFragment("DataPredictFilter", this);
      dataPredictFilter.Description.ID = new ResourceID("DataPredictFilter.Description", MixedModels.TaskTranslate);
      // Fragments 0 and 1 render the same text under opposite SavePredictions conditions, so
      // exactly one of them is emitted. The WHERE option keeps rows with nonzero _inprd_.
      dataPredictFilter.Fragments[0].Code
        = "DATA {0};\r\n\tSET {0}(WHERE=(_inprd_));" +
        "\r\n\tDROP _inprd_";
      dataPredictFilter.Fragments[0].Condition.SetExpression(
        string.Format("pGroup:{0}.pBool:Properties_SavePredictions", Name),
        Model);
        
      dataPredictFilter.Fragments[1].Code
        = "DATA {0};\r\n\tSET {0}(WHERE=(_inprd_));" +
        "\r\n\tDROP _inprd_";
      dataPredictFilter.Fragments[1].Condition.SetExpression(
        string.Format("!pGroup:{0}.pBool:Properties_SavePredictions", Name),
        Model);
        
      dataPredictFilter.Condition.SetExpression(
        string.Format("pGroup:{0}.pBool:Properties_AdditionalData", Name),
        Model);
        
      // Fragments 2 and 3 are unconditional: they extend the DROP list with _FREQ_ and close the
      // statement and step.
      dataPredictFilter.Fragments[2].Code
        = " _FREQ_";
      dataPredictFilter.Fragments[3].Code
        = ";" +
        "\r\nRUN;\r\n\r\n";
      dataPredictFilter.Condition.SetExpression(
        string.Format("pGroup:{0}.pBool:Properties_AdditionalData", Name),
        Model);
      Properties.Add(dataPredictFilter);
      #endregion non-filtering version

      #region Statements for flags used in above code
      // Default name of the IN= flag in fragment 7. AdditionalDataToPredictChanged may add digits
      // to it to avoid a clash.
      PropertyString additionalDataFlag = new PropertyString("Properties_AdditionalDataFlag", this);
      additionalDataFlag.Parameterizable = false;
      additionalDataFlag.Value = "__ORIG";
      additionalDataFlag.Condition.SetExpression(
        string.Format("pGroup:{0}.pBool:Properties_AdditionalData", Name),
        Model);
      Properties.Add(additionalDataFlag);

      // Default name of the copied flag column; it is also dropped in PROC PRINT by
      // OptionsForProcPrint.
      PropertyString additionalDataFlagName = new PropertyString("Properties_AdditionalDataFlagName", this);
      additionalDataFlagName.Parameterizable = false;
      additionalDataFlagName.Value = "__FLAG";
      additionalDataFlag.Condition.SetExpression(
        string.Format("pGroup:{0}.pBool:Properties_AdditionalData", Name),
        Model);
      Properties.Add(additionalDataFlagName);

      // Default name of the column that temporarily holds the dependent values between fragments 7
      // and 8.
      PropertyString tempDependentVarName = new PropertyString("Properties_TempDependentVarName", this);
      tempDependentVarName.Parameterizable = false;
      tempDependentVarName.Value = "__DEP";
      tempDependentVarName.Condition.SetExpression(
        string.Format("pGroup:{0}.pBool:Properties_AdditionalData", Name),
        Model);
      Properties.Add(tempDependentVarName);
      #endregion non-filtered version
      #endregion
    }

    /// <summary>
    /// Callback for DataPredict's KEEP list: all variables assigned to any role, as a single
    /// string.
    /// </summary>
    protected string AllAssignedVars
    {
      get
      {
        return Model.State.Roles.AssignedVariables.GetVars();
      }
    }

    /// <summary>
    /// Index selects the block: 0 prints, 1 rewrites the data with the dependent values set aside,
    /// 2 filters to the predicted rows, and 3 restores the dependent values. If the group's
    /// condition is false or there is no model, an empty string is returned.
    /// </summary>
    public override string GARRETRACode(int index)
    {
      #region Generate Code
      StringBuilder code = new StringBuilder();
      if (Condition.Value && null != Model)
      {
      #region if this instance group of properties
        int origActiveDataState;
        switch (index)
      {
        // Concatenates the title and the three ProcPrint fragments. Their own conditions decide
        // which one PROC PRINT line and whether a BY line appear.
        case 0: //print observations from the output file
          code.Append(
            Model.State.Titles["TitlePredictions"].GARRETRACode()
            + base.Properties["ProcPrint"].GARRETRACode(0)
            + base.Properties["ProcPrint"].GARRETRACode(1)
            + base.Properties["ProcPrint"].GARRETRACode(2)
            );
        break;
        case 1:   // create output data file statement (differs for Additional Data)
          // The caller's state is saved so it can be put back after the state switches below.
          origActiveDataState = Model.CurrentInputData.State;

        #region New code required to test for dependent variables not in additional training data
          // Per the note above, state 1 and state 0 make the same dataset parameter render as the
          // output name and as the SET source respectively.
          Model.CurrentInputData.State = 1;
          code.Append(
            base.Properties["DataPredict"].GARRETRACode(6)
            );
          Model.CurrentInputData.State = 0;
          code.Append(
            base.Properties["DataPredict"].GARRETRACode(7)
            );
          Model.CurrentInputData.State = 1;
          code.Append(
            base.Properties["DataPredict"].GARRETRACode(9)
            );
        #endregion testing for dependent variables

          // Restoring the state keeps later code generation working with the caller's dataset
          // name.
          Model.CurrentInputData.State = origActiveDataState;
        break;
        case 2:   // Non filtered analysis result
          // Unlike the indexed calls, GARRETRACodeAll renders every fragment whose condition
          // holds, in order.
          code.Append(
            Properties.GetPropertyCodeFragment("DataPredictFilter").GARRETRACodeAll()
          );
        break;
      case 3:   // Filtered analysis result
          // The same restore fragment is emitted three times, under states 1, 4 and 6, and the
          // original state is put back afterwards.
          origActiveDataState = Model.CurrentInputData.State;
          Model.CurrentInputData.State = 1;
          code.Append(
            base.Properties["DataPredict"].GARRETRACode(8)
          );
          Model.CurrentInputData.State = 4;
          code.Append(
            base.Properties["DataPredict"].GARRETRACode(8)
          );
          Model.CurrentInputData.State = 6;
          code.Append(
            base.Properties["DataPredict"].GARRETRACode(8)
          );
          Model.CurrentInputData.State = origActiveDataState;
        break;
      }
     #endregion
    }

    return code.ToString();
      #endregion
    }

    #region Callback Functions
    /// <summary>
    /// Returns "(DROP=__FLAG)" (or the renamed flag) only when show is on, the original sample is
    /// off, additional data is on, and both prediction output datasets exist. Any other case,
    /// including a missing property or dataset, returns an empty string.
    /// </summary>
    public string OptionsForProcPrint()
    {
      PropertyGroup predProps = this.Model.State.Properties.GetPropertyGroup("PredictionsGroup");
      PropertyBool showProp = predProps.GetPropertyBool("Properties_ShowPredictions");

      // The group is looked up by the fixed name "PredictionsGroup" rather than through this
      // instance.
      if (showProp.Value)   
      {
        PropertyBool propertyGroupByName = predProps.GetPropertyBool("Properties_OriginalSample");
        if (null == (object)propertyGroupByName)
          return string.Empty;
        bool boolVal1 = propertyGroupByName.Value;
        PropertyBool predictionsGroup = predProps.GetPropertyBool("Properties_AdditionalData");
        if (null == (object)predictionsGroup)
          return string.Empty;
        bool boolVal2 = predictionsGroup.Value;
        Dataset datasetByName1 = this.Model.State.OutputData["OutDatasets_PredOut"];
        if (null == (object)datasetByName1)
          return string.Empty;
        Dataset datasetByName2 = this.Model.State.OutputData["OutDatasets_TempPredOut"];
        if (null == (object)datasetByName2)
          return string.Empty;
        // Example: with original off and additional on, the flag column created by fragment 7
        // would reach the printed output, so it is dropped there.
        if (!boolVal1)
        {
          if (boolVal2)
            return "(DROP=" + this.GetAdditionalDataFlagName() + ")";
        }
        return string.Empty;
      }
      return string.Empty;
    }

    /// <summary>
    /// These three getters feed the DataPredict parameters, so generated code always uses the
    /// current names, including any digits added by the rename handler.
    /// </summary>
    private string GetAdditionalDataFlagName()
    {  
      PropertyString prop = base.GetPropertyString("Properties_AdditionalDataFlagName");
      return prop.Value;
    }
    private string GetAdditionalDataFlag()
    {
      PropertyString prop = base.GetPropertyString("Properties_AdditionalDataFlag");
      return prop.Value;
    }
    private string GetTempDependentVarName()
    {
      PropertyString prop = base.GetPropertyString("Properties_TempDependentVarName");
      return prop.Value;
    }
    
    /// <summary>
    /// Returns the two prediction output short names joined with no separator when show is on and
    /// both datasets exist; otherwise it returns an empty string.
    /// </summary>
    public string GetOutDatasetsShortName()
    {
      PropertyGroup predProps = this.Model.State.Properties.GetPropertyGroup("PredictionsGroup");
      PropertyBool showProp = predProps.GetPropertyBool("Properties_ShowPredictions");

      if (showProp.Value)   // do we want to show predictions?
      {
        Dataset datasetByName1 = this.Model.State.OutputData["OutDatasets_PredOut"];
        if (null == (object)datasetByName1)
          return string.Empty;
        Dataset datasetByName2 = this.Model.State.OutputData["OutDatasets_TempPredOut"];
        if (null == (object)datasetByName2)
          return string.Empty;
        // Example: short names "A" and "B" give "AB".
        return datasetByName1.ShortName + datasetByName2.ShortName;
      }
      return string.Empty;
    }

    /// <summary>
    /// Same logic as GetOutDatasetsShortName, applied to the predicted-means output datasets.
    /// </summary>
    public string GetOutDatasetsMeansShortName()
    {
      PropertyGroup predProps = this.Model.State.Properties.GetPropertyGroup("PredictionsGroup");
      PropertyBool showProp = predProps.GetPropertyBool("Properties_ShowPredictions");

      if (showProp.Value)   // do we want to show predictions?
      {
        Dataset datasetByName1 = this.Model.State.OutputData["OutDatasets_PredMeansOut"];
        if (null == (object)datasetByName1)
          return string.Empty;
        Dataset datasetByName2 = this.Model.State.OutputData["OutDatasets_TempPredMeansOut"];
        if (null == (object)datasetByName2)
          return string.Empty;
        return datasetByName1.ShortName + datasetByName2.ShortName;
      }
      return string.Empty;
    }

    /// <summary>
    /// Determines if there is a conflict between the variable names
    /// with the is DEP plus and temp flag variable
    /// 
    /// Made public so anyone can call it when the dataset changes...
    /// </summary>
    public virtual void AdditionalDataToPredictChanged(Object sender, StateChangedEventArgs e)
    {
      // If any of the three name properties is missing, the handler returns without changing
      // anything.
      PropertyString flagPropName = GetPropertyString("Properties_AdditionalDataFlagName");
      if (flagPropName == null)
        return;
      PropertyString flagProp = GetPropertyString("Properties_AdditionalDataFlag");
      if (flagProp == null)
        return;
      PropertyString tempDepPropName = GetPropertyString("Properties_TempDependentVarName");
      if (tempDepPropName == null)
        return;

      // A name clashes if the active data or the additional dataset already has a column with that
      // name.
      bool foundConflict =
        this.Model.ActiveData.Columns.Contains(flagPropName.Value) ||
        this.Model.State.InputData["AdditionalDataToPredict"].Columns.Contains(flagPropName.Value);

      int i = 1;
      // Each retry appends the counter to the current value rather than to the base name. Example:
      // if "__FLAG" and "__FLAG1" both exist, the next try is "__FLAG12", then "__FLAG123".
      while (foundConflict)
      {
        flagPropName.Value = flagPropName.Value + i.ToString(NumberFormatInfo.InvariantInfo);

        foundConflict =
          this.Model.ActiveData.Columns.Contains(flagPropName.Value) ||
          this.Model.State.InputData["AdditionalDataToPredict"].Columns.Contains(flagPropName.Value);

        ++i;
      }

      // The same clash loop runs for the IN= flag name, with its counter restarted at 1.
      foundConflict =
        this.Model.ActiveData.Columns.Contains(flagProp.Value) ||
        this.Model.State.InputData["AdditionalDataToPredict"].Columns.Contains(flagProp.Value);

      i = 1;
      while (foundConflict)
      {
        flagProp.Value = flagProp.Value + i.ToString(NumberFormatInfo.InvariantInfo);

        foundConflict =
          this.Model.ActiveData.Columns.Contains(flagProp.Value) ||
          this.Model.State.InputData["AdditionalDataToPredict"].Columns.Contains(flagProp.Value);

        ++i;
      }

      // The same clash loop runs for the temporary dependent column, so all three names end up
      // free of clashes with the columns of both datasets.
      foundConflict =
        this.Model.ActiveData.Columns.Contains(tempDepPropName.Value) ||
        this.Model.State.InputData["AdditionalDataToPredict"].Columns.Contains(tempDepPropName.Value);

      i = 1;
      while (foundConflict)
      {
        tempDepPropName.Value = tempDepPropName.Value + i.ToString(NumberFormatInfo.InvariantInfo);

        foundConflict =
          this.Model.ActiveData.Columns.Contains(tempDepPropName.Value) ||
          this.Model.State.InputData["AdditionalDataToPredict"].Columns.Contains(tempDepPropName.Value);

        ++i;
      }
    }

    #endregion


  }
}
