/*
 * Registers every user-facing setting of the ARIMA forecasting task as a property object on
 * State.Properties, grouped under three stored-process category resources: Stage1Identification,
 * Stage2Estimation and Stage3Forecasting. Each property takes its description from a TaskTranslate
 * resource ID and gets a default, bounds and formatting fields such as TabCount, ShowEquals,
 * TrueCode and GARRETRAOption. Properties depend on each other only through Condition expression
 * strings that name other properties. These form a chain: Properties_PerformEstimationStep gates
 * the estimation settings and Properties_PerformForecastStep, and that second checkbox gates the
 * forecasting settings. Both checkboxes default to false, so the estimation and forecasting
 * conditions start out false.
 */
using System;
using GARRETRA.EG.Tasks.TaskSDK;
using GARRETRA.EG.Tasks.CommonTaskClasses;

namespace GARRETRA.EG.Tasks.ARIMAForecasting
{
	public partial class ARIMAForecastingModel : TaskModel
	{
		/// <summary>
		/// Each call builds new property objects bound to this model and appends them in a fixed
		/// order. Every Condition string names a property appended earlier in this method, or the
		/// RoleTimeID role. Because those links are plain strings, renaming a property means
		/// updating every expression that mentions it; the compiler will not catch a stale name.
		/// </summary>
		public override void DefineProperties()
		{
			// The base definitions run first, so anything the base class registers comes before
			// the properties appended below.
			base.DefineProperties();
			// Stage 1: Identification
			// Output Data shared with Stage 2: Estimation 
			# pragma warning disable 219
			OutputDataCollection outputData = State.OutputData;
			#pragma warning restore 219
			// Create New Time ID
			PropertyBool pb = new PropertyBool("Properties_CreateNewTimeID", this);
			pb.Description.ID = new ResourceID("PropCreateNewTimeID.Description", TaskTranslate);
			pb.Value = false;
			pb.FalseWhenDisabled = true;
			pb.Parameterizable = false;
			State.Properties.Add(pb);

			// Pseudo variable Time ID
			PropertyBool pbool = new PropertyBool("PropPseudoVarTimeId", this);
			// Unlike its neighbours, this property gets no description resource, no stored-process
			// category and no condition, only a false default and Parameterizable turned off.
			pbool.Parameterizable = false; 
			pbool.Value = false;
			State.Properties.Add(pbool);

			// Variable name for New Time ID
			PropertyString ps2 = new PropertyString("Properties_CreateNewTimeIDName", this);
			ps2.Description.ID = new ResourceID("PropCreateNewTimeIDName.Description", TaskTranslate);
			// The default name comes from the task's string resources through TaskString, not from
			// a literal, so changing it means editing the resource entry.
			ps2.Value = TaskString("PropCreateNewTimeIDName.DefaultValue");
			ps2.AppendCRLF = false;
			ps2.ShowEquals = false;
			ps2.TabCount = 0;
			// The name field depends on the "Properties_CreateNewTimeID" checkbox above. That
			// checkbox defaults to false, so the condition starts out false.
			ps2.Condition.SetExpression("pBool:Properties_CreateNewTimeID", this);
			ps2.Parameterizable = false;
			State.Properties.Add(ps2);

			// 1: Perform Log Difference
			PropertyBool pb2 = new PropertyBool("Properties_PerformDifference", this);
			pb2.Description.ID = new ResourceID("PropPerformDifference.Description", TaskTranslate);
			pb2.Value = false;
			pb2.AppendCRLFWhenFalse = true;
			// The false branch is given a single space rather than an empty string as its code,
			// and AppendCRLFWhenFalse is set alongside it.
			pb2.FalseCode = " ";
			// This Stage1Identification category tag repeats on each stage-one setting through
			// Properties_SuppressID; the stage-two and stage-three blocks use their own category
			// keys.
			pb2.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage1Identification", TaskTranslate);
			State.Properties.Add(pb2);

			// 2: Differencing Lags (Groupbox)
			PropertyUserItemList pList3 = new PropertyUserItemList("Properties_DifferencingLags", this);
			pList3.Description.ID = new ResourceID("PropDifferencingLags.Description", TaskTranslate);
			pList3.ShowParenthesis = true;
			pList3.ShowEquals = false;
			pList3.TabCount = 0;
			// The list starts with the single item "1", inside the 0 to 1000 range set on the next
			// two lines. The range-expansion settings use "," as their delimiter.
			pList3.Items.Add("1");	
			pList3.MinimumValue = 0;
			pList3.MaximumValue = 1000;
			pList3.ExpansionDelimiter = ",";
			pList3.ExpandRangeValues = true;
			// Gated by the "Properties_PerformDifference" checkbox, which defaults to false, so
			// the lag list's condition starts out false.
			pList3.Condition.SetExpression("pBool:Properties_PerformDifference", this);
			pList3.ListType = PropertyUserItemList.ListTypes.LimitedRangeList;
			pList3.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage1Identification", TaskTranslate);
			State.Properties.Add(pList3);

			// 3: Stationarity Tests (Radio Buttons)
			PropertyOptionList pList1 = new PropertyOptionList("Properties_StationarityTests", this);
			pList1.Description.ID = new ResourceID("PropStationarityTests.Description", TaskTranslate);
			// All four stationarity options are added with an empty code string, unlike the
			// estimation method options further down, which carry "METHOD=..." text.
			pList1.Options.Add("_None","", new ResourceID("PropStationarityTests.Options.None", TaskTranslate));
			pList1.Options.Add("_PhillipsPerron","", new ResourceID("PropStationarityTests.Options.PhillipsPerron", TaskTranslate));
			pList1.Options.Add("_RandomWalk","", new ResourceID("PropStationarityTests.Options.RandomWalk", TaskTranslate));
			pList1.Options.Add("_DickeyFuller","", new ResourceID("PropStationarityTests.Options.DickeyFuller", TaskTranslate));
			// The default is looked up by its key in the Options collection, so this assignment
			// has to follow the Options.Add call for "_None".
			pList1.Value = pList1.Options["_None"];
			pList1.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage1Identification", TaskTranslate);
			State.Properties.Add(pList1);

			// 3a Seasonal Lag (Dickey-Fuller Seasonal Lag) (GARRETRA Label)
			PropertyString ps3 = new PropertyString("Properties_SeasonalLagGarretraLabel", this);
			ps3.Description.ID = new ResourceID("PropSeasonalLagGarretraLabel.Description", TaskTranslate);
			ps3.Value = TaskString("PropSeasonalLagGarretraLabel.DefaultValue");
			// This label and the seasonal lag field below share the exact same condition string,
			// so they follow the "_DickeyFuller" option together. Both strings have to be edited
			// as a pair.
			ps3.Condition.SetExpression("pOpList:Properties_StationarityTests._DickeyFuller", this);
			ps3.Parameterizable = false;
			State.Properties.Add(ps3);

			// 3b Seasonal Lag (1 to 12) (1)
			PropertyInt pInt3 = new PropertyInt("Properties_SeasonalLag", this);
			pInt3.Description.ID = new ResourceID("PropSeasonalLag.Description", TaskTranslate);
			// Default 1 sits at the bottom of the allowed 1 to 12 range set on the next two lines.
			pInt3.Value = 1;
			pInt3.Min = 1;
			pInt3.Max = 12;
			pInt3.TabCount = 0;
			pInt3.AppendCRLF = false;
			// The option text "DLAG" is stored on GARRETRAOption, and Validation is set to
			// Optional.
			pInt3.GARRETRAOption = "DLAG";
			pInt3.Validation = Property.ValidationType.Optional;
			pInt3.Condition.SetExpression("pOpList:Properties_StationarityTests._DickeyFuller", this);
			pInt3.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage1Identification", TaskTranslate);
			State.Properties.Add(pInt3);

			// 4: Autoregressive Orders (Label for group) (GARRETRA Label)
			PropertyString ps4 = new PropertyString("Properties_AutoregressiveOrdersGarretraLabel", this);
			ps4.Description.ID = new ResourceID("PropAutoregressiveOrdersGarretraLabel.Description", TaskTranslate);
			ps4.Value = TaskString("PropAutoregressiveOrdersGarretraLabel.DefaultValue");
			// The leading "!" negates the test. The condition is true for any stationarity option
			// except "_None", so with the default "_None" it starts out false.
			ps4.Condition.SetExpression("!pOpList:Properties_StationarityTests._None", this);
			ps4.Parameterizable = false;
			State.Properties.Add(ps4);

			// 4: Autoregressive Orders (List of values) (0, 1, 2)
			PropertyUserItemList pList4 = new PropertyUserItemList("Properties_AutoregressiveOrders", this);
			pList4.Description.ID = new ResourceID("PropAutoregressiveOrders.Description", TaskTranslate);
			pList4.ShowParenthesis = true;
			pList4.AppendCRLF = false;
			pList4.AppendSemicolon = false;
			pList4.TabCount = 0;
			pList4.ListType = PropertyUserItemList.ListTypes.LimitedRangeList;
			pList4.ExpandRangeValues = true;
			pList4.ExpansionDelimiter = ",";
			pList4.ShowDelimiter = true;
			pList4.Delimiter = ',';
			// The default is one item holding the whole text "0, 1, 2". The ',' Delimiter with
			// ShowDelimiter and the "," ExpansionDelimiter all use the same comma.
			pList4.Items.Add("0, 1, 2");
			pList4.MinimumValue = 0;
			pList4.MaximumValue = 1000;
			// The validation handler is added with +=, so it joins any handlers already attached
			// to Validation.Method instead of replacing them.
			pList4.Validation.Method += new PropertyStringValidationHandler(_AutoregressiveOrders_OnValidating);
			// This condition matches the label before it and the example label after it character
			// for character. All three entries switch together only while the strings stay
			// identical.
			pList4.Condition.SetExpression("!pOpList:Properties_StationarityTests._None", this);
			pList4.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage1Identification", TaskTranslate);
			State.Properties.Add(pList4);

			// 4: Autoregressive Orders (Example) (GARRETRA Label)
			PropertyString ps5 = new PropertyString("Properties_AutoregressiveOrdersExampleGarretraLabel", this);
			ps5.Description.ID = new ResourceID("PropAutoregressiveOrdersExampleGarretraLabel.Description", TaskTranslate);
			ps5.Value = TaskString("PropAutoregressiveOrdersExampleGarretraLabel.DefaultValue");
			ps5.Condition.SetExpression("!pOpList:Properties_StationarityTests._None", this);
			ps5.Parameterizable = false;
			State.Properties.Add(ps5);

			// 5: Show Actual Values Plot (Group box)
			PropertyBool pb7 = new PropertyBool("Properties_ShowActualValuesPlot", this);
			pb7.Description.ID = new ResourceID("PropShowActualValuesPlot.Description", TaskTranslate);
			pb7.Value = false;
			// This plot checkbox has no condition, so its availability does not depend on the
			// stationarity test or differencing choices above.
			pb7.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage1Identification", TaskTranslate);
			State.Properties.Add(pb7);  

			// 6: Number of Lags (24)
			PropertyInt pInt2 = new PropertyInt("Properties_NumLags", this);
			pInt2.Description.ID = new ResourceID("PropNumLags.Description", TaskTranslate);
			pInt2.Value = 24;
			pInt2.Min = 1;
			// Int16.MaxValue caps the value at 32767, against a minimum of 1 and a default of 24.
			pInt2.Max = Int16.MaxValue;
			pInt2.TabCount = 2;
			pInt2.ShowEquals = true;
			// "NLAG" is stored as the GARRETRAOption, and TabCount is 2 with ShowEquals on.
			pInt2.GARRETRAOption = "NLAG";
			pInt2.Validation = Property.ValidationType.Optional;
			pInt2.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage1Identification", TaskTranslate);
			State.Properties.Add(pInt2);

			// 7: Save Estimated Correlations (in intermediate Stage 1: Identification (estimatedCorrelations table)(porp)
			PropertyBool pb3 = new PropertyBool("Properties_SaveCorrelations", this);
			pb3.Description.ID = new ResourceID("PropSaveCorrelations.Description", TaskTranslate);
			pb3.Value = false;
			pb3.TabCount = 2;
			pb3.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage1Identification", TaskTranslate);
			State.Properties.Add(pb3);

			// 8: Suppress Identification Statistics
			PropertyBool pb6 = new PropertyBool("Properties_SuppressID", this);
			pb6.Description.ID = new ResourceID("PropSuppressID.Description", TaskTranslate);
			pb6.Value = false;
			pb6.TabCount = 2;
			pb6.AppendSemicolon = false;
			// When true, the code "NOPRINT" is used. AppendSemicolon is turned off for this
			// checkbox, unlike the other checkboxes, which leave it unset.
			pb6.TrueCode = "NOPRINT";
			pb6.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage1Identification", TaskTranslate);
			State.Properties.Add(pb6);

			// 9: Stage 2: Estimation (Perform Estimation Step) (Check)
			PropertyBool pb4 = new PropertyBool("Properties_PerformEstimationStep", this);
			pb4.Description.ID = new ResourceID("PropPerformEstimationStep.Description", TaskTranslate);
			// Defaults to false. This checkbox is the condition for every stage-two entry below
			// and for Properties_PerformForecastStep, so clearing it turns off the whole
			// estimation and forecasting chain.
			pb4.Value = false;
			pb4.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage2Estimation", TaskTranslate);
			State.Properties.Add(pb4);

			// 10: Estimation Informational Text (GARRETRA Label)
			PropertyString ps6 = new PropertyString("Properties_EstimationInformationalTextGarretraLabel", this);
			ps6.Description.ID = new ResourceID("PropEstimationInformationalTextGarretraLabel.Description", TaskTranslate);
			// The text comes from a resource key ending in ".Value" rather than ".DefaultValue".
			// The label has no condition, so it does not follow the estimation checkbox.
			ps6.Value = TaskString("PropEstimationInformationalTextGarretraLabel.Value");
			ps6.Parameterizable = false;
			State.Properties.Add(ps6);

			// 11 Model Definition (Group) box
			PropertyNull pNull2 = new PropertyNull("Properties_ModelDefinitionGarretraPlainGroupBox", this);
			pNull2.Description.ID = new ResourceID("PropModelDefinitionGarretraPlainGroupBox.Description", TaskTranslate);
			// PropertyNull entries get only a description and a condition, with no value or
			// formatting. All three group-box entries here use the estimation checkbox as their
			// condition.
			pNull2.Condition.SetExpression("pBool:Properties_PerformEstimationStep", this);
			State.Properties.Add(pNull2);

			// 11a Autoregressive GARRETRA Plain Group Box (Group) box
			PropertyNull pNull3 = new PropertyNull("Properties_AutoregressiveGarretraPlainGroupBox", this);
			pNull3.Description.ID = new ResourceID("PropAutoregressiveGarretraPlainGroupBox.Description", TaskTranslate);
			pNull3.Condition.SetExpression("pBool:Properties_PerformEstimationStep", this);
			State.Properties.Add(pNull3);

			// 11b Moving Average GARRETRA Plain Group Box (Group) box
			PropertyNull pNull4 = new PropertyNull("Properties_MovingAverageGarretraPlainGroupBox", this);
			pNull4.Description.ID = new ResourceID("PropMovingAverageGarretraPlainGroupBox.Description", TaskTranslate);
			pNull4.Condition.SetExpression("pBool:Properties_PerformEstimationStep", this);
			State.Properties.Add(pNull4);

			// 12 AR Factors (List of Orders)
			PropertyUserItemList pList6 = new PropertyUserItemList("Properties_ARFactors", this);
			pList6.Description.ID = new ResourceID("PropARFactors.Description", TaskTranslate);
			// The AR list is configured as "P" with ShowGARRETRAOption and ShowEquals on. Items
			// are joined with a space and wrapped in the "(" and ")" prefix and suffix, with
			// KeepItemsGrouped and the GroupedLimitedRangeList type.
			pList6.GARRETRAOption = "P";
			pList6.ShowGARRETRAOption = true;
			pList6.ShowEquals = true;
			pList6.Delimiter = ' ';
			pList6.ExpandRangeValues = true;
			pList6.ExpansionDelimiter = ",";
			pList6.ItemPrefix = "(";
			pList6.ItemSuffix = ")";
			pList6.KeepItemsGrouped = true;
			pList6.TabCount = 2;
			pList6.MinimumValue = 0;
			// This list allows values up to Int16.MaxValue (32767), while the stage-one lists stop
			// at 1000.
			pList6.MaximumValue = Int16.MaxValue;
			pList6.ListType = PropertyUserItemList.ListTypes.GroupedLimitedRangeList;
			pList6.Condition.SetExpression("pBool:Properties_PerformEstimationStep", this);
			pList6.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage2Estimation", TaskTranslate);
			State.Properties.Add(pList6);

			// 13 MA Factors (List of Orders)
			PropertyUserItemList pList7 = new PropertyUserItemList("Properties_MAFactors", this);
			pList7.Description.ID = new ResourceID("PropMAFactors.Description", TaskTranslate);
			// This list mirrors the AR factors list except for the option text "Q" and the order
			// in which its fields are assigned. Keep the two in step when changing either.
			pList7.GARRETRAOption = "Q";
			pList7.ShowGARRETRAOption = true;
			pList7.ShowEquals = true;
			pList7.Delimiter = ' ';
			pList7.ExpandRangeValues = true;
			pList7.ExpansionDelimiter = ",";
			pList7.ItemPrefix = "(";
			pList7.ItemSuffix = ")";
			pList7.TabCount = 2;
			pList7.MinimumValue = 0;
			pList7.MaximumValue = Int16.MaxValue;
			pList7.ListType = PropertyUserItemList.ListTypes.GroupedLimitedRangeList;
			pList7.KeepItemsGrouped = true;
			pList7.Condition.SetExpression("pBool:Properties_PerformEstimationStep", this);
			pList7.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage2Estimation", TaskTranslate);
			State.Properties.Add(pList7);

			// 14: Estimation Method (Label)
			PropertyString ps7 = new PropertyString("Properties_EstimationMethodGarretraLabel", this);
			ps7.Description.ID = new ResourceID("PropEstimationMethodGarretraLabel.Description", TaskTranslate);
			ps7.Condition.SetExpression("pBool:Properties_PerformEstimationStep", this);
			ps7.Parameterizable = false;
			State.Properties.Add(ps7);

			// 14: Estimation Method (Radio Buttons)
			PropertyOptionList pList5 = new PropertyOptionList("Properties_EstimationMethod", this);
			pList5.Description.ID = new ResourceID("PropEstimationMethod.Description", TaskTranslate);
			// Each estimation option carries its full code text, for example "METHOD=ML", unlike
			// the stationarity options, whose codes are empty.
			pList5.Options.Add("_ML","METHOD=ML", new ResourceID("PropEstimationMethod.Options.ML", TaskTranslate));
			pList5.Options.Add("_ULS","METHOD=ULS", new ResourceID("PropEstimationMethod.Options.ULS", TaskTranslate));
			pList5.Options.Add("_CLS","METHOD=CLS", new ResourceID("PropEstimationMethod.Options.CLS", TaskTranslate));
			pList5.TabCount = 2;
			// The default is "_CLS", taken from Options after all three options are added.
			pList5.Value = pList5.Options["_CLS"];
			pList5.Condition.SetExpression("pBool:Properties_PerformEstimationStep", this);
			pList5.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage2Estimation", TaskTranslate);
			State.Properties.Add(pList5);

			// 15: Maximum Iterations Garretra Label
			PropertyString ps8 = new PropertyString("Properties_MaxIterationsGarretraLabel", this);
			ps8.Description.ID = new ResourceID("PropMaxIterationsGarretraLabel.Description", TaskTranslate);
			ps8.Condition.SetExpression("pBool:Properties_PerformEstimationStep", this);
			ps8.Parameterizable = false;
			State.Properties.Add(ps8);

			// 15: Maximum Iterations
			PropertyInt pInt6 = new PropertyInt("Properties_MaxIterations", this);
			pInt6.Description.ID = new ResourceID("PropMaxIterations.Description", TaskTranslate);
			// Default of 50, within 1 to 32767.
			pInt6.Value = 50;
			pInt6.Min = 1;
			pInt6.Max = Int16.MaxValue;
			pInt6.TabCount = 2;
			pInt6.GARRETRAOption = "MAXITER";
			pInt6.ShowEquals = true;
			pInt6.Validation = Property.ValidationType.Optional;
			pInt6.Condition.SetExpression("pBool:Properties_PerformEstimationStep", this);
			pInt6.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage2Estimation", TaskTranslate);
			State.Properties.Add(pInt6);		

			// 16: Plot Autocorrelations
			PropertyBool pb8 = new PropertyBool("Properties_PlotAutocorrelations", this);
			pb8.Description.ID = new ResourceID("PropPlotAutocorrelations.Description", TaskTranslate);
			pb8.Value = false;
			pb8.TabCount = 2;
			// When true, the code "PLOT" is used. FalseWhenDisabled is set, and the condition ties
			// the checkbox to the estimation step.
			pb8.TrueCode = "PLOT";
			pb8.FalseWhenDisabled = true;
			pb8.Condition.SetExpression("pBool:Properties_PerformEstimationStep", this);
			pb8.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage2Estimation", TaskTranslate);
			State.Properties.Add(pb8);	

			// 17: Drop Mean Term (NOINT)
			PropertyBool pb9 = new PropertyBool("Properties_DropMeanTerm", this);
			pb9.Description.ID = new ResourceID("PropDropMeanTerm.Description", TaskTranslate);
			pb9.Value = false;
			pb9.TabCount = 2;
			// When true, the code "NOINT" is used, with the same FalseWhenDisabled and
			// estimation-step condition as the plot checkbox above.
			pb9.TrueCode = "NOINT";
			pb9.FalseWhenDisabled = true;
			pb9.Condition.SetExpression("pBool:Properties_PerformEstimationStep", this);
			pb9.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage2Estimation", TaskTranslate);
			State.Properties.Add(pb9);		

			// 18: Save Parameter Estimates
			PropertyBool pb10 = new PropertyBool("Properties_SaveParameterEstimates", this);
			pb10.Description.ID = new ResourceID("PropSaveParameterEstimates.Description", TaskTranslate);
			pb10.Value = false;
			// The three save checkboxes that follow have no TrueCode, only FalseWhenDisabled and
			// the estimation-step condition.
			pb10.FalseWhenDisabled = true;
			pb10.Condition.SetExpression("pBool:Properties_PerformEstimationStep", this);
			pb10.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage2Estimation", TaskTranslate);
			State.Properties.Add(pb10);		

			// 19: Save Diagnostic Statistics
			PropertyBool pb11 = new PropertyBool("Properties_SaveDiagnosticStatistics", this);
			pb11.Description.ID = new ResourceID("PropSaveDiagnosticStatistics.Description", TaskTranslate);
			pb11.Value = false;
			pb11.FalseWhenDisabled = true;
			pb11.Condition.SetExpression("pBool:Properties_PerformEstimationStep", this);
			pb11.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage2Estimation", TaskTranslate);
			State.Properties.Add(pb11);		

			// 20: Save Model Estimates
			PropertyBool pb12 = new PropertyBool("Properties_SaveModelEstimates", this);
			pb12.Description.ID = new ResourceID("PropSaveModelEstimates.Description", TaskTranslate);
			pb12.Value = false;
			pb12.FalseWhenDisabled = true;
			pb12.Condition.SetExpression("pBool:Properties_PerformEstimationStep", this);
			pb12.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage2Estimation", TaskTranslate);
			State.Properties.Add(pb12);		

			// 21: Suppress Displayed Estimation Output
			PropertyBool pb13 = new PropertyBool("Properties_SuppressDisplayedEstimationOutput", this);
			pb13.Description.ID = new ResourceID("PropSuppressDisplayedEstimationOutput.Description", TaskTranslate);
			pb13.Value = false;
			// When true, the code "NOPRINT" is used, the same text the stage-one suppress checkbox
			// uses.
			pb13.TrueCode = "NOPRINT";
			pb13.TabCount = 2;
			pb13.FalseWhenDisabled = true;
			pb13.Condition.SetExpression("pBool:Properties_PerformEstimationStep", this);
			pb13.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage2Estimation", TaskTranslate);
			State.Properties.Add(pb13);		

			// 22: Stage 3: Forecasting (check)
			PropertyBool pb5 = new PropertyBool("Properties_PerformForecastStep", this);
			pb5.Description.ID = new ResourceID("PropPerformForecastStep.Description", TaskTranslate);
			pb5.Value = false;
			pb5.FalseWhenDisabled = true;
			// The forecast checkbox is conditioned on the estimation checkbox, and the stage-three
			// entries below are conditioned on this one. A forecasting setting therefore needs
			// both Properties_PerformEstimationStep and Properties_PerformForecastStep.
			pb5.Condition.SetExpression("pBool:Properties_PerformEstimationStep", this);
			pb5.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage3Forecasting", TaskTranslate);
			State.Properties.Add(pb5);

			// Time Interval (Group box)
			PropertyNull pNull1 = new PropertyNull("Properties_TimeIntervalGarretraPlainGroupBox", this);
			pNull1.Description.ID = new ResourceID("PropTimeIntervalGarretraPlainGroupBox.Description", TaskTranslate);
			// The time-interval group box depends only on the forecast checkbox, while the
			// interval option list itself has no condition.
			pNull1.Condition.SetExpression("pBool:Properties_PerformForecastStep", this);
			State.Properties.Add(pNull1);

			// Time Interval 
			PropertyOptionList pList8 = new PropertyOptionList("Properties_TimeInterval", this);
			pList8.Description.ID = new ResourceID("PropTimeInterval.Description", TaskTranslate);
			// Each calendar option's code is "INTERVAL=" followed by its unit, and each
			// Options.Add call here passes false as a fourth argument.
			pList8.Options.Add("_YEAR","INTERVAL=YEAR", new ResourceID("PropTimeInterval.Options.YEAR", TaskTranslate), false);
			pList8.Options.Add("_SEMIYEAR","INTERVAL=SEMIYEAR", new ResourceID("PropTimeInterval.Options.SEMIYEAR", TaskTranslate), false);
			pList8.Options.Add("_QTR","INTERVAL=QTR", new ResourceID("PropTimeInterval.Options.QTR", TaskTranslate), false);
			pList8.Options.Add("_MONTH","INTERVAL=MONTH", new ResourceID("PropTimeInterval.Options.MONTH", TaskTranslate), false);
			pList8.Options.Add("_SEMIMONTH","INTERVAL=SEMIMONTH", new ResourceID("PropTimeInterval.Options.SEMIMONTH", TaskTranslate), false);
			pList8.Options.Add("_TENDAY","INTERVAL=TENDAY", new ResourceID("PropTimeInterval.Options.TENDAY", TaskTranslate), false);
			pList8.Options.Add("_WEEK","INTERVAL=WEEK", new ResourceID("PropTimeInterval.Options.WEEK", TaskTranslate), false);
			pList8.Options.Add("_WEEKDAY","INTERVAL=WEEKDAY", new ResourceID("PropTimeInterval.Options.WEEKDAY", TaskTranslate), false);
			pList8.Options.Add("_DAY","INTERVAL=DAY", new ResourceID("PropTimeInterval.Options.DAY", TaskTranslate), false);
			pList8.Options.Add("_HOUR","INTERVAL=HOUR", new ResourceID("PropTimeInterval.Options.HOUR", TaskTranslate), false);
			pList8.Options.Add("_MINUTE","INTERVAL=MINUTE", new ResourceID("PropTimeInterval.Options.MINUTE", TaskTranslate), false);
			pList8.Options.Add("_SECOND","INTERVAL=SECOND", new ResourceID("PropTimeInterval.Options.SECOND", TaskTranslate), false);
			// "_NUMUNITS" has an empty code. It is the option the condition on the two time-units
			// entries below looks for.
			pList8.Options.Add("_NUMUNITS","", new ResourceID("PropTimeInterval.Options.NUMUNITS", TaskTranslate), false);
			pList8.TabCount = 1;
			// The default is "_MONTH", so the first branch of the time-units condition starts out
			// false.
			pList8.Value = pList8.Options["_MONTH"];
			// "INTERVAL" is also the GARRETRAOption of the time-units integer below, so two
			// properties carry the same option text.
			pList8.GARRETRAOption = "INTERVAL";
			pList8.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage3Forecasting", TaskTranslate);
			State.Properties.Add(pList8);

			// Time Units Per Interval (Garretra Label)
			PropertyString ps9 = new PropertyString("Properties_TimeUnitsPerIntervalGarretraLabel", this);
			ps9.Description.ID = new ResourceID("PropTimeUnitsPerIntervalGarretraLabel.Description", TaskTranslate);
			// Two branches joined by "|", and both require a RoleTimeID variable and the forecast
			// checkbox. The first applies when the first time variable is not a PseudoVariable and
			// Properties_TimeInterval is "_NUMUNITS". The second applies when it is a
			// PseudoVariable and the role's PropStartingGroup interval option is NUM_UNITS. For
			// example, a real date variable with the default "_MONTH" fails both branches.
			ps9.Condition.SetExpression("( (roleCount:RoleTimeID>0) & !(role:RoleTimeID.var(0).classIs(PseudoVariable)) & pOpList:Properties_TimeInterval._NUMUNITS & pBool:Properties_PerformForecastStep) | " + "((roleCount:RoleTimeID>0) & (role:RoleTimeID.var(0).classIs(PseudoVariable)) & (role:RoleTimeID.properties.all(pGroup:PropStartingGroup.pOpList:PropTimeIDInterval.NUM_UNITS)) &  pBool:Properties_PerformForecastStep)", this);
			ps9.Parameterizable = false;
			State.Properties.Add(ps9);

			// Time Units Per Interval
			PropertyInt pInt8 = new PropertyInt("Properties_TimeUnitsPerInterval", this);
			pInt8.Description.ID = new ResourceID("PropTimeUnitsPerInterval.Description", TaskTranslate);
			pInt8.Value = 1;
			pInt8.Min = 1;
			pInt8.Max = Int16.MaxValue;
			pInt8.TabCount = 2;
			pInt8.GARRETRAOption = "INTERVAL";
			pInt8.Validation = Property.ValidationType.Optional;
			// This string is identical to the label's condition above, so the label and the field
			// are enabled together. Any edit must be made to both copies.
			pInt8.Condition.SetExpression("( (roleCount:RoleTimeID>0) & !(role:RoleTimeID.var(0).classIs(PseudoVariable)) & pOpList:Properties_TimeInterval._NUMUNITS & pBool:Properties_PerformForecastStep) | " + "((roleCount:RoleTimeID>0) & (role:RoleTimeID.var(0).classIs(PseudoVariable)) & (role:RoleTimeID.properties.all(pGroup:PropStartingGroup.pOpList:PropTimeIDInterval.NUM_UNITS)) &  pBool:Properties_PerformForecastStep)", this);
			// PropTimeUnitsPerInterval_Changed is attached to this property's StateChanged event,
			// in addition to the condition above.
			pInt8.StateChanged += new StateChangedEventHandler(this.PropTimeUnitsPerInterval_Changed);
			pInt8.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage3Forecasting", TaskTranslate);
			State.Properties.Add(pInt8);

			// Forecast Intervals (label)
			PropertyString ps10 = new PropertyString("Properties_ForecastIntervalsGarretraLabel", this);
			ps10.Description.ID = new ResourceID("PropForecastIntervalsGarretraLabel.Description", TaskTranslate);
			ps10.Condition.SetExpression("pBool:Properties_PerformForecastStep", this);
			ps10.Parameterizable = false;
			State.Properties.Add(ps10);

			// 24: Forecast Intervals
			PropertyInt pInt9 = new PropertyInt("Properties_ForecastIntervals", this);
			pInt9.Description.ID = new ResourceID("PropForecastIntervals.Description", TaskTranslate);
			// Default of 24, range 1 to 32767, with "LEAD" stored as the GARRETRAOption.
			pInt9.Value = 24;
			pInt9.Min = 1;
			pInt9.Max = Int16.MaxValue;
			pInt9.TabCount = 2;
			pInt9.GARRETRAOption = "LEAD";
			pInt9.Validation = Property.ValidationType.Optional;
			pInt9.Condition.SetExpression("pBool:Properties_PerformForecastStep", this);
			pInt9.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage3Forecasting", TaskTranslate);
			State.Properties.Add(pInt9);		

			// Confidence Level (label)
			PropertyString ps11 = new PropertyString("Properties_ConfidenceLevelGarretraLabel", this);
			// This label's description uses the key "PropConfidenceLevelGarretraLabel" as it
			// stands, without the ".Description" suffix used elsewhere.
			ps11.Description.ID = new ResourceID("PropConfidenceLevelGarretraLabel", TaskTranslate);
			ps11.Condition.SetExpression("pBool:Properties_PerformForecastStep", this);
			ps11.Parameterizable = false;
			State.Properties.Add(ps11);

			// Confidence Level
			PropertyConfidenceLevel pc = new PropertyConfidenceLevel("Properties_ConfidenceLevel", this);
			pc.Description.ID = new ResourceID("PropConfidenceLevel.Description", TaskTranslate);
			// The limits run from 0.01 to 99.99 percent, so the preset values 80, 90, 95 and 99
			// all fall inside them.
			pc.MinPercent = .01;
			pc.MaxPercent = 99.99;
			pc.Values.Add(80);
			pc.Values.Add(90);
			pc.Values.Add(95);
			pc.Values.Add(99);
			// Percent is set as the string "95", one of the four presets added above, while the
			// presets themselves are added as numbers.
			pc.Percent = "95";
			pc.ShowPercent = true;
			// OnlyAllowValuesInList is false, and "ALPHA" is stored as the GARRETRAOption.
			pc.OnlyAllowValuesInList = false;
			pc.GARRETRAOption = "ALPHA";
			pc.TabCount = 2;
			pc.Validation = Property.ValidationType.Optional;
			pc.Condition.SetExpression("pBool:Properties_PerformForecastStep", this);
			pc.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage3Forecasting", TaskTranslate);
			State.Properties.Add(pc);

			// Forecasting & Prediction Plots (group box)
			PropertyNull pNull5 = new PropertyNull("Properties_ForecastingPlotsGarretraPlainGroupBox", this);
			pNull5.Description.ID = new ResourceID("PropForecastingPlotsGarretraPlainGroupBox.Description", TaskTranslate);
			pNull5.Condition.SetExpression("pBool:Properties_PerformForecastStep", this);
			State.Properties.Add(pNull5);

			// Show Forecast Data Plot
			PropertyBool pb14 = new PropertyBool("Properties_ShowForecastDataPlot", this);
			pb14.Description.ID = new ResourceID("PropShowForecastDataPlot.Description", TaskTranslate);
			pb14.Value = false;
			pb14.FalseWhenDisabled = true;
			pb14.Condition.SetExpression("pBool:Properties_PerformForecastStep", this);
			pb14.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage3Forecasting", TaskTranslate);
			State.Properties.Add(pb14);

			// Forecast Data Plot Options (group box)
			PropertyNull pNull6 = new PropertyNull("Properties_ForecastDataPlotOptionsGarretraPlainGroupBox", this);
			pNull6.Description.ID = new ResourceID("PropForecastDataPlotOptionsGarretraPlainGroupBox.Description", TaskTranslate);
			// This group box needs both the forecast checkbox and the forecast-plot checkbox, so
			// turning off either one makes its condition false.
			pNull6.Condition.SetExpression("pBool:Properties_PerformForecastStep & pBool:Properties_ShowForecastDataPlot", this);
			State.Properties.Add(pNull6);

			// Include Actual and One-Step Forecast Data
			PropertyBool pb15 = new PropertyBool("Properties_IncludeActualAndOneStep", this);
			pb15.Description.ID = new ResourceID("PropIncludeActualAndOneStep.Description", TaskTranslate);
			// Unlike most checkboxes in this stage, this one and the confidence-limits checkbox
			// after it default to true and do not set FalseWhenDisabled.
			pb15.Value = true;
			pb15.Condition.SetExpression("pBool:Properties_PerformForecastStep", this);
			pb15.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage3Forecasting", TaskTranslate);
			State.Properties.Add(pb15);

			// Confidence Limits of Forecasts
			PropertyBool pb16 = new PropertyBool("Properties_ConfidenceLimitsOfForecasts", this);
			pb16.Description.ID = new ResourceID("PropConfidenceLimitsOfForecasts.Description", TaskTranslate);
			pb16.Value = true;
			pb16.Condition.SetExpression("pBool:Properties_PerformForecastStep", this);
			pb16.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage3Forecasting", TaskTranslate);
			State.Properties.Add(pb16);

			// Confidence Limits of Predictions
			PropertyBool pb17 = new PropertyBool("Properties_ConfidenceLimitsOfPredictions", this);
			pb17.Description.ID = new ResourceID("PropConfidenceLimitsOfPredictions.Description", TaskTranslate);
			pb17.Value = false;
			pb17.FalseWhenDisabled = true;
			// The condition ANDs three checkboxes: the forecast step, actual and one-step data,
			// and forecast confidence limits. Clearing any one of them makes it false, and the
			// forecast step starts out false.
			pb17.Condition.SetExpression("pBool:Properties_PerformForecastStep & pBool:Properties_IncludeActualAndOneStep & pBool:Properties_ConfidenceLimitsOfForecasts", this);
			pb17.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage3Forecasting", TaskTranslate);
			State.Properties.Add(pb17);

			// Show Residuals Plot
			PropertyBool pb18 = new PropertyBool("Properties_ShowResidualsPlot", this);
			pb18.Description.ID = new ResourceID("PropShowResidualsPlot.Description", TaskTranslate);
			pb18.Value = false;
			pb18.FalseWhenDisabled = true;
			pb18.Condition.SetExpression("pBool:Properties_PerformForecastStep", this);
			pb18.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage3Forecasting", TaskTranslate);
			State.Properties.Add(pb18);

			// Limit Actual Data Shown (Check)
			PropertyBool pb19 = new PropertyBool("Properties_LimitActualDataShown", this);
			pb19.Description.ID = new ResourceID("PropLimitActualDataShown.Description", TaskTranslate);
			pb19.Value = false;
			pb19.FalseWhenDisabled = true;
			// This checkbox is conditioned on either plot checkbox through "|". The forecast-step
			// checkbox does not appear in its expression.
			pb19.Condition.SetExpression("pBool:Properties_ShowForecastDataPlot | pBool:Properties_ShowResidualsPlot", this);
			pb19.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage3Forecasting", TaskTranslate);
			State.Properties.Add(pb19);

			// Intervals to Show (GARRETRA Label)
			PropertyString ps12 = new PropertyString("Properties_IntervalsToShowLabel", this);
			ps12.Description.ID = new ResourceID("PropIntervalsToShowLabel.Description", TaskTranslate);
			// This label depends only on the limit checkbox, while the integer below also requires
			// the forecast checkbox.
			ps12.Condition.SetExpression("pBool:Properties_LimitActualDataShown", this);
			ps12.Parameterizable = false;
			State.Properties.Add(ps12);

			// Intervals to Show
			PropertyInt pInt10 = new PropertyInt("Properties_IntervalsToShow", this);
			pInt10.Description.ID = new ResourceID("PropIntervalsToShow.Description", TaskTranslate);
			// Default of 24 within 1 to 1000. ShowEquals, AppendCRLF and TabCount are turned off
			// or set to zero here.
			pInt10.Value = 24;
			pInt10.Min = 1;
			pInt10.Max = 1000;
			pInt10.ShowEquals = false;
			pInt10.TabCount = 0;
			pInt10.AppendCRLF = false;
			pInt10.Validation = Property.ValidationType.Optional;
			pInt10.Condition.SetExpression("pBool:Properties_PerformForecastStep & pBool:Properties_LimitActualDataShown", this);
			pInt10.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage3Forecasting", TaskTranslate);
			State.Properties.Add(pInt10);

			// Save Forecasts (checkbox)  
			PropertyBool pb20 = new PropertyBool("Properties_SaveForecasts", this);
			pb20.Description.ID = new ResourceID("PropSaveForecasts.Description", TaskTranslate);
			pb20.Value = false;
			pb20.FalseWhenDisabled = true;
			pb20.Condition.SetExpression("pBool:Properties_PerformForecastStep", this);
			pb20.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage3Forecasting", TaskTranslate);
			State.Properties.Add(pb20);

			// Suppress Displayed Forecasting Output
			PropertyBool pb23 = new PropertyBool("Properties_SuppressDisplayedForecastingOutput", this);
			pb23.Description.ID = new ResourceID("PropSuppressDisplayedForecastingOutput.Description", TaskTranslate);
			pb23.Value = false;
			// When true, the code "NOPRINT" is used, as with the two other suppress checkboxes. It
			// is the last property appended in this method.
			pb23.TrueCode = "NOPRINT";
			pb23.FalseWhenDisabled = true;
			pb23.TabCount = 2;
			pb23.Condition.SetExpression("pBool:Properties_PerformForecastStep", this);
			pb23.StoredProcessCategory.ID = new ResourceID("storedProcessCategory.Stage3Forecasting", TaskTranslate);
			State.Properties.Add(pb23);
		}
	}
}
