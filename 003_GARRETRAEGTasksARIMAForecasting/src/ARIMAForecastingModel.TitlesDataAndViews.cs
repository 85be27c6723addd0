/*
 * Declares, through the task SDK model, the task's title sections, named custom-code insertion
 * points, input data slots, output datasets and panel layout. Each Define override adds entries to
 * a collection under this.State, keyed by string names, and later lookups depend on those exact
 * names. DefineCurrentInputData and the OutTempForecasts and OutPlot conditions look up names that
 * DefineOutputDatasets and the task's roles provide. Many titles and datasets carry condition
 * expressions over pBool properties, so whether they take part depends on the task's current
 * property values.
 */
using GARRETRA.EG.Tasks.CommonTaskClasses;

namespace GARRETRA.EG.Tasks.ARIMAForecasting
{
    public partial class ARIMAForecastingModel : GARRETRA.EG.Tasks.TaskSDK.TaskModel
    {
        /// <summary>
        /// Builds four TITLE sections and one FOOTNOTE section and appends them after whatever
        /// base.DefineTitles added. Each section's text comes from resource keys formed as
        /// "&lt;Name&gt;.Description" and "&lt;Name&gt;.Default", resolved with TaskTranslate. The
        /// three plot titles carry a condition on the matching Show...Plot property. TitleAnalysis
        /// and Footnote have no condition.
        /// </summary>
        public override void DefineTitles()
        {
            base.DefineTitles();

            // -- Title: TitleAnalysis
            GARRETRA.EG.Tasks.TaskSDK.TitleSection TitleAnalysis = new GARRETRA.EG.Tasks.TaskSDK.TitleSection("TitleAnalysis", this);
            TitleAnalysis.Description.ID = new GARRETRA.EG.Tasks.TaskSDK.ResourceID("TitleAnalysis.Description", TaskTranslate);
            TitleAnalysis.TaskDefault.ID = new GARRETRA.EG.Tasks.TaskSDK.ResourceID("TitleAnalysis.Default", TaskTranslate);
            // The option string "TITLE" is shared by all four title sections. The footnote below
            // uses "FOOTNOTE" instead.
            TitleAnalysis.GARRETRAOption = "TITLE";
            this.State.Titles.Add(TitleAnalysis);

            // -- Title: TitleActualsPlot
            GARRETRA.EG.Tasks.TaskSDK.TitleSection TitleActualsPlot = new GARRETRA.EG.Tasks.TaskSDK.TitleSection("TitleActualsPlot", this);
            TitleActualsPlot.Description.ID = new GARRETRA.EG.Tasks.TaskSDK.ResourceID("TitleActualsPlot.Description", TaskTranslate);
            TitleActualsPlot.TaskDefault.ID = new GARRETRA.EG.Tasks.TaskSDK.ResourceID("TitleActualsPlot.Default", TaskTranslate);
            TitleActualsPlot.GARRETRAOption = "TITLE";
            // With Properties_ShowActualValuesPlot false, this title's condition fails. It pairs
            // with the actuals plot that the custom-code points name.
            TitleActualsPlot.Condition.SetExpression(@"pBool:Properties_ShowActualValuesPlot", this);
            this.State.Titles.Add(TitleActualsPlot);

            // -- Title: TitleForecastsPlot
            GARRETRA.EG.Tasks.TaskSDK.TitleSection TitleForecastsPlot = new GARRETRA.EG.Tasks.TaskSDK.TitleSection("TitleForecastsPlot", this);
            TitleForecastsPlot.Description.ID = new GARRETRA.EG.Tasks.TaskSDK.ResourceID("TitleForecastsPlot.Description", TaskTranslate);
            TitleForecastsPlot.TaskDefault.ID = new GARRETRA.EG.Tasks.TaskSDK.ResourceID("TitleForecastsPlot.Default", TaskTranslate);
            TitleForecastsPlot.GARRETRAOption = "TITLE";
            TitleForecastsPlot.Condition.SetExpression(@"pBool:Properties_ShowForecastDataPlot", this);
            this.State.Titles.Add(TitleForecastsPlot);

            // -- Title: TitleResidualsPlot
            GARRETRA.EG.Tasks.TaskSDK.TitleSection TitleResidualsPlot = new GARRETRA.EG.Tasks.TaskSDK.TitleSection("TitleResidualsPlot", this);
            TitleResidualsPlot.Description.ID = new GARRETRA.EG.Tasks.TaskSDK.ResourceID("TitleResidualsPlot.Description", TaskTranslate);
            TitleResidualsPlot.TaskDefault.ID = new GARRETRA.EG.Tasks.TaskSDK.ResourceID("TitleResidualsPlot.Default", TaskTranslate);
            TitleResidualsPlot.GARRETRAOption = "TITLE";
            TitleResidualsPlot.Condition.SetExpression(@"pBool:Properties_ShowResidualsPlot", this);
            this.State.Titles.Add(TitleResidualsPlot);

            // -- Title: Footnote
            GARRETRA.EG.Tasks.TaskSDK.TitleSection Footnote = new GARRETRA.EG.Tasks.TaskSDK.TitleSection("Footnote", this);
            // The footnote sets GlobalDefaultType to Footnote2 and no TaskDefault resource ID,
            // unlike the titles above, so its default text is not taken from a "Footnote.Default"
            // key.
            Footnote.GlobalDefaultType = GARRETRA.EG.Tasks.TaskSDK.TitleSection.GlobalDefaultTypes.Footnote2;
            Footnote.Description.ID = new GARRETRA.EG.Tasks.TaskSDK.ResourceID("Footnote.Description", TaskTranslate);
            Footnote.GARRETRAOption = "FOOTNOTE";
            this.State.Titles.Add(Footnote);
        }
        /// <summary>
        /// Registers twenty custom-code insertion points in pairs: one before a statement, and one
        /// inside it before its semicolon. The pairs cover PROC ARIMA with its IDENTIFY, ESTIMATE
        /// and FORECAST statements, and three PROC GPLOT runs (actuals, forecast, residuals) with
        /// their PLOT statements. The names are the keys, so renaming one breaks any lookup of it.
        /// </summary>
        public override void DefineCustomCode()
        {
            base.DefineCustomCode();
            this.State.CustomCode.Add(new GARRETRA.EG.Tasks.TaskSDK.CustomCodePiece("BeforeProcArima", this));
            this.State.CustomCode.Add(new GARRETRA.EG.Tasks.TaskSDK.CustomCodePiece("InProcArimaBeforeSemicolon", this));
            this.State.CustomCode.Add(new GARRETRA.EG.Tasks.TaskSDK.CustomCodePiece("BeforeIdentifyStatement", this));
            this.State.CustomCode.Add(new GARRETRA.EG.Tasks.TaskSDK.CustomCodePiece("InIdentifyStatementBeforeSemicolon", this));
            this.State.CustomCode.Add(new GARRETRA.EG.Tasks.TaskSDK.CustomCodePiece("BeforeEstimateStatement", this));
            this.State.CustomCode.Add(new GARRETRA.EG.Tasks.TaskSDK.CustomCodePiece("InEstimateStatementBeforeSemicolon", this));
            this.State.CustomCode.Add(new GARRETRA.EG.Tasks.TaskSDK.CustomCodePiece("BeforeForecastStatement", this));
            this.State.CustomCode.Add(new GARRETRA.EG.Tasks.TaskSDK.CustomCodePiece("InForecastStatementBeforeSemicolon", this));
            this.State.CustomCode.Add(new GARRETRA.EG.Tasks.TaskSDK.CustomCodePiece("BeforeProcGplotActuals", this));
            this.State.CustomCode.Add(new GARRETRA.EG.Tasks.TaskSDK.CustomCodePiece("InProcGplotActualsBeforeSemicolon", this));
            this.State.CustomCode.Add(new GARRETRA.EG.Tasks.TaskSDK.CustomCodePiece("BeforePlotStatementActuals", this));
            this.State.CustomCode.Add(new GARRETRA.EG.Tasks.TaskSDK.CustomCodePiece("InPlotStatementActualsBeforeSemicolon", this));
            this.State.CustomCode.Add(new GARRETRA.EG.Tasks.TaskSDK.CustomCodePiece("BeforeProcGplotForecast", this));
            this.State.CustomCode.Add(new GARRETRA.EG.Tasks.TaskSDK.CustomCodePiece("InProcGplotForecastBeforeSemicolon", this));
            this.State.CustomCode.Add(new GARRETRA.EG.Tasks.TaskSDK.CustomCodePiece("BeforePlotStatementForecast", this));
            this.State.CustomCode.Add(new GARRETRA.EG.Tasks.TaskSDK.CustomCodePiece("InPlotStatementForecastBeforeSemicolon", this));
            this.State.CustomCode.Add(new GARRETRA.EG.Tasks.TaskSDK.CustomCodePiece("BeforeProcGplotResiduals", this));
            this.State.CustomCode.Add(new GARRETRA.EG.Tasks.TaskSDK.CustomCodePiece("InProcGplotResidualsBeforeSemicolon", this));
            this.State.CustomCode.Add(new GARRETRA.EG.Tasks.TaskSDK.CustomCodePiece("BeforePlotStatementResiduals", this));
            this.State.CustomCode.Add(new GARRETRA.EG.Tasks.TaskSDK.CustomCodePiece("InPlotStatementResidualsBeforeSemicolon", this));
        }
        /// <summary>
        /// Fills input slots 0 to 5. Slot 0 is the active data. Slots 1 to 5 are output datasets
        /// fetched by name from State.OutputData, so these names must match those given in
        /// DefineOutputDatasets. ETSCommonDS and the four other results-savable sets get no slot
        /// here.
        /// </summary>
        public override void DefineCurrentInputData()
        {
            base.DefineCurrentInputData();
            // Slot 0 takes ActiveData itself rather than a dataset declared by this task.
            this.CurrentInputData.Set(0, this.ActiveData);
            this.CurrentInputData.Set(1, this.State.OutputData["ARIMATempDS"]);
            this.CurrentInputData.Set(2, this.State.OutputData["NewTimeID"]);
            this.CurrentInputData.Set(3, this.State.OutputData["OutForecasts"]);
            this.CurrentInputData.Set(4, this.State.OutputData["OutTempForecasts"]);
            this.CurrentInputData.Set(5, this.State.OutputData["OutPlot"]);
        }

        /// <summary>
        /// Declares ten output datasets with no base call: five FullTempDataset sets (ARIMATempDS,
        /// ETSCommonDS, OutTempForecasts, OutPlot, NewTimeID) and five ResultsSavable sets. Most
        /// carry a condition expression over task properties or role counts. The results-savable
        /// names embed the active member name.
        /// </summary>
        public override void DefineOutputDatasets()
        {
            // -- Output Data: ARIMATempDS
            GARRETRA.EG.Tasks.TaskSDK.Dataset ARIMATempDS = new GARRETRA.EG.Tasks.TaskSDK.Dataset("ARIMATempDS", this);
            ARIMATempDS.DatasetType = GARRETRA.EG.Tasks.TaskSDK.Dataset.DatasetTypes.FullTempDataset;
            ARIMATempDS.RootName = "TMP0TempTableInput";
            // AppendSemicolon is set only on the two temp sets declared first, ARIMATempDS and
            // ETSCommonDS.
            ARIMATempDS.AppendSemicolon = true;
            this.State.OutputData.Add(ARIMATempDS);

            // -- Output Data: ETSCommonDS
            GARRETRA.EG.Tasks.TaskSDK.Dataset ETSCommonDS = new GARRETRA.EG.Tasks.TaskSDK.Dataset("ETSCommonDS", this);
            ETSCommonDS.DatasetType = GARRETRA.EG.Tasks.TaskSDK.Dataset.DatasetTypes.FullTempDataset;
            ETSCommonDS.RootName = "TMP1TempTableCommon";
            ETSCommonDS.AppendSemicolon = true;
            // This common temp set is conditioned on Properties_CreateNewTimeID. The NewTimeID set
            // below uses a different property, PropPseudoVarTimeId.
            ETSCommonDS.Condition.SetExpression(@"pBool:Properties_CreateNewTimeID", this);
            this.State.OutputData.Add(ETSCommonDS);

            // -- Output Data: OutCorrelations
            GARRETRA.EG.Tasks.TaskSDK.Dataset OutCorrelations = new GARRETRA.EG.Tasks.TaskSDK.Dataset("OutCorrelations", this);
            OutCorrelations.DatasetType = GARRETRA.EG.Tasks.TaskSDK.Dataset.DatasetTypes.ResultsSavable;
            // Builds the name from a fixed prefix plus the trimmed member name. For a member
            // "SALES ", this gives "AFC1ARIMACorrelationsSALES". When ActiveData.Exists is false,
            // the name is just "AFC1ARIMACorrelations". The same pattern repeats for AFC2 to AFC5.
            OutCorrelations.RootName = string.Format("AFC1ARIMACorrelations{0}", ActiveData.Exists ? ActiveData.Member.Trim() : string.Empty);
            OutCorrelations.GARRETRAOption = "OUTCOV";
            OutCorrelations.ShowLabel = true;
            OutCorrelations.TabCount = 2;
            // This description uses the key IDS_CORRELATIONS_OUT_LABEL, unlike the other sets,
            // whose keys follow the "<Name>.Description" pattern.
            OutCorrelations.Description.ID = new GARRETRA.EG.Tasks.TaskSDK.ResourceID("IDS_CORRELATIONS_OUT_LABEL", TaskTranslate);
            // Parameters[0] fills the description's first placeholder from the ShortName of
            // ActiveData, so the label names the input table.
            OutCorrelations.Description.ID.Parameters[0] = new GARRETRA.EG.Tasks.TaskSDK.Parameter(ActiveData, "ShortName");
            OutCorrelations.Condition.SetExpression(@"pBool:Properties_SaveCorrelations", this);
            this.State.OutputData.Add(OutCorrelations);

            // -- Output Data: OutParameterEstimates
            GARRETRA.EG.Tasks.TaskSDK.Dataset OutParameterEstimates = new GARRETRA.EG.Tasks.TaskSDK.Dataset("OutParameterEstimates", this);
            OutParameterEstimates.DatasetType = GARRETRA.EG.Tasks.TaskSDK.Dataset.DatasetTypes.ResultsSavable;
            OutParameterEstimates.RootName = string.Format("AFC2ARIMAParamEst{0}", ActiveData.Exists ? ActiveData.Member.Trim() : string.Empty);
            OutParameterEstimates.GARRETRAOption = "OUTEST";
            OutParameterEstimates.ShowLabel = true;
            OutParameterEstimates.TabCount = 2;
            OutParameterEstimates.Description.ID = new GARRETRA.EG.Tasks.TaskSDK.ResourceID("OutParameterEstimates.Description", TaskTranslate);
            OutParameterEstimates.Description.ID.Parameters[0] = new GARRETRA.EG.Tasks.TaskSDK.Parameter(ActiveData, "ShortName");
            OutParameterEstimates.Condition.SetExpression(@"pBool:Properties_SaveParameterEstimates", this);
            this.State.OutputData.Add(OutParameterEstimates);

            // -- Output Data: OutDiagnosticStatistics
            GARRETRA.EG.Tasks.TaskSDK.Dataset OutDiagnosticStatistics = new GARRETRA.EG.Tasks.TaskSDK.Dataset("OutDiagnosticStatistics", this);
            OutDiagnosticStatistics.DatasetType = GARRETRA.EG.Tasks.TaskSDK.Dataset.DatasetTypes.ResultsSavable;
            OutDiagnosticStatistics.RootName = string.Format("AFC3ARIMADiagStats{0}", ActiveData.Exists ? ActiveData.Member.Trim() : string.Empty);
            OutDiagnosticStatistics.GARRETRAOption = "OUTSTAT";
            OutDiagnosticStatistics.ShowLabel = true;
            OutDiagnosticStatistics.TabCount = 2;
            OutDiagnosticStatistics.Description.ID = new GARRETRA.EG.Tasks.TaskSDK.ResourceID("OutDiagnosticStatistics.Description", TaskTranslate);
            OutDiagnosticStatistics.Description.ID.Parameters[0] = new GARRETRA.EG.Tasks.TaskSDK.Parameter(ActiveData, "ShortName");
            OutDiagnosticStatistics.Condition.SetExpression(@"pBool:Properties_SaveDiagnosticStatistics", this);
            this.State.OutputData.Add(OutDiagnosticStatistics);

            // -- Output Data: OutModelEstimates
            GARRETRA.EG.Tasks.TaskSDK.Dataset OutModelEstimates = new GARRETRA.EG.Tasks.TaskSDK.Dataset("OutModelEstimates", this);
            OutModelEstimates.DatasetType = GARRETRA.EG.Tasks.TaskSDK.Dataset.DatasetTypes.ResultsSavable;
            OutModelEstimates.RootName = string.Format("AFC4ARIMAModelEst{0}", ActiveData.Exists ? ActiveData.Member.Trim() : string.Empty);
            OutModelEstimates.GARRETRAOption = "OUTMODEL";
            OutModelEstimates.ShowLabel = true;
            OutModelEstimates.TabCount = 2;
            OutModelEstimates.Description.ID = new GARRETRA.EG.Tasks.TaskSDK.ResourceID("OutModelEstimates.Description", TaskTranslate);
            OutModelEstimates.Description.ID.Parameters[0] = new GARRETRA.EG.Tasks.TaskSDK.Parameter(ActiveData, "ShortName");
            OutModelEstimates.Condition.SetExpression(@"pBool:Properties_SaveModelEstimates", this);
            this.State.OutputData.Add(OutModelEstimates);

            // -- Output Data: OutForecasts
            GARRETRA.EG.Tasks.TaskSDK.Dataset OutForecasts = new GARRETRA.EG.Tasks.TaskSDK.Dataset("OutForecasts", this);
            OutForecasts.DatasetType = GARRETRA.EG.Tasks.TaskSDK.Dataset.DatasetTypes.ResultsSavable;
            OutForecasts.RootName = string.Format("AFC5ARIMAForecastData{0}", ActiveData.Exists ? ActiveData.Member.Trim() : string.Empty);
            OutForecasts.GARRETRAOption = "OUT";
            OutForecasts.ShowLabel = true;
            OutForecasts.TabCount = 2;
            OutForecasts.Description.ID = new GARRETRA.EG.Tasks.TaskSDK.ResourceID("OutForecasts.Description", TaskTranslate);
            OutForecasts.Description.ID.Parameters[0] = new GARRETRA.EG.Tasks.TaskSDK.Parameter(ActiveData, "ShortName");
            this.State.OutputData.Add(OutForecasts);

            // -- Output Data: OutTempForecasts
            GARRETRA.EG.Tasks.TaskSDK.Dataset OutTempForecasts = new GARRETRA.EG.Tasks.TaskSDK.Dataset("OutTempForecasts", this);
            OutTempForecasts.DatasetType = GARRETRA.EG.Tasks.TaskSDK.Dataset.DatasetTypes.FullTempDataset;
            OutTempForecasts.RootName = "TMP2TempTableForecastData";
            OutTempForecasts.GARRETRAOption = "OUT";
            OutTempForecasts.ShowLabel = true;
            OutTempForecasts.TabCount = 2;
            // This set reuses the OutForecasts.Description resource and its parameter, so the temp
            // forecast set is labelled the same as the saved one.
            OutTempForecasts.Description.ID = new GARRETRA.EG.Tasks.TaskSDK.ResourceID("OutForecasts.Description", TaskTranslate);
            OutTempForecasts.Description.ID.Parameters[0] = new GARRETRA.EG.Tasks.TaskSDK.Parameter(ActiveData, "ShortName");
            // The condition holds only when forecasts are not saved and at least one of the
            // forecast or residuals plots is shown. For example, SaveForecasts false with
            // ShowResidualsPlot true passes it. SaveForecasts true fails it, whatever the plot
            // settings are.
            OutTempForecasts.Condition.SetExpression(@"!pBool:Properties_SaveForecasts & (pBool:Properties_ShowForecastDataPlot | pBool:Properties_ShowResidualsPlot)", this);
            this.State.OutputData.Add(OutTempForecasts);

            // -- Output Data: OutPlot
            GARRETRA.EG.Tasks.TaskSDK.Dataset OutPlot = new GARRETRA.EG.Tasks.TaskSDK.Dataset("OutPlot", this);
            OutPlot.DatasetType = GARRETRA.EG.Tasks.TaskSDK.Dataset.DatasetTypes.FullTempDataset;
            OutPlot.RootName = "TMP3TempTablePlotData";
            OutPlot.GARRETRAOption = "OUT";
            OutPlot.ShowLabel = true;
            OutPlot.TabCount = 2;
            OutPlot.Description.ID = new GARRETRA.EG.Tasks.TaskSDK.ResourceID("OutPlot.Description", TaskTranslate);
            // All five parts must hold: forecast plot on, actuals with one-step on, forecast
            // confidence limits on, prediction confidence limits off, and roleCount:RoleBY=0.
            // Assigning even one BY variable therefore fails the condition.
            OutPlot.Condition.SetExpression(@"pBool:Properties_ShowForecastDataPlot & pBool:Properties_IncludeActualAndOneStep & pBool:Properties_ConfidenceLimitsOfForecasts & !pBool:Properties_ConfidenceLimitsOfPredictions & roleCount:RoleBY=0", this);
            this.State.OutputData.Add(OutPlot);

            // -- Output Data: NewTimeID
            GARRETRA.EG.Tasks.TaskSDK.Dataset NewTimeID = new GARRETRA.EG.Tasks.TaskSDK.Dataset("NewTimeID", this);
            NewTimeID.DatasetType = GARRETRA.EG.Tasks.TaskSDK.Dataset.DatasetTypes.FullTempDataset;
            NewTimeID.RootName = "TMP4TempTableNewTimeID";
            // NewTimeID is the only dataset here with AutoName set to true.
            NewTimeID.AutoName = true;
            NewTimeID.Condition.SetExpression(@"pBool:PropPseudoVarTimeId", this);
            this.State.OutputData.Add(NewTimeID);

            // update conditions for O/P data
            UpdateOutputDatasets_Conditions();
        }

        /// <summary>
        /// Builds one task view. It holds the standard Data panel, three group panels
        /// (Identification, Estimation, Forecasting) each filled with child panels through
        /// AddPanel(child, parent), and then the standard Output panel. It also attaches property
        /// panels to the BY and TimeID roles. Panels are added in the order they should appear.
        /// </summary>
        public override void DefineViews()
        {
            // -- Task View: View
            GARRETRA.EG.Tasks.TaskSDK.TaskView taskView = new GARRETRA.EG.Tasks.TaskSDK.TaskView();
            taskView.AddPanel(GARRETRA.EG.Tasks.TaskSDK.TaskView.StandardPanels.Data, 10020);
            // The group panel's caption comes from TaskString with the key
            // "Identification.PanelName". The other two groups follow the same "<Group>.PanelName"
            // pattern.
            GARRETRA.EG.Tasks.TaskSDK.TaskPanel Identification = new GARRETRA.EG.Tasks.TaskSDK.TaskPanel(TaskString("Identification.PanelName"));
            taskView.AddPanel(Identification);
            // Passing the Identification panel as the second argument nests this panel under that
            // group rather than at the top level.
            taskView.AddPanel(new IdentificationDifferencingPanel(), Identification);
            taskView.AddPanel(new IdentificationStationarityTestsPanel(), Identification);
            taskView.AddPanel(new IdentificationPlotsAndResultsPanel(), Identification);
            GARRETRA.EG.Tasks.TaskSDK.TaskPanel Estimation = new GARRETRA.EG.Tasks.TaskSDK.TaskPanel(TaskString("Estimation.PanelName"));
            taskView.AddPanel(Estimation);
            taskView.AddPanel(new EstimationEnablementPanel(), Estimation);
            taskView.AddPanel(new EstimationModelDefinitionPanel(), Estimation);
            taskView.AddPanel(new EstimationOptionsPanel(), Estimation);
            taskView.AddPanel(new EstimationResultsPanel(), Estimation);
            GARRETRA.EG.Tasks.TaskSDK.TaskPanel Forecasting = new GARRETRA.EG.Tasks.TaskSDK.TaskPanel(TaskString("Forecasting.PanelName"));
            taskView.AddPanel(Forecasting);
            taskView.AddPanel(new ForecastingEnablementPanel(), Forecasting);
            // The forecasting options panel is kept in the ForecastingOptionsPanel member instead
            // of a local, so other members of the class can reach the same instance that this view
            // shows.
            ForecastingOptionsPanel = new ForecastingOptionsPanel();
            taskView.AddPanel(ForecastingOptionsPanel, Forecasting);
            taskView.AddPanel(new ForecastingPlotsAndResultsPanel(), Forecasting);
            taskView.AddPanel(GARRETRA.EG.Tasks.TaskSDK.TaskView.StandardPanels.Output);
            // The role name "RoleBY" is the same one counted in the OutPlot condition. Variables
            // placed in this role get ByPropertiesPanel as their property control.
            taskView.SetPropertyControlForRoleVariables(this.State.Roles["RoleBY"], new GARRETRA.EG.Tasks.TaskSDK.ByPropertiesPanel(this));
            // The TimeID role control also receives State.Variables["NewTimeID"]. That is a task
            // variable, which is separate from the NewTimeID output dataset declared above.
            taskView.SetPropertyControlForRoleVariables(
                this.State.Roles["RoleTimeID"],
                this.State.Variables["NewTimeID"],
                new GARRETRA.EG.Tasks.CommonTaskClasses.TimeIDPropertyPanel(this));
            // The view is added to Views only after every panel and role control has been set up.
            this.Views.Add(taskView);
        }
    }
}
